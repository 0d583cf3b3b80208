/*
 * Watches edits to the employee fringes table and rejects fringe amounts that do not fit the
 * calculation method. On activation it hooks the table's column changing and changed events.
 * ColumnChanging flags a real FringeID change and checks proposed amounts; ColumnChanged rechecks
 * the stored amount once the new FringeID is in place. The method comes from the row, or from the
 * fringe ID record when the row holds Tax, and looked-up fringe rows are cached per instance. Each
 * error is posted to the working set message board and then thrown out of the event handler.
 */
namespace Sage.Business.CRE.Payroll.Agents
{
    using System;
    using System.Collections;
    using System.Data;
    using Sage.AOF;
    using Sage.Business.AOF;
    using Sage.Business.CRE.Payroll.Common;
    using Sage.ELNETIA.Payroll.Public;
    using Sage.Data.AOF;
    using Sage.Messaging;

    // --------------------------------------------------------------------------------------------
    /// <summary>
    /// Verifies the employee fringe amount is valid for the fringe amount calculation method.
    /// By default uses the working set PRData dataset name, otherwise sets to DataSetName.
    /// </summary>
    public class PREmployeeFringeManagementAgent : Agent
    {
        /// <summary>
        /// Created on first use by the EntityService property.
        /// </summary>
        private EntityService _es;
        /// <summary>
        /// Set in ColumnChanging and cleared in ColumnChanged, so the amount recheck runs once for
        /// each FringeID edit that really changes the value.
        /// </summary>
        private bool _bFringeIDChanged;
        private string _dataSetName = PRConstants.PRDataSetName;

        // Keep track of the fringe ID we looked up previously. This way we don't need to
        // look up the fringe information every time the calculation method changes.
        private Hashtable _fringeIDRowCache = new Hashtable();

        // --------------------------------------------------------------------------------------------
        public PREmployeeFringeManagementAgent()
            : base()
        { }

        // --------------------------------------------------------------------------------------------
        protected override void OnActivate()
        {
            // If the dataset or the fringes table is missing at activation, no handlers are
            // attached and the agent checks nothing.
            if (workingSet.Contains(this.DataSetName))
            {
                DataSet ds = ((DataSet)workingSet.GetValue(this.DataSetName));
                if (ds.Tables.Contains(PRConstants.EmployeeFringesTableName))
                {
                    DataTable dt = ds.Tables[PRConstants.EmployeeFringesTableName];
                    dt.ColumnChanging += new DataColumnChangeEventHandler(Table_ColumnChanging);
                    dt.ColumnChanged += new DataColumnChangeEventHandler(Table_ColumnChanged);
                }
            }
        }

        // --------------------------------------------------------------------------------------------
        /// <summary>
        /// Gets or sets the dataset name to use to retrieve the employee fringes records and fringe information from.
        /// The default is the PR Data Set.
        /// </summary>
        public string DataSetName
        {
            get { return _dataSetName; }
            set { _dataSetName = value; }
        }

        // --------------------------------------------------------------------------------------------
        private void Table_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            // Runs after the new FringeID is stored, so GetCalcMethod sees the new ID. The flag is
            // cleared first because ReportError throws and would otherwise leave it set.
            if (e.Column.ColumnName == PRSystemConstants.EmployeeFringeCosts.FringeID && _bFringeIDChanged)
            {
                _bFringeIDChanged = false;

                // A null amount is not checked; a non-null one must convert to a double.
                if (e.Row[PRSystemConstants.EmployeeFringeCosts.Amount] != DBNull.Value)
                {
                    string strError = "";
                    if (!CommonValidation.ValidAmountForCalcMethod(
                        Convert.ToDouble(e.Row[PRSystemConstants.EmployeeFringeCosts.Amount]),
                        GetCalcMethod(e.Row), out strError))
                    {
                        ReportError(e.Row, PRSystemConstants.EmployeeFringeCosts.Amount, strError);
                    }
                }
            }
        }

        // --------------------------------------------------------------------------------------------
        private void Table_ColumnChanging(object sender, DataColumnChangeEventArgs e)
        {
            if (e.Column.ColumnName == PRSystemConstants.EmployeeFringeCosts.FringeID)
            {
                // Equals compares the boxed values, so re-entering the same ID does not set the
                // flag.
                if (!e.ProposedValue.Equals(e.Row[e.Column]))
                {
                    _bFringeIDChanged = true;
                }
            }
            else if (e.Column.ColumnName != PRSystemConstants.EmployeeFringeCosts.EmployeeID
                && e.Row[PRSystemConstants.EmployeeFringeCosts.FringeID].ToString() == string.Empty)
            {
                // Editing any column other than EmployeeID while FringeID is empty is refused, so
                // FringeID must be entered first.
                ReportError(e.Row, PRSystemConstants.EmployeeFringeCosts.FringeID, StringTable.GetString("SpecifyFringeFirst"));
            }

            // Proposed amounts are checked against the current method before they are stored.
            // Example: with RateOfGross, 2.5 gives 250000, remainder 0 modulo 1000, and passes;
            // 2.5005 gives 250050, remainder 50, and fails.
            if (e.Column.ColumnName == PRSystemConstants.EmployeeFringeCosts.Amount
                && e.Row[PRSystemConstants.EmployeeFringeCosts.FringeID].ToString() != string.Empty
                && e.ProposedValue != DBNull.Value)
            {
                string strError = "";
                if (!CommonValidation.ValidAmountForCalcMethod(
                    Convert.ToDouble(e.ProposedValue), GetCalcMethod(e.Row), out strError))
                {
                    ReportError(e.Row, PRSystemConstants.EmployeeFringeCosts.Amount, strError);
                }
            }
        }

