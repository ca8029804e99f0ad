/*
 * Chooses, launches and, if needed, downloads an installer from update info. It validates the
 * info, then handles the Init installer when the checker reports that Init needs updating, and
 * otherwise the Core installer. For either one, it first tries to run a matching file already in
 * the target directory, after checking its SHA-256 against the expected hash. Only if that fails
 * does it download the file and try once more. Failures come back as Status values rather than
 * exceptions.
 */
using System.Security.Cryptography;

namespace WzoryDrukowStarterInitLibrary.Tools.StarterDownloader
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;

    using ExceptionExtensionProject;

    using StatusOperacji;

    using WzoryDrukowStarterCommon.Configuration;
    using WzoryDrukowStarterCommon.Texts;
    using WzoryDrukowStarterCommon.Tools.ExecutableFileDownloader;
    using WzoryDrukowStarterCommon.Tools.ExecutableFileDownloader.Entities;
    using WzoryDrukowStarterCommon.Tools.ExecutableFileRunner;
    using WzoryDrukowStarterCommon.Tools.FileActioner;
    using WzoryDrukowStarterCommon.Tools.PauseExecuter;

    using WzoryDrukowStarterInitLibrary.Configuration;

    using WzoryDrukowStarterInitLibrary.Tools.StarterDownloader.Checkers;
    using WzoryDrukowStarterInitLibrary.Tools.StarterDownloader.Entities;

    using ApplicationConfiguration = WzoryDrukowStarterInitLibrary.Configuration.ApplicationConfiguration;
    using StarterTexts = WzoryDrukowStarterInitLibrary.Texts.StarterTexts;

    /// <summary>
    /// The base class supplies GetTargetPath, DownloadExecutableFile and the Working and
    /// Downloading flags used below.
    /// </summary>
    class StarterDownloader : ExecutableFileDownloader
    {
        private readonly ApplicationConfiguration applicationConfiguration;

        private readonly ExecutableFileDownloaderConfiguration executableFileConfiguration;

        private readonly ExecutableFileRunner executableFileRunner;

        /// <summary>
        /// Two different ApplicationConfiguration singletons are used: this library's one, which
        /// provides installer name prefixes, and the common one, which is passed to the base.
        /// </summary>
        public StarterDownloader()
            : this(ApplicationConfiguration.GetInstance(), new StarterDownloaderConfiguration(), new PauseExecuter())
        {
        }

        private StarterDownloader(ApplicationConfiguration applicationConfiguration, ExecutableFileDownloaderConfiguration executableFileConfiguration, PauseExecuter pauseExecuter)
            : base(executableFileConfiguration, WzoryDrukowStarterCommon.Configuration.ApplicationConfiguration.GetInstance(), pauseExecuter)
        {
            this.applicationConfiguration = applicationConfiguration;
            this.executableFileConfiguration = executableFileConfiguration;
            
            // The runner shares the downloader configuration and pause executer with the base
            // class.
            this.executableFileRunner = new ExecutableFileRunner(executableFileConfiguration, pauseExecuter);
        }

        /// <summary>
        /// Sets Working and Downloading for the whole call and clears them in finally, even when an
        /// exception is turned into a failed Status. A null or unsuccessful updateInfo returns
        /// early without touching the file system.
        /// </summary>
        public async Task<Status> DownloadStarterAndRun(UpdateInfo updateInfo, bool recursiveRun, CancellationToken cancellationToken)
        {
            var result = default(Status);
            
            try
            {
                this.Working = true;
                this.Downloading = true;
                
                if (updateInfo == null)
                {
                    result = new Status(false, StarterTexts.NoUpdateInfoError);
                }
                else if (!updateInfo.Success)
                {
                    // A failed update info is passed through with its own message and details.
                    result = new Status(updateInfo.Success, updateInfo.Message, updateInfo.Details);
                }
                else
                {
                    var checkResult = AktualizacjaInfoChecker.CheckAktualizacjaInfo(updateInfo.AktualizacjaInfo);
                    if (!checkResult.Success)
                    {
                        result = checkResult;
                    }
                    else
                    {
                        var aktualizacjaInfo = updateInfo.AktualizacjaInfo;
                        
                        // A successful status here means the Init installer is handled; any other
                        // result sends control to the Core installer.
                        var updateRequiredStatus = AktualizacjaInfoChecker.InitUpdateRequired(aktualizacjaInfo);
                        
                        if (updateRequiredStatus.Success)
                        {
                            result = await this.HandleInit(updateRequiredStatus, recursiveRun, aktualizacjaInfo, cancellationToken);
                        }
                        else
                        {
                            result = await this.HandleCore(aktualizacjaInfo, cancellationToken);
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                result = new Status(false, exception.Message, exception.ErrorInfo());
            }
            finally
            {
                this.Downloading = false;
                this.Working = false;
            }

            return result;
        }

        /// <summary>
        /// When recursiveRun is set, the Init installer is not run; an error made from the
        /// configured version message and the help-desk text is returned instead. The first branch
        /// only matters for callers that pass a failed status.
        /// </summary>
        private async Task<Status> HandleInit(Status updateRequiredStatus, bool recursiveRun, AktualizacjaInfo aktualizacjaInfo, CancellationToken cancellationToken)
        {
            var result = default(Status);

            if (!updateRequiredStatus.Success)
            {
                result = updateRequiredStatus;
            }
            else if (recursiveRun)
            {
                result = new Status(false, $"{executableFileConfiguration.ExecutableFileVersionErrorMessage} {ErrorTexts.ContactHelpDesk}");
            }
            else
            {
                // Passes true as recursiveRun down to the runner, while HandleCore passes false.
                result = await this.Handle(aktualizacjaInfo.Init.Sciezka, applicationConfiguration.InitInstallerPrefixName, aktualizacjaInfo.Init.Skrot, true, cancellationToken);
            }

            return result;
        }

        private async Task<Status> HandleCore(AktualizacjaInfo aktualizacjaInfo, CancellationToken cancellationToken)
        {
            return await this.Handle(aktualizacjaInfo.Core.Sciezka, applicationConfiguration.CoreInstallerPrefixName, aktualizacjaInfo.Core.Skrot, false, cancellationToken);
        }

        /// <summary>
        /// Runs a local copy if one passes the hash check; otherwise downloads the file and runs
        /// again. Example: a stale local file fails the hash check and is deleted, the download
        /// succeeds, and the fresh file runs. If the second attempt also fails, the configured
        /// version error is returned.
        /// </summary>
        private async Task<Status> Handle(string fileRemoteLocalization, string filePrefixName, string fileHash, bool recursiveRun, CancellationToken cancellationToken)
        {
            var result = default(Status);

            var runStatus = await this.RunExecutableFile(filePrefixName, fileHash, recursiveRun);
            
            if (runStatus.Success)
            {
                result = runStatus;
            }
            else
            {
                var downloadFileStatus = await this.DownloadExecutableFile(fileRemoteLocalization, filePrefixName, cancellationToken);
                
                // A failed download ends the attempt without a second run.
                if (!downloadFileStatus.Status.Success)
                {
                    result = downloadFileStatus.Status;
                }
                else
                {
                    runStatus = await this.RunExecutableFile(filePrefixName, fileHash, recursiveRun);
                    
                    if (runStatus.Success)
                    {
                        result = runStatus;
                    }
                    else
                    {
                        result = new Status(false, this.executableFileConfiguration.ExecutableFileVersionErrorMessage, ErrorTexts.ContactHelpDesk);
                    }
                }
            }
            
            return result;
        }
        
        /// <summary>
        /// Lists executable files in the target directory and considers only those whose names
        /// start with the prefix. The first one whose SHA-256 matches fileHash is started, and its
        /// runner status becomes the result. Files with a wrong hash are deleted, and so is every
        /// later prefixed file once a match has been found. Files without the prefix are left
        /// alone.
        /// </summary>
        private async Task<Status> RunExecutableFile(string filePrefixName, string fileHash, bool recursiveRun)
        {
            var result = default(Status);

            try
            {
                var targetDirectoryInfo = new DirectoryInfo(this.GetTargetPath());
                
                var executableFiles = targetDirectoryInfo
                    .GetFiles()
                    .Where(x => FileActioner.IsExecutable(x.FullName))
                    .ToArray();
                
                // ToArray never returns null, so an empty directory or one with no executables is
                // what leads to the not-found status.
                if (executableFiles == null || !executableFiles.Any())
                {
                    result = new Status(false, StarterTexts.StarterFileNotFound);
                }
                else
                {
                    var runSucceeded = false;
                    
                    try
                    {
                        using var sha256 = SHA256.Create();
                        
                        // Stays the not-found status if no prefixed file has the expected hash.
                        var runResult = new Status(false, StarterTexts.StarterFileNotFound);
                        
                        foreach (var file in executableFiles)
                        {
                            // The empty catch below swallows any exception for one file so the
                            // loop continues. If the run itself threw, runSucceeded is already
                            // true and runResult keeps its earlier value.
                            try
                            {
                                if (file.Name.StartsWith(filePrefixName))
                                {
                                    // runSucceeded is set as soon as the hash matches, whatever
                                    // the runner later returns, so the remaining prefixed files
                                    // are deleted either way.
                                    if (runSucceeded)
                                    {
                                        FileActioner.Remove(file.FullName);
                                    }
                                    else
                                    {
                                        string fileHashHex;

                                        // The stream is closed before the file is deleted or run,
                                        // so it does not hold the file open.
                                        using (var fileStream = new FileStream(file.FullName, FileMode.Open, FileAccess.Read) { Position = 0 })
                                        {
                                            // BitConverter gives uppercase pairs joined by dashes,
                                            // such as "AB-CD", which becomes "ABCD". The ordinal
                                            // compare that follows therefore needs fileHash in
                                            // uppercase hex without separators.
                                            fileHashHex = BitConverter.ToString(sha256.ComputeHash(fileStream)).Replace("-", string.Empty);
                                        }

                                        if (!string.Equals(fileHashHex, fileHash))
                                        {
                                            FileActioner.Remove(file.FullName);
                                        }
                                        else
                                        {
                                            runSucceeded = true;
                                            
                                            runResult = await this.executableFileRunner.RunInstaller(file.FullName, false, recursiveRun, true);
                                        }
                                    }
                                }
                            }
                            catch
                            {
                            }
                        }

                        result = runResult;
                    }
                    catch
                    {
                        result = new Status(false, StarterTexts.StarterFileRunFailed);
                    }

                }
            }
            catch
            {
                // Catches failures in listing the target directory, such as a missing directory,
                // and reports them as a run failure.
                result = new Status(false, StarterTexts.StarterFileRunFailed);
            }

            return result;
        }
    }
}
