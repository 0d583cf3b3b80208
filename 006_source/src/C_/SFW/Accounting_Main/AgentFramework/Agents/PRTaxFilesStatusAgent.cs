using System;
using System.IO;
using System.Collections;
using Sage.AOF;
using Sage.Data.AOF;
using Sage.Configuration;
using Sage.Business.AOF;
using Sage.Messaging;

namespace Sage.Business.CRE.Payroll
{
	/// <summary>
	/// Reports whether the payroll tax files are available.
	/// </summary>
	public class PRTaxFilesStatusAgent : Agent
    {
        #region private data members
        private string _connectionKey = "";    // pointer to the connection info object key
        #endregion

        #region constructor
        public PRTaxFilesStatusAgent()
		{
		}
        #endregion

        #region public properties
        public bool PRXExists
        {
            get
            {
                return _PRXExists();
            }
        }

        public bool PRFormulaExists
        {
            get
            {
                return _PRFormulaExists();
            }
        }

        public bool PRTaxDownloadsExists
        {
            get
            {
                return _PRTaxDownloadsExists();
            }
        }

        public string ConnectionKey
        {
            get { return _connectionKey; }
            set { _connectionKey = value; }
        }
        #endregion

        #region Agent Activation

        protected override void OnActivate()
        {
        }
        #endregion

        /// <summary>
        /// Returns true if the PRXData exists. Because of customer reconfiguring using
        /// the database provider, the file system provider may no longer be accessible.
        /// Therefore we need to test using the data folder provider service.
        /// </summary>
        /// <returns></returns>
        private bool _PRXExists()
        {
            EntityService svc = new EntityService(GetConnection());
            Hashtable htCommandOut, htParam = new Hashtable();
            const string commandKeyName = "FileExists";

            htParam.Add("@filename", "tax");
            htParam.Add("@extension", "prx");

            try
            {
                htCommandOut = svc.ExecuteAndReturn("DataFolderConfigurationService:FileExists", htParam, commandKeyName);

                return (htCommandOut[commandKeyName].Equals(true));
            }
            catch
            {
                return false;
            }
        }

        private static bool _PRFormulaExists()
        {
            // PR.frm file is stored in the accounting formulas folder.
            return File.Exists(PathRegistrar.ResolveUrl("tsPath://Accounting.Formulas/PR.FRM"));
        }
        
        private static bool _PRTaxDownloadsExists()
        {
            // pr_frm.tax and new.prx files are created if gov't tax downloads are performed.
            return File.Exists(PathRegistrar.ResolveUrl("tsPath://Accounting.Miscellaneous/new.prx")) &&
                File.Exists(PathRegistrar.ResolveUrl("tsPath://Accounting.Miscellaneous/pr_frm.tax")) ;
        }

        private IConnectionInfo GetConnection()
        {
            IConnectionInfo conn = null;

            if (ConnectionKey != null && ConnectionKey.Length > 0 && workingSet.Contains(ConnectionKey))
                conn = (IConnectionInfo)workingSet.GetValue(ConnectionKey);
                
            return conn;
        }

        public void RefreshOpenConnections()
        {
        }
	}
}
