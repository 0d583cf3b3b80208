using System;
using System.ComponentModel;
using System.Drawing;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Grid.Grouping;
using Sage.Windows.Forms.AOF;
using Sage.Windows.Forms.AOF.Design;
using Sage.Windows.Forms.AOF.STO;
using Sage.AOF;
using System.Windows.Forms;
using System.Data;
using System.Drawing.Design;
using Sage.Windows.Forms.CRE.Controls;

namespace Sage.Windows.Forms.CRE.Payroll.Employees
{
    public class EmployeeFringesGrid : System.Windows.Forms.UserControl
    {
        private System.Data.DataTable _employeeFringesTable = null;

		private string _strEmployeeId = null;
		private bool _bInitialized = false;

		private Syncfusion.Windows.Forms.Grid.GridDataBoundGrid _employeeFringesGrid;
		private Sage.Windows.Forms.AOF.GridFacilitiesAgent _gridFacilitiesAgent;
		private Syncfusion.Windows.Forms.Grid.GridBoundColumn EFFRGID_GridBoundColumn_for__employeeFringesGrid;
		private Syncfusion.Windows.Forms.Grid.GridBoundColumn EFAMT_GridBoundColumn_for__employeeFringesGrid;
		private Syncfusion.Windows.Forms.Grid.GridBoundColumn EFAUTO_GridBoundColumn_for__employeeFringesGrid;
		private Syncfusion.Windows.Forms.Grid.GridBoundColumn EFFREQ_GridBoundColumn_for__employeeFringesGrid;
		private Syncfusion.Windows.Forms.Grid.GridBoundColumn EFLIMIT_GridBoundColumn_for__employeeFringesGrid;
		private Syncfusion.Windows.Forms.Grid.GridBoundColumn EFPER_GridBoundColumn_for__employeeFringesGrid;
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
		private Sage.Windows.Forms.AOF.ColumnHelp EFFRGID_ColumnHelp;
		private Sage.Windows.Forms.AOF.ColumnHelp EFAMT_ColumnHelp;
		private Sage.Windows.Forms.AOF.ColumnHelp EFAUTO_ColumnHelp;
		private Sage.Windows.Forms.AOF.ColumnHelp EFFREQ_ColumnHelp;
		private Sage.Windows.Forms.AOF.ColumnHelp EFLIMIT_ColumnHelp;
		private Sage.Windows.Forms.AOF.ColumnHelp EFPER_ColumnHelp;
		private Sage.AOF.WorkingSet _workingSet;
		private Sage.Windows.Forms.AOF.STO.GridDynamicStyleSetupAgent _gridDynamicStyleSetupAgent;
		private System.ComponentModel.IContainer components;

