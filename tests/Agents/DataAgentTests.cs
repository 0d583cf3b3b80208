/*
 * Exercises the generic data agents and the data bridge on a fresh company database. GetDataAgent
 * loads a named command's table into a DataSet held in a WorkingSet, UpdateFromDataTableAgent
 * writes that table's changes back, and ExecuteScan runs a parameterized where clause. Reads
 * through a new WorkingSet confirm what reached the database.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Data;
using System.Linq;
using Sage.AOF;
using Sage.Data.AOF;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;
using Xunit;

namespace Enterprise.Tests.Agents
{
    /// <summary>
    /// Each test gets a new folder, session and database, since xUnit builds one instance per test.
    /// </summary>
    public class DataAgentTests
    {
        private readonly CompanyDatabase _database;

        public DataAgentTests()
        {
            string folder = TestFolders.NewFolder();
            CRESessionFactory.SetCRESession(new CRESession(folder, "user", ""));
            _database = CompanyDatabase.Open(folder);
        }

        private void Insert(string table, params object[] columnsAndValues)
        {
            TestData.Insert(_database.Folder, table, columnsAndValues);
        }

        private static DataTable Get(WorkingSet ws, string group, string command)
        {
            // Loads the command into the table named after it in DataSet Data of the working set
            // and returns that table, so later agents on the same set see the same table.
            new GetDataAgent { CommandGroup = group, Command = command, ParentDataSetName = "Data", ResultingTableName = command }.Activate(ws);
            return ((DataSet)ws.GetValue("Data")).Tables[command];
        }

        [Fact]
        public void UpdateFromDataTableAgentInsertsNewRowsAndUpdatesChangedOnes()
        {
            WorkingSet ws = new WorkingSet();
            DataTable deductions = Get(ws, "CRE_PR_DbCommands", "PREmployeeDeductions");
            // Values fill the table's columns in order; the second row added later leaves the
            // trailing ones unset.
            deductions.Rows.Add("E1", "401K", (short)1, 10.5);
            UpdateFromDataTableAgent update = new UpdateFromDataTableAgent { CommandGroup = "CRE_PR_DbCommands", Command = "PREmployeeDeductions", DataSetName = "Data", DataTableName = "PREmployeeDeductions", TransactionRequired = true };
            // The first activation inserts E1; the second must update E1's changed amount and
            // insert E2.
            update.Activate(ws);
            deductions.Rows[0]["EDAMT"] = 20.0;
            deductions.Rows.Add("E2", "401K");
            update.Activate(ws);

            // A new working set rereads from the database rather than the edited table.
            DataTable stored = Get(new WorkingSet(), "CRE_PR_DbCommands", "PREmployeeDeductions");
            Assert.Equal(2, stored.Rows.Count);
            Assert.Equal(20.0, stored.Select("EDEMPID = 'E1'")[0]["EDAMT"]);
            // Rows are accepted after the write, so the inserted row reads Unchanged.
            Assert.Equal(DataRowState.Unchanged, deductions.Rows[1].RowState);
        }

        [Fact]
        public void WhereClauseWithOrAndGreaterOrEqual()
        {
            DateTime old = new DateTime(2001, 1, 1);
            Insert("PRM_MASTER_EMPLOYEE", "EMPID", "OLD", "EHIRE", old);
            Insert("PRM_MASTER_EMPLOYEE", "EMPID", "NEW", "EHIRE", new DateTime(2020, 5, 1));
            Insert("PRM_MASTER_EMPLOYEE", "EMPID", "BACK", "EHIRE", old, "EREHIRE", new DateTime(2020, 6, 1));
            // Parameters carry the __param prefix; __paramT names the table to scan.
            Hashtable parameters = new Hashtable { { "__paramT", "PRM_MASTER_EMPLOYEE" }, { "__paramstartDate", new DateTime(2020, 1, 1) }, { "__paramendDate", new DateTime(2020, 12, 31) } };
            // AND binds tighter than OR, so a row matches if hired or rehired within the range:
            // OLD fails both, NEW matches on hire and BACK on rehire; EMPID orders the result.
            DataTable hired = new CompanyDataBridge(_database).ExecuteScan("__paramT", " EHIRE >= __paramstartDate AND EHIRE <= __paramendDate OR EREHIRE >= __paramstartDate AND EREHIRE <= __paramendDate ",
                parameters, null, new StringCollection { "EMPID" }, null, LockAction.None, "EMPID");
            Assert.Equal(new object[] { "BACK", "NEW" }, hired.Select().Select(r => r[0]));
        }

        [Fact]
        public void SchemaOnlyScanReturnsTheColumnsWithoutRows()
        {
            // A row exists, so an empty result shows the command returns structure only.
            Insert("PRM_MASTER_EMPLOYEE_DEDUCT", "EDEMPID", "E1");
            DataTable structure = Get(new WorkingSet(), "CRE_PR_DbCommands", "PREmployeeDeductionsTableStructure");
            Assert.Empty(structure.Rows);
            Assert.Equal(typeof(double), structure.Columns["EDAMT"].DataType);
        }
    }
}
