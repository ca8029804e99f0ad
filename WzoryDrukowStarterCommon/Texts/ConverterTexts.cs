namespace WzoryDrukowStarterCommon.Texts
{
    /// <summary>
    /// Klasa przechowująca treści używane podczas konwersji wartości.
    /// </summary>
    internal static class ConverterTexts
    {
        /// <summary>
        /// Przekazano niepoprawną ilość parametrów do konwersji.
        /// </summary>
        public const string IncorrectValueCount = "Przekazano niepoprawną ilość parametrów do\u00A0konwersji.";

        /// <summary>
        /// Przekazano niepoprawny typ parametru do konwersji.
        /// </summary>
        public const string IncorrectValueType = "Przekazano niepoprawny typ parametru do\u00A0konwersji.";

        /// <summary>
        /// Przekazano niepoprawną wartość do konwersji.
        /// </summary>
        public const string IncorrectValue = "Przekazano niepoprawną wartość do\u00A0konwersji.";
    }
}
