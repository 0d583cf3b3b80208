/*
 * Hosts an editable grid of one employee's pay entries, bound to a DataTable the caller supplies,
 * with a pay ID dropdown and numeric edit cells. Initialize stores the employee ID and table and
 * registers the help, control container, extender, settings coordinator and style criteria in a
 * shared working set. It then activates the initialization agent, binds the grid to a sortable
 * view, activates the grid agent organizer and hooks grid events. Whether a cell is enabled is
 * decided in two places: declarative style filters on the last row and on pay type and auto-calc
 * values, and a QueryCellInfo handler that looks up each row's pay ID in a cached pay ID table.
 * Moving the current cell into the pay type, auto calc or pay ID column repaints that row so both
 * rules run again.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using Syncfusion.Drawing;
using Syncfusion.Styles;
using Syncfusion.Windows.Forms.Grid;
using Sage.AOF;
using Sage.Business.AOF;
using Sage.ELNETIA.Payroll.Public;
using Sage.Windows.Forms.AOF;
using Sage.Windows.Forms.AOF.Design;
using Sage.Windows.Forms.AOF.STO;
using Sage.Windows.Forms.CRE.Controls;
using DataProviders = Sage.Windows.Forms.CRE.Payroll.DataProviders;

namespace Sage.Windows.Forms.CRE.Payroll.Employees
{
	public class EmployeePaysGrid : System.Windows.Forms.UserControl
	{
        #region Private Fields

        private System.Data.DataTable _employeePaysTable;
        private System.Data.DataTable _payIDTable;
        /// <summary>
        /// Employee ID from Initialize; it becomes the default EPEMPID of every new row added to
        /// the bound table.
        /// </summary>
        private string _strEmployeeId;
        /// <summary>
        /// Set only after Initialize gets valid input, so later calls do nothing; a call rejected
        /// for bad input leaves it false and can be retried.
        /// </summary>
        private bool _bInitialized;

        /// <summary>
        /// Source of both the pay ID dropdown cells and the lookup table cached in _payIDTable.
        /// </summary>
        private IListDataProvider _payIDProvider;

        private Syncfusion.Windows.Forms.Grid.GridDataBoundGrid _employeePaysGrid;
        private Sage.Windows.Forms.AOF.GridFacilitiesAgent _gridFacilitiesAgent;
        private Syncfusion.Windows.Forms.Grid.GridBoundColumn EPPTYPE_GridBoundColumn_for__employeePaysGrid;
        private Syncfusion.Windows.Forms.Grid.GridBoundColumn EPPAYID_GridBoundColumn_for__employeePaysGrid;
        private Syncfusion.Windows.Forms.Grid.GridBoundColumn EPAMT_GridBoundColumn_for__employeePaysGrid;
        private Syncfusion.Windows.Forms.Grid.GridBoundColumn EPAUTO_GridBoundColumn_for__employeePaysGrid;
        private Syncfusion.Windows.Forms.Grid.GridBoundColumn EPFREQ_GridBoundColumn_for__employeePaysGrid;
        private Syncfusion.Windows.Forms.Grid.GridBoundColumn EPLIMIT_GridBoundColumn_for__employeePaysGrid;
        private Syncfusion.Windows.Forms.Grid.GridBoundColumn EPPER_GridBoundColumn_for__employeePaysGrid;
        private Sage.Windows.Forms.AOF.Design.GridAgentOrganizer _gridAgentOrganizer;
        private Sage.Windows.Forms.AOF.AgentControlExtender _agentControlExtender;
        private Sage.Windows.Forms.AOF.STO.ControlInitializationAgent _controlInitializationAgent;
        private Sage.Windows.Forms.AOF.GridColumnIndicatorsAgent _gridColumnIndicatorsAgent;
        private Sage.Windows.Forms.AOF.GridColumnSaverAgent _gridColumnSaverAgent;
        private Sage.Windows.Forms.AOF.GridCutCopyPasteAgent _gridCutCopyPasteAgent;
        private Sage.Windows.Forms.AOF.GridFreezeColumnAgent _gridFreezeColumnAgent;
        private Sage.Windows.Forms.AOF.GridHelp _gridHelp;
        private Sage.Windows.Forms.AOF.GridRowCommandsAgent _gridRowCommandsAgent;
        private Sage.Windows.Forms.AOF.GridShowHideColumnAgent _gridShowHideColumnAgent;
        private Sage.Windows.Forms.AOF.GridUndoAgent _gridUndoAgent;
        private Sage.Windows.Forms.AOF.GridValidationManagerAgent _gridValidationManagerAgent;
        private Sage.Windows.Forms.AOF.ColumnHelp EPPAYID_ColumnHelp;
        private Sage.Windows.Forms.AOF.ColumnHelp EPPTYPE_ColumnHelp;
        private Sage.Windows.Forms.AOF.ColumnHelp EPAMT_ColumnHelp;
        private Sage.Windows.Forms.AOF.ColumnHelp EPAUTO_ColumnHelp;
        private Sage.Windows.Forms.AOF.ColumnHelp EPFREQ_ColumnHelp;
        private Sage.Windows.Forms.AOF.ColumnHelp EPLIMIT_ColumnHelp;
        private Sage.Windows.Forms.AOF.ColumnHelp EPPER_ColumnHelp;
        private Sage.AOF.WorkingSet _workingSet;
        private Sage.Windows.Forms.AOF.STO.GridDynamicStyleSetupAgent _gridDynamicStyleSetupAgent;
        private System.ComponentModel.IContainer components;

        #endregion	

		#region Constructors and Destructors

		/// <summary>
		/// Custom cell models are registered after InitializeComponent because they need the
		/// working set and initialization agent created there. Column styles select them by the
		/// CellType names "PRPayID" and "NumericEdit".
		/// </summary>
		public EmployeePaysGrid()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

            // Prevent drag selected cols. We need this feature disabled because we want to manage the column selection programmatically.
            _employeePaysGrid.Model.Options.AllowDragSelectedCols = false;
            _payIDProvider = DataProviders.PRPayIDComboDropGridDataProvider;

            _employeePaysGrid.Model.CellModels.Add("PRPayID", new ComboBoxExt1GridCellModel(
                _employeePaysGrid.Model, this._workingSet, this._controlInitializationAgent.InstanceName,
                this._payIDProvider)); 
            _employeePaysGrid.Model.CellModels.Add("NumericEdit", new NumericEditCellModel(_employeePaysGrid.Model));
        }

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

                if (_gridAgentOrganizer != null)
                {
                    _gridAgentOrganizer.Dispose();
                }

                // The initialization agent is created without the components container, so it is
                // disposed here explicitly.
                if (_controlInitializationAgent != null)
                {
                    _controlInitializationAgent.Dispose();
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
			this.components = new System.ComponentModel.Container();
            this._employeePaysGrid = new Syncfusion.Windows.Forms.Grid.GridDataBoundGrid();
            this.EPPAYID_GridBoundColumn_for__employeePaysGrid = new Syncfusion.Windows.Forms.Grid.GridBoundColumn();
            this.EPPTYPE_GridBoundColumn_for__employeePaysGrid = new Syncfusion.Windows.Forms.Grid.GridBoundColumn();
            this.EPAMT_GridBoundColumn_for__employeePaysGrid = new Syncfusion.Windows.Forms.Grid.GridBoundColumn();
            this.EPAUTO_GridBoundColumn_for__employeePaysGrid = new Syncfusion.Windows.Forms.Grid.GridBoundColumn();
            this.EPFREQ_GridBoundColumn_for__employeePaysGrid = new Syncfusion.Windows.Forms.Grid.GridBoundColumn();
            this.EPLIMIT_GridBoundColumn_for__employeePaysGrid = new Syncfusion.Windows.Forms.Grid.GridBoundColumn();
            this.EPPER_GridBoundColumn_for__employeePaysGrid = new Syncfusion.Windows.Forms.Grid.GridBoundColumn();
            this._gridFacilitiesAgent = new Sage.Windows.Forms.AOF.GridFacilitiesAgent();
            this._gridAgentOrganizer = new Sage.Windows.Forms.AOF.Design.GridAgentOrganizer(this.components);
            this._gridColumnIndicatorsAgent = new Sage.Windows.Forms.AOF.GridColumnIndicatorsAgent();
            this._gridColumnSaverAgent = new Sage.Windows.Forms.AOF.GridColumnSaverAgent();
            this._gridCutCopyPasteAgent = new Sage.Windows.Forms.AOF.GridCutCopyPasteAgent();
            this._gridFreezeColumnAgent = new Sage.Windows.Forms.AOF.GridFreezeColumnAgent();
            this._gridRowCommandsAgent = new Sage.Windows.Forms.AOF.GridRowCommandsAgent();
            this._gridShowHideColumnAgent = new Sage.Windows.Forms.AOF.GridShowHideColumnAgent();
            this._gridUndoAgent = new Sage.Windows.Forms.AOF.GridUndoAgent();
            this._gridValidationManagerAgent = new Sage.Windows.Forms.AOF.GridValidationManagerAgent();
            this._gridDynamicStyleSetupAgent = new Sage.Windows.Forms.AOF.STO.GridDynamicStyleSetupAgent();
            this._workingSet = new Sage.AOF.WorkingSet();
            this._agentControlExtender = new Sage.Windows.Forms.AOF.AgentControlExtender();
            this._controlInitializationAgent = new Sage.Windows.Forms.AOF.STO.ControlInitializationAgent();
            this._gridHelp = new Sage.Windows.Forms.AOF.GridHelp();
            this.EPPAYID_ColumnHelp = new Sage.Windows.Forms.AOF.ColumnHelp();
            this.EPPTYPE_ColumnHelp = new Sage.Windows.Forms.AOF.ColumnHelp();
            this.EPAMT_ColumnHelp = new Sage.Windows.Forms.AOF.ColumnHelp();
            this.EPAUTO_ColumnHelp = new Sage.Windows.Forms.AOF.ColumnHelp();
            this.EPFREQ_ColumnHelp = new Sage.Windows.Forms.AOF.ColumnHelp();
            this.EPLIMIT_ColumnHelp = new Sage.Windows.Forms.AOF.ColumnHelp();
            this.EPPER_ColumnHelp = new Sage.Windows.Forms.AOF.ColumnHelp();
            ((System.ComponentModel.ISupportInitialize)(this._employeePaysGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._gridAgentOrganizer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._agentControlExtender)).BeginInit();
            this.SuspendLayout();
            // 
            // _employeePaysGrid
            // 
            this._employeePaysGrid.AllowDragSelectedCols = true;
            this._agentControlExtender.SetColumnName(this._employeePaysGrid, null);
            this._employeePaysGrid.ControllerOptions = ((Syncfusion.Windows.Forms.Grid.GridControllerOptions)((((Syncfusion.Windows.Forms.Grid.GridControllerOptions.ClickCells | Syncfusion.Windows.Forms.Grid.GridControllerOptions.DragSelectRowOrColumn)
                        | Syncfusion.Windows.Forms.Grid.GridControllerOptions.ResizeCells)
                        | Syncfusion.Windows.Forms.Grid.GridControllerOptions.SelectCells)
                        | Syncfusion.Windows.Forms.Grid.GridControllerOptions.DragColumnHeader));
            this._employeePaysGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this._employeePaysGrid.GridBoundColumns.AddRange(new Syncfusion.Windows.Forms.Grid.GridBoundColumn[] {
            this.EPPAYID_GridBoundColumn_for__employeePaysGrid,
            this.EPPTYPE_GridBoundColumn_for__employeePaysGrid,
            this.EPAMT_GridBoundColumn_for__employeePaysGrid,
            this.EPAUTO_GridBoundColumn_for__employeePaysGrid,
            this.EPFREQ_GridBoundColumn_for__employeePaysGrid,
            this.EPLIMIT_GridBoundColumn_for__employeePaysGrid,
            this.EPPER_GridBoundColumn_for__employeePaysGrid});
            this._employeePaysGrid.Location = new System.Drawing.Point(0, 0);
            this._agentControlExtender.SetMappingName(this._employeePaysGrid, null);
            this._employeePaysGrid.Name = "_employeePaysGrid";
            this._employeePaysGrid.OptimizeInsertRemoveCells = true;
            this._employeePaysGrid.ShowCurrentCellBorderBehavior = Syncfusion.Windows.Forms.Grid.GridShowCurrentCellBorder.GrayWhenLostFocus;
            this._employeePaysGrid.Size = new System.Drawing.Size(456, 304);
            this._employeePaysGrid.SortBehavior = Syncfusion.Windows.Forms.Grid.GridSortBehavior.DoubleClick;
            this._agentControlExtender.SetSourceTableName(this._employeePaysGrid, "PRM_MASTER_EMPLOYEE_PAY");
            this._employeePaysGrid.TabIndex = 0;
            this._agentControlExtender.SetTableName(this._employeePaysGrid, "EmployeePays");
            this._employeePaysGrid.UseListChangedEvent = true;
            // 
            // EPPAYID_GridBoundColumn_for__employeePaysGrid
            // 
            this.EPPAYID_GridBoundColumn_for__employeePaysGrid.HeaderText = "[43I]";
            this.EPPAYID_GridBoundColumn_for__employeePaysGrid.MappingName = "EPPAYID";
            this.EPPAYID_GridBoundColumn_for__employeePaysGrid.StyleInfo.AutoSize = true;
            this.EPPAYID_GridBoundColumn_for__employeePaysGrid.StyleInfo.CellType = "PRPayID";
            this.EPPAYID_GridBoundColumn_for__employeePaysGrid.StyleInfo.CellValueType = typeof(string);
            this.EPPAYID_GridBoundColumn_for__employeePaysGrid.StyleInfo.DropDownStyle = Syncfusion.Windows.Forms.Grid.GridDropDownStyle.Exclusive;
            this.EPPAYID_GridBoundColumn_for__employeePaysGrid.StyleInfo.ReadOnly = false;
            this.EPPAYID_GridBoundColumn_for__employeePaysGrid.StyleInfo.StrictValueType = true;
            this.EPPAYID_GridBoundColumn_for__employeePaysGrid.StyleInfo.WrapText = false;
            // 
            // EPPTYPE_GridBoundColumn_for__employeePaysGrid
            // 
            this.EPPTYPE_GridBoundColumn_for__employeePaysGrid.HeaderText = "Pay Type";
            this.EPPTYPE_GridBoundColumn_for__employeePaysGrid.MappingName = "EPPTYPE";
            this.EPPTYPE_GridBoundColumn_for__employeePaysGrid.ReadOnly = true;
            this.EPPTYPE_GridBoundColumn_for__employeePaysGrid.StyleInfo.AutoSize = true;
            this.EPPTYPE_GridBoundColumn_for__employeePaysGrid.StyleInfo.CellType = "ComboBox";
            this.EPPTYPE_GridBoundColumn_for__employeePaysGrid.StyleInfo.CellValueType = typeof(short);
            this.EPPTYPE_GridBoundColumn_for__employeePaysGrid.StyleInfo.Clickable = false;
            this.EPPTYPE_GridBoundColumn_for__employeePaysGrid.StyleInfo.DropDownStyle = Syncfusion.Windows.Forms.Grid.GridDropDownStyle.DropDownList;
            this.EPPTYPE_GridBoundColumn_for__employeePaysGrid.StyleInfo.Enabled = false;
            this.EPPTYPE_GridBoundColumn_for__employeePaysGrid.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.ControlLight);
            this.EPPTYPE_GridBoundColumn_for__employeePaysGrid.StyleInfo.ReadOnly = true;
            this.EPPTYPE_GridBoundColumn_for__employeePaysGrid.StyleInfo.ShowButtons = Syncfusion.Windows.Forms.Grid.GridShowButtons.Show;
            this.EPPTYPE_GridBoundColumn_for__employeePaysGrid.StyleInfo.StrictValueType = true;
            this.EPPTYPE_GridBoundColumn_for__employeePaysGrid.StyleInfo.WrapText = false;
            // 
            // EPAMT_GridBoundColumn_for__employeePaysGrid
            // 
            this.EPAMT_GridBoundColumn_for__employeePaysGrid.HeaderText = "Amount or Rate";
            this.EPAMT_GridBoundColumn_for__employeePaysGrid.MappingName = "EPAMT";
            this.EPAMT_GridBoundColumn_for__employeePaysGrid.StyleInfo.AutoSize = true;
            this.EPAMT_GridBoundColumn_for__employeePaysGrid.StyleInfo.CellType = "NumericEdit";
            this.EPAMT_GridBoundColumn_for__employeePaysGrid.StyleInfo.CellValueType = typeof(double);
            this.EPAMT_GridBoundColumn_for__employeePaysGrid.StyleInfo.CurrencyEdit.CurrencyDecimalDigits = 5;
            this.EPAMT_GridBoundColumn_for__employeePaysGrid.StyleInfo.CurrencyEdit.CurrencyNumberDigits = 7;
            this.EPAMT_GridBoundColumn_for__employeePaysGrid.StyleInfo.CurrencyEdit.CurrencySymbol = "";
            this.EPAMT_GridBoundColumn_for__employeePaysGrid.StyleInfo.CurrencyEdit.NullString = "";
            this.EPAMT_GridBoundColumn_for__employeePaysGrid.StyleInfo.ReadOnly = false;
            this.EPAMT_GridBoundColumn_for__employeePaysGrid.StyleInfo.StrictValueType = true;
            this.EPAMT_GridBoundColumn_for__employeePaysGrid.StyleInfo.ValidateValue.Maximum = double.MaxValue;
            this.EPAMT_GridBoundColumn_for__employeePaysGrid.StyleInfo.ValidateValue.Minimum = double.MinValue;
            this.EPAMT_GridBoundColumn_for__employeePaysGrid.StyleInfo.ValidateValue.NumberRequired = true;
            this.EPAMT_GridBoundColumn_for__employeePaysGrid.StyleInfo.WrapText = false;
            // 
            // EPAUTO_GridBoundColumn_for__employeePaysGrid
            // 
            this.EPAUTO_GridBoundColumn_for__employeePaysGrid.HeaderText = "Auto Calc";
            this.EPAUTO_GridBoundColumn_for__employeePaysGrid.MappingName = "EPAUTO";
            this.EPAUTO_GridBoundColumn_for__employeePaysGrid.StyleInfo.AutoSize = true;
            this.EPAUTO_GridBoundColumn_for__employeePaysGrid.StyleInfo.CellType = "CheckBox";
            this.EPAUTO_GridBoundColumn_for__employeePaysGrid.StyleInfo.CellValueType = typeof(bool);
            this.EPAUTO_GridBoundColumn_for__employeePaysGrid.StyleInfo.ReadOnly = false;
            this.EPAUTO_GridBoundColumn_for__employeePaysGrid.StyleInfo.StrictValueType = true;
            this.EPAUTO_GridBoundColumn_for__employeePaysGrid.StyleInfo.WrapText = false;
            // 
            // EPFREQ_GridBoundColumn_for__employeePaysGrid
            // 
            this.EPFREQ_GridBoundColumn_for__employeePaysGrid.HeaderText = "Auto Calc Frequency";
            this.EPFREQ_GridBoundColumn_for__employeePaysGrid.MappingName = "EPFREQ";
            this.EPFREQ_GridBoundColumn_for__employeePaysGrid.StyleInfo.AutoSize = true;
            this.EPFREQ_GridBoundColumn_for__employeePaysGrid.StyleInfo.CellType = "ComboBox";
            this.EPFREQ_GridBoundColumn_for__employeePaysGrid.StyleInfo.CellValueType = typeof(short);
            this.EPFREQ_GridBoundColumn_for__employeePaysGrid.StyleInfo.DropDownStyle = Syncfusion.Windows.Forms.Grid.GridDropDownStyle.Exclusive;
            this.EPFREQ_GridBoundColumn_for__employeePaysGrid.StyleInfo.ReadOnly = false;
            this.EPFREQ_GridBoundColumn_for__employeePaysGrid.StyleInfo.StrictValueType = true;
            this.EPFREQ_GridBoundColumn_for__employeePaysGrid.StyleInfo.WrapText = false;
            // 
            // EPLIMIT_GridBoundColumn_for__employeePaysGrid
            // 
            this.EPLIMIT_GridBoundColumn_for__employeePaysGrid.HeaderText = "Limit";
            this.EPLIMIT_GridBoundColumn_for__employeePaysGrid.MappingName = "EPLIMIT";
            this.EPLIMIT_GridBoundColumn_for__employeePaysGrid.StyleInfo.AutoSize = true;
            this.EPLIMIT_GridBoundColumn_for__employeePaysGrid.StyleInfo.CellType = "NumericEdit";
            this.EPLIMIT_GridBoundColumn_for__employeePaysGrid.StyleInfo.CellValueType = typeof(double);
            this.EPLIMIT_GridBoundColumn_for__employeePaysGrid.StyleInfo.CurrencyEdit.CurrencyNumberDigits = 8;
            this.EPLIMIT_GridBoundColumn_for__employeePaysGrid.StyleInfo.CurrencyEdit.CurrencySymbol = "";
            this.EPLIMIT_GridBoundColumn_for__employeePaysGrid.StyleInfo.CurrencyEdit.NullString = "";
            this.EPLIMIT_GridBoundColumn_for__employeePaysGrid.StyleInfo.ReadOnly = false;
            this.EPLIMIT_GridBoundColumn_for__employeePaysGrid.StyleInfo.StrictValueType = true;
            this.EPLIMIT_GridBoundColumn_for__employeePaysGrid.StyleInfo.ValidateValue.Maximum = double.MaxValue;
            this.EPLIMIT_GridBoundColumn_for__employeePaysGrid.StyleInfo.ValidateValue.Minimum = double.MinValue;
            this.EPLIMIT_GridBoundColumn_for__employeePaysGrid.StyleInfo.ValidateValue.NumberRequired = true;
            this.EPLIMIT_GridBoundColumn_for__employeePaysGrid.StyleInfo.WrapText = false;
            // 
            // EPPER_GridBoundColumn_for__employeePaysGrid
            // 
            this.EPPER_GridBoundColumn_for__employeePaysGrid.HeaderText = "Limit Period";
            this.EPPER_GridBoundColumn_for__employeePaysGrid.MappingName = "EPPER";
            this.EPPER_GridBoundColumn_for__employeePaysGrid.StyleInfo.AutoSize = true;
            this.EPPER_GridBoundColumn_for__employeePaysGrid.StyleInfo.CellType = "ComboBox";
            this.EPPER_GridBoundColumn_for__employeePaysGrid.StyleInfo.CellValueType = typeof(short);
            this.EPPER_GridBoundColumn_for__employeePaysGrid.StyleInfo.DropDownStyle = Syncfusion.Windows.Forms.Grid.GridDropDownStyle.Exclusive;
            this.EPPER_GridBoundColumn_for__employeePaysGrid.StyleInfo.ReadOnly = false;
            this.EPPER_GridBoundColumn_for__employeePaysGrid.StyleInfo.StrictValueType = true;
            this.EPPER_GridBoundColumn_for__employeePaysGrid.StyleInfo.WrapText = false;
            // 
            // _gridFacilitiesAgent
            // 
            this._gridFacilitiesAgent.BufferColumn = "";
            this._gridFacilitiesAgent.ControlColumns = "EmployeePaysGridControlColumns";
            this._gridFacilitiesAgent.FillLastColumn = false;
            this._gridFacilitiesAgent.Grid = "_employeePaysGrid";
            this._gridFacilitiesAgent.GridHelp = "EmployeePaysGridHelp";
            this._gridFacilitiesAgent.InstanceName = "EmployeePaysGridFacilitiesAgent";
            this._gridFacilitiesAgent.RequiredColumns = "EmployeePaysGridRequiredColumns";
            this._gridFacilitiesAgent.RowHeaderWidth = 20;
            this._gridFacilitiesAgent.SelectAll = true;
            // 
            // _gridAgentOrganizer
            // 
            this._gridAgentOrganizer.ActivationPipeline.Add(this._gridFacilitiesAgent);
            this._gridAgentOrganizer.ActivationPipeline.Add(this._gridColumnIndicatorsAgent);
            this._gridAgentOrganizer.ActivationPipeline.Add(this._gridColumnSaverAgent);
            this._gridAgentOrganizer.ActivationPipeline.Add(this._gridCutCopyPasteAgent);
            this._gridAgentOrganizer.ActivationPipeline.Add(this._gridFreezeColumnAgent);
            this._gridAgentOrganizer.ActivationPipeline.Add(this._gridRowCommandsAgent);
            this._gridAgentOrganizer.ActivationPipeline.Add(this._gridShowHideColumnAgent);
            this._gridAgentOrganizer.ActivationPipeline.Add(this._gridUndoAgent);
            this._gridAgentOrganizer.ActivationPipeline.Add(this._gridValidationManagerAgent);
            this._gridAgentOrganizer.ActivationPipeline.Add(this._gridDynamicStyleSetupAgent);
            this._gridAgentOrganizer.BucketName = "SettingsCoordinator";
            this._gridAgentOrganizer.ControlColumnsName = "EmployeePaysGridControlColumns";
            this._gridAgentOrganizer.DelayActivation = true;
            this._gridAgentOrganizer.Grid = this._employeePaysGrid;
            this._gridAgentOrganizer.GridName = "_employeePaysGrid";
            this._gridAgentOrganizer.RequiredColumns.AddRange(new string[] {
            "EPPAYID"});
            this._gridAgentOrganizer.RequiredColumnsName = "EmployeePaysGridRequiredColumns";
            this._gridAgentOrganizer.SettingsCoordinatorName = "SettingsCoordinator";
            this._gridAgentOrganizer.workingSet = this._workingSet;
            // 
            // _gridColumnIndicatorsAgent
            // 
            this._gridColumnIndicatorsAgent.ControlColumns = "EmployeePaysGridControlColumns";
            this._gridColumnIndicatorsAgent.DisplayHiddenColumnIndicator = true;
            this._gridColumnIndicatorsAgent.DisplayLockColumnIndicator = true;
            this._gridColumnIndicatorsAgent.DisplayTip = true;
            this._gridColumnIndicatorsAgent.Grid = "_employeePaysGrid";
            this._gridColumnIndicatorsAgent.HiddenIndicatorColor = System.Drawing.Color.DarkGreen;
            this._gridColumnIndicatorsAgent.InstanceName = "EmployeePaysGridColumnIndicatorsAgent";
            this._gridColumnIndicatorsAgent.LockIndicatorColor = System.Drawing.Color.RoyalBlue;
            // 
            // _gridColumnSaverAgent
            // 
            this._gridColumnSaverAgent.Grid = "_employeePaysGrid";
            this._gridColumnSaverAgent.InstanceName = "EmployeePaysGridColumnSaverAgent";
            this._gridColumnSaverAgent.SettingsCoordinator = "SettingsCoordinator";
            // 
            // _gridCutCopyPasteAgent
            // 
            this._gridCutCopyPasteAgent.CopyOptions.EnabledOption = Sage.Windows.Forms.AOF.ClipboardEnabledOptions.Always;
            this._gridCutCopyPasteAgent.CopyOptions.Show = true;
            this._gridCutCopyPasteAgent.CutOptions.EnabledOption = Sage.Windows.Forms.AOF.ClipboardEnabledOptions.WhenEditable;
            this._gridCutCopyPasteAgent.CutOptions.Show = true;
            this._gridCutCopyPasteAgent.Grid = "_employeePaysGrid";
            this._gridCutCopyPasteAgent.IncludeHiddenColumns = false;
            this._gridCutCopyPasteAgent.InstanceName = "EmployeePaysGridCutCopyPasteAgent";
            this._gridCutCopyPasteAgent.PasteOptions.EnabledOption = Sage.Windows.Forms.AOF.ClipboardEnabledOptions.Always;
            this._gridCutCopyPasteAgent.PasteOptions.Show = true;
            this._gridCutCopyPasteAgent.PasteWarningRowCountThreshold = 10;
            // 
            // _gridFreezeColumnAgent
            // 
            this._gridFreezeColumnAgent.Grid = "_employeePaysGrid";
            this._gridFreezeColumnAgent.InstanceName = "EmployeePaysGridFreezeColumnAgent";
            // 
            // _gridRowCommandsAgent
            // 
            this._gridRowCommandsAgent.Grid = "_employeePaysGrid";
            this._gridRowCommandsAgent.InstanceName = "EmployeePaysGridRowCommandsAgent";
            // 
            // _gridShowHideColumnAgent
            // 
            this._gridShowHideColumnAgent.ControlColumns = "EmployeePaysGridControlColumns";
            this._gridShowHideColumnAgent.Grid = "_employeePaysGrid";
            this._gridShowHideColumnAgent.InstanceName = "EmployeePaysGridShowHideColumnAgent";
            this._gridShowHideColumnAgent.RequiredColumns = "EmployeePaysGridRequiredColumns";
            // 
            // _gridUndoAgent
            // 
            this._gridUndoAgent.EnableRedo = false;
            this._gridUndoAgent.EnableUndo = true;
            this._gridUndoAgent.Grid = "_employeePaysGrid";
            this._gridUndoAgent.InstanceName = "EmployeePaysGridUndoAgent";
            // 
            // _gridValidationManagerAgent
            // 
            this._gridValidationManagerAgent.DataTableEventController = "DataTableEventController";
            this._gridValidationManagerAgent.Grid = "_employeePaysGrid";
            this._gridValidationManagerAgent.InstanceName = "EmployeePaysGridValidationManagerAgent";
            this._gridValidationManagerAgent.StickMessages = false;
            // 
            // _gridDynamicStyleSetupAgent
            // 
            this._gridDynamicStyleSetupAgent.Grid = "_employeePaysGrid";
            this._gridDynamicStyleSetupAgent.InstanceName = "EmployeePaysGridDynamicStyleSetupAgent";
            this._gridDynamicStyleSetupAgent.StyleCriteria = "EmployeePaysGridStyleCriteria";
            // 
            // _controlInitializationAgent
            // 
            this._controlInitializationAgent.ControlContainer = "EmployeePaysGridControlContainer";
            this._controlInitializationAgent.ControlExtender = "EmployeePaysGridControlExtender";
            this._controlInitializationAgent.InstanceName = "EmployeePaysControlInitializationAgent";
            this._controlInitializationAgent.MetaDataConnectionType = Sage.Windows.Forms.AOF.STO.ControlInitializationAgent.MetaDataSource.Database;
            // 
            // _gridHelp
            // 
            this._gridHelp.ColumnHelp.AddRange(new Sage.Windows.Forms.AOF.ColumnHelp[] {
            this.EPPAYID_ColumnHelp,
            this.EPPTYPE_ColumnHelp,
            this.EPAMT_ColumnHelp,
            this.EPAUTO_ColumnHelp,
            this.EPFREQ_ColumnHelp,
            this.EPLIMIT_ColumnHelp,
            this.EPPER_ColumnHelp});
            this._gridHelp.HelpFile = "PR.chm";
            // 
            // EPPAYID_ColumnHelp
            // 
            this.EPPAYID_ColumnHelp.ColumnName = "EPPAYID";
            this.EPPAYID_ColumnHelp.HelpFile = "PR.chm";
            this.EPPAYID_ColumnHelp.HelpPage = "employee\\18_0.htm#18_101";
            this.EPPAYID_ColumnHelp.HelpType = Sage.Windows.Forms.AOF.ColumnHelpType.URL;
            // 
            // EPPTYPE_ColumnHelp
            // 
            this.EPPTYPE_ColumnHelp.ColumnName = "EPPTYPE";
            this.EPPTYPE_ColumnHelp.HelpFile = "PR.chm";
            this.EPPTYPE_ColumnHelp.HelpPage = "employee\\18_0.htm#18_102";
            this.EPPTYPE_ColumnHelp.HelpType = Sage.Windows.Forms.AOF.ColumnHelpType.URL;
            // 
            // EPAMT_ColumnHelp
            // 
            this.EPAMT_ColumnHelp.ColumnName = "EPAMT";
            this.EPAMT_ColumnHelp.HelpFile = "PR.chm";
            this.EPAMT_ColumnHelp.HelpPage = "employee\\18_0.htm#18_104";
            this.EPAMT_ColumnHelp.HelpType = Sage.Windows.Forms.AOF.ColumnHelpType.URL;
            // 
            // EPAUTO_ColumnHelp
            // 
            this.EPAUTO_ColumnHelp.ColumnName = "EPAUTO";
            this.EPAUTO_ColumnHelp.HelpFile = "PR.chm";
            this.EPAUTO_ColumnHelp.HelpPage = "employee\\18_0.htm#18_106";
            this.EPAUTO_ColumnHelp.HelpType = Sage.Windows.Forms.AOF.ColumnHelpType.URL;
            // 
            // EPFREQ_ColumnHelp
            // 
            this.EPFREQ_ColumnHelp.ColumnName = "EPFREQ";
            this.EPFREQ_ColumnHelp.HelpFile = "PR.chm";
            this.EPFREQ_ColumnHelp.HelpPage = "employee\\18_0.htm#18_107";
            this.EPFREQ_ColumnHelp.HelpType = Sage.Windows.Forms.AOF.ColumnHelpType.URL;
            // 
            // EPLIMIT_ColumnHelp
            // 
            this.EPLIMIT_ColumnHelp.ColumnName = "EPLIMIT";
            this.EPLIMIT_ColumnHelp.HelpFile = "PR.chm";
            this.EPLIMIT_ColumnHelp.HelpPage = "employee\\18_0.htm#18_108";
            this.EPLIMIT_ColumnHelp.HelpType = Sage.Windows.Forms.AOF.ColumnHelpType.URL;
            // 
            // EPPER_ColumnHelp
            // 
            this.EPPER_ColumnHelp.ColumnName = "EPPER";
            this.EPPER_ColumnHelp.HelpFile = "PR.chm";
            this.EPPER_ColumnHelp.HelpPage = "employee\\18_0.htm#18_109";
            this.EPPER_ColumnHelp.HelpType = Sage.Windows.Forms.AOF.ColumnHelpType.URL;
            // 
            // EmployeePaysGrid
            // 
            this._agentControlExtender.SetColumnName(this, null);
            this.Controls.Add(this._employeePaysGrid);
            this._agentControlExtender.SetMappingName(this, null);
            this.Name = "EmployeePaysGrid";
            this.Size = new System.Drawing.Size(456, 304);
            this._agentControlExtender.SetSourceTableName(this, null);
            this._agentControlExtender.SetTableName(this, null);
            ((System.ComponentModel.ISupportInitialize)(this._employeePaysGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._gridAgentOrganizer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._agentControlExtender)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
	
		#endregion

        #region Properties

        private string EmployeeId
        {
            get { return this._strEmployeeId; }
            set { this._strEmployeeId = value; }
        }

        private DataTable EmployeePaysTable
        {
            get { return this._employeePaysTable; }
            set { this._employeePaysTable = value; }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Nothing happens if the control is already initialized, or if the employee ID is null or
        /// empty, or the table is null. The working-set values and style criteria are added before
        /// either agent is activated, and the data source is connected before the organizer
        /// activates. The event handlers are attached last.
        /// </summary>
        public void Initialize(string employeeId, DataTable employeePaysTable, SettingsCoordinator settingsCoordinator)
        {
            if (!this._bInitialized)
            {
                if (employeeId == null || employeeId == string.Empty || employeePaysTable == null)
                {
                    return;
                }
                this.EmployeeId = employeeId;
                this.EmployeePaysTable = employeePaysTable;

                this._bInitialized = true;

                // Each component is stored under the key name that its agent was configured with,
                // such as the help under "EmployeePaysGridHelp".
                this._workingSet.AddValue(this._gridFacilitiesAgent.GridHelp, this._gridHelp);
                this._workingSet.AddValue(this._controlInitializationAgent.ControlContainer, this.Controls);
                this._workingSet.AddValue(this._controlInitializationAgent.ControlExtender, this._agentControlExtender);
                this._workingSet.SetValue(this._gridAgentOrganizer.SettingsCoordinatorName, settingsCoordinator);

                // Setup Dynamic styles
                SetupGridDynamicStyles();

                this._agentControlExtender.SetTableName(this._employeePaysGrid, this.EmployeePaysTable.TableName);
                this._agentControlExtender.UseDataTable(this.EmployeePaysTable);
                // New rows created through the grid inherit this employee's ID without the user
                // entering it.
                this.EmployeePaysTable.Columns["EPEMPID"].DefaultValue = this.EmployeeId;

                this._gridAgentOrganizer.workingSet = this._workingSet;
                this._controlInitializationAgent.Activate(this._workingSet);
                ConnectGridToDataSource();

                // Setup to make sure everything is shown right
                this._employeePaysGrid.Model.ColWidths[GridUtility.GetColumnIndex(this._employeePaysGrid, EPLIMIT_GridBoundColumn_for__employeePaysGrid.HeaderText)] = 80;
                                
                // Activation is deferred to this point so that the organizer starts with the
                // working set filled and the grid bound.
                this._gridAgentOrganizer.Activate();

                this._employeePaysGrid.CurrentCellChanged += new EventHandler(this.EmployeePaysGrid_CurrentCellChanged);
                this._employeePaysGrid.Model.QueryCellInfo += new GridQueryCellInfoEventHandler(this.Model_QueryCellInfo);
                this.EPAUTO_GridBoundColumn_for__employeePaysGrid.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
            }
        }

        //Sets up styling for this grid
        private void SetupGridDynamicStyles()
        {
            // Builds three style filters and hands them to the dynamic style agent through the
            // working set. Criteria compare RowIndex with Grid.Model.RowCount, so the last grid
            // row is handled apart from the data rows.
            ArrayList styles = new ArrayList();
            StyleFilter styleFilter = new StyleFilter();

            //Make totals row read only.
            styleFilter.Criteria = "Grid.Model.RowCount == RowIndex";
            styleFilter.Style.ReadOnly = true;
            styleFilter.Style.BackColor = SystemColors.ControlLight;
            // Pay ID and pay type are not in this set, so on the last row they keep their column
            // styles.
            styleFilter.ColumnSet.AddRange(new string[] { "EPAMT", "EPAUTO", "EPFREQ", "EPLIMIT", "EPPER" });
            styles.Add(styleFilter);


            //if auto calc is not checked make frequency column disabled... do not do for totals row
            styleFilter = new StyleFilter();
            // Example: a data row with EPAUTO false shows a grey, disabled Frequency cell;
            // checking Auto Calc enables it after the row repaints.
            styleFilter.Criteria = "RowIndex != Grid.Model.RowCount && [EPAUTO] == false";
            styleFilter.Style.Enabled = false;
            styleFilter.Style.BackColor = SystemColors.ControlLight;
            styleFilter.ColumnSet.Add("EPFREQ");
            styles.Add(styleFilter);

            //if pay type is 1 and auto calc is not checked, or pay type is 2 ... make limit columns disabled.   do not do for totals row
            styleFilter = new StyleFilter();
            // Example: EPPTYPE 1 with EPAUTO false disables Limit and Limit Period, EPPTYPE 1 with
            // EPAUTO true leaves them enabled, and EPPTYPE 2 disables them whatever EPAUTO holds.
            styleFilter.Criteria = "RowIndex != Grid.Model.RowCount && ((([EPPTYPE] == 1) && ([EPAUTO] == false)) || ([EPPTYPE] == 2))";
            styleFilter.Style.Enabled = false;
            styleFilter.Style.BackColor = SystemColors.ControlLight;
            styleFilter.ColumnSet.AddRange(new string[] { "EPLIMIT", "EPPER" });
            styles.Add(styleFilter);

            // Must run before the organizer activates, because the style agent reads this list
            // from the working set by its StyleCriteria name.
            this._workingSet.AddValue(this._gridDynamicStyleSetupAgent.StyleCriteria, styles);
        }

        /// <summary>
        /// Runs for every cell query. It skips the header row 0 and the last row, and it greys out
        /// Auto Calc and Frequency when the row's pay ID is regular hourly or overtime. Any
        /// exception during the lookup leaves the cell style as the grid produced it.
        /// </summary>
        private void Model_QueryCellInfo(object sender, GridQueryCellInfoEventArgs e)
        {
            if (e.RowIndex > 0 && e.RowIndex != this._employeePaysGrid.Model.RowCount)
            {
                try
                {
                    if (IndexIsForColumn(e.ColIndex, this.EPAUTO_GridBoundColumn_for__employeePaysGrid)
                            || IndexIsForColumn(e.ColIndex, this.EPFREQ_GridBoundColumn_for__employeePaysGrid))
                    {
                        if (IsRegularHourlyOrOvertimePay(e.RowIndex))
                        {
                            GridStyleInfo style = new GridStyleInfo(e.Style);
                            style.Enabled = false;
                            style.BackColor = SystemColors.ControlLight;
                            // Override applies the disabled state and colour on top of any values
                            // already in e.Style.
                            e.Style.ModifyStyle(style, StyleModifyType.Override);
                        }
                    }
                }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// The style filters and QueryCellInfo depend on pay type, auto calc and pay ID, so the
        /// whole current row is invalidated to re-query its cells when the current cell is in one
        /// of those columns.
        /// </summary>
        private void EmployeePaysGrid_CurrentCellChanged(object sender, System.EventArgs e)
        {
            if (IndexIsForColumn(this._employeePaysGrid.CurrentCell.ColIndex, this.EPPTYPE_GridBoundColumn_for__employeePaysGrid) ||
                IndexIsForColumn(this._employeePaysGrid.CurrentCell.ColIndex, this.EPAUTO_GridBoundColumn_for__employeePaysGrid) ||
                IndexIsForColumn(this._employeePaysGrid.CurrentCell.ColIndex, this.EPPAYID_GridBoundColumn_for__employeePaysGrid))
            {
                this._employeePaysGrid.InvalidateRange(GridRangeInfo.Row(this._employeePaysGrid.CurrentCell.RowIndex));
            }
        }

        /// <summary>
        /// Resolves the column's grid index by its header text each time, so header texts must stay
        /// unique among the bound columns.
        /// </summary>
        private bool IndexIsForColumn(int colIndex, GridBoundColumn column)
        {
            return (this._employeePaysGrid.GridBoundColumns.Contains(column)
                        && colIndex == GridUtility.GetColumnIndex(this._employeePaysGrid, column.HeaderText));
        }

        //Method to tell whether row is regular or overtime hourly
        private bool IsRegularHourlyOrOvertimePay(int rowIndex)
        {
            bool isRegularHourlyOrOverTime = false;
            string payID = GetPayID(rowIndex);

            if (payID != null && payID != string.Empty)
            {
                DataRow payIDRow = GetPayIDRow(payID);
                // PTYPE is converted to the enum's underlying type before the cast, so a stored
                // value of another numeric type still compares correctly. A row counts when it is
                // Hourly with PSAL anything but true (false or DBNull), or when it is OverTime
                // whatever PSAL holds.
                if (payIDRow != null &&
                            ((((PRConstants.PayTypes)Convert.ChangeType(payIDRow["PTYPE"], Enum.GetUnderlyingType(typeof(PRConstants.PayTypes)))) == PRConstants.PayTypes.Hourly &&
                            !true.Equals(payIDRow["PSAL"])) ||
                            ((PRConstants.PayTypes)Convert.ChangeType(payIDRow["PTYPE"], Enum.GetUnderlyingType(typeof(PRConstants.PayTypes)))) == PRConstants.PayTypes.OverTime))
                {
                    isRegularHourlyOrOverTime = true;
                }
            }
            return isRegularHourlyOrOverTime;
        }

        //Method to retrieve pay ID based on value in grid.   If it is being edited, then retrieve the value from the renderer.
        private string GetPayID(int rowIndex)
        {
            int payColIndex = GridUtility.GetColumnIndex(this._employeePaysGrid, this.EPPAYID_GridBoundColumn_for__employeePaysGrid.HeaderText);
            // Committed cell text; while the pay ID cell is being edited, the renderer's control
            // value replaces it, so a choice made in the dropdown takes effect before it is
            // committed.
            string payID = this._employeePaysGrid.Model[rowIndex, payColIndex].Text;
            if (this._employeePaysGrid.CurrentCell.HasCurrentCell
                    && this._employeePaysGrid.CurrentCell.RowIndex == rowIndex
                    && this._employeePaysGrid.CurrentCell.ColIndex == payColIndex
                    && this._employeePaysGrid.CurrentCell.IsEditing)
            {
                payID = this._employeePaysGrid.CurrentCell.Renderer.ControlValue.ToString();
            }
            return payID;
        }

        //Method to retrieve payIDRow that matches payID
        private DataRow GetPayIDRow(string payID)
        {
            DataRow payIDRowFound = null;
            if (PayIDList != null)
            {
                // Single quotes are doubled for the filter expression, e.g. O'T becomes
                // PPAYID='O''T'.
                DataRow[] payIDRows = PayIDList.Select(string.Format("PPAYID='{0}'", payID.Replace("'", "''")));

                // Zero matches or more than one both return null, which the caller treats as not
                // hourly or overtime.
                if (payIDRows != null && payIDRows.Length == 1)
                {
                    payIDRowFound = payIDRows[0];
                }
            }
            return payIDRowFound;
        }

        //Gets the PayIDList from data provider
        private DataTable PayIDList
        {
            get
            {
                // Fetched once, on first use, and kept for the control's lifetime, so later
                // changes in the provider's data are not seen here.
                if (this._payIDTable == null)
                {
                    this._payIDTable = this._payIDProvider.GridDataSource;
                }

                return this._payIDTable;
            }
        }

        #endregion


        #region Private Methods
        private void ConnectGridToDataSource()
        {
            // The table is wrapped in a DataView and then a sortable view so the pay ID column can
            // sort with its own comparer when a header is double-clicked.
            SortableDataView table = new SortableDataView(new DataView(this.EmployeePaysTable));
            table.SetComparer(this.EPPAYID_GridBoundColumn_for__employeePaysGrid.MappingName, new SectionedComparer());
            this._employeePaysGrid.DataSource = table;
        }

        #endregion
	}
}
