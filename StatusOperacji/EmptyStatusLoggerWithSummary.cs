using StatusOperacji.Interfaces;

namespace StatusOperacji
{
    /// <summary>
    /// Używane w sytuacjach może kiedy loggery muszą być podane jako referencja, ale nie chcemy, aby generowane były logi
    /// </summary>
    public class EmptyStatusLoggerWithSummary : IStatusLoggerWithSummary
    {
        /// <summary>
        /// Only failures set this flag and nothing clears it, so one failed call keeps it true for
        /// the instance's lifetime.
        /// </summary>
        public bool ThereWasError { get; private set; }

        public void Log(bool status, string message)
        {
            this.Log(status, message, string.Empty);
        }

        public void Log(bool status, string message, string details)
        {
            if (!status)
            {
                ThereWasError = true;
            }
        }


        public void LogSummaryMessage(bool status, string message)
        {
            this.Log(status, message);
        }
    }
}
