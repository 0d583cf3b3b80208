#region Imports

using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

using Sage.AOF;
using Sage.Windows.Forms.AOF;
using Sage.Windows.Forms.AOF.STO;
using Sage.Windows.Forms;

using Sage.Windows.Forms.CRE.SetupCentral;
using Sage.Business.CRE.SetupCentral;
using Sage.Windows.Forms.CRE.Controls;
using Sage.Windows.Forms.CRE.Payroll;

using System.IO;

using Sage.Data.CRE;


using Sage.Business.CRE.Payroll;

using Sage.Windows.Forms.CRE.Shared;
using Sage.Data.AOF;
using Sage.Windows.Forms.CRE.Payroll.SetupWizard;

#endregion // Imports

namespace Sage.Windows.Forms.CRE.Payroll.SetupWizard.WizardPages
{
	/// <summary>
	/// Summary description for Update Taxes Window.
	/// </summary>
	public class UpdateTaxesWindow : PRWizardBaseElement
	{
		#region Private Members

		private CommonPagePlugin CommonPagePlugin;
		private AgentControlExtender AgentControlExtender;
		private ControlInitializationAgent ControlInitializationAgent;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		#endregion // Private Members

		#region Constructors
			
		/// <summary> 
		/// User Interface Element used by specific application.
		/// </summary>
		public UpdateTaxesWindow( object oWorkingSet ) : base( oWorkingSet )
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// The constructor must set the Description property to the text that the framework can use for displaying purposes.
			Description = TextService.GetText("//TextResources/UpdateTaxesPage/Description");

			CommonPagePlugin.MainTaskButtonClicked += new TaskInvokerEventHandler(CommonPagePlugin_MainTaskButtonClicked);

			// Hide the body's scroll bar.  A scroll bar shows when the proportion of the documents height
			// to the browser control's height is too large.
			CommonPagePlugin.ScreenTextControl.SetBrowserScrollBar(false);

		}

