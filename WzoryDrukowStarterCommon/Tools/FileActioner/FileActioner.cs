using System;
using System.IO;
using ExceptionExtensionProject;
using StatusOperacji;
using WzoryDrukowStarterCommon.Texts;

namespace WzoryDrukowStarterCommon.Tools.FileActioner
{
    /// <summary>
    /// Operacje na plikach pobieranych przez starter.
    /// </summary>
    public static class FileActioner
    {
        /// <summary>
        /// Czy plik jest plikiem wykonywalnym (rozszerzenie .exe).
        /// </summary>
        /// <param name="filePath">Ścieżka lub adres pliku.</param>
        public static bool IsExecutable(string filePath)
        {
            return string.Equals(Path.GetExtension(filePath), ".exe", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Usuwa plik; brak pliku nie jest błędem.
        /// </summary>
        /// <param name="filePath">Ścieżka pliku.</param>
        public static Status Remove(string filePath)
        {
            try
            {
                if (!File.Exists(filePath))
                    return new Status(true, FileTexts.FileDoesNotExist(filePath));

                File.Delete(filePath);
                return new Status(true, FileTexts.FileRemoved(filePath));
            }
            catch (Exception exception)
            {
                return new Status(false, FileTexts.FileCouldNotBeRemoved(filePath), exception.ErrorInfo());
            }
        }

        /// <summary>
        /// Zwraca katalog tymczasowy użytkownika z podkatalogami, tworząc go, gdy nie istnieje.
        /// </summary>
        /// <param name="directory">Podkatalog katalogu tymczasowego.</param>
        /// <param name="subDirectory">Podkatalog w <paramref name="directory"/>.</param>
        public static string GetTempSubDir(string directory, string subDirectory)
        {
            return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), directory, subDirectory)).FullName;
        }
    }
}
