/*
 * Loads employee data as a DataSet from a service, binds its PREmployee table to an editable grid,
 * and sends the whole DataSet back to the service whenever the page is deactivated. Before
 * binding, the grid's columns are removed and renamed to suit the thread culture. A set of grid
 * agents, wired to each other through a shared WorkingSet, adds clipboard, fill-down, undo, column
 * and validation features. A details dialog edits one employee's pays, deductions, fringes and
 * states in a separate DataSet, and its changes are merged back into the main DataSet by key
 * columns. Deleting grid rows also deletes that employee's rows in the four detail tables.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Sage.AOF;
using Sage.Business.Shared;
using Sage.Data.AOF;
using Sage.Business.AOF;
using Sage.Windows.Forms.CRE.Controls;
using Sage.Windows.Forms.AOF;
using Sage.Windows.Forms.AOF.Design;
using Sage.Windows.Forms.CompositeControls;
using Sage.Windows.Forms.CRE.Payroll.SetupWizard.EmployeeDetailsWizard;
using Sage.Windows.Forms.CRE.Shared;
using Sage.Windows.Forms.CRE.SetupCentral;
using Sage.Windows.Forms.SyncfusionExtensions;
using Sage.Windows.Forms.AOF.STO;
using Syncfusion.Windows.Forms.Grid;

namespace Sage.Windows.Forms.CRE.Payroll.SetupWizard.WizardPages
{
    public class EmployeeSetupWindow : PRWizardBaseElement
    {
        /// <summary>
        /// Appended to a key column name to form the column that holds the key's earlier value in a
        /// details table, such as EPPAYID becoming EPPAYID_ORIGINAL. RowHasOriginalValues and
        /// BuildWhereClause use it to find the existing row in the main DataSet.
        /// </summary>
        private const String ORIGINAL_SUFFIX = "_ORIGINAL";
        /// <summary>
        /// Holds every table this page reads and writes: PREmployee is bound to the grid, and
        /// PREmployeePays, PREmployeeDeductions, PREmployeeFringes and PREmployeeStates are kept in
        /// step by the details and delete handlers. GetPRData only loads data while this is null.
        /// </summary>
        private DataSet				_prData;
        /// <summary>
        /// Stays false until the first OnElementActivate finishes, so only later activations throw
        /// away and reload the data.
        /// </summary>
        private bool				_bActivated;
        /// <summary>
        /// Set once the details dialog has been shown for the row being edited, so OnGridRowLeave
        /// does not open it a second time. Binder_EditModeChanged clears it when editing ends.
        /// </summary>
        private bool                _bAlreadySeenDetails;
        /// <summary>
        /// The six provider fields are filled lazily by the matching properties. They are first
        /// read in the constructor, when the combo cell models are registered.
        /// </summary>
        private IListDataProvider	_prStateProvider;
        private IListDataProvider	_prLocalProvider;
        private IListDataProvider	_prPayIDProvider;
        private IListDataProvider	_prPayGroupProvider;
        private IListDataProvider	_prFederalTaxStatusProvider;
        private IListDataProvider	_prEICTaxStatusProvider;
        /// <summary>
        /// Carries employee IDs from OnGridRowsDeleting to OnGridRowsDeleted, because the deleted
        /// rows are gone by the time the second event runs.
        /// </summary>
        private StringCollection    _deletedEmployeesCollection;
        /// <summary>
        /// Built lazily from the grid columns' mapping names and read by EnforceRequiredFields.
        /// </summary>
        private StringCollection    _requiredFields;
        #region DESIGNGUI 
        		private GridAgentOrganizer _gridAgentOrganizer;
		private GridFacilitiesAgent _gridFacilitiesAgent;
		private GridHelp _gridHelpAgent;
		private AgentControlExtender _agentControlExtender;
		private GridValidationManagerAgent _gridValidationManagerAgent;
		private ControlInitializationAgent _controlInitializationAgent;
		private GridDataBoundGrid _employeeGrid;
		private GridCutCopyPasteAgent _cutCopyPasteAgent;
		private GridFillDownAgent _fillDownAgent;
		private GridFreezeColumnAgent _freezeColumnAgent;
		private GridShowHideColumnAgent _showHideColumnAgent;
		private GridUndoAgent _undoAgent;
		/// <summary>
		/// Shared name-to-object store. Agents look each other up in it by the string names set in
		/// InitializeComponent, such as "EmployeeGridHelp", "ControlColumns" and "RequiredColumns".
		/// </summary>
		private WorkingSet _workingSet;
		private GridColumnSaverAgent _columnSaverAgent;
		private GridColumnIndicatorsAgent _columnIndicatorsAgent;
		private GridBoundColumn EMPID_GridBoundColumn_for__employeeGrid;
		private GridBoundColumn ESSN_GridBoundColumn_for__employeeGrid;
		private GridBoundColumn EGID_GridBoundColumn_for__employeeGrid;
		private GridBoundColumn ESIN_GridBoundColumn_for__employeeGrid;
		private GridBoundColumn EGEND_GridBoundColumn_for__employeeGrid;
		private GridBoundColumn ERES2_GridBoundColumn_for__employeeGrid;
		private GridBoundColumn EWORK2_GridBoundColumn_for__employeeGrid;
		private GridBoundColumn ERES3_GridBoundColumn_for__employeeGrid;
		private GridBoundColumn EWORK3_GridBoundColumn_for__employeeGrid;
		private GridBoundColumn EUSEEMP_GridBoundColumn_for__employeeGrid;
		private GridBoundColumn EWCST_GridBoundColumn_for__employeeGrid;
		private GridBoundColumn EWCCD_GridBoundColumn_for__employeeGrid;
		private GridBoundColumn EFSTAT_GridBoundColumn_for__employeeGrid;
		private GridBoundColumn EEICST_GridBoundColumn_for__employeeGrid;
		private GridBoundColumn EPEX_GridBoundColumn_for__employeeGrid;
		private GridBoundColumn EPAY_GridBoundColumn_for__employeeGrid;
		private GridBoundColumn EPEN_GridBoundColumn_for__employeeGrid;
		private GridBoundColumn EHIRE_GridBoundColumn_for__employeeGrid;
		private GridBoundColumn LASTNAME_GridBoundColumn_for__employeeGrid;
		private GridBoundColumn FIRSTNAME_GridBoundColumn_for__employeeGrid;
		private GridBoundColumn SUFFIX_GridBoundColumn_for__employeeGrid;
		private GridBoundColumn EPGID_GridBoundColumn_for__employeeGrid;
		private ColumnHelp EMPID_ColumnHelp;
		private ColumnHelp ESSN_ColumnHelp;
		private ColumnHelp EGEND_ColumnHelp;
		private ColumnHelp ERES2_ColumnHelp;
		private ColumnHelp EWORK2_ColumnHelp;
		private ColumnHelp ERES3_ColumnHelp;
		private ColumnHelp EWORK3_ColumnHelp;
		private ColumnHelp EUSEEMP_ColumnHelp;
		private ColumnHelp EWCST_ColumnHelp;
		private ColumnHelp EWCCD_ColumnHelp;
		private ColumnHelp EFSTAT_ColumnHelp;
		private ColumnHelp EEICST_ColumnHelp;
		private ColumnHelp EPEX_ColumnHelp;
		private ColumnHelp EPAY_ColumnHelp;
		private ColumnHelp EPEN_ColumnHelp;
		private ColumnHelp EHIRE_ColumnHelp;
		private ColumnHelp EPGID_ColumnHelp;
		private ColumnHelp EGID_ColumnHelp;
		private ColumnHelp ESIN_ColumnHelp;
		private GridRowCommandsAgent _gridRowCommandsAgent;
		private DataEntryTipControl _informationTipControl;
		private Button _employeeDetailsButton;
		private CustomDescriptionReplacer _customDescriptionReplacer;
		private CutCopyPasteInfoControl _cutCopyPasteInfoControl;
		private Label _instructions;
		private System.ComponentModel.IContainer components;

#endregion

        #region GENERATION

        #region COMPONENT_CONSTRUCTION
        /// <summary>
        /// The order matters: InitializeComponent must create the grid, columns and agents before
        /// any of them are configured here.
        /// </summary>
        public EmployeeSetupWindow(object oWorkingSet) : base(oWorkingSet) 
        {
            InitializeComponent();

            // Applied to the grid model after InitializeComponent, so it takes precedence over the
            // designer's AllowDragSelectedCols = true on the grid control.
            _employeeGrid.Model.Options.AllowDragSelectedCols = false;

            Description = TextService.GetText( "//TextResources/EmployeesPage/Description" );

            // Each key must match a CellType string set in InitializeComponent. "PRState", for
            // example, serves the ERES2, EWORK2 and EWCST columns. Reading the provider properties
            // here is what creates the provider instances.
            _employeeGrid.Model.CellModels.Add( "PRState",			 new ComboBoxExt1GridCellModel(	_employeeGrid.Model, _workingSet, _controlInitializationAgent.InstanceName, PRStateProvider) );
            _employeeGrid.Model.CellModels.Add( "PRLocal",			 new ComboBoxExt1GridCellModel(	_employeeGrid.Model, _workingSet, _controlInitializationAgent.InstanceName, PRLocalProvider) );
            _employeeGrid.Model.CellModels.Add( "PRPayGroup",		 new ComboBoxExt1GridCellModel(	_employeeGrid.Model, _workingSet, _controlInitializationAgent.InstanceName, PRPayGroupProvider) );
            _employeeGrid.Model.CellModels.Add( "PRPayID",	 		 new ComboBoxExt1GridCellModel(	_employeeGrid.Model, _workingSet, _controlInitializationAgent.InstanceName, PRPayIDProvider) );
            _employeeGrid.Model.CellModels.Add( "FederalTaxStatus",  new ComboBoxExt1GridCellModel( _employeeGrid.Model, _workingSet, _controlInitializationAgent.InstanceName, PRFederalTaxStatusProvider));
            _employeeGrid.Model.CellModels.Add( "EICTaxStatus",		 new ComboBoxExt1GridCellModel( _employeeGrid.Model, _workingSet, _controlInitializationAgent.InstanceName, PREICTaxStatusProvider));
            // These two keys back the ESSN/ESIN masked columns and the EPEX numeric column.
            _employeeGrid.Model.CellModels.Add( "FormattedTextBox",  new FormattedTextBoxGridCellModel	(_employeeGrid.Model) );
            _employeeGrid.Model.CellModels.Add( "NumericEdit",		 new NumericEditCellModel			(_employeeGrid.Model) );

            // Six columns get a custom-properties tag that their combo cell model reads. The
            // flag's meaning is defined by ComboBoxExt1CustomProperties.
            ERES2_GridBoundColumn_for__employeeGrid.Tag = new ComboBoxExt1CustomProperties(true);
            ERES3_GridBoundColumn_for__employeeGrid.Tag = new ComboBoxExt1CustomProperties(true);
            EWORK3_GridBoundColumn_for__employeeGrid.Tag = new ComboBoxExt1CustomProperties(true);
            EWCST_GridBoundColumn_for__employeeGrid.Tag = new ComboBoxExt1CustomProperties(true);
            EEICST_GridBoundColumn_for__employeeGrid.Tag = new ComboBoxExt1CustomProperties(true);
            EPAY_GridBoundColumn_for__employeeGrid.Tag = new ComboBoxExt1CustomProperties(true);

            // The facilities agent is configured with GridHelp = "EmployeeGridHelp", so this entry
            // must be added before the agents activate.
            _workingSet.AddValue("EmployeeGridHelp", _gridHelpAgent);
            _workingSet.AddValue("SettingsCoordinator", SettingsCoordinator);
            _workingSet.AddValue("TextService", TextService);

            _informationTipControl.SetHoverTipText(Sage.Business.CRE.GlobalUtilities.ReplaceCustomTokens(TextService.GetText("//TextResources/EmployeesPage/ShowMeHowHoverTip")));
            // The tip opens a page in a help file from the setup support folder. The page name is
            // chosen per culture and then passed through the custom-description replacement.
            _informationTipControl.TipWindowFilePath = Path.Combine(Sage.Business.CRE.SetupCentral.ConfigurationService.SetupCentralSupportingFilesFolder, "PRSetup.chm");
            _informationTipControl.TipWindowHelpPage = GetCHMCustomDescriptionReplacementURL(GetCultureSpecificFileName("EmployeeSetupTips.htm"));

            // The designer stores a resource key in the label text, and this line replaces that
            // key with the localized text.
            _instructions.Text = TextService.GetText(_instructions.Text);
        }

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The organizer and initialization agent are disposed here as well as the components
			// container.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
				if(_gridAgentOrganizer != null)
					_gridAgentOrganizer.Dispose();
				if(_controlInitializationAgent != null)
					_controlInitializationAgent.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this._employeeGrid = new Syncfusion.Windows.Forms.Grid.GridDataBoundGrid();
			this.EMPID_GridBoundColumn_for__employeeGrid = new Syncfusion.Windows.Forms.Grid.GridBoundColumn();
			this.LASTNAME_GridBoundColumn_for__employeeGrid = new Syncfusion.Windows.Forms.Grid.GridBoundColumn();
			this.FIRSTNAME_GridBoundColumn_for__employeeGrid = new Syncfusion.Windows.Forms.Grid.GridBoundColumn();
			this.SUFFIX_GridBoundColumn_for__employeeGrid = new Syncfusion.Windows.Forms.Grid.GridBoundColumn();
			this.EGEND_GridBoundColumn_for__employeeGrid = new Syncfusion.Windows.Forms.Grid.GridBoundColumn();
			this.ESSN_GridBoundColumn_for__employeeGrid = new Syncfusion.Windows.Forms.Grid.GridBoundColumn();
			this.EGID_GridBoundColumn_for__employeeGrid = new Syncfusion.Windows.Forms.Grid.GridBoundColumn();
			this.ESIN_GridBoundColumn_for__employeeGrid = new Syncfusion.Windows.Forms.Grid.GridBoundColumn();
			this.EPGID_GridBoundColumn_for__employeeGrid = new Syncfusion.Windows.Forms.Grid.GridBoundColumn();
			this.ERES2_GridBoundColumn_for__employeeGrid = new Syncfusion.Windows.Forms.Grid.GridBoundColumn();
			this.ERES3_GridBoundColumn_for__employeeGrid = new Syncfusion.Windows.Forms.Grid.GridBoundColumn();
			this.EWORK2_GridBoundColumn_for__employeeGrid = new Syncfusion.Windows.Forms.Grid.GridBoundColumn();
			this.EWORK3_GridBoundColumn_for__employeeGrid = new Syncfusion.Windows.Forms.Grid.GridBoundColumn();
			this.EUSEEMP_GridBoundColumn_for__employeeGrid = new Syncfusion.Windows.Forms.Grid.GridBoundColumn();
			this.EWCST_GridBoundColumn_for__employeeGrid = new Syncfusion.Windows.Forms.Grid.GridBoundColumn();
			this.EWCCD_GridBoundColumn_for__employeeGrid = new Syncfusion.Windows.Forms.Grid.GridBoundColumn();
			this.EFSTAT_GridBoundColumn_for__employeeGrid = new Syncfusion.Windows.Forms.Grid.GridBoundColumn();
			this.EEICST_GridBoundColumn_for__employeeGrid = new Syncfusion.Windows.Forms.Grid.GridBoundColumn();
			this.EPEX_GridBoundColumn_for__employeeGrid = new Syncfusion.Windows.Forms.Grid.GridBoundColumn();
			this.EPAY_GridBoundColumn_for__employeeGrid = new Syncfusion.Windows.Forms.Grid.GridBoundColumn();
			this.EPEN_GridBoundColumn_for__employeeGrid = new Syncfusion.Windows.Forms.Grid.GridBoundColumn();
			this.EHIRE_GridBoundColumn_for__employeeGrid = new Syncfusion.Windows.Forms.Grid.GridBoundColumn();
			this._gridAgentOrganizer = new Sage.Windows.Forms.AOF.Design.GridAgentOrganizer(this.components);
			this._gridFacilitiesAgent = new Sage.Windows.Forms.AOF.GridFacilitiesAgent();
			this._cutCopyPasteAgent = new Sage.Windows.Forms.AOF.GridCutCopyPasteAgent();
			this._fillDownAgent = new Sage.Windows.Forms.AOF.GridFillDownAgent();
			this._undoAgent = new Sage.Windows.Forms.AOF.GridUndoAgent();
			this._freezeColumnAgent = new Sage.Windows.Forms.AOF.GridFreezeColumnAgent();
			this._showHideColumnAgent = new Sage.Windows.Forms.AOF.GridShowHideColumnAgent();
			this._gridRowCommandsAgent = new Sage.Windows.Forms.AOF.GridRowCommandsAgent();
			this._columnSaverAgent = new Sage.Windows.Forms.AOF.GridColumnSaverAgent();
			this._columnIndicatorsAgent = new Sage.Windows.Forms.AOF.GridColumnIndicatorsAgent();
			this._gridValidationManagerAgent = new Sage.Windows.Forms.AOF.GridValidationManagerAgent();
			this._workingSet = new Sage.AOF.WorkingSet();
			this._gridHelpAgent = new Sage.Windows.Forms.AOF.GridHelp();
			this.EMPID_ColumnHelp = new Sage.Windows.Forms.AOF.ColumnHelp();
			this.ESSN_ColumnHelp = new Sage.Windows.Forms.AOF.ColumnHelp();
			this.EGID_ColumnHelp = new Sage.Windows.Forms.AOF.ColumnHelp();
			this.ESIN_ColumnHelp = new Sage.Windows.Forms.AOF.ColumnHelp();
			this.EGEND_ColumnHelp = new Sage.Windows.Forms.AOF.ColumnHelp();
			this.ERES2_ColumnHelp = new Sage.Windows.Forms.AOF.ColumnHelp();
			this.EWORK2_ColumnHelp = new Sage.Windows.Forms.AOF.ColumnHelp();
			this.ERES3_ColumnHelp = new Sage.Windows.Forms.AOF.ColumnHelp();
			this.EWORK3_ColumnHelp = new Sage.Windows.Forms.AOF.ColumnHelp();
			this.EUSEEMP_ColumnHelp = new Sage.Windows.Forms.AOF.ColumnHelp();
			this.EWCST_ColumnHelp = new Sage.Windows.Forms.AOF.ColumnHelp();
			this.EWCCD_ColumnHelp = new Sage.Windows.Forms.AOF.ColumnHelp();
			this.EFSTAT_ColumnHelp = new Sage.Windows.Forms.AOF.ColumnHelp();
			this.EEICST_ColumnHelp = new Sage.Windows.Forms.AOF.ColumnHelp();
			this.EPEX_ColumnHelp = new Sage.Windows.Forms.AOF.ColumnHelp();
			this.EPAY_ColumnHelp = new Sage.Windows.Forms.AOF.ColumnHelp();
			this.EPEN_ColumnHelp = new Sage.Windows.Forms.AOF.ColumnHelp();
			this.EHIRE_ColumnHelp = new Sage.Windows.Forms.AOF.ColumnHelp();
			this.EPGID_ColumnHelp = new Sage.Windows.Forms.AOF.ColumnHelp();
			this._agentControlExtender = new Sage.Windows.Forms.AOF.AgentControlExtender();
			this._informationTipControl = new Sage.Windows.Forms.CompositeControls.DataEntryTipControl();
			this._employeeDetailsButton = new System.Windows.Forms.Button();
			this._cutCopyPasteInfoControl = new Sage.Windows.Forms.CRE.SetupCentral.CutCopyPasteInfoControl();
			this._instructions = new System.Windows.Forms.Label();
			this._controlInitializationAgent = new Sage.Windows.Forms.AOF.STO.ControlInitializationAgent();
			this._customDescriptionReplacer = new Sage.Windows.Forms.CRE.Shared.CustomDescriptionReplacer(this.components);

			((System.ComponentModel.ISupportInitialize)(this._employeeGrid)).BeginInit();			((System.ComponentModel.ISupportInitialize)(this._gridAgentOrganizer)).BeginInit();			((System.ComponentModel.ISupportInitialize)(this._agentControlExtender)).BeginInit();			this.SuspendLayout();
			// 
			// _employeeGrid
			// 
			this._employeeGrid.AllowDragSelectedCols = true;
			this._employeeGrid.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
			this._agentControlExtender.SetColumnName(this._employeeGrid, null);
			this._employeeGrid.ControllerOptions = ((Syncfusion.Windows.Forms.Grid.GridControllerOptions)((((Syncfusion.Windows.Forms.Grid.GridControllerOptions.ClickCells | Syncfusion.Windows.Forms.Grid.GridControllerOptions.DragSelectRowOrColumn) 
				| Syncfusion.Windows.Forms.Grid.GridControllerOptions.SelectCells) 
				| Syncfusion.Windows.Forms.Grid.GridControllerOptions.ResizeCells) 
				| Syncfusion.Windows.Forms.Grid.GridControllerOptions.DragColumnHeader));
			this._employeeGrid.GridBoundColumns.AddRange(new Syncfusion.Windows.Forms.Grid.GridBoundColumn[] {
																												  this.EMPID_GridBoundColumn_for__employeeGrid,
																												  this.LASTNAME_GridBoundColumn_for__employeeGrid,
																												  this.FIRSTNAME_GridBoundColumn_for__employeeGrid,
																												  this.SUFFIX_GridBoundColumn_for__employeeGrid,
																												  this.EGEND_GridBoundColumn_for__employeeGrid,
																												  this.ESSN_GridBoundColumn_for__employeeGrid,
																												  this.EGID_GridBoundColumn_for__employeeGrid,
																												  this.ESIN_GridBoundColumn_for__employeeGrid,
																												  this.EPGID_GridBoundColumn_for__employeeGrid,
																												  this.ERES2_GridBoundColumn_for__employeeGrid,
																												  this.ERES3_GridBoundColumn_for__employeeGrid,
																												  this.EWORK2_GridBoundColumn_for__employeeGrid,
																												  this.EWORK3_GridBoundColumn_for__employeeGrid,
																												  this.EUSEEMP_GridBoundColumn_for__employeeGrid,
																												  this.EWCST_GridBoundColumn_for__employeeGrid,
																												  this.EWCCD_GridBoundColumn_for__employeeGrid,
																												  this.EFSTAT_GridBoundColumn_for__employeeGrid,
																												  this.EEICST_GridBoundColumn_for__employeeGrid,
																												  this.EPEX_GridBoundColumn_for__employeeGrid,
																												  this.EPAY_GridBoundColumn_for__employeeGrid,
																												  this.EPEN_GridBoundColumn_for__employeeGrid,
																												  this.EHIRE_GridBoundColumn_for__employeeGrid});
			this._employeeGrid.Location = new System.Drawing.Point(0, 72);
			this._agentControlExtender.SetMappingName(this._employeeGrid, null);
			this._employeeGrid.Name = "_employeeGrid";
			this._employeeGrid.OptimizeInsertRemoveCells = true;
			this._employeeGrid.ShowCurrentCellBorderBehavior = Syncfusion.Windows.Forms.Grid.GridShowCurrentCellBorder.GrayWhenLostFocus;
			this._employeeGrid.Size = new System.Drawing.Size(504, 232);
			this._employeeGrid.SortBehavior = Syncfusion.Windows.Forms.Grid.GridSortBehavior.DoubleClick;
			this._agentControlExtender.SetSourceTableName(this._employeeGrid, "PRM_MASTER_EMPLOYEE");
			this._employeeGrid.TabIndex = 0;
			this._agentControlExtender.SetTableName(this._employeeGrid, "PREmployee");
			this._employeeGrid.Text = "gridDataBoundGrid1";
			this._employeeGrid.UseListChangedEvent = true;
			this._employeeGrid.CurrentCellMoved += new Syncfusion.Windows.Forms.Grid.GridCurrentCellMovedEventHandler(this.GridCurrentCellMoved);
			this._employeeGrid.MouseUp += new System.Windows.Forms.MouseEventHandler(this.GridMouseUp);
			this._employeeGrid.RowLeave += new Syncfusion.Windows.Forms.Grid.GridRowEventHandler(this.OnGridRowLeave);
			this._employeeGrid.RowsDeleting += new Syncfusion.Windows.Forms.Grid.GridRowRangeEventHandler(this.OnGridRowsDeleting);
			this._employeeGrid.RowsDeleted += new Syncfusion.Windows.Forms.Grid.GridRowRangeEventHandler(this.OnGridRowsDeleted);
			// 
			// EMPID_GridBoundColumn_for__employeeGrid
			// 
			this.EMPID_GridBoundColumn_for__employeeGrid.HeaderText = "%28I";
			this.EMPID_GridBoundColumn_for__employeeGrid.MappingName = "EMPID";
			this.EMPID_GridBoundColumn_for__employeeGrid.StyleInfo.AutoSize = true;
			this.EMPID_GridBoundColumn_for__employeeGrid.StyleInfo.CellType = "TextBox";
			this.EMPID_GridBoundColumn_for__employeeGrid.StyleInfo.CellValueType = typeof(System.String);
			this.EMPID_GridBoundColumn_for__employeeGrid.StyleInfo.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.EMPID_GridBoundColumn_for__employeeGrid.StyleInfo.ReadOnly = false;
			this.EMPID_GridBoundColumn_for__employeeGrid.StyleInfo.StrictValueType = true;
			this.EMPID_GridBoundColumn_for__employeeGrid.StyleInfo.WrapText = false;
			// 
			// LASTNAME_GridBoundColumn_for__employeeGrid
			// 
			this.LASTNAME_GridBoundColumn_for__employeeGrid.HeaderText = "Last Name";
			this.LASTNAME_GridBoundColumn_for__employeeGrid.MappingName = "LASTNAME";
			// 
			// FIRSTNAME_GridBoundColumn_for__employeeGrid
			// 
			this.FIRSTNAME_GridBoundColumn_for__employeeGrid.HeaderText = "First Name";
			this.FIRSTNAME_GridBoundColumn_for__employeeGrid.MappingName = "FIRSTNAME";
			// 
			// SUFFIX_GridBoundColumn_for__employeeGrid
			// 
			this.SUFFIX_GridBoundColumn_for__employeeGrid.HeaderText = "Suffix";
			this.SUFFIX_GridBoundColumn_for__employeeGrid.MappingName = "SUFFIX";
			// 
			// EGEND_GridBoundColumn_for__employeeGrid
			// 
			this.EGEND_GridBoundColumn_for__employeeGrid.HeaderText = "Gender";
			this.EGEND_GridBoundColumn_for__employeeGrid.MappingName = "EGEND";
			this.EGEND_GridBoundColumn_for__employeeGrid.StyleInfo.AutoSize = true;
			this.EGEND_GridBoundColumn_for__employeeGrid.StyleInfo.CellType = "ComboBox";
			this.EGEND_GridBoundColumn_for__employeeGrid.StyleInfo.CellValueType = typeof(System.Int16);
			this.EGEND_GridBoundColumn_for__employeeGrid.StyleInfo.DropDownStyle = Syncfusion.Windows.Forms.Grid.GridDropDownStyle.Exclusive;
			this.EGEND_GridBoundColumn_for__employeeGrid.StyleInfo.ReadOnly = false;
			this.EGEND_GridBoundColumn_for__employeeGrid.StyleInfo.StrictValueType = true;
			this.EGEND_GridBoundColumn_for__employeeGrid.StyleInfo.WrapText = false;
			// 
			// ESSN_GridBoundColumn_for__employeeGrid
			// 
			this.ESSN_GridBoundColumn_for__employeeGrid.HeaderText = "Social Security Number";
			this.ESSN_GridBoundColumn_for__employeeGrid.MappingName = "ESSN";
			this.ESSN_GridBoundColumn_for__employeeGrid.StyleInfo.AutoSize = true;
			this.ESSN_GridBoundColumn_for__employeeGrid.StyleInfo.CellType = "FormattedTextBox";
			this.ESSN_GridBoundColumn_for__employeeGrid.StyleInfo.CellValueType = null;
			this.ESSN_GridBoundColumn_for__employeeGrid.StyleInfo.Description = "social security number";
			this.ESSN_GridBoundColumn_for__employeeGrid.StyleInfo.Format = "";
			this.ESSN_GridBoundColumn_for__employeeGrid.StyleInfo.MaskEdit.ClipMode = Syncfusion.Windows.Forms.Tools.ClipModes.IncludeLiterals;
			this.ESSN_GridBoundColumn_for__employeeGrid.StyleInfo.MaskEdit.Mask = "###-##-####";
			this.ESSN_GridBoundColumn_for__employeeGrid.StyleInfo.MaskEdit.UsageMode = Syncfusion.Windows.Forms.Tools.MaskedUsageMode.IncludeLiterals;
			this.ESSN_GridBoundColumn_for__employeeGrid.StyleInfo.ReadOnly = false;
			this.ESSN_GridBoundColumn_for__employeeGrid.StyleInfo.StrictValueType = false;
			this.ESSN_GridBoundColumn_for__employeeGrid.StyleInfo.WrapText = false;
			// 
			// EGID_GridBoundColumn_for__employeeGrid
			// 
			this.EGID_GridBoundColumn_for__employeeGrid.HeaderText = "Tax File Number";
			this.EGID_GridBoundColumn_for__employeeGrid.MappingName = "EGID";
			this.EGID_GridBoundColumn_for__employeeGrid.StyleInfo.AutoSize = true;
			this.EGID_GridBoundColumn_for__employeeGrid.StyleInfo.CellType = "TextBox";
			this.EGID_GridBoundColumn_for__employeeGrid.StyleInfo.CellValueType = typeof(System.String);
			this.EGID_GridBoundColumn_for__employeeGrid.StyleInfo.ReadOnly = false;
			this.EGID_GridBoundColumn_for__employeeGrid.StyleInfo.StrictValueType = true;
			this.EGID_GridBoundColumn_for__employeeGrid.StyleInfo.WrapText = false;
			// 
			// ESIN_GridBoundColumn_for__employeeGrid
			// 
			this.ESIN_GridBoundColumn_for__employeeGrid.HeaderText = "Social Insurance No.";
			this.ESIN_GridBoundColumn_for__employeeGrid.MappingName = "ESIN";
			this.ESIN_GridBoundColumn_for__employeeGrid.StyleInfo.AutoSize = true;
			this.ESIN_GridBoundColumn_for__employeeGrid.StyleInfo.CellType = "FormattedTextBox";
			this.ESIN_GridBoundColumn_for__employeeGrid.StyleInfo.CellValueType = null;
			this.ESIN_GridBoundColumn_for__employeeGrid.StyleInfo.Description = "social insurance number";
			this.ESIN_GridBoundColumn_for__employeeGrid.StyleInfo.Format = "";
			this.ESIN_GridBoundColumn_for__employeeGrid.StyleInfo.MaskEdit.Mask = "### ### ###;###-###-###";
			this.ESIN_GridBoundColumn_for__employeeGrid.StyleInfo.ReadOnly = false;
			this.ESIN_GridBoundColumn_for__employeeGrid.StyleInfo.StrictValueType = true;
			this.ESIN_GridBoundColumn_for__employeeGrid.StyleInfo.WrapText = false;
			// 
			// EPGID_GridBoundColumn_for__employeeGrid
			// 
			this.EPGID_GridBoundColumn_for__employeeGrid.HeaderText = "Pay Group";
			this.EPGID_GridBoundColumn_for__employeeGrid.MappingName = "EPGID";
			this.EPGID_GridBoundColumn_for__employeeGrid.StyleInfo.CellType = "PRPayGroup";
			this.EPGID_GridBoundColumn_for__employeeGrid.StyleInfo.CellValueType = typeof(System.String);
			this.EPGID_GridBoundColumn_for__employeeGrid.StyleInfo.DropDownStyle = Syncfusion.Windows.Forms.Grid.GridDropDownStyle.Exclusive;
			// 
			// ERES2_GridBoundColumn_for__employeeGrid
			// 
			this.ERES2_GridBoundColumn_for__employeeGrid.HeaderText = "Resident %53";
			this.ERES2_GridBoundColumn_for__employeeGrid.MappingName = "ERES2";
			this.ERES2_GridBoundColumn_for__employeeGrid.StyleInfo.AutoSize = true;
			this.ERES2_GridBoundColumn_for__employeeGrid.StyleInfo.CellType = "PRState";
			this.ERES2_GridBoundColumn_for__employeeGrid.StyleInfo.CellValueType = typeof(System.String);
			this.ERES2_GridBoundColumn_for__employeeGrid.StyleInfo.DropDownStyle = Syncfusion.Windows.Forms.Grid.GridDropDownStyle.Exclusive;
			this.ERES2_GridBoundColumn_for__employeeGrid.StyleInfo.ReadOnly = false;
			this.ERES2_GridBoundColumn_for__employeeGrid.StyleInfo.StrictValueType = true;
			this.ERES2_GridBoundColumn_for__employeeGrid.StyleInfo.WrapText = false;
			// 
			// ERES3_GridBoundColumn_for__employeeGrid
			// 
			this.ERES3_GridBoundColumn_for__employeeGrid.HeaderText = "Resident %49";
			this.ERES3_GridBoundColumn_for__employeeGrid.MappingName = "ERES3";
			this.ERES3_GridBoundColumn_for__employeeGrid.StyleInfo.AutoSize = true;
			this.ERES3_GridBoundColumn_for__employeeGrid.StyleInfo.CellType = "PRLocal";
			this.ERES3_GridBoundColumn_for__employeeGrid.StyleInfo.CellValueType = typeof(System.String);
			this.ERES3_GridBoundColumn_for__employeeGrid.StyleInfo.DropDownStyle = Syncfusion.Windows.Forms.Grid.GridDropDownStyle.Exclusive;
			this.ERES3_GridBoundColumn_for__employeeGrid.StyleInfo.ReadOnly = false;
			this.ERES3_GridBoundColumn_for__employeeGrid.StyleInfo.StrictValueType = true;
			this.ERES3_GridBoundColumn_for__employeeGrid.StyleInfo.WrapText = false;
			// 
			// EWORK2_GridBoundColumn_for__employeeGrid
			// 
			this.EWORK2_GridBoundColumn_for__employeeGrid.HeaderText = "Work %53";
			this.EWORK2_GridBoundColumn_for__employeeGrid.MappingName = "EWORK2";
			this.EWORK2_GridBoundColumn_for__employeeGrid.StyleInfo.AutoSize = true;
			this.EWORK2_GridBoundColumn_for__employeeGrid.StyleInfo.CellType = "PRState";
			this.EWORK2_GridBoundColumn_for__employeeGrid.StyleInfo.CellValueType = typeof(System.String);
			this.EWORK2_GridBoundColumn_for__employeeGrid.StyleInfo.DropDownStyle = Syncfusion.Windows.Forms.Grid.GridDropDownStyle.Exclusive;
			this.EWORK2_GridBoundColumn_for__employeeGrid.StyleInfo.ReadOnly = false;
			this.EWORK2_GridBoundColumn_for__employeeGrid.StyleInfo.StrictValueType = true;
			this.EWORK2_GridBoundColumn_for__employeeGrid.StyleInfo.WrapText = false;
			// 
			// EWORK3_GridBoundColumn_for__employeeGrid
			// 
			this.EWORK3_GridBoundColumn_for__employeeGrid.HeaderText = "Work %49";
			this.EWORK3_GridBoundColumn_for__employeeGrid.MappingName = "EWORK3";
			this.EWORK3_GridBoundColumn_for__employeeGrid.StyleInfo.AutoSize = true;
			this.EWORK3_GridBoundColumn_for__employeeGrid.StyleInfo.CellType = "PRLocal";
			this.EWORK3_GridBoundColumn_for__employeeGrid.StyleInfo.CellValueType = typeof(System.String);
			this.EWORK3_GridBoundColumn_for__employeeGrid.StyleInfo.DropDownStyle = Syncfusion.Windows.Forms.Grid.GridDropDownStyle.Exclusive;
			this.EWORK3_GridBoundColumn_for__employeeGrid.StyleInfo.ReadOnly = false;
			this.EWORK3_GridBoundColumn_for__employeeGrid.StyleInfo.StrictValueType = true;
			this.EWORK3_GridBoundColumn_for__employeeGrid.StyleInfo.WrapText = false;
			// 
			// EUSEEMP_GridBoundColumn_for__employeeGrid
			// 
			this.EUSEEMP_GridBoundColumn_for__employeeGrid.HeaderText = "Use Employee Work %53I / %49I";
			this.EUSEEMP_GridBoundColumn_for__employeeGrid.MappingName = "EUSEEMP";
			this.EUSEEMP_GridBoundColumn_for__employeeGrid.StyleInfo.AutoSize = true;
			this.EUSEEMP_GridBoundColumn_for__employeeGrid.StyleInfo.CellType = "CheckBox";
			this.EUSEEMP_GridBoundColumn_for__employeeGrid.StyleInfo.CellValueType = typeof(System.Boolean);
			this.EUSEEMP_GridBoundColumn_for__employeeGrid.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
			this.EUSEEMP_GridBoundColumn_for__employeeGrid.StyleInfo.ReadOnly = false;
			this.EUSEEMP_GridBoundColumn_for__employeeGrid.StyleInfo.StrictValueType = true;
			this.EUSEEMP_GridBoundColumn_for__employeeGrid.StyleInfo.WrapText = false;
			// 
			// EWCST_GridBoundColumn_for__employeeGrid
			// 
			this.EWCST_GridBoundColumn_for__employeeGrid.HeaderText = "Workers\' Comp %53";
			this.EWCST_GridBoundColumn_for__employeeGrid.MappingName = "EWCST";
			this.EWCST_GridBoundColumn_for__employeeGrid.StyleInfo.AutoSize = true;
			this.EWCST_GridBoundColumn_for__employeeGrid.StyleInfo.CellType = "PRState";
			this.EWCST_GridBoundColumn_for__employeeGrid.StyleInfo.CellValueType = typeof(System.String);
			this.EWCST_GridBoundColumn_for__employeeGrid.StyleInfo.DropDownStyle = Syncfusion.Windows.Forms.Grid.GridDropDownStyle.Exclusive;
			this.EWCST_GridBoundColumn_for__employeeGrid.StyleInfo.ReadOnly = false;
			this.EWCST_GridBoundColumn_for__employeeGrid.StyleInfo.StrictValueType = true;
			this.EWCST_GridBoundColumn_for__employeeGrid.StyleInfo.WrapText = false;
			// 
			// EWCCD_GridBoundColumn_for__employeeGrid
			// 
			this.EWCCD_GridBoundColumn_for__employeeGrid.HeaderText = "WC Code";
			this.EWCCD_GridBoundColumn_for__employeeGrid.MappingName = "EWCCD";
			this.EWCCD_GridBoundColumn_for__employeeGrid.StyleInfo.AutoSize = true;
			this.EWCCD_GridBoundColumn_for__employeeGrid.StyleInfo.CellType = "TextBox";
			this.EWCCD_GridBoundColumn_for__employeeGrid.StyleInfo.CellValueType = typeof(System.String);
			this.EWCCD_GridBoundColumn_for__employeeGrid.StyleInfo.ReadOnly = false;
			this.EWCCD_GridBoundColumn_for__employeeGrid.StyleInfo.StrictValueType = true;
			this.EWCCD_GridBoundColumn_for__employeeGrid.StyleInfo.WrapText = false;
			// 
			// EFSTAT_GridBoundColumn_for__employeeGrid
			// 
			this.EFSTAT_GridBoundColumn_for__employeeGrid.HeaderText = "Filing %77";
			this.EFSTAT_GridBoundColumn_for__employeeGrid.MappingName = "EFSTAT";
			this.EFSTAT_GridBoundColumn_for__employeeGrid.StyleInfo.AutoSize = true;
			this.EFSTAT_GridBoundColumn_for__employeeGrid.StyleInfo.CellType = "FederalTaxStatus";
			this.EFSTAT_GridBoundColumn_for__employeeGrid.StyleInfo.CellValueType = typeof(System.String);
			this.EFSTAT_GridBoundColumn_for__employeeGrid.StyleInfo.DropDownStyle = Syncfusion.Windows.Forms.Grid.GridDropDownStyle.Exclusive;
			this.EFSTAT_GridBoundColumn_for__employeeGrid.StyleInfo.ReadOnly = false;
			this.EFSTAT_GridBoundColumn_for__employeeGrid.StyleInfo.StrictValueType = true;
			this.EFSTAT_GridBoundColumn_for__employeeGrid.StyleInfo.WrapText = false;
			// 
			// EEICST_GridBoundColumn_for__employeeGrid
			// 
			this.EEICST_GridBoundColumn_for__employeeGrid.HeaderText = "EIC %77";
			this.EEICST_GridBoundColumn_for__employeeGrid.MappingName = "EEICST";
			this.EEICST_GridBoundColumn_for__employeeGrid.StyleInfo.AutoSize = true;
			this.EEICST_GridBoundColumn_for__employeeGrid.StyleInfo.CellType = "EICTaxStatus";
			this.EEICST_GridBoundColumn_for__employeeGrid.StyleInfo.CellValueType = typeof(System.String);
			this.EEICST_GridBoundColumn_for__employeeGrid.StyleInfo.DropDownStyle = Syncfusion.Windows.Forms.Grid.GridDropDownStyle.Exclusive;
			this.EEICST_GridBoundColumn_for__employeeGrid.StyleInfo.ReadOnly = false;
			this.EEICST_GridBoundColumn_for__employeeGrid.StyleInfo.StrictValueType = true;
			this.EEICST_GridBoundColumn_for__employeeGrid.StyleInfo.WrapText = false;
			// 
			// EPEX_GridBoundColumn_for__employeeGrid
			// 
			this.EPEX_GridBoundColumn_for__employeeGrid.HeaderText = "Personal Exemptions";
			this.EPEX_GridBoundColumn_for__employeeGrid.MappingName = "EPEX";
			this.EPEX_GridBoundColumn_for__employeeGrid.StyleInfo.AutoSize = true;
			this.EPEX_GridBoundColumn_for__employeeGrid.StyleInfo.CellType = "NumericEdit";
			this.EPEX_GridBoundColumn_for__employeeGrid.StyleInfo.CellValueType = typeof(System.Byte);
			this.EPEX_GridBoundColumn_for__employeeGrid.StyleInfo.CurrencyEdit.CurrencyDecimalDigits = 0;
			this.EPEX_GridBoundColumn_for__employeeGrid.StyleInfo.CurrencyEdit.CurrencyGroupSeparator = "";
			this.EPEX_GridBoundColumn_for__employeeGrid.StyleInfo.CurrencyEdit.CurrencySymbol = "";
			this.EPEX_GridBoundColumn_for__employeeGrid.StyleInfo.CurrencyEdit.NullString = "";
			this.EPEX_GridBoundColumn_for__employeeGrid.StyleInfo.ReadOnly = false;
			this.EPEX_GridBoundColumn_for__employeeGrid.StyleInfo.StrictValueType = true;
			this.EPEX_GridBoundColumn_for__employeeGrid.StyleInfo.WrapText = false;
			// 
			// EPAY_GridBoundColumn_for__employeeGrid
			// 
			this.EPAY_GridBoundColumn_for__employeeGrid.HeaderText = "Pay ID";
			this.EPAY_GridBoundColumn_for__employeeGrid.MappingName = "EPAY";
			this.EPAY_GridBoundColumn_for__employeeGrid.StyleInfo.AutoSize = true;
			this.EPAY_GridBoundColumn_for__employeeGrid.StyleInfo.CellType = "PRPayID";
			this.EPAY_GridBoundColumn_for__employeeGrid.StyleInfo.CellValueType = typeof(System.String);
			this.EPAY_GridBoundColumn_for__employeeGrid.StyleInfo.DropDownStyle = Syncfusion.Windows.Forms.Grid.GridDropDownStyle.Exclusive;
			this.EPAY_GridBoundColumn_for__employeeGrid.StyleInfo.ReadOnly = false;
			this.EPAY_GridBoundColumn_for__employeeGrid.StyleInfo.StrictValueType = true;
			this.EPAY_GridBoundColumn_for__employeeGrid.StyleInfo.WrapText = false;
			// 
			// EPEN_GridBoundColumn_for__employeeGrid
			// 
			this.EPEN_GridBoundColumn_for__employeeGrid.HeaderText = "Retirement Plan";
			this.EPEN_GridBoundColumn_for__employeeGrid.MappingName = "EPEN";
			this.EPEN_GridBoundColumn_for__employeeGrid.StyleInfo.AutoSize = true;
			this.EPEN_GridBoundColumn_for__employeeGrid.StyleInfo.CellType = "CheckBox";
			this.EPEN_GridBoundColumn_for__employeeGrid.StyleInfo.CellValueType = typeof(System.Boolean);
			this.EPEN_GridBoundColumn_for__employeeGrid.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
			this.EPEN_GridBoundColumn_for__employeeGrid.StyleInfo.ReadOnly = false;
			this.EPEN_GridBoundColumn_for__employeeGrid.StyleInfo.StrictValueType = true;
			this.EPEN_GridBoundColumn_for__employeeGrid.StyleInfo.WrapText = false;
			// 
			// EHIRE_GridBoundColumn_for__employeeGrid
			// 
			this.EHIRE_GridBoundColumn_for__employeeGrid.HeaderText = "Hire Date";
			this.EHIRE_GridBoundColumn_for__employeeGrid.MappingName = "EHIRE";
			this.EHIRE_GridBoundColumn_for__employeeGrid.StyleInfo.AutoSize = true;
			this.EHIRE_GridBoundColumn_for__employeeGrid.StyleInfo.CellType = "MonthCalendar";
			this.EHIRE_GridBoundColumn_for__employeeGrid.StyleInfo.CellValueType = typeof(System.DateTime);
			this.EHIRE_GridBoundColumn_for__employeeGrid.StyleInfo.Format = "d";
			this.EHIRE_GridBoundColumn_for__employeeGrid.StyleInfo.ReadOnly = false;
			this.EHIRE_GridBoundColumn_for__employeeGrid.StyleInfo.StrictValueType = true;
			this.EHIRE_GridBoundColumn_for__employeeGrid.StyleInfo.WrapText = false;
			// 
			// _gridAgentOrganizer
			// 
			this._gridAgentOrganizer.ActivationPipeline.Add(this._gridFacilitiesAgent);
			this._gridAgentOrganizer.ActivationPipeline.Add(this._cutCopyPasteAgent);
			this._gridAgentOrganizer.ActivationPipeline.Add(this._fillDownAgent);
			this._gridAgentOrganizer.ActivationPipeline.Add(this._undoAgent);
			this._gridAgentOrganizer.ActivationPipeline.Add(this._freezeColumnAgent);
			this._gridAgentOrganizer.ActivationPipeline.Add(this._showHideColumnAgent);
			this._gridAgentOrganizer.ActivationPipeline.Add(this._gridRowCommandsAgent);
			this._gridAgentOrganizer.ActivationPipeline.Add(this._columnSaverAgent);
			this._gridAgentOrganizer.ActivationPipeline.Add(this._columnIndicatorsAgent);
			this._gridAgentOrganizer.ActivationPipeline.Add(this._gridValidationManagerAgent);
			this._gridAgentOrganizer.BucketName = "String";
			this._gridAgentOrganizer.ControlColumnsName = "ControlColumns";
			this._gridAgentOrganizer.DelayActivation = true;
			this._gridAgentOrganizer.Grid = this._employeeGrid;
			this._gridAgentOrganizer.GridName = "_employeeGrid";
			this._gridAgentOrganizer.RequiredColumns.AddRange(new string[] {
																			   "EMPID",
																			   "LASTNAME",
																			   "FIRSTNAME",
																			   "ESSN",
																			   "EPGID",
																			   "EWORK2",
																			   "EFSTAT"});
			this._gridAgentOrganizer.RequiredColumnsName = "RequiredColumns";
			this._gridAgentOrganizer.SettingsCoordinatorName = "String";
			this._gridAgentOrganizer.workingSet = this._workingSet;
			// 
			// _gridFacilitiesAgent
			// 
			this._gridFacilitiesAgent.BufferColumn = "";
			this._gridFacilitiesAgent.ControlColumns = "ControlColumns";
			this._gridFacilitiesAgent.FillLastColumn = false;
			this._gridFacilitiesAgent.GridHelp = "EmployeeGridHelp";
			this._gridFacilitiesAgent.InstanceName = "EmployeeGridFacilitiesAgent";
			this._gridFacilitiesAgent.RequiredColumns = "RequiredColumns";
			this._gridFacilitiesAgent.RowHeaderWidth = 20;
			this._gridFacilitiesAgent.SelectAll = true;
			// 
			// _cutCopyPasteAgent
			// 
			this._cutCopyPasteAgent.CopyOptions.EnabledOption = Sage.Windows.Forms.AOF.ClipboardEnabledOptions.All;
			this._cutCopyPasteAgent.CopyOptions.Show = true;
			this._cutCopyPasteAgent.CutOptions.EnabledOption = Sage.Windows.Forms.AOF.ClipboardEnabledOptions.SelectedGrid;
			this._cutCopyPasteAgent.CutOptions.Show = true;
			this._cutCopyPasteAgent.IncludeHiddenColumns = false;
			this._cutCopyPasteAgent.InstanceName = "EmployeeGridCutCopyPasteAgent";
			this._cutCopyPasteAgent.PasteOptions.EnabledOption = Sage.Windows.Forms.AOF.ClipboardEnabledOptions.All;
			this._cutCopyPasteAgent.PasteOptions.Show = true;
			this._cutCopyPasteAgent.PasteWarningRowCountThreshold = 10;
			// 
			// _fillDownAgent
			// 
			this._fillDownAgent.EnabledForColumns.AddRange(new string[] {
																			"EGEND",
																			"EPGID",
																			"ERES2",
																			"ERES3",
																			"EWORK2",
																			"EWORK3",
																			"EUSEEMP",
																			"EWCST",
																			"EWCCD",
																			"EFSTAT",
																			"EEICST",
																			"EPEX",
																			"EPAY",
																			"EPEN"});
			this._fillDownAgent.InstanceName = "EmployeeGridFillDownAgent";
			// 
			// _undoAgent
			// 
			this._undoAgent.EnableRedo = false;
			this._undoAgent.EnableUndo = true;
			this._undoAgent.InstanceName = "EmployeeGridUndoAgent";
			// 
			// _freezeColumnAgent
			// 
			this._freezeColumnAgent.InstanceName = "EmployeeGridFreezeColumnAgent";
			// 
			// _showHideColumnAgent
			// 
			this._showHideColumnAgent.ControlColumns = "ControlColumns";
			this._showHideColumnAgent.InstanceName = "EmployeeGridShowHideColumnAgent";
			this._showHideColumnAgent.RequiredColumns = "RequiredColumns";
			// 
			// _gridRowCommandsAgent
			// 
			this._gridRowCommandsAgent.InstanceName = "GridRowCommandsAgent";
			// 
			// _columnSaverAgent
			// 
			this._columnSaverAgent.InstanceName = "EmployeeGridColumnSaverAgent";
			this._columnSaverAgent.SettingsCoordinator = "String";
			// 
			// _columnIndicatorsAgent
			// 
			this._columnIndicatorsAgent.ControlColumns = "ControlColumns";
			this._columnIndicatorsAgent.DisplayHiddenColumnIndicator = true;
			this._columnIndicatorsAgent.DisplayLockColumnIndicator = true;
			this._columnIndicatorsAgent.DisplayTip = true;
			this._columnIndicatorsAgent.HiddenIndicatorColor = System.Drawing.Color.DarkGreen;
			this._columnIndicatorsAgent.InstanceName = "EmployeeGridColumnIndicatorsAgent";
			this._columnIndicatorsAgent.LockIndicatorColor = System.Drawing.Color.RoyalBlue;
			// 
			// _gridValidationManagerAgent
			// 
			this._gridValidationManagerAgent.DataTableEventController = "DataTableEventController";
			this._gridValidationManagerAgent.InstanceName = "EmployeeGridValidationManagerAgent";
			this._gridValidationManagerAgent.StickMessages = false;
			// 
			// _gridHelpAgent
			// 
			this._gridHelpAgent.ColumnHelp.AddRange(new Sage.Windows.Forms.AOF.ColumnHelp[] {
																								 this.EMPID_ColumnHelp,
																								 this.ESSN_ColumnHelp,
																								 this.EGID_ColumnHelp,
																								 this.ESIN_ColumnHelp,
																								 this.EGEND_ColumnHelp,
																								 this.ERES2_ColumnHelp,
																								 this.EWORK2_ColumnHelp,
																								 this.ERES3_ColumnHelp,
																								 this.EWORK3_ColumnHelp,
																								 this.EUSEEMP_ColumnHelp,
																								 this.EWCST_ColumnHelp,
																								 this.EWCCD_ColumnHelp,
																								 this.EFSTAT_ColumnHelp,
																								 this.EEICST_ColumnHelp,
																								 this.EPEX_ColumnHelp,
																								 this.EPAY_ColumnHelp,
																								 this.EPEN_ColumnHelp,
																								 this.EHIRE_ColumnHelp,
																								 this.EPGID_ColumnHelp});
			this._gridHelpAgent.HelpFile = "PR.chm";
			// 
			// EMPID_ColumnHelp
			// 
			this.EMPID_ColumnHelp.ColumnName = "EMPID";
			this.EMPID_ColumnHelp.HelpFile = "PR.chm";
			this.EMPID_ColumnHelp.HelpPage = "employee\\general_tab_employee_setup_window.htm#89_1";
			this.EMPID_ColumnHelp.HelpType = Sage.Windows.Forms.AOF.ColumnHelpType.Slashed;
			// 
			// ESSN_ColumnHelp
			// 
			this.ESSN_ColumnHelp.ColumnName = "ESSN";
			this.ESSN_ColumnHelp.HelpFile = "PR.chm";
			this.ESSN_ColumnHelp.HelpPage = "employee\\general_tab_employee_setup_window.htm#89_109";
			this.ESSN_ColumnHelp.HelpType = Sage.Windows.Forms.AOF.ColumnHelpType.Slashed;
			// 
			// EGID_ColumnHelp
			// 
			this.EGID_ColumnHelp.ColumnName = "EGID";
			this.EGID_ColumnHelp.HelpFile = "PR.chm";
			this.EGID_ColumnHelp.HelpPage = "";
			this.EGID_ColumnHelp.HelpType = Sage.Windows.Forms.AOF.ColumnHelpType.Slashed;
			this.EGID_ColumnHelp.MajorID = 89;
			this.EGID_ColumnHelp.MinorID = 110;
			// 
			// ESIN_ColumnHelp
			// 
			this.ESIN_ColumnHelp.ColumnName = "ESIN";
			this.ESIN_ColumnHelp.HelpFile = "PR.chm";
			this.ESIN_ColumnHelp.HelpPage = "";
			this.ESIN_ColumnHelp.HelpType = Sage.Windows.Forms.AOF.ColumnHelpType.Slashed;
			this.ESIN_ColumnHelp.MajorID = 89;
			this.ESIN_ColumnHelp.MinorID = 111;
			// 
			// EGEND_ColumnHelp
			// 
			this.EGEND_ColumnHelp.ColumnName = "EGEND";
			this.EGEND_ColumnHelp.HelpFile = "PR.chm";
			this.EGEND_ColumnHelp.HelpPage = "employee\\general_tab_employee_setup_window.htm#89_114";
			this.EGEND_ColumnHelp.HelpType = Sage.Windows.Forms.AOF.ColumnHelpType.Slashed;
			// 
			// ERES2_ColumnHelp
			// 
			this.ERES2_ColumnHelp.ColumnName = "ERES2";
			this.ERES2_ColumnHelp.HelpFile = "PR.chm";
			this.ERES2_ColumnHelp.HelpPage = "employee\\entry_info_tab_employee_setup_window.htm#89_703";
			this.ERES2_ColumnHelp.HelpType = Sage.Windows.Forms.AOF.ColumnHelpType.Slashed;
			// 
			// EWORK2_ColumnHelp
			// 
			this.EWORK2_ColumnHelp.ColumnName = "EWORK2";
			this.EWORK2_ColumnHelp.HelpFile = "PR.chm";
			this.EWORK2_ColumnHelp.HelpPage = "employee\\entry_info_tab_employee_setup_window.htm#89_704";
			this.EWORK2_ColumnHelp.HelpType = Sage.Windows.Forms.AOF.ColumnHelpType.Slashed;
			// 
			// ERES3_ColumnHelp
			// 
			this.ERES3_ColumnHelp.ColumnName = "ERES3";
			this.ERES3_ColumnHelp.HelpFile = "PR.chm";
			this.ERES3_ColumnHelp.HelpPage = "employee\\entry_info_tab_employee_setup_window.htm#89_705";
			this.ERES3_ColumnHelp.HelpType = Sage.Windows.Forms.AOF.ColumnHelpType.Slashed;
			// 
			// EWORK3_ColumnHelp
			// 
			this.EWORK3_ColumnHelp.ColumnName = "EWORK3";
			this.EWORK3_ColumnHelp.HelpFile = "PR.chm";
			this.EWORK3_ColumnHelp.HelpPage = "employee\\entry_info_tab_employee_setup_window.htm#89_706";
			this.EWORK3_ColumnHelp.HelpType = Sage.Windows.Forms.AOF.ColumnHelpType.Slashed;
			// 
			// EUSEEMP_ColumnHelp
			// 
			this.EUSEEMP_ColumnHelp.ColumnName = "EUSEEMP";
			this.EUSEEMP_ColumnHelp.HelpFile = "PR.chm";
			this.EUSEEMP_ColumnHelp.HelpPage = "employee\\entry_info_tab_employee_setup_window.htm#89_738";
			this.EUSEEMP_ColumnHelp.HelpType = Sage.Windows.Forms.AOF.ColumnHelpType.Slashed;
			// 
			// EWCST_ColumnHelp
			// 
			this.EWCST_ColumnHelp.ColumnName = "EWCST";
			this.EWCST_ColumnHelp.HelpFile = "PR.chm";
			this.EWCST_ColumnHelp.HelpPage = "employee\\entry_info_tab_employee_setup_window.htm#89_707";
			this.EWCST_ColumnHelp.HelpType = Sage.Windows.Forms.AOF.ColumnHelpType.Slashed;
			// 
			// EWCCD_ColumnHelp
			// 
			this.EWCCD_ColumnHelp.ColumnName = "EWCCD";
			this.EWCCD_ColumnHelp.HelpFile = "PR.chm";
			this.EWCCD_ColumnHelp.HelpPage = "employee\\entry_info_tab_employee_setup_window.htm#89_708";
			this.EWCCD_ColumnHelp.HelpType = Sage.Windows.Forms.AOF.ColumnHelpType.Slashed;
			// 
			// EFSTAT_ColumnHelp
			// 
			this.EFSTAT_ColumnHelp.ColumnName = "EFSTAT";
			this.EFSTAT_ColumnHelp.HelpFile = "PR.chm";
			this.EFSTAT_ColumnHelp.HelpPage = "employee\\entry_info_tab_employee_setup_window.htm#89_709";
			this.EFSTAT_ColumnHelp.HelpType = Sage.Windows.Forms.AOF.ColumnHelpType.Slashed;
			// 
			// EEICST_ColumnHelp
			// 
			this.EEICST_ColumnHelp.ColumnName = "EEICST";
			this.EEICST_ColumnHelp.HelpFile = "PR.chm";
			this.EEICST_ColumnHelp.HelpPage = "employee\\entry_info_tab_employee_setup_window.htm#89_710";
			this.EEICST_ColumnHelp.HelpType = Sage.Windows.Forms.AOF.ColumnHelpType.Slashed;
			// 
			// EPEX_ColumnHelp
			// 
			this.EPEX_ColumnHelp.ColumnName = "EPEX";
			this.EPEX_ColumnHelp.HelpFile = "PR.chm";
			this.EPEX_ColumnHelp.HelpPage = "employee\\entry_info_tab_employee_setup_window.htm#89_711";
			this.EPEX_ColumnHelp.HelpType = Sage.Windows.Forms.AOF.ColumnHelpType.Slashed;
			// 
			// EPAY_ColumnHelp
			// 
			this.EPAY_ColumnHelp.ColumnName = "EPAY";
			this.EPAY_ColumnHelp.HelpFile = "PR.chm";
			this.EPAY_ColumnHelp.HelpPage = "employee\\entry_info_tab_employee_setup_window.htm#89_724";
			this.EPAY_ColumnHelp.HelpType = Sage.Windows.Forms.AOF.ColumnHelpType.Slashed;
			// 
			// EPEN_ColumnHelp
			// 
			this.EPEN_ColumnHelp.ColumnName = "EPEN";
			this.EPEN_ColumnHelp.HelpFile = "PR.chm";
			this.EPEN_ColumnHelp.HelpPage = "employee\\entry_info_tab_employee_setup_window.htm#89_901";
			this.EPEN_ColumnHelp.HelpType = Sage.Windows.Forms.AOF.ColumnHelpType.Slashed;
			// 
			// EHIRE_ColumnHelp
			// 
			this.EHIRE_ColumnHelp.ColumnName = "EHIRE";
			this.EHIRE_ColumnHelp.HelpFile = "PR.chm";
			this.EHIRE_ColumnHelp.HelpPage = "employee\\entry_info_tab_employee_setup_window.htm#89_904";
			this.EHIRE_ColumnHelp.HelpType = Sage.Windows.Forms.AOF.ColumnHelpType.Slashed;
			// 
			// EPGID_ColumnHelp
			// 
			this.EPGID_ColumnHelp.ColumnName = "EPGID";
			this.EPGID_ColumnHelp.HelpFile = "PR.chm";
			this.EPGID_ColumnHelp.HelpPage = "employee\\general_tab_employee_setup_window.htm#89_112";
			this.EPGID_ColumnHelp.HelpType = Sage.Windows.Forms.AOF.ColumnHelpType.Slashed;
			// 
			// _informationTipControl
			// 
			this._informationTipControl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this._informationTipControl.BackColor = System.Drawing.SystemColors.Window;
			this._agentControlExtender.SetColumnName(this._informationTipControl, null);
			this._informationTipControl.Cursor = System.Windows.Forms.Cursors.Default;
			this._informationTipControl.Location = new System.Drawing.Point(440, 32);
			this._agentControlExtender.SetMappingName(this._informationTipControl, null);
			this._informationTipControl.Name = "_informationTipControl";
			this._informationTipControl.Size = new System.Drawing.Size(32, 32);
			this._agentControlExtender.SetSourceTableName(this._informationTipControl, null);
			this._informationTipControl.TabIndex = 2;
			this._agentControlExtender.SetTableName(this._informationTipControl, null);
			this._informationTipControl.TipType = Sage.Windows.Forms.CompositeControls.DataEntryTipType.Help;
			this._informationTipControl.TipWindowFilePath = "";
			this._informationTipControl.TipWindowHelpPage = "";
			// 
			// _employeeDetailsButton
			// 
			this._employeeDetailsButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this._agentControlExtender.SetColumnName(this._employeeDetailsButton, null);
			this._employeeDetailsButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this._employeeDetailsButton.Location = new System.Drawing.Point(368, 312);
			this._agentControlExtender.SetMappingName(this._employeeDetailsButton, null);
			this._employeeDetailsButton.Name = "_employeeDetailsButton";
			this._employeeDetailsButton.Size = new System.Drawing.Size(128, 24);
			this._agentControlExtender.SetSourceTableName(this._employeeDetailsButton, null);
			this._employeeDetailsButton.TabIndex = 3;
			this._agentControlExtender.SetTableName(this._employeeDetailsButton, null);
			this._employeeDetailsButton.Text = "[28I] &Details";
			this._employeeDetailsButton.Click += new System.EventHandler(this.EmployeeDetailsClicked);
			// 
			// _cutCopyPasteInfoControl
			// 
			this._cutCopyPasteInfoControl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this._agentControlExtender.SetColumnName(this._cutCopyPasteInfoControl, null);
			this._cutCopyPasteInfoControl.Location = new System.Drawing.Point(472, 32);
			this._agentControlExtender.SetMappingName(this._cutCopyPasteInfoControl, null);
			this._cutCopyPasteInfoControl.Name = "_cutCopyPasteInfoControl";
			this._cutCopyPasteInfoControl.Size = new System.Drawing.Size(32, 32);
			this._agentControlExtender.SetSourceTableName(this._cutCopyPasteInfoControl, null);
			this._cutCopyPasteInfoControl.TabIndex = 4;
			this._agentControlExtender.SetTableName(this._cutCopyPasteInfoControl, null);
			// 
			// _instructions
			// 
			this._instructions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this._agentControlExtender.SetColumnName(this._instructions, null);
			this._instructions.Location = new System.Drawing.Point(0, 0);
			this._agentControlExtender.SetMappingName(this._instructions, null);
			this._instructions.Name = "_instructions";
			this._instructions.Size = new System.Drawing.Size(440, 72);
			this._agentControlExtender.SetSourceTableName(this._instructions, null);
			this._instructions.TabIndex = 5;
			this._agentControlExtender.SetTableName(this._instructions, null);
			this._instructions.Text = "//EmployeesPage/Instructions";
			// 
			// _controlInitializationAgent
			// 
			this._controlInitializationAgent.ControlContainer = "ControlContainer";
			this._controlInitializationAgent.ControlExtender = "ControlExtender";
			this._controlInitializationAgent.InstanceName = "ControlInitializationAgent";
			this._controlInitializationAgent.MetaDataConnectionType = Sage.Windows.Forms.AOF.STO.ControlInitializationAgent.MetaDataSource.FileDatabaseConnection;
			// 
			// _customDescriptionReplacer
			// 
			this._customDescriptionReplacer.Parent = this;
			// 
			// EmployeeSetupWindow
			// 
			this._agentControlExtender.SetColumnName(this, null);
			this.Controls.Add(this._instructions);
			this.Controls.Add(this._cutCopyPasteInfoControl);
			this.Controls.Add(this._employeeDetailsButton);
			this.Controls.Add(this._informationTipControl);
			this.Controls.Add(this._employeeGrid);
			this._agentControlExtender.SetMappingName(this, null);
			this.Name = "EmployeeSetupWindow";
			this.Size = new System.Drawing.Size(504, 344);
			this._agentControlExtender.SetSourceTableName(this, null);
			this._agentControlExtender.SetTableName(this, null);
			((System.ComponentModel.ISupportInitialize)(this._employeeGrid)).EndInit();			((System.ComponentModel.ISupportInitialize)(this._gridAgentOrganizer)).EndInit();			((System.ComponentModel.ISupportInitialize)(this._agentControlExtender)).EndInit();			this.ResumeLayout(false);

		}
		#endregion

        #endregion

        #endregion

        #region COMPONENT_ACTIVATION

        /// <summary>
        /// Runs the one-time setup. Removing columns for the culture comes first, so that the
        /// removed columns are never initialized or bound. In preview mode no data is loaded and
        /// only the control initialization agent is activated.
        /// </summary>
        public override bool OnOneTimePreActivate()
        {
            AdjustColumnsForCulture();

            if (PreviewMode)
            {
                // The initialization agent finds these objects in the working set under its
                // configured names, so they must be stored before Activate is called.
                _workingSet.SetValue(_controlInitializationAgent.ControlExtender, _agentControlExtender);
                _workingSet.SetValue(_controlInitializationAgent.ControlContainer, Controls);
                _workingSet.SetValue(_columnSaverAgent.SettingsCoordinator, SettingsCoordinator);

                // Activate the control initialization agent.
                _controlInitializationAgent.Activate(_workingSet);
            }
            else
            {
                // Data has to be present before ConnectGridToDataSource gives the grid something
                // to bind to. If the service returned nothing, _prData stays null and the grid is
                // left unbound.
                GetPRData();

                _workingSet.SetValue(_controlInitializationAgent.ControlExtender, _agentControlExtender);
                _workingSet.SetValue(_controlInitializationAgent.ControlContainer, Controls);
                _workingSet.SetValue(_columnSaverAgent.SettingsCoordinator, SettingsCoordinator);

                // Activate the control initialization agent.
                _controlInitializationAgent.Activate(_workingSet);
                ConnectGridToDataSource();

                // Looks up the column by its header text. AdjustColumnsForCulture never renames
                // EHIRE, so this lookup works in every culture. It runs after binding, when the
                // column exists in the grid model.
                _employeeGrid.Model.ColWidths[GridUtility.GetColumnIndex(_employeeGrid, EHIRE_GridBoundColumn_for__employeeGrid.HeaderText)] = 100;

                // Activate the grid related agents.
                _gridAgentOrganizer.Activate();

                // Subscribed only after binding, so Binder is the one attached to the data source.
                _employeeGrid.Binder.EditModeChanged += new EventHandler(Binder_EditModeChanged);

                // Sets right alignment again after the agents have activated. These two columns
                // already got the same value in InitializeComponent.
                EPEN_GridBoundColumn_for__employeeGrid.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Right;
                EUSEEMP_GridBoundColumn_for__employeeGrid.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Right;
            }
            return base.OnOneTimePreActivate();
        }               

        /// <summary>
        /// On every activation after the first, it discards pending grid updates and the cached
        /// data, then reloads, rebinds and requeries the combo lists. This is how changes made on
        /// other pages show up here. The Details button state is recalculated each time.
        /// </summary>
        public override bool OnElementActivate()
        {
            if (!PreviewMode)
            {
                if (_bActivated)
                {
                    // Any exception from cancelling a pending update is ignored so that the reload
                    // still runs.
                    try
                    {
                        if (_employeeGrid.Model.Updating)
                            _employeeGrid.Model.CancelUpdate();

                        if (_employeeGrid.Updating)
                            _employeeGrid.CancelUpdate();
                    }
                    catch
                    {
                    }

                    // Must be cleared because GetPRData does nothing while a DataSet is already
                    // cached.
                    _prData = null;
                    
                    GetPRData();
                    ConnectGridToDataSource();
                    // Only the state, local, pay ID and pay group lists are requeried. The federal
                    // and EIC status providers keep their first results.
                    RefreshComboDataProviders();
                }

                EnableEmployeeDetails();
            }

            _bActivated = true;

            return base.OnElementActivate();
        }

        /// <summary>
        /// Posts the whole DataSet to the service in either direction of leaving the page, with no
        /// check for whether anything changed.
        /// </summary>
        public override bool OnElementDeactivate(ElementDeactivationDirection eDirection)
        {
            if (!PreviewMode)
            {
                UpdatePRData();
            }

            return base.OnElementDeactivate(eDirection);
        }
        #endregion

        #region PAYROLL_DATA
        private void GetPRData()
        {
            if (_prData == null)
            {
                // Runs DoGetPRData on a worker in an STA apartment while a progress dialog is
                // shown. The worker stores its result in _prData.
                WaitProgress.ShowDialog(new WorkerDelegate(DoGetPRData), TextService.GetText("//TextResources/EmployeesPage/DataLoadMessage"), ApartmentState.STA);
            }
        }

        private void DoGetPRData(object sender, WorkerEventArgs args)
        {
            ServiceProxy proxy = new ServiceProxy(SharedStaticHelpers.GetAccountingConnection(WorkingSetReference()) as IConnectionInfo, MessageBoxCaption);

            // Asks for one named output. If it is missing, or the result table is null, _prData is
            // left unchanged.
            Hashtable returnValues = proxy.ExecuteAndReturn(string.Format("{0}:{1}", "PR_Entity_Commands", "GetAllEmployeeData"), new string[] { "PRData" });

            if ((returnValues != null) && (returnValues.Contains("PRData")))
            {
                _prData = (DataSet)returnValues["PRData"];
            }
        }

        private void UpdatePRData()
        {
            WaitProgress.ShowDialog(new WorkerDelegate(DoUpdatePRData), TextService.GetText("//TextResources/EmployeesPage/DataUpdateMessage"), ApartmentState.STA);
        }

        /// <summary>
        /// Sends the full DataSet, including rows marked Added or Deleted by the grid, the details
        /// merge or the cascade deletes. When nothing was loaded, nothing is sent.
        /// </summary>
        private void DoUpdatePRData(object sender, WorkerEventArgs args)
        {
            if (null != _prData)
            {
                ServiceProxy proxy = new ServiceProxy(SharedStaticHelpers.GetAccountingConnection(WorkingSetReference()) as IConnectionInfo, MessageBoxCaption);

                Hashtable parameters = new Hashtable();
                parameters.Add("PRData", _prData);
                
                proxy.Execute(string.Format("{0}:{1}", "PR_Entity_Commands", "UpdateAllEmployeeData"), parameters);
            }
        }

        private void ConnectGridToDataSource()
        {
            // A missing DataSet or PREmployee table leaves the current binding as it is.
            if ((_prData != null) && (_prData.Tables.Contains("PREmployee")))
            {
                DataTable employees = _prData.Tables["PREmployee"];

                // Create a sortable view on the employee table so that we can sort the
                // EMPID column numerically and not alphabetically.
                SortableDataView employeesSortableView = new SortableDataView(new DataView(employees));
                // The EGID and EPAY columns get the same comparer as EMPID.
                employeesSortableView.SetComparer(EMPID_GridBoundColumn_for__employeeGrid.MappingName, new SectionedComparer());
                employeesSortableView.SetComparer(EGID_GridBoundColumn_for__employeeGrid.MappingName, new SectionedComparer());
                employeesSortableView.SetComparer(EPAY_GridBoundColumn_for__employeeGrid.MappingName, new SectionedComparer());

                // A new view is built on every call, so rebinding after a reload always replaces
                // the previous source.
                _employeeGrid.DataSource = employeesSortableView;
            }
        }

        private void RefreshComboDataProviders()
        {
            PRStateProvider.Requery();
            PRLocalProvider.Requery();			
            PRPayIDProvider.Requery();
            PRPayGroupProvider.Requery();
        }
        #endregion

        #region COMBO_CELL_DATA_PROVIDERS
        /// <summary>
        /// Each provider property reads its DataProviders member once, on first access, and reuses
        /// that instance after that, which keeps Requery aimed at the same instance the cell model
        /// holds.
        /// </summary>
        private IListDataProvider PRStateProvider 
        {
            get 
            {
                if (_prStateProvider == null)
                {
                    _prStateProvider = DataProviders.PRStateTaxGroupComboDropGridDataProvider;
                }
                return _prStateProvider;
            }
        }

        private IListDataProvider PRLocalProvider 
        {
            get 
            {
                if (_prLocalProvider == null)
                {
                    _prLocalProvider = DataProviders.PRLocalTaxGroupComboDropGridDataProvider;
                }
                return _prLocalProvider;
            }
        }

        private IListDataProvider PRPayIDProvider 
        {
            get 
            {
                if (_prPayIDProvider == null)
                {
                    _prPayIDProvider = DataProviders.PRPayIDComboDropGridDataProvider;
                }
                return _prPayIDProvider;
            }
        }

        private IListDataProvider PRPayGroupProvider
        {
            get 
            {
                if (_prPayGroupProvider == null)
                {
                    _prPayGroupProvider = DataProviders.PRPayGroupDropGridDataProvider;
                }
                return _prPayGroupProvider;
            }
        }

        private IListDataProvider PRFederalTaxStatusProvider 
        {
            get 
            {
                if (_prFederalTaxStatusProvider == null)
                {
                    _prFederalTaxStatusProvider = DataProviders.FederalTaxStatusDropGridDataProvider;
                }
                return _prFederalTaxStatusProvider;
            }
        }

        private IListDataProvider PREICTaxStatusProvider 
        {
            get 
            {
                if (_prEICTaxStatusProvider == null)
                {
                    _prEICTaxStatusProvider = DataProviders.EICTaxStatusDropGridDataProvider;
                }
                return _prEICTaxStatusProvider;
            }
        }
#endregion

        #region COLUMN_MANIPULATION

        /// <summary>
        /// Chooses among exactly three cases by exact culture name: "en-AU", "en-CA", and
        /// everything else, which includes other English cultures. Removed columns stay removed for
        /// the life of the page because this runs only from the one-time pre-activation.
        /// </summary>
        private void AdjustColumnsForCulture()
        {
            if (Thread.CurrentThread.CurrentCulture.Name.Equals( "en-AU" ))
            {
                // Remove all USA only columns.
                RemoveUSOnlyColumns();

                // Remove all Canada only columns.
                RemoveCanadaOnlyColumns();

                // Remove columns that relate to Workers Comp, since these are state 
                // specific in Australia.
                _employeeGrid.GridBoundColumns.Remove(EWCST_GridBoundColumn_for__employeeGrid);
                // For en-AU this makes eight removals in total: five US-only columns, ESIN, and
                // the two workers' compensation columns.
                _employeeGrid.GridBoundColumns.Remove(EWCCD_GridBoundColumn_for__employeeGrid);

                // Modify relevent column headers.
                EFSTAT_GridBoundColumn_for__employeeGrid.HeaderText = "%77";
                // Header changes matter beyond display, because column indexes are later found by
                // header text.
                EPEX_GridBoundColumn_for__employeeGrid.HeaderText = "Dependants";
                EUSEEMP_GridBoundColumn_for__employeeGrid.HeaderText = "Use Employee Work %53I";

                // Correct the F1 Help ID's for this culture since the default ones are set
                // for US employees.
                UpdateColumnHelpIdsForAustralia();
            }
            else if (Thread.CurrentThread.CurrentCulture.Name.Equals( "en-CA" ))
            {
                // Remove all USA only columns.
                RemoveUSOnlyColumns();

                // Remove all Australia only columns.
                RemoveAustraliaOnlyColumns();

                // Remove all columns that have no meaning for canadian payroll.
                _employeeGrid.GridBoundColumns.Remove(EFSTAT_GridBoundColumn_for__employeeGrid);
                // For en-CA this makes eight removals in total: five US-only columns, EGID, EFSTAT
                // and EPEX.
                _employeeGrid.GridBoundColumns.Remove(EPEX_GridBoundColumn_for__employeeGrid);

                // Modify relevent column headers.
                EUSEEMP_GridBoundColumn_for__employeeGrid.HeaderText = "Use Employee Work %53I";

                // Correct the F1 Help ID's for this culture since the default ones are set
                // for US employees.
                UpdateColumnHelpIdsForCanada();
            }
            else
            {
                // Remove all Australia only columns.
                RemoveAustraliaOnlyColumns();

                // Remove all Canada only columns.
                RemoveCanadaOnlyColumns();
            }
        }

        /// <summary>
        /// ESSN is in RequiredFields, but once its column is removed EnforceRequiredFields never
        /// checks it, because that method loops over grid columns only.
        /// </summary>
        private void RemoveUSOnlyColumns()
        {
            _employeeGrid.GridBoundColumns.Remove(ESSN_GridBoundColumn_for__employeeGrid);
            _employeeGrid.GridBoundColumns.Remove(ERES3_GridBoundColumn_for__employeeGrid);
            _employeeGrid.GridBoundColumns.Remove(EWORK3_GridBoundColumn_for__employeeGrid);
            _employeeGrid.GridBoundColumns.Remove(EEICST_GridBoundColumn_for__employeeGrid);
            _employeeGrid.GridBoundColumns.Remove(EPEN_GridBoundColumn_for__employeeGrid);
        }

        private void RemoveCanadaOnlyColumns()
        {
            _employeeGrid.GridBoundColumns.Remove(ESIN_GridBoundColumn_for__employeeGrid);
        }

        private void RemoveAustraliaOnlyColumns()
        {
            _employeeGrid.GridBoundColumns.Remove(EGID_GridBoundColumn_for__employeeGrid);
        }

        /// <summary>
        /// Only HelpPage changes here; the help file and help type keep their designer values.
        /// </summary>
        private void UpdateColumnHelpIdsForAustralia()
        {
            ERES2_ColumnHelp.HelpPage = "employee\\entry_info_tab_employee_setup_window.htm#89_303";
            EWORK2_ColumnHelp.HelpPage = "employee\\entry_info_tab_employee_setup_window.htm#89_304";
            EUSEEMP_ColumnHelp.HelpPage = "employee\\entry_info_tab_employee_setup_window.htm#89_308";
            EFSTAT_ColumnHelp.HelpPage = "employee\\entry_info_tab_employee_setup_window.htm#89_309";
            EPEX_ColumnHelp.HelpPage = "employee\\entry_info_tab_employee_setup_window.htm#89_311";
            EPAY_ColumnHelp.HelpPage = "employee\\entry_info_tab_employee_setup_window.htm#89_324";
        }

        private void UpdateColumnHelpIdsForCanada()
        {
            // Replaces the designer's help anchors for six columns.
            ERES2_ColumnHelp.HelpPage = "employee\\entry_info_tab_employee_setup_window.htm#89_503";
            EWORK2_ColumnHelp.HelpPage = "employee\\entry_info_tab_employee_setup_window.htm#89_504";
            EUSEEMP_ColumnHelp.HelpPage = "employee\\entry_info_tab_employee_setup_window.htm#89_538";
            EWCST_ColumnHelp.HelpPage = "employee\\entry_info_tab_employee_setup_window.htm#89_507";
            EWCCD_ColumnHelp.HelpPage = "employee\\entry_info_tab_employee_setup_window.htm#89_508";
            EPAY_ColumnHelp.HelpPage = "employee\\entry_info_tab_employee_setup_window.htm#89_524";
        }
        #endregion

        #region EMPLOYEE_DETAILS
        private StringCollection DeletedEmployees
        {
            get
            {
                if (_deletedEmployeesCollection == null)
                {
                    _deletedEmployeesCollection = new StringCollection();
                }

                return _deletedEmployeesCollection;
            }
        }

        /// <summary>
        /// FIRSTNAME is not in this list, although the agent organizer's required columns include
        /// it, so the row-leave check skips it.
        /// </summary>
        private StringCollection RequiredFields
        {
            get
            {
                if (_requiredFields == null)
                {
                    _requiredFields = new StringCollection();
                    _requiredFields.AddRange(
                        new string[] {
                                         EMPID_GridBoundColumn_for__employeeGrid.MappingName,
                                         LASTNAME_GridBoundColumn_for__employeeGrid.MappingName,
                                         ESSN_GridBoundColumn_for__employeeGrid.MappingName,
                                         EPGID_GridBoundColumn_for__employeeGrid.MappingName,
                                         EWORK2_GridBoundColumn_for__employeeGrid.MappingName,
                                         EFSTAT_GridBoundColumn_for__employeeGrid.MappingName
                                     });
                }

                return _requiredFields;
            }
        }

        /// <summary>
        /// Runs only while the binder is editing a row. For each required column that is still in
        /// the grid, it reads the cell in the row being left and throws on the first empty value.
        /// The exception leaves the row-leave handler before any later step runs.
        /// </summary>
        private void EnforceRequiredFields(GridRowEventArgs e)
        {
            if (_employeeGrid.Binder.IsEditing)
            {
                foreach (GridBoundColumn gbc in _employeeGrid.GridBoundColumns)
                {
                    if (RequiredFields.Contains(gbc.MappingName))
                    {
                        // Finds the column index by header text, so headers that were renamed
                        // still resolve because the lookup uses the current text.
                        GridStyleInfo si = _employeeGrid.Model[e.RowIndex, GridUtility.GetColumnIndex(_employeeGrid, gbc.HeaderText)];
                        if (gbc.MappingName == ESSN_GridBoundColumn_for__employeeGrid.MappingName)
                        {
                            // The mask for the ESSN column is Literals Included. We need to account for these
                            // when trying to determine if a value was entered.
                            if (si.CellValue.ToString().Replace("-", "").Trim().TrimStart('0').Length == 0)
                            {
                                throw new GridRowColumnException(e.RowIndex, GridUtility.GetColumnIndex(_employeeGrid, gbc.HeaderText), "This is a required entry.", RowColumnException.MessageType.Exclamation);
                            }
                        }
                        else
                        {
                            // Any value whose text is non-empty is accepted here.
                            if (si.CellValue.ToString().Length == 0)
                            {
                                throw new GridRowColumnException(e.RowIndex, GridUtility.GetColumnIndex(_employeeGrid, gbc.HeaderText), "This is a required entry.", RowColumnException.MessageType.Exclamation);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// When an edit ends, the flag is reset so the next new row gets its automatic details
        /// dialog.
        /// </summary>
        private void Binder_EditModeChanged(object sender, EventArgs e)
        {
            if (!_employeeGrid.Binder.IsEditing)
            {
                _bAlreadySeenDetails = false;
            }
        }

        private void EmployeeDetailsClicked(object sender, EventArgs e)
        {
            ShowEmployeeDetails();
        }

        /// <summary>
        /// Returns Cancel only when there is no current cell. OK is also returned without showing a
        /// dialog when the EMPID cell is empty, when no details data comes back, or when the
        /// current list item is not a DataRowView. In those cases OnGridRowLeave lets the row go.
        /// </summary>
        private DialogResult ShowEmployeeDetails()
        {
            if (!_employeeGrid.CurrentCell.HasCurrentCell)
            {
                MessageBox.Show("Please select a valid row from the table above.");
                return DialogResult.Cancel;
            }
            else
            {
                DialogResult didres = DialogResult.OK;
                // The employee ID is read from the current grid row through the EMPID column,
                // which is found by its header text.
                string strEmployeeId = _employeeGrid[_employeeGrid.CurrentCell.RowIndex, GridUtility.GetColumnIndex(_employeeGrid, EMPID_GridBoundColumn_for__employeeGrid.HeaderText)].CellValue.ToString();

                if (strEmployeeId.Length > 0)
                {
                    DataSet detailsData = PrepareEmployeeDetailsData(strEmployeeId);

                    if (detailsData != null)
                    {
                        // The dialog needs the live DataRow, so it is taken from the currency
                        // manager's current position rather than from the grid cells. The dialog
                        // can then edit the row in the main table directly.
                        CurrencyManager cm = (CurrencyManager)_employeeGrid.BindingContext[_employeeGrid.DataSource, _employeeGrid.DataMember];
                        DataRowView drw = cm.List[_employeeGrid.Binder.CurrentPosition] as DataRowView;
                        
                        if (drw != null)
                        {
                            EmployeeDetailsWizard.EmployeeDetailsWizardDialog dlg = new EmployeeDetailsWizard.EmployeeDetailsWizardDialog(drw.Row, _workingSet, detailsData);

                            try                            
                            {
                                didres = dlg.ShowDialog();
                                // Set whatever the dialog result is, so leaving a new row after
                                // Cancel does not bring the dialog back until the edit ends.
                                _bAlreadySeenDetails = true;

                                if (didres == DialogResult.OK)
                                {
                                    // Only OK merges the detail tables back. Cancel discards the
                                    // dialog's DataSet.
                                    SyncEmployeeDetailsData(strEmployeeId, detailsData);
                                }
                            }
                            finally
                            {
                                dlg.Dispose();
                                // Runs even if the dialog throws, so the dialog is always disposed
                                // and focus returns to the grid.
                                _employeeGrid.Focus();
                            }                            
                        }
                    }
                }
                return didres;
            }
        }

        private void OnGridRowLeave(object sender, GridRowEventArgs e)
        {
            EnforceRequiredFields(e);

            string strEmployeeID = _employeeGrid[_employeeGrid.CurrentCell.RowIndex, GridUtility.GetColumnIndex(_employeeGrid, EMPID_GridBoundColumn_for__employeeGrid.HeaderText)].CellValue.ToString();

            // The dialog opens automatically only for a newly added row, when no paste is running
            // and the dialog has not yet been seen in this edit. If it returns Cancel, the row
            // leave is cancelled and the user stays on the new row.
            if (e.IsAddNew && !_cutCopyPasteAgent.IsPasting && !_bAlreadySeenDetails)
            {
                DialogResult didres = ShowEmployeeDetails();

                if (didres == DialogResult.Cancel)
                {
                    e.Cancel = true;
                }
            }
        }

        private void GridMouseUp(object sender, MouseEventArgs e)
        {
            EnableEmployeeDetails();
        }

        private void GridCurrentCellMoved(object sender, GridCurrentCellMovedEventArgs e)
        {
            EnableEmployeeDetails();
        }

        /// <summary>
        /// The button is enabled only when there is a current cell that is not on the append row or
        /// at row index RowCount, and the selection is either one cell, one whole row, or all
        /// columns.
        /// </summary>
        private void EnableEmployeeDetails()
        {
            GridSelectionState griselstat = GridUtility.CheckState(_employeeGrid);
            bool blnEnable = (_employeeGrid.CurrentCell.HasCurrentCell) && (!_employeeGrid.Binder.IsAppendRow) && (_employeeGrid.CurrentCell.RowIndex != _employeeGrid.Model.RowCount); 

            if (blnEnable)
            {
                blnEnable = (griselstat == GridSelectionState.AllColumns)
                    || (griselstat == GridSelectionState.SingleCell)
                    || (griselstat == GridSelectionState.SingleRowSelectedAllColumns);
            }

            _employeeDetailsButton.Enabled = blnEnable;
        }

        /// <summary>
        /// The Hashtable is the only way back from the worker: the worker adds the result under
        /// "PREmployeeDetailsData". If the worker adds nothing, the Hashtable indexer returns null
        /// and so does this method.
        /// </summary>
        private DataSet PrepareEmployeeDetailsData(string strEmployeeId)
        {
            Hashtable customParams = new Hashtable();

            WaitProgress.ShowDialog(new WorkerDelegate(DoPrepareEmployeeDetailsData), new object[] { strEmployeeId, customParams }, TextService.GetText("//TextResources/EmployeesPage/DataLoadMessage"), ApartmentState.STA);

            return (DataSet)customParams["PREmployeeDetailsData"];
        }

        private void DoPrepareEmployeeDetailsData(object sender, WorkerEventArgs args)
        {
            // The parameter array's order must match the caller's: the employee ID first, then the
            // result Hashtable.
            string strEmployeeId = ((object[])args.Parameters)[0].ToString();
            Hashtable customParams = ((object[])args.Parameters)[1] as Hashtable;

            Hashtable parameters = new Hashtable();
            parameters.Add( "@employeeID", strEmployeeId );
            // The service builds the details from the cached DataSet passed here, not from stored
            // data, so unsaved grid edits are included.
            parameters.Add( "PRData", _prData );

            ServiceProxy proxy = new ServiceProxy(SharedStaticHelpers.GetAccountingConnection(WorkingSetReference()) as IConnectionInfo, MessageBoxCaption);

            Hashtable returnValues = proxy.ExecuteAndReturn(string.Format("{0}:{1}", "PR_Entity_Commands", "PRGetEmployeeDetailsDataFromPRData"), parameters, new string[] { "PREmployeeDetailsData" });

            if ((returnValues != null) && (returnValues.Contains("PREmployeeDetailsData")))
            {
                customParams.Add("PREmployeeDetailsData", returnValues["PREmployeeDetailsData"]);
            }
        }

        private void SyncEmployeeDetailsData(string strEmployeeId, DataSet detailsData)
        {
            WaitProgress.ShowDialog(new WorkerDelegate(DoSyncEmployeeDetailsData), new object[] { strEmployeeId, detailsData }, TextService.GetText("//TextResources/EmployeesPage/DataUpdateMessage"), ApartmentState.STA);
        }

        /// <summary>
        /// Merges the four detail tables. In each key list the first column holds the employee ID
        /// and the second is the table's own key.
        /// </summary>
        private void DoSyncEmployeeDetailsData(object sender, WorkerEventArgs args)
        {
            string strEmployeeId = ((object[])args.Parameters)[0].ToString();
            DataSet detailsData = ((object[])args.Parameters)[1] as DataSet;

            SyncEmployeeDetailsTableToPRData(_prData, detailsData, "PREmployeePays", new string[] { "EPEMPID", "EPPAYID" }, "EPEMPID", strEmployeeId);
            SyncEmployeeDetailsTableToPRData(_prData, detailsData, "PREmployeeDeductions", new string[] { "EDEMPID", "EDDEDID" }, "EDEMPID", strEmployeeId);
            SyncEmployeeDetailsTableToPRData(_prData, detailsData, "PREmployeeFringes", new string[] { "EFEMPID", "EFFRGID" }, "EFEMPID", strEmployeeId);
            SyncEmployeeDetailsTableToPRData(_prData, detailsData, "PREmployeeStates", new string[] { "EMPID2", "E2WORK2" }, "EMPID2", strEmployeeId);
        }

        /// <summary>
        /// Merges one table in two passes, and only when both DataSets contain the table and the
        /// key list is non-empty. The first pass applies each details row by its state: Added rows
        /// whose _ORIGINAL keys are set update the existing row, other Added rows are appended,
        /// Modified rows update and Deleted rows delete. Unchanged rows are skipped. The second
        /// pass drops rows this employee still has in the Added state in the main table that no
        /// longer match any details row.
        /// </summary>
        private void SyncEmployeeDetailsTableToPRData(DataSet prData, DataSet detailsData, string strTableName, string[] keyFields, string strEMPIDCol, string strEmployeeId)
        {
            if ((prData != null) && (detailsData != null) && (prData.Tables.Contains(strTableName)) && (detailsData.Tables.Contains(strTableName)) && (keyFields.Length > 0))
            {
                DataTable detailsTable = detailsData.Tables[strTableName];
                DataTable prTable = prData.Tables[strTableName];

                if ((detailsTable != null) && (prTable != null))
                {
                    foreach (DataRow changedRow in detailsTable.Rows)
                    {
                        switch (changedRow.RowState)
                        {
                            case DataRowState.Added:

                                // An Added row that carries earlier key values stands for an
                                // existing record whose key was changed, so it is matched by those
                                // earlier values and not inserted twice.
                                if (RowHasOriginalValues(changedRow, keyFields))
                                {
                                    UpdateRow(prTable, changedRow, keyFields);
                                }
                                else
                                {
                                    AddRow(prTable, changedRow);
                                }

                                break;

                            case DataRowState.Modified:

                                UpdateRow(prTable, changedRow, keyFields);
                                break;

                            case DataRowState.Deleted:

                                DeleteRow(prTable, changedRow, keyFields);
                                break;
                        }
                    }

                    // Remove any un-committed added rows from the dataset.

                    DataRow[] addedRows = prTable.Select(string.Format("{0}='{1}'", strEMPIDCol, strEmployeeId.Replace("'", "''")), string.Format("{0} ASC", strEMPIDCol), DataViewRowState.Added);

                    // Goes from the last match to the first. For example, if an earlier merge
                    // added pay rows for two pay IDs and the dialog now holds only one, the other
                    // is deleted. Deleting a row in the Added state removes it from the table
                    // entirely.
                    if (addedRows != null)
                    {
                        // Iterate through this table backwards.
                        for (int ii = addedRows.Length - 1; ii >= 0; ii--)
                        {
                            DataRow addedRow = addedRows[ii];

                            // Matched on current key values, because the added rows in the main
                            // table hold the keys as they were entered.
                            string strWhere = BuildWhereClause(addedRow, keyFields, false);
                            DataRow[] detailsRows = detailsTable.Select(strWhere);

                            if (detailsRows.Length == 0)
                            {
                                addedRow.Delete();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns true when at least one key has a matching _ORIGINAL column with a non-null,
        /// non-empty value. Columns that are absent count as having no original value.
        /// </summary>
        private bool RowHasOriginalValues(DataRow row, string[] keyFields)
        {
            bool blnHasOriginalValues = false;

            foreach (string keyField in keyFields)
            {
                string originalField = keyField + ORIGINAL_SUFFIX;

                if ((row.Table.Columns.Contains(originalField)) && (row[originalField] != DBNull.Value) && (row[originalField] != null) && (row[originalField].ToString() != String.Empty))
                {
                    blnHasOriginalValues = true;
                    break;
                }
            }
            return blnHasOriginalValues;
        }

        /// <summary>
        /// Builds an AND of equality tests on the key columns, with single quotes doubled. For keys
        /// {EPEMPID, EPPAYID} and values 7 and O'T, the result is EPEMPID='7' and EPPAYID='O''T'.
        /// With original values requested, the values come from the _ORIGINAL columns but the tests
        /// still name the plain key columns.
        /// </summary>
        private string BuildWhereClause(DataRow row, string[] keyFields, bool bUseOriginalValues)
        {
            StringBuilder strWhere = new StringBuilder();
            int idx = 0;

            foreach (string keyField in keyFields)
            {
                string columnName = keyField;
                if (bUseOriginalValues)
                {
                    columnName = columnName + ORIGINAL_SUFFIX;
                }
 
                if (idx > 0)
                {
                    strWhere.Append(" and ");
                }

                // A deleted row throws if its current version is read, so for deleted rows the
                // Original version is used.
                strWhere.AppendFormat( "{0}='{1}'", keyField, row[columnName, row.RowState == DataRowState.Deleted ? DataRowVersion.Original : DataRowVersion.Default].ToString().Replace("'", "''") );

                idx++;
            }
            return strWhere.ToString();
        }

        /// <summary>
        /// Changes the main table only when exactly one row matches the original keys; with no
        /// match or several matches nothing changes. It copies each column the two tables share,
        /// and only when the value differs.
        /// </summary>
        private void UpdateRow(DataTable dt, DataRow row, string[] keyFields)
        {
            string strWhere = BuildWhereClause(row, keyFields, true);
            DataRow[] erows = dt.Select(strWhere);

            if (erows.Length == 1)
            {
                DataRow oldRow = erows[0];

                oldRow.BeginEdit();
                
                try
                {
                    foreach (DataColumn dtc in dt.Columns)
                    {
                        if (row.Table.Columns.Contains(dtc.ColumnName))
                        {
                            if (!object.Equals(oldRow[dtc], row[dtc.ColumnName]))
                            {
                                oldRow[dtc] = row[dtc.ColumnName];	
                            }
                        }
                    }
                }
                catch (Exception )
                {						
                }

                // If copying throws, the exception is ignored, the columns set up to that point
                // stay, and EndEdit still commits them.
                oldRow.EndEdit();
            }
        }

        /// <summary>
        /// Copies the shared columns into a new row; columns the details table lacks keep their
        /// defaults from NewRow. An exception during copying stops the copy, but the row is still
        /// added.
        /// </summary>
        private void AddRow(DataTable dt, DataRow row)
        {
            DataRow newRow = dt.NewRow();

            newRow.BeginEdit();

            try
            {
                foreach (DataColumn dtc in dt.Columns)
                {
                    if (row.Table.Columns.Contains(dtc.ColumnName))
                    {
                        if (!object.Equals(newRow[dtc], row[dtc.ColumnName]))
                        {
                            newRow[dtc] = row[dtc.ColumnName];	
                        }
                    }
                }
            }
            catch (Exception )
            {						
            }

            newRow.EndEdit();

            dt.Rows.Add(newRow);
        }

        /// <summary>
        /// Deletes only when exactly one row matches the deleted row's original key values.
        /// </summary>
        private void DeleteRow(DataTable dt, DataRow row, string[] keyFields)
        {
            string strWhere = BuildWhereClause(row, keyFields, true);
            DataRow[] deleteRows = dt.Select(strWhere);                        
            
            if (deleteRows.Length == 1)
            {
                deleteRows[0].Delete();
            }
        }

        /// <summary>
        /// Records the EMPID of every row from e.From to e.To inclusive, while the cells still
        /// exist. The list is cleared first, so it only covers the current deletion.
        /// </summary>
        private void OnGridRowsDeleting(object sender, GridRowRangeEventArgs e)
        {
            DeletedEmployees.Clear();

            int empIdCol = GridUtility.GetColumnIndex(_employeeGrid, EMPID_GridBoundColumn_for__employeeGrid.HeaderText);

            for (int r = e.From; r <= e.To; r++)
            {
                DeletedEmployees.Add(_employeeGrid[r, empIdCol].CellValue.ToString());
            }
        }

        /// <summary>
        /// Deleting employees from the grid also deletes their rows in all four detail tables.
        /// </summary>
        private void OnGridRowsDeleted(object sender, GridRowRangeEventArgs e)
        {
            foreach (string employeeId in DeletedEmployees)
            {
                DeleteEmployeeDetails(_prData.Tables["PREmployeePays"], "EPEMPID", employeeId);
                DeleteEmployeeDetails(_prData.Tables["PREmployeeDeductions"], "EDEMPID", employeeId);
                DeleteEmployeeDetails(_prData.Tables["PREmployeeFringes"], "EFEMPID", employeeId);
                DeleteEmployeeDetails(_prData.Tables["PREmployeeStates"], "EMPID2", employeeId);
            }
        }

        /// <summary>
        /// Select returns a separate array, so deleting rows does not disturb the loop. Rows in the
        /// Added state disappear at once; other rows are marked Deleted and go to the service on
        /// the next update.
        /// </summary>
        private void DeleteEmployeeDetails(DataTable dt, string employeeIdColumn, string employeeId)
        {
            DataRow[] deleteRows = dt.Select( string.Format("{0}='{1}'", employeeIdColumn, employeeId.Replace("'", "''")) );                        
            
            if (deleteRows != null)
            {
                for (int ii = deleteRows.Length - 1; ii >= 0; ii--)
                {
                    DataRow deleteRow = deleteRows[ii];
                    deleteRow.Delete();
                }
            }
        }        
        #endregion
    }
}
