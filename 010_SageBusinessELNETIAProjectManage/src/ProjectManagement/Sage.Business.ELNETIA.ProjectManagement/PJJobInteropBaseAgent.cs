using System;
using Sage.AOF;
using Sage.Data.AOF;
using Sage.Data.CRE;
using System.Windows.Forms;
using System.Data;
using Sage.Business.CRE;

namespace Sage.Business.CRE.ProjectManagement
{
	/// <summary>
	/// Base class for PMM COM intop agents. Provides finalization and common setup
	/// for the COM objects.
	/// </summary>
    [CLSCompliant(false)]
    public class PJJobInteropBaseAgent : Agent
	{
		const string TIMBERLINE_DEV_ID = "807568A0-5E88-4bfe-B856-C0240513767A";
		const string PJJOB_PROXY_PROGID = "Timberline.pjComServer.pjJobProxy";

		Interop.pjJobServer.IpjJob _pjJob;
		Interop.tsGoldDataConnection.DataConnectionClass _goldDataConnection;
		FormattingService _formatter = null;
	
		/// <summary>
		/// Constructor.
		/// </summary>
		public PJJobInteropBaseAgent()
		{
		}

        /// <summary>
        /// Dispose method. Cleans up the COM object.
        /// </summary>
        /// <param name="disposing">Indicates if this is a call to Dispose or the finalizer.</param>
        protected override void
            Dispose(bool disposing)
        {
            try
            {
                if (disposing)
                {
                    this.DoPjFinalize();
               }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }
		
		/// <summary>
		/// Calls the activate handler method and cleans up the COM object.
		/// </summary>
        protected override void OnActivate()
		{
            try
            {
                this.HandleActivate();
            }
            finally
            {
                this.DoPjFinalize();
            }
		}

		/// <summary>
		/// To be implemented by derived classes.
		/// </summary>
		protected virtual void HandleActivate()
		{
		}

		/// <summary>
		/// Instantiate a PJM COM object.
		/// </summary>
		protected Interop.pjJobServer.IpjJob PJJob
		{
			get
			{
				if (_pjJob == null)
				{
					Interop.tsGoldSuiteManager.SuiteManagerClass suiteMgr = 
						new Interop.tsGoldSuiteManager.SuiteManagerClass();
					suiteMgr.DataConnection = GoldDataConnection; 
					suiteMgr.DeveloperID = TIMBERLINE_DEV_ID;
					Interop.tsObjectFactory.IObjectFactory factory = (Interop.tsObjectFactory.IObjectFactory)suiteMgr.FactoryManager;
					_pjJob = (Interop.pjJobServer.IpjJob)factory.CreateObject(PJJOB_PROXY_PROGID);
				}
				return _pjJob;
			}
		}

		/// <summary>
		/// Cleans up the COM object.
		/// </summary>
		protected void DoPjFinalize()
		{
			if (_pjJob != null)
			{
				if (_pjJob as Interop.pjJobServer.IDoFinalize != null)
				{
					((Interop.pjJobServer.IDoFinalize)_pjJob).DoFinalize();
				}
				_pjJob = null;
			}
		}

		/// <summary>
		/// Access the accounting data connection.
		/// </summary>
		protected Interop.tsDataConnection.IDataConnection GoldDataConnection
		{
			get
			{
				if (_goldDataConnection == null)
				{
					AccountingConnectionInfo ainfo = (AccountingConnectionInfo)workingSet.GetValue(WorkingSetConnectionKeys.AccountingConnection);
					if (ainfo != null)
					{
						// Connect to the accounting database
						_goldDataConnection = new Interop.tsGoldDataConnection.DataConnectionClass();
						_goldDataConnection.Connect(((CREPervasiveConnectionInfo)ainfo).Database);
					}
				}
				return _goldDataConnection;
			}
		}
		
		/// <summary>
		/// This method converts formatted job numbers to job numbers without any formatting characters
		/// that can be passed to the PJ API.
		/// </summary>
		/// <param name="formattedJob">formatted job string</param>
		/// <returns>Unformatted job number.</returns>
		protected string UnformatJob(string formattedJob)
		{
			return Formatter.UnformatText("PJM_MASTER_JOB", "JNUM", formattedJob);
		}


		/// <summary>
		/// This method converts Job numbers without formatting characters to formatted job ids  
		/// for the CRE UI.
		/// </summary>
		/// <param name="unformattedJob">unformatted job string</param>
		/// <returns>Formatted job number.</returns>
		protected string FormatJob(string unformattedJob)
		{			
			return Formatter.FormatText("PJM_MASTER_JOB", "JNUM", unformattedJob);	
		}

		
		/// <summary>
		/// This property gets the formatting service.
		/// </summary>
		protected FormattingService Formatter
		{
			get
			{	
				if (_formatter == null)
				{
					_formatter = new FormattingService();
				}
				return _formatter;
			}
		}
	}
}
