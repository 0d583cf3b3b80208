/*
 * Enforces two employee state rules on the "PREmployeeStates" table by hooking its column and row
 * change events when activated. It refuses edits to other columns until E2WORK2 holds a state. On
 * row add or change, it queries how many tax statuses exist for that state. If any exist, E2USEFD
 * is not true and E2FSTAT is blank, it rejects the row. Both checks go through ReportError, which
 * posts the error to the request's "Validator" message board and then throws to abort the change.
 */
using System;
using System.Collections;
using System.Data;
using Sage.AOF;
using Sage.Business.AOF;
using Sage.Business.CRE.Payroll.Common;
using Sage.Data.AOF;
using Sage.Messaging;

namespace Sage.Business.CRE.Payroll.Agents
{
    public class PREmployeeStateManagementAgent : Agent
    {
        /// <summary>
        /// Created lazily by the EntityService property and reused for each later row check.
        /// </summary>
        private EntityService _es;
        private bool _bStateChanged;
        /// <summary>
        /// Defaults to "PRData"; the factory overwrites it with its own data set name.
        /// </summary>
        private string _dataSetName = "PRData";

        public PREmployeeStateManagementAgent()
        {
        }

        #region Agent Overrides

        protected override void OnActivate()
        {
            // If the data set or the table is absent, no handlers are attached and the agent does
            // nothing.
            if( this.workingSet.Contains ( DataSetName ) )
            {
                DataSet ds = (DataSet) this.workingSet.GetValue ( DataSetName );
                if( ds.Tables.Contains( "PREmployeeStates" ) )
                {
                    DataTable dt = ds.Tables["PREmployeeStates"];
                    // Registered per activation; activating twice on the same table would attach
                    // each handler twice.
                    dt.ColumnChanging += new DataColumnChangeEventHandler(this.Table_ColumnChanging);
                    dt.RowChanging += new DataRowChangeEventHandler(this.Table_RowChanging);

                    // Gives new rows false for E2USEFD, so a fresh row with a state runs the tax
                    // status query in Table_RowChanging.
                    dt.Columns["E2USEFD"].DefaultValue = (bool)false;
                }
            }
        }
        #endregion Overrides

        #region Properties

        public string DataSetName
        {
            get
            {
                return _dataSetName;
            }
            set
            {
                _dataSetName = value;
            }
        }

        #endregion
        #region Event handling

        private void Table_ColumnChanging(object sender, DataColumnChangeEventArgs e)
        {
            // We need to check the fly state value here to ensure that it is of proper length before we fire
            // any other column event validations (which will infinitely loop if we have a bad state)
            if (e.Column.ColumnName != "E2WORK2" && e.Column.ColumnName != "EMPID2" && e.Row["E2WORK2"].ToString() == string.Empty)
            {
                // DBNull.ToString() is empty, so a new row whose state is still unset also
                // triggers this. For example, setting E2FSTAT first throws, and the value is not
                // applied.
                ReportError(e.Row, "E2WORK2", StringTable.GetString("SpecifyStateFirst"));
            }
        }

        private void Table_RowChanging(object sender, DataRowChangeEventArgs e)
        {
            // Deletes and other actions pass without checks.
            if (e.Action == DataRowAction.Add || e.Action == DataRowAction.Change)
            {
                // A blank state skips the check; the column handler already guards edits before a
                // state is set.
                if (e.Row["E2WORK2"] != System.DBNull.Value && e.Row["E2WORK2"].ToString().Length > 0)
                {
                    // Only a boxed true skips the query; false, DBNull and null all proceed.
                    if (!true.Equals(e.Row["E2USEFD"]))
                    {
                        Hashtable parameters = new Hashtable();
                        // The state text is converted by CommonStrings.GetStateTaxStatusID into
                        // the @TSID parameter. The query runs on each qualifying add or change, so
                        // bulk row edits cost one database call per row.
                        parameters.Add("@TSID", CommonStrings.GetStateTaxStatusID(e.Row["E2WORK2"].ToString()));
                        Hashtable resultSet = EntityService.ExecuteAndReturn(string.Format("{0}:{1}", "PR_Entity_Commands", "GetPRTaxStatusCount"), parameters, new string[] { "PRTaxStatusCount" });

                        // The error needs three things: the key present in the result, a count
                        // above zero and a whitespace-only E2FSTAT. A count of 0 or a missing key
                        // accepts the row.
                        if (resultSet.Contains("PRTaxStatusCount") && Convert.ToInt32(resultSet["PRTaxStatusCount"]) > 0 && e.Row["E2FSTAT"].ToString().Trim().Length == 0)
                        {
                            ReportError(e.Row, "E2FSTAT", StringTable.GetString("RequiredField"));
                        }
                    }
                }
            }
        }
        #endregion

        #region Private helpers

        EntityService EntityService
        {
            get
            {
                if (_es == null)
                {
                    // Builds the connection from the working set on first use only.
                    _es = new EntityService(EntityService.GetDefaultConnection(this.workingSet));
                }
                return _es;
            }
        }

        private void ReportError(DataRow row, string columnID, string strError)
        {
            // DataRowAction.Nothing and MessageType.Error tag the exception for the validator
            // board.
            RowColumnException ex = new RowColumnException(row, columnID, strError, DataRowAction.Nothing, RowColumnException.MessageType.Error);

            // Register the exception with the workingSet's "Validator" message board.
            this.workingSet.MessageBoard(WorkingSetScope.Request).SendMessage(new MessageTypeDescriptor("Validator").Xml, ex);

            // Throwing inside a DataTable changing event stops the pending column or row change
            // and propagates to the code that made it.
            throw ex;
        }
        #endregion
    }
}
