namespace StatusOperacji.Interfaces
{
    /// <summary>
    /// Interfejs zapisywania logów
    /// </summary>
    public interface IStatusLogger
    {
        /// <summary>
        /// Metoda zapisująca informacje o statusie wykonania funkcji
        /// </summary>
        /// <param name="status">Informacje o stanie wykonania funkcji</param>
        void Log(Status status);
    }
}
