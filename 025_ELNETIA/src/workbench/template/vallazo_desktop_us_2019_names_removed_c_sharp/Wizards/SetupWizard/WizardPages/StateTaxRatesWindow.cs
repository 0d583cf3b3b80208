/*
 * A payroll setup wizard page for state tax rates. It shows only a main task button, with the
 * verification group and both verify buttons hidden. The constructor sets the localized
 * description, connects the main button event, and turns off the scroll bar of the screen text
 * browser. On first activation the page points the main tip control at a culture-specific steps
 * page in PRSetup.chm, loads the screen text from the same chm file, and registers the extender
 * and control collection before activating the ControlInitializationAgent. The button handler
 * returns the working set, PRProvider.acx, and a fixed task id.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


//UI Agents

using Sage.Windows.Forms.AOF;

//CRE setup
using Sage.Windows.Forms.CRE.SetupCentral;
using Sage.Windows.Forms.CRE.Shared;
using Sage.Business.CRE.SetupCentral;

namespace Sage.Windows.Forms.CRE.Payroll.SetupWizard.WizardPages
{
	/// <summary>
	/// Summary description for StateTaxRatesWindow.
	/// </summary>
	public class StateTaxRatesWindow : PRWizardBaseElement
	{
		/// <summary>
		/// Component Designer variable.
		/// </summary>
		private Sage.Windows.Forms.CRE.SetupCentral.CommonPagePlugin CommonPagePlugin;
		private Sage.Windows.Forms.AOF.AgentControlExtender AgentControlExtender;
        private Sage.Windows.Forms.AOF.STO.ControlInitializationAgent ControlInitializationAgent;
		
		/// <summary>
		/// Never assigned by InitializeComponent; Dispose checks it for null.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary> 
		/// Constructor.
		/// </summary>
		public StateTaxRatesWindow(object oWorkingSet)
			: base( oWorkingSet )
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Set the description.
			this.Description = TextService.GetText("//TextResources/StateTaxRatesPage/Description");

			// configure the common page plugin
			this.CommonPagePlugin.MainTaskButtonClicked += new TaskInvokerEventHandler(CommonPagePlugin_MainTaskButtonClicked);
			// Runs after InitializeComponent, because ScreenTextControl belongs to the plugin that
			// InitializeComponent creates.
			this.CommonPagePlugin.ScreenTextControl.SetBrowserScrollBar(false);
		}

		#region Disposal Stuff...
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) 
		{
			// Disposes the plugin, agent, and extender only when disposing is true, null-checking
			// each one.
			if (disposing) 
			{
				if (components != null) 
				{
					components.Dispose();
				}

				if (this.CommonPagePlugin != null)
				{
					this.CommonPagePlugin.Dispose();
				}
				if (this.ControlInitializationAgent != null)
				{
					ControlInitializationAgent.Dispose();
				}
				if (AgentControlExtender != null)
				{
					AgentControlExtender.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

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
            ((System.ComponentModel.ISupportInitialize)(this.AgentControlExtender)).BeginInit();
            this.SuspendLayout();
            // 
            // CommonPagePlugin
            // 
            this.CommonPagePlugin.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.AgentControlExtender.SetColumnName(this.CommonPagePlugin, null);
            this.CommonPagePlugin.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.CommonPagePlugin.Location = new System.Drawing.Point(0, 0);
            this.CommonPagePlugin.MainTaskButtonText = "Tax Rates";
            this.AgentControlExtender.SetMappingName(this.CommonPagePlugin, null);
            this.CommonPagePlugin.Name = "CommonPagePlugin";
            this.CommonPagePlugin.ShowEntryTip1 = false;
            this.CommonPagePlugin.ShowEntryTip2 = false;
            this.CommonPagePlugin.ShowMainEntryTip = true;
            this.CommonPagePlugin.ShowVerificationGroup = false;
            this.CommonPagePlugin.ShowVerifyButton1 = false;
            this.CommonPagePlugin.ShowVerifyButton2 = false;
            this.CommonPagePlugin.Size = new System.Drawing.Size(536, 160);
            this.AgentControlExtender.SetSourceTableName(this.CommonPagePlugin, null);
            this.CommonPagePlugin.TabIndex = 0;
            this.AgentControlExtender.SetTableName(this.CommonPagePlugin, null);
            this.CommonPagePlugin.VerficationButton1Text = "VB1";
            this.CommonPagePlugin.VerficationButton2Text = "VB2";
            this.CommonPagePlugin.VerificationGroupTitle = "Tip";
            this.CommonPagePlugin.VerificationLabel1 = "";
            this.CommonPagePlugin.VerificationLabel1AsRtf = "{\\rtf1\\ansi\\ansicpg1252\\deff0\\deflang1033{\\fonttbl{\\f0\\fnil\\fcharset0 Arial;}" +
                "}\r\n{\\*\\generator Riched20 5.40.11.2212;}\\viewkind4\\uc1\\pard\\fs17\\par\r\n}\r\n" +
                "\0";
            this.CommonPagePlugin.VerificationLabel2 = "";
            this.CommonPagePlugin.VerificationLabel2AsRtf = "{\\rtf1\\ansi\\ansicpg1252\\deff0\\deflang1033{\\fonttbl{\\f0\\fnil\\fcharset0 Arial;}" +
                "}\r\n{\\*\\generator Riched20 5.40.11.2212;}\\viewkind4\\uc1\\pard\\fs17\\par\r\n}\r\n" +
                "\0";
            // 
            // ControlInitializationAgent
            // 
            this.ControlInitializationAgent.ControlContainer = "ControlContainer";
            this.ControlInitializationAgent.ControlExtender = "ControlExtender";
            this.ControlInitializationAgent.InstanceName = "ControlInitializationAgent";
            this.ControlInitializationAgent.MetaDataConnectionType = Sage.Windows.Forms.AOF.STO.ControlInitializationAgent.MetaDataSource.ReadXml;
            // 
            // StateTaxRatesWindow
            // 
            this.AgentControlExtender.SetColumnName(this, null);
            this.Controls.Add(this.CommonPagePlugin);
            this.AgentControlExtender.SetMappingName(this, null);
            this.Name = "StateTaxRatesWindow";
            this.Size = new System.Drawing.Size(536, 440);
            this.AgentControlExtender.SetSourceTableName(this, null);
            this.AgentControlExtender.SetTableName(this, null);
            ((System.ComponentModel.ISupportInitialize)(this.AgentControlExtender)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion

		public override bool OnOneTimePreActivate()
		{
			// set html content 
            Sage.AOF.WorkingSet mWs = WorkingSetReference();
            
            // The tip window opens PRSetup.chm from the Setup Central supporting files folder.
            this.CommonPagePlugin.MainTipControl.TipWindowFilePath = System.IO.Path.Combine(ConfigurationService.SetupCentralSupportingFilesFolder, "PRSetup.chm");
            // The tip page name passes through GetCultureSpecificFileName, but the screen text
            // file on the next call does not.
            this.CommonPagePlugin.MainTipControl.TipWindowHelpPage = SharedStaticHelpers.GetPageUrlWithoutPath(mWs, GetCultureSpecificFileName("StateTaxRatesTextContents_steps.htm"));

            this.CommonPagePlugin.ScreenTextControl.SetHtmlFileSource(Sage.Windows.Forms.CRE.SetupCentral.SharedStaticHelpers.GetPathFromChm(mWs, "PRSetup.chm", "StateTaxRatesTextContents.htm"));

			// initialize any controls as needed
            if (this.ControlInitializationAgent != null)
            {
                // Both values must be stored before Activate receives the same working set.
                mWs.SetValue(this.ControlInitializationAgent.ControlExtender, this.AgentControlExtender);
                mWs.SetValue(this.ControlInitializationAgent.ControlContainer, this.Controls);
                this.ControlInitializationAgent.Activate(mWs);
            }

			return base.OnOneTimePreActivate();
		}

		/// <summary>
		/// Passes straight through to the base class without change.
		/// </summary>
		public override bool OnElementActivate() 
		{
			return base.OnElementActivate();
		}

		public override bool OnElementDeactivate(ElementDeactivationDirection eDirection) 
		{
			return base.OnElementDeactivate(eDirection);
		}

		/// <summary>
		/// Fills the out parameters that the plugin uses to start the state tax rates task in
		/// PRProvider.acx. wSet is null if the reference is not a WorkingSet.
		/// </summary>
		private void CommonPagePlugin_MainTaskButtonClicked(out Sage.AOF.WorkingSet wSet, out string sProviderFile, out string sTaskID)
		{
			// the working set to deliver
			wSet = WorkingSetReferenceAsObject as Sage.AOF.WorkingSet;

			// the provider file to call
			sProviderFile = "PRProvider.acx";

            // the wizard ID
            sTaskID = "54305043-2390-4db9-9dc8-2a4aae92dd13";
        }
	}
}