		public EmployeeFringesGrid()
        {
            
			// This call is required by the Windows Form Designer.
			InitializeComponent();

			//not using, try to save possible performance impact
			this._employeeFringesGrid.Model.Options.AllowDragSelectedCols = false;

			// Cell Models for Grid
			this._employeeFringesGrid.Model.CellModels.Add("PRFringeID", new ComboBoxExt1GridCellModel(this._employeeFringesGrid.Model, _workingSet, _controlInitializationAgent.InstanceName, DataProviders.PRFringeIDComboDropGridDataProvider));
			this._employeeFringesGrid.Model.CellModels.Add("NumericEdit", new NumericEditCellModel(this._employeeFringesGrid.Model));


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
				if(_gridAgentOrganizer != null)
				{
					_gridAgentOrganizer.Dispose();
				}
				if(_controlInitializationAgent != null)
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
            this._employeeFringesGrid = new Syncfusion.Windows.Forms.Grid.GridDataBoundGrid();
            this.EFFRGID_GridBoundColumn_for__employeeFringesGrid = new Syncfusion.Windows.Forms.Grid.GridBoundColumn();
            this.EFAMT_GridBoundColumn_for__employeeFringesGrid = new Syncfusion.Windows.Forms.Grid.GridBoundColumn();
            this.EFAUTO_GridBoundColumn_for__employeeFringesGrid = new Syncfusion.Windows.Forms.Grid.GridBoundColumn();
            this.EFFREQ_GridBoundColumn_for__employeeFringesGrid = new Syncfusion.Windows.Forms.Grid.GridBoundColumn();
            this.EFLIMIT_GridBoundColumn_for__employeeFringesGrid = new Syncfusion.Windows.Forms.Grid.GridBoundColumn();
            this.EFPER_GridBoundColumn_for__employeeFringesGrid = new Syncfusion.Windows.Forms.Grid.GridBoundColumn();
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
            this.EFFRGID_ColumnHelp = new Sage.Windows.Forms.AOF.ColumnHelp();
            this.EFAMT_ColumnHelp = new Sage.Windows.Forms.AOF.ColumnHelp();
            this.EFAUTO_ColumnHelp = new Sage.Windows.Forms.AOF.ColumnHelp();
            this.EFFREQ_ColumnHelp = new Sage.Windows.Forms.AOF.ColumnHelp();
            this.EFLIMIT_ColumnHelp = new Sage.Windows.Forms.AOF.ColumnHelp();
            this.EFPER_ColumnHelp = new Sage.Windows.Forms.AOF.ColumnHelp();
            ((System.ComponentModel.ISupportInitialize)(this._employeeFringesGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._gridAgentOrganizer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._agentControlExtender)).BeginInit();
            this.SuspendLayout();
            // 
            // _employeeFringesGrid
            // 
            this._employeeFringesGrid.AllowDragSelectedCols = true;
            this._agentControlExtender.SetColumnName(this._employeeFringesGrid, null);
            this._employeeFringesGrid.ControllerOptions = ((Syncfusion.Windows.Forms.Grid.GridControllerOptions)(((((Syncfusion.Windows.Forms.Grid.GridControllerOptions.ClickCells | Syncfusion.Windows.Forms.Grid.GridControllerOptions.DragSelectRowOrColumn) 
            | Syncfusion.Windows.Forms.Grid.GridControllerOptions.ResizeCells) 
            | Syncfusion.Windows.Forms.Grid.GridControllerOptions.SelectCells) 
            | Syncfusion.Windows.Forms.Grid.GridControllerOptions.DragColumnHeader)));
            this._employeeFringesGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this._employeeFringesGrid.GridBoundColumns.AddRange(new Syncfusion.Windows.Forms.Grid.GridBoundColumn[] {
            this.EFFRGID_GridBoundColumn_for__employeeFringesGrid,
            this.EFAMT_GridBoundColumn_for__employeeFringesGrid,
            this.EFAUTO_GridBoundColumn_for__employeeFringesGrid,
            this.EFFREQ_GridBoundColumn_for__employeeFringesGrid,
            this.EFLIMIT_GridBoundColumn_for__employeeFringesGrid,
            this.EFPER_GridBoundColumn_for__employeeFringesGrid});
            this._employeeFringesGrid.Location = new System.Drawing.Point(0, 0);
            this._agentControlExtender.SetMappingName(this._employeeFringesGrid, null);
            this._employeeFringesGrid.Name = "_employeeFringesGrid";
            this._employeeFringesGrid.OptimizeInsertRemoveCells = true;
            this._employeeFringesGrid.ShowCurrentCellBorderBehavior = Syncfusion.Windows.Forms.Grid.GridShowCurrentCellBorder.GrayWhenLostFocus;
            this._employeeFringesGrid.Size = new System.Drawing.Size(456, 304);
            this._employeeFringesGrid.SortBehavior = Syncfusion.Windows.Forms.Grid.GridSortBehavior.SingleClick;
            this._agentControlExtender.SetSourceTableName(this._employeeFringesGrid, "PRM_MASTER_EMPLOYEE_FRINGE");
            this._employeeFringesGrid.TabIndex = 0;
            this._agentControlExtender.SetTableName(this._employeeFringesGrid, "EmployeeFringes");
            this._employeeFringesGrid.UseListChangedEvent = true;
            // 
            // EFFRGID_GridBoundColumn_for__employeeFringesGrid
            // 
            this.EFFRGID_GridBoundColumn_for__employeeFringesGrid.HeaderText = "[40I]";
            this.EFFRGID_GridBoundColumn_for__employeeFringesGrid.MappingName = "EFFRGID";
            this.EFFRGID_GridBoundColumn_for__employeeFringesGrid.StyleInfo.AutoSize = true;
            this.EFFRGID_GridBoundColumn_for__employeeFringesGrid.StyleInfo.CellType = "PRFringeID";
            this.EFFRGID_GridBoundColumn_for__employeeFringesGrid.StyleInfo.CellValueType = typeof(string);
            this.EFFRGID_GridBoundColumn_for__employeeFringesGrid.StyleInfo.DropDownStyle = Syncfusion.Windows.Forms.Grid.GridDropDownStyle.Exclusive;
            this.EFFRGID_GridBoundColumn_for__employeeFringesGrid.StyleInfo.ReadOnly = false;
            this.EFFRGID_GridBoundColumn_for__employeeFringesGrid.StyleInfo.StrictValueType = true;
            this.EFFRGID_GridBoundColumn_for__employeeFringesGrid.StyleInfo.WrapText = false;
            // 
            // EFAMT_GridBoundColumn_for__employeeFringesGrid
            // 
            this.EFAMT_GridBoundColumn_for__employeeFringesGrid.HeaderText = "Amount or Rate";
            this.EFAMT_GridBoundColumn_for__employeeFringesGrid.MappingName = "EFAMT";
            this.EFAMT_GridBoundColumn_for__employeeFringesGrid.StyleInfo.AutoSize = true;
            this.EFAMT_GridBoundColumn_for__employeeFringesGrid.StyleInfo.CellType = "NumericEdit";
            this.EFAMT_GridBoundColumn_for__employeeFringesGrid.StyleInfo.CellValueType = typeof(double);
            this.EFAMT_GridBoundColumn_for__employeeFringesGrid.StyleInfo.CurrencyEdit.CurrencyDecimalDigits = 5;
            this.EFAMT_GridBoundColumn_for__employeeFringesGrid.StyleInfo.CurrencyEdit.CurrencyNumberDigits = 7;
            this.EFAMT_GridBoundColumn_for__employeeFringesGrid.StyleInfo.CurrencyEdit.CurrencySymbol = "";
            this.EFAMT_GridBoundColumn_for__employeeFringesGrid.StyleInfo.CurrencyEdit.NullString = "";
            this.EFAMT_GridBoundColumn_for__employeeFringesGrid.StyleInfo.ReadOnly = false;
            this.EFAMT_GridBoundColumn_for__employeeFringesGrid.StyleInfo.StrictValueType = true;
            this.EFAMT_GridBoundColumn_for__employeeFringesGrid.StyleInfo.ValidateValue.Maximum = 1.7976931348623157E+308D;
            this.EFAMT_GridBoundColumn_for__employeeFringesGrid.StyleInfo.ValidateValue.Minimum = -1.7976931348623157E+308D;
            this.EFAMT_GridBoundColumn_for__employeeFringesGrid.StyleInfo.ValidateValue.NumberRequired = true;
            this.EFAMT_GridBoundColumn_for__employeeFringesGrid.StyleInfo.WrapText = false;
            // 
            // EFAUTO_GridBoundColumn_for__employeeFringesGrid
            // 
            this.EFAUTO_GridBoundColumn_for__employeeFringesGrid.HeaderText = "Auto Calc";
            this.EFAUTO_GridBoundColumn_for__employeeFringesGrid.MappingName = "EFAUTO";
            this.EFAUTO_GridBoundColumn_for__employeeFringesGrid.StyleInfo.AutoSize = true;
            this.EFAUTO_GridBoundColumn_for__employeeFringesGrid.StyleInfo.CellType = "CheckBox";
            this.EFAUTO_GridBoundColumn_for__employeeFringesGrid.StyleInfo.CellValueType = typeof(bool);
            this.EFAUTO_GridBoundColumn_for__employeeFringesGrid.StyleInfo.ReadOnly = false;
            this.EFAUTO_GridBoundColumn_for__employeeFringesGrid.StyleInfo.StrictValueType = true;
            this.EFAUTO_GridBoundColumn_for__employeeFringesGrid.StyleInfo.WrapText = false;
            // 
            // EFFREQ_GridBoundColumn_for__employeeFringesGrid
            // 
            this.EFFREQ_GridBoundColumn_for__employeeFringesGrid.HeaderText = "Auto Calc Frequency";
            this.EFFREQ_GridBoundColumn_for__employeeFringesGrid.MappingName = "EFFREQ";
            this.EFFREQ_GridBoundColumn_for__employeeFringesGrid.StyleInfo.AutoSize = true;
            this.EFFREQ_GridBoundColumn_for__employeeFringesGrid.StyleInfo.CellType = "ComboBox";
            this.EFFREQ_GridBoundColumn_for__employeeFringesGrid.StyleInfo.CellValueType = typeof(short);
            this.EFFREQ_GridBoundColumn_for__employeeFringesGrid.StyleInfo.DropDownStyle = Syncfusion.Windows.Forms.Grid.GridDropDownStyle.Exclusive;
            this.EFFREQ_GridBoundColumn_for__employeeFringesGrid.StyleInfo.ReadOnly = false;
            this.EFFREQ_GridBoundColumn_for__employeeFringesGrid.StyleInfo.StrictValueType = true;
            this.EFFREQ_GridBoundColumn_for__employeeFringesGrid.StyleInfo.WrapText = false;
            // 
            // EFLIMIT_GridBoundColumn_for__employeeFringesGrid
            // 
            this.EFLIMIT_GridBoundColumn_for__employeeFringesGrid.HeaderText = "Limit";
            this.EFLIMIT_GridBoundColumn_for__employeeFringesGrid.MappingName = "EFLIMIT";
            this.EFLIMIT_GridBoundColumn_for__employeeFringesGrid.StyleInfo.AutoSize = true;
            this.EFLIMIT_GridBoundColumn_for__employeeFringesGrid.StyleInfo.CellType = "NumericEdit";
            this.EFLIMIT_GridBoundColumn_for__employeeFringesGrid.StyleInfo.CellValueType = typeof(double);
            this.EFLIMIT_GridBoundColumn_for__employeeFringesGrid.StyleInfo.CurrencyEdit.CurrencyNumberDigits = 8;
            this.EFLIMIT_GridBoundColumn_for__employeeFringesGrid.StyleInfo.CurrencyEdit.CurrencySymbol = "";
            this.EFLIMIT_GridBoundColumn_for__employeeFringesGrid.StyleInfo.CurrencyEdit.NullString = "";
            this.EFLIMIT_GridBoundColumn_for__employeeFringesGrid.StyleInfo.ReadOnly = false;
            this.EFLIMIT_GridBoundColumn_for__employeeFringesGrid.StyleInfo.StrictValueType = true;
            this.EFLIMIT_GridBoundColumn_for__employeeFringesGrid.StyleInfo.ValidateValue.Maximum = 1.7976931348623157E+308D;
            this.EFLIMIT_GridBoundColumn_for__employeeFringesGrid.StyleInfo.ValidateValue.Minimum = -1.7976931348623157E+308D;
            this.EFLIMIT_GridBoundColumn_for__employeeFringesGrid.StyleInfo.ValidateValue.NumberRequired = true;
            this.EFLIMIT_GridBoundColumn_for__employeeFringesGrid.StyleInfo.WrapText = false;
            // 
            // EFPER_GridBoundColumn_for__employeeFringesGrid
            // 
            this.EFPER_GridBoundColumn_for__employeeFringesGrid.HeaderText = "Limit Period";
            this.EFPER_GridBoundColumn_for__employeeFringesGrid.MappingName = "EFPER";
            this.EFPER_GridBoundColumn_for__employeeFringesGrid.StyleInfo.AutoSize = true;
            this.EFPER_GridBoundColumn_for__employeeFringesGrid.StyleInfo.CellType = "ComboBox";
            this.EFPER_GridBoundColumn_for__employeeFringesGrid.StyleInfo.CellValueType = typeof(short);
            this.EFPER_GridBoundColumn_for__employeeFringesGrid.StyleInfo.DropDownStyle = Syncfusion.Windows.Forms.Grid.GridDropDownStyle.Exclusive;
            this.EFPER_GridBoundColumn_for__employeeFringesGrid.StyleInfo.ReadOnly = false;
            this.EFPER_GridBoundColumn_for__employeeFringesGrid.StyleInfo.StrictValueType = true;
            this.EFPER_GridBoundColumn_for__employeeFringesGrid.StyleInfo.WrapText = false;
            // 
            // _gridFacilitiesAgent
            // 
            this._gridFacilitiesAgent.BufferColumn = "";
            this._gridFacilitiesAgent.ControlColumns = "EmployeeFringesGridControlColumns";
            this._gridFacilitiesAgent.FillLastColumn = false;
            this._gridFacilitiesAgent.Grid = "_employeeFringesGrid";
            this._gridFacilitiesAgent.GridHelp = "EmployeeFringesGridHelp";
            this._gridFacilitiesAgent.InstanceName = "EmployeeFringesGridFacilitiesAgent";
            this._gridFacilitiesAgent.RequiredColumns = "EmployeeFringesGridRequiredColumns";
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
            this._gridAgentOrganizer.ControlColumnsName = "EmployeeFringesGridControlColumns";
            this._gridAgentOrganizer.DelayActivation = true;
            this._gridAgentOrganizer.Grid = this._employeeFringesGrid;
            this._gridAgentOrganizer.GridName = "_employeeFringesGrid";
            this._gridAgentOrganizer.RequiredColumns.AddRange(new string[] {
            "EFFRGID"});
            this._gridAgentOrganizer.RequiredColumnsName = "EmployeeFringesGridRequiredColumns";
            this._gridAgentOrganizer.SettingsCoordinatorName = "SettingsCoordinator";
            this._gridAgentOrganizer.workingSet = this._workingSet;
            // 
            // _gridColumnIndicatorsAgent
            // 
            this._gridColumnIndicatorsAgent.ControlColumns = "EmployeeFringesGridControlColumns";
            this._gridColumnIndicatorsAgent.DisplayHiddenColumnIndicator = true;
            this._gridColumnIndicatorsAgent.DisplayLockColumnIndicator = true;
            this._gridColumnIndicatorsAgent.DisplayTip = true;
            this._gridColumnIndicatorsAgent.Grid = "_employeeFringesGrid";
            this._gridColumnIndicatorsAgent.HiddenIndicatorColor = System.Drawing.Color.DarkGreen;
            this._gridColumnIndicatorsAgent.InstanceName = "EmployeeFringesGridColumnIndicatorsAgent";
            this._gridColumnIndicatorsAgent.LockIndicatorColor = System.Drawing.Color.RoyalBlue;
            // 
            // _gridColumnSaverAgent
            // 
            this._gridColumnSaverAgent.Grid = "_employeeFringesGrid";
            this._gridColumnSaverAgent.InstanceName = "EmployeeFringesGridColumnSaverAgent";
            this._gridColumnSaverAgent.SettingsCoordinator = "SettingsCoordinator";
            // 
            // _gridCutCopyPasteAgent
            // 
            this._gridCutCopyPasteAgent.CopyOptions.EnabledOption = Sage.Windows.Forms.AOF.ClipboardEnabledOptions.None;
            this._gridCutCopyPasteAgent.CopyOptions.Show = true;
            this._gridCutCopyPasteAgent.CutOptions.EnabledOption = Sage.Windows.Forms.AOF.ClipboardEnabledOptions.NoHeaders;
            this._gridCutCopyPasteAgent.CutOptions.Show = true;
            this._gridCutCopyPasteAgent.Grid = "_employeeFringesGrid";
            this._gridCutCopyPasteAgent.IncludeHiddenColumns = false;
            this._gridCutCopyPasteAgent.InstanceName = "EmployeeFringesGridCutCopyPasteAgent";
            this._gridCutCopyPasteAgent.PasteOptions.EnabledOption = Sage.Windows.Forms.AOF.ClipboardEnabledOptions.None;
            this._gridCutCopyPasteAgent.PasteOptions.Show = true;
            this._gridCutCopyPasteAgent.PasteWarningRowCountThreshold = 10;
            // 
            // _gridFreezeColumnAgent
            // 
            this._gridFreezeColumnAgent.Grid = "_employeeFringesGrid";
            this._gridFreezeColumnAgent.InstanceName = "EmployeeFringesGridFreezeColumnAgent";
            // 
            // _gridRowCommandsAgent
            // 
            this._gridRowCommandsAgent.Grid = "_employeeFringesGrid";
            this._gridRowCommandsAgent.InstanceName = "EmployeeFringesGridRowCommandsAgent";
            // 
            // _gridShowHideColumnAgent
            // 
            this._gridShowHideColumnAgent.ControlColumns = "EmployeeFringesGridControlColumns";
            this._gridShowHideColumnAgent.Grid = "_employeeFringesGrid";
            this._gridShowHideColumnAgent.InstanceName = "EmployeeFringesGridShowHideColumnAgent";
            this._gridShowHideColumnAgent.RequiredColumns = "EmployeeFringesGridRequiredColumns";
            // 
            // _gridUndoAgent
            // 
            this._gridUndoAgent.EnableRedo = false;
            this._gridUndoAgent.EnableUndo = true;
            this._gridUndoAgent.Grid = "_employeeFringesGrid";
            this._gridUndoAgent.InstanceName = "EmployeeFringesGridUndoAgent";
            // 
            // _gridValidationManagerAgent
            // 
            this._gridValidationManagerAgent.DataTableEventController = "DataTableEventController";
            this._gridValidationManagerAgent.Grid = "_employeeFringesGrid";
            this._gridValidationManagerAgent.InstanceName = "EmployeeFringesGridValidationManagerAgent";
            this._gridValidationManagerAgent.StickMessages = false;
            // 
            // _gridDynamicStyleSetupAgent
            // 
            this._gridDynamicStyleSetupAgent.Grid = "_employeeFringesGrid";
            this._gridDynamicStyleSetupAgent.InstanceName = "EmployeeFringesGridDynamicStyleSetupAgent";
            this._gridDynamicStyleSetupAgent.StyleCriteria = "EmployeeFringesGridStyleCriteria";
            // 
            // _controlInitializationAgent
            // 
            this._controlInitializationAgent.ControlContainer = "EmployeeFringesGridControlContainer";
            this._controlInitializationAgent.ControlExtender = "EmployeeFringesGridControlExtender";
            this._controlInitializationAgent.InstanceName = "EmployeeFringesControlInitializationAgent";
            this._controlInitializationAgent.MetaDataConnectionType = Sage.Windows.Forms.AOF.STO.ControlInitializationAgent.MetaDataSource.CommonServicesDotNet;
            // 
            // _gridHelp
            // 
            this._gridHelp.ColumnHelp.AddRange(new Sage.Windows.Forms.AOF.ColumnHelp[] {
            this.EFFRGID_ColumnHelp,
            this.EFAMT_ColumnHelp,
            this.EFAUTO_ColumnHelp,
            this.EFFREQ_ColumnHelp,
            this.EFLIMIT_ColumnHelp,
            this.EFPER_ColumnHelp});
            this._gridHelp.HelpFile = "PR.chm";
            // 
            // EFFRGID_ColumnHelp
            // 
            this.EFFRGID_ColumnHelp.ColumnName = "EFFRGID";
            this.EFFRGID_ColumnHelp.HelpFile = "PR.chm";
            this.EFFRGID_ColumnHelp.HelpPage = "employee\\17_0.htm#17_101";
            this.EFFRGID_ColumnHelp.HelpType = Sage.Windows.Forms.AOF.ColumnHelpType.HelpPage;
            // 
            // EFAMT_ColumnHelp
            // 
            this.EFAMT_ColumnHelp.ColumnName = "EFAMT";
            this.EFAMT_ColumnHelp.HelpFile = "PR.chm";
            this.EFAMT_ColumnHelp.HelpPage = "employee\\17_0.htm#17_103";
            this.EFAMT_ColumnHelp.HelpType = Sage.Windows.Forms.AOF.ColumnHelpType.HelpPage;
            // 
            // EFAUTO_ColumnHelp
            // 
            this.EFAUTO_ColumnHelp.ColumnName = "EFAUTO";
            this.EFAUTO_ColumnHelp.HelpFile = "PR.chm";
            this.EFAUTO_ColumnHelp.HelpPage = "employee\\17_0.htm#17_105";
            this.EFAUTO_ColumnHelp.HelpType = Sage.Windows.Forms.AOF.ColumnHelpType.HelpPage;
            // 
            // EFFREQ_ColumnHelp
            // 
            this.EFFREQ_ColumnHelp.ColumnName = "EFFREQ";
            this.EFFREQ_ColumnHelp.HelpFile = "PR.chm";
            this.EFFREQ_ColumnHelp.HelpPage = "employee\\17_0.htm#17_106";
            this.EFFREQ_ColumnHelp.HelpType = Sage.Windows.Forms.AOF.ColumnHelpType.HelpPage;
            // 
            // EFLIMIT_ColumnHelp
            // 
            this.EFLIMIT_ColumnHelp.ColumnName = "EFLIMIT";
            this.EFLIMIT_ColumnHelp.HelpFile = "PR.chm";
            this.EFLIMIT_ColumnHelp.HelpPage = "employee\\17_0.htm#17_107";
            this.EFLIMIT_ColumnHelp.HelpType = Sage.Windows.Forms.AOF.ColumnHelpType.HelpPage;
            // 
            // EFPER_ColumnHelp
            // 
            this.EFPER_ColumnHelp.ColumnName = "EFPER";
            this.EFPER_ColumnHelp.HelpFile = "PR.chm";
            this.EFPER_ColumnHelp.HelpPage = "employee\\17_0.htm#17_108";
            this.EFPER_ColumnHelp.HelpType = Sage.Windows.Forms.AOF.ColumnHelpType.HelpPage;
            // 
            // EmployeeFringesGrid
            // 
            this._agentControlExtender.SetColumnName(this, null);
            this.Controls.Add(this._employeeFringesGrid);
            this._agentControlExtender.SetMappingName(this, null);
            this.Name = "EmployeeFringesGrid";
            this.Size = new System.Drawing.Size(456, 304);
            this._agentControlExtender.SetSourceTableName(this, null);
            this._agentControlExtender.SetTableName(this, null);
            ((System.ComponentModel.ISupportInitialize)(this._employeeFringesGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._gridAgentOrganizer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._agentControlExtender)).EndInit();
            this.ResumeLayout(false);

        }

