/*
 * A payroll setup wizard page for employee pays. It hosts a CommonPagePlugin with a main task
 * button and two verification buttons, and places an on-screen tip control underneath. The
 * constructor loads localized text, replaces description tokens in the designer's button captions,
 * and connects the three plugin events. Each event handler returns the working set together with
 * either a provider file and task id, or a report task XML. On its first activation the page
 * points the plugin's text control at a page inside PRSetup.chm. It then stores the control
 * extender and the control collection in the working set and activates the
 * ControlInitializationAgent.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

//UI Agents
using Sage.Windows.Forms.AOF;

//CRE setup
using Sage.Business.CRE.SetupCentral;
using Sage.Windows.Forms.CRE.SetupCentral;
using Sage.Windows.Forms.CRE.Shared;

using Sage.Windows.Forms.CompositeControls;

namespace Sage.Windows.Forms.CRE.Payroll.SetupWizard.WizardPages
{
    /// <summary>
    /// Summary description for PaysWindow.
    /// </summary>
    public class PaysWindow : PRWizardBaseElement
    {
        /// <summary>
        /// Component Designer variable.
        /// </summary>
        private Sage.Windows.Forms.CRE.SetupCentral.CommonPagePlugin CommonPagePlugin;
        /// <summary>
        /// Registered in the working set under the key held in
        /// ControlInitializationAgent.ControlExtender, which is "ControlExtender".
        /// </summary>
        private Sage.Windows.Forms.AOF.AgentControlExtender AgentControlExtender;
        private Sage.Windows.Forms.AOF.STO.ControlInitializationAgent ControlInitializationAgent;
      
        /// <summary>
        /// A tip strip placed at y 352 with height 88, directly below the plugin, which is 336
        /// pixels high.
        /// </summary>
        private Sage.Windows.Forms.CompositeControls.OnScreenTextControl OnScreenTextControl;


        /// <summary>
        /// InitializeComponent never assigns this field, so it stays null unless something else
        /// sets it; Dispose checks it before use.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary> 
        /// Constructor.
        /// </summary>
        public PaysWindow(object oWorkingSet)
            : base(oWorkingSet)
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // Set the description.
            this.Description = TextService.GetText("//TextResources/PaysPage/Description");

            // read tip control settings
            OnScreenTextControl.InfoTipTitle = "Press the Tab or Enter Key Twice";
            // Custom tokens in the Tip resource text are replaced before the text is shown.
            OnScreenTextControl.StaticTextSource = Sage.Business.CRE.GlobalUtilities.ReplaceCustomTokens(TextService.GetText("//TextResources/PaysPage/Tip"));


            // configure the common page plugin

            //Format with description variable
            Sage.Business.CRE.FormattingService fs = new Sage.Business.CRE.FormattingService();
            // Reads the caption that InitializeComponent set ("Setup [43IP]") and writes back its
            // description-substituted form, so this line must run after InitializeComponent.
            this.CommonPagePlugin.MainTaskButtonText = fs.ReplaceDescriptions(this.CommonPagePlugin.MainTaskButtonText);

            this.CommonPagePlugin.MainTaskButtonClicked += new TaskInvokerEventHandler(CommonPagePlugin_MainTaskButtonClicked);

			//Format with description variable
			this.CommonPagePlugin.VerficationButton1Text = fs.ReplaceDescriptions(this.CommonPagePlugin.VerficationButton1Text);

            // Replaces the designer placeholder "VL1" with localized text.
            this.CommonPagePlugin.VerificationLabel1 = TextService.GetText("//TextResources/PaysPage/PrintTip");
            // Button 1 launches a report task described by XML, not a provider task.
            this.CommonPagePlugin.VerificationButton1AsReportTask += new ReportTaskInvokerEventHandler(CommonPagePlugin_VerificationButton1AsReportTask);

            this.CommonPagePlugin.VerificationLabel2 = TextService.GetText("//TextResources/PaysPage/FormulasTip");
            this.CommonPagePlugin.VerificationTaskButton2Clicked += new TaskInvokerEventHandler(CommonPagePlugin_VerificationTaskButton2Clicked);

        }

        #region Disposal Stuff...
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Child controls are disposed only when disposing is true, and each one is
            // null-checked first; base.Dispose runs in every case.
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


                if (this.OnScreenTextControl != null)
                {
                    OnScreenTextControl.Dispose();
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
            base.Dispose(disposing);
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
            this.OnScreenTextControl = new Sage.Windows.Forms.CompositeControls.OnScreenTextControl();
            this.ControlInitializationAgent = new Sage.Windows.Forms.AOF.STO.ControlInitializationAgent();
            ((System.ComponentModel.ISupportInitialize)(this.AgentControlExtender)).BeginInit();
            this.SuspendLayout();
            // 
            // CommonPagePlugin
            // 
            this.CommonPagePlugin.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right);
            this.AgentControlExtender.SetColumnName(this.CommonPagePlugin, null);
            this.CommonPagePlugin.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.CommonPagePlugin.Location = new System.Drawing.Point(0, 0);
            this.CommonPagePlugin.MainTaskButton.AutoSize = true;
            this.CommonPagePlugin.MainTaskButtonText = "Setup [43IP]";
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
            this.CommonPagePlugin.VerficationButton1Text = "Print [43IP]";
            this.CommonPagePlugin.VerficationButton2Text = "Setup Formulas";
            this.CommonPagePlugin.VerificationGroupTitle = "Tip";
            this.CommonPagePlugin.VerificationLabel1 = "VL1";
            this.CommonPagePlugin.VerificationLabel1AsRtf = "{\\rtf1\\ansi\\ansicpg1252\\deff0\\deflang1033{\\fonttbl{\\f0\\fnil\\fcharset0 Arial;}" +
                "}\r\n{\\*\\generator Riched20 5.40.11.2212;}\\viewkind4\\uc1\\pard\\fs17 VL1\\par\r\n}\r\n" +
                "\0";
            this.CommonPagePlugin.VerificationLabel2 = "VL2";
            this.CommonPagePlugin.VerificationLabel2AsRtf = "{\\rtf1\\ansi\\ansicpg1252\\deff0\\deflang1033{\\fonttbl{\\f0\\fnil\\fcharset0 Arial;}" +
                "}\r\n{\\*\\generator Riched20 5.40.11.2212;}\\viewkind4\\uc1\\pard\\fs17 VL2\\par\r\n}\r\n" +
                "\0";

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
            this.ControlInitializationAgent.MetaDataConnectionType = Sage.Windows.Forms.AOF.STO.ControlInitializationAgent.MetaDataSource.ReadXml;
            // 
            // PaysWindow
            // 
            this.AgentControlExtender.SetColumnName(this, null);
            this.Controls.Add(this.OnScreenTextControl);
            this.Controls.Add(this.CommonPagePlugin);
            this.AgentControlExtender.SetMappingName(this, null);
            this.Name = "PaysWindow";
            this.Size = new System.Drawing.Size(536, 440);
            this.AgentControlExtender.SetSourceTableName(this, null);
            this.AgentControlExtender.SetTableName(this, null);
            ((System.ComponentModel.ISupportInitialize)(this.AgentControlExtender)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Stores the extender and control collection under the key names that the agent's
        /// ControlExtender and ControlContainer properties hold, then passes the same working set
        /// to Activate.
        /// </summary>
        public override bool OnOneTimePreActivate()
        {

            // set html content 
            this.CommonPagePlugin.ScreenTextControl.SetHtmlFileSource(Sage.Windows.Forms.CRE.SetupCentral.SharedStaticHelpers.GetPathFromChm(WorkingSetReference(), "PRSetup.chm", GetCultureSpecificFileName("EmployeesPaysTextContents.htm")));

            // initialize any controls as needed
            if (this.ControlInitializationAgent != null)
            {
                Sage.AOF.WorkingSet ws = WorkingSetReference();
                ws.SetValue(this.ControlInitializationAgent.ControlExtender, this.AgentControlExtender);
                ws.SetValue(this.ControlInitializationAgent.ControlContainer, this.Controls);
                this.ControlInitializationAgent.Activate(ws);
            }

            return base.OnOneTimePreActivate();
        }

        /// <summary>
        /// Passes straight through to the base class and adds no page-specific behavior.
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
        /// Fills the out parameters that the plugin uses to start the main task: a fixed task id
        /// inside PRProvider.acx. wSet is null if the working set reference is not a WorkingSet.
        /// </summary>
        private void CommonPagePlugin_MainTaskButtonClicked(out Sage.AOF.WorkingSet wSet, out string sProviderFile, out string sTaskID)
        {
            // the working set to deliver
            wSet = WorkingSetReferenceAsObject as Sage.AOF.WorkingSet;

            // the provider file to call
            sProviderFile = "PRProvider.acx";

            // the wizard ID
            sTaskID = "19c96444-1619-4b9a-ab6b-d07f409a03d7";
        }

        /// <summary>
        /// The report id is "Pay", or "PayAUS" when the culture is en-AU; for example, en-US yields
        /// "Pay". GetTaskXML receives a direct cast of the working set, which throws if the
        /// reference is not a WorkingSet.
        /// </summary>
        private void CommonPagePlugin_VerificationButton1AsReportTask(out Sage.AOF.WorkingSet wSet, out string sTaskXml)
        {
            // the working set to deliver
            wSet = WorkingSetReferenceAsObject as Sage.AOF.WorkingSet;
            //build task string
            string strWizardTaskIDforReport = "Pay";
            if (System.Threading.Thread.CurrentThread.CurrentCulture.Name.Equals("en-AU"))
            {
                strWizardTaskIDforReport += "AUS";
            }
            sTaskXml = Sage.Windows.Forms.CRE.SetupCentral.SharedStaticHelpers.GetTaskXML((Sage.AOF.WorkingSet)(this.WorkingSetReferenceAsObject), strWizardTaskIDforReport);
        }
 
        /// <summary>
        /// Works like the main button handler, but returns a different fixed task id for the
        /// formulas setup.
        /// </summary>
        private void CommonPagePlugin_VerificationTaskButton2Clicked(out Sage.AOF.WorkingSet wSet, out string sProviderFile, out string sTaskID)
        {
            // the working set to deliver
            wSet = WorkingSetReferenceAsObject as Sage.AOF.WorkingSet;

            // the provider file to call
            sProviderFile = "PRProvider.acx";

            // the wizard ID
            sTaskID = "cea255ba-f5ca-4ce0-8953-42c4c0088718";
        }

    }
}
