namespace Sage.Logging
{
    /// <summary>
    /// The kind of a log entry.
    /// </summary>
    public enum LogType
    {
        Information,
        Warning,
        Error
    }

    /// <summary>
    /// How much a log entry matters.
    /// </summary>
    public enum LogSeverity
    {
        Low,
        Medium,
        High
    }
}
