using System;
using Sage.Data.AOF;
using Sage.Windows.Forms.CRE.Shared;
using Sage.Windows.Forms.CRE.Controls;

namespace Sage.Windows.Forms.CRE.GeneralLedger
{
    /// <summary>
    /// The general ledger's combo lists.
    /// </summary>
    public sealed class DataProviders
    {
        /// <summary>
        /// The company's full GL prefixes (read from the session's company folder, the one the connection names).
        /// </summary>
        public static IListDataProvider FullPrefixDataProvider(IConnectionInfo connection)
        {
            ListDataProvider dp = new ListDataProvider();
            dp.Command = String.Format("{0},{1}", "GL Prefixes", "GetAllFullPrefixes");
            dp.ReturnTableName = "GLM_MASTER_FULL_PREFIX";
            dp.ValueMember = "GPREF";
            dp.SourceTableName = "GLM_MASTER_FULL_PREFIX";
            return dp;
        }

        private DataProviders()
        {
        }
    }
}
