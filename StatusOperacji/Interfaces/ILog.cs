namespace StatusOperacji.Interfaces
{
    /// <summary>
    /// Interfejs zapisywania logów
    /// </summary>
    public interface ILog
    {
        /// <summary>
        /// Metoda zapisująca informacje o statusie wykonania funkcji
        /// </summary>
        /// <param name="status">Informacje o stanie wykonania funkcji</param>
        void Log(bool status, string message);

        /// <summary>
        /// stan procesu przetwarzania
        /// </summary>
        void Progress(int current, int all);
    }
}
