using System.Threading;
using System.Threading.Tasks;

namespace WzoryDrukowStarterCommon.Tools.PauseExecuter
{
    /// <summary>
    /// Wstrzymuje pobieranie i uruchamianie plików wykonywalnych na żądanie użytkownika.
    /// </summary>
    public class PauseExecuter
    {
        /// <summary>
        /// Zadanie kończone przy wznowieniu; null, gdy nie zażądano wstrzymania.
        /// </summary>
        private TaskCompletionSource<bool> pause;

        /// <summary>
        /// Czy trwa praca (pobieranie lub uruchamianie).
        /// </summary>
        public bool Working { get; set; }

        /// <summary>
        /// Żąda wstrzymania przy najbliższym wywołaniu <see cref="ExecutePause"/>.
        /// </summary>
        public void RequestPause()
        {
            Interlocked.CompareExchange(ref pause, new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously), null);
        }

        /// <summary>
        /// Wznawia pracę wstrzymaną w <see cref="ExecutePause"/>.
        /// </summary>
        public void Resume()
        {
            Interlocked.Exchange(ref pause, null)?.TrySetResult(true);
        }

        /// <summary>
        /// Czeka na wznowienie, gdy zażądano wstrzymania; przerwanie kończy oczekiwanie bez wyjątku.
        /// </summary>
        /// <param name="cancellationToken">Token przerwania operacji.</param>
        public async Task ExecutePause(CancellationToken cancellationToken)
        {
            TaskCompletionSource<bool> currentPause = pause;

            if (currentPause == null)
                return;

            using (cancellationToken.Register(() => currentPause.TrySetResult(false)))
                await currentPause.Task;
        }
    }
}
