using System;

namespace StatusOperacji
{
    /// <summary>
    /// Kod właściwy stanu wykonania funkcji.
    /// </summary>
    [Serializable]
    public struct Status
    {
        /// <summary>
        /// Informacje czy stanowi błąd
        /// </summary>
        public bool Success;
        /// <summary>
        /// Opis statusu w języku dla danego kodu ogólnego.
        /// </summary>
        public string Message;
        /// <summary>
        /// Rozszerzony opis statusu
        /// </summary>
        public string Details;

        /// <summary>
        /// Konstruktor tworzący obiekt statusu operacji
        /// </summary>
        /// <param name="success">Czy operacja zakończyla się poprawnie</param>
        public Status(bool success)
        {
            this.Success = success;
            // Message and Details start as empty strings, not null. new Status() or
            // default(Status) skips these constructors and leaves both null, with Success false.
            this.Message = string.Empty;
            this.Details = string.Empty;
        }

        /// <summary>
        /// Konstruktor tworzący obiekt statusu operacji
        /// </summary>
        /// <param name="success">Czy operacja zakończyła się poprawnie</param>
        /// <param name="message">Informacja o statusie - do wyświetlenia</param>
        public Status(bool success, string message)
        {
            this.Success = success;
            this.Message = message;
            // Details defaults to empty, but message is stored as given, so a null argument stays
            // null.
            this.Details = string.Empty;
        }

        /// <summary>
        /// Konstruktor tworzący obiekt statusu operacji
        /// </summary>
        /// <param name="success">Czy operacja zakończyła się poprawnie</param>
        /// <param name="message">Informacja o statusie - do wyświetlenia</param>
        /// <param name="details">Szczegóły dotyczące statusu operacji - do podglądu dla admina</param>
        /// Details nie powinien być wyświetlany klientowi :).
        public Status(bool success, string message, string details)
        {
            this.Success = success;
            this.Message = message;
            // Details is meant for an administrator and should not be shown to the client, unlike
            // Message.
            this.Details = details;
        }
    }
}
