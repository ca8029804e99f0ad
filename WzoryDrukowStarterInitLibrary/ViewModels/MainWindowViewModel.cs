/*
 * Extends the shared starter view model. DownloadStarterAndRun first gets the update information;
 * if that fails, it logs the failure and returns it without downloading. Otherwise it passes the
 * information to the StarterDownloader created with this object, then logs and returns that
 * Status.
 */
using System.Threading;
using System.Threading.Tasks;
using StatusOperacji;
using WzoryDrukowStarterInitLibrary.Tools.StarterDownloader;
using WzoryDrukowStarterInitLibrary.Tools.StarterDownloader.Entities;

namespace WzoryDrukowStarterInitLibrary.ViewModels
{
    public class MainWindowViewModel : WzoryDrukowStarterCommon.ViewModels.MainWindowViewModel
    {
        private readonly StarterDownloader starterDownloader;

        public MainWindowViewModel()
        {
            starterDownloader = new StarterDownloader();
        }

        public async Task<Status> DownloadStarterAndRun(bool recursiveRun, CancellationToken cancellationToken)
        {
            // GetUpdateInfo is synchronous, so the network fetch blocks the calling thread before
            // any await.
            UpdateInfo updateInfo = AktualizacjaInfoDownloader.GetUpdateInfo();
            if (!updateInfo.Success)
            {
                Log(updateInfo.Message, updateInfo.Details);                
                return new Status(updateInfo.Success, updateInfo.Message, updateInfo.Details);
            }
            Status status = await starterDownloader.DownloadStarterAndRun(updateInfo, recursiveRun, cancellationToken);
            Log(status.Message, status.Details);
            return status;
        }

        public override async Task OnLoad()
        {
            // Completes at once, as there is nothing to load.
            await TaskEx.FromResult(true);
        }

        protected override bool CancelDownload()
        {
            return true;
        }
    }
}
