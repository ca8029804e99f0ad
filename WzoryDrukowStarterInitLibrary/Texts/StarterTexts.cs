namespace WzoryDrukowStarterInitLibrary.Texts
{
    /// <summary>
    /// Klasa zawierająca teksty dotyczące StarterDonwloader-a
    /// </summary>
    internal static class StarterTexts
    {
        /// <summary>
        /// Poprawnie pobrano informację startera
        /// </summary>
        public const string GetAktualizacjaInfoXmlSuccess = "Poprawnie pobrano informację z\u00A0lokalizacją startera.";
        /// <summary>
        /// Błąd w trakcie pobierania informacji startera
        /// </summary>
        public const string GetAktualizacjaInfoXmlError = "W trakcie pobierania informacji z\u00A0lokalizacją startera wystąpił błąd.";
        /// <summary>
        /// Poprawnie zinterpretowano informację startera
        /// </summary>
        public const string AktualizacjaInfoDeserializationSuccess = "Poprawnie zinterpretowano informację z lokalizacją startera.";
        /// <summary>
        /// Błąd w trakcie interpretowania informacji startera
        /// </summary>
        public const string AktualizacjaInfoDeserializationError = "W trakcie interpretowania informacji z\u00A0lokalizacją startera wystąpił błąd.";
        /// <summary>
        /// Brak istniejącego pliku startera
        /// </summary>
        public const string StarterFileNotFound = "Brak istniejącego pliku startera.";
        /// <summary>
        /// Nie udało się uruchomić istniejącego pliku startera
        /// </summary>
        public const string StarterFileRunFailed = "Nie udało się uruchomić istniejącego pliku startera.";

        /// <summary>
        /// Treść informacji, która powinna zawierać lokalizację startera jest pusta
        /// </summary>
        public static string AktualizacjaInfoXmlAddressIsEmpty { get { return "Treść informacji, która powinna zawierać lokalizację startera programu DRUKI Nordazo jest pusta."; } }

        /// <summary>
        /// Brak informacji o wersji startera
        /// </summary>
        public static string NoUpdateInfoError { get { return "Brak informacji o\u00A0wersji startera programu DRUKI Nordazo."; } }
    }
}
