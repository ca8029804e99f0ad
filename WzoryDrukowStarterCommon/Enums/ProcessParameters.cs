namespace WzoryDrukowStarterCommon.Enums
{
    /// <summary>
    /// Parametry uruchamianego procesu.
    /// </summary>
    public enum ProcessParameters
    {
        /// <summary>
        /// Rekurencyjne uruchomienie inicjatora.
        /// </summary>
        RECURSIVE_INIT_RUN,

        /// <summary>
        /// Uruchomienie rdzenia przez inicjator.
        /// </summary>
        CORE_RUN_BY_INIT
    }
}
