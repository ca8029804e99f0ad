using System;

namespace StatusOperacji {
    /// <summary>
    /// Marked serializable so Status values can be serialized along with their fields.
    /// </summary>
    [Serializable]
    public struct Status {
        public bool Success;
        public string Message;
        public string Details;

        /// <summary>
        /// Fields not given a value start as empty strings, never null, from these constructors.
        /// </summary>
        public Status( bool success ) {
            Success = success;
            Message = String.Empty;
            Details = String.Empty;
        }

        public Status( bool success, string message ) {
            Success = success;
            Message = message;
            Details = String.Empty;
        }

        /// <summary>
        /// Message and details are stored as passed, so null stays null here.
        /// </summary>
        public Status( bool success, string message, string details ) {
            Success = success;
            Message = message;
            Details = details;
        }
    }
}
