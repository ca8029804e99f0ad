using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using StatusOperacji;
using WzoryDrukowStarter.Tests.Helpers;
using WzoryDrukowStarterCommon.Texts;
using WzoryDrukowStarterInitLibrary.Configuration;
using WzoryDrukowStarterInitLibrary.Texts;
using WzoryDrukowStarterInitLibrary.ViewModels;
using Xunit;

namespace WzoryDrukowStarter.Tests
{
    /// <summary>
    /// The starter end to end, as Startup calls it, against a local server named by the
    /// AktualizacjaInfoXmlAddress setting.
    /// </summary>
    public class StarterTests : IDisposable
    {
        private readonly TempFolder temp = new TempFolder();
        private readonly LocalServer server = new LocalServer();
        private readonly StarterDownloaderConfiguration configuration = new StarterDownloaderConfiguration();
        private readonly MainWindowViewModel viewModel = new MainWindowViewModel();
        private readonly byte[] installer = TempFolder.Installer;

        public StarterTests()
        {
            server.Files["init.exe"] = installer;
            server.Files["core.exe"] = installer;
            SetAddress(server.Address);
        }

        private static void SetAddress(string serverAddress)
        {
            Environment.SetEnvironmentVariable("AktualizacjaInfoXmlAddress", serverAddress + "aktualizacjainfo.xml");
        }

        private string Entry(string name, int major, string path, string hash)
        {
            return $"<{name}><Major>{major}</Major><Minor>0</Minor><Build>0</Build><Revision>0</Revision>" +
                   $"<Sciezka>{server.Address}{path}</Sciezka><Skrot>{hash}</Skrot></{name}>";
        }

        private void Describe(params string[] entries)
        {
            server.Files["aktualizacjainfo.xml"] = Encoding.UTF8.GetBytes(
                "<?xml version=\"1.0\" encoding=\"utf-8\"?><AktualizacjaInfo>" + string.Concat(entries) + "</AktualizacjaInfo>");
        }

        private Task<Status> Run(bool recursiveRun = false)
        {
            return viewModel.DownloadStarterAndRun(recursiveRun, CancellationToken.None);
        }

        [Fact]
        public async Task Core_IsDownloadedAndStarted_ThenTheStoredOneIsReused()
        {
            string hash = TempFolder.Hash(installer);
            Describe(Entry("Init", 0, "init.exe", hash), Entry("Core", 1, "core.exe", hash));

            Status first = await Run();

            Assert.True(first.Success, first.Details);
            Assert.Equal(configuration.ExecutableFileRunMessage, viewModel.Messages.Last().Text);
            Assert.Equal("CORE_RUN_BY_INIT", temp.InstallerArguments());
            string stored = Assert.Single(temp.StarterFiles());

            File.WriteAllText(Path.Combine(temp.StarterFolder, "WzoryDrukowStarterCore_other.exe"), "inny plik");
            Status second = await Run();

            Assert.True(second.Success, second.Details);
            Assert.Equal("CORE_RUN_BY_INIT", temp.InstallerArguments());
            Assert.Equal(1, server.Requests("core.exe"));
            Assert.Equal(new[] { stored }, temp.StarterFiles());
            Assert.Equal(0, server.Requests("init.exe"));
        }

        [Fact]
        public async Task NewerInit_IsDownloadedAndStartedAsRecursiveRun_ButNotFromARecursiveRun()
        {
            string hash = TempFolder.Hash(installer);
            Describe(Entry("Init", 999, "init.exe", hash), Entry("Core", 1, "core.exe", hash));

            Status recursive = await Run(true);
            Assert.False(recursive.Success);
            Assert.Equal($"{configuration.ExecutableFileVersionErrorMessage} {ErrorTexts.ContactHelpDesk}", recursive.Message);
            Assert.Equal(0, server.Requests("init.exe"));

            Status status = await Run();
            Assert.True(status.Success, status.Details);
            Assert.Equal("RECURSIVE_INIT_RUN", temp.InstallerArguments());
            Assert.StartsWith("WzoryDrukowStarterInit_", Assert.Single(temp.StarterFiles()));
            Assert.Equal(0, server.Requests("core.exe"));
        }

        [Fact]
        public async Task DownloadedFileWithAnotherHash_IsAVersionError()
        {
            Describe(Entry("Init", 0, "init.exe", "00"), Entry("Core", 1, "core.exe", "00"));

            Status status = await Run();

            Assert.False(status.Success);
            Assert.Equal(configuration.ExecutableFileVersionErrorMessage, status.Message);
            Assert.Equal(ErrorTexts.ContactHelpDesk, viewModel.Messages.Last().Details);
            Assert.Empty(temp.StarterFiles());
        }

        [Fact]
        public async Task DescriptionErrors_ReachTheMessages()
        {
            string hash = TempFolder.Hash(installer);
            var cases = new (Action serve, string message)[]
            {
                (() => SetAddress(LocalServer.FreeAddress()), StarterTexts.GetAktualizacjaInfoXmlError),
                (() => server.Files["aktualizacjainfo.xml"] = new byte[0], StarterTexts.AktualizacjaInfoXmlAddressIsEmpty),
                (() => server.Files["aktualizacjainfo.xml"] = Encoding.UTF8.GetBytes("<html></html>"), StarterTexts.AktualizacjaInfoDeserializationError),
                (() => Describe(Entry("Init", 0, "init.exe", hash)), AktualizacjaInfoTexts.NoAktualizacjaInfoCore),
                (() => Describe(Entry("Core", 1, "core.exe", hash)), AktualizacjaInfoTexts.NoAktualizacjaInfoInit)
            };

            foreach (var (serve, message) in cases)
            {
                SetAddress(server.Address);
                serve();

                Status status = await Run();

                Assert.False(status.Success);
                Assert.Equal(message, status.Message);
                Assert.Equal(message, viewModel.Messages.Last().Text);
            }

            Assert.Empty(temp.StarterFiles());
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("AktualizacjaInfoXmlAddress", null);
            server.Dispose();
            temp.Dispose();
        }
    }
}
