using System;
using System.Diagnostics;
using System.Globalization;

namespace Sage.Diagnostics
{
    /// <summary>
    /// The kind of an event written to the product's event log.
    /// </summary>
    public enum MessageType
    {
        Information,
        Error
    }

    /// <summary>
    /// Writes the product's events. The Windows event log is not there under Mono: events go to the trace listeners.
    /// </summary>
    public static class EventLogger
    {
        /// <summary>
        /// Writes one event from the given source.
        /// </summary>
        public static void WriteMessage(string source, string message, MessageType type)
        {
            Trace.WriteLine(string.Format(CultureInfo.InvariantCulture, "{0} {1}: {2}", type, source, message));
        }

        /// <summary>
        /// Writes an exception as an error event.
        /// </summary>
        public static void LogException(Exception exception)
        {
            WriteMessage(exception.Source ?? "", exception.ToString(), MessageType.Error);
        }
    }
}
