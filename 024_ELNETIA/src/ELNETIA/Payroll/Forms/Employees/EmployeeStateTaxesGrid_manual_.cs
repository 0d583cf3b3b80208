/*
 * Shows and edits one employee's state tax rows from a DataTable in a Syncfusion grid user
 * control. The constructor registers three custom cell models: a tax group combo, a tax status
 * combo and a numeric editor. Initialize takes effect once, and only with valid input. It stores
 * the employee data and loads the agents' working set. It trims columns and help for the current
 * culture, builds dynamic styles, binds the table, activates the agents and hooks the grid's cell
 * events. Those events copy the row's E2WORK2 value into the status provider's State before the
 * E2FSTAT cell is edited.
 */
using System;
using System.Data;
using Syncfusion.Windows.Forms.Grid;
using Sage.Windows.Forms.AOF;
using Sage.Windows.Forms.CRE.Payroll;
using Sage.Windows.Forms.AOF.STO;
using Sage.Windows.Forms.CRE.Controls;

namespace Sage.Windows.Forms.CRE.Payroll.Employees
{
	/// <summary>
	/// Employee state taxes grid
	/// </summary>
	public partial class EmployeeStateTaxesGrid : System.Windows.Forms.UserControl
	{
		private DataTable _employeeStateTaxesTable;
		private string _strEmployeeId;
		private DataRow _employeeRow;
		/// <summary>
		/// Becomes true only after Initialize accepts its arguments; from then on, every later
		/// Initialize call does nothing.
		/// </summary>
		private bool _bInitialized = false;

        private System.Collections.Hashtable _stateHasFederalStatusCache = new System.Collections.Hashtable();
        private System.Collections.Hashtable _stateTaxStatusCountCache = new System.Collections.Hashtable();
        /// <summary>
        /// The same provider object is given to the "PRStateTaxStatus" cell model and updated by
        /// the cell event handlers.
        /// </summary>
        private PRStateTaxStatusDataProvider _stateTaxStatusProvider;

		/// <summary>
		/// Default constructor
		/// </summary>
		public EmployeeStateTaxesGrid()
		{
			//
			// Required for Windows Form Designer support
			//
			this.InitializeComponent();

			// turn off drag columns for entire grid;  this is meant to prevent users from inadvertently hiding columns
			this._employeeStateTaxesGrid.Model.Options.AllowDragSelectedCols = false;

            // Initialize data providers
            this._employeeStateTaxesGrid.Model.CellModels.Add("PRStateTaxGroups", new ComboBoxExt1GridCellModel(
                this._employeeStateTaxesGrid.Model,
                _workingSet,
                _controlInitializationAgent.InstanceName,
                DataProviders.PRStateTaxGroupComboDropGridDataProvider));

            // Kept in a field so the handlers can set State on the very instance the status cell
            // model was built with.
            this._stateTaxStatusProvider = new PRStateTaxStatusDataProvider();
            this._employeeStateTaxesGrid.Model.CellModels.Add("PRStateTaxStatus", new ComboBoxExt1GridCellModel(
                this._employeeStateTaxesGrid.Model,
                _workingSet,
                _controlInitializationAgent.InstanceName,
                this._stateTaxStatusProvider));

            this._employeeStateTaxesGrid.Model.CellModels.Add("NumericEdit", new NumericEditCellModel(_employeeStateTaxesGrid.Model));
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed members are released only on an explicit dispose, and each agent is checked
			// for null first.
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
                if (_gridAgentOrganizer != null)
                {
                    _gridAgentOrganizer.Dispose();
                }
                if (_controlInitializationAgent != null)
                {
                    _controlInitializationAgent.Dispose();
                }
			}
			base.Dispose( disposing );
		}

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

		private DataRow EmployeeRow
		{
			get 
			{
				return _employeeRow;
				
			}
			set 
			{
				_employeeRow = value;
			}
		}

		private DataTable EmployeeStateTaxesTable
		{
			get 
			{
				return _employeeStateTaxesTable;
				
			}
			set 
			{
				_employeeStateTaxesTable = value;
			}
		}

