/*
 * Fixed status texts that the main window shows while downloading and when loading fails.
 */
namespace WzoryDrukowStarterCommon.Texts
{
    internal static class MainWindowTexts
    {
        public static string Download => "Trwa pobieranie instalatora programu DRUKI Nordazo...";
        public static string LoadError => "W trakcie uruchamiania mechanizmu wystąpił błąd.";
    }
}
