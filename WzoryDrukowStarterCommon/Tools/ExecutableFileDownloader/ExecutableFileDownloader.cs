/*
 * Abstract bindable base that downloads an executable over HTTP into a temp subdirectory and
 * reports progress for the UI. Subclasses call DownloadExecutableFile, which validates the source
 * path, builds a unique target file name and streams the body through DownloadInstallerAsync,
 * replacing DownloadProgress after each chunk. It then clears Downloading, awaits the shared
 * PauseExecuter, and only afterwards checks for cancellation, deleting the written file if
 * cancellation was requested. Working has no field of its own: it lives in the PauseExecuter,
 * which RequestPause and Resume also drive. Failures come back as unsuccessful statuses rather
 * than exceptions.
 */
using ExceptionExtensionProject;
using System;
using System.IO;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using WzoryDrukowStarterCommon.Configuration;
using WzoryDrukowStarterCommon.Entities;
using WzoryDrukowStarterCommon.Tools.ExecutableFileDownloader.Entities;
using WzoryDrukowStarterCommon.Tools.PauseExecuter;
using WzoryDrukowStarterCommon.Tools.FileActioner;

namespace WzoryDrukowStarterCommon.Tools.ExecutableFileDownloader
{
    public abstract class ExecutableFileDownloader : Nordazo.Mvvm.BindableBase
    {
        private readonly ApplicationConfiguration applicationConfiguration;
        private readonly ExecutableFileDownloaderConfiguration executableFileDownloaderConfiguration;
        private readonly PauseExecuter.PauseExecuter pauseExecuter;

        /// <summary>
        /// Reads and writes pauseExecuter.Working directly and notifies only on a real change.
        /// Writes made straight to the executer, as in the Downloading setter, raise no Working
        /// notification.
        /// </summary>
        public bool Working { 
            get { return pauseExecuter.Working; }
            protected set
            {
                if (pauseExecuter.Working == value)
                    return;

                pauseExecuter.Working = value;
                NotifyPropertyChanged(this, nameof(Working));
            }
        }

        private bool downloading;
        public bool Downloading
        {
            get { return downloading; }
            protected set
            {
                if (downloading == value)
                    return;

                downloading = value;

                // Starting a download also marks the executer as working. Setting Downloading to
                // false leaves Working unchanged.
                if (downloading && !pauseExecuter.Working)
                    pauseExecuter.Working = value;

                NotifyPropertyChanged(this, nameof(Downloading));
            }
        }

        private DownloadProgress downloadProgress;
        public DownloadProgress DownloadProgress
        {
            get { return downloadProgress; }
            private set { SetProperty(ref downloadProgress, value, nameof(DownloadProgress)); }
        }

        protected ExecutableFileDownloader(ExecutableFileDownloaderConfiguration executableFileDownloaderConfiguration, ApplicationConfiguration applicationConfiguration, PauseExecuter.PauseExecuter pauseExecuter)
        {
            this.executableFileDownloaderConfiguration = executableFileDownloaderConfiguration;
            this.applicationConfiguration = applicationConfiguration;
            this.pauseExecuter = pauseExecuter;
        }

        /// <summary>
        /// Same as the overload below, with no name prefix.
        /// </summary>
        protected Task<ExecutableFileDownloadStatus> DownloadExecutableFile(string executableFilePathToDownload, CancellationToken cancellationToken)
        {
            return DownloadExecutableFile(executableFilePathToDownload, null, cancellationToken);
        }

        protected async Task<ExecutableFileDownloadStatus> DownloadExecutableFile(string executableFilePathToDownload, string filePrefix, CancellationToken cancellationToken)
        {
            // Declared outside try so that the catch block can pass it to Remove; it is still
            // empty if the failure happens before the path is built.
            string fileToWrite = string.Empty;

            try
            {
                // Set before validation. The finally block resets it on every exit, including the
                // early returns for an invalid path.
                Downloading = true;

                if (string.IsNullOrWhiteSpace(executableFilePathToDownload))
                    return new ExecutableFileDownloadStatus(false, executableFileDownloaderConfiguration.EmptyExecutableFilePathMessage);

                if (!FileActioner.FileActioner.IsExecutable(executableFilePathToDownload))
                    return new ExecutableFileDownloadStatus(false, ExecutableFileDownloaderConfiguration.UnsupportedFileExtensionMessage);

                string fileExtension = Path.GetExtension(executableFilePathToDownload);
                string targetPath = GetTargetPath();
                // For example, prefix "setup" and ".exe" give "setup_<guid>.exe", while a null
                // prefix gives "<guid>.exe". Only null omits the underscore; an empty prefix gives
                // "_<guid>.exe".
                string fileName = $"{(filePrefix == null ? string.Empty : $"{filePrefix}_")}{Guid.NewGuid()}{fileExtension}";

                fileToWrite = Path.Combine(targetPath, fileName);
                var downloadStatus = await DownloadInstallerAsync(executableFilePathToDownload, fileToWrite, cancellationToken);

                // Downloading is cleared before the pause is awaited. Cancellation is checked only
                // after the pause, so a cancel requested during the download or during the pause
                // both lead to deleting the file.
                Downloading = false;
                await pauseExecuter.ExecutePause(cancellationToken);

                if (cancellationToken.IsCancellationRequested)
                {
                    FileActioner.FileActioner.Remove(fileToWrite);
                    return new ExecutableFileDownloadStatus(false, executableFileDownloaderConfiguration.ExecutableFileDownloadCancelledMessage);
                }

                // A failed download yields "<failed message> <download message>" with the download
                // details. A reported success whose file is missing yields only the failed message
                // and empty details.
                if (!downloadStatus.Success || string.IsNullOrWhiteSpace(fileToWrite) || !File.Exists(fileToWrite))
                    return new ExecutableFileDownloadStatus(false, $"{executableFileDownloaderConfiguration.ExecutableFileDownloadFailedMessage}{(downloadStatus.Success ? string.Empty : $" {downloadStatus.Message}")}", downloadStatus.Success ? string.Empty : downloadStatus.Details);

                return new ExecutableFileDownloadStatus(downloadStatus, fileToWrite);
            }
            catch (Exception exception)
            {
                // Any exception, including one from the pause, deletes the file being written and
                // returns the exception message with ErrorInfo details.
                FileActioner.FileActioner.Remove(fileToWrite);
                return new ExecutableFileDownloadStatus(false, exception.Message, exception.ErrorInfo());
            }
            finally
            {
                Downloading = false;
            }
        }