		#endregion

		#region Properties

		private string EmployeeId
		{
			get { return _strEmployeeId; }
			set { _strEmployeeId = value; }
		}

		private System.Data.DataTable EmployeeFringesTable
		{
			get { return _employeeFringesTable; }
			set { _employeeFringesTable = value; }
		}

		#endregion

		public void Initialize(string employeeId, System.Data.DataTable employeeFringesTable, SettingsCoordinator settingsCoordinator)
		{
			if (_bInitialized == false && employeeId != null && employeeId != string.Empty && employeeFringesTable != null)
			{
				//save parameters
				this.EmployeeId = employeeId;
				this.EmployeeFringesTable = employeeFringesTable;
				//set flag
				_bInitialized = true;

				// add the help and objects to the working set
				_workingSet.AddValue(_gridFacilitiesAgent.GridHelp, _gridHelp);
				_workingSet.AddValue(_controlInitializationAgent.ControlContainer, this.Controls);
				_workingSet.AddValue(_controlInitializationAgent.ControlExtender, _agentControlExtender);
				_workingSet.SetValue(_gridAgentOrganizer.SettingsCoordinatorName, settingsCoordinator);

				SetupGridDynamicStyles();

				// set the extenders objects table name
				_agentControlExtender.SetTableName(this._employeeFringesGrid, this.EmployeeFringesTable.TableName);
				// the extender non owner controls have a copy of the table names
				_agentControlExtender.UseDataTable(this.EmployeeFringesTable);

				// since we are creating a new dependant detail
				// initialize the employee id
				EmployeeFringesTable.Columns["EFEMPID"].DefaultValue = EmployeeId;

				// assign this working set that the agent organizer inherits
				this._gridAgentOrganizer.workingSet = this._workingSet;

				// run the control initialization agent that's typically controls the global display characteristics
				// of the control that the extender is managing settings for
				_controlInitializationAgent.Activate(_workingSet);

				// connect the data sources after agents have added menu entries to control's context menu
				ConnectGridToDataSource();

				// display limit field in full to prevent formatting problems
				this._employeeFringesGrid.Model.ColWidths[GridUtility.GetColumnIndex(this._employeeFringesGrid, this.EFLIMIT_GridBoundColumn_for__employeeFringesGrid.HeaderText)] = 80;

				// activate the rest of the grid agents
				this._gridAgentOrganizer.Activate();

				// connect the event handlers
				_employeeFringesGrid.CurrentCellChanged  += new EventHandler(EmployeeFringesGrid_CurrentCellChanged);

				// Center the header for checkboxes
				EFAUTO_GridBoundColumn_for__employeeFringesGrid.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
			}
		}

