using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using Sage.Windows.Forms;
using Sage.Windows.Forms.CRE.Controls;
using Sage.Windows.Forms.CRE.SetupCentral;
using Sage.Windows.Forms.CRE.GeneralLedger;
using Sage.Windows.Forms.CRE.Shared;
using Sage.Windows.Forms.CRE.Tax;
using Syncfusion.Windows.Forms.Grid;

using FormattingService = Sage.Business.CRE.FormattingService;
using Sage.Business.CRE;
using Sage.Business.CRE.AccountsReceivable;
using Sage.Business.CRE.SetupCentral;

using Sage.Business.Shared;

namespace Sage.Windows.Forms.CRE.AccountsReceivable.SetupWizard
{
	/// <summary>
	/// Summary description for CustomerPage.
	/// </summary>
	public partial class CustomerPage : UIElementsBase
	{
		#region Fields
		
		private DataSet _arData;

		private IListDataProvider _glFullPrefixProvider;
		private IListDataProvider _txTaxGroupProvider;

		#endregion

		#region Constructors

		public CustomerPage(object oWorkingSet)
			: base(oWorkingSet)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Work around for Bug: 528990
			// Remove the AllowDragSelectedCols so that currency and format agents
			// calculate column sizes correctly
			this.CustomerGridDataBoundGrid.Model.Options.AllowDragSelectedCols = false;

			this.CustomerGridDataBoundGrid.Model.CellModels.Add("GLFullPrefix", new ComboBoxExt1GridCellModel(this.CustomerGridDataBoundGrid.Model, this.WorkingSetReference(), this.ControlInitializationAgent.InstanceName, this.GLFullPrefixProvider));
			this.CustomerGridDataBoundGrid.Model.CellModels.Add("DefaultTaxGroup", new Sage.Windows.Forms.CRE.Controls.ComboBoxExt1GridCellModel(this.CustomerGridDataBoundGrid.Model, this.WorkingSetReference(), this.ControlInitializationAgent.InstanceName, this.TXGroupProvider));

			this.CustomerGridDataBoundGrid.Model.CellModels.Add("NumericEdit", new Sage.Windows.Forms.AOF.NumericEditCellModel(this.CustomerGridDataBoundGrid.Model));
			
			this.WorkingSetReference().SetValue(GridAgentOrganizer.RequiredColumnsName, GridAgentOrganizer.RequiredColumns);

			// create tag objects so that the text method will be happy.
			this.CGLPREF_GridBoundColumn_for_CustomerGridDataBoundGrid.Tag = (Object)new ComboBoxExt1CustomProperties(true);
			this.CTXGR_GridBoundColumn_for_CustomerGridDataBoundGrid.Tag = (Object)new ComboBoxExt1CustomProperties(true);		

		}

		#endregion

