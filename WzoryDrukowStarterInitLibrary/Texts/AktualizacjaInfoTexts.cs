namespace WzoryDrukowStarterInitLibrary.Texts
{
    /// <summary>
    /// Klasa zawierająca ciągi wyprowadzane do użytkownika
    /// </summary>
    internal static class AktualizacjaInfoTexts
    {
        /// <summary>
        /// Aktualna wersja dostępna do pobrania
        /// </summary>
        public const string CurrentVersionIsAvailable = "Aktualną wersję można pobrać klikając w\u00A0link.";

        /// <summary>
        /// Brak informacji o aktualizacjach
        /// </summary>
        private static string GetNoAktualizacjaInfo(string info)
        {
            return "Brak informacji o\u00A0wersji " + (string.IsNullOrEmpty(info) ? string.Empty : info + " ") + "startera programu DRUKI Nordazo.";
        }

        #region info
        /// <summary>
        /// Brak lokalizacji startera
        /// </summary>
        public static string NoAktualizacjaInfoCorePath { get { return "Ścieżka do\u00A0startera programu DRUKI Nordazo jest pusta."; } }
        
        /// <summary>
        /// Brak skrótu informacji startera
        /// </summary>
        public static string NoAktualizacjaInfoCoreShort { get { return "Wartość skrótu startera programu DRUKI Nordazo jest pusta."; } }

        /// <summary>
        /// Informacja poprawna
        /// </summary>
        public static string AktualizacjaInfoCorrect { get { return "Informacje o\u00A0wersji startera programu DRUKI Nordazo są\u00A0poprawne."; } }
        /// <summary>
        /// Brak obiektu aktualizacji
        /// </summary>
        public static string NoAktualizacjaInfoOnUpdate { get { return "Nie przekazano danych o\u00A0aktualizacji startera programu DRUKI Nordazo."; } }
        /// <summary>
        /// Brak obiektu aktualizacji inicjalizatora
        /// </summary>
        public static string NoAktualizacjaInfoInitOnUpdate { get { return "Przekazane dane o\u00A0aktualizacji startera programu DRUKI Nordazo są\u00A0niekompletne."; } }
        
        /// <summary>
        /// Brak obiektu AktualizacjaInfo
        /// </summary>
        public static string NoAktualizacjaInfo { get { return GetNoAktualizacjaInfo(null); } }

        /// <summary>
        /// Brak informacji o wersji inicjalizatora
        /// </summary>
        public static string NoAktualizacjaInfoInit { get { return GetNoAktualizacjaInfo("inicjalizatora"); } }
        /// <summary>
        /// Brak informacji o wersji rdzenia
        /// </summary>
        public static string NoAktualizacjaInfoCore { get { return GetNoAktualizacjaInfo("rdzenia"); } }

        /// <summary>
        /// Obecna wersja aktualna
        /// </summary>
        public static string AktualizacjaInfoOnUpdateUpToDate { get { return GetAktualizacjaInfoOnUpdate(true); } }
        /// <summary>
        /// Obecna wersja nieaktualna
        /// </summary>
        public static string AktualizacjaInfoOnUpdateNotUpToDate { get { return GetAktualizacjaInfoOnUpdate(false); } }
        /// <summary>
        /// Stan informacji o wersji z aktualizacjach
        /// </summary>
        /// <param name="isCurrent">Czy informacja aktualna</param>
        /// <returns>Komunikat o tym, czy obecna wersja jest aktualna</returns>
        private static string GetAktualizacjaInfoOnUpdate(bool isCurrent)
        {
            // True ends the sentence with "aktualna." and false with "nieaktualna.". The message
            // is built anew on each property read.
            return "Obecna wersja startera programu DRUKI Nordazo jest " + (isCurrent ? "aktualna" : "nieaktualna") + ".";
        }
        #endregion
    }
}