		private void SetupGridDynamicStyles()
		{
			System.Collections.ArrayList objectDependants = new System.Collections.ArrayList();

			StyleFilter styleFilter;
			//Any fields in frozen row that are empty need to have their BackColor changed to the color we want for 
			//read only fields.
			styleFilter = new StyleFilter();
			styleFilter.Criteria = "Grid.Model.RowCount == RowIndex";
			styleFilter.Style.ReadOnly = true;
			styleFilter.Style.BackColor = SystemColors.ControlLight;
			styleFilter.ColumnSet.AddRange(new string[]{"EFAMT", 
														   "EFAUTO", 
														   "EFFREQ",
                                                           "EFLIMIT", 
														   "EFPER"});
			objectDependants.Add(styleFilter);

			//Freq. is only Editable if Auto Calc is checked in the current row.
			styleFilter = new StyleFilter();
			styleFilter.Criteria = "RowIndex != Grid.Model.RowCount && [EFAUTO] == false";
			styleFilter.Style.Enabled = false;
			styleFilter.Style.BackColor = SystemColors.ControlLight;
			styleFilter.ColumnSet.Add("EFFREQ");
			objectDependants.Add(styleFilter);

			// assign this working set property
			_workingSet.AddValue(_gridDynamicStyleSetupAgent.StyleCriteria, objectDependants);
		}

