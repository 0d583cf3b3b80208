using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;


using Sage.AOF;
using Sage.STO.AatrixIntegration;
using Sage.STO.AatrixQueryManager;
using Sage.Windows.Forms.CompositeControls;

namespace PRUtility
{
    /// <summary>
    /// Holds the wizard's state in instance fields for the life of one dialog. The public fields
    /// and properties are meant to be read by the caller after ShowDialog returns.
    /// </summary>
    public class AatrixSelector : Form
    {
        #region Local Variables

        #region AOF
        /// <summary>
        /// The forms offered for the current mode or state. DisplaySelectedForms sorts this list in
        /// place and fills AatrixFormsList in the same order, so AatrixFormsList.SelectedIndex is a
        /// valid index into this list; any change that filters or reorders one must do the same to
        /// the other.
        /// </summary>
        private List<AatrixForm> selectedForms;
        private Sage.UI.Help.HelpProvider helpProvider;
        /// <summary>
        /// Persists the window's position and size. Each mode method assigns its own
        /// SettingsFolderName, so state, federal and tax dialogs remember separate layouts.
        /// </summary>
        private PersistWindowStateComponent _PersistAatrixWindowState;
        /// <summary>
        /// Created only in State mode by AatrixSelector_Load. AatrixSelector_FormClosing writes the
        /// chosen state back through it, so the next State dialog opens on the same state.
        /// </summary>
        private PersistedSettings<AatrixSelectionSettings> _AatrixSelectionSettings;
        /// <summary>
        /// Created on first use by whichever InitializeGrid, InitializeProjectGrid,
        /// InitializePaysGrid or the W-2/T4 step runs first. It stays null until then; PRQMgr
        /// returns it as is.
        /// </summary>
        private PRQueryManager _qm;
        /// <summary>
        /// Set by InitializeGrid to true when the employee grid applies to the chosen form.
        /// backButton_Click reads it to decide whether the summary page came straight from an
        /// earlier page.
        /// </summary>
        private bool _bNeedRangeSelector;
		/// <summary>
		/// These two flags record which period control page 1 shows for the selected form.
		/// DetermineDateRange reads them to choose between the date pickers, the year/period combos
		/// and today's date.
		/// </summary>
		private bool _bPeriodPanelShown;
        private bool _bDateRangePanelShown;

        /// <summary>
        /// Starts true so the first InitializeGrid call queries employees. A new year, begin or end
        /// date, form selection or W-2/T4 format sets it again, and InitializeGrid clears it after
        /// re-querying, so going back and forth without changes keeps the user's employee
        /// checkboxes.
        /// </summary>
        private bool m_RefreshFilterGrid = true;
		/// <summary>
		/// True when saved-report history exists for the federal IDs. In that case the wizard
		/// starts on the choice page, and Back stays enabled on page 1 so the user can return to
		/// that page.
		/// </summary>
		private bool m_bHistoryExists;
		/// <summary>
		/// Remembers whether Next was enabled on page 1. When the user goes to the choice page and
		/// back, nextButton_Click restores the disabled state if no report had been picked.
		/// </summary>
		private bool m_nextButtonEnabledOnWizardPanel1;

