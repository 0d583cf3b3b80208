using System;
using System.Data;
using System.Text;
using System.Threading;
using Sage.AOF;
using Sage.Messaging;
using Sage.Data.AOF;
using Sage.Business.AOF;
using Sage.ELNETIA.Payroll.Public;
using Sage.Business.CRE.Payroll.Common;

namespace Sage.Business.CRE.Payroll.Agents
{
    /// <summary>
    /// Synchronizes state WC total time changes to state wage tax times.
    /// </summary>
    public class PREmployeeTimeWorkedSynchronizationAgent : Agent
    {
        // The max value is based max amount allowed in the meta data, not calendar time.
        public const double MaxCombinedRegularAndOvertimeHours = 99999.99d;

        // Tables hooked up when the agent is activated.
        private DataTable _statesTable;
        private DataTable _taxTable;

        // ------------------------------------------------------------------------------------------
        /// <summary>
        /// Initializes a new instance of the PREmployeeTimeWorkedSynchronizationAgent class.
        /// </summary>
        public PREmployeeTimeWorkedSynchronizationAgent()
        { }

        // ------------------------------------------------------------------------------------------
        /// <summary>
        /// Called when the agent is first instantiated.
        /// </summary>
        protected override void OnActivate()
        {
            // NOTE: This agent currently works only with US English payroll, but is
            //       written in a manner that could in the future work for any available
            //       payroll language (for example payroll could be either English or
            //       French, but not both).
            if (Thread.CurrentThread.CurrentCulture.Name.Equals(PRConstants.US_PRPayrollCulture))
            {
                if (workingSet.Contains(PRConstants.PRDataSetName))
                {
                    DataSet ds = (DataSet)workingSet.GetValue(PRConstants.PRDataSetName);
                    // Handlers are wired, and the tax table is stored, only when both tables
                    // exist. This means the sync code never runs with no tax table.
                    if (ds.Tables.Contains(PRConstants.EmployeeStateTableName) && ds.Tables.Contains(PRConstants.EmployeeTaxTableName))
                    {
                        // Hook up the event handler for table changes.
                        _statesTable = ds.Tables[PRConstants.EmployeeStateTableName];
                        _statesTable.ColumnChanging += new DataColumnChangeEventHandler(EmployeeStatesTable_ColumnChanging);
                        _statesTable.RowChanged += new DataRowChangeEventHandler(EmployeeStatesTable_RowChanged);

                        // Store a reference to the tax table for faster access when needed.
                        _taxTable = ds.Tables[PRConstants.EmployeeTaxTableName];
                    }
                }
            }
        }

        // ------------------------------------------------------------------------------------------
        /// <summary>
        /// Called when the employee states table row is changed.
        /// </summary>
        private void EmployeeStatesTable_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            // Only edits to existing rows are synced. Added, deleted and committed rows do not
            // update the tax row.
            if (e.Action == DataRowAction.Change)
            {
                // Copy the state totals to the SUI tax row.
                SynchronizeStateTotalsToTax(e.Row);
            }
        }