		#endregion // Constructors

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}

				if(CommonPagePlugin != null)
				{
					CommonPagePlugin.Dispose();
				}

				if(ControlInitializationAgent != null)
				{
					ControlInitializationAgent.Dispose();
				}

				if(AgentControlExtender != null)
				{
					AgentControlExtender.Dispose();
				}

			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.CommonPagePlugin = new Sage.Windows.Forms.CRE.SetupCentral.CommonPagePlugin();
			this.AgentControlExtender = new Sage.Windows.Forms.AOF.AgentControlExtender();
			this.ControlInitializationAgent = new Sage.Windows.Forms.AOF.STO.ControlInitializationAgent();
			((System.ComponentModel.ISupportInitialize)this.AgentControlExtender).BeginInit();
			this.SuspendLayout();
			// 
			// CommonPagePlugin
			// 
			this.CommonPagePlugin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.AgentControlExtender.SetColumnName(this.CommonPagePlugin, null);
			this.CommonPagePlugin.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.CommonPagePlugin.Location = new System.Drawing.Point(0, 0);
			this.CommonPagePlugin.MainTaskButtonText = "Update Taxes";
			this.AgentControlExtender.SetMappingName(this.CommonPagePlugin, null);
			this.CommonPagePlugin.Name = "CommonPagePlugin";
			this.CommonPagePlugin.ShowEntryTip1 = false;
			this.CommonPagePlugin.ShowEntryTip2 = false;
			this.CommonPagePlugin.ShowMainEntryTip = true;
			this.CommonPagePlugin.ShowVerificationGroup = false;
			this.CommonPagePlugin.ShowVerifyButton1 = false;
			this.CommonPagePlugin.ShowVerifyButton2 = false;
			this.CommonPagePlugin.Size = new System.Drawing.Size(536, 140);
			this.AgentControlExtender.SetSourceTableName(this.CommonPagePlugin, null);
			this.CommonPagePlugin.TabIndex = 0;
			this.AgentControlExtender.SetTableName(this.CommonPagePlugin, null);
			this.CommonPagePlugin.VerficationButton1Text = "VB1";
			this.CommonPagePlugin.VerficationButton2Text = "VB2";
			this.CommonPagePlugin.VerificationGroupTitle = "Tip";
			this.CommonPagePlugin.VerificationLabel1 = "";
			this.CommonPagePlugin.VerificationLabel1AsRtf = "{\\rtf1\\ansi\\ansicpg1252\\deff0\\deflang1033{\\fonttbl{\\f0\\fnil\\fcharset0 Arial;}}\r\n" +
				"{\\*\\generator Riched20 5.40.11.2212;}\\viewkind4\\uc1\\pard\\fs17\\par\r\n}\r\n\0";
			this.CommonPagePlugin.VerificationLabel2 = "";
			this.CommonPagePlugin.VerificationLabel2AsRtf = "{\\rtf1\\ansi\\ansicpg1252\\deff0\\deflang1033{\\fonttbl{\\f0\\fnil\\fcharset0 Arial;}}\r\n" +
				"{\\*\\generator Riched20 5.40.11.2212;}\\viewkind4\\uc1\\pard\\fs17\\par\r\n}\r\n\0";
			// 
			// ControlInitializationAgent
			// 
			this.ControlInitializationAgent.ControlContainer = "ControlContainer";
			this.ControlInitializationAgent.ControlExtender = "ControlExtender";
			this.ControlInitializationAgent.InstanceName = "ControlInitializationAgent";
			this.ControlInitializationAgent.MetaDataConnectionType = Sage.Windows.Forms.AOF.STO.ControlInitializationAgent.MetaDataSource.Web;
			// 
			// UpdateTaxesWindow
			// 
			this.AgentControlExtender.SetColumnName(this, null);
			this.Controls.Add(this.CommonPagePlugin);
			this.AgentControlExtender.SetMappingName(this, null);
			this.Name = "UpdateTaxesWindow";
			this.Size = new System.Drawing.Size(536, 440);
			this.AgentControlExtender.SetSourceTableName(this, null);
			this.AgentControlExtender.SetTableName(this, null);
			((System.ComponentModel.ISupportInitialize)this.AgentControlExtender).EndInit();
			this.ResumeLayout(false);

		}
		#endregion  // Component Designer generated code

		// Sets up the tip window, the screen text and the control initialization the first time the page is activated.
		public override bool OnOneTimePreActivate()
		{
			// Get a working set instance to use.
            Sage.AOF.WorkingSet wSet = this.WorkingSetReference();


			// Set the name of the tip window file.  The Common Error page displays this tip window.
			CommonPagePlugin.MainTipControl.TipWindowFilePath = Path.Combine(
				ConfigurationService.SetupCentralSupportingFilesFolder, "PRSetup.chm");

			CommonPagePlugin.MainTipControl.TipWindowHelpPage = SharedStaticHelpers.GetPageUrlWithoutPath(wSet,
				"UpdateTaxesTextContents_steps.htm");

			CommonPagePlugin.ScreenTextControl.SetHtmlFileSource(SharedStaticHelpers.GetPathFromChm(wSet,
				"PRSetup.chm", "UpdateTaxesTextContents.htm"));


			if (ControlInitializationAgent != null)
			{
				wSet.SetValue(ControlInitializationAgent.ControlExtender, this.AgentControlExtender);
				wSet.SetValue(ControlInitializationAgent.ControlContainer, this.Controls);

				ControlInitializationAgent.Activate(wSet);
            }


			return base.OnOneTimePreActivate();
		}


        public override bool OnElementActivate()
        {

            return base.OnElementActivate();
        }



		public override bool OnElementDeactivate(ElementDeactivationDirection eDirection)
		{
			// Get a working set instance to use.
            Sage.AOF.WorkingSet wSet = this.WorkingSetReference();

			if ((wSet.Contains("PreviewMode") &&
				(bool)wSet.GetValue("PreviewMode")) ||
				eDirection == ElementDeactivationDirection.Previous ||
				eDirection == ElementDeactivationDirection.Finish)
			{
				return true;
			}

			// Update the setup status. If the prformula exists and the prx's exist, then
			// the update taxes task has been completed.
			PRTaxFilesStatusAgent stepSGAgent = new PRTaxFilesStatusAgent();
			stepSGAgent.ConnectionKey = "AccountingConnection";
			stepSGAgent.Activate(wSet);

			if (!stepSGAgent.PRFormulaExists || !stepSGAgent.PRXExists)
			{
				MessageBox.Show(TextService.GetText("//TextResources/ErrorsAndWarnings/Errors/PRUpdateTaxesRequired"), MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return false;
			}
			stepSGAgent.RefreshOpenConnections();


			PRTaxDefaultSettings.WriteDefaultSettings(wSet.GetValue("WizTaskID").ToString(), wSet);

			return base.OnElementDeactivate(eDirection);
		}


		/// <summary>
		/// This is called when the Launch Wizard button is clicked.  It discovers the arguments the Update Taxes wizard path requires.
		/// </summary>
		/// <param name="wSet">The returned working set that is used to ask for arguments.</param>
		/// <param name="sProviderFile">The returned name of the wizard path file.</param>
		/// <param name="sTaskID">The returned Task ID for this wizard.</param>
		private void CommonPagePlugin_MainTaskButtonClicked(out Sage.AOF.WorkingSet wSet, out string sProviderFile, out string sTaskID)
		{
			wSet = (Sage.AOF.WorkingSet)this.WorkingSetReferenceAsObject;
			sProviderFile = "PRProvider.acx";
			sTaskID = "f8e4fb9c-8ba1-4d24-8675-4fbbd2542bb7";
		}

	}
}
