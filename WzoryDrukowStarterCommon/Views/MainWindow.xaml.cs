using System.Windows;
using WzoryDrukowStarterCommon.ViewModels;

namespace WzoryDrukowStarterCommon.Views
{
    /// <summary>
    /// Główne okno startera: lista komunikatów modelu widoku.
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow(MainWindowViewModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
            Loaded += async (sender, e) => await viewModel.OnLoad();
            Closing += (sender, e) => e.Cancel = !viewModel.OnClosing();
        }
    }
}
