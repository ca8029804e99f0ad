namespace StatusOperacji.Interfaces {
    /// <summary>
    /// ThereWasError lets a caller check afterwards whether any failure was logged.
    /// </summary>
    public interface IStatusLoggerWithSummary {
        bool ThereWasError { get; }
        void Log( bool status, string message );
        void Log( bool status, string message, string details );
        void LogSummaryMessage( bool status, string message );
    }
}