		#region Dispose Methods
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}

				// Dispose of all Global Agents
				if (GridAgentOrganizer != null)
				{
					GridAgentOrganizer.Dispose();
				}

				if (ControlInitializationAgent != null)
				{
					ControlInitializationAgent.Dispose();
				}

				if (FormattingAgent != null)
				{
					FormattingAgent.Dispose();
				}
				if (CutCopyPasteInfoControl != null)
				{
					CutCopyPasteInfoControl.Dispose();
				}
			}
			base.Dispose (disposing);
		}
		#endregion

		#region Private Methods

		/// <summary>
		/// Loads the form's text from the resource.
		/// </summary>
		private void _InitializeControlText()
		{
			// initialize all the texts for this form from the resource (fallback to hardcoded)
			if ((this.WorkingSetReference() != null) && (this.WorkingSetReference().Contains("TextService")))
			{
				TextService oTextService = (TextService)this.WorkingSetReference().GetValue("TextService");
				if (oTextService != null)
				{
					// control values
					this.Description = oTextService.GetText("//TextResources/CustomerPage/Description");
					this.lblGridDescription.Text = oTextService.GetText("//TextResources/CustomerPage/GridDescription");
				}
			}
		}
		
		#endregion

		#region Overridden Methods
		/// <summary>	
		/// This method is called 1st. Any initialization
		/// that you need done once per Setup Element Invocation should go here.
		///<seealso cref="UIElementsBase" /> <!--OnElementDeactivate(IWizardDirections)-->
		///<seealso cref="UIElementsBase" /> <!--OnLocalizeControlText()-->
		///<seealso cref="UIElementsBase" /> <!--OnElementSuspend(BusinessTaskState)-->
		///<seealso cref="UIElementsBase" /> <!--OnTaskComplete(bool)-->
		///</summary>
		public override bool OnOneTimePreActivate()
		{

            if (this.WorkingSetReference().Contains("PreviewMode") && !(bool)WorkingSetReference().GetValue("PreviewMode"))
            {
            	AdjustColumnsForTaxUsage();				
				GetARData();
				ConnectGridToDataSource();

                this.WorkingSetReference().SetValue(ControlInitializationAgent.ControlExtender, AgentControlExtender);
                this.WorkingSetReference().SetValue(ControlInitializationAgent.ControlContainer, Controls);
                ControlInitializationAgent.Activate(WorkingSetReference());

                this.WorkingSetReference().SetValue(GridAgentOrganizer.GridName, CustomerGridDataBoundGrid);
                GridAgentOrganizer.workingSet = WorkingSetReference();
                GridAgentOrganizer.Activate();

                FormattingAgent.Activate(WorkingSetReference());

			    CustomerGridDataBoundGrid.AllowDragSelectedCols = false;				
                CSNDSTM_GridBoundColumn_for_CustomerGridDataBoundGrid.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
            }
            else
            {
                // run only control initialization agent in preview mode
                this.WorkingSetReference().SetValue(ControlInitializationAgent.ControlExtender, AgentControlExtender);
                this.WorkingSetReference().SetValue(ControlInitializationAgent.ControlContainer, Controls);
                ControlInitializationAgent.Activate(WorkingSetReference());
            }

			return true;
		}

		/// <summary>
		/// This method is called 2nd. One time initialization for resource driven text.
		///<seealso cref="UIElementsBase" /> <!--OnElementDeactivate(IWizardDirections)-->
		///<seealso cref="UIElementsBase" /> <!--OnLocalizeControlText()-->
		///<seealso cref="UIElementsBase" /> <!--OnElementSuspend(BusinessTaskState)-->
		///<seealso cref="UIElementsBase" /> <!--OnTaskComplete(bool)-->
		///</summary>
		public override bool OnOneTimeInitialization()
		{
			this._InitializeControlText();
			return true;
		}
		/// <summary>
		/// This method is called when deactivating. 
		/// Any validation, storing of settings, etc should go here.
		///<seealso cref="UIElementsBase" /> <!--OnOneTimePreActivate()-->
		///<seealso cref="UIElementsBase" /> <!--OnOneTimeInitialization()-->
		///<seealso cref="UIElementsBase" /> <!--OnLocalizeControlText()--> 
		///<seealso cref="UIElementsBase" /> <!--OnElementSuspend(BusinessTaskState)-->
		///<seealso cref="UIElementsBase" /> <!--OnTaskComplete(bool)-->
		///</summary>
		///<param name="eDirection"><see cref="ElementDeactivationDirection"/></param>
		public override bool OnElementDeactivate(ElementDeactivationDirection eDirection)
		{
            if (WorkingSetReference().Contains("PreviewMode") && !(bool)WorkingSetReference().GetValue("PreviewMode"))
            {
                Sage.Windows.Forms.CRE.Controls.WaitProgress.ShowDialog(new WorkerDelegate(UpdateCustomerDelegate), "Please wait while Accounts Receivable records are updated.");
            }

            this.Dock = DockStyle.None;
            this.Visible = false;

            return true;
		}
		#endregion

		private IListDataProvider GLFullPrefixProvider
		{
			get
			{
				if (_glFullPrefixProvider == null)
				{
					_glFullPrefixProvider = Sage.Windows.Forms.CRE.GeneralLedger.DataProviders.FullPrefixDataProvider(SharedStaticHelpers.GetAccountingConnection(this.WorkingSetReference()));
				}
				return _glFullPrefixProvider;
			}
		}

		private IListDataProvider TXGroupProvider
		{
			get
			{
				if (_txTaxGroupProvider == null)
				{
					_txTaxGroupProvider = Sage.Windows.Forms.CRE.Tax.DataProviders.TXTaxGroupsDataProvider;
				}
				return _txTaxGroupProvider;
			}
		}

		/// <summary>
		/// Loads all customers and stores them in the working set.
		/// </summary>
		private void GetARData()
		{
			if (_arData == null)
			{
                ServiceProxy appDataProxy = new ServiceProxy(SharedStaticHelpers.GetAccountingConnection(this.WorkingSetReference()), "Accounts Receivable Setup");

                Hashtable params1 = appDataProxy.ExecuteAndReturn(string.Format("{0}:{1}", "AR_Entity_Commands", "GetARAllCustomers"), SetSecurityInformation(), new string[] { "ARData" });
                if (params1 != null && params1.Contains("ARData"))
                {
                    _arData = (DataSet)params1["ARData"];
                    WorkingSetReference().SetValue("ARData", _arData);
                }
            }
		}

	    /// <summary>
	    /// Runs the customer update from the wait dialog.
	    /// </summary>
	    private void UpdateCustomerDelegate(object sender, WorkerEventArgs args)
        {
            UpdateARData();
        }

	    /// <summary>
	    /// Saves all customers.
	    /// </summary>
        private void UpdateARData()
        {
            if (_arData != null)
            {
                ServiceProxy appDataProxy = new ServiceProxy(SharedStaticHelpers.GetAccountingConnection(this.WorkingSetReference()), "Accounts Receivable Setup");

                Hashtable ht = new Hashtable();
                ht.Add("ARData", _arData);
                appDataProxy.Execute(string.Format("{0}:{1}", "AR_Entity_Commands", "UpdateARAllCustomers"), ht);
            }                     
        }

        /// <summary>
		/// Returns whether receivables use taxes.
		/// </summary>
		private bool GetARUsingTaxes()
		{
            ServiceProxy appDataProxy = new ServiceProxy(SharedStaticHelpers.GetAccountingConnection(this.WorkingSetReference()), "Accounts Receivable Setup");

            Hashtable parameters = appDataProxy.ExecuteAndReturn(string.Format("{0}:{1}", "AR_Entity_Commands", "GetARSettingsUsingTax"), new string[] { "ARSettingsUsingTax" });
            if (parameters != null && parameters.Contains("ARSettingsUsingTax"))
            {
                // if using tax then back-office will be returned as 1
                return (1 == Convert.ToInt16(parameters["ARSettingsUsingTax"]));
            }

   			return false;
		}

		// connects the grid to the datasource
		private void ConnectGridToDataSource()
		{	
			if((_arData != null) && (_arData.Tables.Contains("ARCustomers")))
			{
				DataTable arCustomersTable;
		
				arCustomersTable = _arData.Tables["ARCustomers"];
				this.CustomerGridDataBoundGrid.DataSource = arCustomersTable; 
				this.AgentControlExtender.UseDataTable(arCustomersTable);
			} 
		}

        private Hashtable SetSecurityInformation()
        {
            Hashtable ht = new Hashtable();

            if (WorkingSetReference().Contains("AppShell"))
            {
                Sage.UI.AppShell.IAppShell appshell = (Sage.UI.AppShell.IAppShell)WorkingSetReference().GetValue("AppShell");
                if (appshell.GlobalDataStore.Contains(appshell.ID + "UserID"))
                    ht[SynchronizeARABCustomersAgent.UserIDWorkingSetName] = appshell.GlobalDataStore.GetData(appshell.ID + "UserID");
                if (appshell.GlobalDataStore.Contains(appshell.ID + "Password"))
                    ht[SynchronizeARABCustomersAgent.PasswordWorkingSetName] = appshell.GlobalDataStore.GetData(appshell.ID + "Password");

            }
            return ht;
        }

		private void AdjustColumnsForTaxUsage()
        {
            if (!GetARUsingTaxes())
            {
				RemoveTaxColumn();
			}   
		}

		private void RemoveTaxColumn()
		{
			CustomerGridDataBoundGrid.GridBoundColumns.Remove(CTXGR_GridBoundColumn_for_CustomerGridDataBoundGrid);
		}
	}
}
