namespace Sage.Logging
{
    /// <summary>
    /// Where a log entry goes: the event log, or the LS1 log; or the kind of a log entry.
    /// </summary>
    public enum LogType
    {
        EVENT,
        LS1,
        Information
    }

    /// <summary>
    /// One entry of the product's log, written by <see cref="Create"/>.
    /// </summary>
    public interface ILogEntry
    {
        LogType LogType { get; set; }

        LogSeverity Severity { get; set; }

        string Message { get; set; }

        string Task { get; set; }

        void Create();
    }
}
