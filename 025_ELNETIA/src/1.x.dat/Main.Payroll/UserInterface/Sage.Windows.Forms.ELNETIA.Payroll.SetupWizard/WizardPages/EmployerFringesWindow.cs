/*
 * Builds the employer fringes page of the payroll setup wizard: a task plugin filling most of the
 * page, with an on-screen tip strip below it. The constructor creates the controls, loads the
 * description and tip text from text resources, shows the tip only under the en-US culture, and
 * subscribes to three plugin events. Each event handler fills out parameters telling the plugin
 * what to run: the working set, plus either a provider file and task id, or report task XML. On
 * first activation the page loads its help HTML and registers its extender and control collection
 * in the working set before activating the initialization agent.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using Sage.Business.CRE;
using Sage.AOF;
using Sage.Windows.Forms.AOF;
using Sage.Windows.Forms.AOF.STO;
using Sage.Windows.Forms.CRE.SetupCentral;
using Sage.Windows.Forms.CompositeControls;

namespace Sage.Windows.Forms.CRE.Payroll.SetupWizard.WizardPages
{
    /// <summary>
    /// Implementation for Employer Fringes Windows form.
    /// </summary>
    public class EmployerFringesWindow : PRWizardBaseElement
    {
        #region Controls
        private CommonPagePlugin CommonPagePlugin;
        private Sage.Windows.Forms.AOF.AgentControlExtender AgentControlExtender;
        private Sage.Windows.Forms.AOF.STO.ControlInitializationAgent ControlInitializationAgent;
        private OnScreenTextControl OnScreenTextControl;
        private System.ComponentModel.Container components;
        #endregion


        #region Constructor/Destructor/Dispose
        /// <summary>
        /// Construct the Employer Fringes Setup Element.
        /// </summary>
        /// <param name="oWorkingSet"></param>
        public EmployerFringesWindow(object oWorkingSet) : base(oWorkingSet)
        {
            // Must run first, because every later line dereferences controls that
            // InitializeComponent creates.
            InitializeComponent();

			// wizard related
			Description = TextService.GetText("//TextResources/FringesPage/Description");		

			// init our "on screen text" control
			OnScreenTextControl.InfoTipTitle = "Tip";
			// The tip resource text goes through ReplaceCustomTokens before it becomes the
			// control's static text.
			OnScreenTextControl.StaticTextSource = GlobalUtilities.ReplaceCustomTokens( TextService.GetText("//TextResources/FringesPage/Tip") );
			// The culture name is compared exactly, so en-GB, en-AU and every other culture hide
			// the tip; it is evaluated once, at construction.
			OnScreenTextControl.Visible = Thread.CurrentThread.CurrentCulture.Name.Equals("en-US");

			// setup our event handlers
			this.CommonPagePlugin.MainTaskButtonClicked += new Sage.Windows.Forms.CRE.SetupCentral.TaskInvokerEventHandler(this.CommonPagePlugin_MainTaskButtonClicked);
			// host > print fringes
            this.CommonPagePlugin.VerificationLabel1 = TextService.GetText("//TextResources/FringesPage/PrintTip");
			// Unlike the other two buttons, this one is wired as a report task, so its handler
			// supplies task XML rather than a provider file and task id.
			this.CommonPagePlugin.VerificationButton1AsReportTask += new Sage.Windows.Forms.CRE.SetupCentral.ReportTaskInvokerEventHandler(this.CommonPagePlugin_VerificationButton1AsReportTask);
			// host > fringe formulas
            this.CommonPagePlugin.VerificationLabel2 = TextService.GetText("//TextResources/FringesPage/FormulasTip");
			// The second verification button follows the same provider-file and task-id contract
			// as the main task button.
			this.CommonPagePlugin.VerificationTaskButton2Clicked += new Sage.Windows.Forms.CRE.SetupCentral.TaskInvokerEventHandler(this.CommonPagePlugin_VerificationTaskButton2Clicked);
        }

        /// <summary>
        /// Cleanup/dispose of items used by this form.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose( bool disposing )
        {
            // Child objects are disposed only on the explicit Dispose path; when disposing is
            // false, control goes straight to the base call.
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
				// Each field is null-checked because Dispose can run on a page whose construction
				// stopped partway.
				if (this.CommonPagePlugin != null) { this.CommonPagePlugin.Dispose(); }
				if (this.OnScreenTextControl != null) { this.OnScreenTextControl.Dispose(); }
				if (this.ControlInitializationAgent != null) { this.ControlInitializationAgent.Dispose(); }
				if (this.AgentControlExtender != null) { this.AgentControlExtender.Dispose(); }
            }
            base.Dispose( disposing );
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.CommonPagePlugin = new CommonPagePlugin();
            this.AgentControlExtender = new Sage.Windows.Forms.AOF.AgentControlExtender();
            this.OnScreenTextControl = new OnScreenTextControl();
            this.ControlInitializationAgent = new Sage.Windows.Forms.AOF.STO.ControlInitializationAgent();
            ((System.ComponentModel.ISupportInitialize)this.AgentControlExtender).BeginInit();
            this.SuspendLayout();
            // 
            // CommonPagePlugin
            // 
            this.CommonPagePlugin.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.AgentControlExtender.SetColumnName(this.CommonPagePlugin, null);
            this.CommonPagePlugin.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.CommonPagePlugin.Location = new System.Drawing.Point(0, 0);
            this.CommonPagePlugin.MainTaskButtonText = "Setup Fringes";
            this.AgentControlExtender.SetMappingName(this.CommonPagePlugin, null);
            this.CommonPagePlugin.Name = "CommonPagePlugin";
            this.CommonPagePlugin.ShowEntryTip1 = false;
            this.CommonPagePlugin.ShowEntryTip2 = false;
            this.CommonPagePlugin.ShowMainEntryTip = false;
            this.CommonPagePlugin.ShowVerificationGroup = true;
            this.CommonPagePlugin.ShowVerifyButton1 = true;
            this.CommonPagePlugin.ShowVerifyButton2 = true;
            this.CommonPagePlugin.Size = new System.Drawing.Size(536, 336);
            this.AgentControlExtender.SetSourceTableName(this.CommonPagePlugin, null);
            this.CommonPagePlugin.TabIndex = 0;
            this.AgentControlExtender.SetTableName(this.CommonPagePlugin, null);
            this.CommonPagePlugin.VerficationButton1Text = "Print Fringes";
            this.CommonPagePlugin.VerficationButton2Text = "Setup Formulas";
            this.CommonPagePlugin.VerificationGroupTitle = "Tip";
            this.CommonPagePlugin.VerificationLabel1 = "VL1";
            this.CommonPagePlugin.VerificationLabel1AsRtf = "{\\rtf1\\ansi\\ansicpg1252\\deff0\\deflang1033{\\fonttbl{\\f0\\fnil\\fcharset0 Arial;}}\r\n{\\*\\generator Riched20 5.40.11.2212;}\\viewkind4\\uc1\\pard\\fs17 VL1\\par\r\n}\r\n\0";
            this.CommonPagePlugin.VerificationLabel2 = "VL2";
            this.CommonPagePlugin.VerificationLabel2AsRtf = "{\\rtf1\\ansi\\ansicpg1252\\deff0\\deflang1033{\\fonttbl{\\f0\\fnil\\fcharset0 Arial;}}\r\n{\\*\\generator Riched20 5.40.11.2212;}\\viewkind4\\uc1\\pard\\fs17 VL2\\par\r\n}\r\n\0";
            // 
            // OnScreenTextControl
            // 
            this.OnScreenTextControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.OnScreenTextControl.BrowserMode = false;
            this.AgentControlExtender.SetColumnName(this.OnScreenTextControl, null);
            this.OnScreenTextControl.ControlHasBorder = true;
            this.OnScreenTextControl.Font = new System.Drawing.Font("Arial", 8F);
            this.OnScreenTextControl.InfoTipTitle = "<Informational Tip Title Goes Here>";
            this.OnScreenTextControl.Location = new System.Drawing.Point(0, 352);
            this.AgentControlExtender.SetMappingName(this.OnScreenTextControl, null);
            this.OnScreenTextControl.Name = "OnScreenTextControl";
            this.OnScreenTextControl.RightImageWidth = 192;
            this.OnScreenTextControl.ShowLeftImage = true;
            this.OnScreenTextControl.ShowRightImage = false;
            this.OnScreenTextControl.ShowTitle = true;
            this.OnScreenTextControl.Size = new System.Drawing.Size(536, 88);
            this.AgentControlExtender.SetSourceTableName(this.OnScreenTextControl, null);
            this.OnScreenTextControl.StaticTextSource = null;
            this.OnScreenTextControl.TabIndex = 1;
            this.AgentControlExtender.SetTableName(this.OnScreenTextControl, null);
            this.OnScreenTextControl.TextSourceColection = null;
            // 
            // ControlInitializationAgent
            // 
            this.ControlInitializationAgent.ControlContainer = "ControlContainer";
            this.ControlInitializationAgent.ControlExtender = "ControlExtender";
            this.ControlInitializationAgent.InstanceName = "ControlInitializationAgent";
            this.ControlInitializationAgent.MetaDataConnectionType = Sage.Windows.Forms.AOF.STO.ControlInitializationAgent.MetaDataSource.UseAgentProperty;
            // 
            // EmployerFringesWindow
            // 
            this.AgentControlExtender.SetColumnName(this, null);
            this.Controls.Add(this.OnScreenTextControl);
            this.Controls.Add(this.CommonPagePlugin);
            this.AgentControlExtender.SetMappingName(this, null);
            this.Name = "EmployerFringesWindow";
            this.Size = new System.Drawing.Size(536, 440);
            this.AgentControlExtender.SetSourceTableName(this, null);
            this.AgentControlExtender.SetTableName(this, null);
            ((System.ComponentModel.ISupportInitialize)(this.AgentControlExtender)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion


        #region Element Activation/Deactivation Base Class Overloads
        /// <summary>
        /// Part of base clases' overloads.
        /// </summary>
        /// <returns></returns>
        public override bool OnOneTimePreActivate()
        {
			// The help page comes from PRSetup.chm, with the file name chosen for the current
			// culture, and is resolved through the working set at first activation.
			this.CommonPagePlugin.ScreenTextControl.SetHtmlFileSource(SharedStaticHelpers.GetPathFromChm(this.WorkingSetReference(), "PRSetup.chm", GetCultureSpecificFileName("EmployerFringesTextContents.htm")));

            // Initialize the two agents on this screen.
            if( this.ControlInitializationAgent != null )
            {
                // The agent's ControlExtender and ControlContainer properties hold key names, set
                // in InitializeComponent; the extender and the Controls collection are stored
                // under those keys so Activate can find them, which is why both SetValue calls
                // come before Activate.
                Sage.AOF.WorkingSet wsTemp = this.WorkingSetReference();
                wsTemp.SetValue(this.ControlInitializationAgent.ControlExtender, this.AgentControlExtender);
                wsTemp.SetValue(this.ControlInitializationAgent.ControlContainer, this.Controls);
                this.ControlInitializationAgent.Activate(wsTemp);
            }

            // let base class handle
            return base.OnOneTimePreActivate();
        }

        /// <summary>
        /// Part of base clases' overloads.
        /// </summary>
        /// <returns></returns>
        public override bool OnElementActivate()
        {
            // Adds nothing beyond the base behaviour.
            return base.OnElementActivate();
        }

        /// <summary>
        /// Part of base clases' overloads.
        /// </summary>
        /// <param name="eDirection"></param>
        /// <returns></returns>
        public override bool OnElementDeactivate(Sage.Windows.Forms.ElementDeactivationDirection eDirection)
        {
            return base.OnElementDeactivate (eDirection);
        }
        #endregion


        #region CommonPagePlugin Event Handlers
		/// <summary>
		/// The plugin receives its answer only through out parameters, which C# requires to be
		/// assigned before return; the plugin then runs the task named by this provider file and
		/// id.
		/// </summary>
		private void CommonPagePlugin_MainTaskButtonClicked(out Sage.AOF.WorkingSet wSet, out string sProviderFile, out string sTaskID)
		{
			// A direct cast, so it throws InvalidCastException if the referenced object is not a
			// WorkingSet.
			wSet = (Sage.AOF.WorkingSet)this.WorkingSetReferenceAsObject;
			sProviderFile = "PRProvider.acx";
			sTaskID = "06c28d9b-e7f2-4a2c-a498-23630da6921f";
		}

		private void CommonPagePlugin_VerificationButton1AsReportTask(out Sage.AOF.WorkingSet wSet, out string sTaskXml)
		{
			wSet = (Sage.AOF.WorkingSet)this.WorkingSetReferenceAsObject;

			// Example: under en-AU the suffix becomes "FringeAUS"; every other culture keeps
			// "Fringe".
			string sReportSuffix = "Fringe";

			// special-case for AU
			if ( Thread.CurrentThread.CurrentCulture.Name.Equals("en-AU") )
				sReportSuffix += "AUS";

			// The same working set as wSet is cast again and passed with the suffix to build the
			// report task XML.
			sTaskXml = SharedStaticHelpers.GetTaskXML( (Sage.AOF.WorkingSet)this.WorkingSetReferenceAsObject, sReportSuffix );
		}

        /// <summary>
        /// Same shape as the main task handler, but with its own task id for the formulas button.
        /// </summary>
        private void CommonPagePlugin_VerificationTaskButton2Clicked(out Sage.AOF.WorkingSet wSet, out string sProviderFile, out string sTaskID)
        {
            wSet = (Sage.AOF.WorkingSet)this.WorkingSetReferenceAsObject;
            sProviderFile = "PRProvider.acx";
            sTaskID = "cea255ba-f5ca-4ce0-8953-42c4c0088718";
        }
        #endregion


    }
}
