namespace WzoryDrukowStarterCommon.Texts
{
    /// <summary>
    /// Klasa przechowująca treści komunikatów dla komparatorów.
    /// </summary>
    public static class ComparerTexts
    {
        /// <summary>
        /// Niewłaściwy typ obiektu do porównania.
        /// </summary>
        public const string IncorrectObjectType = "Niewłaściwy typ obiektu do\u00A0porównania.";
    }
}