        // --------------------------------------------------------------------------------------------
        private EntityService EntityService
        {
            get
            {
                if (_es == null)
                {
                    // The connection is taken from the working set on first use and reused for
                    // later lookups.
                    _es = new EntityService(EntityService.GetDefaultConnection(workingSet));
                }
                return _es;
            }
        }

        // --------------------------------------------------------------------------------------------
        /// <summary>
        /// Gets the FringeIDs row - will be null if the ID isn't found
        /// </summary>
        /// <param name="fringeID"></param>
        /// <param name="editRow">The row that is being edited - used for error reporting</param>
        /// <returns></returns>
        private DataRow GetFringeIDRow(string fringeID, DataRow editRow)
        {
            DataRow ret = null;

            // A null or empty ID returns null with no lookup and no error.
            if (fringeID != null && fringeID != string.Empty)
            {
                // Only found rows are cached, so an unknown ID is looked up and reported again on
                // each call.
                if (_fringeIDRowCache.Contains(fringeID))
                {
                    ret = (DataRow)_fringeIDRowCache[fringeID];
                }
                else
                {
                    Hashtable ht = new Hashtable();
                    ht.Add(PRORDbConstants.FringeIDParameter, fringeID);

                    // The command is addressed as service:command, and the result is read back
                    // under the PR dataset name key, not DataSetName.
                    Hashtable result = EntityService.ExecuteAndReturn(
                        string.Format("{0}:{1}",
                            ORDbCommandService.PREmployeeEntity,
                            "PRFringeID_GetCommand"),
                        ht, PRConstants.PRDataSetName);

                    if (result.Contains(PRConstants.PRDataSetName))
                    {
                        DataSet ds = (DataSet)result[PRConstants.PRDataSetName];
                        if (ds.Tables.Contains(PRConstants.FringeIDsTableName))
                        {
                            // Should only be 1 or 0 rows
                            DataTable dt = ds.Tables[PRConstants.FringeIDsTableName];
                            // Zero or several rows report IdNotFound, which throws; exactly one
                            // row is cached by ID. A result missing the dataset or table returns
                            // null with no error.
                            if (dt.Rows.Count == 1)
                            {
                                ret = dt.Rows[0];
                                _fringeIDRowCache.Add(fringeID, ret);
                            }
                            else
                            {
                                ReportError(editRow, PRSystemConstants.EmployeeFringeCosts.FringeID, string.Format(StringTable.GetString("IdNotFound"), fringeID));
                            }
                        }
                    }
                }
            }

            return ret;
        }

        // --------------------------------------------------------------------------------------------
        /// <summary>
        /// Retrieves the calculation method from the row.  If the calculation method isn't set,
        /// we will use the fringe ID to get it.
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        private PRConstants.CalcMethod GetCalcMethod(DataRow row)
        {
            // The CalcMethod value is converted to the enum's underlying type before the cast, so
            // the column must hold a value; DBNull makes the conversion throw.
            PRConstants.CalcMethod ret = (PRConstants.CalcMethod)Convert.ChangeType(row[PRSystemConstants.EmployeeFringeCosts.CalcMethod], Enum.GetUnderlyingType(typeof(PRConstants.CalcMethod)));
            // Tax in the row defers to the Calculation column of the fringe ID record; if the ID
            // is empty or not found, Tax is returned unchanged.
            if (ret == PRConstants.CalcMethod.Tax)
            {
                string fringeID = row[PRSystemConstants.EmployeeFringeCosts.FringeID].ToString();
                if (fringeID != null && fringeID != string.Empty)
                {
                    DataRow drFringeID = GetFringeIDRow(fringeID, row);
                    if (drFringeID != null)
                    {
                        ret = (PRConstants.CalcMethod)Convert.ChangeType(
                            drFringeID[PRSystemConstants.FringeIDColumns.Calculation],
                            Enum.GetUnderlyingType(typeof(PRConstants.CalcMethod)));
                    }
                }
            }
            return ret;
        }

        // --------------------------------------------------------------------------------------------
        private void ReportError(DataRow row, string columnID, string strError)
        {
            // The row and column travel with the error, so the message names the offending field.
            RowColumnException rcx = new RowColumnException(row, columnID, strError, DataRowAction.Nothing,
                RowColumnException.MessageType.Error);
            // Posted to the Validator channel before the throw, so listeners still receive it even
            // though the exception unwinds the edit.
            workingSet.MessageBoard(WorkingSetScope.Instance).SendMessage(new MessageTypeDescriptor("Validator").Xml, rcx);
            throw rcx;
        }
    }
}
