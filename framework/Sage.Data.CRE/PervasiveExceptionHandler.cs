using System;
using System.Data;
using System.Data.Common;
using Sage.Diagnostics;

namespace Sage.Data.CRE
{
    /// <summary>
    /// Reports the errors of the company data store (a record that breaks a key, a failed read or write).
    /// </summary>
    public class PervasiveExceptionHandler : ReportErrorExceptionHandler
    {
        protected override bool CanHandle(Exception ex)
        {
            return ex is DataException || ex is DbException;
        }
    }
}
