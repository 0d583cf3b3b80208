/*
 * Shows a payroll setup wizard page with two yes/no questions, union and pay rate, each a pair of
 * radio buttons in its own panel. Their answers are loaded from the data folder settings store
 * under "PRSetup\SpecialFeatures" during one-time initialization and written back when the page
 * deactivates outside preview mode. Setting either property, or clicking a radio button once a
 * subscriber has attached, raises SpecialFeatureEnabledChanged with the page and its new state.
 * Subscribers attach after the constructor has built the controls, since adding a handler hooks
 * the radio events.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Syncfusion.Windows.Forms;

using Sage.AOF;

using Sage.Windows.Forms;
using Sage.Windows.Forms.AOF;

using Sage.Windows.Forms.AOF.STO;

using Sage.Windows.Forms.CRE;
using Sage.Windows.Forms.CRE.Payroll.SetupWizard;



namespace Sage.Windows.Forms.CRE.Payroll.SetupWizard.WizardPages
{
	public class IntroSpecialFeaturesWindow : PRWizardBaseElement
	{
		#region Controls and Agents and Component Designer
		private System.Windows.Forms.Label UnionLabel;
		private System.Windows.Forms.RadioButton UnionYesRadioButton;
		private System.Windows.Forms.RadioButton UnionNoRadioButton;
		private System.Windows.Forms.Panel UnionPanel;
		private System.Windows.Forms.Panel PayRatePanel;
		private System.Windows.Forms.Label PayRateLabel;
		private System.Windows.Forms.RadioButton PayRateYesRadioButton;
		private System.Windows.Forms.RadioButton PayRateNoRadioButton;
		private Sage.Windows.Forms.AOF.AgentControlExtender AgentControlExtender;
		private Sage.Windows.Forms.AOF.STO.ControlInitializationAgent ControlInitializationAgent;
		private System.ComponentModel.Container components;
		#endregion

		#region Class Members
		#region Special Feature Page EVENTS
		public enum SpecialFeaturePage
		{
			Union,	
			PayRate,
		}

		// events sent to local and child subscribers on page enable and disable
		public delegate void SpecialFeaturePageEnabledChangedHandler(object sender, SpecialFeaturePage changedPage, bool bEnabled);
		/// <summary>
		/// Private backing delegate, so the radio handlers can null-check it and invoke it
		/// directly.
		/// </summary>
		private event SpecialFeaturePageEnabledChangedHandler _SpecialFeatureEnabledChanged;

		/// <summary>
		/// Adding a handler also hooks the Yes buttons' CheckedChanged; before any subscriber
		/// attaches, clicks raise nothing.
		/// </summary>
		public event SpecialFeaturePageEnabledChangedHandler SpecialFeatureEnabledChanged
		{
			add
			{
				_SpecialFeatureEnabledChanged += value;
				// control must be laoded before we hook in
				HookRadioEvents();
			}
			remove{_SpecialFeatureEnabledChanged -= value;}
		}
		#endregion		

		#region Configuration - Location and persistence of disable options
		/// <summary>
		/// Settings folder path; the two key names below are passed separately to the store's get
		/// and set calls.
		/// </summary>
		private string	_sConfigPath = "PRSetup\\SpecialFeatures";
		private string	_sConfigUnionBoolean = "Union";
		private string	_sConfigPayRateBoolean = "PayRate";
		#endregion
		#endregion



		#region Constructors
		public IntroSpecialFeaturesWindow(System.Object oWorkingSet) : base(oWorkingSet)
		{
			InitializeComponent();

			// Localized strings intionalized
			this.Description				= TextService.GetText("//TextResources/IntroSpecialPage/Description");
			this.UnionLabel.Text			= TextService.GetText("//TextResources/IntroSpecialPage/UnionLabel");
			this.PayRateLabel.Text			= TextService.GetText("//TextResources/IntroSpecialPage/PayRateLabel");

			// Constructor code must simply create the controls, the agents, and define whatever 
			// UI behavior supports this class ITSELF. This INCLUDES data bindings and element loading
			// but does NOT include enabling the UI, which is done in OnElementActivate.
		}
		#endregion



		#region Disposal
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();

				if (ControlInitializationAgent != null )
					ControlInitializationAgent.Dispose();

				if (AgentControlExtender != null )
					AgentControlExtender.Dispose();
	

			}

			base.Dispose( disposing );
		}
		#endregion



		#region RadioButton-Property definitions
		/////////////////////////////////////////////////////////////////	
		//	UnionPageEnabled
		public bool UnionPageEnabled
		{
			// Reports the Yes button's state, or false when the button is null.
			get
			{
				if (this.UnionYesRadioButton != null)
					return UnionYesRadioButton.Checked;

				return(false);
			}
			set
			{
				if ( this.UnionYesRadioButton != null )
					this.UnionYesRadioButton.Checked = value;

				if ( this.UnionNoRadioButton != null )
					this.UnionNoRadioButton.Checked = !value;

				// The event is raised explicitly, because CheckedChanged fires only on an actual
				// change and may not be hooked yet, so subscribers hear every assignment.
				this.UnionYesRadioButton_CheckedChanged( null, null );

			}
		}

		/////////////////////////////////////////////////////////////////
		//	PayRatePageEnabled
		public bool PayRatePageEnabled
		{
			get
			{
				if (this.PayRateYesRadioButton != null)
					return PayRateYesRadioButton.Checked;

				return(false);
			}
			// Checks Yes or No to match the value, then raises the event for the pay rate page.
			set
			{
				if ( this.PayRateYesRadioButton != null )
					this.PayRateYesRadioButton.Checked = value;

				if ( this.PayRateNoRadioButton != null )
					this.PayRateNoRadioButton.Checked = !value;

				this.PayRateYesRadioButton_CheckedChanged( null, null );
			}
		}
		#endregion

		#region Code inserted in this region is the sole responsibilty of the developer here.
		/// <summary>
		/// Designer layout; both No buttons start checked, so each page reads as disabled until
		/// stored settings are applied.
		/// </summary>
		private void InitializeComponent()
		{
			this.UnionLabel = new System.Windows.Forms.Label();
			this.UnionYesRadioButton = new System.Windows.Forms.RadioButton();
			this.UnionNoRadioButton = new System.Windows.Forms.RadioButton();
			this.UnionPanel = new System.Windows.Forms.Panel();
			this.PayRatePanel = new System.Windows.Forms.Panel();
			this.PayRateNoRadioButton = new System.Windows.Forms.RadioButton();
			this.PayRateYesRadioButton = new System.Windows.Forms.RadioButton();
			this.PayRateLabel = new System.Windows.Forms.Label();
			this.AgentControlExtender = new Sage.Windows.Forms.AOF.AgentControlExtender();
			this.ControlInitializationAgent = new Sage.Windows.Forms.AOF.STO.ControlInitializationAgent();
			this.UnionPanel.SuspendLayout();
			this.PayRatePanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.AgentControlExtender)).BeginInit();
			this.SuspendLayout();
			// 
			// UnionLabel
			// 
			this.UnionLabel.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right;
			this.AgentControlExtender.SetColumnName(this.UnionLabel, null);
			this.UnionLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.UnionLabel.Location = new System.Drawing.Point(0, 0);
			this.AgentControlExtender.SetMappingName(this.UnionLabel, null);
			this.UnionLabel.Name = "UnionLabel";
			this.UnionLabel.Size = new System.Drawing.Size(536, 24);
			this.AgentControlExtender.SetSourceTableName(this.UnionLabel, null);
			this.UnionLabel.TabIndex = 0;
			this.AgentControlExtender.SetTableName(this.UnionLabel, null);
			this.UnionLabel.Text = "UnionLabel";
			// 
			// UnionYesRadioButton
			// 
			this.UnionYesRadioButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.AgentControlExtender.SetColumnName(this.UnionYesRadioButton, null);
			this.UnionYesRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.UnionYesRadioButton.Location = new System.Drawing.Point(24, 24);
			this.AgentControlExtender.SetMappingName(this.UnionYesRadioButton, null);
			this.UnionYesRadioButton.Name = "UnionYesRadioButton";
			this.AgentControlExtender.SetSourceTableName(this.UnionYesRadioButton, null);
			this.UnionYesRadioButton.TabIndex = 1;
			this.AgentControlExtender.SetTableName(this.UnionYesRadioButton, null);
			this.UnionYesRadioButton.Text = "Yes";
			// 
			// UnionNoRadioButton
			// 
			this.UnionNoRadioButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.UnionNoRadioButton.Checked = true;
			this.AgentControlExtender.SetColumnName(this.UnionNoRadioButton, null);
			this.UnionNoRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.UnionNoRadioButton.Location = new System.Drawing.Point(24, 48);
			this.AgentControlExtender.SetMappingName(this.UnionNoRadioButton, null);
			this.UnionNoRadioButton.Name = "UnionNoRadioButton";
			this.AgentControlExtender.SetSourceTableName(this.UnionNoRadioButton, null);
			this.UnionNoRadioButton.TabIndex = 2;
			this.AgentControlExtender.SetTableName(this.UnionNoRadioButton, null);
			this.UnionNoRadioButton.TabStop = true;
			this.UnionNoRadioButton.Text = "No";
			// 
			// UnionPanel
			// 
			this.UnionPanel.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right;
			this.AgentControlExtender.SetColumnName(this.UnionPanel, null);
			this.UnionPanel.Controls.Add(this.UnionYesRadioButton);
			this.UnionPanel.Controls.Add(this.UnionNoRadioButton);
			this.UnionPanel.Controls.Add(this.UnionLabel);
			this.UnionPanel.Location = new System.Drawing.Point(0, 0);
			this.AgentControlExtender.SetMappingName(this.UnionPanel, null);
			this.UnionPanel.Name = "UnionPanel";
			this.UnionPanel.Size = new System.Drawing.Size(536, 72);
			this.AgentControlExtender.SetSourceTableName(this.UnionPanel, null);
			this.UnionPanel.TabIndex = 3;
			this.AgentControlExtender.SetTableName(this.UnionPanel, null);
			// 
			// PayRatePanel
			// 
			this.PayRatePanel.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right;
			this.AgentControlExtender.SetColumnName(this.PayRatePanel, null);
			this.PayRatePanel.Controls.Add(this.PayRateNoRadioButton);
			this.PayRatePanel.Controls.Add(this.PayRateYesRadioButton);
			this.PayRatePanel.Controls.Add(this.PayRateLabel);
			this.PayRatePanel.Location = new System.Drawing.Point(0, 128);
			this.AgentControlExtender.SetMappingName(this.PayRatePanel, null);
			this.PayRatePanel.Name = "PayRatePanel";
			this.PayRatePanel.Size = new System.Drawing.Size(536, 88);
			this.AgentControlExtender.SetSourceTableName(this.PayRatePanel, null);
			this.PayRatePanel.TabIndex = 4;
			this.AgentControlExtender.SetTableName(this.PayRatePanel, null);
			// 
			// PayRateNoRadioButton
			// 
			this.PayRateNoRadioButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.PayRateNoRadioButton.Checked = true;
			this.AgentControlExtender.SetColumnName(this.PayRateNoRadioButton, null);
			this.PayRateNoRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.PayRateNoRadioButton.Location = new System.Drawing.Point(24, 64);
			this.AgentControlExtender.SetMappingName(this.PayRateNoRadioButton, null);
			this.PayRateNoRadioButton.Name = "PayRateNoRadioButton";
			this.AgentControlExtender.SetSourceTableName(this.PayRateNoRadioButton, null);
			this.PayRateNoRadioButton.TabIndex = 2;
			this.AgentControlExtender.SetTableName(this.PayRateNoRadioButton, null);
			this.PayRateNoRadioButton.TabStop = true;
			this.PayRateNoRadioButton.Text = "No";
			// 
			// PayRateYesRadioButton
			// 
			this.PayRateYesRadioButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.AgentControlExtender.SetColumnName(this.PayRateYesRadioButton, null);
			this.PayRateYesRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.PayRateYesRadioButton.Location = new System.Drawing.Point(24, 40);
			this.AgentControlExtender.SetMappingName(this.PayRateYesRadioButton, null);
			this.PayRateYesRadioButton.Name = "PayRateYesRadioButton";
			this.AgentControlExtender.SetSourceTableName(this.PayRateYesRadioButton, null);
			this.PayRateYesRadioButton.TabIndex = 1;
			this.AgentControlExtender.SetTableName(this.PayRateYesRadioButton, null);
			this.PayRateYesRadioButton.Text = "Yes";
			// 
			// PayRateLabel
			// 
			this.AgentControlExtender.SetColumnName(this.PayRateLabel, null);
			this.PayRateLabel.Dock = System.Windows.Forms.DockStyle.Top;
			this.PayRateLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.PayRateLabel.Location = new System.Drawing.Point(0, 0);
			this.AgentControlExtender.SetMappingName(this.PayRateLabel, null);
			this.PayRateLabel.Name = "PayRateLabel";
			this.PayRateLabel.Size = new System.Drawing.Size(536, 40);
			this.AgentControlExtender.SetSourceTableName(this.PayRateLabel, null);
			this.PayRateLabel.TabIndex = 0;
			this.AgentControlExtender.SetTableName(this.PayRateLabel, null);
			this.PayRateLabel.Text = "PayRateLabel";
			// 
			// ControlInitializationAgent
			// 
			this.ControlInitializationAgent.ControlContainer = "ControlContainer";
			this.ControlInitializationAgent.ControlExtender = "ControlExtender";
			this.ControlInitializationAgent.InstanceName = "ControlInitializationAgent";
			this.ControlInitializationAgent.MetaDataConnectionType = Sage.Windows.Forms.AOF.STO.ControlInitializationAgent.MetaDataSource.Database;
			// 
			// IntroSpecialFeaturesWindow
			// 
			this.AgentControlExtender.SetColumnName(this, null);
			this.Controls.Add(this.PayRatePanel);
			this.Controls.Add(this.UnionPanel);
			this.AgentControlExtender.SetMappingName(this, null);
			this.Name = "IntroSpecialFeaturesWindow";
			this.Size = new System.Drawing.Size(536, 440);
			this.AgentControlExtender.SetSourceTableName(this, null);
			this.AgentControlExtender.SetTableName(this, null);
			this.UnionPanel.ResumeLayout(false);
			this.PayRatePanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.AgentControlExtender)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#region Interface Implementation
		//////////////////////////////////////////////////////////////////
		public override bool OnOneTimeInitialization()
		{
			// last chance to get the value of the configuration file
			Sage.Business.CRE.SetupCentral.ConfigurationService ConfigService = new Sage.Business.CRE.SetupCentral.ConfigurationService();

			if (ConfigService != null)
			{
				// Assigning through the properties rather than the buttons raises the event for
				// each page, so subscribers already attached see the stored values.
				this.UnionPageEnabled =
					ConfigService.DataFolderSettings.DataStore.GetBooleanValue(_sConfigPath, _sConfigUnionBoolean);

				this.PayRatePageEnabled =
					ConfigService.DataFolderSettings.DataStore.GetBooleanValue(_sConfigPath, _sConfigPayRateBoolean);

			}

			return base.OnOneTimeInitialization();
		}

		// Must make it known to agents, and to tabbing what these objects map data to
		public override bool OnOneTimePreActivate()
		{

			if ( ControlInitializationAgent != null )
			{
				// Stores the extender and this page's control collection in the working set, under
				// the key names set on the agent in InitializeComponent ("ControlExtender",
				// "ControlContainer"), before activating the agent with that working set.
				Sage.AOF.WorkingSet workingSet = WorkingSetReference();
				workingSet.SetValue( ControlInitializationAgent.ControlExtender, AgentControlExtender );
				workingSet.SetValue( ControlInitializationAgent.ControlContainer, this.Controls );

				ControlInitializationAgent.Activate( workingSet );
			}

			return base.OnOneTimePreActivate();
		}

		// default, but useful to know whats available.
		public override bool OnElementActivate()
		{
			return(base.OnElementActivate());
		}

		public override bool OnElementDeactivate(Sage.Windows.Forms.ElementDeactivationDirection eDirection)
		{
			// In preview mode, choices are left unsaved, so browsing the wizard does not change
			// the stored settings.
			if ( false == this.PreviewMode )
			{
				Sage.Business.CRE.SetupCentral.ConfigurationService ConfigService = 
					new Sage.Business.CRE.SetupCentral.ConfigurationService();

				if (ConfigService != null)
				{
					// Reads the current Yes states through the properties; a null button is saved
					// as false.
					ConfigService.DataFolderSettings.DataStore.SetValue(_sConfigPath, _sConfigUnionBoolean, this.UnionPageEnabled);
					ConfigService.DataFolderSettings.DataStore.SetValue(_sConfigPath, _sConfigPayRateBoolean, this.PayRatePageEnabled);
				}
			}
			return(base.OnElementDeactivate(eDirection));
		}


		#endregion

		#region Yes-No Radio - UI management
		/// <summary>
		/// Only the Yes buttons are hooked: radio buttons sharing a panel uncheck each other, so
		/// Yes raises CheckedChanged whenever either answer is chosen.
		/// </summary>
		private void HookRadioEvents()
		{
			if (this.UnionYesRadioButton != null)
				this.UnionYesRadioButton.CheckedChanged += new EventHandler(this.UnionYesRadioButton_CheckedChanged);

			if (this.PayRateYesRadioButton != null)
				this.PayRateYesRadioButton.CheckedChanged += new EventHandler(this.PayRateYesRadioButton_CheckedChanged);
		}

		/// <summary>
		/// The event carries the current Yes state; for example, clicking No unchecks Yes, and
		/// subscribers receive Union with false.
		/// </summary>
		private void UnionYesRadioButton_CheckedChanged(object sender, EventArgs e)
		{
			if (_SpecialFeatureEnabledChanged != null)
				_SpecialFeatureEnabledChanged( this, SpecialFeaturePage.Union, this.UnionPageEnabled );
		}
		/// <summary>
		/// Also invoked directly by the PayRatePageEnabled setter with null sender and arguments,
		/// which this handler ignores.
		/// </summary>
		private void PayRateYesRadioButton_CheckedChanged(object sender, EventArgs e)
		{
			if (_SpecialFeatureEnabledChanged != null)
				_SpecialFeatureEnabledChanged( this, SpecialFeaturePage.PayRate, this.PayRatePageEnabled );
		}
		#endregion
	}
}
