namespace Sage.Logging
{
    /// <summary>
    /// The severity of a log message. (Some callers spell the names in capitals.)
    /// </summary>
    public enum LogSeverity
    {
        Information = 0,
        Warning = 1,
        Error = 2,
        High = 3,
        Low = 4,
        Medium = 5,
        INFO = Information,
        ERROR = Error,
    }
}
