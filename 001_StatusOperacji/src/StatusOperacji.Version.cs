using System.Reflection;

namespace StatusOperacji {
    /// <summary>
    /// All three version strings share one value, so update them together.
    /// </summary>
    static class VersionInfo {
        public const string AssemblyVersion = "2.4.1.0";
        public const string AssemblyFileVersion = "2.4.1.0";
        public const string AssemblyInformationalVersion = "2.4.1.0";
    }
}
