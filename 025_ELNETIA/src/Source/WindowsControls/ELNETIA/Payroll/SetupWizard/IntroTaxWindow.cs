/*
 * A setup wizard page with four checkboxes, one for each optional tax page, and a label under
 * each. On one-time initialization, each checkbox is loaded from the data folder's configuration
 * store under the PRSetup\TaxUsage path. When the page is left, and it is not in preview mode, the
 * current states are written back there. Changing a checkbox, either through a property or by the
 * user once someone has subscribed, raises TaxPageEnabledChanged with the matching TaxPage value.
 * Under any culture other than en-US, the local tax and reciprocity options are cleared and hidden
 * before first activation.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using Sage.AOF;
using Sage.Business.CRE.SetupCentral;
using Sage.Windows.Forms;
using Sage.Windows.Forms.AOF;
using Sage.Windows.Forms.AOF.STO;

namespace Sage.Windows.Forms.CRE.Payroll.SetupWizard.WizardPages
{
	/// <summary>
	/// IntroTaxWindow is the Setup wizard page for choosing which tax pages are used.
	/// </summary>
	public class IntroTaxWindow : PRWizardBaseElement
	{
        #region Members
        /// <summary>
        /// The designer sets AutoCheck to false on this checkbox, so clicking it does not toggle
        /// it; only the PayrollTaxIDsEnabled setter changes its state.
        /// </summary>
        private System.Windows.Forms.CheckBox PayrollTaxIDsCheckBox;
        private System.Windows.Forms.Label PayrollTaxIDsLabel;
        private System.Windows.Forms.CheckBox StateTaxRatesCheckBox;
        private System.Windows.Forms.Label StateTaxRatesLabel;
        private System.Windows.Forms.CheckBox LocalTaxesCheckBox;
        private System.Windows.Forms.Label LocalTaxesLabel;
        private System.Windows.Forms.CheckBox TaxReciprocityCheckBox;
        private System.Windows.Forms.Label TaxReciprocityLabel;
        /// <summary>
        /// Builds the controls from metadata when it is activated in OnOneTimePreActivate, using
        /// the extender and control collection stored in the working set.
        /// </summary>
        private Sage.Windows.Forms.AOF.STO.ControlInitializationAgent ControlInitializationAgent;
        private Sage.Windows.Forms.AOF.AgentControlExtender AgentControlExtender;

        /// <summary>
        /// Identifies which checkbox changed in TaxPageEnabledChanged, numbered from 0 in on-screen
        /// order.
        /// </summary>
        public enum TaxPage
        {
            PayrollTaxIDs = 0,
            StateTaxRates,
            LocalTaxes,
            TaxReciprocity
        }

        public delegate void TaxPageEnabledChangedHandler(object sender, TaxPage changedPage, bool bEnabled);
        /// <summary>
        /// The backing delegate that the checkbox handlers invoke; it is null until someone
        /// subscribes.
        /// </summary>
        private event TaxPageEnabledChangedHandler _TaxPageEnabledChanged;
        public event TaxPageEnabledChangedHandler TaxPageEnabledChanged
        {
            // Adding a subscriber also attaches the checkbox CheckedChanged handlers, so user
            // clicks raise nothing until at least one subscriber exists.
            add
            {
                _TaxPageEnabledChanged += value;
                HookCheckboxEvents();
            }
            remove
            {
                // Removing a subscriber leaves the checkbox handlers attached; they simply find
                // fewer or no subscribers.
                _TaxPageEnabledChanged -= value;
            }
        }

        // configuration path and settings
        private string _sConfigPath = "PRSetup\\TaxUsage";
        /// <summary>
        /// The first two keys store "not used" flags and are negated on load and save, while the
        /// last two store "used" flags directly.
        /// </summary>
        private string _sConfigPayrollTaxIDsNotUsed = "PayrollTaxIDsNotUsed";
        private string _sConfigStateTaxRatesNotUsed = "StateTaxRatesNotUsed";
        private string _sConfigLocalTaxesUsed = "LocalTaxesUsed";
        private string _sConfigTaxReciprocityUsed = "TaxReciprocityUsed";

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        #endregion

        #region Constructors

        /// <summary>
		/// Construct an instance of the IntroTaxWindow
		/// </summary>
		/// <param name="oWorkingSet">Our working set</param>
		public IntroTaxWindow(object oWorkingSet) : base(oWorkingSet)
		{
			// The descriptor labels are filled from text resources after InitializeComponent,
			// replacing their designer placeholder text.
			InitializeComponent();
			Description = TextService.GetText("//TextResources/IntroTaxPage/Description");
            PayrollTaxIDsLabel.Text = TextService.GetText("//TextResources/IntroTaxPage/TaxIDsDescriptor");
            StateTaxRatesLabel.Text = TextService.GetText("//TextResources/IntroTaxPage/StateTaxRatesDescriptor");
            LocalTaxesLabel.Text = TextService.GetText("//TextResources/IntroTaxPage/LocalTaxRatesDescriptor");
            TaxReciprocityLabel.Text = TextService.GetText("//TextResources/IntroTaxPage/TaxReciprocityDescriptor");
		}
		#endregion

		#region Properties
		/// <summary>
		/// Reads false if the checkbox does not exist yet; the setter raises the change event even
		/// when the value is unchanged, because it calls the handler directly.
		/// </summary>
		public bool PayrollTaxIDsEnabled {
            get { return (PayrollTaxIDsCheckBox != null ? PayrollTaxIDsCheckBox.Checked : false); }
            set
            {
                if (PayrollTaxIDsCheckBox != null)
                    PayrollTaxIDsCheckBox.Checked = value;
                PayrollTaxIDsCheckBox_CheckedChanged(null, null);
            }
        }

        /// <summary>
        /// Same pattern as PayrollTaxIDsEnabled, reporting TaxPage.StateTaxRates.
        /// </summary>
        public bool StateTaxRatesEnabled {
            get { return (StateTaxRatesCheckBox != null ? StateTaxRatesCheckBox.Checked : false); }
            set
            {
                if (StateTaxRatesCheckBox != null)
                    StateTaxRatesCheckBox.Checked = value;
                StateTaxRatesCheckBox_CheckedChanged(null, null);
            }
        }

        /// <summary>
        /// Same pattern, reporting TaxPage.LocalTaxes.
        /// </summary>
        public bool LocalTaxesEnabled {
            get { return (LocalTaxesCheckBox != null ? LocalTaxesCheckBox.Checked : false); }
            set
            {
                if (LocalTaxesCheckBox != null)
                    LocalTaxesCheckBox.Checked = value;
                LocalTaxesCheckBox_CheckedChanged(null, null);
            }
        }

        /// <summary>
        /// Same pattern, reporting TaxPage.TaxReciprocity.
        /// </summary>
        public bool TaxReciprocityEnabled {
            get { return (TaxReciprocityCheckBox != null ? TaxReciprocityCheckBox.Checked : false); }
            set
            {
                if (TaxReciprocityCheckBox != null)
                    TaxReciprocityCheckBox.Checked = value;
                TaxReciprocityCheckBox_CheckedChanged(null, null);
            }
        }
		#endregion

		#region Methods
		#region Form Designer Methods

        /// <summary>
        /// The designer starts the payroll tax ID and state tax rate boxes checked, and the local
        /// tax and reciprocity boxes unchecked.
        /// </summary>
        private void InitializeComponent()
        {
            this.PayrollTaxIDsCheckBox = new System.Windows.Forms.CheckBox();
            this.PayrollTaxIDsLabel = new System.Windows.Forms.Label();
            this.StateTaxRatesCheckBox = new System.Windows.Forms.CheckBox();
            this.StateTaxRatesLabel = new System.Windows.Forms.Label();
            this.LocalTaxesCheckBox = new System.Windows.Forms.CheckBox();
            this.LocalTaxesLabel = new System.Windows.Forms.Label();
            this.TaxReciprocityCheckBox = new System.Windows.Forms.CheckBox();
            this.TaxReciprocityLabel = new System.Windows.Forms.Label();
            this.ControlInitializationAgent = new Sage.Windows.Forms.AOF.STO.ControlInitializationAgent();
            this.AgentControlExtender = new Sage.Windows.Forms.AOF.AgentControlExtender();
            ((System.ComponentModel.ISupportInitialize)(this.AgentControlExtender)).BeginInit();
            this.SuspendLayout();
            // 
            // PayrollTaxIDsCheckBox
            // 
            this.PayrollTaxIDsCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)
			);
            this.PayrollTaxIDsCheckBox.AutoCheck = false;
            this.PayrollTaxIDsCheckBox.Checked = true;
            this.PayrollTaxIDsCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.AgentControlExtender.SetColumnName(this.PayrollTaxIDsCheckBox, null);
            this.PayrollTaxIDsCheckBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.PayrollTaxIDsCheckBox.Location = new System.Drawing.Point(8, 8);
            this.AgentControlExtender.SetMappingName(this.PayrollTaxIDsCheckBox, null);
            this.PayrollTaxIDsCheckBox.Name = "PayrollTaxIDsCheckBox";
            this.PayrollTaxIDsCheckBox.Size = new System.Drawing.Size(520, 24);
            this.AgentControlExtender.SetSourceTableName(this.PayrollTaxIDsCheckBox, null);
            this.PayrollTaxIDsCheckBox.TabIndex = 0;
            this.AgentControlExtender.SetTableName(this.PayrollTaxIDsCheckBox, null);
            this.PayrollTaxIDsCheckBox.Text = "Specify your [32] and [53] Payroll [31P]";
            // 
            // PayrollTaxIDsLabel
            // 
            this.PayrollTaxIDsLabel.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)
			);
            this.AgentControlExtender.SetColumnName(this.PayrollTaxIDsLabel, null);
            this.PayrollTaxIDsLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.PayrollTaxIDsLabel.Location = new System.Drawing.Point(24, 32);
            this.AgentControlExtender.SetMappingName(this.PayrollTaxIDsLabel, null);
            this.PayrollTaxIDsLabel.Name = "PayrollTaxIDsLabel";
            this.PayrollTaxIDsLabel.Size = new System.Drawing.Size(504, 40);
            this.AgentControlExtender.SetSourceTableName(this.PayrollTaxIDsLabel, null);
            this.PayrollTaxIDsLabel.TabIndex = 1;
            this.AgentControlExtender.SetTableName(this.PayrollTaxIDsLabel, null);
            this.PayrollTaxIDsLabel.Text = "PayrollTaxIDsLabel";
            // 
            // StateTaxRatesCheckBox
            // 
            this.StateTaxRatesCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)
			);
            this.StateTaxRatesCheckBox.Checked = true;
            this.StateTaxRatesCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.AgentControlExtender.SetColumnName(this.StateTaxRatesCheckBox, null);
            this.StateTaxRatesCheckBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.StateTaxRatesCheckBox.Location = new System.Drawing.Point(8, 96);
            this.AgentControlExtender.SetMappingName(this.StateTaxRatesCheckBox, null);
            this.StateTaxRatesCheckBox.Name = "StateTaxRatesCheckBox";
            this.StateTaxRatesCheckBox.Size = new System.Drawing.Size(520, 24);
            this.AgentControlExtender.SetSourceTableName(this.StateTaxRatesCheckBox, null);
            this.StateTaxRatesCheckBox.TabIndex = 2;
            this.AgentControlExtender.SetTableName(this.StateTaxRatesCheckBox, null);
            this.StateTaxRatesCheckBox.Text = "Customize your [53] tax rates";
            // 
            // StateTaxRatesLabel
            // 
            this.StateTaxRatesLabel.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)
			);
            this.AgentControlExtender.SetColumnName(this.StateTaxRatesLabel, null);
            this.StateTaxRatesLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.StateTaxRatesLabel.Location = new System.Drawing.Point(24, 120);
            this.AgentControlExtender.SetMappingName(this.StateTaxRatesLabel, null);
            this.StateTaxRatesLabel.Name = "StateTaxRatesLabel";
            this.StateTaxRatesLabel.Size = new System.Drawing.Size(504, 40);
            this.AgentControlExtender.SetSourceTableName(this.StateTaxRatesLabel, null);
            this.StateTaxRatesLabel.TabIndex = 3;
            this.AgentControlExtender.SetTableName(this.StateTaxRatesLabel, null);
            this.StateTaxRatesLabel.Text = "StateTaxRatesLabel";
            // 
            // LocalTaxesCheckBox
            // 
            this.LocalTaxesCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)
			);
            this.AgentControlExtender.SetColumnName(this.LocalTaxesCheckBox, null);
            this.LocalTaxesCheckBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.LocalTaxesCheckBox.Location = new System.Drawing.Point(8, 184);
            this.AgentControlExtender.SetMappingName(this.LocalTaxesCheckBox, null);
            this.LocalTaxesCheckBox.Name = "LocalTaxesCheckBox";
            this.LocalTaxesCheckBox.Size = new System.Drawing.Size(520, 24);
            this.AgentControlExtender.SetSourceTableName(this.LocalTaxesCheckBox, null);
            this.LocalTaxesCheckBox.TabIndex = 4;
            this.AgentControlExtender.SetTableName(this.LocalTaxesCheckBox, null);
            this.LocalTaxesCheckBox.Text = "Create [49] taxes";
            // 
            // LocalTaxesLabel
            // 
            this.LocalTaxesLabel.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)
			);
            this.AgentControlExtender.SetColumnName(this.LocalTaxesLabel, null);
            this.LocalTaxesLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.LocalTaxesLabel.Location = new System.Drawing.Point(24, 208);
            this.AgentControlExtender.SetMappingName(this.LocalTaxesLabel, null);
            this.LocalTaxesLabel.Name = "LocalTaxesLabel";
            this.LocalTaxesLabel.Size = new System.Drawing.Size(504, 40);
            this.AgentControlExtender.SetSourceTableName(this.LocalTaxesLabel, null);
            this.LocalTaxesLabel.TabIndex = 5;
            this.AgentControlExtender.SetTableName(this.LocalTaxesLabel, null);
            this.LocalTaxesLabel.Text = "LocalTaxesLabel";
            // 
            // TaxReciprocityCheckBox
            // 
            this.TaxReciprocityCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)
			);
            this.AgentControlExtender.SetColumnName(this.TaxReciprocityCheckBox, null);
            this.TaxReciprocityCheckBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.TaxReciprocityCheckBox.Location = new System.Drawing.Point(8, 272);
            this.AgentControlExtender.SetMappingName(this.TaxReciprocityCheckBox, null);
            this.TaxReciprocityCheckBox.Name = "TaxReciprocityCheckBox";
            this.TaxReciprocityCheckBox.Size = new System.Drawing.Size(520, 24);
            this.AgentControlExtender.SetSourceTableName(this.TaxReciprocityCheckBox, null);
            this.TaxReciprocityCheckBox.TabIndex = 6;
            this.AgentControlExtender.SetTableName(this.TaxReciprocityCheckBox, null);
            this.TaxReciprocityCheckBox.Text = "Setup tax reciprocity";
            // 
            // TaxReciprocityLabel
            // 
            this.TaxReciprocityLabel.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)
			);
            this.AgentControlExtender.SetColumnName(this.TaxReciprocityLabel, null);
            this.TaxReciprocityLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.TaxReciprocityLabel.Location = new System.Drawing.Point(24, 296);
            this.AgentControlExtender.SetMappingName(this.TaxReciprocityLabel, null);
            this.TaxReciprocityLabel.Name = "TaxReciprocityLabel";
            this.TaxReciprocityLabel.Size = new System.Drawing.Size(504, 40);
            this.AgentControlExtender.SetSourceTableName(this.TaxReciprocityLabel, null);
            this.TaxReciprocityLabel.TabIndex = 7;
            this.AgentControlExtender.SetTableName(this.TaxReciprocityLabel, null);
            this.TaxReciprocityLabel.Text = "TaxReciprocityLabel";
            // 
            // ControlInitializationAgent
            // 
            this.ControlInitializationAgent.ControlContainer = "ControlContainer";
            this.ControlInitializationAgent.ControlExtender = "ControlExtender";
            this.ControlInitializationAgent.InstanceName = "ControlInitializationAgent";
            this.ControlInitializationAgent.MetaDataConnectionType = ((Sage.Windows.Forms.AOF.STO.ControlInitializationAgent.MetaDataSource)(Sage.Windows.Forms.AOF.STO.ControlInitializationAgent.MetaDataSource.UseServer));
            // 
            // IntroTaxWindow
            // 
            this.AgentControlExtender.SetColumnName(this, null);
            this.Controls.Add(this.TaxReciprocityLabel);
            this.Controls.Add(this.TaxReciprocityCheckBox);
            this.Controls.Add(this.LocalTaxesLabel);
            this.Controls.Add(this.LocalTaxesCheckBox);
            this.Controls.Add(this.StateTaxRatesLabel);
            this.Controls.Add(this.StateTaxRatesCheckBox);
            this.Controls.Add(this.PayrollTaxIDsLabel);
            this.Controls.Add(this.PayrollTaxIDsCheckBox);
            this.AgentControlExtender.SetMappingName(this, null);
            this.Name = "IntroTaxWindow";
            this.Size = new System.Drawing.Size(536, 440);
            this.AgentControlExtender.SetSourceTableName(this, null);
            this.AgentControlExtender.SetTableName(this, null);
            ((System.ComponentModel.ISupportInitialize)(this.AgentControlExtender)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Does one-time initialization of page
        /// </summary>
        public override bool OnOneTimeInitialization()
        {
            ConfigurationService svcConfig = new ConfigurationService();
            if (svcConfig != null)
            {
                // The flag is inverted: a stored true for PayrollTaxIDsNotUsed leaves the box
                // unchecked, and a stored false checks it.
                PayrollTaxIDsEnabled = !svcConfig.DataFolderSettings.DataStore.GetBooleanValue(_sConfigPath, _sConfigPayrollTaxIDsNotUsed);
                StateTaxRatesEnabled = !svcConfig.DataFolderSettings.DataStore.GetBooleanValue(_sConfigPath, _sConfigStateTaxRatesNotUsed);
                // Stored directly: a stored true for LocalTaxesUsed checks the box.
                LocalTaxesEnabled = svcConfig.DataFolderSettings.DataStore.GetBooleanValue(_sConfigPath, _sConfigLocalTaxesUsed);
                TaxReciprocityEnabled = svcConfig.DataFolderSettings.DataStore.GetBooleanValue(_sConfigPath, _sConfigTaxReciprocityUsed);
            }

            return base.OnOneTimeInitialization();
        }

        /// <summary>
        /// OnOneTimePreActivate
        /// </summary>
        public override bool OnOneTimePreActivate()
        {
            // The extender and control collection must be stored under the names held in the
            // agent's ControlExtender and ControlContainer properties before Activate runs,
            // because the agent reads them from the working set.
            if (ControlInitializationAgent != null)
            {
                Sage.AOF.WorkingSet oWorkingSet = WorkingSetReference();
                // Extender reference
                oWorkingSet.SetValue(ControlInitializationAgent.ControlExtender, AgentControlExtender);
                // Control Container Reference
                oWorkingSet.SetValue(ControlInitializationAgent.ControlContainer, this.Controls);

                ControlInitializationAgent.Activate(oWorkingSet);
            }

            // Clearing these boxes raises CheckedChanged if handlers are hooked. The cleared
            // values are also what OnElementDeactivate later saves.
            if (System.Threading.Thread.CurrentThread.CurrentCulture.Name.Equals("en-US") == false)
            {
                LocalTaxesCheckBox.Checked = false;
                LocalTaxesCheckBox.Visible = false;
                LocalTaxesLabel.Visible = false;
                TaxReciprocityCheckBox.Checked = false;
                TaxReciprocityCheckBox.Visible = false;
                TaxReciprocityLabel.Visible = false;
            }

            return base.OnOneTimePreActivate ();
        }

        public override bool OnElementActivate ()
        {
            return base.OnElementActivate();
        }

        /// <summary>
        /// Saves the tax page usage settings unless in preview mode
        /// </summary>
        /// <param name="eDirection"></param>
        public override bool OnElementDeactivate (ElementDeactivationDirection eDirection)
        {
            // In preview mode the page changes nothing in the store.
            if (!PreviewMode)
            {
                ConfigurationService svcConfig = new ConfigurationService();
                if (svcConfig != null)
                {
                    // Saved in the same inverted form it was read, so an enabled page stores false
                    // under its NotUsed key.
                    svcConfig.DataFolderSettings.DataStore.SetValue(_sConfigPath, _sConfigPayrollTaxIDsNotUsed, !PayrollTaxIDsEnabled);
                    svcConfig.DataFolderSettings.DataStore.SetValue(_sConfigPath, _sConfigStateTaxRatesNotUsed, !StateTaxRatesEnabled);
                    svcConfig.DataFolderSettings.DataStore.SetValue(_sConfigPath, _sConfigLocalTaxesUsed, LocalTaxesEnabled);
                    svcConfig.DataFolderSettings.DataStore.SetValue(_sConfigPath, _sConfigTaxReciprocityUsed, TaxReciprocityEnabled);
                }
            }

            return base.OnElementDeactivate (eDirection);
        }

        /// <summary>
        /// Subscribes each existing checkbox to its handler; it is called from the event's add
        /// accessor.
        /// </summary>
        private void HookCheckboxEvents()
        {
            if (PayrollTaxIDsCheckBox != null)
                PayrollTaxIDsCheckBox.CheckedChanged += new EventHandler(PayrollTaxIDsCheckBox_CheckedChanged);

            if (StateTaxRatesCheckBox != null)
                StateTaxRatesCheckBox.CheckedChanged += new EventHandler(StateTaxRatesCheckBox_CheckedChanged);

            if (LocalTaxesCheckBox != null)
                LocalTaxesCheckBox.CheckedChanged += new EventHandler(LocalTaxesCheckBox_CheckedChanged);

            if (TaxReciprocityCheckBox != null)
                TaxReciprocityCheckBox.CheckedChanged += new EventHandler(TaxReciprocityCheckBox_CheckedChanged);
        }

        /// <summary>
        /// Invoked both by the checkbox and directly by the property setter with null arguments; it
        /// ignores its parameters and reads the current property value.
        /// </summary>
        private void PayrollTaxIDsCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (_TaxPageEnabledChanged != null)
                _TaxPageEnabledChanged(this, TaxPage.PayrollTaxIDs, PayrollTaxIDsEnabled);
        }

        private void StateTaxRatesCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (_TaxPageEnabledChanged != null)
                _TaxPageEnabledChanged(this, TaxPage.StateTaxRates, StateTaxRatesEnabled);
        }

        private void LocalTaxesCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (_TaxPageEnabledChanged != null)
                _TaxPageEnabledChanged(this, TaxPage.LocalTaxes, LocalTaxesEnabled);
        }

        private void TaxReciprocityCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (_TaxPageEnabledChanged != null)
                _TaxPageEnabledChanged(this, TaxPage.TaxReciprocity, TaxReciprocityEnabled);
        }

		#endregion

        /// <summary>
        /// Disposes the designer container and both agent components, then the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                if (ControlInitializationAgent != null)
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
    }
}
