using System;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;
using ExceptionExtensionProject;
using StatusOperacji;
using WzoryDrukowStarterCommon.Configuration;
using WzoryDrukowStarterCommon.Enums;
using WzoryDrukowStarterCommon.Texts;

namespace WzoryDrukowStarterCommon.Tools.ExecutableFileRunner
{
    /// <summary>
    /// Uruchamia pobrane pliki wykonywalne.
    /// </summary>
    public class ExecutableFileRunner
    {
        private readonly ExecutableFileDownloaderConfiguration executableFileDownloaderConfiguration;
        private readonly PauseExecuter.PauseExecuter pauseExecuter;

        public ExecutableFileRunner(ExecutableFileDownloaderConfiguration executableFileDownloaderConfiguration, PauseExecuter.PauseExecuter pauseExecuter)
        {
            this.executableFileDownloaderConfiguration = executableFileDownloaderConfiguration;
            this.pauseExecuter = pauseExecuter;
        }

        /// <summary>
        /// Uruchamia instalator jako nowy proces i nie czeka na jego zakończenie.
        /// </summary>
        /// <param name="filePath">Ścieżka instalatora.</param>
        /// <param name="drukiInstaller">Czy to instalator programu DRUKI Nordazo.</param>
        /// <param name="recursiveInitRun">Czy uruchamiany jest nowy inicjator.</param>
        /// <param name="runByInit">Czy uruchamia go inicjator.</param>
        public async Task<Status> RunInstaller(string filePath, bool drukiInstaller, bool recursiveInitRun, bool runByInit)
        {
            if (!FileActioner.FileActioner.IsExecutable(filePath))
                return new Status(false, FileTexts.FileNotExecutable);

            try
            {
                await pauseExecuter.ExecutePause(CancellationToken.None);

                string arguments = recursiveInitRun ? ProcessParameters.RECURSIVE_INIT_RUN.ToString()
                                 : runByInit ? ProcessParameters.CORE_RUN_BY_INIT.ToString()
                                 : string.Empty;

                // Without the shell, Process.Start either starts the process or throws.
                Process.Start(new ProcessStartInfo(filePath, arguments) { UseShellExecute = false }).Dispose();

                return new Status(true, drukiInstaller ? FileTexts.DrukiNordazoInstallerStarted : executableFileDownloaderConfiguration.ExecutableFileRunMessage);
            }
            catch (Exception exception)
            {
                return new Status(false, executableFileDownloaderConfiguration.ExecutableFileRunFailedMessage, exception.ErrorInfo());
            }
        }
    }
}
