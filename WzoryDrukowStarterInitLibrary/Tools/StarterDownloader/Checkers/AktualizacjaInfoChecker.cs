using System.Reflection;
using StatusOperacji;
using WzoryDrukowStarterInitLibrary.Texts;
using WzoryDrukowStarterInitLibrary.Tools.StarterDownloader.Entities;

namespace WzoryDrukowStarterInitLibrary.Tools.StarterDownloader.Checkers
{
    /// <summary>
    /// Sprawdzenie poprawności danych obiektu AktualizacjaInfo
    /// </summary>
    public static class AktualizacjaInfoChecker
    {
        /// <summary>
        /// Sprawdza poprawności danych obiektu AktualizacjaInfo
        /// </summary>
        /// <param name="aktualizacjaInfo">Obiekt AktualizacjaInfo, który ma zostać sprawdzony</param>
        /// <returns>Status operacji sprawdzania danych obiektu AktualizacjaInfo</returns>
        public static Status CheckAktualizacjaInfo(AktualizacjaInfo aktualizacjaInfo)
        {
            // Checks run in this order and stop at the first gap, so the message names only the
            // first missing item. Init must exist, but none of its fields are checked here.
            if ((object)aktualizacjaInfo == null)
            {
                return new Status(false, AktualizacjaInfoTexts.NoAktualizacjaInfo);
            }
            if ((object)aktualizacjaInfo.Init == null)
            {
                return new Status(false, AktualizacjaInfoTexts.NoAktualizacjaInfoInit);
            }
            if ((object)aktualizacjaInfo.Core == null)
            {
                return new Status(false, AktualizacjaInfoTexts.NoAktualizacjaInfoCore);
            }
            // A Sciezka or Skrot made only of whitespace counts as missing.
            if (string.IsNullOrWhiteSpace(aktualizacjaInfo.Core.Sciezka))
            {
                return new Status(false, AktualizacjaInfoTexts.NoAktualizacjaInfoCorePath);
            }
            if (string.IsNullOrWhiteSpace(aktualizacjaInfo.Core.Skrot))
            {
                return new Status(false, AktualizacjaInfoTexts.NoAktualizacjaInfoCoreShort);
            }
            
            return new Status(true, AktualizacjaInfoTexts.AktualizacjaInfoCorrect);
        }

        /// <summary>
        /// Sprawdza, czy przesłana informacja o aktualizacjach jest dostępna i aktualna
        /// </summary>
        /// <param name="aktualizacjaInfo">Obiekt AktualizacjaInfo, który ma zostać sprawdzony pod względem wersji inicjalizatora</param>
        /// <returns>Status operacji sprawdzania danych obiektu AktualizacjaInfo</returns>
        public static Status InitUpdateRequired(AktualizacjaInfo aktualizacjaInfo) 
        {
            #region initialization
	        // Only Init is required here, so info without Core can still report an update.
	        if ((object)aktualizacjaInfo == null) {
                return new Status(false, AktualizacjaInfoTexts.NoAktualizacjaInfoOnUpdate); }
            if ((object)aktualizacjaInfo.Init == null) {
                return new Status(false, AktualizacjaInfoTexts.NoAktualizacjaInfoInitOnUpdate); }
            #endregion
            // The running program's version comes from the entry assembly, not from this library.
            var currentVersion = Assembly.GetEntryAssembly().GetName().Version;
            // An offered version equal to or older than the running one means no update. False
            // here is the normal outcome, not a failure.
            if (aktualizacjaInfo.Init.Version.CompareTo(currentVersion) <= 0) {
                return new Status(false, AktualizacjaInfoTexts.AktualizacjaInfoOnUpdateUpToDate); }
            return new Status(true, AktualizacjaInfoTexts.AktualizacjaInfoOnUpdateNotUpToDate, AktualizacjaInfoTexts.CurrentVersionIsAvailable);
        }
    }
}
