// Stand-in for Sage's shared logging library, Sage.LS1.Logging.dll, that the AR and AP creation APIs load by name
// through ComponentFactory from the shared folder (tspath://shared). Its LogEntry writes each entry as an event
// through the framework's EventLogger (the trace listeners under Mono).
using Sage.Diagnostics;

namespace Sage.Logging
{
    /// <summary>
    /// One log entry; <see cref="Create"/> writes it, errors as error events.
    /// </summary>
    public class LogEntry : ILogEntry
    {
        public LogType LogType { get; set; }

        public LogSeverity Severity { get; set; }

        public string Message { get; set; }

        public string Task { get; set; }

        public void Create()
        {
            EventLogger.WriteMessage(Task, Message, Severity >= LogSeverity.Error ? MessageType.Error : MessageType.Information);
        }
    }
}
