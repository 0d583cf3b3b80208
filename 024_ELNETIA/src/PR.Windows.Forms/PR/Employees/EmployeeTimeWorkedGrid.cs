/*
 * A user control that shows a data table of employee states in a grid through a sortable view.
 * Initialize sets it up once: it stores the table, adjusts the column help for the culture, and
 * registers the help, controls, extender and settings coordinator in a working set. It then
 * activates the agents and binds the grid. After setup, assigning a new table rebinds the grid at
 * once. Dispose also releases the grid agent organizer and the initialization agent.
 */
namespace Sage.Windows.Forms.CRE.Payroll.Employees
{
	public partial class EmployeeTimeWorkedGrid : System.Windows.Forms.UserControl
	{
		private bool _initialized;
        private System.Data.DataTable _employeeStatesTable;
		
		public EmployeeTimeWorkedGrid()
		{
			InitializeComponent();
			
			// Registers a cell model under the key "NumericEdit" in the grid model, before any
			// data is bound.
			this._employeeTimeWorkedGrid.Model.CellModels.Add("NumericEdit", new Sage.Windows.Forms.AOF.NumericEditCellModel(this._employeeTimeWorkedGrid.Model));
		}
 
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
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
			base.Dispose(disposing);
		}

		public void Initialize(System.Data.DataTable employeeStatesTable, Sage.AOF.SettingsCoordinator settingsCoordinator)
		{
			// Runs only once. A null table leaves the control uninitialized, so a later call can
			// still set it up.
			if (!this._initialized && employeeStatesTable != null)
			{
				// The table is stored while _initialized is still false, so the setter does not
				// bind yet; binding happens only after the agents are activated below.
				this.EmployeeStatesTable = employeeStatesTable;
				
				ConfigureGridHelpForCurrentCulture();
				
				_workingSet.AddValue	(this._gridFacilitiesAgent.GridHelp, this._gridHelp);
				_workingSet.AddValue	(this._controlInitializationAgent.ControlContainer, this.Controls);
				_workingSet.AddValue	(this._controlInitializationAgent.ControlExtender, this._agentControlExtender);
				_workingSet.SetValue	(this._gridAgentOrganizer.SettingsCoordinatorName, settingsCoordinator);
				
				this._agentControlExtender.SetTableName(this._employeeTimeWorkedGrid, this.EmployeeStatesTable.TableName);
				this._agentControlExtender.UseDataTable(this.EmployeeStatesTable);
				this._gridAgentOrganizer.workingSet = _workingSet;
				
				this._controlInitializationAgent.Activate(_workingSet);
				
				// The grid is bound after the initialization agent is activated and before the
				// organizer is activated.
				ConnectGridToDataSource();
				this._gridAgentOrganizer.Activate();
				
				this._initialized = true;
			}
		}

		public System.Data.DataTable EmployeeStatesTable
		{
			get
			{
				return this._employeeStatesTable;
			}
			set
			{
				this._employeeStatesTable = value;
				
				// Before initialization the setter only stores the table.
				if( this._initialized )
				{
					ConnectGridToDataSource();
				}
			}
		}
		
		private void ConfigureGridHelpForCurrentCulture()
		{
			// Only the exact culture name "en-CA" matches; for example, "en-US" or "fr-CA" leave
			// the help entries unchanged.
			if ( System.Threading.Thread.CurrentThread.CurrentCulture.Name.Equals( "en-CA" ) )
			{
				foreach ( Sage.Windows.Forms.AOF.ColumnHelp ch in _gridHelp.ColumnHelp )
				{
					ch.MajorID = 91;
				}
			}
		}
		
		private void ConnectGridToDataSource()
		{
			// Each call wraps the current table in a new view, so replacing the table replaces the
			// grid's data source.
			Sage.AOF.SortableDataView employeeStatesView = new Sage.AOF.SortableDataView( new System.Data.DataView( this.EmployeeStatesTable ) );

            // Stops the view from adding new rows.
            employeeStatesView.UnderlyingDataView.AllowNew = false;
			// Rows sorted on this column use SectionedComparer instead of the default comparison.
			employeeStatesView.SetComparer( this.EMPID2_GridBoundColumn_for__employeeTimeWorkedGrid.MappingName, new Sage.Business.AOF.SectionedComparer() );
			
			this._employeeTimeWorkedGrid.DataSource = employeeStatesView;
		}
	}
}
