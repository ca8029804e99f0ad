using System;
using StatusOperacji.Interfaces;

namespace StatusOperacji {
    /// <summary>
    /// Records no text; it only remembers whether any call reported a failure.
    /// </summary>
    public class EmptyStatusLoggerWithSummary : IStatusLoggerWithSummary {
        public bool ThereWasError { get; private set; }

        public void Log( bool status, string message ) {
            Log( status, message, String.Empty );
        }

        /// <summary>
        /// The flag is only ever set, never cleared, so one failure stays reported.
        /// </summary>
        public void Log( bool status, string message, string details ) {
            if ( status == false ) {
                ThereWasError = true;
            }
        }

        /// <summary>
        /// Summary messages count toward ThereWasError like any other entry.
        /// </summary>
        public void LogSummaryMessage( bool status, string message ) {
            Log( status, message );
        }
    }
}
