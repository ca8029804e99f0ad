/*
 * Design-time subclass of the main window view model: loading does no work, and cancelling a
 * download always reports true.
 */
using System.Threading.Tasks;
using WzoryDrukowStarterCommon.ViewModels;

namespace WzoryDrukowStarterCommon.SampleData
{
    public class MainWindowViewModel : ViewModels.MainWindowViewModel
    {
        public override async Task OnLoad()
        {
            await TaskEx.FromResult(true);
        }

        protected override bool CancelDownload()
        {
            return true;
        }
    }
}
