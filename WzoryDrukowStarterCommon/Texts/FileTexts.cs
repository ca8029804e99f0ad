/*
 * Message texts for file checks, file removal and installer start. Members that take a path are
 * methods that quote that path inside the message; the rest are fixed strings.
 */
namespace WzoryDrukowStarterCommon.Texts
{
    internal static class FileTexts
    {
        public const string FileNotExecutable = "Wskazany plik nie jest plikiem wykonywalnym.";
        public static string FileDoesNotExist(string filePath) => $"Plik \"{filePath}\" nie istnieje, nie musiał zostać usunięty.";
        public static string FileRemoved(string filePath) => $"Plik \"{filePath}\" został usunięty.";
        public static string FileCouldNotBeRemoved(string filePath) => $"Nie udało się usunąć pliku \"{filePath}\".";
        public static string DrukiNordazoInstallerStarted => "Poprawnie uruchomiono instalator programu DRUKI Nordazo.";
    }
}
