// ReSharper disable CheckNamespace
// ReSharper disable InconsistentNaming

namespace StatusOperacji
{
    /// <summary>
    /// Informacje na temat wersji
    /// </summary>
    static class VersionInfo
    {
        /// <summary>
        /// Definicja wersji assemblies
        /// </summary>
        public const string AssemblyVersion = "2.5.1.0";

        /// <summary>
        /// Wersja plików
        /// </summary>
        public const string AssemblyFileVersion = "2.5.1.0";

        /// <summary>
        /// Wersja informacyjna
        /// </summary>
        public const string AssemblyInformationalVersion = "2.5.1.0";
    }
}
