/*
 * Appends one tab-separated line per call to Aatrix.log: local time in sortable format, severity,
 * title and message. The exception overload logs the exception's full ToString text, stack trace
 * included.
 */
using System;
using System.IO;
using Sage.Logging;

namespace Sage.STO.AatrixIntegration
{
    /// <summary>
    /// Writes the Aatrix log: Aatrix.log in the company's Aatrix folder.
    /// </summary>
    public static class Log
    {
        public static void WriteLogMessage(String message, LogSeverity severity, String title)
        {
            String folder = Path.Combine(Setup.DataFolderPath, "Aatrix");
            // Creating the folder first keeps the first append from failing.
            Directory.CreateDirectory(folder);
            File.AppendAllText(Path.Combine(folder, "Aatrix.log"),
                String.Format("{0:s}\t{1}\t{2}\t{3}{4}", DateTime.Now, severity, title, message, System.Environment.NewLine));
        }

        public static void WriteLogMessageFromException(Exception exception, LogSeverity severity, String title)
        {
            WriteLogMessage(exception.ToString(), severity, title);
        }
    }
}
