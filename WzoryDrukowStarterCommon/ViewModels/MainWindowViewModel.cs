using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Nordazo.Mvvm;
using WzoryDrukowStarterCommon.Entities;

namespace WzoryDrukowStarterCommon.ViewModels
{
    /// <summary>
    /// Model widoku głównego okna startera.
    /// </summary>
    public abstract class MainWindowViewModel : BindableBase
    {
        /// <summary>
        /// Komunikaty wyświetlane w oknie.
        /// </summary>
        public ObservableCollection<Message> Messages { get; } = new ObservableCollection<Message>();

        /// <summary>
        /// Wywoływane po załadowaniu okna.
        /// </summary>
        public abstract Task OnLoad();

        /// <summary>
        /// Przerywa pobieranie przy zamykaniu okna.
        /// </summary>
        /// <returns><c>true</c>, gdy okno może zostać zamknięte.</returns>
        protected abstract bool CancelDownload();

        /// <summary>
        /// Wywoływane przy zamykaniu okna.
        /// </summary>
        /// <returns><c>true</c>, gdy okno może zostać zamknięte.</returns>
        public bool OnClosing()
        {
            return CancelDownload();
        }

        /// <summary>
        /// Dodaje komunikat do listy wyświetlanej w oknie.
        /// </summary>
        /// <param name="message">Treść komunikatu.</param>
        /// <param name="details">Szczegóły komunikatu, wyświetlane w podpowiedzi.</param>
        protected void Log(string message, string details)
        {
            Messages.Add(new Message(message, details));
        }
    }
}
