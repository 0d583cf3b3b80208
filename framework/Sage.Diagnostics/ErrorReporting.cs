using System;
using System.Diagnostics;
using System.Globalization;
using Sage.AOF;
using Sage.Data.CRE;

namespace Sage.Diagnostics
{
    /// <summary>
    /// Shows an error to the user: a caption and a message.
    /// </summary>
    public delegate void ReportError(string caption, string message);

    /// <summary>
    /// Writes diagnostic lines to the trace listeners.
    /// </summary>
    public static class ErrorTrace
    {
        public static void WriteLine(object source, string format, params object[] args)
        {
            Trace.WriteLine((source == null ? "" : source.GetType().Name + ": ") + string.Format(CultureInfo.InvariantCulture, format, args));
        }
    }

    /// <summary>
    /// Reports the exceptions a handler knows to the user and says whether it did.
    /// </summary>
    public class ReportErrorExceptionHandler
    {
        /// <summary>
        /// Reports the exception if the named handler knows it (<see cref="Constants.DataAccessExceptionHandler"/>: another
        /// user changed the record).
        /// </summary>
        public static bool HandleException(Exception ex, string handlerName, string caption, ReportError reportError)
        {
            if (handlerName != Constants.DataAccessExceptionHandler || !(ex is DataConflictWithObjectException))
                return false;
            reportError(caption, ex.Message);
            return true;
        }

        /// <summary>
        /// Reports the exception if this handler knows it.
        /// </summary>
        public bool HandleException(Exception ex, string caption, ReportError reportError)
        {
            if (ex == null || !CanHandle(ex))
                return false;
            reportError(caption, ex.Message);
            return true;
        }

        protected virtual bool CanHandle(Exception ex)
        {
            return false;
        }
    }
}
