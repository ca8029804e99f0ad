using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using StatusOperacji;
using WzoryDrukowStarter.Tests.Helpers;
using WzoryDrukowStarterCommon.Configuration;
using WzoryDrukowStarterCommon.Entities;
using WzoryDrukowStarterCommon.Tools.ExecutableFileRunner;
using WzoryDrukowStarterCommon.Tools.PauseExecuter;
using WzoryDrukowStarterInitLibrary.Configuration;
using WzoryDrukowStarterInitLibrary.Texts;
using WzoryDrukowStarterInitLibrary.Tools.StarterDownloader;
using WzoryDrukowStarterInitLibrary.Tools.StarterDownloader.Entities;
using Xunit;

namespace WzoryDrukowStarter.Tests
{
    public class DownloadToolsTests : IDisposable
    {
        private readonly TempFolder temp = new TempFolder();
        private readonly LocalServer server = new LocalServer();
        private readonly StarterDownloaderConfiguration configuration = new StarterDownloaderConfiguration();
        private readonly StarterDownloader downloader = new StarterDownloader();
        private readonly byte[] installer = TempFolder.Installer;

        public DownloadToolsTests()
        {
            server.Files["core.exe"] = installer;
        }

        private UpdateInfo Offer(string corePath, int initMajor = 0, string initPath = null)
        {
            var aktualizacjaInfo = new AktualizacjaInfo
            {
                Init = new Init { Major = initMajor, Sciezka = initPath },
                Core = new Core { Sciezka = server.Address + corePath, Skrot = TempFolder.Hash(installer) }
            };
            return new UpdateInfo(new Status(true), aktualizacjaInfo, false);
        }

        /// <summary>
        /// Starts the Core download, requests a pause while it downloads and returns once the
        /// download has finished and waits in the pause.
        /// </summary>
        private async Task<Task<Status>> StartPaused(CancellationToken cancellationToken)
        {
            var paused = new TaskCompletionSource<bool>();
            downloader.PropertyChanged += (sender, e) =>
            {
                if (e.PropertyName == nameof(StarterDownloader.DownloadProgress))
                    downloader.RequestPause();
                if (e.PropertyName == nameof(StarterDownloader.Downloading) && !downloader.Downloading)
                    paused.TrySetResult(true);
            };

            Task<Status> run = downloader.DownloadStarterAndRun(Offer("core.exe"), false, cancellationToken);
            await paused.Task;
            await Task.Delay(200);
            Assert.False(run.IsCompleted);
            return run;
        }

        [Fact]
        public async Task Download_LandsInTheStarterFolderUnderItsPrefix_AndCountsTheBytesServed()
        {
            var progress = new List<DownloadProgress>();
            downloader.PropertyChanged += (sender, e) =>
            {
                if (e.PropertyName == nameof(StarterDownloader.DownloadProgress))
                    progress.Add(downloader.DownloadProgress);
            };

            Status status = await downloader.DownloadStarterAndRun(Offer("core.exe"), false, CancellationToken.None);

            Assert.True(status.Success, status.Details);
            Assert.Equal(configuration.ExecutableFileRunMessage, status.Message);
            Assert.Equal("CORE_RUN_BY_INIT", temp.InstallerArguments());
            Assert.StartsWith("WzoryDrukowStarterCore_", Assert.Single(temp.StarterFiles()));
            Assert.Equal(installer.Length, progress.Last().DownloadedContentSize);
            Assert.Equal(100m, progress.Last().Percentage);
        }

        [Fact]
        public async Task Download_RefusesAnEmptyOrNonExecutablePath_AndWritesNothing()
        {
            Status emptyPath = await downloader.DownloadStarterAndRun(Offer("core.exe", 999, string.Empty), false, CancellationToken.None);
            Status zipPath = await downloader.DownloadStarterAndRun(Offer("core.zip"), false, CancellationToken.None);

            Assert.False(emptyPath.Success);
            Assert.Equal(configuration.EmptyExecutableFilePathMessage, emptyPath.Message);
            Assert.False(zipPath.Success);
            Assert.Equal(ExecutableFileDownloaderConfiguration.UnsupportedFileExtensionMessage, zipPath.Message);
            Assert.Empty(temp.StarterFiles());
            Assert.Equal(0, server.Requests("core.zip"));
        }

        [Fact]
        public async Task DownloadStarterAndRun_WithoutUpdateInfo_GivesNoUpdateInfoError()
        {
            Status status = await downloader.DownloadStarterAndRun(null, false, CancellationToken.None);

            Assert.False(status.Success);
            Assert.Equal(StarterTexts.NoUpdateInfoError, status.Message);
        }

        [Fact]
        public async Task Pause_HoldsTheResultUntilResume()
        {
            Task<Status> run = await StartPaused(CancellationToken.None);

            downloader.Resume();
            Status status = await run;

            Assert.True(status.Success, status.Details);
            Assert.Equal("CORE_RUN_BY_INIT", temp.InstallerArguments());
        }

        [Fact]
        public async Task Cancellation_WhilePaused_RemovesTheFileAndGivesTheCancelledMessage()
        {
            using (var cancellation = new CancellationTokenSource())
            {
                Task<Status> run = await StartPaused(cancellation.Token);

                cancellation.Cancel();
                Status status = await run;

                Assert.False(status.Success);
                Assert.Equal(configuration.ExecutableFileDownloadCancelledMessage, status.Message);
                Assert.Empty(temp.StarterFiles());
            }
        }

        [Fact]
        public async Task Runner_GivesTheRunFailedMessageForAMissingFile()
        {
            var runner = new ExecutableFileRunner(configuration, new PauseExecuter());

            Status status = await runner.RunInstaller(Path.Combine(temp.StarterFolder, "missing.exe"), false, false, true);

            Assert.False(status.Success);
            Assert.Equal(configuration.ExecutableFileRunFailedMessage, status.Message);
        }

        public void Dispose()
        {
            server.Dispose();
            temp.Dispose();
        }
    }
}