		private void EmployeeFringesGrid_CurrentCellChanged(object sender, System.EventArgs e)
		{
			if( IndexIsForColumn(_employeeFringesGrid.CurrentCell.ColIndex, EFAUTO_GridBoundColumn_for__employeeFringesGrid) )
			{
				//no recursive call
				_employeeFringesGrid.InvalidateRange(GridRangeInfo.Row(_employeeFringesGrid.CurrentCell.RowIndex), GridRangeOptions.None);
			}
		}

		private bool IndexIsForColumn(int colIndex, GridBoundColumn column)
		{
			return this._employeeFringesGrid.GridBoundColumns.Contains(column) && colIndex == GridUtility.GetColumnIndex(this._employeeFringesGrid, column.HeaderText);
		}

		private void ConnectGridToDataSource()
		{
			// create a case insensitive sortable view based on the sorted index
			SortableDataView sortableView = new SortableDataView(new DataView(this.EmployeeFringesTable));

			// setup numeric column sort ignoring negative and positive signs sequentially
			sortableView.SetComparer(EFFRGID_GridBoundColumn_for__employeeFringesGrid.MappingName, new Sage.Business.AOF.SectionedComparer());

			// assign sortableView to the grid's datasouce property
			this._employeeFringesGrid.DataSource = sortableView;
		}
    }
}
