/*
 * Creates one view model and hands it to the window. Start awaits the download-and-run step, shows
 * the window modally only if that step fails, then shuts the WPF application down.
 */
using System.Threading;
using System.Threading.Tasks;
using WzoryDrukowStarterCommon.Views;
using WzoryDrukowStarterInitLibrary.ViewModels;

namespace WzoryDrukowStarterInitLibrary
{
    public class Startup
    {
        private MainWindowViewModel MainWindowViewModel { get; }

        public MainWindow MainWindow { get; }

        public Startup()
        {
            MainWindowViewModel = new MainWindowViewModel();
            MainWindow = new MainWindow(MainWindowViewModel);
        }

        public async Task Start(bool recursiveRun, CancellationToken cancellationToken)
        {
            StatusOperacji.Status status = await MainWindowViewModel.DownloadStarterAndRun(recursiveRun, cancellationToken);
            if (!status.Success)
                MainWindow.ShowDialog();
            // This runs after success too. On failure it runs once the dialog closes, since
            // ShowDialog blocks until then.
            System.Windows.Application.Current.Shutdown();
        }
    }
}
