namespace Sage.Windows.Forms.CRE.Payroll.Employees
{
  using System;
  using System.Collections;
  using System.ComponentModel;
  using System.Data;
  using System.Threading;

  using Sage.Business.AOF;
  using Sage.Windows.Forms.AOF;
  using Sage.Windows.Forms.AOF.Design;
  using Sage.Windows.Forms.AOF.STO;

  public class EmployeeDeductionsGrid : System.Windows.Forms.UserControl
  {
		private System.ComponentModel.IContainer components;

		#region General implementation

    private System.Data.DataTable _employeeDeductionsTable;

    private string _strEmployeeId;
    private bool _bInitialized;
    private System.Data.DataTable _deductionIDTable;
    private CRE.Controls.IListDataProvider _deductionProvider;

    public EmployeeDeductionsGrid()
    {
      InitializeComponent();

      _deductionProvider = DataProviders.PRDeductionIDComboDropGridDataProvider;
      _employeeDeductionsGrid.Model.Options.AllowDragSelectedCols = false;

      _employeeDeductionsGrid.Model.CellModels.Add("PRDeductionID", new Sage.Windows.Forms.CRE.Controls.ComboBoxExt1GridCellModel(_employeeDeductionsGrid.Model, _workingSet, _controlInitializationAgent.InstanceName, _deductionProvider));
      _employeeDeductionsGrid.Model.CellModels.Add("NumericEdit", new Sage.Windows.Forms.AOF.NumericEditCellModel(this._employeeDeductionsGrid.Model));
    }

    #endregion

    #region Cleaning up Resources

    protected override void Dispose( bool disposing )
    {
      if( disposing )
      {
        if(components != null)
        {
          components.Dispose();
        }
        if (this._gridAgentOrganizer != null)
        {
          this._gridAgentOrganizer.Dispose();
        }
        if (this._controlInitializationAgent != null)
        {
          this._controlInitializationAgent.Dispose();
        }
      }
      base.Dispose( disposing );
    }


		#endregion

    #region Windows Form Designer generated code

