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
}
