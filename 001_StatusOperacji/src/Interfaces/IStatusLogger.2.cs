namespace StatusOperacji.Interfaces {
    /// <summary>
    /// Consumes whole Status records rather than separate flag and message arguments.
    /// </summary>
    public interface IStatusLogger {
        void Log( Status status );
    }
}
