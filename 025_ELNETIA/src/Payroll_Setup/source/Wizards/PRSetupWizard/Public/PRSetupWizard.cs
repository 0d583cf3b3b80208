/*
 * Plugs the payroll setup wizard into a host through IWizard. The WizardHostControl is built only
 * the first time HostControl is read. At that point it copies the listed values from the shared
 * working set. It also forwards the host's Close and Finish events as WizardEvents that carry the
 * wizard ID. Once the host exists, the PreviewMode and WizardID setters pass their new values on
 * to it. CheckPreconditions runs its three checks in a fixed order, and each check can fail the
 * launch.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Sage.Windows.Forms.CRE.SetupCentral;
using Sage.Windows.Forms.CRE.Payroll.SetupWizard.PRSetupWizardConstants;

using Sage.AOF;
using Sage.Business.CRE;
using Sage.Business.CRE.SetupCentral;

namespace Sage.Windows.Forms.CRE.Payroll.SetupWizard
{
	/// <summary>
	/// Launches PRSetupWizard
	/// </summary>
	[System.CLSCompliant(false)]
	public class PRSetupWizard : IWizard, IRequireWorkingSet
	{
		#region MemberVariables
		/// <summary>
		/// Holds the ID as set from outside; HostControl and the WizardEventArgs both take their
		/// copy from here.
		/// </summary>
		private string _wizardID = "";
		/// <summary>
		/// Must be assigned before HostControl is first read, because that getter calls GetValue on
		/// it.
		/// </summary>
		private WorkingSet _sharedSetupCentralWorkingSet;
		private WizardHostControl _wizardHost = null;
		/// <summary>
		/// Kept here so that a value set before the host exists is not lost; HostControl pushes it
		/// into the host when it creates the host.
		/// </summary>
		private bool _bPreviewMode;
		#endregion MemberVariables

		#region Methods
		/// <summary>
		/// Constructor of the Wizard
		/// </summary>
		public PRSetupWizard() {}
		#endregion.
		#region IWizard Interface
	

		public event WizardEvent Finish;

		/// <summary>
		/// Returns true when no host has been created yet; otherwise the host decides.
		/// </summary>
		public bool CanClose()
		{
			bool bCanClose = true;
			if (_wizardHost != null)
			{
				bCanClose = _wizardHost.CanClose();
			}
			return bCanClose;
		}

		public System.Windows.Forms.Control HostControl
		{
			get 
			{
				if (_wizardHost == null)
				{
					_wizardHost = new WizardHostControl();
					// These values are read once, when the host is created; later changes to the
					// shared set under these keys are not read again by this getter.
					_wizardHost.WorkingSet.AddValue("AppShell", WorkingSet.GetValue("AppShell"));
                    _wizardHost.WorkingSet.AddValue("WizTaskID", this.WizardID);
					_wizardHost.WorkingSet.AddValue("ChecklistTaskLauncher", WorkingSet.GetValue("ChecklistTaskLauncher"));
					_wizardHost.WorkingSet.AddValue("AccountingConnection", WorkingSet.GetValue("AccountingConnection"));

					// The handlers are attached only once, because this block runs only while
					// _wizardHost is null.
					_wizardHost.Close += new EventHandler(WizardHost_Close);
					_wizardHost.Finish += new EventHandler(WizardHost_Finish);

					// Wizard ID
					_wizardHost.WizardID = WizardID;

					// Preview Mode
					if (_wizardHost.WorkingSet != null)
					{
						// Needed because the PreviewMode setter only writes to an existing host; a
						// value set earlier reaches the host through this line.
						_wizardHost.WorkingSet.SetValue(WorkingSetKeys.PreviewMode, PreviewMode);
					}

				}
				return _wizardHost;
			}
		}

		public bool HasPreviewMode
		{
			get
			{
				return true;
			}
		}

		public event WizardEvent Close;
		
		/// <summary>
		/// Enables preview mode
		/// </summary>
		public bool PreviewMode
		{
			get
			{
				return _bPreviewMode;
			}
			set
			{
				_bPreviewMode = value;
                // Before the host exists, the value is only stored, and HostControl copies it over
                // later.
                if (_wizardHost != null && _wizardHost.WorkingSet != null)
				{
                    _wizardHost.WorkingSet.SetValue(WorkingSetKeys.PreviewMode, value);
				}
			}
		}

		
		public string WizardID
		{
			get
			{
				return _wizardID;
			}
			set
			{
				_wizardID = value;
				if (_wizardHost != null)
				{
					_wizardHost.WizardID = value;
				}
			}
		}
    
		public void OnContentWindowClose()
		{
			if (_wizardHost != null)
			{
				_wizardHost.OnContentWindowClose();
			}

		}

		#region PreConditions
		/// <summary>
		/// Check for preconditions to ensure whether the wizard 
		/// should be allowed to launch or not
		/// </summary>
		/// <returns>bool Flag to indicate if wizard can launch</returns>
		public bool CheckPreconditions()
		{
			// Gets the text service from the configuration file of the wizard
			TextService tmpService = new TextService(new ConfigurationService().GetConfigFilePath(this.WizardID));
			
			string strDialogCaption = "Payroll Setup";
			// Checks if PRM and PRS are named
			if (this.FileIsNamed("PRM") || this.FileIsNamed("PRS"))
			{
				if (tmpService != null) 
				{
					MessageBox.Show(tmpService.GetText("//TextResources/ErrorsAndWarnings/Errors/NamedFilesEnabled"), strDialogCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				return false;
			}
			// Checks whether PRM and PRS can be created 
			else if (!this.VerifyAndCreateFile("PRM") || !this.VerifyAndCreateFile("PRS"))
			{
				if (tmpService != null) 
				{
					MessageBox.Show(tmpService.GetText("//TextResources/ErrorsAndWarnings/Errors/FileCreationFailed"), strDialogCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				return false;
			}
			// Checks if required fields are missing
			else if (this.MissingRequiredFields())
			{
				if (tmpService != null) 
				{
					MessageBox.Show(tmpService.GetText("//TextResources/ErrorsAndWarnings/Errors/MissingRequiredFields"), strDialogCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				return false;
			}
			return true;
		}
		#endregion
		#endregion

        public WorkingSet WorkingSet
        {
            get
            {
                return _sharedSetupCentralWorkingSet;
            }
            set
            {
                _sharedSetupCentralWorkingSet = value;
            }
        }

		#region Private Methods

		/// <summary>
		/// Passes on the host's Close as this wizard's Close event, carrying WizardID as it stands
		/// at that moment; nothing is raised if there are no subscribers.
		/// </summary>
		private void WizardHost_Close(object sender, EventArgs e)
		{
			if (Close != null)
				Close(this, new WizardEventArgs(WizardID));
		}

		private void WizardHost_Finish(object sender, EventArgs e)
		{
			if (Finish != null)
			{               
				Finish(this, new WizardEventArgs(WizardID));
			}
			return;
		}
		#endregion

		#region Methods to test for NamedFiles, and PRM and PRS creation and required fields
		/// <summary>
		/// Reads the "FileIsNamed" value that the service returns. Any nonzero value means named. A
		/// null result or a missing key gives false, so the launch is not blocked.
		/// </summary>
		internal bool FileIsNamed(string fileExtension)
		{
			bool bFileIsNamed = false;

			System.Collections.Hashtable parameters = new System.Collections.Hashtable();
			parameters.Add("@fileAbbreviation", fileExtension);
			Shared.ServiceProxy service = new Shared.ServiceProxy(((Sage.Data.AOF.IConnectionInfo)(Sage.Windows.Forms.CRE.SetupCentral.SharedStaticHelpers.GetAccountingConnection(WorkingSet))), "Payroll Setup");
			System.Collections.Hashtable result = service.ExecuteAndReturn("DataFolderConfigurationService:FileIsNamed", parameters, "FileIsNamed");
			if ((result != null) && (result.Contains("FileIsNamed")))
			{
				bFileIsNamed = (Convert.ToInt32(result["FileIsNamed"]) != 0);
			}
			return bFileIsNamed;
		}

		internal bool VerifyAndCreateFile(string fileExtension)
		{
			try
			{
				// Reads the connection straight from WorkingSet. The other two checks go through
				// SharedStaticHelpers.GetAccountingConnection instead.
				FileCreationService service = new FileCreationService((Sage.Data.AOF.IConnectionInfo)WorkingSet.GetValue("AccountingConnection"));
				service.CreateFile(fileExtension);
			}
			catch 
			{
				return false;
			}
			return true;
		}

		internal bool MissingRequiredFields()
		{
			bool bMissingFields = false;
			Shared.ServiceProxy service = new Shared.ServiceProxy(((Sage.Data.AOF.IConnectionInfo)(Sage.Windows.Forms.CRE.SetupCentral.SharedStaticHelpers.GetAccountingConnection(WorkingSet))), "Payroll Setup");
			System.Collections.Hashtable result = service.ExecuteAndReturn("PR_Entity_Commands:MissingRequiredFields", "MissingRequiredFieldsCount");
			if ((result != null) && (result.Contains("MissingRequiredFieldsCount")))
			{
				// A count above zero means fields are missing. For example, 0 gives false, so the
				// launch goes ahead, while 3 gives true and the launch is blocked. A null or
				// keyless result also gives false.
				bMissingFields = Convert.ToInt32(result["MissingRequiredFieldsCount"]) > 0;
			}
			return bMissingFields;
		}
		#endregion

	}
}
