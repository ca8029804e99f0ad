using System;

namespace StatusOperacji
{
    /// <summary>
    /// Kod właściwy stanu wykonania funkcji.
    /// </summary>
    [Serializable]
    public class StatusInfo
    {
        /// <summary>
        /// Informacje czy stanowi błąd
        /// </summary>
        public bool Success { get; set; }
        /// <summary>
        /// Opis statusu w języku dla danego kodu ogólnego.
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// Meant for an administrator, not the end user. Stays null unless passed to the
        /// constructor or set afterwards.
        /// </summary>
        public string Details { get; set; }

        /// <summary>
        /// Pusty konstruktor używany podczas mapowania z SOAPa
        /// </summary>
        public StatusInfo()
        {

        }

        /// <summary>
        /// Konstruktor tworzący obiekt statusu operacji
        /// </summary>
        /// <param name="success">Czy operacja zakończyla się poprawnie</param>
        public StatusInfo(bool success)
            : this()
        {
            // Constructors chain upward, each setting one more property. Anything not passed keeps
            // its default, so Message and Details are null here, unlike Status, which uses empty
            // strings.
            this.Success = success;
        }

        /// <summary>
        /// Konstruktor tworzący obiekt statusu operacji
        /// </summary>
        /// <param name="success">Czy operacja zakończyla się poprawnie</param>
        /// <param name="message">Informacja o statusie - do wyświetlenia</param>
        public StatusInfo(bool success, string message)
            : this(success)
        {
            this.Message = message;
        }

        /// <summary>
        /// Konstruktor tworzący obiekt statusu operacji
        /// </summary>
        /// <param name="success">Czy operacja zakończyla się poprawnie</param>
        /// <param name="message">Informacja o statusie - do wyświetlenia</param>
        /// <param name="details">Szczegóły dotyczące statusu operacji - do podglądu dla admina</param>
        public StatusInfo(bool success, string message, string details)
            : this(success, message)
        {
            this.Details = details;
        }
    }
}
