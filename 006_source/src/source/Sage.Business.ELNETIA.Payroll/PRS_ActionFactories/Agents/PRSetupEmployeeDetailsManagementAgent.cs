using System.Data;
using Sage.AOF;

namespace Sage.Business.CRE.Payroll.Agents
{
    /// <summary>
    /// This agent brings employee details records originally contained in the PR dataset into the Setup Central dataset, 
    /// so that the Setup Central dataset contains every piece of information.
    /// </summary>
    public class PRSetupEmployeeDetailsManagementAgent : Agent
    {
        public const string ORIGINAL_SUFFIX = "_ORIGINAL";


        #region Constructor

        public PRSetupEmployeeDetailsManagementAgent()
            : base()
        {
        }

        #endregion


        #region OnActivate

        protected override void OnActivate()
        {
            if (workingSet.Contains("PRData") && workingSet.Contains("PREmployeeDetailsData") && workingSet.Contains("@employeeID"))
            {
                DataSet prDS = (DataSet)workingSet.GetValue("PRData");
                DataSet employeeDetailsDS = (DataSet)workingSet.GetValue("PREmployeeDetailsData");
                string employeeID = workingSet.GetValue("@employeeID").ToString();
                if (prDS != null && employeeDetailsDS != null && employeeID != null && employeeID != string.Empty)
                {
                    CopyEmployeeRecords(prDS, employeeDetailsDS, "PREmployeePays", "EPEMPID", employeeID, 
                        new string[] { "EPEMPID", "EPPAYID"});
                    CopyEmployeeRecords(prDS, employeeDetailsDS, "PREmployeeDeductions", "EDEMPID", employeeID,
                        new string[] { "EDEMPID", "EDDEDID" });
                    CopyEmployeeRecords(prDS, employeeDetailsDS, "PREmployeeFringes", "EFEMPID", employeeID,
                        new string[] { "EFEMPID", "EFFRGID" });
                    CopyEmployeeRecords(prDS, employeeDetailsDS, "PREmployeeStates", "EMPID2", employeeID,
                        new string[] { "EMPID2", "E2WORK2" });
                }
            }
        }

        // Copy employee details from source data set to employee details data set, adding a new row for each
        // source data row that matches the employee, and adding another new row for all new records in the source
        // data set.
        private void CopyEmployeeRecords(DataSet sourceDS, DataSet destDS, string strTableName,
            string strEmployeeIdCol, string strEmployeeId, string[] keyColumns)
        {
            if (sourceDS != null && destDS != null && 
                sourceDS.Tables.Contains(strTableName) && destDS.Tables.Contains(strTableName))
            {
                DataTable sourceDT = sourceDS.Tables[strTableName];
                DataTable destDT = destDS.Tables[strTableName];

                AddOriginalValueKeyColumns(destDT, keyColumns);

                if (sourceDT != null && destDT != null)
                {
                    string whereClause = string.Format("{0}='{1}'", strEmployeeIdCol, strEmployeeId.Replace("'", "''"));
                    string sort = string.Format("{0} ASC", strEmployeeIdCol);

                    // First, add all unchanged records, and records that have been updated already
                    AddRows(sourceDT, destDT, whereClause, sort,
                        DataViewRowState.Unchanged | DataViewRowState.ModifiedCurrent, keyColumns);

                    // Accept changes
                    destDT.AcceptChanges();

                    // Second, add all new added records
                    AddRows(sourceDT, destDT, whereClause, sort, DataViewRowState.Added, keyColumns);
                }
            }
        }

        // Add rows from sourceDT to destDT table that meet the supplied where, sort, and row-state criteria.
        private void AddRows(DataTable sourceDT, DataTable destDT, string whereClause,
            string sort, DataViewRowState stateFilter, string[] keyColumns)
        {
            DataRow[] rows = sourceDT.Select(whereClause, sort, stateFilter);
            foreach (DataRow row in rows)
            {
                DataRow destRow = destDT.NewRow();
                destRow.BeginEdit();
                foreach (DataColumn column in sourceDT.Columns)
                {
                    if (destDT.Columns.Contains(column.ColumnName))
                    {
                        destRow[column.ColumnName] = row[column];
                    }
                }
                CopyKeyColumnValuesToOriginalValueColumns(destRow, keyColumns);
                destRow.EndEdit();
                destDT.Rows.Add(destRow);
            }
        }

        // Copy the values of the specified key columns to thier original value columns, eg EPEMPID to EPEMPID_ORIGINAL.
        // The row Original Value columns are used by the Synchronization Agent to identify which rows get updated.
        private void CopyKeyColumnValuesToOriginalValueColumns(DataRow row, string[] keyColumns)
        {
            foreach (string keyColumn in keyColumns)
            {
                string originalValueColumn = keyColumn + ORIGINAL_SUFFIX;
                if (row.Table.Columns.Contains(keyColumn) && row.Table.Columns.Contains(originalValueColumn))
                {
                    row[originalValueColumn] = row[keyColumn];
                }
            }
        }

        // Add the Original Value key columns to the table.  These columns are used by the 
        // PRSetupDetailsSynchronizationAgent to locate the matching record for the update of the current value column.
        private void AddOriginalValueKeyColumns(DataTable dt, string[] keyColumns)
        {
            foreach (string keyColumn in keyColumns)
            {
                if (dt.Columns.Contains(keyColumn))
                {
                    string originalValueColumn = keyColumn + ORIGINAL_SUFFIX;
                    if (!dt.Columns.Contains(originalValueColumn))
                    {
                        dt.Columns.Add(originalValueColumn);
                    }
                }
            }
        }

        #endregion

    }
}