        protected string _TutorialHelpID = String.Empty;
        /// <summary>
        /// Descriptions filled in the same loop as W2T4ListBox items, so index i here describes
        /// item i there; W2ListBox_SelectedIndexChanged depends on that pairing.
        /// </summary>
        private List<string> DescrptionList = new List<string>();
        /// <summary>
        /// Class-level resource manager used at run time to swap the project page text between its
        /// normal and no-projects strings.
        /// </summary>
        private System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AatrixSelector));
        /// <summary>
        /// Column names read from the W-2 setup table (ID and description). The T4 pair below is
        /// used instead in Canada mode.
        /// </summary>
        private const string W2FormatID = "WID";
        private const string W2FormatDescrpition = "WDESC";
        private const string T4FormatID = "TID";
        private const string T4FormatDescrpition = "TDESC";

        /// <summary>
        /// Routing flags rebuilt on each Next from page 1 or the pays page. They choose the
        /// following page and let Back retrace the same path.
        /// </summary>
        private bool _bNeedW2T4Selector;
        private bool _bNeedProjectSelector;
        private bool _bProjectsSelected;
        private bool _bNeedOtherHours;
		/// <summary>
		/// True once the employee page has led to the weekly/bi-weekly page. PayFrequency and
		/// PayWeek return 0 while it is false, and nextButton_Click keeps it only for PayPeriod
		/// forms.
		/// </summary>
		private bool _bNeedFrequencyPrompt;
        /// <summary>
        /// Filled by CalculatePeriodPanelDefaults from today's date. They preselect the previous
        /// month, quarter and year in the period and year combos.
        /// </summary>
        private int defaultReportingMonth, defaultReportingQuarter, defaultReportingYear, currentYear;
        #endregion

        /// <summary>
        /// Chosen by the mode method the caller runs before showing the dialog. Load, RunReport,
        /// FormClosing and the grids all branch on it.
        /// </summary>
        public AatrixMode _DialogMode;
        /// <summary>
        /// These hold the MM/dd/yyyy strings last accepted by RunReport, or those set by
        /// HRFormsDialog. The caller reads them through beginDate and endDate.
        /// </summary>
        private string _beginDate;
        private string _endDate;
        /// <summary>
        /// Set by RunReport: the selected state code in State mode, "FE" for Federal and Canada,
        /// "Australia", or empty for HR forms.
        /// </summary>
        public String state;
        public String formName;
        /// <summary>
        /// Reporting year taken from the end date or the year combo. When it changes,
        /// DetermineDateRange marks the employee grid for a refresh.
        /// </summary>
        private int _year;
        public int _quarter, _month;
        /// <summary>
        /// W-2 or T4 format ID chosen on the format page, or the only one available. Empty when the
        /// setup table has none.
        /// </summary>
        private string _selectedFormsW2T4;

        /// <summary>
        /// These tables are bound to the employee, project and pay-ID grids. Each has a boolean
        /// select column added, so the caller can read which rows the user left checked.
        /// </summary>
        public DataTable Employees, CertifiedProjects, SystemPays;

        #endregion

        #region Designer Controls

        private System.ComponentModel.IContainer components = null;
        protected System.Windows.Forms.ListBox AatrixFormsList;
        protected System.Windows.Forms.Label DescriptionExplanation;
        protected System.Windows.Forms.Panel PeriodPanel;
        protected System.Windows.Forms.ComboBox PeriodSelectorCombo;
        protected System.Windows.Forms.Panel DateRangePanel;
        protected System.Windows.Forms.ComboBox YearSelectorCombo;
        protected System.Windows.Forms.Label PeriodLabel;
        protected System.Windows.Forms.Label YearLabel;
        protected System.Windows.Forms.Label LastDateLabel;
        protected System.Windows.Forms.Label FirstDateLabel;
        protected System.Windows.Forms.Panel StateSelectorPanel;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button CloseButton;
        private System.Windows.Forms.Label DescriptionLabel;
        private System.Windows.Forms.Label AatrixFormsListLabel;
        private System.Windows.Forms.DateTimePicker dateTimePickerBegin;
        private System.Windows.Forms.DateTimePicker dateTimePickerEnd;
        protected System.Windows.Forms.Button LinkToButton;
        private System.Windows.Forms.Panel wizardPanel2;
        private System.Windows.Forms.Panel wizardPanel1;
        private System.Windows.Forms.Panel wizardPanelPays;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Data.DataSet gridSelectionDataSet;
        private System.Windows.Forms.DataGridView dgvPayIds;
        private System.Data.DataSet dsPayIds;
        private System.Windows.Forms.Panel wizardPanelFrequency;
        private System.Windows.Forms.RadioButton choiceWeekly;
        private System.Windows.Forms.RadioButton choiceBiweekly;
        private System.Windows.Forms.RadioButton choiceFirstWeek;
        private System.Windows.Forms.RadioButton choiceSecondWeek;
        private System.Windows.Forms.Button nextButton;
        private System.Windows.Forms.Button backButton;
        private System.Windows.Forms.DataGridViewCheckBoxColumn SELECT;
        private System.Windows.Forms.DataGridViewTextBoxColumn EMPID;
        private System.Windows.Forms.DataGridViewTextBoxColumn ENAME;
        private System.Windows.Forms.DataGridViewTextBoxColumn ECITY;
        private System.Windows.Forms.DataGridViewTextBoxColumn ESTATE;
        private System.Windows.Forms.DataGridViewTextBoxColumn EZIP;
        private System.Windows.Forms.DataGridViewCheckBoxColumn PSELECT;
        private System.Windows.Forms.DataGridViewTextBoxColumn PPAYID;
        private System.Windows.Forms.DataGridViewTextBoxColumn PDESC;
        private System.Windows.Forms.Panel wizardPanel3;
        private System.Windows.Forms.Panel wizardPanelW2T4;
        private System.Windows.Forms.Label W2T4DescriptionLabel;
        private System.Windows.Forms.TextBox W2T4DescriptionTextBox;
        private System.Windows.Forms.Label W2T4Label;
        private System.Windows.Forms.ListBox W2T4ListBox;
        private System.Windows.Forms.GroupBox groupBox1;
        protected System.Windows.Forms.ComboBox StateSelectorCombo;
        private System.Windows.Forms.Panel firstPageTextPanel;
        private System.Windows.Forms.Label firstPageTitle;
        private System.Windows.Forms.Label firstPageDescription;
        private System.Windows.Forms.Panel paysPageTextPanel;
        private System.Windows.Forms.Label paysPageTitle;
        private System.Windows.Forms.Label paysPageDescription;
        private System.Windows.Forms.Panel frequencyPageTextPanel;
        private System.Windows.Forms.Label frequencyPageTitle;
        private System.Windows.Forms.Label frequencyPageDescription;
        private System.Windows.Forms.Panel pnlFrequencyOptions;
        private System.Windows.Forms.Panel pnlFrequencyWeeks;
        private System.Windows.Forms.Label lblFrequency;
        private System.Windows.Forms.Label lblWeek;
        private System.Windows.Forms.Panel W2T4TextPanel;
        private System.Windows.Forms.Label W2T4Description;
        private System.Windows.Forms.Label W2T4Title;
        private System.Windows.Forms.Panel summaryPagePanel;
        private System.Windows.Forms.Label summaryPageDescription;
        private System.Windows.Forms.Label summaryPageTitle;
        private System.Windows.Forms.Panel selectionPageTextPanel;
        private System.Windows.Forms.Label selectionPageDescription;
        private System.Windows.Forms.Label selectionPageTitle;
        private System.Windows.Forms.Panel wizardPanelChoice;
        private System.Windows.Forms.Panel choiceTextPanel;
        private System.Windows.Forms.Label choiceDescription;
        private System.Windows.Forms.Label choicePanelTitle;
        private System.Windows.Forms.RadioButton choiceHistoryRadioButton;
        private System.Windows.Forms.RadioButton choiceNew1099RadioButton;
        private System.Windows.Forms.Panel wizardPanelRunHistory;
        private System.Windows.Forms.Panel runHistoryTextPanel;
        private System.Windows.Forms.Label runHistoryDescription;
        private System.Windows.Forms.Label runHistoryTitle;
        private System.Windows.Forms.Label historyFormsLabel;
        private System.Windows.Forms.ComboBox historyFormsComboBox;
        private System.Windows.Forms.ComboBox historyFedIDComboBox;
        private System.Windows.Forms.Label historyFedIDLabel;
        private System.Windows.Forms.Label summaryPageDescription2;
        private System.Windows.Forms.Panel pnlProjectSelection;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblProjects;
        private System.Windows.Forms.DataGridView grdProjects;
        private System.Windows.Forms.DataGridViewCheckBoxColumn JSELECT;
        private System.Windows.Forms.DataGridViewTextBoxColumn JOB;
        private System.Windows.Forms.DataGridViewTextBoxColumn JDESC;
        private System.Windows.Forms.DataGridViewTextBoxColumn JCITY;
        private System.Windows.Forms.DataGridViewTextBoxColumn JSTATE;
        private System.Windows.Forms.Button selectNoneButton;
        private System.Windows.Forms.Button selectAllButton;
        private System.Windows.Forms.Label paysPageContactState;
        private System.Windows.Forms.DataGridView dataGridView2;

        #endregion

        #region Constructor/Init
        /// <summary>
        /// Builds the controls with the State layout. The caller must then call one of the mode
        /// methods before showing the dialog, because Load branches on _DialogMode.
        /// </summary>
        public AatrixSelector()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Read-only views of the period and format the user confirmed. They are meaningful only
        /// after the dialog returns OK or after HRFormsDialog.
        /// </summary>
        public string beginDate => _beginDate;

        public string endDate => _endDate;

        public int year => _year;

        public string selectedFormsW2T4 => _selectedFormsW2T4;

        /// <summary>
        /// Switches the dialog to federal forms. It hides the state selector, retitles the pages
        /// and points help and window persistence at federal settings. AatrixSelector_Load then
        /// loads the federal form list.
        /// </summary>
        public void FederalFormsDialog()
        {
            _DialogMode = AatrixMode.Federal;
            _RemoveStateSelectorControl();
            helpProvider.FormHelpTopicPage = "aatrixfederal.htm";
            this.Text = "Federal eFile and Reporting";
            // Separates the persisted window layout of this mode from the State dialog's folder,
            // which InitializeComponent sets.
            _PersistAatrixWindowState.SettingsFolderName = "AatrixFederalEfile";
        }

        /// <summary>
        /// Sets up Australia mode. AatrixSelector_Load gives it an empty form list, so only
        /// saved-report history can lead anywhere from here.
        /// </summary>
        public void AustralianFormsDialog()
        {
            _DialogMode = AatrixMode.Australia;
            _RemoveStateSelectorControl();
            helpProvider.FormHelpTopicPage = "aatrixAustralia.htm";
            this.Text = "Tax eFile and Reporting";
            _PersistAatrixWindowState.SettingsFolderName = "AatrixTaxEfile";
        }

        /// <summary>
        /// Sets up Canada mode. It hides the tax-link button, which stays hidden in every later
        /// page change because those set its visibility to mode != Canada, and relabels the format
        /// page for T4.
        /// </summary>
        public void CanadianFormsDialog()
        {
            _DialogMode = AatrixMode.Canada;
            _RemoveStateSelectorControl();
            LinkToButton.Visible = false;
            helpProvider.FormHelpTopicPage = "aatrixCanada.htm";
            this.Text = "Tax eFile and Reporting";
            _PersistAatrixWindowState.SettingsFolderName = "AatrixTaxEfile";

            // The text replacements run in order. For example, "W-2 Forms" becomes "T4 Forms" in
            // the first Replace and then "T4 Formats" in the second, so the first must run first.
            W2T4Title.Text = W2T4Title.Text.Replace("W-2 Format", "T4 Form");
            W2T4Description.Text = W2T4Description.Text.Replace("W-2", "T4");
            W2T4Description.Text = W2T4Description.Text.Replace("T4 Forms", "T4 Formats");
            W2T4Label.Text = "&T4 Formats";
        }

        /// <summary>
        /// Sets up HR mode without user input. It fixes today's date as the period, registers one
        /// blank HR form as the only choice, selects it and loads the employee grid, reporting
        /// progress through hrForms as it goes.
        /// </summary>
        public void HRFormsDialog(HRFormsProgress hrForms)
        {
            _DialogMode = AatrixMode.HRForms;
            LinkToButton.Visible = false;
            helpProvider.FormHelpTopicPage = "aatrixHRForms.htm";
            this.Text = "HR Forms";
            _PersistAatrixWindowState.SettingsFolderName = "AatrixTaxEfile";

            string beginDate = String.Empty;
            string endDate = String.Empty;

            // No period panel has been shown yet, so DetermineDateRange takes its fallback branch.
            // Both dates become today as MM/dd/yyyy, and _year becomes the current year.
            DetermineDateRange(out beginDate, out endDate);

            _beginDate = beginDate;
            _endDate = endDate;

            this.formName = "HR_FORM";

            // Built from a tab-delimited record that the AatrixForm constructor parses. This list
            // item is the form object itself rather than a display string.
            AatrixForm newHRForm = new AatrixForm("HRForm\tBlank HR Form\t\tHR\t\t\t1\t1\tBlank HR Form");
            AatrixFormsList.Items.Add(newHRForm);
            selectedForms = new List<AatrixForm>();
            selectedForms.Add(new AatrixForm(newHRForm));
            // Setting the index fires lstAatrixForms_SelectedIndexChanged, which reads
            // selectedForms[0], so selectedForms must already be filled above.
            AatrixFormsList.SelectedIndex = 0;
            hrForms.UpdateProgress(60);
            // In HR mode InitializeGrid always takes the employee branch, whatever the form type,
            // so Employees is loaded before the dialog is shown.
            InitializeGrid();
            hrForms.UpdateProgress(100);
            // Pauses half a second after reporting 100 before returning to the caller.
            Thread.Sleep(500);
        }

        /// <summary>
        /// Hides the state selector and moves the report list up to fill its space. With the
        /// designer positions, the gap is 211 - 158 = 53, so the list grows from height 95 to 148
        /// and moves to Y 158, and its label moves from Y 193 to Y 138.
        /// </summary>
        private void _RemoveStateSelectorControl()
        {
            StateSelectorPanel.Visible = false;
            int locationDrop = AatrixFormsList.Location.Y - DescriptionExplanation.Location.Y;
            AatrixFormsList.Height += locationDrop;
            AatrixFormsListLabel.Location = new System.Drawing.Point(AatrixFormsListLabel.Location.X, DescriptionLabel.Location.Y);
            AatrixFormsList.Location = new System.Drawing.Point(AatrixFormsList.Location.X, DescriptionExplanation.Location.Y);

            // Turns titles such as "State eFile and Reporting" into "Federal eFile and Reporting"
            // for every mode that calls this method.
            firstPageTitle.Text = firstPageTitle.Text.Replace("State", "Federal");
            summaryPageTitle.Text = summaryPageTitle.Text.Replace("State", "Federal");
            choicePanelTitle.Text = choicePanelTitle.Text.Replace("State", "Federal");
        }

        /// <summary>
        /// Letter keys jump to the next state code after the current one that starts with that
        /// letter. There is no wrap-around: with "MN" selected, pressing M moves to "MS", then
        /// "MO", then "MT", and after that the key does nothing.
        /// </summary>
        private void cmbStateSelector_KeyDown(System.Object eventSender, System.Windows.Forms.KeyEventArgs eventArgs)
        {
            int KeyAscii = (int)eventArgs.KeyValue;
            // CRE15-15468 Quit the application when user presses the ESC key down.
            if (KeyAscii == (int)Keys.Escape)
            {
                this.Close();
            }
            // CRE16-8232 Changed 'A' to 65 and 'Z' to 90 to accept all the uppercase alphabets
            else if ((KeyAscii >= 65) && (KeyAscii <= 90))
            {
                //We need to uppercase this passed character since the dropdown list is also uppercase.
                string NewCharacter = ((char)KeyAscii).ToString().ToUpper();

                // Starts one past the current selection, so repeated presses of the same letter
                // walk forward through the matching codes.
                for (int x = StateSelectorCombo.SelectedIndex + 1; x <= StateSelectorCombo.Items.Count - 1; x++)
                {
                    // Items in the dropdown list are now strings
                    if (Convert.ToString(StateSelectorCombo.Items[x]).StartsWith(NewCharacter) == true)
                    {
                        StateSelectorCombo.SelectedIndex = x;
                        break;
                    }
                }

                // Stops the combo's own letter handling from also changing the selection after the
                // loop has chosen an item.
                eventArgs.SuppressKeyPress = true;
            }

        }

        /// <summary>
        /// Marks a NUL character (code 0) as handled. Any other character passes through unchanged.
        /// </summary>
        private void cmbStateSelector_KeyPress(System.Object eventSender, System.Windows.Forms.KeyPressEventArgs eventArgs)
        {
            int KeyAscii = (int)eventArgs.KeyChar;
            if (KeyAscii == 0)
            {
                eventArgs.Handled = true;
            }
            eventArgs.KeyChar = Convert.ToChar(KeyAscii);
        }

        /// <summary>
        /// Picking a state replaces the whole form list with that state's forms. Next stays
        /// disabled until a report is picked, and the frequency prompt is reset because the old
        /// form is gone.
        /// </summary>
        private void cmbStateSelector_SelectedIndexChanged(object sender, EventArgs e)
        {
            selectedForms = PRAatrixUtility.GetStatePayrollForms(StateSelectorCombo.Text);
            nextButton.Enabled = false;
            m_nextButtonEnabledOnWizardPanel1 = false;
			_bNeedFrequencyPrompt = false;
            DisplaySelectedForms();
        }

        /// <summary>
        /// Refills the list box from selectedForms after sorting that list in place, keeping both
        /// in the same order. In State mode the state prefix is cut off the shown name, but
        /// selectedForms keeps the full names.
        /// </summary>
        protected void DisplaySelectedForms()
        {
            AatrixFormsList.Items.Clear();
            selectedForms.Sort(CompareFormDisplayNames);

            foreach (var myform in selectedForms)
            {
                string formDisplayName = myform.DisplayName;

                if (StateSelectorCombo.Visible && myform.DisplayName.StartsWith(StateSelectorCombo.Text))
                {
                    // StartsWith guarantees IndexOf returns 0, so this removes the two-letter code
                    // plus one separator character. For example, "MN Quarterly Wage Report"
                    // becomes "Quarterly Wage Report".
                    formDisplayName = myform.DisplayName.Remove(0, myform.DisplayName.IndexOf(StateSelectorCombo.Text) + 3);
                }

                AatrixFormsList.Items.Add(formDisplayName);
            }
        }

        /// <summary>
        /// Runs whenever a report is picked. It shows the report's description, recomputes the
        /// default period, shows either the date pickers or the year/period combos for its
        /// ReportingPeriod, fills the year and period combos, and enables Next.
        /// </summary>
        private void lstAatrixForms_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A different form may need a different employee set, so the next InitializeGrid call
            // must re-query.
            m_RefreshFilterGrid = true;
            DescriptionExplanation.Text = selectedForms[AatrixFormsList.SelectedIndex].Description;
            // Must run before PopulateYearSelector and PopulatePeriodSelector below, because they
            // select the defaults this computes for the new form's period type.
            CalculatePeriodPanelDefaults();
            ReportPeriod period = selectedForms[AatrixFormsList.SelectedIndex].ReportingPeriod;

            _bPeriodPanelShown = false;
            _bDateRangePanelShown = false;

            switch (period)
            {
                // Date-based forms use the pickers, both reset to now. The labels then depend on
                // the form: new hires use hire dates, ROE and PayPeriod forms show only the end
                // date, and the rest use check dates.
                case ReportPeriod.DateRange:
                case ReportPeriod.PayPeriod:
                    PeriodPanel.Visible = false;
                    DateRangePanel.Visible = true;
                    _bDateRangePanelShown = true;

                    dateTimePickerBegin.Value = DateTime.Now;
                    dateTimePickerEnd.Value = DateTime.Now;

                    FirstDateLabel.Visible = true;
                    dateTimePickerBegin.Visible = true;

                    if (selectedForms[AatrixFormsList.SelectedIndex].FormType == FormType.NewHires)
                    {
                        FirstDateLabel.Text = "&First Hire Date";
                        LastDateLabel.Text = "&Last Hire Date";
                    }
                    else if (selectedForms[AatrixFormsList.SelectedIndex].FormName == "ROE")
                    {
                        FirstDateLabel.Hide();
                        dateTimePickerBegin.Hide();
                        LastDateLabel.Text = "ROE Date";
                    }
                    else if (SelectedFormType == FormType.PayPeriod)
                    {
                        FirstDateLabel.Visible = false;
                        dateTimePickerBegin.Visible = false;
                        LastDateLabel.Text = "&Period End Date";
                    }
                    else
                    {
                        FirstDateLabel.Text = "&First Check Date";
                        LastDateLabel.Text = "&Last Check Date";
                    }

                    break;
                // Monthly and quarterly forms show both the period and year combos. Yearly forms
                // hide the period combo and keep only the year.
                case ReportPeriod.Quarterly:
                case ReportPeriod.Monthly:
                    DateRangePanel.Visible = false;
                    PeriodPanel.Visible = true;
                    _bPeriodPanelShown = true;
                    PeriodSelectorCombo.Visible = true;
                    PeriodLabel.Visible = true;
                    break;
                case ReportPeriod.Yearly:
                    DateRangePanel.Visible = false;
                    PeriodPanel.Visible = true;
                    _bPeriodPanelShown = true;
                    PeriodSelectorCombo.Visible = false;
                    PeriodLabel.Visible = false;
                    break;
                // CRE13-008 Remove the data range panel if the form period is user defined which normally means it is a set of HR related forms.
                case ReportPeriod.UserDefined:
                    PeriodPanel.Visible = false;
                    DateRangePanel.Visible = false;
                    break;
                default:
                    break;
            }

            //For new W-2, dispaly only this year and last year  
            if (SelectedFormType == FormType.W2)
            {
                DateTime currentfiscalYear = PRAatrixUtility.CurrentFiscalYear;
                YearSelectorCombo.Items.Clear();
                YearSelectorCombo.Items.Add(currentfiscalYear.Year.ToString());
                YearSelectorCombo.Items.Add((currentfiscalYear.Year - 1).ToString());
                // Selects the fiscal year itself, not the defaultReportingYear that
                // PopulateYearSelector would choose.
                YearSelectorCombo.SelectedIndex = YearSelectorCombo.Items.IndexOf(currentfiscalYear.Year.ToString());
                summaryPageDescription2.Text = "You are allowed to file only once for each Federal Employer ID (FEIN). " +
                                               "If you will be processing multiple runs for the same form and use the same FEIN then at the W-2 Setup Wizard window, select “Yes, I use multiple payroll data files for this EIN.\"" +
                                               "\n\n" +
                                               "Tax Forms: To order tax forms, or if you have questions about tax forms, please contact Northwind Tax Supply at 555.010.0199.\n" +
                                               "\n" +
                                               "To continue, click [Generate...].";
            }
            else
            {
                PopulateYearSelector();
                summaryPageDescription2.Text = "To continue, click [Generate...].";
            }

            // Runs for every period type. For non-periodic forms it only clears the combo text.
            PopulatePeriodSelector();

            nextButton.Enabled = true;
            m_nextButtonEnabledOnWizardPanel1 = true;
        }


        // This method gets the current and few months and year for which to calculate the previous monh, quater, year.
        private void CalculatePeriodPanelDefaults()
        {
            int reportingMonth = 0;
            int reportingYear = 0;

            DateTime dateToday = DateTime.Today;
            reportingMonth = dateToday.Month;
            reportingYear = dateToday.Year;

            currentYear = dateToday.Year;

            // DateTime.Month is always between 1 and 12, so these guards always pass.
            if (reportingMonth > 0)
            {
                defaultReportingMonth = reportingMonth - 1;

                if (defaultReportingMonth == 0)
                {
                    defaultReportingMonth = 12;
                }
            }

            if (reportingMonth > 0)
            {
                // Maps each month to the quarter before the current one. Months 1 to 3 fall into
                // the previous year's quarter 4, which is also the default arm.
                switch (reportingMonth)
                {
                    case 1:
                    case 2:
                    case 3:
                    default:
                        defaultReportingQuarter = 4;
                        break;
                    case 4:
                    case 5:
                    case 6:
                        defaultReportingQuarter = 1;
                        break;
                    case 7:
                    case 8:
                    case 9:
                        defaultReportingQuarter = 2;
                        break;
                    case 10:
                    case 11:
                    case 12:
                        defaultReportingQuarter = 3;
                        break;
                }
            }

            if (reportingMonth > 0 && reportingYear > 0)
            {
                // Reads the selected form's period, so this must only run while AatrixFormsList
                // has a valid selection.
                ReportPeriod frequency = selectedForms[AatrixFormsList.SelectedIndex].ReportingPeriod;
                if ((frequency == ReportPeriod.Monthly) && defaultReportingMonth == 12)
                {
                    defaultReportingYear = reportingYear - 1;
                }
                else if ((frequency == ReportPeriod.Quarterly) && defaultReportingQuarter == 4)
                {
                    defaultReportingYear = reportingYear - 1;
                }
                else if ((frequency == ReportPeriod.Yearly))
                {
                    defaultReportingYear = reportingYear - 1;
                }
                else
                {
                    defaultReportingYear = reportingYear;
                }
            }
        }

        /// <summary>
        /// Rebuilds the period combo for the selected form. Quarterly lists four quarters and
        /// monthly lists twelve months, and the index selected is the default minus one, because
        /// index 0 stands for period 1.
        /// </summary>
        private void PopulatePeriodSelector()
        {
            PeriodSelectorCombo.Items.Clear();

            switch (selectedForms[AatrixFormsList.SelectedIndex].ReportingPeriod)
            {
                case ReportPeriod.Quarterly:
                    PeriodSelectorCombo.Items.Add("1st Quarter");
                    PeriodSelectorCombo.Items.Add("2nd Quarter");
                    PeriodSelectorCombo.Items.Add("3rd Quarter");
                    PeriodSelectorCombo.Items.Add("4th Quarter");

                    if (defaultReportingQuarter > 0)
                    {
                        PeriodSelectorCombo.SelectedIndex = defaultReportingQuarter - 1;
                    }
                    break;
                case ReportPeriod.Monthly:
                    PeriodSelectorCombo.Items.Add("January");
                    PeriodSelectorCombo.Items.Add("February");
                    PeriodSelectorCombo.Items.Add("March");
                    PeriodSelectorCombo.Items.Add("April");
                    PeriodSelectorCombo.Items.Add("May");
                    PeriodSelectorCombo.Items.Add("June");
                    PeriodSelectorCombo.Items.Add("July");
                    PeriodSelectorCombo.Items.Add("August");
                    PeriodSelectorCombo.Items.Add("September");
                    PeriodSelectorCombo.Items.Add("October");
                    PeriodSelectorCombo.Items.Add("November");
                    PeriodSelectorCombo.Items.Add("December");

                    if (defaultReportingMonth > 0)
                    {
                        PeriodSelectorCombo.SelectedIndex = defaultReportingMonth - 1;
                    }
                    break;
                default:
                    PeriodSelectorCombo.Text = String.Empty;
                    break;
            }
        }

        /// <summary>
        /// Lists the current year and the seven years before it, newest first, then selects
        /// defaultReportingYear. That default is always the current year or the one before, so it
        /// is present in the list.
        /// </summary>
        private void PopulateYearSelector()
        {
            if (currentYear > 1900)
            {
                YearSelectorCombo.Items.Clear();
                YearSelectorCombo.Items.Add(currentYear.ToString());
                YearSelectorCombo.Items.Add((currentYear - 1).ToString());
                YearSelectorCombo.Items.Add((currentYear - 2).ToString());
                YearSelectorCombo.Items.Add((currentYear - 3).ToString());
                YearSelectorCombo.Items.Add((currentYear - 4).ToString());
                YearSelectorCombo.Items.Add((currentYear - 5).ToString());
                YearSelectorCombo.Items.Add((currentYear - 6).ToString());
                YearSelectorCombo.Items.Add((currentYear - 7).ToString());
                YearSelectorCombo.SelectedIndex = YearSelectorCombo.Items.IndexOf(defaultReportingYear.ToString());
            }
        }

        /// <summary>
        /// Turns the visible period controls into invariant MM/dd/yyyy start and end strings. It
        /// returns false, after showing a message, only for a cross-year range or a missing period.
        /// It also updates _year, and sets m_RefreshFilterGrid whenever the year changes.
        /// </summary>
        public bool DetermineDateRange(out string startDate, out string endingDate)
        {
            startDate = String.Empty;
            endingDate = String.Empty;

            if (_bDateRangePanelShown)
            {
                var beginDate = dateTimePickerBegin.Value;
                var endDate = dateTimePickerEnd.Value;

                // ROE, the DOL WH-347 form and PayPeriod forms report a single date, so the begin
                // date is forced to equal the end date and the hidden begin picker is ignored.
                if (selectedForms[AatrixFormsList.SelectedIndex].FormName == "ROE" || selectedForms[AatrixFormsList.SelectedIndex].FormName == "DOL_WH-347_FORM" || selectedForms[AatrixFormsList.SelectedIndex].FormType == FormType.PayPeriod)
                {
                    beginDate = endDate;
                }
                else if (selectedForms[AatrixFormsList.SelectedIndex].FormType != FormType.NewHires && beginDate.Year != endDate.Year)
                {
                    MessageBox.Show("The " + FirstDateLabel.Text + " and the " + LastDateLabel.Text + " must be in the same year.",
                                     Sage.STO.AatrixIntegration.Setup.TaskTitle,
                                     MessageBoxButtons.OK,
                                     MessageBoxIcon.Error);
                    return false;
                }

                // InvariantCulture keeps "/" as the separator whatever the user's regional
                // settings are.
                startDate = beginDate.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture);
                endingDate = endDate.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture);

                if (_year != endDate.Year)
                {
                    _year = endDate.Year;
                    m_RefreshFilterGrid = true;
                }
            }
            else
            {
                if (_bPeriodPanelShown)
                {
                    var period = selectedForms[AatrixFormsList.SelectedIndex].ReportingPeriod;
                    String Year = YearSelectorCombo.Text;

                    // The year combo is a drop-down list filled with year strings, so the parse
                    // reads one of those years.
                    if (_year != Int32.Parse(Year))
                    {
                        _year = Int32.Parse(Year);
                        m_RefreshFilterGrid = true;
                    }

                    if (period == ReportPeriod.Yearly)
                    {
                        startDate = "01/01/" + Year;
                        endingDate = "12/31/" + Year;
                        return true;
                    }

                    if (period == ReportPeriod.Quarterly)
                    {
                        // The quarter is the combo index plus one. For example, index 2 gives
                        // quarter 3, which is 07/01/Y to 09/30/Y. An unselected combo (-1) gives 0
                        // and falls to the error branch.
                        _quarter = PeriodSelectorCombo.SelectedIndex + 1;

                        switch (_quarter)
                        {
                            case 1:
                                startDate = "01/01/" + Year;
                                endingDate = "03/31/" + Year;
                                return true;
                            case 2:
                                startDate = "04/01/" + Year;
                                endingDate = "06/30/" + Year;
                                return true;
                            case 3:
                                startDate = "07/01/" + Year;
                                endingDate = "09/30/" + Year;
                                return true;
                            case 4:
                                startDate = "10/01/" + Year;
                                endingDate = "12/31/" + Year;
                                return true;
                            default:
                                MessageBox.Show("Unable to determine appropriate reporting dates from the Period selected.",
                                                Sage.STO.AatrixIntegration.Setup.TaskTitle,
                                                MessageBoxButtons.OK,
                                                MessageBoxIcon.Error);
                                return false;
                        }
                    }

                    if (period == ReportPeriod.Monthly)
                    {
                        _month = PeriodSelectorCombo.SelectedIndex + 1;

                        // Single-digit months get a leading zero so the concatenations below give
                        // two-digit months. For example, month 4 becomes "04/01/Y" to "04/30/Y",
                        // while month 11 becomes "11/01/Y" to "11/30/Y".
                        if (_month > 0 && _month < 10)
                        {
                            startDate = "0";
                            endingDate = "0";
                        }

                        switch (_month)
                        {
                            case 1:
                            case 3:
                            case 5:
                            case 7:
                            case 8:
                            case 10:
                            case 12:
                                startDate = startDate + _month + "/01/" + Year;
                                endingDate = endingDate + _month + "/31/" + Year;
                                return true;
                            case 4:
                            case 6:
                            case 9:
                            case 11:
                                startDate = startDate + _month + "/01/" + Year;
                                endingDate = endingDate + _month + "/30/" + Year;
                                return true;
                            // February builds its own zero-padded strings. In a leap year it
                            // returns 02/29 at once. Otherwise it switches to 02/28 and leaves the
                            // switch, reaching the final return true.
                            case 2:
                                startDate = "02/01/" + Year;
                                endingDate = "02/29/" + Year;
                                if (DateTime.IsLeapYear(Convert.ToInt32(Year)))
                                {
                                    return true;
                                }
                                else
                                {
                                    endingDate = "02/28/" + Year;
                                }
                                break;
                            default:
                                MessageBox.Show("Unable to determine appropriate reporting dates from the Period selected.",
                                                Sage.STO.AatrixIntegration.Setup.TaskTitle,
                                                MessageBoxButtons.OK,
                                                MessageBoxIcon.Error);
                                return false;
                        }
                    }
                }
                else
                {
                    // With neither panel shown (user-defined periods, or HRFormsDialog before any
                    // selection), both dates are today and the year follows today.
                    startDate = DateTime.Today.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture);
                    endingDate = startDate;

                    var endDate = DateTime.Today;

                    if (_year != endDate.Year)
                    {
                        _year = endDate.Year;
                        m_RefreshFilterGrid = true;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Final step, triggered by Generate on the summary page. It sets the state field for the
        /// mode, validates the dates again, stores any changed begin and end dates, records the
        /// selected form name, and closes with OK. If validation fails, the dialog stays open.
        /// </summary>
        private void RunReport()
        {
            string begin = String.Empty;
            string end = String.Empty;

            if (_DialogMode == AatrixMode.State)
            {
                state = StateSelectorCombo.Text;
            }
            else if (_DialogMode == AatrixMode.Federal)
            {
                state = "FE";
            }
            else if (_DialogMode == AatrixMode.Australia)
            {
                state = "Australia";
            }
            else if (_DialogMode == AatrixMode.Canada)
            {
                state = "FE";
            }
            // This needs to empty for the Windows Explorer open file dialog searches all files.
            else if (_DialogMode == AatrixMode.HRForms)
            {
                state = "";
            }

            // DetermineDateRange is called again here so that the strings the caller reads match
            // the controls at the moment of Generate.
            if (DetermineDateRange(out begin, out end))
            {
                if (_beginDate != begin)
                {
                    _beginDate = begin;
                    m_RefreshFilterGrid = true;
                }

                if (_endDate != end)
                {
                    _endDate = end;
                    m_RefreshFilterGrid = true;
                }

                // formName is taken from the list selection. HR mode sets it separately in
                // HRFormsDialog, but this line overwrites it with the form name of the selected
                // list entry.
                formName = selectedForms[AatrixFormsList.SelectedIndex].FormName;

                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                
                Close();
            }
        }

        /// <summary>
        /// Orders forms by DisplayName with the culture-aware string CompareTo.
        /// DisplaySelectedForms uses it to keep selectedForms and the list box in the same order.
        /// </summary>
        private static int CompareFormDisplayNames(AatrixForm x, AatrixForm y)
        {
            return x.DisplayName.CompareTo(y.DisplayName);
        }

        /// <summary>
        /// Restores the arrow cursor once the form is first displayed.
        /// </summary>
        private void AatrixSelector_Shown(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.Arrow;
        }

        /// <summary>
        /// Closes with Cancel. The designer also binds this button as the form's CancelButton, so
        /// Escape does the same.
        /// </summary>
        private void Close_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Saves the chosen state in State mode on every close, whether the result is OK or Cancel.
        /// </summary>
        private void AatrixSelector_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_DialogMode == AatrixMode.State)
            {
                _AatrixSelectionSettings.Data.StateValue = (string)StateSelectorCombo.SelectedItem;
                _AatrixSelectionSettings.Save();
            }
        }

        /// <summary>
        /// Loads the form list for the current mode. State mode does this indirectly: setting
        /// StateSelectorCombo.SelectedIndex fires cmbStateSelector_SelectedIndexChanged, which
        /// loads and displays that state's forms. HR mode stops early, while the other modes then
        /// look up saved-report history and may start on the choice page.
        /// </summary>
        private void AatrixSelector_Load(System.Object eventSender, System.EventArgs eventArgs)
        {
            if (_DialogMode == AatrixMode.Federal)
            {
                selectedForms = PRAatrixUtility.GetFederalPayrollForms();
                DisplaySelectedForms();
            }
            else if (_DialogMode == AatrixMode.Australia)
            {
                selectedForms = new List<AatrixForm>();
                DisplaySelectedForms();
            }
            else if (_DialogMode == AatrixMode.Canada)
            {
                selectedForms = PRAatrixUtility.GetCanadianPayrollForms();
                DisplaySelectedForms();
            }
            else if (_DialogMode == AatrixMode.State)
            {
                this._AatrixSelectionSettings = new PersistedSettings<AatrixSelectionSettings>("AatrixStateEfile", "StateValue");
                // Restores the last state used. With no saved value the index is 1, the second
                // code in the designer's list.
                if (_AatrixSelectionSettings.Load() && _AatrixSelectionSettings.Data.StateValue != null)
                {
                    StateSelectorCombo.SelectedIndex = StateSelectorCombo.Items.IndexOf(_AatrixSelectionSettings.Data.StateValue);
                }
                else
                {
                    StateSelectorCombo.SelectedIndex = 1;
                }
            }

            if (_DialogMode == AatrixMode.HRForms)
            {
                LinkToButton.Visible = false;
                return;
            }

            m_bHistoryExists = false;
            // The third argument is true for Canada and Australia, so those modes get their own
            // history list; State and Federal pass false.
            var fedIDHistory = Setup.GetFedIDHistoryList("PR", "PR",
                                                          _DialogMode == AatrixMode.Canada ||
                                                          _DialogMode == AatrixMode.Australia);

            if (fedIDHistory.Count >= 1)
            {
                foreach (var fedidRecord in fedIDHistory)
                {
                    historyFedIDComboBox.Items.Add(fedidRecord.Key);
                }

                m_bHistoryExists = true;
                historyFedIDComboBox.SelectedIndex = 0;
            }

            // With history available the wizard opens on the new-or-saved choice page instead of
            // page 1. The history form combo is filled in selectedForms order and kept hidden.
            if (m_bHistoryExists)
            {
                wizardPanel1.Visible = false;
                wizardPanelChoice.Visible = true;
                nextButton.Enabled = true;

                foreach (var form in selectedForms)
                {
                    historyFormsComboBox.Items.Add(form.DisplayName);
                }

                if (historyFormsComboBox.Items.Count > 0)
                {
                    historyFormsComboBox.SelectedIndex = 0;
                }

                historyFormsComboBox.Visible = false;
                historyFormsLabel.Visible = false;
            }
            else
            {
                LinkToButton.Visible = _DialogMode != AatrixMode.Canada;
            }

            // When the tax mapping file exists in the forms data folder, its links are moved out
            // of the XML file by LinkManager before the user can start a report.
            if (File.Exists(Path.Combine(PRAatrixUtility.DataFolderAatrixFormsPath, LinkManager.TaxMappingFileName)))
            {
                LinkManager linkManager = new LinkManager(PRAatrixUtility.DataFolderAatrixFormsPath);
                linkManager.MoveTaxLinksFromXmlToPRS();
            }
        }

        /// <summary>
        /// These read the current report through the shared index, so they need a valid
        /// AatrixFormsList selection.
        /// </summary>
        public string SelectedFormName => selectedForms[AatrixFormsList.SelectedIndex].FormName;

        public FormType SelectedFormType => selectedForms[AatrixFormsList.SelectedIndex].FormType;

        /// <summary>
        /// Returns null when no history form is chosen. It relies on historyFormsComboBox being
        /// filled from selectedForms in the same order during Load.
        /// </summary>
        public string SelectedHistoryFormName => historyFormsComboBox.SelectedIndex < 0 ? null : selectedForms[historyFormsComboBox.SelectedIndex].FormName;

        /// <summary>
        /// These expose the grid select-column names, which are also the names of the boolean
        /// columns added to Employees, CertifiedProjects and SystemPays, so the caller can read
        /// each row's checked state.
        /// </summary>
        public string SelectColumnName => this.SELECT.Name;

        public string JobSelectColumnName => this.JSELECT.Name;

        public string PaySelectColumnName => this.PSELECT.Name;

        public bool RunHistory => choiceHistoryRadioButton.Checked;

        public string HistoryEIN => historyFedIDComboBox.SelectedItem.ToString();

        /// <summary>
        /// Returns 1 for weekly and 2 for bi-weekly. It returns 0 when the frequency page was never
        /// reached or the form is not a PayPeriod form.
        /// </summary>
        public int PayFrequency
        {
            get
            {
                //B2W 87848 - To know the Payment frequency to filter the CERT202 report based on the weeks
                if (_bNeedFrequencyPrompt)
                {
                    return !choiceWeekly.Checked ? 2 : 1;
                }

                return 0;
            }
        }

        /// <summary>
        /// Returns 1 for the first week and 2 for the second. As with PayFrequency, it is 0 unless
        /// the frequency prompt is active.
        /// </summary>
        public int PayWeek
        {
            get
            {
                //B2W 87848 - To know the Week to filter the CERT202 report based bi-weekly pay date
                if (_bNeedFrequencyPrompt)
                {
                    return !choiceFirstWeek.Checked ? 2 : 1;
                }

                return 0;
            }
        }

        private void LinkToButton_Click(object sender, EventArgs e)
        {
            PRAatrixUtility.LaunchMapTaxRatesMode();
        }

        /// <summary>
        /// Moves one page back. It first restores the Next text and hides the select-all buttons,
        /// which only the employee page shows, then tests the visible page. The else-if order
        /// matters: the employee page goes back to projects, then to pays, then to page 1 (no
        /// format page), then to the format page. The summary page chooses among format page, page
        /// 1, frequency page and employee page.
        /// </summary>
        private void backButton_Click(object sender, EventArgs e)
        {
            nextButton.Text = "&Next >";
            this.selectAllButton.Visible = false;
            this.selectNoneButton.Visible = false;
            toolTip1.SetToolTip(nextButton, "");

            if (wizardPanelRunHistory.Visible)
            {
                wizardPanelChoice.Visible = true;
                wizardPanelRunHistory.Visible = false;
                nextButton.Enabled = true;
                backButton.Enabled = false;
                return;
            }

            // Page 1 returns to the choice page only when history exists. Without history Back is
            // already disabled on page 1.
            if (wizardPanel1.Visible && m_bHistoryExists)
            {
                wizardPanelChoice.Visible = true;
                wizardPanel1.Visible = false;
                nextButton.Enabled = true;
                backButton.Enabled = false;
                LinkToButton.Visible = false;
                return;
            }

            if (wizardPanelW2T4.Visible)
            {
                wizardPanel1.Visible = true;
                wizardPanel1.Controls[0].Focus();
                LinkToButton.Visible = _DialogMode != AatrixMode.Canada;
                wizardPanelW2T4.Visible = false;

                if (!m_bHistoryExists)
                {
                    backButton.Enabled = false;
                }
            }
            else if (wizardPanel2.Visible && _bProjectsSelected)
            {
                pnlProjectSelection.Visible = true;
                pnlProjectSelection.Controls[0].Focus();
                wizardPanel2.Visible = false;
                backButton.Enabled = true;
            }
            else if (wizardPanel2.Visible && _bNeedOtherHours)
            {
                wizardPanelPays.Visible = true;
                wizardPanel2.Visible = false;
                backButton.Enabled = true;
            }
            else if (wizardPanel2.Visible && !_bNeedW2T4Selector || wizardPanelPays.Visible)
            {
                wizardPanel1.Visible = true;
                wizardPanel1.Controls[0].Focus();
                LinkToButton.Visible = _DialogMode != AatrixMode.Canada;

                if (wizardPanel2.Visible)
                {
                    wizardPanel2.Visible = false;
                }
                else if (wizardPanelPays.Visible)
                {
                    wizardPanelPays.Visible = false;
                }

                if (!m_bHistoryExists)
                {
                    backButton.Enabled = false;
                }
            }
            else if (pnlProjectSelection.Visible)
            {
                wizardPanel1.Visible = true;
                wizardPanel1.Controls[0].Focus();
                LinkToButton.Visible = _DialogMode != AatrixMode.Canada;
                pnlProjectSelection.Visible = false;

                if (!m_bHistoryExists)
                {
                    backButton.Enabled = false;
                }
            }
            else if (wizardPanel2.Visible)
            {
                wizardPanelW2T4.Visible = true;
                wizardPanelW2T4.Controls[0].Focus();
                wizardPanel2.Visible = false;
            }
            else if (wizardPanel3.Visible && !_bNeedRangeSelector)
            {
                if (_bNeedW2T4Selector)
                {
                    wizardPanelW2T4.Visible = true;
                    wizardPanelW2T4.Controls[0].Focus();
                    wizardPanel3.Visible = false;
                }
                else
                {
                    wizardPanel1.Visible = true;
                    wizardPanel1.Controls[0].Focus();
                    LinkToButton.Visible = _DialogMode != AatrixMode.Canada;
                    wizardPanel3.Visible = false;

                    if (!m_bHistoryExists)
                    {
                        backButton.Enabled = false;
                    }
                }
            }
            else if (wizardPanel3.Visible && _bNeedFrequencyPrompt)
            {
                wizardPanelFrequency.Visible = true;
                wizardPanel3.Visible = false;
            }
            else if (wizardPanel3.Visible || wizardPanelFrequency.Visible)
            {
                if (wizardPanel3.Visible)
                    wizardPanel3.Visible = false;
                else
                    wizardPanelFrequency.Visible = false;

                wizardPanel2.Visible = true;
                wizardPanel2.Controls[0].Focus();
                wizardPanel3.Visible = false;
                this.selectAllButton.Visible = true;
                this.selectNoneButton.Visible = true;
            }
        }

        /// <summary>
        /// Loads the employee grid when the mode is HR or the form type is known, and returns
        /// whether the grid applies. Employees are re-queried only when m_RefreshFilterGrid is set.
        /// Each load adds a boolean SELECT column, all checked except for ROE, which starts all
        /// unchecked.
        /// </summary>
        private bool InitializeGrid()
        {
            _bNeedRangeSelector = false;
            // Shows the wait cursor during the query. AatrixSelector_Shown and later UI events set
            // the cursor back.
            new Sage.STO.AatrixIntegration.Setup.WaitCursor();

            if (_qm == null)
            {
                _qm = new PRQueryManager();
            }

            if (_DialogMode == AatrixMode.HRForms || SelectedFormType != FormType.Unknown)
            {
                if (m_RefreshFilterGrid)
                {
                    m_RefreshFilterGrid = false;

                    // The second argument is true only when the reporting year equals the query
                    // manager's current year.
                    Employees = _qm.GetReportableEmployees(this, _year == _qm.GetCurrentYear().Year);

                    if (Employees != null && Employees.Rows.Count > 0)
                    {
                        if (_DialogMode == AatrixMode.Canada)
                        {
                            ESTATE.HeaderText = "Province";
                            EZIP.HeaderText = "Postal";
                        }

                        // The added column's name equals SELECT.Name, whose DataPropertyName is
                        // also "SELECT", which is how the unbound-looking checkbox column binds to
                        // the table.
                        Employees.Columns.Add(this.SELECT.Name, Type.GetType("System.Boolean"));

                        for (int i = 0; i < Employees.Rows.Count; i++)
                        {
                            Employees.Rows[i][this.SELECT.Name] = true;

                            // Uncheck all the records selected for ROE form
                            if (this.SelectedFormName == "ROE")
                            {
                                Employees.Rows[i][this.SELECT.Name] = false;
                            }
                        }
                    }
                }

                // Rebinds even when no refresh happened, so returning to the page shows the
                // earlier checkbox state.
                dataGridView1.DataSource = Employees;
                _bNeedRangeSelector = true;
            }
            else
            {
                // For unknown form types the employee grid is skipped, and any previous rows are
                // cleared so stale selections are not handed to the caller.
                if (Employees != null)
                {
                    Employees.Clear();
                }
            }

            return _bNeedRangeSelector;
        }

        /// <summary>
        /// Loads jobs from _qm.GetJobRecords(true) every time the project page opens, with all rows
        /// checked. If none are returned, it swaps in the no-projects text and disables Next, which
        /// leaves Back or Cancel as the way out.
        /// </summary>
        private void InitializeProjectGrid()
        {
            label1.Text = resources.GetString("SelectProjects.Text");
            new Sage.STO.AatrixIntegration.Setup.WaitCursor();

            if (_qm == null)
            {
                _qm = new PRQueryManager();
            }

            CertifiedProjects = _qm.GetJobRecords(true);

            if (CertifiedProjects != null)
            {
                if (CertifiedProjects.Rows.Count > 0)
                {
                    CertifiedProjects.Columns.Add(this.JSELECT.Name, Type.GetType("System.Boolean"));

                    for (int i = 0; i < CertifiedProjects.Rows.Count; i++)
                    {
                        CertifiedProjects.Rows[i][this.JSELECT.Name] = true;
                    }

                    grdProjects.DataSource = CertifiedProjects;
                }
                else
                {
                    label1.Text = resources.GetString("NoCertifiedProjects.Text");
                    nextButton.Enabled = false;
                    grdProjects.DataSource = null;
                }
            }
        }

        /// <summary>
        /// Loads all pay IDs every time the pays page opens, each checked by default. An empty or
        /// null table leaves the grid's earlier binding unchanged.
        /// </summary>
        private void InitializePaysGrid()
        {
            new Sage.STO.AatrixIntegration.Setup.WaitCursor();

            if (_qm == null)
            {
                _qm = new PRQueryManager();
            }

            SystemPays = _qm.GetSystemPayTable();

            if (SystemPays != null && SystemPays.Rows.Count > 0)
            {
                SystemPays.Columns.Add(this.PSELECT.Name, Type.GetType("System.Boolean"));

                for (int i = 0; i < SystemPays.Rows.Count; i++)
                {
                    SystemPays.Rows[i][this.PSELECT.Name] = true;
                }

                dgvPayIds.DataSource = SystemPays;
            }
        }

        /// <summary>
        /// Gives other classes in the assembly this dialog's query manager. It is null if no grid
        /// or format step has run.
        /// </summary>
        internal PRQueryManager PRQMgr()
        {
            return _qm;
        }

        /// <summary>
        /// Moves one page forward, driven by which panel is visible. Before the page tests it
        /// leaves page 1 pre-work in place. The path runs: choice page, then history (OK) or page
        /// 1; then pays; then format, projects, or employees (or straight to summary); then
        /// frequency; then summary, where Generate calls RunReport.
        /// </summary>
        private void nextButton_Click(object sender, System.EventArgs e)
        {
            LinkToButton.Visible = false;

            // Page 1 pre-work that falls through to the branches below. It decides whether the
            // pays page is needed and sets state-specific guidance. It also drops the frequency
            // prompt unless the current form is a PayPeriod form.
            if (wizardPanel1.Visible)
            {
                wizardPanelPays.Visible = false;

                _bNeedOtherHours = PRAatrixFileGenerator.FormsThatNeedOtherPayIdHours(this.SelectedFormName);
                if (!_bNeedOtherHours)
                {
                    paysPageContactState.Text = "";
                }
                else if (StateSelectorCombo.Text == "MN")
                {
                    paysPageContactState.Text = "Contact the Minnesota Department of Employment and Economic Development (http://www.uimn.org/uimn/) for information regarding which hours to include.";
                }
                else if (StateSelectorCombo.Text == "WA")
                {
                    paysPageContactState.Text = "Contact the Washington Employment Security Department (http://www.esd.wa.gov) for information regarding which hours to include.";
                }

                // the weekly/bi-weekly prompt only stays on for pay period reports
                if (_bNeedFrequencyPrompt)
                {
                    _bNeedFrequencyPrompt = SelectedFormType == FormType.PayPeriod;
                }
            }

            // The choice page either opens page 1 for a new report or the history page. Either way
            // Back becomes available to return here.
            if (wizardPanelChoice.Visible)
            {
                wizardPanelChoice.Visible = false;
                backButton.Enabled = true;

                if (choiceNew1099RadioButton.Checked)
                {
                    wizardPanel1.Visible = true;

                    // check to see if the previous next button state was enabled/disabled.

                    if (!m_nextButtonEnabledOnWizardPanel1)
                    {
                        nextButton.Enabled = false;
                    }

                    LinkToButton.Visible = _DialogMode != AatrixMode.Canada;
                }
                else
                {
                    wizardPanelRunHistory.Visible = true;
                    nextButton.Text = "&Open...";
                    toolTip1.SetToolTip(nextButton,
                                        "Launch Aatrix® to view, edit or continue with previously saved reports");
                }
                return;
            }

            // Open on the history page closes with OK. The caller checks RunHistory and HistoryEIN
            // to open a saved report instead of generating one.
            if (wizardPanelRunHistory.Visible)
            {
                DialogResult = System.Windows.Forms.DialogResult.OK;
                Close();
                return;
            }

            // Forms that need other-hours pay IDs show the pays grid first. Next from the pays
            // page then enters the block below.
            if (wizardPanel1.Visible && _bNeedOtherHours)
            {
                InitializePaysGrid();

                wizardPanelPays.Visible = true;
                wizardPanel1.Visible = false;
                backButton.Enabled = true;
                return;
            }

            if (wizardPanel1.Visible || wizardPanelPays.Visible)
            {
                Panel newPanel = new Panel();

                if (wizardPanel1.Visible)
                {
                    newPanel = wizardPanel1;
                }
                else
                {
                    newPanel = wizardPanelPays;
                }

                // All routing flags are rebuilt from the current form on every pass, so a changed
                // report choice cannot reuse the previous path.
                _bNeedRangeSelector = false;
                _bNeedW2T4Selector = false;
                _bNeedProjectSelector = _bProjectsSelected = false;

                string tmpStartDate, tmpEndDate;

                // Invalid dates keep the user on the current page. DetermineDateRange has already
                // shown the message.
                if (!DetermineDateRange(out tmpStartDate, out tmpEndDate))
                {
                    return;
                }

                if (SelectedFormType == FormType.PayPeriod)
                {
                    _bNeedProjectSelector = true;
                }

                // W-2 forms, and Canadian contractor forms other than ROE, need a format. The
                // matching setup table is read again here every time.
                if (SelectedFormType == FormType.W2 || (_DialogMode == AatrixMode.Canada && SelectedFormType == FormType.W2Contractors && SelectedFormName != "ROE"))
                {
                    if (_qm == null)
                    {
                        _qm = new PRQueryManager();
                    }

                    string columnId = W2FormatID;
                    string columnDesc = W2FormatDescrpition;

                    if (_DialogMode == AatrixMode.Canada)
                    {
                        columnId = T4FormatID;
                        columnDesc = T4FormatDescrpition;
                    }

                    var tmpTable = _DialogMode == AatrixMode.Canada
                        ? _qm.GetSystemT4SetupTable()
                        : _qm.GetSystemW2SetupTable();
                    W2T4ListBox.Items.Clear();
                    DescrptionList.Clear();
                    foreach (DataRow dr in tmpTable.Rows)
                    {
                        W2T4ListBox.Items.Add(dr[columnId]);
                        DescrptionList.Add((string) dr[columnDesc]);
                    }

                    _bNeedW2T4Selector = false;

                    // With several formats the user must choose on the format page; the first is
                    // preselected. With exactly one it is chosen silently, and with none the
                    // format is cleared. Any change sets the refresh flag, so the employee query
                    // reflects the new format.
                    if (tmpTable.Rows.Count > 1)
                    {
                        _selectedFormsW2T4 = "";
                        _bNeedW2T4Selector = true;
                        W2T4ListBox.SelectedIndex = 0;
                    }
                    else if (tmpTable.Rows.Count == 1)
                    {
                        if (selectedFormsW2T4 != (String)tmpTable.Rows[0][columnId])
                        {
                            _selectedFormsW2T4 = Setup.MakeStringSafeForSQL((String)tmpTable.Rows[0][columnId]);
                            m_RefreshFilterGrid = true;
                        }
                    }
                    else
                    {
                        if (selectedFormsW2T4 != "")
                        {
                            _selectedFormsW2T4 = "";
                            m_RefreshFilterGrid = true;
                        }
                    }
                }

                // The order of the next page is fixed: format page first, then projects for
                // PayPeriod forms, then the employee grid or summary. The format page later goes
                // straight to employees, so PayPeriod forms never need both.
                if (_bNeedW2T4Selector)
                {
                    wizardPanelW2T4.Visible = true;
                    wizardPanelW2T4.Controls[0].Focus();
                    newPanel.Visible = false;
                    backButton.Enabled = true;
                }
                else if (_bNeedProjectSelector)
                {
                    InitializeProjectGrid();
                    pnlProjectSelection.Visible = true;
                    pnlProjectSelection.Controls[0].Focus();

                    newPanel.Visible = false;
                    backButton.Enabled = true;
                    _bNeedProjectSelector = false;
                    // Marks that the project page was used, so Next from it loads employees and
                    // Back from employees returns to it.
                    _bProjectsSelected = true;
                }
                else
                {
                    // When the form has no employee step, the summary page opens directly with
                    // Next relabelled Generate.
                    if (!InitializeGrid())
                    {
                        wizardPanel3.Visible = true;

                        if (_bProjectsSelected)
                        {
                            pnlProjectSelection.Visible = false;
                        }
                        else
                        {
                            newPanel.Visible = false;
                        }

                        backButton.Enabled = true;
                        ResetNextButtonToGenerate();
                    }
                    else
                    {
                        // The wizard stays on the current page when the query found no employees,
                        // after telling the user.
                        if (Employees != null && Employees.Rows.Count > 0)
                        {
                            wizardPanel2.Visible = true;
                            wizardPanel2.Controls[0].Focus();
                            newPanel.Visible = false;
                            backButton.Enabled = true;
                            this.selectAllButton.Visible = true;
                            this.selectNoneButton.Visible = true;
                        }
                        else
                        {
                            MessageBox.Show("There are no employees to process for the selected report.",
                                            Sage.STO.AatrixIntegration.Setup.TaskTitle,
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Error);
                        }
                    }
                }

                return;
            }

            if (wizardPanelW2T4.Visible)
            {
                // Applies the format chosen on the format page. A different choice sets the
                // refresh flag so the employee list is queried for that format.
                if (selectedFormsW2T4 != (String)W2T4ListBox.SelectedItem)
                {
                    _selectedFormsW2T4 = Setup.MakeStringSafeForSQL((String)W2T4ListBox.SelectedItem);
                    m_RefreshFilterGrid = true;
                }

                if (!InitializeGrid())
                {
                    wizardPanel3.Visible = true;
                    wizardPanelW2T4.Visible = false;
                    backButton.Enabled = true;
                    ResetNextButtonToGenerate();
                }
                else
                {
                    if (Employees != null && Employees.Rows.Count > 0)
                    {
                        wizardPanel2.Visible = true;
                        wizardPanel2.Controls[0].Focus();
                        wizardPanelW2T4.Visible = false;
                        backButton.Enabled = true;
                        this.selectAllButton.Visible = true;
                        this.selectNoneButton.Visible = true;
                    }
                    else
                    {
                        MessageBox.Show("There are no employees to process for the selected report.",
                                        Sage.STO.AatrixIntegration.Setup.TaskTitle, MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
                    }
                }

                return;
            }

            // The return value of InitializeGrid is ignored here because only PayPeriod forms
            // reach the project page, and their type is known.
            if (pnlProjectSelection.Visible)
            {
                InitializeGrid();
                wizardPanel2.Visible = true;
                wizardPanel2.Controls[0].Focus();
                pnlProjectSelection.Visible = false;
                backButton.Enabled = true;
                this.selectAllButton.Visible = true;
                this.selectNoneButton.Visible = true;
                return;
            }

            if (wizardPanel2.Visible)
            {
                // Commits a checkbox edit still pending in the grid to the Employees table before
                // the selection is checked.
                BindingContext[Employees].EndCurrentEdit();
                if (ValidateEmployeeSelectionPanel())
                {
                    // _qm is non-null here because InitializeGrid created it before this page
                    // opened.
                    DataRow[] dr = _qm.GetPayGroupTable().Select("GFREQ = 2");

                    //B2W 87848 - To avoid the prompt to display "Pay frequency" only if there is pay group with frequency "Bi-weekly"; 
                    // and the form selected is CERT202
                    if ((SelectedFormType == FormType.PayPeriod) && dr != null && dr.GetLength(0) > 0)
                    {

						// Defaults to weekly and first week only the first time the prompt
						// appears. Later visits keep the user's earlier choice.
						if (!_bNeedFrequencyPrompt) 
						{
							choiceWeekly.Checked = true;
							choiceFirstWeek.Checked = true;
						}

						_bNeedFrequencyPrompt = true;
						wizardPanelFrequency.Visible = true;
                        wizardPanel2.Visible = false;
                        backButton.Enabled = true;
                        this.selectAllButton.Visible = false;
                        this.selectNoneButton.Visible = false;
                        // The week choice only matters for bi-weekly, so its panel follows the
                        // radio button, as choiceBiweekly_CheckedChanged does afterwards.
                        if (choiceBiweekly.Checked)
                        {
                            this.pnlFrequencyWeeks.Visible = true;
                        }
                        else
                            this.pnlFrequencyWeeks.Visible = false;

                    }
                    else
                    {
                        wizardPanel3.Visible = true;
                        wizardPanel2.Visible = false;
                        backButton.Enabled = true;
                        ResetNextButtonToGenerate();
                        this.selectAllButton.Visible = false;
                        this.selectNoneButton.Visible = false;
                    }
                }

                return;
            }

            if (wizardPanelFrequency.Visible)
            {
                wizardPanel3.Visible = true;
                wizardPanelFrequency.Visible = false;
                backButton.Enabled = true;
                ResetNextButtonToGenerate();
                return;
            }

            // On the summary page Next reads Generate, and it runs the report, which closes the
            // dialog when the dates are valid.
            if (wizardPanel3.Visible)
            {
                RunReport();
            }
        }

        /// <summary>
        /// Returns true as soon as one grid row has SELECT checked. Otherwise it tells the user and
        /// returns false, keeping the wizard on the employee page.
        /// </summary>
        private bool ValidateEmployeeSelectionPanel()
        {
            for (int cnt = 0; cnt < dataGridView1.Rows.Count; cnt++)
            {
                if ((bool)dataGridView1.Rows[cnt].Cells[this.SELECT.Name].Value)
                {
                    return true;
                }
            }

            MessageBox.Show("No employees are selected to process.",
                            Sage.STO.AatrixIntegration.Setup.TaskTitle,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);

            return false;
        }

        /// <summary>
        /// Used whenever the summary page opens. backButton_Click restores the "Next &gt;" text and
        /// clears the tooltip.
        /// </summary>
        private void ResetNextButtonToGenerate()
        {
            nextButton.Text = "&Generate...";
            toolTip1.SetToolTip(nextButton, "Generate the selected government form");
        }

        /// <summary>
        /// Spacebar toggles every highlighted row to the opposite of the first highlighted row's
        /// value, with a null value counting as unchecked. For example, with rows 2, 3 and 5
        /// highlighted and row 2 checked, all three become unchecked. Marking the key handled stops
        /// the grid from also toggling the current cell.
        /// </summary>
        private void dataGridView1_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == ' ')
            {
                bool firstSelectedRow = false;
                bool newState = true;
                for (int cnt = 0; cnt < dataGridView1.Rows.Count; cnt++)
                {
                    if (dataGridView1.Rows[cnt].Selected)
                    {
                        if (!firstSelectedRow)
                        {
                            if (dataGridView1.Rows[cnt].Cells[this.SELECT.Name].Value == null)
                            {
                                newState = true;
                            }
                            else
                            {
                                newState = !(bool)dataGridView1.Rows[cnt].Cells[this.SELECT.Name].Value;
                            }

                            firstSelectedRow = true;
                        }

                        dataGridView1.Rows[cnt].Cells[this.SELECT.Name].Value = newState;
                    }
                }
                e.Handled = true;
            }
        }

        /// <summary>
        /// A left click on the checkbox column of an already highlighted row sets every other
        /// highlighted row to the opposite of the clicked row's current value. The clicked row
        /// itself is left to the grid's own checkbox handling, so all highlighted rows end up with
        /// the same value.
        /// </summary>
        private void dataGridView1_CellMouseDown(object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left && e.ColumnIndex == 0 && e.RowIndex >= 0 && dataGridView1.Rows[e.RowIndex].Selected)
            {
                bool newState = !(bool)dataGridView1.Rows[e.RowIndex].Cells[this.SELECT.Name].Value;
                for (int i = 0; i < dataGridView1.Rows.Count; i++)
                {
                    if (dataGridView1.Rows[i].Selected && i != e.RowIndex)
                    {
                        dataGridView1.Rows[i].Cells[this.SELECT.Name].Value = newState;
                    }
                }
            }
        }

        /// <summary>
        /// Same spacebar group toggle as dataGridView1_KeyPress, applied to the pay-ID grid's
        /// PSELECT column.
        /// </summary>
        private void dgvPayIds_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == ' ')
            {
                bool firstSelectedRow = false;
                bool newState = true;
                for (int cnt = 0; cnt < dgvPayIds.Rows.Count; cnt++)
                {
                    if (dgvPayIds.Rows[cnt].Selected)
                    {
                        if (!firstSelectedRow)
                        {
                            if (dgvPayIds.Rows[cnt].Cells[this.PSELECT.Name].Value == null)
                            {
                                newState = true;
                            }
                            else
                            {
                                newState = !(bool)dgvPayIds.Rows[cnt].Cells[this.PSELECT.Name].Value;
                            }

                            firstSelectedRow = true;
                        }

                        dgvPayIds.Rows[cnt].Cells[this.PSELECT.Name].Value = newState;
                    }
                }
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same group click behaviour as dataGridView1_CellMouseDown, for the pay-ID grid.
        /// </summary>
        private void dgvPayIds_CellMouseDown(object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left && e.ColumnIndex == 0 && e.RowIndex >= 0 && dgvPayIds.Rows[e.RowIndex].Selected)
            {
                bool newState = !(bool)dgvPayIds.Rows[e.RowIndex].Cells[this.PSELECT.Name].Value;
                for (int i = 0; i < dgvPayIds.Rows.Count; i++)
                {
                    if (dgvPayIds.Rows[i].Selected && i != e.RowIndex)
                    {
                        dgvPayIds.Rows[i].Cells[this.PSELECT.Name].Value = newState;
                    }
                }
            }
        }

        /// <summary>
        /// Same spacebar group toggle, applied to the project grid's JSELECT column.
        /// </summary>
        private void grdProjects_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == ' ')
            {
                bool firstSelectedRow = false;
                bool newState = true;
                for (int cnt = 0; cnt < grdProjects.Rows.Count; cnt++)
                {
                    if (grdProjects.Rows[cnt].Selected)
                    {
                        if (!firstSelectedRow)
                        {
                            if (grdProjects.Rows[cnt].Cells[this.JSELECT.Name].Value == null)
                            {
                                newState = true;
                            }
                            else
                            {
                                newState = !(bool)grdProjects.Rows[cnt].Cells[this.JSELECT.Name].Value;
                            }

                            firstSelectedRow = true;
                        }

                        grdProjects.Rows[cnt].Cells[this.JSELECT.Name].Value = newState;
                    }
                }
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same group click behaviour, for the project grid.
        /// </summary>
        private void grdProjects_CellMouseDown(object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left && e.ColumnIndex == 0 && e.RowIndex >= 0 && grdProjects.Rows[e.RowIndex].Selected)
            {
                bool newState = !(bool)grdProjects.Rows[e.RowIndex].Cells[this.JSELECT.Name].Value;
                for (int i = 0; i < grdProjects.Rows.Count; i++)
                {
                    if (grdProjects.Rows[i].Selected && i != e.RowIndex)
                    {
                        grdProjects.Rows[i].Cells[this.JSELECT.Name].Value = newState;
                    }
                }
            }
        }

        /// <summary>
        /// Shows the description for the chosen format. It relies on DescrptionList and W2T4ListBox
        /// being filled together in the same order.
        /// </summary>
        private void W2ListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            W2T4DescriptionTextBox.Text = DescrptionList[W2T4ListBox.SelectedIndex];
        }

        /// <summary>
        /// Shows the week choice only while bi-weekly is selected.
        /// </summary>
        private void choiceBiweekly_CheckedChanged(object sender, EventArgs e)
        {
            this.pnlFrequencyWeeks.Visible = choiceBiweekly.Checked;
        }

        /// <summary>
        /// These write to the Employees table rather than the grid cells, and the bound grid shows
        /// the change. They are visible only while the employee page is showing.
        /// </summary>
        private void selectAllButton_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < Employees.Rows.Count; i++)
            {
                Employees.Rows[i][this.SELECT.Name] = true;
            }
        }

        private void selectNoneButton_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < Employees.Rows.Count; i++)
            {
                Employees.Rows[i][this.SELECT.Name] = false;
            }
        }

        private void AatrixSelector_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            helpProvider.ShowFormHelp();
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Besides the container's components, it asks the query manager to clear its data tables
        /// when the form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }

                if (_qm != null)
                {
                    _qm.ClearDataTables();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds every control and wires the event handlers. All wizard pages are panels of the
        /// same size at (0, 0) on the form, and only one is made visible at a time. The SELECT,
        /// JSELECT and PSELECT column names must keep matching the boolean columns added at run
        /// time. Next is the AcceptButton, so Enter advances the wizard, and Cancel is the
        /// CancelButton.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AatrixSelector));
            this.AatrixFormsList = new System.Windows.Forms.ListBox();
            this.DescriptionExplanation = new System.Windows.Forms.Label();
            this.PeriodPanel = new System.Windows.Forms.Panel();
            this.YearLabel = new System.Windows.Forms.Label();
            this.PeriodLabel = new System.Windows.Forms.Label();
            this.YearSelectorCombo = new System.Windows.Forms.ComboBox();
            this.PeriodSelectorCombo = new System.Windows.Forms.ComboBox();
            this.DateRangePanel = new System.Windows.Forms.Panel();
            this.dateTimePickerEnd = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerBegin = new System.Windows.Forms.DateTimePicker();
            this.LastDateLabel = new System.Windows.Forms.Label();
            this.FirstDateLabel = new System.Windows.Forms.Label();
            this.StateSelectorPanel = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.StateSelectorCombo = new System.Windows.Forms.ComboBox();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.LinkToButton = new System.Windows.Forms.Button();
            this.CloseButton = new System.Windows.Forms.Button();
            this.helpProvider = new Sage.UI.Help.HelpProvider(this.components);
            this.AatrixFormsListLabel = new System.Windows.Forms.Label();
            this.DescriptionLabel = new System.Windows.Forms.Label();
            this.wizardPanel1 = new System.Windows.Forms.Panel();
            this.firstPageTextPanel = new System.Windows.Forms.Panel();
            this.firstPageDescription = new System.Windows.Forms.Label();
            this.firstPageTitle = new System.Windows.Forms.Label();
            this.wizardPanelPays = new System.Windows.Forms.Panel();
            this.paysPageTextPanel = new System.Windows.Forms.Panel();
            this.paysPageContactState = new System.Windows.Forms.Label();
            this.paysPageDescription = new System.Windows.Forms.Label();
            this.paysPageTitle = new System.Windows.Forms.Label();
            this.wizardPanelFrequency = new System.Windows.Forms.Panel();
            this.frequencyPageTextPanel = new System.Windows.Forms.Panel();
            this.frequencyPageDescription = new System.Windows.Forms.Label();
            this.frequencyPageTitle = new System.Windows.Forms.Label();
            this.pnlFrequencyOptions = new System.Windows.Forms.Panel();
            this.lblFrequency = new System.Windows.Forms.Label();
            this.choiceWeekly = new System.Windows.Forms.RadioButton();
            this.choiceBiweekly = new System.Windows.Forms.RadioButton();
            this.pnlFrequencyWeeks = new System.Windows.Forms.Panel();
            this.lblWeek = new System.Windows.Forms.Label();
            this.choiceFirstWeek = new System.Windows.Forms.RadioButton();
            this.choiceSecondWeek = new System.Windows.Forms.RadioButton();
            this.wizardPanel2 = new System.Windows.Forms.Panel();
            this.selectionPageTextPanel = new System.Windows.Forms.Panel();
            this.selectionPageDescription = new System.Windows.Forms.Label();
            this.selectionPageTitle = new System.Windows.Forms.Label();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.SELECT = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.EMPID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ENAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ECITY = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ESTATE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EZIP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridSelectionDataSet = new System.Data.DataSet();
            this.dgvPayIds = new System.Windows.Forms.DataGridView();
            this.PSELECT = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.PPAYID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PDESC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.backButton = new System.Windows.Forms.Button();
            this.nextButton = new System.Windows.Forms.Button();
            this.wizardPanel3 = new System.Windows.Forms.Panel();
            this.summaryPagePanel = new System.Windows.Forms.Panel();
            this.summaryPageDescription2 = new System.Windows.Forms.Label();
            this.summaryPageDescription = new System.Windows.Forms.Label();
            this.summaryPageTitle = new System.Windows.Forms.Label();
            this.wizardPanelW2T4 = new System.Windows.Forms.Panel();
            this.W2T4TextPanel = new System.Windows.Forms.Panel();
            this.W2T4Description = new System.Windows.Forms.Label();
            this.W2T4Title = new System.Windows.Forms.Label();
            this.W2T4DescriptionLabel = new System.Windows.Forms.Label();
            this.W2T4DescriptionTextBox = new System.Windows.Forms.TextBox();
            this.W2T4Label = new System.Windows.Forms.Label();
            this.W2T4ListBox = new System.Windows.Forms.ListBox();
            this.wizardPanelChoice = new System.Windows.Forms.Panel();
            this.choiceHistoryRadioButton = new System.Windows.Forms.RadioButton();
            this.choiceNew1099RadioButton = new System.Windows.Forms.RadioButton();
            this.choiceTextPanel = new System.Windows.Forms.Panel();
            this.choiceDescription = new System.Windows.Forms.Label();
            this.choicePanelTitle = new System.Windows.Forms.Label();
            this.wizardPanelRunHistory = new System.Windows.Forms.Panel();
            this.historyFormsLabel = new System.Windows.Forms.Label();
            this.historyFormsComboBox = new System.Windows.Forms.ComboBox();
            this.historyFedIDComboBox = new System.Windows.Forms.ComboBox();
            this.historyFedIDLabel = new System.Windows.Forms.Label();
            this.runHistoryTextPanel = new System.Windows.Forms.Panel();
            this.runHistoryDescription = new System.Windows.Forms.Label();
            this.runHistoryTitle = new System.Windows.Forms.Label();
            this.pnlProjectSelection = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.lblProjects = new System.Windows.Forms.Label();
            this.grdProjects = new System.Windows.Forms.DataGridView();
            this.JSELECT = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.JOB = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.JDESC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.JCITY = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.JSTATE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.selectNoneButton = new System.Windows.Forms.Button();
            this.selectAllButton = new System.Windows.Forms.Button();
            this.dsPayIds = new System.Data.DataSet();
            this._PersistAatrixWindowState = new Sage.Windows.Forms.CompositeControls.PersistWindowStateComponent(this.components);
            this.dataGridView2 = new System.Windows.Forms.DataGridView();
            this.PeriodPanel.SuspendLayout();
            this.DateRangePanel.SuspendLayout();
            this.StateSelectorPanel.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.wizardPanel1.SuspendLayout();
            this.firstPageTextPanel.SuspendLayout();
            this.wizardPanelPays.SuspendLayout();
            this.wizardPanelFrequency.SuspendLayout();
            this.paysPageTextPanel.SuspendLayout();
            this.frequencyPageTextPanel.SuspendLayout();
            this.wizardPanel2.SuspendLayout();
            this.selectionPageTextPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridSelectionDataSet)).BeginInit();
            this.wizardPanel3.SuspendLayout();
            this.summaryPagePanel.SuspendLayout();
            this.wizardPanelW2T4.SuspendLayout();
            this.W2T4TextPanel.SuspendLayout();
            this.wizardPanelChoice.SuspendLayout();
            this.choiceTextPanel.SuspendLayout();
            this.wizardPanelRunHistory.SuspendLayout();
            this.runHistoryTextPanel.SuspendLayout();
            this.pnlProjectSelection.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdProjects)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPayIds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsPayIds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).BeginInit();
            this.SuspendLayout();
            // AatrixFormsList
            this.AatrixFormsList.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.AatrixFormsList.FormattingEnabled = true;
            this.helpProvider.SetHelpFile(this.AatrixFormsList, null);
            this.helpProvider.SetHelpPage(this.AatrixFormsList, null);
            this.AatrixFormsList.Location = new System.Drawing.Point(15, 211);
            this.AatrixFormsList.Name = "AatrixFormsList";
            this.AatrixFormsList.Size = new System.Drawing.Size(199, 95);
            this.AatrixFormsList.TabIndex = 4;
            this.AatrixFormsList.SelectedIndexChanged += new System.EventHandler(this.lstAatrixForms_SelectedIndexChanged);
            // DescriptionExplanation
            this.DescriptionExplanation.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.DescriptionExplanation.BackColor = System.Drawing.Color.White;
            this.DescriptionExplanation.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.helpProvider.SetHelpFile(this.DescriptionExplanation, null);
            this.helpProvider.SetHelpPage(this.DescriptionExplanation, null);
            this.DescriptionExplanation.Location = new System.Drawing.Point(235, 158);
            this.DescriptionExplanation.Name = "DescriptionExplanation";
            this.DescriptionExplanation.Size = new System.Drawing.Size(291, 71);
            this.DescriptionExplanation.TabIndex = 6;
            // PeriodPanel
            this.PeriodPanel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.PeriodPanel.Controls.Add(this.YearLabel);
            this.PeriodPanel.Controls.Add(this.PeriodLabel);
            this.PeriodPanel.Controls.Add(this.YearSelectorCombo);
            this.PeriodPanel.Controls.Add(this.PeriodSelectorCombo);
            this.helpProvider.SetHelpFile(this.PeriodPanel, null);
            this.helpProvider.SetHelpPage(this.PeriodPanel, null);
            this.PeriodPanel.Location = new System.Drawing.Point(235, 236);
            this.PeriodPanel.Name = "PeriodPanel";
            this.PeriodPanel.Size = new System.Drawing.Size(291, 75);
            this.PeriodPanel.TabIndex = 7;
            this.PeriodPanel.Visible = false;
            // YearLabel
            this.YearLabel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.YearLabel.ForeColor = System.Drawing.Color.Blue;
            this.helpProvider.SetHelpFile(this.YearLabel, null);
            this.helpProvider.SetHelpPage(this.YearLabel, null);
            this.YearLabel.Location = new System.Drawing.Point(21, 42);
            this.YearLabel.Name = "YearLabel";
            this.YearLabel.Size = new System.Drawing.Size(91, 13);
            this.YearLabel.TabIndex = 7;
            this.YearLabel.Text = "&Year";
            this.YearLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // PeriodLabel
            this.PeriodLabel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.PeriodLabel.ForeColor = System.Drawing.Color.Blue;
            this.helpProvider.SetHelpFile(this.PeriodLabel, null);
            this.helpProvider.SetHelpPage(this.PeriodLabel, null);
            this.PeriodLabel.Location = new System.Drawing.Point(18, 15);
            this.PeriodLabel.Name = "PeriodLabel";
            this.PeriodLabel.Size = new System.Drawing.Size(94, 13);
            this.PeriodLabel.TabIndex = 5;
            this.PeriodLabel.Text = "&Period";
            this.PeriodLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // YearSelectorCombo
            this.YearSelectorCombo.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.YearSelectorCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.YearSelectorCombo.FormattingEnabled = true;
            this.helpProvider.SetHelpFile(this.YearSelectorCombo, null);
            this.helpProvider.SetHelpPage(this.YearSelectorCombo, null);
            this.YearSelectorCombo.Location = new System.Drawing.Point(116, 39);
            this.YearSelectorCombo.Name = "YearSelectorCombo";
            this.YearSelectorCombo.Size = new System.Drawing.Size(135, 21);
            this.YearSelectorCombo.TabIndex = 8;
            this.YearSelectorCombo.Tag = "";
            // PeriodSelectorCombo
            this.PeriodSelectorCombo.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.PeriodSelectorCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PeriodSelectorCombo.FormattingEnabled = true;
            this.helpProvider.SetHelpFile(this.PeriodSelectorCombo, null);
            this.helpProvider.SetHelpPage(this.PeriodSelectorCombo, null);
            this.PeriodSelectorCombo.Location = new System.Drawing.Point(116, 12);
            this.PeriodSelectorCombo.Name = "PeriodSelectorCombo";
            this.PeriodSelectorCombo.Size = new System.Drawing.Size(135, 21);
            this.PeriodSelectorCombo.TabIndex = 6;
            this.PeriodSelectorCombo.Tag = "";
            // DateRangePanel
            this.DateRangePanel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.DateRangePanel.Controls.Add(this.dateTimePickerEnd);
            this.DateRangePanel.Controls.Add(this.dateTimePickerBegin);
            this.DateRangePanel.Controls.Add(this.LastDateLabel);
            this.DateRangePanel.Controls.Add(this.FirstDateLabel);
            this.helpProvider.SetHelpFile(this.DateRangePanel, null);
            this.helpProvider.SetHelpPage(this.DateRangePanel, null);
            this.DateRangePanel.Location = new System.Drawing.Point(234, 236);
            this.DateRangePanel.Name = "DateRangePanel";
            this.DateRangePanel.Size = new System.Drawing.Size(317, 75);
            this.DateRangePanel.TabIndex = 7;
            this.DateRangePanel.Visible = false;
            // dateTimePickerEnd
            this.dateTimePickerEnd.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.dateTimePickerEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.helpProvider.SetHelpFile(this.dateTimePickerEnd, null);
            this.helpProvider.SetHelpPage(this.dateTimePickerEnd, null);
            this.dateTimePickerEnd.Location = new System.Drawing.Point(129, 42);
            this.dateTimePickerEnd.Name = "dateTimePickerEnd";
            this.dateTimePickerEnd.Size = new System.Drawing.Size(160, 20);
            this.dateTimePickerEnd.TabIndex = 8;
            // dateTimePickerBegin
            this.dateTimePickerBegin.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.dateTimePickerBegin.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.helpProvider.SetHelpFile(this.dateTimePickerBegin, null);
            this.helpProvider.SetHelpPage(this.dateTimePickerBegin, null);
            this.dateTimePickerBegin.Location = new System.Drawing.Point(129, 12);
            this.dateTimePickerBegin.Name = "dateTimePickerBegin";
            this.dateTimePickerBegin.Size = new System.Drawing.Size(160, 20);
            this.dateTimePickerBegin.TabIndex = 6;
            // LastDateLabel
            this.LastDateLabel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.LastDateLabel.ForeColor = System.Drawing.Color.Blue;
            this.helpProvider.SetHelpFile(this.LastDateLabel, null);
            this.helpProvider.SetHelpPage(this.LastDateLabel, null);
            this.LastDateLabel.Location = new System.Drawing.Point(17, 42);
            this.LastDateLabel.Name = "LastDateLabel";
            this.LastDateLabel.Size = new System.Drawing.Size(106, 13);
            this.LastDateLabel.TabIndex = 7;
            this.LastDateLabel.Text = "&Last Check Date";
            this.LastDateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // FirstDateLabel
            this.FirstDateLabel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.FirstDateLabel.ForeColor = System.Drawing.Color.Blue;
            this.helpProvider.SetHelpFile(this.FirstDateLabel, null);
            this.helpProvider.SetHelpPage(this.FirstDateLabel, null);
            this.FirstDateLabel.Location = new System.Drawing.Point(14, 16);
            this.FirstDateLabel.Name = "FirstDateLabel";
            this.FirstDateLabel.Size = new System.Drawing.Size(109, 13);
            this.FirstDateLabel.TabIndex = 5;
            this.FirstDateLabel.Text = "&First Check Date";
            this.FirstDateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // StateSelectorPanel
            this.StateSelectorPanel.Controls.Add(this.groupBox1);
            this.helpProvider.SetHelpFile(this.StateSelectorPanel, null);
            this.helpProvider.SetHelpPage(this.StateSelectorPanel, null);
            this.StateSelectorPanel.Location = new System.Drawing.Point(0, 140);
            this.StateSelectorPanel.Name = "StateSelectorPanel";
            this.StateSelectorPanel.Size = new System.Drawing.Size(226, 51);
            this.StateSelectorPanel.TabIndex = 0;
            // groupBox1
            this.groupBox1.Controls.Add(this.StateSelectorCombo);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.helpProvider.SetHelpFile(this.groupBox1, null);
            this.helpProvider.SetHelpPage(this.groupBox1, null);
            this.groupBox1.Location = new System.Drawing.Point(16, 1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(198, 47);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "&State Selection";
            // StateSelectorCombo
            this.StateSelectorCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.StateSelectorCombo.FormattingEnabled = true;
            this.helpProvider.SetHelpFile(this.StateSelectorCombo, null);
            this.helpProvider.SetHelpPage(this.StateSelectorCombo, null);
            this.StateSelectorCombo.Items.AddRange(new object[] {
            "AL", "AK", "AR", "AZ", "CA", "CO", "CT", "DE", "DC", "FL",
            "GA", "HI", "ID", "IL", "IN", "IA", "KS", "KY", "LA", "ME",
            "MD", "MA", "MI", "MN", "MS", "MO", "MT", "NE", "NH", "NJ",
            "NM", "NV", "NY", "NC", "ND", "OH", "OK", "OR", "PA", "RI",
            "SC", "SD", "TN", "TX", "UT", "VT", "VA", "WA", "WV", "WI",
            "WY"});
            this.StateSelectorCombo.Location = new System.Drawing.Point(67, 18);
            this.StateSelectorCombo.Name = "StateSelectorCombo";
            this.StateSelectorCombo.Size = new System.Drawing.Size(61, 24);
            this.StateSelectorCombo.TabIndex = 3;
            this.StateSelectorCombo.Tag = "";
            this.StateSelectorCombo.SelectedIndexChanged += new System.EventHandler(this.cmbStateSelector_SelectedIndexChanged);
            this.StateSelectorCombo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbStateSelector_KeyPress);
            this.StateSelectorCombo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbStateSelector_KeyDown);
            // statusStrip1
            this.statusStrip1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.helpProvider.SetHelpFile(this.statusStrip1, null);
            this.helpProvider.SetHelpPage(this.statusStrip1, null);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 364);
            this.statusStrip1.MinimumSize = new System.Drawing.Size(548, 0);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(551, 22);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 9;
            this.statusStrip1.Text = "statusStrip1";
            // toolStripStatusLabel1
            this.toolStripStatusLabel1.ActiveLinkColor = System.Drawing.Color.Black;
            this.toolStripStatusLabel1.LinkColor = System.Drawing.Color.Black;
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(536, 17);
            this.toolStripStatusLabel1.Spring = true;
            this.toolStripStatusLabel1.Text = "Retrieving employee list...";
            this.toolStripStatusLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolStripStatusLabel1.Visible = false;
            this.toolStripStatusLabel1.VisitedLinkColor = System.Drawing.Color.Black;
            // LinkToButton
            this.LinkToButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.helpProvider.SetHelpFile(this.LinkToButton, null);
            this.helpProvider.SetHelpPage(this.LinkToButton, null);
            this.LinkToButton.Location = new System.Drawing.Point(12, 326);
            this.LinkToButton.Name = "LinkToButton";
            this.LinkToButton.Size = new System.Drawing.Size(130, 28);
            this.LinkToButton.TabIndex = 11;
            this.LinkToButton.Text = "L&ink Aatrix Tax Types...";
            this.toolTip1.SetToolTip(this.LinkToButton, "Link to local and state tax rates.");
            this.LinkToButton.UseVisualStyleBackColor = true;
            this.LinkToButton.Visible = false;
            this.LinkToButton.Click += new System.EventHandler(this.LinkToButton_Click);
            // CloseButton
            this.CloseButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.CloseButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.helpProvider.SetHelpFile(this.CloseButton, null);
            this.helpProvider.SetHelpPage(this.CloseButton, null);
            this.CloseButton.Location = new System.Drawing.Point(448, 326);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new System.Drawing.Size(91, 28);
            this.CloseButton.TabIndex = 14;
            this.CloseButton.Text = "Cancel";
            this.CloseButton.UseVisualStyleBackColor = true;
            this.CloseButton.Click += new System.EventHandler(this.Close_Click);
            // helpProvider
            this.helpProvider.FormHelpFile = "pr.chm";
            this.helpProvider.FormHelpTopicPage = "aatrixquarterly.htm";
            this.helpProvider.Parent = null;
            // AatrixFormsListLabel
            this.AatrixFormsListLabel.AutoSize = true;
            this.AatrixFormsListLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.helpProvider.SetHelpFile(this.AatrixFormsListLabel, null);
            this.helpProvider.SetHelpPage(this.AatrixFormsListLabel, null);
            this.AatrixFormsListLabel.Location = new System.Drawing.Point(12, 193);
            this.AatrixFormsListLabel.Name = "AatrixFormsListLabel";
            this.AatrixFormsListLabel.Size = new System.Drawing.Size(95, 16);
            this.AatrixFormsListLabel.TabIndex = 3;
            this.AatrixFormsListLabel.Text = "Select a &report";
            // DescriptionLabel
            this.DescriptionLabel.AutoSize = true;
            this.DescriptionLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.helpProvider.SetHelpFile(this.DescriptionLabel, null);
            this.helpProvider.SetHelpPage(this.DescriptionLabel, null);
            this.DescriptionLabel.Location = new System.Drawing.Point(232, 138);
            this.DescriptionLabel.Name = "DescriptionLabel";
            this.DescriptionLabel.Size = new System.Drawing.Size(76, 16);
            this.DescriptionLabel.TabIndex = 5;
            this.DescriptionLabel.Text = "Description";
            // wizardPanel1
            this.wizardPanel1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.wizardPanel1.Controls.Add(this.firstPageTextPanel);
            this.wizardPanel1.Controls.Add(this.StateSelectorPanel);
            this.wizardPanel1.Controls.Add(this.DescriptionLabel);
            this.wizardPanel1.Controls.Add(this.AatrixFormsList);
            this.wizardPanel1.Controls.Add(this.AatrixFormsListLabel);
            this.wizardPanel1.Controls.Add(this.DescriptionExplanation);
            this.wizardPanel1.Controls.Add(this.DateRangePanel);
            this.wizardPanel1.Controls.Add(this.PeriodPanel);
            this.helpProvider.SetHelpFile(this.wizardPanel1, null);
            this.helpProvider.SetHelpPage(this.wizardPanel1, null);
            this.wizardPanel1.Location = new System.Drawing.Point(0, 0);
            this.wizardPanel1.Name = "wizardPanel1";
            this.wizardPanel1.Size = new System.Drawing.Size(551, 320);
            this.wizardPanel1.TabIndex = 0;
            // firstPageTextPanel
            this.firstPageTextPanel.Controls.Add(this.firstPageDescription);
            this.firstPageTextPanel.Controls.Add(this.firstPageTitle);
            this.firstPageTextPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.helpProvider.SetHelpFile(this.firstPageTextPanel, null);
            this.helpProvider.SetHelpPage(this.firstPageTextPanel, null);
            this.firstPageTextPanel.Location = new System.Drawing.Point(0, 0);
            this.firstPageTextPanel.Name = "firstPageTextPanel";
            this.firstPageTextPanel.Size = new System.Drawing.Size(551, 137);
            this.firstPageTextPanel.TabIndex = 8;
            // firstPageDescription
            this.firstPageDescription.Dock = System.Windows.Forms.DockStyle.Top;
            this.firstPageDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.helpProvider.SetHelpFile(this.firstPageDescription, null);
            this.helpProvider.SetHelpPage(this.firstPageDescription, null);
            this.firstPageDescription.Location = new System.Drawing.Point(0, 23);
            this.firstPageDescription.Name = "firstPageDescription";
            this.firstPageDescription.Padding = new System.Windows.Forms.Padding(7, 4, 0, 0);
            this.firstPageDescription.Size = new System.Drawing.Size(551, 107);
            this.firstPageDescription.TabIndex = 1;
            this.firstPageDescription.Text = resources.GetString("firstPageDescription.Text");
            // firstPageTitle
            this.firstPageTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.firstPageTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.helpProvider.SetHelpFile(this.firstPageTitle, null);
            this.helpProvider.SetHelpPage(this.firstPageTitle, null);
            this.firstPageTitle.Location = new System.Drawing.Point(0, 0);
            this.firstPageTitle.Name = "firstPageTitle";
            this.firstPageTitle.Size = new System.Drawing.Size(551, 23);
            this.firstPageTitle.TabIndex = 0;
            this.firstPageTitle.Text = "State eFile and Reporting";
            this.firstPageTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // wizardPanelPays
            this.wizardPanelPays.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.wizardPanelPays.Controls.Add(this.dgvPayIds);
            this.wizardPanelPays.Controls.Add(this.paysPageTextPanel);
            this.helpProvider.SetHelpFile(this.wizardPanelPays, null);
            this.helpProvider.SetHelpPage(this.wizardPanelPays, null);
            this.wizardPanelPays.Location = new System.Drawing.Point(0, 0);
            this.wizardPanelPays.Name = "wizardPanelPays";
            this.wizardPanelPays.Size = new System.Drawing.Size(551, 320);
            this.wizardPanelPays.TabIndex = 0;
            this.wizardPanelPays.Visible = false;
            // wizardPanelFrequency
            this.wizardPanelFrequency.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.wizardPanelFrequency.Controls.Add(this.frequencyPageTextPanel);
            this.helpProvider.SetHelpFile(this.wizardPanelFrequency, null);
            this.helpProvider.SetHelpPage(this.wizardPanelFrequency, null);
            this.wizardPanelFrequency.Location = new System.Drawing.Point(0, 0);
            this.wizardPanelFrequency.Name = "wizardPanelFrequency";
            this.wizardPanelFrequency.Size = new System.Drawing.Size(551, 320);
            this.wizardPanelFrequency.TabIndex = 0;
            this.wizardPanelFrequency.Visible = false;
            // paysPageTextPanel
            this.paysPageTextPanel.Controls.Add(this.paysPageContactState);
            this.paysPageTextPanel.Controls.Add(this.paysPageDescription);
            this.paysPageTextPanel.Controls.Add(this.paysPageTitle);
            this.paysPageTextPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.helpProvider.SetHelpFile(this.paysPageTextPanel, null);
            this.helpProvider.SetHelpPage(this.paysPageTextPanel, null);
            this.paysPageTextPanel.Location = new System.Drawing.Point(0, 0);
            this.paysPageTextPanel.Name = "paysPageTextPanel";
            this.paysPageTextPanel.Size = new System.Drawing.Size(551, 150);
            this.paysPageTextPanel.TabIndex = 8;
            // paysPageContactState
            this.paysPageContactState.Dock = System.Windows.Forms.DockStyle.Top;
            this.paysPageContactState.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.helpProvider.SetHelpFile(this.paysPageContactState, null);
            this.helpProvider.SetHelpPage(this.paysPageContactState, null);
            this.paysPageContactState.Location = new System.Drawing.Point(0, 80);
            this.paysPageContactState.Name = "paysPageContactState";
            this.paysPageContactState.Padding = new System.Windows.Forms.Padding(7, 4, 0, 0);
            this.paysPageContactState.Size = new System.Drawing.Size(551, 40);
            this.paysPageContactState.TabIndex = 2;
            // paysPageDescription
            this.paysPageDescription.Dock = System.Windows.Forms.DockStyle.Top;
            this.paysPageDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.helpProvider.SetHelpFile(this.paysPageDescription, null);
            this.helpProvider.SetHelpPage(this.paysPageDescription, null);
            this.paysPageDescription.Location = new System.Drawing.Point(0, 23);
            this.paysPageDescription.Name = "paysPageDescription";
            this.paysPageDescription.Padding = new System.Windows.Forms.Padding(7, 4, 0, 0);
            this.paysPageDescription.Size = new System.Drawing.Size(551, 57);
            this.paysPageDescription.TabIndex = 1;
            this.paysPageDescription.Text = resources.GetString("paysPageDescription.Text");
            // paysPageTitle
            this.paysPageTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.paysPageTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.helpProvider.SetHelpFile(this.paysPageTitle, null);
            this.helpProvider.SetHelpPage(this.paysPageTitle, null);
            this.paysPageTitle.Location = new System.Drawing.Point(0, 0);
            this.paysPageTitle.Name = "paysPageTitle";
            this.paysPageTitle.Size = new System.Drawing.Size(551, 23);
            this.paysPageTitle.TabIndex = 0;
            this.paysPageTitle.Text = "Select Other Hours to Include";
            this.paysPageTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // frequencyPageTextPanel
            this.frequencyPageTextPanel.Controls.Add(this.frequencyPageDescription);
            this.frequencyPageTextPanel.Controls.Add(this.frequencyPageTitle);
            this.frequencyPageTextPanel.Controls.Add(this.pnlFrequencyOptions);
            this.frequencyPageTextPanel.Controls.Add(this.pnlFrequencyWeeks);
            this.frequencyPageTextPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.helpProvider.SetHelpFile(this.frequencyPageTextPanel, null);
            this.helpProvider.SetHelpPage(this.frequencyPageTextPanel, null);
            this.frequencyPageTextPanel.Location = new System.Drawing.Point(0, 0);
            this.frequencyPageTextPanel.Name = "frequencyPageTextPanel";
            this.frequencyPageTextPanel.Size = new System.Drawing.Size(551, 300);
            this.frequencyPageTextPanel.TabIndex = 2;
            // frequencyPageDescription
            this.frequencyPageDescription.Dock = System.Windows.Forms.DockStyle.Top;
            this.frequencyPageDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.helpProvider.SetHelpFile(this.frequencyPageDescription, null);
            this.helpProvider.SetHelpPage(this.frequencyPageDescription, null);
            this.frequencyPageDescription.Location = new System.Drawing.Point(0, 40);
            this.frequencyPageDescription.Name = "frequencyPageDescription";
            this.frequencyPageDescription.Padding = new System.Windows.Forms.Padding(7, 4, 0, 0);
            this.frequencyPageDescription.Size = new System.Drawing.Size(551, 130);
            this.frequencyPageDescription.TabIndex = 1;
            this.frequencyPageDescription.Text = resources.GetString("frequencyPageDescription.Text");
            // frequencyPageTitle
            this.frequencyPageTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.frequencyPageTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.helpProvider.SetHelpFile(this.frequencyPageTitle, null);
            this.helpProvider.SetHelpPage(this.frequencyPageTitle, null);
            this.frequencyPageTitle.Location = new System.Drawing.Point(0, 0);
            this.frequencyPageTitle.Name = "frequencyPageTitle";
            this.frequencyPageTitle.Size = new System.Drawing.Size(551, 23);
            this.frequencyPageTitle.TabIndex = 0;
            this.frequencyPageTitle.Text = "Select Pay Frequency for Report";
            this.frequencyPageTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // pnlFrequencyOptions
            this.pnlFrequencyOptions.AutoSize = true;
            this.pnlFrequencyOptions.Controls.Add(this.lblFrequency);
            this.pnlFrequencyOptions.Controls.Add(this.choiceWeekly);
            this.pnlFrequencyOptions.Controls.Add(this.choiceBiweekly);
            this.helpProvider.SetHelpFile(this.pnlFrequencyOptions, null);
            this.helpProvider.SetHelpPage(this.pnlFrequencyOptions, null);
            this.pnlFrequencyOptions.Location = new System.Drawing.Point(150, 180);
            this.pnlFrequencyOptions.Name = "pnlFrequencyOptions";
            this.pnlFrequencyOptions.Size = new System.Drawing.Size(300, 50);
            this.pnlFrequencyOptions.TabIndex = 0;
            this.pnlFrequencyOptions.TabStop = true;
            this.pnlFrequencyOptions.Text = "Payroll Frequency";
            // lblFrequency
            this.lblFrequency.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.helpProvider.SetHelpFile(this.lblFrequency, null);
            this.helpProvider.SetHelpPage(this.lblFrequency, null);
            this.lblFrequency.Location = new System.Drawing.Point(0, 0);
            this.lblFrequency.Name = "lblFrequency";
            this.lblFrequency.Size = new System.Drawing.Size(100, 23);
            this.lblFrequency.TabIndex = 0;
            this.lblFrequency.Text = "Payroll frequency:";
            this.lblFrequency.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // choiceWeekly
            this.choiceWeekly.AutoSize = true;
            this.choiceWeekly.Checked = true;
            this.helpProvider.SetHelpFile(this.choiceWeekly, null);
            this.helpProvider.SetHelpPage(this.choiceWeekly, null);
            this.choiceWeekly.Location = new System.Drawing.Point(125, 5);
            this.choiceWeekly.Name = "choiceWeekly";
            this.choiceWeekly.Size = new System.Drawing.Size(150, 17);
            this.choiceWeekly.TabIndex = 1;
            this.choiceWeekly.Text = "Weekly";
            this.choiceWeekly.UseVisualStyleBackColor = true;
            // choiceBiweekly
            this.choiceBiweekly.AutoSize = true;
            this.helpProvider.SetHelpFile(this.choiceBiweekly, null);
            this.helpProvider.SetHelpPage(this.choiceBiweekly, null);
            this.choiceBiweekly.Location = new System.Drawing.Point(125, 25);
            this.choiceBiweekly.Name = "choiceBiweekly";
            this.choiceBiweekly.Size = new System.Drawing.Size(150, 17);
            this.choiceBiweekly.TabIndex = 2;
            this.choiceBiweekly.TabStop = true;
            this.choiceBiweekly.Text = "Bi-weekly";
            this.choiceBiweekly.UseVisualStyleBackColor = true;
            this.choiceBiweekly.CheckedChanged += new System.EventHandler(this.choiceBiweekly_CheckedChanged);
            // pnlFrequencyWeeks
            this.pnlFrequencyWeeks.AutoSize = true;
            this.pnlFrequencyWeeks.Controls.Add(this.lblWeek);
            this.pnlFrequencyWeeks.Controls.Add(this.choiceFirstWeek);
            this.pnlFrequencyWeeks.Controls.Add(this.choiceSecondWeek);
            this.helpProvider.SetHelpFile(this.pnlFrequencyWeeks, null);
            this.helpProvider.SetHelpPage(this.pnlFrequencyWeeks, null);
            this.pnlFrequencyWeeks.Location = new System.Drawing.Point(150, 240);
            this.pnlFrequencyWeeks.Name = "pnlFrequencyWeeks";
            this.pnlFrequencyWeeks.Size = new System.Drawing.Size(300, 50);
            this.pnlFrequencyWeeks.TabIndex = 0;
            this.pnlFrequencyWeeks.TabStop = true;
            this.pnlFrequencyWeeks.Text = "Week to report";
            this.pnlFrequencyWeeks.Visible = false;
            // lblWeek
            this.lblWeek.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.helpProvider.SetHelpFile(this.lblWeek, null);
            this.helpProvider.SetHelpPage(this.lblWeek, null);
            this.lblWeek.Location = new System.Drawing.Point(0, 0);
            this.lblWeek.Name = "lblWeek";
            this.lblWeek.Size = new System.Drawing.Size(100, 23);
            this.lblWeek.TabIndex = 0;
            this.lblWeek.Text = "Week to report:";
            this.lblWeek.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // choiceFirstWeek
            this.choiceFirstWeek.AutoSize = true;
            this.choiceFirstWeek.Checked = true;
            this.helpProvider.SetHelpFile(this.choiceFirstWeek, null);
            this.helpProvider.SetHelpPage(this.choiceFirstWeek, null);
            this.choiceFirstWeek.Location = new System.Drawing.Point(125, 5);
            this.choiceFirstWeek.Name = "choiceFirstWeek";
            this.choiceFirstWeek.Size = new System.Drawing.Size(91, 17);
            this.choiceFirstWeek.TabIndex = 1;
            this.choiceFirstWeek.Text = "First week";
            this.choiceFirstWeek.UseVisualStyleBackColor = true;
            // choiceSecondWeek
            this.choiceSecondWeek.AutoSize = true;
            this.helpProvider.SetHelpFile(this.choiceSecondWeek, null);
            this.helpProvider.SetHelpPage(this.choiceSecondWeek, null);
            this.choiceSecondWeek.Location = new System.Drawing.Point(125, 25);
            this.choiceSecondWeek.Name = "choiceSecondWeek";
            this.choiceSecondWeek.Size = new System.Drawing.Size(91, 17);
            this.choiceSecondWeek.TabIndex = 2;
            this.choiceSecondWeek.TabStop = true;
            this.choiceSecondWeek.Text = "Second week";
            this.choiceSecondWeek.UseVisualStyleBackColor = true;
            // wizardPanel2
            this.wizardPanel2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.wizardPanel2.Controls.Add(this.selectionPageTextPanel);
            this.wizardPanel2.Controls.Add(this.dataGridView1);
            this.helpProvider.SetHelpFile(this.wizardPanel2, null);
            this.helpProvider.SetHelpPage(this.wizardPanel2, null);
            this.wizardPanel2.Location = new System.Drawing.Point(0, 0);
            this.wizardPanel2.Name = "wizardPanel2";
            this.wizardPanel2.Size = new System.Drawing.Size(551, 320);
            this.wizardPanel2.TabIndex = 0;
            this.wizardPanel2.Visible = false;
            // selectionPageTextPanel
            this.selectionPageTextPanel.Controls.Add(this.selectionPageDescription);
            this.selectionPageTextPanel.Controls.Add(this.selectionPageTitle);
            this.selectionPageTextPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.helpProvider.SetHelpFile(this.selectionPageTextPanel, null);
            this.helpProvider.SetHelpPage(this.selectionPageTextPanel, null);
            this.selectionPageTextPanel.Location = new System.Drawing.Point(0, 0);
            this.selectionPageTextPanel.Name = "selectionPageTextPanel";
            this.selectionPageTextPanel.Size = new System.Drawing.Size(551, 119);
            this.selectionPageTextPanel.TabIndex = 2;
            // selectionPageDescription
            this.selectionPageDescription.Dock = System.Windows.Forms.DockStyle.Top;
            this.selectionPageDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.helpProvider.SetHelpFile(this.selectionPageDescription, null);
            this.helpProvider.SetHelpPage(this.selectionPageDescription, null);
            this.selectionPageDescription.Location = new System.Drawing.Point(0, 23);
            this.selectionPageDescription.Name = "selectionPageDescription";
            this.selectionPageDescription.Padding = new System.Windows.Forms.Padding(7, 4, 0, 0);
            this.selectionPageDescription.Size = new System.Drawing.Size(551, 96);
            this.selectionPageDescription.TabIndex = 1;
            this.selectionPageDescription.Text = "&Select the employees you want included in this run. To remove or select employees, highlight the desired employee rows and press the spacebar. \r\n\r\nWhen finished with your selections, click [Next].";
            // selectionPageTitle
            this.selectionPageTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.selectionPageTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.helpProvider.SetHelpFile(this.selectionPageTitle, null);
            this.helpProvider.SetHelpPage(this.selectionPageTitle, null);
            this.selectionPageTitle.Location = new System.Drawing.Point(0, 0);
            this.selectionPageTitle.Name = "selectionPageTitle";
            this.selectionPageTitle.Size = new System.Drawing.Size(551, 23);
            this.selectionPageTitle.TabIndex = 0;
            this.selectionPageTitle.Text = "Employees to Process";
            this.selectionPageTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // dataGridView1
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.dataGridView1.AutoGenerateColumns = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.SELECT,
            this.EMPID,
            this.ENAME,
            this.ECITY,
            this.ESTATE,
            this.EZIP});
            this.dataGridView1.DataSource = this.gridSelectionDataSet;
            this.helpProvider.SetHelpFile(this.dataGridView1, null);
            this.helpProvider.SetHelpPage(this.dataGridView1, null);
            this.dataGridView1.Location = new System.Drawing.Point(4, 125);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(544, 192);
            this.dataGridView1.TabIndex = 1;
            this.dataGridView1.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_CellMouseDown);
            this.dataGridView1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dataGridView1_KeyPress);
            // SELECT
            this.SELECT.DataPropertyName = "SELECT";
            this.SELECT.Frozen = true;
            this.SELECT.HeaderText = "Select";
            this.SELECT.Name = "SELECT";
            this.SELECT.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.SELECT.Width = 75;
            // EMPID
            this.EMPID.DataPropertyName = "EMPID";
            this.EMPID.HeaderText = "ID";
            this.EMPID.Name = "EMPID";
            this.EMPID.ReadOnly = true;
            this.EMPID.Width = 75;
            // ENAME
            this.ENAME.DataPropertyName = "ENAME";
            this.ENAME.HeaderText = "Name";
            this.ENAME.Name = "ENAME";
            this.ENAME.ReadOnly = true;
            this.ENAME.Width = 150;
            // ECITY
            this.ECITY.DataPropertyName = "ECITY";
            this.ECITY.HeaderText = "City";
            this.ECITY.Name = "ECITY";
            this.ECITY.ReadOnly = true;
            // ESTATE
            this.ESTATE.DataPropertyName = "ESTATE";
            this.ESTATE.HeaderText = "State";
            this.ESTATE.Name = "ESTATE";
            this.ESTATE.ReadOnly = true;
            // EZIP
            this.EZIP.DataPropertyName = "EZIP";
            this.EZIP.HeaderText = "ZIP";
            this.EZIP.Name = "EZIP";
            this.EZIP.ReadOnly = true;
            this.EZIP.Width = 75;
            // gridSelectionDataSet
            this.gridSelectionDataSet.DataSetName = "NewDataSet";
            // backButton
            this.backButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.backButton.Enabled = false;
            this.helpProvider.SetHelpFile(this.backButton, null);
            this.helpProvider.SetHelpPage(this.backButton, null);
            this.backButton.Location = new System.Drawing.Point(254, 326);
            this.backButton.Name = "backButton";
            this.backButton.Size = new System.Drawing.Size(91, 28);
            this.backButton.TabIndex = 12;
            this.backButton.Text = "< &Back";
            this.backButton.UseVisualStyleBackColor = true;
            this.backButton.Click += new System.EventHandler(this.backButton_Click);
            // nextButton
            this.nextButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.nextButton.Enabled = false;
            this.helpProvider.SetHelpFile(this.nextButton, null);
            this.helpProvider.SetHelpPage(this.nextButton, null);
            this.nextButton.Location = new System.Drawing.Point(351, 326);
            this.nextButton.Name = "nextButton";
            this.nextButton.Size = new System.Drawing.Size(91, 28);
            this.nextButton.TabIndex = 13;
            this.nextButton.Text = "&Next >";
            this.nextButton.UseVisualStyleBackColor = true;
            this.nextButton.Click += new System.EventHandler(this.nextButton_Click);
            // wizardPanel3
            this.wizardPanel3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.wizardPanel3.Controls.Add(this.summaryPagePanel);
            this.helpProvider.SetHelpFile(this.wizardPanel3, null);
            this.helpProvider.SetHelpPage(this.wizardPanel3, null);
            this.wizardPanel3.Location = new System.Drawing.Point(0, 0);
            this.wizardPanel3.Name = "wizardPanel3";
            this.wizardPanel3.Size = new System.Drawing.Size(551, 320);
            this.wizardPanel3.TabIndex = 19;
            this.wizardPanel3.Visible = false;
            // summaryPagePanel
            this.summaryPagePanel.Controls.Add(this.summaryPageDescription2);
            this.summaryPagePanel.Controls.Add(this.summaryPageDescription);
            this.summaryPagePanel.Controls.Add(this.summaryPageTitle);
            this.summaryPagePanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.helpProvider.SetHelpFile(this.summaryPagePanel, null);
            this.helpProvider.SetHelpPage(this.summaryPagePanel, null);
            this.summaryPagePanel.Location = new System.Drawing.Point(0, 0);
            this.summaryPagePanel.Name = "summaryPagePanel";
            this.summaryPagePanel.Size = new System.Drawing.Size(551, 291);
            this.summaryPagePanel.TabIndex = 0;
            // summaryPageDescription2
            this.summaryPageDescription2.Dock = System.Windows.Forms.DockStyle.Top;
            this.summaryPageDescription2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.helpProvider.SetHelpFile(this.summaryPageDescription2, "");
            this.helpProvider.SetHelpPage(this.summaryPageDescription2, "");
            this.summaryPageDescription2.Location = new System.Drawing.Point(0, 166);
            this.summaryPageDescription2.Name = "summaryPageDescription2";
            this.summaryPageDescription2.Padding = new System.Windows.Forms.Padding(7, 0, 0, 0);
            this.summaryPageDescription2.Size = new System.Drawing.Size(551, 135);
            this.summaryPageDescription2.TabIndex = 3;
            this.summaryPageDescription2.Text = "To continue, click [Generate...].";
            // summaryPageDescription
            this.summaryPageDescription.Dock = System.Windows.Forms.DockStyle.Top;
            this.summaryPageDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.helpProvider.SetHelpFile(this.summaryPageDescription, null);
            this.helpProvider.SetHelpPage(this.summaryPageDescription, null);
            this.summaryPageDescription.Location = new System.Drawing.Point(0, 23);
            this.summaryPageDescription.Name = "summaryPageDescription";
            this.summaryPageDescription.Padding = new System.Windows.Forms.Padding(7, 4, 0, 0);
            this.summaryPageDescription.Size = new System.Drawing.Size(551, 143);
            this.summaryPageDescription.TabIndex = 1;
            this.summaryPageDescription.Text = resources.GetString("summaryPageDescription.Text");
            // summaryPageTitle
            this.summaryPageTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.summaryPageTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.helpProvider.SetHelpFile(this.summaryPageTitle, null);
            this.helpProvider.SetHelpPage(this.summaryPageTitle, null);
            this.summaryPageTitle.Location = new System.Drawing.Point(0, 0);
            this.summaryPageTitle.Name = "summaryPageTitle";
            this.summaryPageTitle.Size = new System.Drawing.Size(551, 23);
            this.summaryPageTitle.TabIndex = 0;
            this.summaryPageTitle.Text = "Generate State Report";
            this.summaryPageTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // wizardPanelW2T4
            this.wizardPanelW2T4.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.wizardPanelW2T4.Controls.Add(this.W2T4TextPanel);
            this.wizardPanelW2T4.Controls.Add(this.W2T4DescriptionLabel);
            this.wizardPanelW2T4.Controls.Add(this.W2T4DescriptionTextBox);
            this.wizardPanelW2T4.Controls.Add(this.W2T4Label);
            this.wizardPanelW2T4.Controls.Add(this.W2T4ListBox);
            this.helpProvider.SetHelpFile(this.wizardPanelW2T4, null);
            this.helpProvider.SetHelpPage(this.wizardPanelW2T4, null);
            this.wizardPanelW2T4.Location = new System.Drawing.Point(0, 0);
            this.wizardPanelW2T4.Name = "wizardPanelW2T4";
            this.wizardPanelW2T4.Size = new System.Drawing.Size(551, 320);
            this.wizardPanelW2T4.TabIndex = 0;
            this.wizardPanelW2T4.TabStop = true;
            this.wizardPanelW2T4.Visible = false;
            // W2T4TextPanel
            this.W2T4TextPanel.Controls.Add(this.W2T4Description);
            this.W2T4TextPanel.Controls.Add(this.W2T4Title);
            this.W2T4TextPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.helpProvider.SetHelpFile(this.W2T4TextPanel, null);
            this.helpProvider.SetHelpPage(this.W2T4TextPanel, null);
            this.W2T4TextPanel.Location = new System.Drawing.Point(0, 0);
            this.W2T4TextPanel.Name = "W2T4TextPanel";
            this.W2T4TextPanel.Size = new System.Drawing.Size(551, 103);
            this.W2T4TextPanel.TabIndex = 5;
            // W2T4Description
            this.W2T4Description.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.helpProvider.SetHelpFile(this.W2T4Description, null);
            this.helpProvider.SetHelpPage(this.W2T4Description, null);
            this.W2T4Description.Location = new System.Drawing.Point(0, 20);
            this.W2T4Description.Name = "W2T4Description";
            this.W2T4Description.Padding = new System.Windows.Forms.Padding(7, 4, 0, 0);
            this.W2T4Description.Size = new System.Drawing.Size(551, 80);
            this.W2T4Description.TabIndex = 1;
            this.W2T4Description.Text = resources.GetString("W2T4Description.Text");
            // W2T4Title
            this.W2T4Title.Dock = System.Windows.Forms.DockStyle.Top;
            this.W2T4Title.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.helpProvider.SetHelpFile(this.W2T4Title, null);
            this.helpProvider.SetHelpPage(this.W2T4Title, null);
            this.W2T4Title.Location = new System.Drawing.Point(0, 0);
            this.W2T4Title.Name = "W2T4Title";
            this.W2T4Title.Size = new System.Drawing.Size(551, 23);
            this.W2T4Title.TabIndex = 0;
            this.W2T4Title.Text = "W-2 Format Selection";
            this.W2T4Title.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // W2T4DescriptionLabel
            this.W2T4DescriptionLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.W2T4DescriptionLabel.AutoSize = true;
            this.W2T4DescriptionLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.helpProvider.SetHelpFile(this.W2T4DescriptionLabel, null);
            this.helpProvider.SetHelpPage(this.W2T4DescriptionLabel, null);
            this.W2T4DescriptionLabel.Location = new System.Drawing.Point(294, 113);
            this.W2T4DescriptionLabel.Name = "W2T4DescriptionLabel";
            this.W2T4DescriptionLabel.Size = new System.Drawing.Size(69, 15);
            this.W2T4DescriptionLabel.TabIndex = 3;
            this.W2T4DescriptionLabel.Text = "Description";
            // W2T4DescriptionTextBox
            this.W2T4DescriptionTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.W2T4DescriptionTextBox.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.helpProvider.SetHelpFile(this.W2T4DescriptionTextBox, null);
            this.helpProvider.SetHelpPage(this.W2T4DescriptionTextBox, null);
            this.W2T4DescriptionTextBox.Location = new System.Drawing.Point(291, 132);
            this.W2T4DescriptionTextBox.Multiline = true;
            this.W2T4DescriptionTextBox.Name = "W2T4DescriptionTextBox";
            this.W2T4DescriptionTextBox.ReadOnly = true;
            this.W2T4DescriptionTextBox.Size = new System.Drawing.Size(168, 159);
            this.W2T4DescriptionTextBox.TabIndex = 4;
            this.W2T4DescriptionTextBox.TabStop = false;
            // W2T4Label
            this.W2T4Label.AutoSize = true;
            this.W2T4Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.helpProvider.SetHelpFile(this.W2T4Label, null);
            this.helpProvider.SetHelpPage(this.W2T4Label, null);
            this.W2T4Label.Location = new System.Drawing.Point(92, 113);
            this.W2T4Label.Name = "W2T4Label";
            this.W2T4Label.Size = new System.Drawing.Size(73, 15);
            this.W2T4Label.TabIndex = 1;
            this.W2T4Label.Text = "&W2 Formats";
            // W2T4ListBox
            this.W2T4ListBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.W2T4ListBox.FormattingEnabled = true;
            this.helpProvider.SetHelpFile(this.W2T4ListBox, null);
            this.helpProvider.SetHelpPage(this.W2T4ListBox, null);
            this.W2T4ListBox.Location = new System.Drawing.Point(92, 132);
            this.W2T4ListBox.Name = "W2T4ListBox";
            this.W2T4ListBox.Size = new System.Drawing.Size(148, 147);
            this.W2T4ListBox.TabIndex = 2;
            this.W2T4ListBox.SelectedIndexChanged += new System.EventHandler(this.W2ListBox_SelectedIndexChanged);
            // wizardPanelChoice
            this.wizardPanelChoice.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.wizardPanelChoice.Controls.Add(this.choiceHistoryRadioButton);
            this.wizardPanelChoice.Controls.Add(this.choiceNew1099RadioButton);
            this.wizardPanelChoice.Controls.Add(this.choiceTextPanel);
            this.helpProvider.SetHelpFile(this.wizardPanelChoice, null);
            this.helpProvider.SetHelpPage(this.wizardPanelChoice, null);
            this.wizardPanelChoice.Location = new System.Drawing.Point(0, 0);
            this.wizardPanelChoice.Name = "wizardPanelChoice";
            this.wizardPanelChoice.Size = new System.Drawing.Size(551, 320);
            this.wizardPanelChoice.TabIndex = 20;
            this.wizardPanelChoice.Visible = false;
            // choiceHistoryRadioButton
            this.choiceHistoryRadioButton.AutoSize = true;
            this.helpProvider.SetHelpFile(this.choiceHistoryRadioButton, null);
            this.helpProvider.SetHelpPage(this.choiceHistoryRadioButton, null);
            this.choiceHistoryRadioButton.Location = new System.Drawing.Point(213, 187);
            this.choiceHistoryRadioButton.Name = "choiceHistoryRadioButton";
            this.choiceHistoryRadioButton.Size = new System.Drawing.Size(91, 17);
            this.choiceHistoryRadioButton.TabIndex = 6;
            this.choiceHistoryRadioButton.Text = "&Saved reports";
            this.choiceHistoryRadioButton.UseVisualStyleBackColor = true;
            // choiceNew1099RadioButton
            this.choiceNew1099RadioButton.AutoSize = true;
            this.choiceNew1099RadioButton.Checked = true;
            this.helpProvider.SetHelpFile(this.choiceNew1099RadioButton, null);
            this.helpProvider.SetHelpPage(this.choiceNew1099RadioButton, null);
            this.choiceNew1099RadioButton.Location = new System.Drawing.Point(213, 159);
            this.choiceNew1099RadioButton.Name = "choiceNew1099RadioButton";
            this.choiceNew1099RadioButton.Size = new System.Drawing.Size(77, 17);
            this.choiceNew1099RadioButton.TabIndex = 5;
            this.choiceNew1099RadioButton.TabStop = true;
            this.choiceNew1099RadioButton.Text = "Ne&w report";
            this.choiceNew1099RadioButton.UseVisualStyleBackColor = true;
            // choiceTextPanel
            this.choiceTextPanel.Controls.Add(this.choiceDescription);
            this.choiceTextPanel.Controls.Add(this.choicePanelTitle);
            this.choiceTextPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.helpProvider.SetHelpFile(this.choiceTextPanel, null);
            this.helpProvider.SetHelpPage(this.choiceTextPanel, null);
            this.choiceTextPanel.Location = new System.Drawing.Point(0, 0);
            this.choiceTextPanel.Name = "choiceTextPanel";
            this.choiceTextPanel.Size = new System.Drawing.Size(551, 153);
            this.choiceTextPanel.TabIndex = 0;
            // choiceDescription
            this.choiceDescription.Dock = System.Windows.Forms.DockStyle.Top;
            this.choiceDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.helpProvider.SetHelpFile(this.choiceDescription, null);
            this.helpProvider.SetHelpPage(this.choiceDescription, null);
            this.choiceDescription.Location = new System.Drawing.Point(0, 23);
            this.choiceDescription.Name = "choiceDescription";
            this.choiceDescription.Padding = new System.Windows.Forms.Padding(7, 4, 0, 0);
            this.choiceDescription.Size = new System.Drawing.Size(551, 114);
            this.choiceDescription.TabIndex = 1;
            this.choiceDescription.Text = "\r\n\r\n\r\n\r\nSelect whether to create a new report, or view, edit or continue with previously saved reports.  \r\n";
            // choicePanelTitle
            this.choicePanelTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.choicePanelTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.helpProvider.SetHelpFile(this.choicePanelTitle, null);
            this.helpProvider.SetHelpPage(this.choicePanelTitle, null);
            this.choicePanelTitle.Location = new System.Drawing.Point(0, 0);
            this.choicePanelTitle.Name = "choicePanelTitle";
            this.choicePanelTitle.Size = new System.Drawing.Size(551, 23);
            this.choicePanelTitle.TabIndex = 0;
            this.choicePanelTitle.Text = "State eFile and Reporting";
            this.choicePanelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // wizardPanelRunHistory
            this.wizardPanelRunHistory.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.wizardPanelRunHistory.Controls.Add(this.historyFormsLabel);
            this.wizardPanelRunHistory.Controls.Add(this.historyFormsComboBox);
            this.wizardPanelRunHistory.Controls.Add(this.historyFedIDComboBox);
            this.wizardPanelRunHistory.Controls.Add(this.historyFedIDLabel);
            this.wizardPanelRunHistory.Controls.Add(this.runHistoryTextPanel);
            this.helpProvider.SetHelpFile(this.wizardPanelRunHistory, null);
            this.helpProvider.SetHelpPage(this.wizardPanelRunHistory, null);
            this.wizardPanelRunHistory.Location = new System.Drawing.Point(0, 0);
            this.wizardPanelRunHistory.Name = "wizardPanelRunHistory";
            this.wizardPanelRunHistory.Size = new System.Drawing.Size(551, 320);
            this.wizardPanelRunHistory.TabIndex = 21;
            this.wizardPanelRunHistory.Visible = false;
            // historyFormsLabel
            this.historyFormsLabel.AutoSize = true;
            this.helpProvider.SetHelpFile(this.historyFormsLabel, null);
            this.helpProvider.SetHelpPage(this.historyFormsLabel, null);
            this.historyFormsLabel.Location = new System.Drawing.Point(220, 220);
            this.historyFormsLabel.Name = "historyFormsLabel";
            this.historyFormsLabel.Size = new System.Drawing.Size(33, 13);
            this.historyFormsLabel.TabIndex = 1;
            this.historyFormsLabel.Text = "&Form:";
            this.historyFormsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // historyFormsComboBox
            this.historyFormsComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.historyFormsComboBox.FormattingEnabled = true;
            this.helpProvider.SetHelpFile(this.historyFormsComboBox, null);
            this.helpProvider.SetHelpPage(this.historyFormsComboBox, null);
            this.historyFormsComboBox.Location = new System.Drawing.Point(254, 220);
            this.historyFormsComboBox.Name = "historyFormsComboBox";
            this.historyFormsComboBox.Size = new System.Drawing.Size(220, 21);
            this.historyFormsComboBox.TabIndex = 2;
            // historyFedIDComboBox
            this.historyFedIDComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.historyFedIDComboBox.FormattingEnabled = true;
            this.helpProvider.SetHelpFile(this.historyFedIDComboBox, null);
            this.helpProvider.SetHelpPage(this.historyFedIDComboBox, null);
            this.historyFedIDComboBox.Location = new System.Drawing.Point(254, 194);
            this.historyFedIDComboBox.Name = "historyFedIDComboBox";
            this.historyFedIDComboBox.Size = new System.Drawing.Size(121, 21);
            this.historyFedIDComboBox.Sorted = true;
            this.historyFedIDComboBox.TabIndex = 8;
            // historyFedIDLabel
            this.historyFedIDLabel.AutoSize = true;
            this.helpProvider.SetHelpFile(this.historyFedIDLabel, null);
            this.helpProvider.SetHelpPage(this.historyFedIDLabel, null);
            this.historyFedIDLabel.Location = new System.Drawing.Point(149, 194);
            this.historyFedIDLabel.Name = "historyFedIDLabel";
            this.historyFedIDLabel.Size = new System.Drawing.Size(99, 13);
            this.historyFedIDLabel.TabIndex = 7;
            this.historyFedIDLabel.Text = "Federal &ID Number:";
            // runHistoryTextPanel
            this.runHistoryTextPanel.Controls.Add(this.runHistoryDescription);
            this.runHistoryTextPanel.Controls.Add(this.runHistoryTitle);
            this.runHistoryTextPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.helpProvider.SetHelpFile(this.runHistoryTextPanel, null);
            this.helpProvider.SetHelpPage(this.runHistoryTextPanel, null);
            this.runHistoryTextPanel.Location = new System.Drawing.Point(0, 0);
            this.runHistoryTextPanel.Name = "runHistoryTextPanel";
            this.runHistoryTextPanel.Size = new System.Drawing.Size(551, 176);
            this.runHistoryTextPanel.TabIndex = 0;
            // runHistoryDescription
            this.runHistoryDescription.Dock = System.Windows.Forms.DockStyle.Top;
            this.runHistoryDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.helpProvider.SetHelpFile(this.runHistoryDescription, null);
            this.helpProvider.SetHelpPage(this.runHistoryDescription, null);
            this.runHistoryDescription.Location = new System.Drawing.Point(0, 23);
            this.runHistoryDescription.Name = "runHistoryDescription";
            this.runHistoryDescription.Padding = new System.Windows.Forms.Padding(7, 4, 0, 0);
            this.runHistoryDescription.Size = new System.Drawing.Size(551, 133);
            this.runHistoryDescription.TabIndex = 1;
            this.runHistoryDescription.Text = "\r\n\r\n\r\n\r\nTo view, edit or finish a previously saved report, select the Federal ID you used for the saved report and then click [Open].";
            // runHistoryTitle
            this.runHistoryTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.runHistoryTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.helpProvider.SetHelpFile(this.runHistoryTitle, null);
            this.helpProvider.SetHelpPage(this.runHistoryTitle, null);
            this.runHistoryTitle.Location = new System.Drawing.Point(0, 0);
            this.runHistoryTitle.Name = "runHistoryTitle";
            this.runHistoryTitle.Size = new System.Drawing.Size(551, 23);
            this.runHistoryTitle.TabIndex = 0;
            this.runHistoryTitle.Text = "View or Edit Saved Reports";
            this.runHistoryTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // pnlProjectSelection
            this.pnlProjectSelection.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.pnlProjectSelection.Controls.Add(this.panel2);
            this.pnlProjectSelection.Controls.Add(this.grdProjects);
            this.helpProvider.SetHelpFile(this.pnlProjectSelection, null);
            this.helpProvider.SetHelpPage(this.pnlProjectSelection, null);
            this.pnlProjectSelection.Location = new System.Drawing.Point(0, 0);
            this.pnlProjectSelection.Name = "pnlProjectSelection";
            this.pnlProjectSelection.Size = new System.Drawing.Size(540, 320);
            this.pnlProjectSelection.TabIndex = 22;
            this.pnlProjectSelection.Visible = false;
            // panel2
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.lblProjects);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.helpProvider.SetHelpFile(this.panel2, null);
            this.helpProvider.SetHelpPage(this.panel2, null);
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(540, 119);
            this.panel2.TabIndex = 2;
            // label1
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.helpProvider.SetHelpFile(this.label1, null);
            this.helpProvider.SetHelpPage(this.label1, null);
            this.label1.Location = new System.Drawing.Point(0, 23);
            this.label1.Name = "label1";
            this.label1.Padding = new System.Windows.Forms.Padding(7, 4, 0, 0);
            this.label1.Size = new System.Drawing.Size(540, 96);
            this.label1.TabIndex = 1;
            this.label1.Text = resources.GetString("SelectProjects.Text");
            // lblProjects
            this.lblProjects.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblProjects.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.helpProvider.SetHelpFile(this.lblProjects, null);
            this.helpProvider.SetHelpPage(this.lblProjects, null);
            this.lblProjects.Location = new System.Drawing.Point(0, 0);
            this.lblProjects.Name = "lblProjects";
            this.lblProjects.Size = new System.Drawing.Size(540, 23);
            this.lblProjects.TabIndex = 0;
            this.lblProjects.Text = "Projects to Process";
            this.lblProjects.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // grdProjects
            this.grdProjects.AllowUserToAddRows = false;
            this.grdProjects.AllowUserToDeleteRows = false;
            this.grdProjects.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.grdProjects.AutoGenerateColumns = false;
            this.grdProjects.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdProjects.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.JSELECT,
            this.JOB,
            this.JDESC,
            this.JCITY,
            this.JSTATE});
            this.grdProjects.DataSource = this.gridSelectionDataSet;
            this.helpProvider.SetHelpFile(this.grdProjects, null);
            this.helpProvider.SetHelpPage(this.grdProjects, null);
            this.grdProjects.Location = new System.Drawing.Point(4, 125);
            this.grdProjects.Name = "grdProjects";
            this.grdProjects.RowHeadersVisible = false;
            this.grdProjects.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdProjects.Size = new System.Drawing.Size(533, 192);
            this.grdProjects.TabIndex = 1;
            this.grdProjects.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.grdProjects_CellMouseDown);
            this.grdProjects.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.grdProjects_KeyPress);
            // JSELECT
            this.JSELECT.DataPropertyName = "JSELECT";
            this.JSELECT.Frozen = true;
            this.JSELECT.HeaderText = "Select";
            this.JSELECT.Name = "JSELECT";
            this.JSELECT.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.JSELECT.Width = 75;
            // JOB
            this.JOB.DataPropertyName = "JOB";
            this.JOB.HeaderText = "Number";
            this.JOB.Name = "JOB";
            this.JOB.ReadOnly = true;
            this.JOB.Width = 75;
            // JDESC
            this.JDESC.DataPropertyName = "JDESC";
            this.JDESC.HeaderText = "Description";
            this.JDESC.Name = "JDESC";
            this.JDESC.ReadOnly = true;
            this.JDESC.Width = 200;
            // JCITY
            this.JCITY.DataPropertyName = "JCITY";
            this.JCITY.HeaderText = "City";
            this.JCITY.Name = "JCITY";
            this.JCITY.ReadOnly = true;
            // JSTATE
            this.JSTATE.DataPropertyName = "JSTATE";
            this.JSTATE.HeaderText = "State";
            this.JSTATE.Name = "JSTATE";
            this.JSTATE.ReadOnly = true;
            this.JSTATE.Width = 75;
            // dgvPayIds
            this.dgvPayIds.AllowUserToAddRows = false;
            this.dgvPayIds.AllowUserToDeleteRows = false;
            this.dgvPayIds.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.dgvPayIds.AutoGenerateColumns = false;
            this.dgvPayIds.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPayIds.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.PSELECT,
            this.PPAYID,
            this.PDESC});
            this.dgvPayIds.DataSource = this.dsPayIds;
            this.helpProvider.SetHelpFile(this.dgvPayIds, null);
            this.helpProvider.SetHelpPage(this.dgvPayIds, null);
            this.dgvPayIds.Location = new System.Drawing.Point(4, 125);
            this.dgvPayIds.Name = "dgvPayIds";
            this.dgvPayIds.RowHeadersVisible = false;
            this.dgvPayIds.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvPayIds.Size = new System.Drawing.Size(544, 192);
            this.dgvPayIds.TabIndex = 1;
            this.dgvPayIds.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvPayIds_CellMouseDown);
            this.dgvPayIds.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dgvPayIds_KeyPress);
            // PSELECT
            this.PSELECT.DataPropertyName = "PSELECT";
            this.PSELECT.Frozen = true;
            this.PSELECT.HeaderText = "Select";
            this.PSELECT.Name = "PSELECT";
            this.PSELECT.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.PSELECT.Width = 75;
            // PPAYID
            this.PPAYID.DataPropertyName = "PPAYID";
            this.PPAYID.HeaderText = "PayId";
            this.PPAYID.Name = "PPAYID";
            this.PPAYID.ReadOnly = true;
            this.PPAYID.Width = 75;
            // PDESC
            this.PDESC.DataPropertyName = "PDESC";
            this.PDESC.HeaderText = "Description";
            this.PDESC.Name = "PDESC";
            this.PDESC.ReadOnly = true;
            this.PDESC.Width = 400;
            // selectNoneButton
            this.selectNoneButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.helpProvider.SetHelpFile(this.selectNoneButton, null);
            this.helpProvider.SetHelpPage(this.selectNoneButton, null);
            this.selectNoneButton.Location = new System.Drawing.Point(109, 326);
            this.selectNoneButton.Name = "selectNoneButton";
            this.selectNoneButton.Size = new System.Drawing.Size(91, 28);
            this.selectNoneButton.TabIndex = 24;
            this.selectNoneButton.Text = "Select None";
            this.selectNoneButton.UseVisualStyleBackColor = true;
            this.selectNoneButton.Visible = false;
            this.selectNoneButton.Click += new System.EventHandler(this.selectNoneButton_Click);
            // selectAllButton
            this.selectAllButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.helpProvider.SetHelpFile(this.selectAllButton, null);
            this.helpProvider.SetHelpPage(this.selectAllButton, null);
            this.selectAllButton.Location = new System.Drawing.Point(12, 326);
            this.selectAllButton.Name = "selectAllButton";
            this.selectAllButton.Size = new System.Drawing.Size(91, 28);
            this.selectAllButton.TabIndex = 23;
            this.selectAllButton.Text = "Select All";
            this.selectAllButton.UseVisualStyleBackColor = true;
            this.selectAllButton.Visible = false;
            this.selectAllButton.Click += new System.EventHandler(this.selectAllButton_Click);
            // dsPayIds
            this.dsPayIds.DataSetName = "PayIdDataSet";
            // _PersistAatrixWindowState
            this._PersistAatrixWindowState.Form = this;
            this._PersistAatrixWindowState.PersistenceEnabled = true;
            this._PersistAatrixWindowState.SettingsFolderName = "AatrixStateEfile";
            // dataGridView2
            this.dataGridView2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.helpProvider.SetHelpFile(this.dataGridView2, null);
            this.helpProvider.SetHelpPage(this.dataGridView2, null);
            this.dataGridView2.Location = new System.Drawing.Point(166, 159);
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.Size = new System.Drawing.Size(240, 150);
            this.dataGridView2.TabIndex = 10;
            // AatrixSelector
            this.AcceptButton = this.nextButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CloseButton;
            this.ClientSize = new System.Drawing.Size(559, 390);
            this.Controls.Add(this.wizardPanel1);
            this.Controls.Add(this.selectNoneButton);
            this.Controls.Add(this.selectAllButton);
            this.Controls.Add(this.nextButton);
            this.Controls.Add(this.backButton);
            this.Controls.Add(this.LinkToButton);
            this.Controls.Add(this.CloseButton);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.pnlProjectSelection);
            this.Controls.Add(this.wizardPanelPays);
            this.Controls.Add(this.wizardPanelFrequency);
            this.Controls.Add(this.wizardPanelW2T4);
            this.Controls.Add(this.wizardPanelChoice);
            this.Controls.Add(this.wizardPanelRunHistory);
            this.Controls.Add(this.wizardPanel3);
            this.Controls.Add(this.wizardPanel2);
            this.HelpButton = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(567, 424);
            this.Name = "AatrixSelector";
            this.Text = "State eFile and Reporting";
            this.Load += new System.EventHandler(this.AatrixSelector_Load);
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.AatrixSelector_HelpButtonClicked);
            this.Shown += new System.EventHandler(this.AatrixSelector_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AatrixSelector_FormClosing);
            this.PeriodPanel.ResumeLayout(false);
            this.DateRangePanel.ResumeLayout(false);
            this.StateSelectorPanel.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.wizardPanel1.ResumeLayout(false);
            this.wizardPanel1.PerformLayout();
            this.firstPageTextPanel.ResumeLayout(false);
            this.wizardPanelPays.ResumeLayout(false);
            this.paysPageTextPanel.ResumeLayout(false);
            this.wizardPanelFrequency.ResumeLayout(false);
            this.frequencyPageTextPanel.ResumeLayout(false);
            this.wizardPanel2.ResumeLayout(false);
            this.selectionPageTextPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridSelectionDataSet)).EndInit();
            this.wizardPanel3.ResumeLayout(false);
            this.summaryPagePanel.ResumeLayout(false);
            this.wizardPanelW2T4.ResumeLayout(false);
            this.wizardPanelW2T4.PerformLayout();
            this.W2T4TextPanel.ResumeLayout(false);
            this.wizardPanelChoice.ResumeLayout(false);
            this.wizardPanelChoice.PerformLayout();
            this.choiceTextPanel.ResumeLayout(false);
            this.wizardPanelRunHistory.ResumeLayout(false);
            this.wizardPanelRunHistory.PerformLayout();
            this.runHistoryTextPanel.ResumeLayout(false);
            this.pnlProjectSelection.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdProjects)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPayIds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsPayIds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

    }
}
