namespace WzoryDrukowStarterCommon.Configuration
{
    /// <summary>
    /// Konfiguracja narzędzia do pobierania i uruchamiania plików wykonywalnych z serwera.
    /// </summary>
    public abstract class ExecutableFileDownloaderConfiguration
    {
        /// <summary>
        /// Komunikat o niewspieranym przez aplikację rozszerzeniu pliku wykonywalnego.
        /// </summary>
        public static string UnsupportedFileExtensionMessage => "Wskazane rozszerzenie pliku wykonywalnego nie jest wspierane.";

        /// <summary>
        /// Komunikat o niepoprawnym formacie odpowiedzi serwera.
        /// </summary>
        public static string IncorrectServerFormatResponseMessage => "Niepoprawny format odpowiedzi serwera.";

        /// <summary>
        /// Komunikat wyświetlany w sytuacji, gdy nie wskazano ścieżki do pliku wykonywalnego na serwerze.
        /// </summary>
        public string EmptyExecutableFilePathMessage { get; private set; }

        /// <summary>
        /// Komunikat wyświetlany w sytuacji, gdy pobieranie pliku zostanie przerwane.
        /// </summary>
        public string ExecutableFileDownloadCancelledMessage { get; private set; }

        /// <summary>
        /// Komunikat wyświetlany w sytuacji, gdy napotkano błąd podczas pobierania pliku.
        /// </summary>
        public string ExecutableFileDownloadFailedMessage { get; private set; }

        /// <summary>
        /// Komunikat wyświetlany w sytuacji, gdy nie wskazano ścieżki, do której mają zostać zapisane pobrane pliki.
        /// </summary>
        public string EmptyExecutableFileTargetFileMessage { get; private set; }

        /// <summary>
        /// Komunikat wyświetlany w sytuacji, gdy pobieranie pliku wykonywalnego zakończyło się sukcesem.
        /// </summary>
        public string ExecutableFileDownloadedMessage { get; private set; }

        /// <summary>
        /// Komunikat wyświetlany w sytuacji, gdy doszło do wyjątku potencjalnie spowodowanego przez pobieranie pliku wykonywalnego.
        /// </summary>
        public string ExceptionOnExecutableFileDownloadMessage { get; private set; }

        /// <summary>
        /// Komunikat wyświetlany w sytuacji, gdy uruchomienie pobranego pliku wykonywalnego nie powiodło się.
        /// </summary>
        public string ExecutableFileRunFailedMessage { get; private set; }

        /// <summary>
        /// Komunikat wyświetlany w sytuacji, gdy pobrany plik wykonywalny został uruchomiony.
        /// </summary>
        public string ExecutableFileRunMessage { get; private set; }

        /// <summary>
        /// Komunikat wyświetlany w sytuacji, gdy wersja pobranego pliku wykonywalnego jest nieznana.
        /// </summary>
        public string ExecutableFileVersionErrorMessage { get; private set; }

        /// <inheritdoc />
        protected ExecutableFileDownloaderConfiguration(string emptyExecutableFilePathMessage,
                                                        string executableFileDownloadCancelledMessage,
                                                        string executableFileDownloadFailedMessage,
                                                        string emptyExecutableFileTargetFileMessage,
                                                        string executableFileDownloadedMessage,
                                                        string exceptionOnExecutableFileDownloadMessage,
                                                        string executableFileRunFailedMessage,
                                                        string executableFileRunMessage,
                                                        string executableFileVersionErrorMessage)
        {
            // Each message is stored exactly as passed, with no check, so a null or empty argument
            // stays null or empty. The setters are private, so these values are fixed once this
            // constructor finishes. The two static messages above never depend on these arguments.
            // All nine parameters are strings in the same order as the properties, so swapping two
            // arguments in a subclass still compiles.
            EmptyExecutableFilePathMessage = emptyExecutableFilePathMessage;
            ExecutableFileDownloadCancelledMessage = executableFileDownloadCancelledMessage;
            ExecutableFileDownloadFailedMessage = executableFileDownloadFailedMessage;
            EmptyExecutableFileTargetFileMessage = emptyExecutableFileTargetFileMessage;
            ExecutableFileDownloadedMessage = executableFileDownloadedMessage;
            // This is meant for exceptions that are only possibly caused by the download, unlike
            // the failed-download message above.
            ExceptionOnExecutableFileDownloadMessage = exceptionOnExecutableFileDownloadMessage;
            // The failed-run and started-run messages are separate, so a subclass can word both
            // outcomes independently.
            ExecutableFileRunFailedMessage = executableFileRunFailedMessage;
            ExecutableFileRunMessage = executableFileRunMessage;
            ExecutableFileVersionErrorMessage = executableFileVersionErrorMessage;
        }
    }
}
