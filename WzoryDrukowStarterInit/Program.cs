using System;
using System.Linq;
using System.Threading;
using System.Windows;
using WzoryDrukowStarterCommon.Enums;
using WzoryDrukowStarterInitLibrary;

namespace WzoryDrukowStarterInit
{
    /// <summary>
    /// Inicjator startera programu DRUKI Nordazo.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Uruchamia starter; <see cref="Startup.Start"/> kończy aplikację.
        /// </summary>
        /// <param name="args">Parametry procesu, np. <see cref="ProcessParameters.RECURSIVE_INIT_RUN"/> od poprzedniego inicjatora.</param>
        [STAThread]
        public static void Main(string[] args)
        {
            bool recursiveRun = args.Contains(ProcessParameters.RECURSIVE_INIT_RUN.ToString());
            var application = new Application { ShutdownMode = ShutdownMode.OnExplicitShutdown };
            application.Startup += async (sender, e) => await new Startup().Start(recursiveRun, CancellationToken.None);
            application.Run();
        }
    }
}
