using WzoryDrukowStarterCommon.Configuration;

namespace WzoryDrukowStarterInitLibrary.Configuration
{
    /// <summary>
    /// Konfiguracja klary StarterDownloader
    /// </summary>
    internal class StarterDownloaderConfiguration
        : ExecutableFileDownloaderConfiguration
    {
        /// <summary>
        /// Standardowy konstruktor
        /// </summary>
        public StarterDownloaderConfiguration()
            : base(
            "Ścieżka do instalatora startera DRUKI Nordazo jest pusta.", 
            "Pobieranie startera DRUKI Nordazo zostało przerwane.",
            "Nie udało się pobrać startera programu DRUKI Nordazo.", 
            "Nie określono ścieżki pliku docelowego startera programu DRUKI Nordazo.", 
            "Pobrano starter programu DRUKI Nordazo.",
            "W\u00A0trakcie pobierania startera programu DRUKI Nordazo wystapił błąd.",
            "Nie udało się uruchomić procesu startera programu DRUKI Nordazo.",
            "Poprawnie uruchomiono starter programu DRUKI Nordazo.",
            "Nie udało się określić aktualnej wersji startera programu DRUKI Nordazo.")
        {

        }
    }
}
