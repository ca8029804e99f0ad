namespace StatusOperacji.Interfaces
{
    /// <summary>
    /// Interfejs zapisywania logów
    /// </summary>
    public interface IStatusLoggerWithSummary
    {
        /// <summary>
        /// Informacja, czy był jakis błąd w trakcie wykonywania programu
        /// </summary>
        bool ThereWasError { get; }


        /// <summary>
        /// Metoda zapisująca informacje o statusie wykonania funkcji
        /// </summary>
        /// <param name="status">Informacje o stanie wykonania funkcji</param>
        void Log(bool status, string message);


        /// <summary>
        /// Metoda zapisująca informacje o statusie wykonania funkcji
        /// </summary>
        /// <param name="status">Informacje o stanie wykonania funkcji</param>
        /// <param name="details">szczegoly wykonania funkcji</param>
        void Log(bool status, string message, string details);


        /// <summary>
        /// Loguje wiadomość która jest istotna przy podsumowaniu i jeżeli jest error to zapisuje informację o błędzie.
        /// </summary>
        /// <param name="status">Czy operacja zakończyła się poprawnie</param>
        /// <param name="message">Wiadomość</param>
        void LogSummaryMessage(bool status, string message);
    }
}