		/// <summary>
		/// Call this method to initialize the form.
		/// </summary>
		public void Initialize(string employeeId, DataRow employeeRow, DataTable employeeStateTaxesTable, Sage.AOF.SettingsCoordinator settingsCoordinator)
        {
            // Any failed check leaves the control unbound without an error: a null or empty id, a
            // null row, a row whose table lacks an EFSTAT column, or a null table.
            if (!_bInitialized && employeeId != null && employeeId != string.Empty && employeeRow != null && employeeRow.Table.Columns.Contains("EFSTAT") && employeeStateTaxesTable != null)
            {
                EmployeeId = employeeId;
                EmployeeRow = employeeRow;
                EmployeeStateTaxesTable = employeeStateTaxesTable;
                _bInitialized = true;

                // These working set entries must be in place before
                // _controlInitializationAgent.Activate reads the working set further down.
                _workingSet.AddValue(this._gridFacilitiesAgent.GridHelp, _gridHelp);
                _workingSet.AddValue(this._controlInitializationAgent.ControlContainer, this.Controls);
                _workingSet.AddValue(_controlInitializationAgent.ControlExtender, _agentControlExtender);
                _workingSet.SetValue(this._gridAgentOrganizer.SettingsCoordinatorName, settingsCoordinator);

                // Columns are trimmed before the styles are built, because SetupGridDynamicStyles
                // takes its column set from whatever bound columns remain.
                SetupGridColumnsForCurrentCulture();
                SetupGridHelpForCurrentCulture();
                SetupGridDynamicStyles();

                this._agentControlExtender.SetTableName(this._employeeStateTaxesGrid, EmployeeStateTaxesTable.TableName);
                this._agentControlExtender.UseDataTable(EmployeeStateTaxesTable);
                // The default fills EMPID2 on rows added through the grid, tying each new row to
                // this employee.
                EmployeeStateTaxesTable.Columns["EMPID2"].DefaultValue = EmployeeId;
                _gridAgentOrganizer.workingSet = _workingSet;
                _controlInitializationAgent.Activate(_workingSet);

                this._employeeStateTaxesGrid.DataSource = EmployeeStateTaxesTable;
                _gridAgentOrganizer.Activate();

                // Handlers are attached only after the grid is bound, so they never run against an
                // unbound grid.
                this._employeeStateTaxesGrid.CurrentCellActivating += new GridCurrentCellActivatingEventHandler(Grid_CurrentCellActivating);
                this._employeeStateTaxesGrid.CurrentCellControlGotFocus += new System.Windows.Forms.ControlEventHandler(Grid_CurrentCellControlGotFocus);
                this._employeeStateTaxesGrid.CurrentCellChanged += new EventHandler(EmployeeStateTaxesGrid_CurrentCellChanged);
                

                this.E2USEFD_GridBoundColumn_for__employeeStateTaxesGrid.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
            }
        }

