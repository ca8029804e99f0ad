// Stand-in for TaskEx of Microsoft.Bcl.Async, which the registry does not serve:
// only the one method that the view models call, handed on to Task.FromResult.
namespace System.Threading.Tasks
{
    /// <summary>
    /// Metody pomocnicze zadań.
    /// </summary>
    public static class TaskEx
    {
        /// <summary>
        /// Zadanie zakończone z podanym wynikiem.
        /// </summary>
        public static Task<TResult> FromResult<TResult>(TResult result)
        {
            return Task.FromResult(result);
        }
    }
}