        /// <summary>
        /// Streams the response body to fileToWriteTo in 8192-byte chunks and reports progress
        /// after each write. Cancellation returns a failed status and leaves any partly written
        /// file for the caller to remove. Exceptions, including HTTP error codes, become a failed
        /// status carrying ErrorInfo details.
        /// </summary>
        protected async Task<StatusOperacji.Status> DownloadInstallerAsync(string setupAppPath, string fileToWriteTo, CancellationToken cancellationToken)
        {
            if (string.IsNullOrWhiteSpace(fileToWriteTo))
                return new StatusOperacji.Status(false, executableFileDownloaderConfiguration.EmptyExecutableFileTargetFileMessage);

            try
            {
                // ResponseHeadersRead returns as soon as the headers arrive, so the body is read
                // as a stream instead of being buffered whole in memory.
                using (var httpClient = new HttpClient())
                using (var response = await httpClient.GetAsync(setupAppPath, HttpCompletionOption.ResponseHeadersRead, cancellationToken))
                {
                    // A non-success status code throws HttpRequestException here, which the catch
                    // block below turns into a failed status.
                    response.EnsureSuccessStatusCode();
                    if (response.Content == null)
                        return new StatusOperacji.Status(false, ExecutableFileDownloaderConfiguration.IncorrectServerFormatResponseMessage);

                    // A missing Content-Length gives 0. The download is then treated as
                    // indeterminate, and the label shows only the downloaded size.
                    long contentSize = response.Content.Headers?.ContentLength ?? 0;
                    bool isIndeterminate = contentSize <= 0;

                    ChangeDownloadProgress(isIndeterminate, 0, contentSize);

                    int bufferSize = 8192;
                    long totalDownloadedBytes = 0;

                    // FileMode.Create overwrites any existing file at that path. The file stream
                    // opens in async mode with the same buffer size.
                    using (Stream stream = await response.Content.ReadAsStreamAsync(), fileStream = new FileStream(fileToWriteTo, FileMode.Create, FileAccess.Write, FileShare.None, bufferSize, true))
                    {
                        byte[] buffer = new byte[bufferSize];

                        while (true)
                        {
                            // Cancellation is checked only between chunks. The token is not passed
                            // to ReadAsync, so a read that has already started runs to completion
                            // first.
                            if (cancellationToken.IsCancellationRequested)
                                return new StatusOperacji.Status(false, executableFileDownloaderConfiguration.ExecutableFileDownloadCancelledMessage);

                            int readBytes = await stream.ReadAsync(buffer, 0, buffer.Length);

                            if (readBytes == 0)
                                break;

                            await fileStream.WriteAsync(buffer, 0, readBytes);

                            // fileStream.Length equals the bytes written so far, because the
                            // stream is only appended to.
                            totalDownloadedBytes = fileStream.Length;
                            ChangeDownloadProgress(isIndeterminate, fileStream.Length, contentSize);
                        }

                        // The final report sets the total equal to the downloaded count, so a
                        // determinate display ends at the real size even if Content-Length was
                        // different.
                        ChangeDownloadProgress(isIndeterminate, totalDownloadedBytes, totalDownloadedBytes);
                    }
                }

                return new StatusOperacji.Status(true, executableFileDownloaderConfiguration.ExecutableFileDownloadedMessage);
            }
            catch (Exception exception)
            {
                return new StatusOperacji.Status(false, executableFileDownloaderConfiguration.ExceptionOnExecutableFileDownloadMessage, exception.ErrorInfo());
            }
        }

        protected string GetTargetPath()
        {
            // Combines the two configured temp directory settings into the download target
            // directory.
            return FileActioner.FileActioner.GetTempSubDir(applicationConfiguration.DrukiTempDir, applicationConfiguration.StarterTempDir);
        }

        public void RequestPause()
        {
            pauseExecuter.RequestPause();
        }

        public void Resume()
        {
            pauseExecuter.Resume();
        }

        private void ChangeDownloadProgress(bool isIndeterminate, long downloadedContentSize, long contentSize)
        {
            // Each report assigns a fresh DownloadProgress instance through the property, rather
            // than changing the existing object in place.
            DownloadProgress = new DownloadProgress(isIndeterminate, downloadedContentSize, contentSize);
        }
    }
}
