namespace StatusOperacji.Interfaces {
    /// <summary>
    /// Receives plain success-flag messages and numeric progress reports for an operation.
    /// </summary>
    public interface ILog {
        void Log( bool status, string message );
        void Progress( int current, int all );
    }
}