        void EmployeeStateTaxesTable_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            if (e.Column.ColumnName != "EMPID2" && e.Row["EMPID2"].ToString().Length == 0)
            {
                e.Row["EMPID2"] = EmployeeId;
            }
        }

        private void SetupGridDynamicStyles()
        {
            System.Collections.ArrayList styles = new System.Collections.ArrayList();

            // Matches the row whose index equals the grid's RowCount, the last row. That row is
            // made read-only and grayed in every remaining column except E2WORK2.
            StyleFilter style = new StyleFilter();
            style.Criteria = "Grid.Model.RowCount == RowIndex";
            style.Style.ReadOnly = true;
            style.Style.BackColor = System.Drawing.SystemColors.ControlLight;
            foreach (GridBoundColumn column in this._employeeStateTaxesGrid.GridBoundColumns)
            {
                if (column.MappingName != "E2WORK2")
                {
                    style.ColumnSet.Add(column.MappingName);
                }
            }
            styles.Add(style);

            //use federal withholding?
            if (this._employeeStateTaxesGrid.GridBoundColumns.Contains(E2USEFD_GridBoundColumn_for__employeeStateTaxesGrid))
            {
                // Added only when E2USEFD survived culture trimming, which is never for en-AU or
                // en-CA. On every row but the last, a true E2USEFD disables and grays E2FSTAT and
                // E2PEX.
                style = new StyleFilter();
                style.Criteria = "RowIndex != Grid.Model.RowCount && [E2USEFD] == true";
                style.Style.Enabled = false;
                style.Style.BackColor = System.Drawing.SystemColors.ControlLight;
                style.ColumnSet.AddRange(new string[] { "E2FSTAT", "E2PEX" });
                styles.Add(style);
            }

            // The list goes into the working set for _gridDynamicStyleSetupAgent to apply.
            _workingSet.AddValue(_gridDynamicStyleSetupAgent.StyleCriteria, styles);
        }

        void EmployeeStateTaxesGrid_CurrentCellChanged(object sender, EventArgs e)
        {
            //no values are available until the current cell changes
            if (IndexIsForColumn(this._employeeStateTaxesGrid.CurrentCell.ColIndex, E2USEFD_GridBoundColumn_for__employeeStateTaxesGrid))
            {
                // Repainting the whole row lets the E2USEFD-based filter re-evaluate, so E2FSTAT
                // and E2PEX enable or disable to match the new value.
                _employeeStateTaxesGrid.InvalidateRange(GridRangeInfo.Row(_employeeStateTaxesGrid.CurrentCell.RowIndex), GridRangeOptions.None);
            }
        }

        /// <summary>
        /// en-AU removes five columns. en-CA renames the E2PEX header and removes five others. Any
        /// other culture name removes three. Removing a column makes IndexIsForColumn return false
        /// for it, so the handlers that depend on that column skip their work.
        /// </summary>
        private void SetupGridColumnsForCurrentCulture()
        {
            //remove columns unneeded for the given culture
            if (System.Threading.Thread.CurrentThread.CurrentCulture.Name.Equals("en-AU"))
            {
                _employeeStateTaxesGrid.GridBoundColumns.Remove(this.E2USEFD_GridBoundColumn_for__employeeStateTaxesGrid);
                _employeeStateTaxesGrid.GridBoundColumns.Remove(this.E2TXDED_GridBoundColumn_for__employeeStateTaxesGrid);
                _employeeStateTaxesGrid.GridBoundColumns.Remove(this.E2PERCR_GridBoundColumn_for__employeeStateTaxesGrid);
                _employeeStateTaxesGrid.GridBoundColumns.Remove(this.E2PRCR_GridBoundColumn_for__employeeStateTaxesGrid);
                _employeeStateTaxesGrid.GridBoundColumns.Remove(this.E2TXCD3_GridBoundColumn_for__employeeStateTaxesGrid);
            }
            else if (System.Threading.Thread.CurrentThread.CurrentCulture.Name.Equals("en-CA"))
            {
                // Column lookups in this control go by header text, so this renamed header is the
                // text GridUtility must find for E2PEX.
                this.E2PEX_GridBoundColumn_for__employeeStateTaxesGrid.HeaderText = "Dependents";

                _employeeStateTaxesGrid.GridBoundColumns.Remove(this.E2USEFD_GridBoundColumn_for__employeeStateTaxesGrid);
                _employeeStateTaxesGrid.GridBoundColumns.Remove(this.E2FSTAT_GridBoundColumn_for__employeeStateTaxesGrid);
                _employeeStateTaxesGrid.GridBoundColumns.Remove(this.E2TAXCD_GridBoundColumn_for__employeeStateTaxesGrid);
                _employeeStateTaxesGrid.GridBoundColumns.Remove(this.E2TXCDA_GridBoundColumn_for__employeeStateTaxesGrid);
                _employeeStateTaxesGrid.GridBoundColumns.Remove(this.E2TXCD3_GridBoundColumn_for__employeeStateTaxesGrid);
            }
            else //en-US
            {
                _employeeStateTaxesGrid.GridBoundColumns.Remove(this.E2TXDED_GridBoundColumn_for__employeeStateTaxesGrid);
                _employeeStateTaxesGrid.GridBoundColumns.Remove(this.E2PERCR_GridBoundColumn_for__employeeStateTaxesGrid);
                _employeeStateTaxesGrid.GridBoundColumns.Remove(this.E2PRCR_GridBoundColumn_for__employeeStateTaxesGrid);
            }
        }

        private void SetupGridHelpForCurrentCulture()
        {
            //culture-specific help
            if (System.Threading.Thread.CurrentThread.CurrentCulture.Name.Equals("en-CA"))
            {
                // Under en-CA, every column help entry gets MajorID 91; all other cultures keep
                // their designer values.
                foreach (ColumnHelp help in _gridHelp.ColumnHelp)
                {
                    help.MajorID = 91;
                }
            }
        }

        void Grid_CurrentCellActivating(object sender, GridCurrentCellActivatingEventArgs e)
        {
            // On entering an E2FSTAT cell, the handler finds E2WORK2 in the same row by its header
            // text. It stores that cell's value as a string in the provider's State, so the status
            // combo works from that row's value.
            if (IndexIsForColumn(e.ColIndex, E2FSTAT_GridBoundColumn_for__employeeStateTaxesGrid))
            {
                _stateTaxStatusProvider.State = _employeeStateTaxesGrid[e.RowIndex, GridUtility.GetColumnIndex(_employeeStateTaxesGrid, E2WORK2_GridBoundColumn_for__employeeStateTaxesGrid.HeaderText)].CellValue.ToString();
            }
        }

        void Grid_CurrentCellControlGotFocus(object sender, System.Windows.Forms.ControlEventArgs e)
        {
            // Does the same as the activating handler, but for the current cell when its editing
            // control gets focus.
            if (IndexIsForColumn(this._employeeStateTaxesGrid.CurrentCell.ColIndex, E2FSTAT_GridBoundColumn_for__employeeStateTaxesGrid))
            {
                _stateTaxStatusProvider.State = _employeeStateTaxesGrid[this._employeeStateTaxesGrid.CurrentCell.RowIndex, GridUtility.GetColumnIndex(_employeeStateTaxesGrid, E2WORK2_GridBoundColumn_for__employeeStateTaxesGrid.HeaderText)].CellValue.ToString();
            }
        }

        /// <summary>
        /// Returns true only when the column is still bound to the grid and colIndex equals the
        /// index GridUtility finds for the column's header text. For a column removed for the
        /// culture, the result is false regardless of colIndex.
        /// </summary>
        private bool IndexIsForColumn(int colIndex, Syncfusion.Windows.Forms.Grid.GridBoundColumn column)
        {
            return (_employeeStateTaxesGrid.GridBoundColumns.Contains(column) &&
                colIndex == GridUtility.GetColumnIndex(_employeeStateTaxesGrid, column.HeaderText));
        }
	}
}