		private void InitializeComponent()
		{
      this.components = new System.ComponentModel.Container();
      this._employeeDeductionsGrid = new Syncfusion.Windows.Forms.Grid.GridDataBoundGrid();
      this.EDDEDID_GridBoundColumn_for__employeeDeductionsGrid = new Syncfusion.Windows.Forms.Grid.GridBoundColumn();
      this.EDAMT_GridBoundColumn_for__employeeDeductionsGrid = new Syncfusion.Windows.Forms.Grid.GridBoundColumn();
      this.EDAUTO_GridBoundColumn_for__employeeDeductionsGrid = new Syncfusion.Windows.Forms.Grid.GridBoundColumn();
      this.EDFREQ_GridBoundColumn_for__employeeDeductionsGrid = new Syncfusion.Windows.Forms.Grid.GridBoundColumn();
      this.EDLIMIT_GridBoundColumn_for__employeeDeductionsGrid = new Syncfusion.Windows.Forms.Grid.GridBoundColumn();
      this.EDPER_GridBoundColumn_for__employeeDeductionsGrid = new Syncfusion.Windows.Forms.Grid.GridBoundColumn();
      this.EDBNKI_GridBoundColumn_for__employeeDeductionsGrid = new Syncfusion.Windows.Forms.Grid.GridBoundColumn();
      this.EDBNKA_GridBoundColumn_for__employeeDeductionsGrid = new Syncfusion.Windows.Forms.Grid.GridBoundColumn();
      this.EDATYPE_GridBoundColumn_for__employeeDeductionsGrid = new Syncfusion.Windows.Forms.Grid.GridBoundColumn();
      this.EDTITLE_GridBoundColumn_for__employeeDeductionsGrid = new Syncfusion.Windows.Forms.Grid.GridBoundColumn();
      this.EDPNOTE_GridBoundColumn_for__employeeDeductionsGrid = new Syncfusion.Windows.Forms.Grid.GridBoundColumn();
      this._gridHelp = new Sage.Windows.Forms.AOF.GridHelp();
      this.EDDEDID_ColumnHelp = new Sage.Windows.Forms.AOF.ColumnHelp();
      this.EDAMT_ColumnHelp = new Sage.Windows.Forms.AOF.ColumnHelp();
      this.EDAUTO_ColumnHelp = new Sage.Windows.Forms.AOF.ColumnHelp();
      this.EDFREQ_ColumnHelp = new Sage.Windows.Forms.AOF.ColumnHelp();
      this.EDLIMIT_ColumnHelp = new Sage.Windows.Forms.AOF.ColumnHelp();
      this.EDPER_ColumnHelp = new Sage.Windows.Forms.AOF.ColumnHelp();
      this.EDBNKI_ColumnHelp = new Sage.Windows.Forms.AOF.ColumnHelp();
      this.EDBNKA_ColumnHelp = new Sage.Windows.Forms.AOF.ColumnHelp();
      this.EDATYPE_ColumnHelp = new Sage.Windows.Forms.AOF.ColumnHelp();
      this.EDTITLE_ColumnHelp = new Sage.Windows.Forms.AOF.ColumnHelp();
      this.EDPNOTE_ColumnHelp = new Sage.Windows.Forms.AOF.ColumnHelp();
      this._gridFacilitiesAgent = new Sage.Windows.Forms.AOF.GridFacilitiesAgent();
      this._controlInitializationAgent = new Sage.Windows.Forms.AOF.STO.ControlInitializationAgent();
      this._gridColumnIndicatorsAgent = new Sage.Windows.Forms.AOF.GridColumnIndicatorsAgent();
      this._gridColumnSaverAgent = new Sage.Windows.Forms.AOF.GridColumnSaverAgent();
      this._gridCutCopyPasteAgent = new Sage.Windows.Forms.AOF.GridCutCopyPasteAgent();
      this._gridFreezeColumnAgent = new Sage.Windows.Forms.AOF.GridFreezeColumnAgent();
      this._gridRowCommandsAgent = new Sage.Windows.Forms.AOF.GridRowCommandsAgent();
      this._gridShowHideColumnAgent = new Sage.Windows.Forms.AOF.GridShowHideColumnAgent();
      this._gridUndoAgent = new Sage.Windows.Forms.AOF.GridUndoAgent();
      this._gridValidationManagerAgent = new Sage.Windows.Forms.AOF.GridValidationManagerAgent();
      this._gridDynamicStyleSetupAgent = new Sage.Windows.Forms.AOF.STO.GridDynamicStyleSetupAgent();
      this._gridAgentOrganizer = new Sage.Windows.Forms.AOF.Design.GridAgentOrganizer(this.components);
      this._workingSet = new Sage.AOF.WorkingSet();
      this._agentControlExtender = new Sage.Windows.Forms.AOF.AgentControlExtender();
      ((System.ComponentModel.ISupportInitialize)(this._employeeDeductionsGrid)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._gridAgentOrganizer)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._agentControlExtender)).BeginInit();
      this.SuspendLayout();
      // 
      // _employeeDeductionsGrid
      // 
      this._employeeDeductionsGrid.AllowDragSelectedCols = true;
      this._agentControlExtender.SetColumnName(this._employeeDeductionsGrid, null);
      this._employeeDeductionsGrid.ControllerOptions = ((Syncfusion.Windows.Forms.Grid.GridControllerOptions)(((Syncfusion.Windows.Forms.Grid.GridControllerOptions.FAST_DATAREPLACE | Syncfusion.Windows.Forms.Grid.GridControllerOptions.ExcelMouseSelection)
            | Syncfusion.Windows.Forms.Grid.GridControllerOptions.Clipboard)));
      this._employeeDeductionsGrid.Dock = System.Windows.Forms.DockStyle.Fill;
      this._employeeDeductionsGrid.GridBoundColumns.AddRange(new Syncfusion.Windows.Forms.Grid.GridBoundColumn[] {
            this.EDDEDID_GridBoundColumn_for__employeeDeductionsGrid,
            this.EDAMT_GridBoundColumn_for__employeeDeductionsGrid,
            this.EDAUTO_GridBoundColumn_for__employeeDeductionsGrid,
            this.EDFREQ_GridBoundColumn_for__employeeDeductionsGrid,
            this.EDLIMIT_GridBoundColumn_for__employeeDeductionsGrid,
            this.EDPER_GridBoundColumn_for__employeeDeductionsGrid,
            this.EDBNKI_GridBoundColumn_for__employeeDeductionsGrid,
            this.EDBNKA_GridBoundColumn_for__employeeDeductionsGrid,
            this.EDATYPE_GridBoundColumn_for__employeeDeductionsGrid,
            this.EDTITLE_GridBoundColumn_for__employeeDeductionsGrid,
            this.EDPNOTE_GridBoundColumn_for__employeeDeductionsGrid});
      this._employeeDeductionsGrid.Location = new System.Drawing.Point(0, 0);
      this._agentControlExtender.SetMappingName(this._employeeDeductionsGrid, null);
      this._employeeDeductionsGrid.Name = "_employeeDeductionsGrid";
      this._employeeDeductionsGrid.OptimizeInsertRemoveCells = true;
      this._employeeDeductionsGrid.ShowCurrentCellBorderBehavior = Syncfusion.Windows.Forms.Grid.GridShowCurrentCellBorder.GrayWhenLostFocus;
      this._employeeDeductionsGrid.Size = new System.Drawing.Size(456, 304);
      this._employeeDeductionsGrid.SortBehavior = Syncfusion.Windows.Forms.Grid.GridSortBehavior.Prefix;
      this._agentControlExtender.SetSourceTableName(this._employeeDeductionsGrid, "PRM_MASTER_EMPLOYEE_DEDUCT");
      this._employeeDeductionsGrid.TabIndex = 0;
      this._agentControlExtender.SetTableName(this._employeeDeductionsGrid, "EmployeeDeductions");
      this._employeeDeductionsGrid.UseListChangedEvent = true;
      // 
      // EDDEDID_GridBoundColumn_for__employeeDeductionsGrid
      // 
      this.EDDEDID_GridBoundColumn_for__employeeDeductionsGrid.HeaderText = "[30I]";
      this.EDDEDID_GridBoundColumn_for__employeeDeductionsGrid.MappingName = "EDDEDID";
      this.EDDEDID_GridBoundColumn_for__employeeDeductionsGrid.StyleInfo.AutoSize = true;
      this.EDDEDID_GridBoundColumn_for__employeeDeductionsGrid.StyleInfo.CellType = "PRDeductionID";
      this.EDDEDID_GridBoundColumn_for__employeeDeductionsGrid.StyleInfo.CellValueType = typeof(string);
      this.EDDEDID_GridBoundColumn_for__employeeDeductionsGrid.StyleInfo.DropDownStyle = Syncfusion.Windows.Forms.Grid.GridDropDownStyle.Exclusive;
      this.EDDEDID_GridBoundColumn_for__employeeDeductionsGrid.StyleInfo.ReadOnly = false;
      this.EDDEDID_GridBoundColumn_for__employeeDeductionsGrid.StyleInfo.StrictValueType = true;
      this.EDDEDID_GridBoundColumn_for__employeeDeductionsGrid.StyleInfo.WrapText = false;
      // 
      // EDAMT_GridBoundColumn_for__employeeDeductionsGrid
      // 
      this.EDAMT_GridBoundColumn_for__employeeDeductionsGrid.HeaderText = "Amount or Rate";
      this.EDAMT_GridBoundColumn_for__employeeDeductionsGrid.MappingName = "EDAMT";
      this.EDAMT_GridBoundColumn_for__employeeDeductionsGrid.StyleInfo.AutoSize = true;
      this.EDAMT_GridBoundColumn_for__employeeDeductionsGrid.StyleInfo.CellType = "NumericEdit";
      this.EDAMT_GridBoundColumn_for__employeeDeductionsGrid.StyleInfo.CellValueType = typeof(double);
      this.EDAMT_GridBoundColumn_for__employeeDeductionsGrid.StyleInfo.CurrencyEdit.CurrencyDecimalDigits = 5;
      this.EDAMT_GridBoundColumn_for__employeeDeductionsGrid.StyleInfo.CurrencyEdit.CurrencyNumberDigits = ((uint)(7u));
      this.EDAMT_GridBoundColumn_for__employeeDeductionsGrid.StyleInfo.CurrencyEdit.CurrencySymbol = "";
      this.EDAMT_GridBoundColumn_for__employeeDeductionsGrid.StyleInfo.CurrencyEdit.NullString = "";
      this.EDAMT_GridBoundColumn_for__employeeDeductionsGrid.StyleInfo.ReadOnly = false;
      this.EDAMT_GridBoundColumn_for__employeeDeductionsGrid.StyleInfo.StrictValueType = true;
      this.EDAMT_GridBoundColumn_for__employeeDeductionsGrid.StyleInfo.ValidateValue.Maximum = double.MaxValue;
      this.EDAMT_GridBoundColumn_for__employeeDeductionsGrid.StyleInfo.ValidateValue.Minimum = double.MinValue;
      this.EDAMT_GridBoundColumn_for__employeeDeductionsGrid.StyleInfo.ValidateValue.NumberRequired = true;
      this.EDAMT_GridBoundColumn_for__employeeDeductionsGrid.StyleInfo.WrapText = false;
      // 
      // EDAUTO_GridBoundColumn_for__employeeDeductionsGrid
      // 
      this.EDAUTO_GridBoundColumn_for__employeeDeductionsGrid.HeaderText = "Auto Calc";
      this.EDAUTO_GridBoundColumn_for__employeeDeductionsGrid.MappingName = "EDAUTO";
      this.EDAUTO_GridBoundColumn_for__employeeDeductionsGrid.StyleInfo.AutoSize = true;
      this.EDAUTO_GridBoundColumn_for__employeeDeductionsGrid.StyleInfo.CellType = "CheckBox";
      this.EDAUTO_GridBoundColumn_for__employeeDeductionsGrid.StyleInfo.CellValueType = typeof(bool);
      this.EDAUTO_GridBoundColumn_for__employeeDeductionsGrid.StyleInfo.ReadOnly = false;
      this.EDAUTO_GridBoundColumn_for__employeeDeductionsGrid.StyleInfo.StrictValueType = true;
      this.EDAUTO_GridBoundColumn_for__employeeDeductionsGrid.StyleInfo.WrapText = false;
      // 
      // EDFREQ_GridBoundColumn_for__employeeDeductionsGrid
      // 
      this.EDFREQ_GridBoundColumn_for__employeeDeductionsGrid.HeaderText = "Auto Calc Frequency";
      this.EDFREQ_GridBoundColumn_for__employeeDeductionsGrid.MappingName = "EDFREQ";
      this.EDFREQ_GridBoundColumn_for__employeeDeductionsGrid.StyleInfo.AutoSize = true;
      this.EDFREQ_GridBoundColumn_for__employeeDeductionsGrid.StyleInfo.CellType = "ComboBox";
      this.EDFREQ_GridBoundColumn_for__employeeDeductionsGrid.StyleInfo.CellValueType = typeof(short);
      this.EDFREQ_GridBoundColumn_for__employeeDeductionsGrid.StyleInfo.DropDownStyle = Syncfusion.Windows.Forms.Grid.GridDropDownStyle.Exclusive;
      this.EDFREQ_GridBoundColumn_for__employeeDeductionsGrid.StyleInfo.ReadOnly = false;
      this.EDFREQ_GridBoundColumn_for__employeeDeductionsGrid.StyleInfo.StrictValueType = true;
      this.EDFREQ_GridBoundColumn_for__employeeDeductionsGrid.StyleInfo.WrapText = false;
      // 
      // EDLIMIT_GridBoundColumn_for__employeeDeductionsGrid
      // 
      this.EDLIMIT_GridBoundColumn_for__employeeDeductionsGrid.HeaderText = "Limit";
      this.EDLIMIT_GridBoundColumn_for__employeeDeductionsGrid.MappingName = "EDLIMIT";
      this.EDLIMIT_GridBoundColumn_for__employeeDeductionsGrid.StyleInfo.AutoSize = true;
      this.EDLIMIT_GridBoundColumn_for__employeeDeductionsGrid.StyleInfo.CellType = "NumericEdit";
      this.EDLIMIT_GridBoundColumn_for__employeeDeductionsGrid.StyleInfo.CellValueType = typeof(double);
      this.EDLIMIT_GridBoundColumn_for__employeeDeductionsGrid.StyleInfo.CurrencyEdit.CurrencyNumberDigits = ((uint)(8u));
      this.EDLIMIT_GridBoundColumn_for__employeeDeductionsGrid.StyleInfo.CurrencyEdit.CurrencySymbol = "";
      this.EDLIMIT_GridBoundColumn_for__employeeDeductionsGrid.StyleInfo.CurrencyEdit.NullString = "";
      this.EDLIMIT_GridBoundColumn_for__employeeDeductionsGrid.StyleInfo.ReadOnly = false;
      this.EDLIMIT_GridBoundColumn_for__employeeDeductionsGrid.StyleInfo.StrictValueType = true;
      this.EDLIMIT_GridBoundColumn_for__employeeDeductionsGrid.StyleInfo.ValidateValue.Maximum = double.MaxValue;
      this.EDLIMIT_GridBoundColumn_for__employeeDeductionsGrid.StyleInfo.ValidateValue.Minimum = double.MinValue;
      this.EDLIMIT_GridBoundColumn_for__employeeDeductionsGrid.StyleInfo.ValidateValue.NumberRequired = true;
      this.EDLIMIT_GridBoundColumn_for__employeeDeductionsGrid.StyleInfo.WrapText = false;
      // 
      // EDPER_GridBoundColumn_for__employeeDeductionsGrid
      // 
      this.EDPER_GridBoundColumn_for__employeeDeductionsGrid.HeaderText = "Limit Period";
      this.EDPER_GridBoundColumn_for__employeeDeductionsGrid.MappingName = "EDPER";
      this.EDPER_GridBoundColumn_for__employeeDeductionsGrid.StyleInfo.AutoSize = true;
      this.EDPER_GridBoundColumn_for__employeeDeductionsGrid.StyleInfo.CellType = "ComboBox";
      this.EDPER_GridBoundColumn_for__employeeDeductionsGrid.StyleInfo.CellValueType = typeof(short);
      this.EDPER_GridBoundColumn_for__employeeDeductionsGrid.StyleInfo.DropDownStyle = Syncfusion.Windows.Forms.Grid.GridDropDownStyle.Exclusive;
      this.EDPER_GridBoundColumn_for__employeeDeductionsGrid.StyleInfo.ReadOnly = false;
      this.EDPER_GridBoundColumn_for__employeeDeductionsGrid.StyleInfo.StrictValueType = true;
      this.EDPER_GridBoundColumn_for__employeeDeductionsGrid.StyleInfo.WrapText = false;
      // 
      // EDBNKI_GridBoundColumn_for__employeeDeductionsGrid
      // 
      this.EDBNKI_GridBoundColumn_for__employeeDeductionsGrid.HeaderText = "Bank Routing Number";
      this.EDBNKI_GridBoundColumn_for__employeeDeductionsGrid.MappingName = "EDBNKI";
      this.EDBNKI_GridBoundColumn_for__employeeDeductionsGrid.StyleInfo.CellValueType = typeof(uint);
      // 
      // EDBNKA_GridBoundColumn_for__employeeDeductionsGrid
      // 
      this.EDBNKA_GridBoundColumn_for__employeeDeductionsGrid.HeaderText = "Bank Account";
      this.EDBNKA_GridBoundColumn_for__employeeDeductionsGrid.MappingName = "EDBNKA";
      this.EDBNKA_GridBoundColumn_for__employeeDeductionsGrid.StyleInfo.CellValueType = typeof(string);
      // 
      // EDATYPE_GridBoundColumn_for__employeeDeductionsGrid
      // 
      this.EDATYPE_GridBoundColumn_for__employeeDeductionsGrid.HeaderText = "Account Type";
      this.EDATYPE_GridBoundColumn_for__employeeDeductionsGrid.MappingName = "EDATYPE";
      this.EDATYPE_GridBoundColumn_for__employeeDeductionsGrid.StyleInfo.CellType = "ComboBox";
      this.EDATYPE_GridBoundColumn_for__employeeDeductionsGrid.StyleInfo.CellValueType = typeof(short);
      this.EDATYPE_GridBoundColumn_for__employeeDeductionsGrid.StyleInfo.DropDownStyle = Syncfusion.Windows.Forms.Grid.GridDropDownStyle.Exclusive;
      // 
      // EDTITLE_GridBoundColumn_for__employeeDeductionsGrid
      // 
      this.EDTITLE_GridBoundColumn_for__employeeDeductionsGrid.HeaderText = "Title of Account";
      this.EDTITLE_GridBoundColumn_for__employeeDeductionsGrid.MappingName = "EDTITLE";
      this.EDTITLE_GridBoundColumn_for__employeeDeductionsGrid.StyleInfo.CellValueType = typeof(string);
      // 
      // EDPNOTE_GridBoundColumn_for__employeeDeductionsGrid
      // 
      this.EDPNOTE_GridBoundColumn_for__employeeDeductionsGrid.HeaderText = "Prenote Only";
      this.EDPNOTE_GridBoundColumn_for__employeeDeductionsGrid.MappingName = "EDPNOTE";
      this.EDPNOTE_GridBoundColumn_for__employeeDeductionsGrid.StyleInfo.CellType = "CheckBox";
      this.EDPNOTE_GridBoundColumn_for__employeeDeductionsGrid.StyleInfo.CellValueType = typeof(bool);
      // 
      // _gridHelp
      // 
      this._gridHelp.ColumnHelp.AddRange(new Sage.Windows.Forms.AOF.ColumnHelp[] {
            this.EDDEDID_ColumnHelp,
            this.EDAMT_ColumnHelp,
            this.EDAUTO_ColumnHelp,
            this.EDFREQ_ColumnHelp,
            this.EDLIMIT_ColumnHelp,
            this.EDPER_ColumnHelp,
            this.EDBNKI_ColumnHelp,
            this.EDBNKA_ColumnHelp,
            this.EDATYPE_ColumnHelp,
            this.EDTITLE_ColumnHelp,
            this.EDPNOTE_ColumnHelp});
      this._gridHelp.HelpFile = "PR.chm";
      // 
      // EDDEDID_ColumnHelp
      // 
      this.EDDEDID_ColumnHelp.ColumnName = "EDDEDID";
      this.EDDEDID_ColumnHelp.HelpFile = "PR.chm";
      this.EDDEDID_ColumnHelp.HelpPage = "employee\\16_0.htm#16_101";
      this.EDDEDID_ColumnHelp.HelpType = Sage.Windows.Forms.AOF.ColumnHelpType.Generic;
      // 
      // EDAMT_ColumnHelp
      // 
      this.EDAMT_ColumnHelp.ColumnName = "EDAMT";
      this.EDAMT_ColumnHelp.HelpFile = "PR.chm";
      this.EDAMT_ColumnHelp.HelpPage = "employee\\16_0.htm#16_103";
      this.EDAMT_ColumnHelp.HelpType = Sage.Windows.Forms.AOF.ColumnHelpType.Generic;
      // 
      // EDAUTO_ColumnHelp
      // 
      this.EDAUTO_ColumnHelp.ColumnName = "EDAUTO";
      this.EDAUTO_ColumnHelp.HelpFile = "PR.chm";
      this.EDAUTO_ColumnHelp.HelpPage = "employee\\16_0.htm#16_105";
      this.EDAUTO_ColumnHelp.HelpType = Sage.Windows.Forms.AOF.ColumnHelpType.Generic;
      // 
      // EDFREQ_ColumnHelp
      // 
      this.EDFREQ_ColumnHelp.ColumnName = "EDFREQ";
      this.EDFREQ_ColumnHelp.HelpFile = "PR.chm";
      this.EDFREQ_ColumnHelp.HelpPage = "employee\\16_0.htm#16_106";
      this.EDFREQ_ColumnHelp.HelpType = Sage.Windows.Forms.AOF.ColumnHelpType.Generic;
      // 
      // EDLIMIT_ColumnHelp
      // 
      this.EDLIMIT_ColumnHelp.ColumnName = "EDLIMIT";
      this.EDLIMIT_ColumnHelp.HelpFile = "PR.chm";
      this.EDLIMIT_ColumnHelp.HelpPage = "employee\\16_0.htm#16_107";
      this.EDLIMIT_ColumnHelp.HelpType = Sage.Windows.Forms.AOF.ColumnHelpType.Generic;
      // 
      // EDPER_ColumnHelp
      // 
      this.EDPER_ColumnHelp.ColumnName = "EDPER";
      this.EDPER_ColumnHelp.HelpFile = "PR.chm";
      this.EDPER_ColumnHelp.HelpPage = "employee\\16_0.htm#16_108";
      this.EDPER_ColumnHelp.HelpType = Sage.Windows.Forms.AOF.ColumnHelpType.Generic;
      // 
      // EDBNKI_ColumnHelp
      // 
      this.EDBNKI_ColumnHelp.ColumnName = "EDBNKI";
      this.EDBNKI_ColumnHelp.HelpFile = "PR.chm";
      this.EDBNKI_ColumnHelp.HelpPage = "employee\\14_0.htm#14_1";
      this.EDBNKI_ColumnHelp.HelpType = Sage.Windows.Forms.AOF.ColumnHelpType.Generic;
      // 
      // EDBNKA_ColumnHelp
      // 
      this.EDBNKA_ColumnHelp.ColumnName = "EDBNKA";
      this.EDBNKA_ColumnHelp.HelpFile = "PR.chm";
      this.EDBNKA_ColumnHelp.HelpPage = "employee\\14_0.htm#14_2";
      this.EDBNKA_ColumnHelp.HelpType = Sage.Windows.Forms.AOF.ColumnHelpType.Generic;
      // 
      // EDATYPE_ColumnHelp
      // 
      this.EDATYPE_ColumnHelp.ColumnName = "EDATYPE";
      this.EDATYPE_ColumnHelp.HelpFile = "PR.chm";
      this.EDATYPE_ColumnHelp.HelpPage = "employee\\14_0.htm#14_3";
      this.EDATYPE_ColumnHelp.HelpType = Sage.Windows.Forms.AOF.ColumnHelpType.Generic;
      // 
      // EDTITLE_ColumnHelp
      // 
      this.EDTITLE_ColumnHelp.ColumnName = "EDTITLE";
      this.EDTITLE_ColumnHelp.HelpFile = "PR.chm";
      this.EDTITLE_ColumnHelp.HelpPage = "employee\\14_0.htm#14_3";
      this.EDTITLE_ColumnHelp.HelpType = Sage.Windows.Forms.AOF.ColumnHelpType.Generic;
      // 
      // EDPNOTE_ColumnHelp
      // 
      this.EDPNOTE_ColumnHelp.ColumnName = "EDPNOTE";
      this.EDPNOTE_ColumnHelp.HelpFile = "PR.chm";
      this.EDPNOTE_ColumnHelp.HelpPage = "employee\\14_0.htm#14_4";
      this.EDPNOTE_ColumnHelp.HelpType = Sage.Windows.Forms.AOF.ColumnHelpType.Generic;
      // 
      // _gridFacilitiesAgent
      // 
      this._gridFacilitiesAgent.BufferColumn = "";
      this._gridFacilitiesAgent.ControlColumns = "EmployeeDeductionsGridControlColumns";
      this._gridFacilitiesAgent.FillLastColumn = false;
      this._gridFacilitiesAgent.Grid = "_employeeDeductionsGrid";
      this._gridFacilitiesAgent.GridHelp = "EmployeeDeductionsGridHelp";
      this._gridFacilitiesAgent.InstanceName = "EmployeeDeductionsGridFacilitiesAgent";
      this._gridFacilitiesAgent.RequiredColumns = "EmployeeDeductionsGridRequiredColumns";
      this._gridFacilitiesAgent.RowHeaderWidth = 20;
      this._gridFacilitiesAgent.SelectAll = true;
      // 
      // _controlInitializationAgent
      // 
      this._controlInitializationAgent.ControlContainer = "EmployeeDeductionsGridControlContainer";
      this._controlInitializationAgent.ControlExtender = "EmployeeDeductionsGridControlExtender";
      this._controlInitializationAgent.InstanceName = "EmployeeDeductionsControlInitializationAgent";
      this._controlInitializationAgent.MetaDataConnectionType = Sage.Windows.Forms.AOF.STO.ControlInitializationAgent.MetaDataSource.Slx;
      // 
      // _gridColumnIndicatorsAgent
      // 
      this._gridColumnIndicatorsAgent.ControlColumns = "EmployeeDeductionsGridControlColumns";
      this._gridColumnIndicatorsAgent.DisplayHiddenColumnIndicator = true;
      this._gridColumnIndicatorsAgent.DisplayLockColumnIndicator = true;
      this._gridColumnIndicatorsAgent.DisplayTip = true;
      this._gridColumnIndicatorsAgent.Grid = "_employeeDeductionsGrid";
      this._gridColumnIndicatorsAgent.HiddenIndicatorColor = System.Drawing.Color.DarkGreen;
      this._gridColumnIndicatorsAgent.InstanceName = "EmployeeDeductionsGridColumnIndicatorsAgent";
      this._gridColumnIndicatorsAgent.LockIndicatorColor = System.Drawing.Color.RoyalBlue;
      // 
      // _gridColumnSaverAgent
      // 
      this._gridColumnSaverAgent.Grid = "_employeeDeductionsGrid";
      this._gridColumnSaverAgent.InstanceName = "EmployeeDeductionsGridColumnSaverAgent";
      this._gridColumnSaverAgent.SettingsCoordinator = "SettingsCoordinator";
      // 
      // _gridCutCopyPasteAgent
      // 
      this._gridCutCopyPasteAgent.CopyOptions.EnabledOption = Sage.Windows.Forms.AOF.ClipboardEnabledOptions.True;
      this._gridCutCopyPasteAgent.CopyOptions.Show = true;
      this._gridCutCopyPasteAgent.CutOptions.EnabledOption = Sage.Windows.Forms.AOF.ClipboardEnabledOptions.False;
      this._gridCutCopyPasteAgent.CutOptions.Show = true;
      this._gridCutCopyPasteAgent.Grid = "_employeeDeductionsGrid";
      this._gridCutCopyPasteAgent.IncludeHiddenColumns = false;
      this._gridCutCopyPasteAgent.InstanceName = "EmployeeDeductionsGridCutCopyPasteAgent";
      this._gridCutCopyPasteAgent.PasteOptions.EnabledOption = Sage.Windows.Forms.AOF.ClipboardEnabledOptions.True;
      this._gridCutCopyPasteAgent.PasteOptions.Show = true;
      this._gridCutCopyPasteAgent.PasteWarningRowCountThreshold = 10;
      // 
      // _gridFreezeColumnAgent
      // 
      this._gridFreezeColumnAgent.Grid = "_employeeDeductionsGrid";
      this._gridFreezeColumnAgent.InstanceName = "EmployeeDeductionsGridFreezeColumnAgent";
      // 
      // _gridRowCommandsAgent
      // 
      this._gridRowCommandsAgent.Grid = "_employeeDeductionsGrid";
      this._gridRowCommandsAgent.InstanceName = "EmployeeDeductionsGridRowCommandsAgent";
      // 
      // _gridShowHideColumnAgent
      // 
      this._gridShowHideColumnAgent.ControlColumns = "EmployeeDeductionsGridControlColumns";
      this._gridShowHideColumnAgent.Grid = "_employeeDeductionsGrid";
      this._gridShowHideColumnAgent.InstanceName = "EmployeeDeductionsGridShowHideColumnAgent";
      this._gridShowHideColumnAgent.RequiredColumns = "EmployeeDeductionsGridRequiredColumns";
      // 
      // _gridUndoAgent
      // 
      this._gridUndoAgent.EnableRedo = false;
      this._gridUndoAgent.EnableUndo = true;
      this._gridUndoAgent.Grid = "_employeeDeductionsGrid";
      this._gridUndoAgent.InstanceName = "EmployeeDeductionsGridUndoAgent";
      // 
      // _gridValidationManagerAgent
      // 
      this._gridValidationManagerAgent.DataTableEventController = "DataTableEventController";
      this._gridValidationManagerAgent.Grid = "_employeeDeductionsGrid";
      this._gridValidationManagerAgent.InstanceName = "EmployeeDeductionsGridValidationManagerAgent";
      this._gridValidationManagerAgent.StickMessages = false;
      // 
      // _gridDynamicStyleSetupAgent
      // 
      this._gridDynamicStyleSetupAgent.Grid = "_employeeDeductionsGrid";
      this._gridDynamicStyleSetupAgent.InstanceName = "EmployeeDeductionsGridDynamicStyleSetupAgent";
      this._gridDynamicStyleSetupAgent.StyleCriteria = "EmployeeDeductionsGridStyleCriteria";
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
      this._gridAgentOrganizer.ControlColumnsName = "EmployeeDeductionsGridControlColumns";
      this._gridAgentOrganizer.DelayActivation = true;
      this._gridAgentOrganizer.Grid = this._employeeDeductionsGrid;
      this._gridAgentOrganizer.GridName = "_employeeDeductionsGrid";
      this._gridAgentOrganizer.RequiredColumns.AddRange(new string[] {
            "EDDEDID"});
      this._gridAgentOrganizer.RequiredColumnsName = "EmployeeDeductionsGridRequiredColumns";
      this._gridAgentOrganizer.SettingsCoordinatorName = "SettingsCoordinator";
      this._gridAgentOrganizer.workingSet = this._workingSet;
      // 
      // _agentControlExtender
      // 
      this._agentControlExtender.SetColumnName(this, null);
      this.Controls.Add(this._employeeDeductionsGrid);
      this._agentControlExtender.SetMappingName(this, null);
      this.Name = "EmployeeDeductionsGrid";
      this.Size = new System.Drawing.Size(456, 304);
      this._agentControlExtender.SetSourceTableName(this, null);
      this._agentControlExtender.SetTableName(this, null);
      ((System.ComponentModel.ISupportInitialize)(this._employeeDeductionsGrid)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._gridAgentOrganizer)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._agentControlExtender)).EndInit();
      this.ResumeLayout(false);

		}
		#endregion

		#region Generated Fields

    private Syncfusion.Windows.Forms.Grid.GridDataBoundGrid _employeeDeductionsGrid;
    private Syncfusion.Windows.Forms.Grid.GridBoundColumn EDDEDID_GridBoundColumn_for__employeeDeductionsGrid;
    private Syncfusion.Windows.Forms.Grid.GridBoundColumn EDAMT_GridBoundColumn_for__employeeDeductionsGrid;
    private Syncfusion.Windows.Forms.Grid.GridBoundColumn EDAUTO_GridBoundColumn_for__employeeDeductionsGrid;
    private Syncfusion.Windows.Forms.Grid.GridBoundColumn EDFREQ_GridBoundColumn_for__employeeDeductionsGrid;
    private Syncfusion.Windows.Forms.Grid.GridBoundColumn EDLIMIT_GridBoundColumn_for__employeeDeductionsGrid;
    private Syncfusion.Windows.Forms.Grid.GridBoundColumn EDPER_GridBoundColumn_for__employeeDeductionsGrid;
    private Syncfusion.Windows.Forms.Grid.GridBoundColumn EDBNKI_GridBoundColumn_for__employeeDeductionsGrid;
    private Syncfusion.Windows.Forms.Grid.GridBoundColumn EDBNKA_GridBoundColumn_for__employeeDeductionsGrid;
    private Syncfusion.Windows.Forms.Grid.GridBoundColumn EDATYPE_GridBoundColumn_for__employeeDeductionsGrid;
    private Syncfusion.Windows.Forms.Grid.GridBoundColumn EDTITLE_GridBoundColumn_for__employeeDeductionsGrid;
    private Syncfusion.Windows.Forms.Grid.GridBoundColumn EDPNOTE_GridBoundColumn_for__employeeDeductionsGrid;
    private GridHelp _gridHelp;
    private ColumnHelp EDDEDID_ColumnHelp;
    private ColumnHelp EDBNKI_ColumnHelp;
    private ColumnHelp EDAMT_ColumnHelp;
    private ColumnHelp EDAUTO_ColumnHelp;
    private ColumnHelp EDFREQ_ColumnHelp;
    private ColumnHelp EDLIMIT_ColumnHelp;
    private ColumnHelp EDPER_ColumnHelp;
    private ColumnHelp EDBNKA_ColumnHelp;
    private ColumnHelp EDATYPE_ColumnHelp;
    private ColumnHelp EDTITLE_ColumnHelp;
    private ColumnHelp EDPNOTE_ColumnHelp;
    private GridFacilitiesAgent _gridFacilitiesAgent;
    private ControlInitializationAgent _controlInitializationAgent;
    private GridColumnIndicatorsAgent _gridColumnIndicatorsAgent;
    private GridColumnSaverAgent _gridColumnSaverAgent;
    private GridCutCopyPasteAgent _gridCutCopyPasteAgent;
    private GridFreezeColumnAgent _gridFreezeColumnAgent;
    private GridRowCommandsAgent _gridRowCommandsAgent;
    private GridShowHideColumnAgent _gridShowHideColumnAgent;
    private GridUndoAgent _gridUndoAgent;
    private GridValidationManagerAgent _gridValidationManagerAgent;
    private GridAgentOrganizer _gridAgentOrganizer;
    private Sage.AOF.WorkingSet _workingSet;
    private GridDynamicStyleSetupAgent _gridDynamicStyleSetupAgent;
    private AgentControlExtender _agentControlExtender;
		#endregion

    #region Properties

    /// <summary>
    /// Gets or sets the employee ID.
    /// </summary>
    private string EmployeeId
    {
      get
      {
        return _strEmployeeId;
      }
      set
      {
        _strEmployeeId = value;
      }
    }

    /// <summary>
    /// Gets or sets the employee deductions table.
    /// </summary>
    private System.Data.DataTable EmployeeDeductionsTable
    {
      get
      {
        return _employeeDeductionsTable;
      }
      set
      {
        _employeeDeductionsTable = value;
      }
    }

    #endregion

    #region Public Methods

    /// <summary>
    /// Initializes the grid control.
    /// </summary>
    /// <param name="employeeId">The id of the record to be displayed.</param>
    /// <param name="settingsCoordinator">The <see cref="Sage.AOF.SettingsCoordinator"/> to use when 
    /// saving the grid control's layout to the user's profile when it is disposed.</param>
    public void Initialize(string employeeId, DataTable employeeDeductionsTable, Sage.AOF.SettingsCoordinator settingsCoordinator)
    {
      if (  _bInitialized == false 
        && employeeId != null 
        && employeeId != string.Empty
        && employeeDeductionsTable != null)
      {
        this.EmployeeId = employeeId;
        this.EmployeeDeductionsTable = employeeDeductionsTable;

        _bInitialized = true;
              
        // Set up AOF Framework Components
        _workingSet.AddValue(_gridFacilitiesAgent.GridHelp, _gridHelp);
        _workingSet.AddValue(_controlInitializationAgent.ControlContainer, this.Controls);
        _workingSet.AddValue(_controlInitializationAgent.ControlExtender, _agentControlExtender);
        _workingSet.SetValue(_gridAgentOrganizer.SettingsCoordinatorName, settingsCoordinator);

        SetupGridColumnsForCurrentCulture();
        SetupGridHelpForCurrentCulture();

        SetupGridDynamicStyles();

        _agentControlExtender.SetTableName(_employeeDeductionsGrid, this.EmployeeDeductionsTable.TableName);
        _agentControlExtender.UseDataTable(this.EmployeeDeductionsTable);

        this.EmployeeDeductionsTable.Columns["EDEMPID"].DefaultValue = this.EmployeeId;

        _gridAgentOrganizer.workingSet = _workingSet;
        _controlInitializationAgent.Activate(_workingSet);
        ConnectGridToDataSource();
        _employeeDeductionsGrid.Model.ColWidths[GridUtility.GetColumnIndex(_employeeDeductionsGrid, this.EDLIMIT_GridBoundColumn_for__employeeDeductionsGrid.HeaderText)] = 80;
        _gridAgentOrganizer.Activate();

        _employeeDeductionsGrid.Model.QueryCellInfo += new Syncfusion.Windows.Forms.Grid.GridQueryCellInfoEventHandler(Model_QueryCellInfo);
        _employeeDeductionsGrid.CurrentCellChanged += new EventHandler(EmployeeDeductionsGrid_CurrentCellChanged);

        // Formatting
        this.EDAUTO_GridBoundColumn_for__employeeDeductionsGrid.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
        this.EDPNOTE_GridBoundColumn_for__employeeDeductionsGrid.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
      }
    }
    #endregion

    #region Setup Grid

    private void SetupGridDynamicStyles()
    {
      ArrayList dynamicStyleFilters = new ArrayList();

      StyleFilter deductionAmountReadOnly = new StyleFilter();
      deductionAmountReadOnly.Criteria = "Grid.Model.RowCount == RowIndex";
      deductionAmountReadOnly.Style.ReadOnly = true;
      deductionAmountReadOnly.Style.BackColor = System.Drawing.SystemColors.ControlLight;
      deductionAmountReadOnly.ColumnSet.AddRange(new string[] {"EDAMT", "EDAUTO", "EDFREQ", "EDLIMIT", "EDPER"} );
      if (Thread.CurrentThread.CurrentCulture.Name.Equals("en-US"))
      {
        deductionAmountReadOnly.ColumnSet.AddRange(new string[] { "EDBNKI", "EDBNKA", "EDATYPE", "EDPNOTE" });
      }
      else if (Thread.CurrentThread.CurrentCulture.Name.Equals("en-AU"))
      {
        deductionAmountReadOnly.ColumnSet.AddRange(new string[] { "EDBNKI", "EDBNKA", "EDTITLE" });
      }
      dynamicStyleFilters.Add(deductionAmountReadOnly);

      _workingSet.AddValue(this._gridDynamicStyleSetupAgent.StyleCriteria, dynamicStyleFilters);
    }

    private void Model_QueryCellInfo(object sender, Syncfusion.Windows.Forms.Grid.GridQueryCellInfoEventArgs e)
    {
      if (e.RowIndex > 0 && e.RowIndex != _employeeDeductionsGrid.Model.RowCount)
      {
        try
        {
          if (  IndexIsForColumn(e.ColIndex, EDAMT_GridBoundColumn_for__employeeDeductionsGrid)
            ||  IndexIsForColumn(e.ColIndex, EDAUTO_GridBoundColumn_for__employeeDeductionsGrid)
            ||  IndexIsForColumn(e.ColIndex, EDLIMIT_GridBoundColumn_for__employeeDeductionsGrid)
            ||  IndexIsForColumn(e.ColIndex, EDPER_GridBoundColumn_for__employeeDeductionsGrid))
          {
            if (IsNetDirectDeduction(e.RowIndex))
            {
              Syncfusion.Windows.Forms.Grid.GridStyleInfo readOnlyStyle = new Syncfusion.Windows.Forms.Grid.GridStyleInfo(e.Style);

              readOnlyStyle.Enabled = false;
              readOnlyStyle.BackColor = System.Drawing.SystemColors.ControlLight;
              e.Style.ModifyStyle(readOnlyStyle, Syncfusion.Styles.StyleModifyType.Merge);
            }
          }
          else if (IndexIsForColumn(e.ColIndex, EDBNKI_GridBoundColumn_for__employeeDeductionsGrid)
              ||   IndexIsForColumn(e.ColIndex, EDBNKA_GridBoundColumn_for__employeeDeductionsGrid)
              ||   IndexIsForColumn(e.ColIndex, EDATYPE_GridBoundColumn_for__employeeDeductionsGrid)
              ||   IndexIsForColumn(e.ColIndex, EDTITLE_GridBoundColumn_for__employeeDeductionsGrid)
              ||   IndexIsForColumn(e.ColIndex, EDPNOTE_GridBoundColumn_for__employeeDeductionsGrid))
          {
            if (!IsDirectDeduction(e.RowIndex))
            {
              Syncfusion.Windows.Forms.Grid.GridStyleInfo readOnlyStyle = new Syncfusion.Windows.Forms.Grid.GridStyleInfo(e.Style);

              readOnlyStyle.Enabled = false;
              readOnlyStyle.BackColor = System.Drawing.SystemColors.ControlLight;
              e.Style.ModifyStyle(readOnlyStyle, Syncfusion.Styles.StyleModifyType.Merge);
            }
          }
          else if (IndexIsForColumn(e.ColIndex, EDFREQ_GridBoundColumn_for__employeeDeductionsGrid) && !(Boolean)Convert.ChangeType(_employeeDeductionsGrid.Model[e.RowIndex, GridUtility.GetColumnIndex(_employeeDeductionsGrid, this.EDAUTO_GridBoundColumn_for__employeeDeductionsGrid.HeaderText)].Text, typeof(Boolean)))
          {
            Syncfusion.Windows.Forms.Grid.GridStyleInfo readOnlyStyle = new Syncfusion.Windows.Forms.Grid.GridStyleInfo(e.Style);

            if (IsNetDirectDeduction(e.RowIndex))
            {
              readOnlyStyle.ReadOnly = true;
            }
            else
            {
              readOnlyStyle.Enabled = false;
            }
            readOnlyStyle.BackColor = System.Drawing.SystemColors.ControlLight;
            e.Style.ModifyStyle(readOnlyStyle, Syncfusion.Styles.StyleModifyType.Merge);
          }
        }
        catch (Exception)
        {
          // Swallow the error so that no error dialog is displayed to the user.
        }
      }
    }

    private void EmployeeDeductionsGrid_CurrentCellChanged(object sender, EventArgs e)
    {
      if (  IndexIsForColumn(_employeeDeductionsGrid.CurrentCell.ColIndex, EDDEDID_GridBoundColumn_for__employeeDeductionsGrid)
        ||  IndexIsForColumn(_employeeDeductionsGrid.CurrentCell.ColIndex, EDAUTO_GridBoundColumn_for__employeeDeductionsGrid))
      {
        _employeeDeductionsGrid.InvalidateRange(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Row(_employeeDeductionsGrid.CurrentCell.RowIndex), Syncfusion.Windows.Forms.Grid.GridRangeOptions.None);
      }
    }

    private bool IndexIsForColumn(int colIndex, Syncfusion.Windows.Forms.Grid.GridBoundColumn column)
    {
      return this._employeeDeductionsGrid.GridBoundColumns.Contains(column) && colIndex == GridUtility.GetColumnIndex(this._employeeDeductionsGrid, column.HeaderText);
    }

    private void SetupGridColumnsForCurrentCulture()
    {
      if (Thread.CurrentThread.CurrentCulture.Name.Equals("en-AU"))
      {
        this.EDBNKI_GridBoundColumn_for__employeeDeductionsGrid.HeaderText = "Bank/State/Branch Number";
        _employeeDeductionsGrid.GridBoundColumns.Remove(this.EDATYPE_GridBoundColumn_for__employeeDeductionsGrid);
        _employeeDeductionsGrid.GridBoundColumns.Remove(this.EDPNOTE_GridBoundColumn_for__employeeDeductionsGrid);
      }
      else if (Thread.CurrentThread.CurrentCulture.Name.Equals("en-CA"))
      {
        _employeeDeductionsGrid.GridBoundColumns.Remove(this.EDBNKI_GridBoundColumn_for__employeeDeductionsGrid);
        _employeeDeductionsGrid.GridBoundColumns.Remove(this.EDBNKA_GridBoundColumn_for__employeeDeductionsGrid);
        _employeeDeductionsGrid.GridBoundColumns.Remove(this.EDATYPE_GridBoundColumn_for__employeeDeductionsGrid);
        _employeeDeductionsGrid.GridBoundColumns.Remove(this.EDTITLE_GridBoundColumn_for__employeeDeductionsGrid);
        _employeeDeductionsGrid.GridBoundColumns.Remove(this.EDPNOTE_GridBoundColumn_for__employeeDeductionsGrid);
      }
      else
      {
        _employeeDeductionsGrid.GridBoundColumns.Remove(this.EDTITLE_GridBoundColumn_for__employeeDeductionsGrid);
      }
    }

    private void SetupGridHelpForCurrentCulture()
    {
      if (Thread.CurrentThread.CurrentCulture.Name.Equals("en-AU"))
      {
        EDBNKI_ColumnHelp.MajorID = 15;
        EDBNKA_ColumnHelp.MajorID = 15;
      }
    }

    #endregion

    #region DirectDeduction Methods
    
    private bool IsDirectDeduction(int rowIndex)
    {
      bool isDirectDeduction = false;
      
      string deductionID = GetDeductionID(rowIndex);
      if (deductionID != null && deductionID != string.Empty)
      {
        DataRow info = GetDeductionIDRow(deductionID);
        if (info != null)
        {
          Sage.ELNETIA.Payroll.Public.PRConstants.DeductionType deductionType = (Sage.ELNETIA.Payroll.Public.PRConstants.DeductionType)Convert.ChangeType(info["MDTYPE"], Enum.GetUnderlyingType(typeof(Sage.ELNETIA.Payroll.Public.PRConstants.DeductionType)));
          isDirectDeduction = (Sage.ELNETIA.Payroll.Public.PRConstants.DeductionType.DirectDebit == deductionType || Sage.ELNETIA.Payroll.Public.PRConstants.DeductionType.DirectCredit == deductionType);
        }
      }

      return isDirectDeduction;
    }

    private bool IsNetDirectDeduction(int rowIndex)
    {
      bool isNetDirectDeduction = false;

      string deductionID = GetDeductionID(rowIndex);
      if (deductionID != null && deductionID != string.Empty)
      {
        DataRow info = GetDeductionIDRow(deductionID);
        if (info != null)
        {
          Sage.ELNETIA.Payroll.Public.PRConstants.DeductionType deductionType = (Sage.ELNETIA.Payroll.Public.PRConstants.DeductionType)Convert.ChangeType(info["MDTYPE"], Enum.GetUnderlyingType(typeof(Sage.ELNETIA.Payroll.Public.PRConstants.DeductionType)));
          isNetDirectDeduction = (Sage.ELNETIA.Payroll.Public.PRConstants.DeductionType.DirectDebit == deductionType);
        }
      }

      return isNetDirectDeduction;
    }
    #endregion

    #region Helper methods

    private string GetDeductionID(int rowIndex)
    {
      int colIndex = GridUtility.GetColumnIndex(_employeeDeductionsGrid, this.EDDEDID_GridBoundColumn_for__employeeDeductionsGrid.HeaderText);

      string deductionID = _employeeDeductionsGrid.Model[rowIndex, colIndex].Text;

      if (_employeeDeductionsGrid.CurrentCell.HasCurrentCell
        && _employeeDeductionsGrid.CurrentCell.RowIndex == rowIndex
        && _employeeDeductionsGrid.CurrentCell.ColIndex == colIndex
        && _employeeDeductionsGrid.CurrentCell.IsEditing)
      {
        deductionID = _employeeDeductionsGrid.CurrentCell.Renderer.ControlValue.ToString();
      }

      return deductionID;
    }

    private DataRow GetDeductionIDRow(string deductionID)
    {
      DataRow row = null;
      
      if (DeductionIDList != null)
      {
        string criteria = string.Format("MDDEDID='{0}'", deductionID.Replace("'", "''"));
        DataRow[] rowsFound = DeductionIDList.Select(criteria);

        if (rowsFound != null && rowsFound.Length == 1)
        {
          row = rowsFound[0];
        }
      }

      return row;
    }

    private DataTable DeductionIDList
    {
      get
      {
        if (this._deductionIDTable == null)
        {
          this._deductionIDTable = _deductionProvider.GridDataSource;
        }

        return this._deductionIDTable;
      }
    }

    private void ConnectGridToDataSource()
    {
      Sage.AOF.SortableDataView sortableDataView = new Sage.AOF.SortableDataView(new DataView(this.EmployeeDeductionsTable));
      sortableDataView.SetComparer(EDDEDID_GridBoundColumn_for__employeeDeductionsGrid.MappingName, new SectionedComparer());
      _employeeDeductionsGrid.DataSource = sortableDataView;
    }

    #endregion

  } // End Class
} // End Namespace
