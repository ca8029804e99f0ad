using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Threading;
using Xunit;

namespace WzoryDrukowStarter.Tests.Helpers
{
    /// <summary>
    /// Test helper: the tests' own temp folder (tests.runsettings points TMPDIR at it, beside
    /// the test assembly), deleted after each test, and the installer that the tests serve.
    /// </summary>
    public sealed class TempFolder : IDisposable
    {
        private static readonly string AssemblyFolder = Path.GetDirectoryName(typeof(TempFolder).Assembly.Location);

        private static readonly string Root = Path.GetFullPath(Path.GetTempPath());

        public TempFolder()
        {
            Assert.StartsWith(AssemblyFolder, Root);
            Directory.CreateDirectory(Root);
        }

        /// <summary>
        /// The folder where the starter keeps its installers.
        /// </summary>
        public string StarterFolder => Path.Combine(Root, "NordazoDruki", "starter");

        /// <summary>
        /// The bytes of the managed test installer (ArgumentsRecorder.exe).
        /// </summary>
        public static byte[] Installer => File.ReadAllBytes(Path.Combine(AssemblyFolder, "ArgumentsRecorder.exe"));

        /// <summary>
        /// SHA-256 as the update description gives it: uppercase hex without separators.
        /// </summary>
        public static string Hash(byte[] content)
        {
            using (var sha256 = SHA256.Create())
                return BitConverter.ToString(sha256.ComputeHash(content)).Replace("-", string.Empty);
        }

        public string[] StarterFiles()
        {
            return Directory.Exists(StarterFolder) ? Directory.GetFiles(StarterFolder).Select(Path.GetFileName).ToArray() : new string[0];
        }

        /// <summary>
        /// Waits for the started test installer and returns the arguments it got.
        /// </summary>
        public string InstallerArguments()
        {
            string path = Path.Combine(Root, "arguments.txt");
            for (int attempt = 0; attempt < 300 && !File.Exists(path); attempt++)
                Thread.Sleep(100);
            Thread.Sleep(100);
            string arguments = File.ReadAllText(path);
            File.Delete(path);
            return arguments;
        }

        public void Dispose()
        {
            Directory.Delete(Root, true);
        }
    }
}