        // ------------------------------------------------------------------------------------------
        /// <summary>
        /// Called when the employee states table value is changing.
        /// </summary>
        private void EmployeeStatesTable_ColumnChanging(object sender, DataColumnChangeEventArgs e)
        {
            // Validation happens while the value is still only proposed, so throwing here rejects
            // the edit and leaves the row's stored value unchanged.
            if (e.Column.ColumnName == PRSystemConstants.EmployeeStatesColumns.SUIRegHours || e.Column.ColumnName == PRSystemConstants.EmployeeStatesColumns.SUIOTHours)
            {
                double combinedValue = 0.0;
                // A null or DBNull proposed value counts as zero hours.
                if (e.ProposedValue != null && e.ProposedValue != DBNull.Value)
                {
                    combinedValue += Convert.ToDouble(e.ProposedValue);
                }

                // The column being edited contributes its proposed value, and the other column
                // contributes its current stored value. The check therefore always covers the pair
                // as it would be after this edit.
                string otherColumnName = e.Column.ColumnName == PRSystemConstants.EmployeeStatesColumns.SUIRegHours ? PRSystemConstants.EmployeeStatesColumns.SUIOTHours : PRSystemConstants.EmployeeStatesColumns.SUIRegHours;
                if (e.Row[otherColumnName] != null && e.Row[otherColumnName] != DBNull.Value)
                {
                    combinedValue += Convert.ToDouble(e.Row[otherColumnName]);
                }

                // For example, 60000 regular plus 40000 overtime makes 100000, which is rejected.
                // A total of exactly 99999.99 is still allowed.
                if (combinedValue > MaxCombinedRegularAndOvertimeHours)
                {
                    RowColumnException x = new RowColumnException(e.Row, e.Column.ColumnName, string.Format(StringTable.GetString("ExceedingMaximumRegularAndOvertimeHours"), MaxCombinedRegularAndOvertimeHours), DataRowAction.Nothing, RowColumnException.MessageType.Error);
                    // The error is posted to the validator message board before the throw, so
                    // listeners see the failure even if the caller swallows the exception.
                    workingSet.MessageBoard(WorkingSetScope.Instance).SendMessage(new MessageTypeDescriptor("Validator").Xml, x);
                    throw x;
                }
            }
        }

        // ------------------------------------------------------------------------------------------
        /// <summary>
        /// Synchronizes state WC total time changes to state wage tax times.
        /// </summary>
        private void SynchronizeStateTotalsToTax(DataRow stateRow)
        {
            string state = stateRow[PRSystemConstants.EmployeeStatesColumns.State].ToString();
            string employeeID = stateRow[PRSystemConstants.EmployeeStatesColumns.EmployeeID].ToString();

            // Without a state and an employee ID, the select expression could not identify a
            // single tax row.
            if (state.Length > 0 && employeeID.Length > 0)
            {
                // e.g. "VASUI_E"
                string taxID = CommonStrings.GetEmployerStateSUITaxID(state);

                // e.g. "ETEMPID = 'EMP01' and ETTXID = 'VASUI_E'"
                // NOTE: The Level needs to match PRConstants.TaxLevel.State because otherwise the SQL where
                //       clause will error due to the level column not being an entity ID.
                string selectExpression = string.Format("ETEMPID='{0}' and ETLEV={1} and ETTXID='{2}'",
                    employeeID.Replace("'", "''"), Convert.ToInt16(PRConstants.TaxLevel.State), taxID.Replace("'", "''"));

                // NOTE: When Employee Maintenance is opened it's possible the cached dataset doesn't have 
                // any employee tax records but still has employee wage records. So this can return null.
                DataRow[] taxRows = _taxTable.Select(selectExpression);
                // With no matching tax row, or with more than one, the tax data is left untouched.
                if (taxRows != null && taxRows.Length == 1)
                {
                    DataRow taxRow = taxRows[0];
                    try
                    {
                        // Grouping both assignments in one edit means the tax row reports a single
                        // change instead of one per column.
                        taxRow.BeginEdit();
                        // Null hours count as zero, so 40 regular hours with null overtime gives
                        // 40.
                        taxRow[PRSystemConstants.EmployeeTaxColumns.SUIHours] = (stateRow.IsNull(PRSystemConstants.EmployeeStatesColumns.SUIRegHours) ? 0.0 : Convert.ToDouble(stateRow[PRSystemConstants.EmployeeStatesColumns.SUIRegHours])) + (stateRow.IsNull(PRSystemConstants.EmployeeStatesColumns.SUIOTHours) ? 0.0 : Convert.ToDouble(stateRow[PRSystemConstants.EmployeeStatesColumns.SUIOTHours]));
                        // Weeks are copied as-is, so a null value stays null.
                        taxRow[PRSystemConstants.EmployeeTaxColumns.SUIWeeks] = stateRow[PRSystemConstants.EmployeeStatesColumns.SUIWeeks];
                    }
                    finally
                    {
                        // This is in finally so the edit is always closed, even when an assignment
                        // throws.
                        taxRow.EndEdit();
                    }
                }
            }
        }
    }
}
