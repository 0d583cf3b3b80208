/*
 * Builds the introductory wizard page for pays, deductions, fringes and taxes. The page holds a
 * single on-screen text control that fills it. The constructor creates that control and sets the
 * description from text resources. On first activation the control switches to browser mode and
 * loads a culture-specific HTML page from PRSetup.chm. The extender and control collection are
 * then stored in the working set for the initialization agent, which is activated before the base
 * class runs.
 */
using Sage.AOF;
using Sage.Windows.Forms.AOF;
using Sage.Windows.Forms.AOF.STO;
using Sage.Windows.Forms.CRE.SetupCentral;
using Sage.Windows.Forms.CompositeControls;

namespace Sage.Windows.Forms.CRE.Payroll.SetupWizard.WizardPages
{
    /// <summary>
    /// Implementation for Payroll Essentials - Intro form.
    /// </summary>
    public class IntroPDEFTWindow : PRWizardBaseElement
    {
		/// <summary>
		/// The page's only visible control; it is docked to fill the whole 536x440 page.
		/// </summary>
		private OnScreenTextControl OnScreenTextControl;

		#region Controls
		private Sage.Windows.Forms.AOF.AgentControlExtender AgentControlExtender;
		private Sage.Windows.Forms.AOF.STO.ControlInitializationAgent ControlInitializationAgent;
		private System.ComponentModel.Container components;
		#endregion


        #region Constructor/Destructor/Dispose
        /// <summary>
        /// Construct the introduction page element.
        /// </summary>
        /// <param name="oWorkingSet"></param>
        public IntroPDEFTWindow(object oWorkingSet) : base(oWorkingSet)
        {
            // InitializeComponent must run before anything else touches the controls.
            InitializeComponent();
			this.Description = TextService.GetText( "//TextResources/IntroPDEFTPage/Description" );
        }

		/// <summary>
		/// Cleanup/dispose of items used by this form.
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose( bool disposing )
		{
			// Child objects are disposed only when disposing is true; the base call runs in both
			// cases.
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}

				// Null checks allow Dispose to run even if construction stopped partway.
				if (this.OnScreenTextControl != null) { this.OnScreenTextControl.Dispose(); }
				if (this.ControlInitializationAgent != null) { this.ControlInitializationAgent.Dispose(); }
				if (this.AgentControlExtender != null) { this.AgentControlExtender.Dispose(); }

			}
			base.Dispose( disposing );
		}
        #endregion



		#region Element Activation/Deactivation Base Class Overloads
		/// <summary>
		/// Part of base clases' overloads.
		/// </summary>
		/// <returns></returns>
		public override bool OnOneTimePreActivate()
		{
			// set the content for the HTML-based version of this page...
			this.OnScreenTextControl.BrowserMode = true;
			// BrowserMode is false after InitializeComponent; it is switched on just before the
			// HTML source is set, so the control shows the HTML page.
			this.OnScreenTextControl.SetHtmlFileSource(SharedStaticHelpers.GetPathFromChm(this.WorkingSetReference(), "PRSetup.chm", GetCultureSpecificFileName("IntroductionToPaysDeductionsFringesAndTaxesTextContents.htm")));


			// Initialize the two agents on this screen.
			if(this.ControlInitializationAgent != null)
			{
				// Both values are stored under the key names held by the agent's properties, and
				// this must happen before Activate reads them.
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
			// Adds nothing beyond the base behaviour, for either direction.
			return base.OnElementDeactivate (eDirection);
		}
		#endregion
        

        #region Windows Form Designer generated code
        /// <summary>
        /// This method is required for Windows Form Designer support.
        /// Do not change the contents of this method with
        /// the code editor
        /// </summary>
        private void InitializeComponent()
        {
			this.OnScreenTextControl = new Sage.Windows.Forms.CompositeControls.OnScreenTextControl();			
			this.AgentControlExtender = new Sage.Windows.Forms.AOF.AgentControlExtender();
			this.ControlInitializationAgent = new Sage.Windows.Forms.AOF.STO.ControlInitializationAgent();
			((System.ComponentModel.ISupportInitialize)(this.AgentControlExtender)).BeginInit();
			this.SuspendLayout();
			// 
			// OnScreenTextControl
			// 
			this.OnScreenTextControl.BrowserMode = false;
			this.AgentControlExtender.SetColumnName(this.OnScreenTextControl, null);
			this.OnScreenTextControl.ControlHasBorder = false;
			this.OnScreenTextControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.OnScreenTextControl.Font = new System.Drawing.Font("Arial", 8F);
			this.OnScreenTextControl.InfoTipTitle = "<Informational Tip Title Goes Here>";
			this.OnScreenTextControl.Location = new System.Drawing.Point(0, 0);
			this.AgentControlExtender.SetMappingName(this.OnScreenTextControl, null);
			this.OnScreenTextControl.Name = "OnScreenTextControl";
			this.OnScreenTextControl.RightImageWidth = 192;
			this.OnScreenTextControl.ShowLeftImage = false;
			this.OnScreenTextControl.ShowRightImage = false;
			this.OnScreenTextControl.ShowTitle = false;
			this.OnScreenTextControl.Size = new System.Drawing.Size(536, 440);
			this.AgentControlExtender.SetSourceTableName(this.OnScreenTextControl, null);
			this.OnScreenTextControl.StaticTextSource = null;
			this.OnScreenTextControl.TabIndex = 0;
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
			// IntroPDEFTWindow
			//
			this.AgentControlExtender.SetColumnName(this, null);
			this.Controls.Add(this.OnScreenTextControl);
			this.AgentControlExtender.SetMappingName(this, null);
			this.Name = "IntroPDEFTWindow";
			this.Size = new System.Drawing.Size(536, 440);
			this.AgentControlExtender.SetSourceTableName(this, null);
			this.AgentControlExtender.SetTableName(this, null);
			((System.ComponentModel.ISupportInitialize)(this.AgentControlExtender)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
    }
}
