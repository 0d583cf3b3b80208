/*
 * Reads and writes payroll table rows through static methods that each take an IDataBridge and
 * return a row count through an out parameter. Each method rejects a null bridge first. It then
 * packs its inputs into Hashtables keyed by parameter or column name and passes them, with a table
 * name and a text filter, to the bridge's ExecuteScan or ExecuteNonQuery. The two read methods
 * wrap the scanned DataTable in a new DataSet and count its rows, and the count method then runs
 * an aggregate step over that DataSet. The insert and update methods pass the bridge an empty
 * DataTable and return it only if the call gave it columns. The methods shown keep no state
 * between calls, so they can be called in any order.
 */
using System;
using System.Data;
using System.Collections;
using Sage.Data.CRE;
using System.Collections.Specialized;

namespace Sage.Data.CRE.Payroll
{
    /// <summary>
    /// Auto-generated table Data Manipulation code
    /// </summary>
    /// <remarks>
    ///<table pseudoname="PRM_MASTER_EMPLOYEE_FRINGE">
    ///	<row column="EFEMPID" aliased="EFEMPID"/>
    ///	<row column="EFFRGID" aliased="EFFRGID"/>
    ///	<row column="EFCALC" aliased="EFCALC"/>
    ///	<row column="EFAMT" aliased="EFAMT"/>
    ///	<row column="EFFID" aliased="EFFID"/>
    ///	<row column="EFAUTO" aliased="EFAUTO"/>
    ///	<row column="EFFREQ" aliased="EFFREQ"/>
    ///	<row column="EFLIMIT" aliased="EFLIMIT"/>
    ///	<row column="EFPER" aliased="EFPER"/>
    ///	<row column="EFPYFRG" aliased="EFPYFRG"/>
    ///	<row column="EFYFRG" aliased="EFYFRG"/>
    ///	<row column="EFPQFRG" aliased="EFPQFRG"/>
    ///	<row column="EFQFRG" aliased="EFQFRG"/>
    ///	<row column="EFPMFRG" aliased="EFPMFRG"/>
    ///	<row column="EFMFRG" aliased="EFMFRG"/>
    ///	<row column="EFTFRG" aliased="EFTFRG"/>
    ///	<row column="EFPYBAS" aliased="EFPYBAS"/>
    ///	<row column="EFYBAS" aliased="EFYBAS"/>
    ///	<row column="EFPQBAS" aliased="EFPQBAS"/>
    ///	<row column="EFQBAS" aliased="EFQBAS"/>
    ///	<row column="EFPMBAS" aliased="EFPMBAS"/>
    ///	<row column="EFMBAS" aliased="EFMBAS"/>
    ///	<row column="EFTBAS" aliased="EFTBAS"/>
    ///</table>
    /// </remarks>
    public partial class StoredProcedures
    {
        /// <summary>
        /// sp for EmployeeDeductionCountForEmployeeAndDeductionId
        /// CREATE PROCEDURE spEmployeeDeductionCountForEmployeeAndDeductionId (@employeeID System.String, @deductionID System.String) AS SELECT COUNT(EDDEDID) FROM PRM_MASTER_EMPLOYEE_DEDUCT WHERE EDEMPID=@employeeID and EDDEDID=@deductionID
        /// Returns a DataSet containg the result of EmployeeDeductionCountForEmployeeAndDeductionId.
        /// </summary>
        [StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spEmployeeDeductionCountForEmployeeAndDeductionId (@employeeID System.String, @deductionID System.String) AS SELECT COUNT(EDDEDID) FROM PRM_MASTER_EMPLOYEE_DEDUCT WHERE EDEMPID=@employeeID and EDDEDID=@deductionID")]
        [StoredProcedureColumnsAttribute(new string[] {
                "EDDEDID"})]
        [StoredProcedureTableNameAttribute("PRM_MASTER_EMPLOYEE_DEDUCT")]
        [StoredProcedureCallAttribute("call tspath://shared/Sage.Data.CRE.Payroll.StoredProcedures.dll;Sage.Data.CRE.Payroll.StoredProcedures;spEmployeeDeductionCountForEmployeeAndDeductionId [!String:employeeID:Default:@employeeID], [!String:deductionID:Default:@deductionID]")]
        [StoredProcedureAliasInformationAttribute(new string[] {
                "EDDEDID"}, new string[] {
                "EDDEDID"}, new string[] {
                "PRM_MASTER_EMPLOYEE_DEDUCT"}, new string[] {
                "PRM_MASTER_EMPLOYEE_DEDUCT"})]
        public static DataSet spEmployeeDeductionCountForEmployeeAndDeductionId(System.String __paramemployeeID, System.String __paramdeductionID, IDataBridge dbconnection, out int recordsaffected)
        {
            // Counts deduction rows for one employee and deduction ID. It scans
            // PRM_MASTER_EMPLOYEE_DEDUCT for rows whose EDEMPID and EDDEDID equal the two
            // arguments and fetches only the EDDEDID column. The check below runs before any
            // object is built, so a null bridge fails at once with StoredProcedureException.
            if (dbconnection == null)
            {
                // Every method in this class uses this same message, so the stack trace, not the
                // message, shows which procedure was called.
                throw new StoredProcedureException("Bad Connection");
            }
            // A fresh DataSet is built on each call, so Tables[0] further down is always the table
            // added by this call.
            DataSet dataSet = new DataSet();
            // The scan's column list holds only EDDEDID, the column that the declared query
            // counts.
            StringCollection strCollection = new StringCollection();
            strCollection.Add("EDDEDID");
            // These keys are the exact tokens used in the filter text passed to ExecuteScan, for
            // example "__paramemployeeID". If a key is renamed without also renaming its token in
            // the filter, the two no longer match.
            Hashtable ParametersCollection = new Hashtable();
            ParametersCollection.Add("__paramemployeeID", __paramemployeeID);
            // Both arguments are strings and may be null. A Hashtable stores a null value without
            // complaint, and what a null then matches is left to the bridge.
            ParametersCollection.Add("__paramdeductionID", __paramdeductionID);
            // There are no extra filters and no sort keys: both tables stay empty, and the row
            // selection is expressed only in the filter string.
            Hashtable FiltersCollection = new Hashtable();
            Hashtable SortCollection = new Hashtable();
            // Stays 0 when the scan yields no table; otherwise it becomes the row count below.
            recordsaffected = 0;
            // Starts as null, so the null check below also covers a scan that returns no table.
            DataTable dtDeffered = null;
			// The two conditions are joined with AND, so a row must match both the employee and
			// the deduction. Both scans shown pass LockAction.LOCK_AUTO and an empty trailing
			// string.
			dtDeffered = dbconnection.ExecuteScan("PRM_MASTER_EMPLOYEE_DEDUCT", " EDEMPID = __paramemployeeID   AND   EDDEDID = __paramdeductionID ", ParametersCollection, FiltersCollection, strCollection, SortCollection, LockAction.LOCK_AUTO, "");			dataSet.Tables.Add(dtDeffered);
            // The row count is taken only when the scan returned a table. For example, two
            // matching deduction rows give recordsaffected = 2.
            if (dtDeffered != null)
            {
                // Clears any sort on the default view, in line with the empty SortCollection
                // passed to the scan.
                dataSet.Tables[0].DefaultView.Sort = "";
                // Rows.Count of the table just added, since this DataSet was empty before the Add
                // above.
                recordsaffected = dataSet.Tables[0].Rows.Count;
            }
            // This runs after recordsaffected is set, so the out value is the number of scanned
            // rows, not whatever the aggregate step leaves in the DataSet.
            Sage.LiveCode.CodeSpace.Aggregates.COUNT(dataSet);
            // The caller gets this DataSet after the aggregate step has run on it.
            return dataSet;
        }

        /// <summary>
        /// sp for EmployeeFringes
        /// CREATE PROCEDURE spEmployeeFringes () AS SELECT EFEMPID, EFFRGID, EFCALC, EFAMT, EFFID, EFAUTO, EFFREQ, EFLIMIT, EFPER, EFPYFRG, EFYFRG, EFPQFRG, EFQFRG, EFPMFRG, EFMFRG, EFTFRG, EFPYBAS, EFYBAS, EFPQBAS, EFQBAS, EFPMBAS, EFMBAS, EFTBAS FROM PRM_MASTER_EMPLOYEE_FRINGE 
        /// Returns a DataSet containg the result of EmployeeFringes.
        /// </summary>
        [StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spEmployeeFringes () AS SELECT EFEMPID, EFFRGID, EFCALC, EFAMT, EFFID, EFAUTO, EFFREQ, EFLIMIT, EFPER, EFPYFRG, EFYFRG, EFPQFRG, EFQFRG, EFPMFRG, EFMFRG, EFTFRG, EFPYBAS, EFYBAS, EFPQBAS, EFQBAS, EFPMBAS, EFMBAS, EFTBAS FROM PRM_MASTER_EMPLOYEE_FRINGE")]
        [StoredProcedureTableNameAttribute("PRM_MASTER_EMPLOYEE_FRINGE")]
        [StoredProcedureCallAttribute("call tspath://shared/Sage.Data.CRE.Payroll.StoredProcedures.dll;Sage.Data.CRE.Payroll.StoredProcedures;spEmployeeFringes ")]
        [StoredProcedureColumnsAttribute(new string[] {
                "EFEMPID",
                "EFFRGID",
                "EFCALC",
                "EFAMT",
                "EFFID",
                "EFAUTO",
                "EFFREQ",
                "EFLIMIT",
                "EFPER",
                "EFPYFRG",
                "EFYFRG",
                "EFPQFRG",
                "EFQFRG",
                "EFPMFRG",
                "EFMFRG",
                "EFTFRG",
                "EFPYBAS",
                "EFYBAS",
                "EFPQBAS",
                "EFQBAS",
                "EFPMBAS",
                "EFMBAS",
                "EFTBAS"})]
        [StoredProcedureAliasInformationAttribute(new string[] {
                "EFEMPID",
                "EFFRGID",
                "EFCALC",
                "EFAMT",
                "EFFID",
                "EFAUTO",
                "EFFREQ",
                "EFLIMIT",
                "EFPER",
                "EFPYFRG",
                "EFYFRG",
                "EFPQFRG",
                "EFQFRG",
                "EFPMFRG",
                "EFMFRG",
                "EFTFRG",
                "EFPYBAS",
                "EFYBAS",
                "EFPQBAS",
                "EFQBAS",
                "EFPMBAS",
                "EFMBAS",
                "EFTBAS"}, new string[] {
                "EFEMPID",
                "EFFRGID",
                "EFCALC",
                "EFAMT",
                "EFFID",
                "EFAUTO",
                "EFFREQ",
                "EFLIMIT",
                "EFPER",
                "EFPYFRG",
                "EFYFRG",
                "EFPQFRG",
                "EFQFRG",
                "EFPMFRG",
                "EFMFRG",
                "EFTFRG",
                "EFPYBAS",
                "EFYBAS",
                "EFPQBAS",
                "EFQBAS",
                "EFPMBAS",
                "EFMBAS",
                "EFTBAS"}, new string[] {
                "PRM_MASTER_EMPLOYEE_FRINGE"}, new string[] {
                "PRM_MASTER_EMPLOYEE_FRINGE"})]
        public static DataSet spEmployeeFringes(IDataBridge dbconnection, out int recordsaffected)
        {
            // Reads every row of PRM_MASTER_EMPLOYEE_FRINGE with the same scan pattern as the
            // deduction count. It differs in three ways: the filter is empty, there are no
            // parameters, and all 23 columns are fetched. No aggregate step runs afterwards.
            if (dbconnection == null)
            {
                throw new StoredProcedureException("Bad Connection");
            }
            // A new DataSet is built on each call. Only the caller gets a reference to it, through
            // the return value.
            DataSet dataSet = new DataSet();
            // Columns are added in the same order as the SELECT list of the declared query,
            // EFEMPID first and EFTBAS last. Keep this list in step with the column lists in the
            // attributes when a column is added or removed.
            StringCollection strCollection = new StringCollection();
            strCollection.Add("EFEMPID");
            strCollection.Add("EFFRGID");
            strCollection.Add("EFCALC");
            strCollection.Add("EFAMT");
            strCollection.Add("EFFID");
            strCollection.Add("EFAUTO");
            strCollection.Add("EFFREQ");
            strCollection.Add("EFLIMIT");
            strCollection.Add("EFPER");
            strCollection.Add("EFPYFRG");
            strCollection.Add("EFYFRG");
            strCollection.Add("EFPQFRG");
            strCollection.Add("EFQFRG");
            strCollection.Add("EFPMFRG");
            strCollection.Add("EFMFRG");
            strCollection.Add("EFTFRG");
            strCollection.Add("EFPYBAS");
            strCollection.Add("EFYBAS");
            strCollection.Add("EFPQBAS");
            strCollection.Add("EFQBAS");
            strCollection.Add("EFPMBAS");
            strCollection.Add("EFMBAS");
            strCollection.Add("EFTBAS");
            // All three tables stay empty because the declared query takes no arguments and has no
            // ORDER BY.
            Hashtable ParametersCollection = new Hashtable();
            Hashtable FiltersCollection = new Hashtable();
            Hashtable SortCollection = new Hashtable();
            // Stays 0 if the scan yields no table.
            recordsaffected = 0;
            // Same pattern as the count method: null until the scan returns.
            DataTable dtDeffered = null;
			// The filter string is empty, in line with the declared query, which has no WHERE
			// clause.
			dtDeffered = dbconnection.ExecuteScan("PRM_MASTER_EMPLOYEE_FRINGE", "", ParametersCollection, FiltersCollection, strCollection, SortCollection, LockAction.LOCK_AUTO, "");			dataSet.Tables.Add(dtDeffered);
            // For a table of 40 fringe rows, recordsaffected becomes 40; if no table comes back,
            // it stays 0.
            if (dtDeffered != null)
            {
                // Leaves the default view unsorted, so it shows rows in the order the table holds
                // them.
                dataSet.Tables[0].DefaultView.Sort = "";
                recordsaffected = dataSet.Tables[0].Rows.Count;
            }
            // Unlike the count method, this DataSet is returned as scanned, with no aggregate
            // applied.
            return dataSet;
        }

        /// <summary>
        /// sp for EmployeeFringes_INSERT
        /// CREATE PROCEDURE spEmployeeFringes_INSERT  (@EFEMPID System.String, @EFFRGID System.String, @EFCALC System.Int16, @EFAMT System.Double, @EFFID System.String, @EFAUTO System.Boolean, @EFFREQ System.Int16, @EFLIMIT System.Double, @EFPER System.Int16, @EFPYFRG System.Double, @EFYFRG System.Double, @EFPQFRG System.Double, @EFQFRG System.Double, @EFPMFRG System.Double, @EFMFRG System.Double, @EFTFRG System.Double, @EFPYBAS System.Double, @EFYBAS System.Double, @EFPQBAS System.Double, @EFQBAS System.Double, @EFPMBAS System.Double, @EFMBAS System.Double, @EFTBAS System.Double) AS INSERT INTO PRM_MASTER_EMPLOYEE_FRINGE (EFEMPID, EFFRGID, EFCALC, EFAMT, EFFID, EFAUTO, EFFREQ, EFLIMIT, EFPER, EFPYFRG, EFYFRG, EFPQFRG, EFQFRG, EFPMFRG, EFMFRG, EFTFRG, EFPYBAS, EFYBAS, EFPQBAS, EFQBAS, EFPMBAS, EFMBAS, EFTBAS) VALUES                                 (@EFEMPID, @EFFRGID, @EFCALC, @EFAMT, @EFFID, @EFAUTO, @EFFREQ, @EFLIMIT, @EFPER, @EFPYFRG, @EFYFRG, @EFPQFRG, @EFQFRG, @EFPMFRG, @EFMFRG, @EFTFRG, @EFPYBAS, @EFYBAS, @EFPQBAS, @EFQBAS, @EFPMBAS, @EFMBAS, @EFTBAS) 
        /// </summary>
        [StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spEmployeeFringes_INSERT  (@EFEMPID System.String, @EFFRGID System.String, @EFCALC System.Int16, @EFAMT System.Double, @EFFID System.String, @EFAUTO System.Boolean, @EFFREQ System.Int16, @EFLIMIT System.Double, @EFPER System.Int16, @EFPYFRG System.Double, @EFYFRG System.Double, @EFPQFRG System.Double, @EFQFRG System.Double, @EFPMFRG System.Double, @EFMFRG System.Double, @EFTFRG System.Double, @EFPYBAS System.Double, @EFYBAS System.Double, @EFPQBAS System.Double, @EFQBAS System.Double, @EFPMBAS System.Double, @EFMBAS System.Double, @EFTBAS System.Double) AS INSERT INTO PRM_MASTER_EMPLOYEE_FRINGE (EFEMPID, EFFRGID, EFCALC, EFAMT, EFFID, EFAUTO, EFFREQ, EFLIMIT, EFPER, EFPYFRG, EFYFRG, EFPQFRG, EFQFRG, EFPMFRG, EFMFRG, EFTFRG, EFPYBAS, EFYBAS, EFPQBAS, EFQBAS, EFPMBAS, EFMBAS, EFTBAS) VALUES                                 (@EFEMPID, @EFFRGID, @EFCALC, @EFAMT, @EFFID, @EFAUTO, @EFFREQ, @EFLIMIT, @EFPER, @EFPYFRG, @EFYFRG, @EFPQFRG, @EFQFRG, @EFPMFRG, @EFMFRG, @EFTFRG, @EFPYBAS, @EFYBAS, @EFPQBAS, @EFQBAS, @EFPMBAS, @EFMBAS, @EFTBAS)")]
        [StoredProcedureTableNameAttribute("PRM_MASTER_EMPLOYEE_FRINGE")]
        [StoredProcedureCallAttribute("call tspath://shared/Sage.Data.CRE.Payroll.StoredProcedures.dll;Sage.Data.CRE.Payroll.StoredProcedures;spEmployeeFringes_INSERT [!String:EFEMPID:Default:@EFEMPID], [!String:EFFRGID:Default:@EFFRGID], [!Int16:EFCALC:Default:@EFCALC], [!Double:EFAMT:Default:@EFAMT], [!String:EFFID:Default:@EFFID], [!Boolean:EFAUTO:Default:@EFAUTO], [!Int16:EFFREQ:Default:@EFFREQ], [!Double:EFLIMIT:Default:@EFLIMIT], [!Int16:EFPER:Default:@EFPER], [!Double:EFPYFRG:Default:@EFPYFRG], [!Double:EFYFRG:Default:@EFYFRG], [!Double:EFPQFRG:Default:@EFPQFRG], [!Double:EFQFRG:Default:@EFQFRG], [!Double:EFPMFRG:Default:@EFPMFRG], [!Double:EFMFRG:Default:@EFMFRG], [!Double:EFTFRG:Default:@EFTFRG], [!Double:EFPYBAS:Default:@EFPYBAS], [!Double:EFYBAS:Default:@EFYBAS], [!Double:EFPQBAS:Default:@EFPQBAS], [!Double:EFQBAS:Default:@EFQBAS], [!Double:EFPMBAS:Default:@EFPMBAS], [!Double:EFMBAS:Default:@EFMBAS], [!Double:EFTBAS:Default:@EFTBAS]")]
        [StoredProcedureAliasInformationAttribute(new string[] {
                }, new string[] {
                }, new string[] {
                "PRM_MASTER_EMPLOYEE_FRINGE"}, new string[] {
                "PRM_MASTER_EMPLOYEE_FRINGE"})]
        public static DataTable spEmployeeFringes_INSERT(System.String __paramEFEMPID, System.String __paramEFFRGID, System.Int16 __paramEFCALC, System.Double __paramEFAMT, System.String __paramEFFID, System.Boolean __paramEFAUTO, System.Int16 __paramEFFREQ, System.Double __paramEFLIMIT, System.Int16 __paramEFPER, System.Double __paramEFPYFRG, System.Double __paramEFYFRG, System.Double __paramEFPQFRG, System.Double __paramEFQFRG, System.Double __paramEFPMFRG, System.Double __paramEFMFRG, System.Double __paramEFTFRG, System.Double __paramEFPYBAS, System.Double __paramEFYBAS, System.Double __paramEFPQBAS, System.Double __paramEFQBAS, System.Double __paramEFPMBAS, System.Double __paramEFMBAS, System.Double __paramEFTBAS, IDataBridge dbconnection, out int recordsaffected)
        {
            // Inserts one fringe row built from 23 value arguments, one per column of
            // PRM_MASTER_EMPLOYEE_FRINGE. Nothing is checked here beyond the bridge: null strings,
            // zero amounts and negative values are all passed to the bridge as given.
            if (dbconnection == null)
            {
                throw new StoredProcedureException("Bad Connection");
            }
            // ExecuteNonQuery receives recordsaffected as an out argument and must assign it, so
            // this 0 is replaced once that call returns.
            recordsaffected = 0;
            // Maps each column to its new value, keyed by the bare column name. Each key is added
            // exactly once, since Hashtable.Add throws on a duplicate key.
            Hashtable dictionary = new Hashtable();
            // The order of these adds has no effect, because Hashtable keeps no insertion order;
            // only the key names tie each value to its column.
            dictionary.Add("EFEMPID", __paramEFEMPID);
            dictionary.Add("EFFRGID", __paramEFFRGID);
            dictionary.Add("EFCALC", __paramEFCALC);
            // The (double) casts apply to values already typed double, so they change nothing.
            dictionary.Add("EFAMT", (double)__paramEFAMT);
            dictionary.Add("EFFID", __paramEFFID);
            // EFAUTO is boxed as a Boolean, and EFCALC, EFFREQ and EFPER as Int16, so the map
            // holds the declared types rather than plain ints.
            dictionary.Add("EFAUTO", __paramEFAUTO);
            dictionary.Add("EFFREQ", __paramEFFREQ);
            dictionary.Add("EFLIMIT", (double)__paramEFLIMIT);
            dictionary.Add("EFPER", __paramEFPER);
            dictionary.Add("EFPYFRG", (double)__paramEFPYFRG);
            dictionary.Add("EFYFRG", (double)__paramEFYFRG);
            dictionary.Add("EFPQFRG", (double)__paramEFPQFRG);
            dictionary.Add("EFQFRG", (double)__paramEFQFRG);
            dictionary.Add("EFPMFRG", (double)__paramEFPMFRG);
            dictionary.Add("EFMFRG", (double)__paramEFMFRG);
            dictionary.Add("EFTFRG", (double)__paramEFTFRG);
            dictionary.Add("EFPYBAS", (double)__paramEFPYBAS);
            dictionary.Add("EFYBAS", (double)__paramEFYBAS);
            dictionary.Add("EFPQBAS", (double)__paramEFPQBAS);
            dictionary.Add("EFQBAS", (double)__paramEFQBAS);
            dictionary.Add("EFPMBAS", (double)__paramEFPMBAS);
            dictionary.Add("EFMBAS", (double)__paramEFMBAS);
            dictionary.Add("EFTBAS", (double)__paramEFTBAS);
            // The same values again, keyed by parameter name with the __param prefix. The insert's
            // filter string is empty, so no token in it refers to these keys.
            System.Collections.Hashtable ParametersCollection = new Hashtable();
            ParametersCollection.Add("__paramEFEMPID", __paramEFEMPID);
            ParametersCollection.Add("__paramEFFRGID", __paramEFFRGID);
            ParametersCollection.Add("__paramEFCALC", __paramEFCALC);
            ParametersCollection.Add("__paramEFAMT", __paramEFAMT);
            ParametersCollection.Add("__paramEFFID", __paramEFFID);
            ParametersCollection.Add("__paramEFAUTO", __paramEFAUTO);
            ParametersCollection.Add("__paramEFFREQ", __paramEFFREQ);
            ParametersCollection.Add("__paramEFLIMIT", __paramEFLIMIT);
            ParametersCollection.Add("__paramEFPER", __paramEFPER);
            ParametersCollection.Add("__paramEFPYFRG", __paramEFPYFRG);
            ParametersCollection.Add("__paramEFYFRG", __paramEFYFRG);
            ParametersCollection.Add("__paramEFPQFRG", __paramEFPQFRG);
            ParametersCollection.Add("__paramEFQFRG", __paramEFQFRG);
            ParametersCollection.Add("__paramEFPMFRG", __paramEFPMFRG);
            ParametersCollection.Add("__paramEFMFRG", __paramEFMFRG);
            ParametersCollection.Add("__paramEFTFRG", __paramEFTFRG);
            ParametersCollection.Add("__paramEFPYBAS", __paramEFPYBAS);
            ParametersCollection.Add("__paramEFYBAS", __paramEFYBAS);
            ParametersCollection.Add("__paramEFPQBAS", __paramEFPQBAS);
            ParametersCollection.Add("__paramEFQBAS", __paramEFQBAS);
            ParametersCollection.Add("__paramEFPMBAS", __paramEFPMBAS);
            ParametersCollection.Add("__paramEFMBAS", __paramEFMBAS);
            ParametersCollection.Add("__paramEFTBAS", __paramEFTBAS);
            // An empty table handed to the bridge; what this method returns depends on whether the
            // table has columns afterwards.
            System.Data.DataTable result = new System.Data.DataTable();
            // QUERY_INSERT selects the insert path, and the empty second argument supplies no row
            // filter.
            dbconnection.ExecuteNonQuery("PRM_MASTER_EMPLOYEE_FRINGE", "", ParametersCollection, dictionary, QueryType.QUERY_INSERT, result, out recordsaffected);
            // A result with at least one column is returned as is. A table left with no columns
            // becomes null, so callers should check for null and read recordsaffected separately.
            if (result.Columns.Count > 0)
            {
                return result;
            }
            else
            {
                // No columns came back, so the caller gets null rather than an empty table.
                return null;
            }
        }

        /// <summary>
        /// sp for EmployeeFringes_UPDATE
        /// CREATE PROCEDURE spEmployeeFringes_UPDATE  (@EFEMPID System.String, @Original_EFEMPID System.String, @EFFRGID System.String, @Original_EFFRGID System.String, @EFCALC System.Int16, @Original_EFCALC System.Int16, @EFAMT System.Double, @Original_EFAMT System.Double, @EFFID System.String, @Original_EFFID System.String, @EFAUTO System.Boolean, @Original_EFAUTO System.Boolean, @EFFREQ System.Int16, @Original_EFFREQ System.Int16, @EFLIMIT System.Double, @Original_EFLIMIT System.Double, @EFPER System.Int16, @Original_EFPER System.Int16, @EFPYFRG System.Double, @Original_EFPYFRG System.Double, @EFYFRG System.Double, @Original_EFYFRG System.Double, @EFPQFRG System.Double, @Original_EFPQFRG System.Double, @EFQFRG System.Double, @Original_EFQFRG System.Double, @EFPMFRG System.Double, @Original_EFPMFRG System.Double, @EFMFRG System.Double, @Original_EFMFRG System.Double, @EFTFRG System.Double, @Original_EFTFRG System.Double, @EFPYBAS System.Double, @Original_EFPYBAS System.Double, @EFYBAS System.Double, @Original_EFYBAS System.Double, @EFPQBAS System.Double, @Original_EFPQBAS System.Double, @EFQBAS System.Double, @Original_EFQBAS System.Double, @EFPMBAS System.Double, @Original_EFPMBAS System.Double, @EFMBAS System.Double, @Original_EFMBAS System.Double, @EFTBAS System.Double, @Original_EFTBAS System.Double) AS UPDATE PRM_MASTER_EMPLOYEE_FRINGE SET                                     EFEMPID=@EFEMPID, EFFRGID=@EFFRGID, EFCALC=@EFCALC, EFAMT=@EFAMT, EFFID=@EFFID, EFAUTO=@EFAUTO, EFFREQ=@EFFREQ, EFLIMIT=@EFLIMIT, EFPER=@EFPER, EFPYFRG=@EFPYFRG, EFYFRG=@EFYFRG, EFPQFRG=@EFPQFRG, EFQFRG=@EFQFRG, EFPMFRG=@EFPMFRG, EFMFRG=@EFMFRG, EFTFRG=@EFTFRG, EFPYBAS=@EFPYBAS, EFYBAS=@EFYBAS, EFPQBAS=@EFPQBAS, EFQBAS=@EFQBAS, EFPMBAS=@EFPMBAS, EFMBAS=@EFMBAS, EFTBAS=@EFTBAS WHERE                                   EFEMPID=@Original_EFEMPID and EFFRGID=@Original_EFFRGID and EFCALC=@Original_EFCALC and EFAMT=@Original_EFAMT and EFFID=@Original_EFFID and EFAUTO=@Original_EFAUTO and EFFREQ=@Original_EF... 
        /// </summary>
        [StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spEmployeeFringes_UPDATE  (@EFEMPID System.String, @Original_EFEMPID System.String, @EFFRGID System.String, @Original_EFFRGID System.String, @EFCALC System.Int16, @Original_EFCALC System.Int16, @EFAMT System.Double, @Original_EFAMT System.Double, @EFFID System.String, @Original_EFFID System.String, @EFAUTO System.Boolean, @Original_EFAUTO System.Boolean, @EFFREQ System.Int16, @Original_EFFREQ System.Int16, @EFLIMIT System.Double, @Original_EFLIMIT System.Double, @EFPER System.Int16, @Original_EFPER System.Int16, @EFPYFRG System.Double, @Original_EFPYFRG System.Double, @EFYFRG System.Double, @Original_EFYFRG System.Double, @EFPQFRG System.Double, @Original_EFPQFRG System.Double, @EFQFRG System.Double, @Original_EFQFRG System.Double, @EFPMFRG System.Double, @Original_EFPMFRG System.Double, @EFMFRG System.Double, @Original_EFMFRG System.Double, @EFTFRG System.Double, @Original_EFTFRG System.Double, @EFPYBAS System.Double, @Original_EFPYBAS System.Double, @EFYBAS System.Double, @Original_EFYBAS System.Double, @EFPQBAS System.Double, @Original_EFPQBAS System.Double, @EFQBAS System.Double, @Original_EFQBAS System.Double, @EFPMBAS System.Double, @Original_EFPMBAS System.Double, @EFMBAS System.Double, @Original_EFMBAS System.Double, @EFTBAS System.Double, @Original_EFTBAS System.Double) AS UPDATE PRM_MASTER_EMPLOYEE_FRINGE SET                                     EFEMPID=@EFEMPID, EFFRGID=@EFFRGID, EFCALC=@EFCALC, EFAMT=@EFAMT, EFFID=@EFFID, EFAUTO=@EFAUTO, EFFREQ=@EFFREQ, EFLIMIT=@EFLIMIT, EFPER=@EFPER, EFPYFRG=@EFPYFRG, EFYFRG=@EFYFRG, EFPQFRG=@EFPQFRG, EFQFRG=@EFQFRG, EFPMFRG=@EFPMFRG, EFMFRG=@EFMFRG, EFTFRG=@EFTFRG, EFPYBAS=@EFPYBAS, EFYBAS=@EFYBAS, EFPQBAS=@EFPQBAS, EFQBAS=@EFQBAS, EFPMBAS=@EFPMBAS, EFMBAS=@EFMBAS, EFTBAS=@EFTBAS WHERE                                   EFEMPID=@Original_EFEMPID and EFFRGID=@Original_EFFRGID and EFCALC=@Original_EFCALC and EFAMT=@Original_EFAMT and EFFID=@Original_EFFID and EFAUTO=@Original_EFAUTO and EFFREQ=@Original_EF")]
        [StoredProcedureTableNameAttribute("PRM_MASTER_EMPLOYEE_FRINGE")]
        [StoredProcedureCallAttribute("call tspath://shared/Sage.Data.CRE.Payroll.StoredProcedures.dll;Sage.Data.CRE.Payroll.StoredProcedures;spEmployeeFringes_UPDATE [!String:EFEMPID:Default:@EFEMPID], [!String:EFEMPID:Original:@Original_EFEMPID], [!String:EFFRGID:Default:@EFFRGID], [!String:EFFRGID:Original:@Original_EFFRGID], [!Int16:EFCALC:Default:@EFCALC], [!Int16:EFCALC:Original:@Original_EFCALC], [!Double:EFAMT:Default:@EFAMT], [!Double:EFAMT:Original:@Original_EFAMT], [!String:EFFID:Default:@EFFID], [!String:EFFID:Original:@Original_EFFID], [!Boolean:EFAUTO:Default:@EFAUTO], [!Boolean:EFAUTO:Original:@Original_EFAUTO], [!Int16:EFFREQ:Default:@EFFREQ], [!Int16:EFFREQ:Original:@Original_EFFREQ], [!Double:EFLIMIT:Default:@EFLIMIT], [!Double:EFLIMIT:Original:@Original_EFLIMIT], [!Int16:EFPER:Default:@EFPER], [!Int16:EFPER:Original:@Original_EFPER], [!Double:EFPYFRG:Default:@EFPYFRG], [!Double:EFPYFRG:Original:@Original_EFPYFRG], [!Double:EFYFRG:Default:@EFYFRG], [!Double:EFYFRG:Original:@Original_EFYFRG], [!Double:EFPQFRG:Default:@EFPQFRG], [!Double:EFPQFRG:Original:@Original_EFPQFRG], [!Double:EFQFRG:Default:@EFQFRG], [!Double:EFQFRG:Original:@Original_EFQFRG], [!Double:EFPMFRG:Default:@EFPMFRG], [!Double:EFPMFRG:Original:@Original_EFPMFRG], [!Double:EFMFRG:Default:@EFMFRG], [!Double:EFMFRG:Original:@Original_EFMFRG], [!Double:EFTFRG:Default:@EFTFRG], [!Double:EFTFRG:Original:@Original_EFTFRG], [!Double:EFPYBAS:Default:@EFPYBAS], [!Double:EFPYBAS:Original:@Original_EFPYBAS], [!Double:EFYBAS:Default:@EFYBAS], [!Double:EFYBAS:Original:@Original_EFYBAS], [!Double:EFPQBAS:Default:@EFPQBAS], [!Double:EFPQBAS:Original:@Original_EFPQBAS], [!Double:EFQBAS:Default:@EFQBAS], [!Double:EFQBAS:Original:@Original_EFQBAS], [!Double:EFPMBAS:Default:@EFPMBAS], [!Double:EFPMBAS:Original:@Original_EFPMBAS], [!Double:EFMBAS:Default:@EFMBAS], [!Double:EFMBAS:Original:@Original_EFMBAS], [!Double:EFTBAS:Default:@EFTBAS], [!Double:EFTBAS:Original:@Original_EFTBAS]")]
        [StoredProcedureAliasInformationAttribute(new string[] {
                }, new string[] {
                }, new string[] {
                "PRM_MASTER_EMPLOYEE_FRINGE"}, new string[] {
                "PRM_MASTER_EMPLOYEE_FRINGE"})]
        [StoredProcedureOriginalQueryAttribute("FREQ and EFLIMIT=@Original_EFLIMIT and EFPER=@Original_EFPER and EFPYFRG=@Original_EFPYFRG and EFYFRG=@Original_EFYFRG and EFPQFRG=@Original_EFPQFRG and EFQFRG=@Original_EFQFRG and EFPMFRG=@Original_EFPMFRG and EFMFRG=@Original_EFMFRG and EFTFRG=@Original_EFTFRG and EFPYBAS=@Original_EFPYBAS and EFYBAS=@Original_EFYBAS and EFPQBAS=@Original_EFPQBAS and EFQBAS=@Original_EFQBAS and EFPMBAS=@Original_EFPMBAS and EFMBAS=@Original_EFMBAS and EFTBAS=@Original_EFTBAS")]
        public static DataTable spEmployeeFringes_UPDATE(System.String __paramEFEMPID, System.String __paramOriginal_EFEMPID, System.String __paramEFFRGID, System.String __paramOriginal_EFFRGID, System.Int16 __paramEFCALC, System.Int16 __paramOriginal_EFCALC, System.Double __paramEFAMT, System.Double __paramOriginal_EFAMT, System.String __paramEFFID, System.String __paramOriginal_EFFID, System.Boolean __paramEFAUTO, System.Boolean __paramOriginal_EFAUTO, System.Int16 __paramEFFREQ, System.Int16 __paramOriginal_EFFREQ, System.Double __paramEFLIMIT, System.Double __paramOriginal_EFLIMIT, System.Int16 __paramEFPER, System.Int16 __paramOriginal_EFPER, System.Double __paramEFPYFRG, System.Double __paramOriginal_EFPYFRG, System.Double __paramEFYFRG, System.Double __paramOriginal_EFYFRG, System.Double __paramEFPQFRG, System.Double __paramOriginal_EFPQFRG, System.Double __paramEFQFRG, System.Double __paramOriginal_EFQFRG, System.Double __paramEFPMFRG, System.Double __paramOriginal_EFPMFRG, System.Double __paramEFMFRG, System.Double __paramOriginal_EFMFRG, System.Double __paramEFTFRG, System.Double __paramOriginal_EFTFRG, System.Double __paramEFPYBAS, System.Double __paramOriginal_EFPYBAS, System.Double __paramEFYBAS, System.Double __paramOriginal_EFYBAS, System.Double __paramEFPQBAS, System.Double __paramOriginal_EFPQBAS, System.Double __paramEFQBAS, System.Double __paramOriginal_EFQBAS, System.Double __paramEFPMBAS, System.Double __paramOriginal_EFPMBAS, System.Double __paramEFMBAS, System.Double __paramOriginal_EFMBAS, System.Double __paramEFTBAS, System.Double __paramOriginal_EFTBAS, IDataBridge dbconnection, out int recordsaffected)
        {
            // Updates fringe rows that still hold every original value. Each column has a pair of
            // arguments: the new value and the Original_ value read earlier. The declared query is
            // split across two StoredProcedureOriginalQueryAttribute entries, with the second
            // carrying the WHERE text after EFFREQ=@Original_EF. EFEMPID and EFFRGID appear in the
            // SET list too, so an update can move a row to another employee or fringe ID.
            if (dbconnection == null)
            {
                throw new StoredProcedureException("Bad Connection");
            }
            // Replaced by the out argument of ExecuteNonQuery below.
            recordsaffected = 0;
            // Only the new values go into this column map, keyed by column name. The Original_
            // values reach the bridge only through the parameter table that the filter refers to.
            Hashtable dictionary = new Hashtable();
            // EFEMPID gets the new value here, which can differ from __paramOriginal_EFEMPID, the
            // value used to find the row.
            dictionary.Add("EFEMPID", __paramEFEMPID);
            dictionary.Add("EFFRGID", __paramEFFRGID);
            dictionary.Add("EFCALC", __paramEFCALC);
            // As in the insert, these casts apply to values already typed double.
            dictionary.Add("EFAMT", (double)__paramEFAMT);
            dictionary.Add("EFFID", __paramEFFID);
            dictionary.Add("EFAUTO", __paramEFAUTO);
            dictionary.Add("EFFREQ", __paramEFFREQ);
            dictionary.Add("EFLIMIT", (double)__paramEFLIMIT);
            dictionary.Add("EFPER", __paramEFPER);
            dictionary.Add("EFPYFRG", (double)__paramEFPYFRG);
            dictionary.Add("EFYFRG", (double)__paramEFYFRG);
            dictionary.Add("EFPQFRG", (double)__paramEFPQFRG);
            dictionary.Add("EFQFRG", (double)__paramEFQFRG);
            dictionary.Add("EFPMFRG", (double)__paramEFPMFRG);
            dictionary.Add("EFMFRG", (double)__paramEFMFRG);
            dictionary.Add("EFTFRG", (double)__paramEFTFRG);
            dictionary.Add("EFPYBAS", (double)__paramEFPYBAS);
            dictionary.Add("EFYBAS", (double)__paramEFYBAS);
            dictionary.Add("EFPQBAS", (double)__paramEFPQBAS);
            dictionary.Add("EFQBAS", (double)__paramEFQBAS);
            dictionary.Add("EFPMBAS", (double)__paramEFPMBAS);
            dictionary.Add("EFMBAS", (double)__paramEFMBAS);
            dictionary.Add("EFTBAS", (double)__paramEFTBAS);
            // Holds both the new and the original values, 46 entries in all, keyed by their
            // __param names. The filter text below names only the __paramOriginal_ keys.
            System.Collections.Hashtable ParametersCollection = new Hashtable();
            // Each new value is followed by its original. For example, __paramEFAMT 120 with
            // __paramOriginal_EFAMT 100 asks to change a stored amount of 100 to 120.
            ParametersCollection.Add("__paramEFEMPID", __paramEFEMPID);
            ParametersCollection.Add("__paramOriginal_EFEMPID", __paramOriginal_EFEMPID);
            ParametersCollection.Add("__paramEFFRGID", __paramEFFRGID);
            ParametersCollection.Add("__paramOriginal_EFFRGID", __paramOriginal_EFFRGID);
            ParametersCollection.Add("__paramEFCALC", __paramEFCALC);
            ParametersCollection.Add("__paramOriginal_EFCALC", __paramOriginal_EFCALC);
            ParametersCollection.Add("__paramEFAMT", __paramEFAMT);
            ParametersCollection.Add("__paramOriginal_EFAMT", __paramOriginal_EFAMT);
            ParametersCollection.Add("__paramEFFID", __paramEFFID);
            ParametersCollection.Add("__paramOriginal_EFFID", __paramOriginal_EFFID);
            ParametersCollection.Add("__paramEFAUTO", __paramEFAUTO);
            ParametersCollection.Add("__paramOriginal_EFAUTO", __paramOriginal_EFAUTO);
            ParametersCollection.Add("__paramEFFREQ", __paramEFFREQ);
            ParametersCollection.Add("__paramOriginal_EFFREQ", __paramOriginal_EFFREQ);
            ParametersCollection.Add("__paramEFLIMIT", __paramEFLIMIT);
            ParametersCollection.Add("__paramOriginal_EFLIMIT", __paramOriginal_EFLIMIT);
            ParametersCollection.Add("__paramEFPER", __paramEFPER);
            ParametersCollection.Add("__paramOriginal_EFPER", __paramOriginal_EFPER);
            ParametersCollection.Add("__paramEFPYFRG", __paramEFPYFRG);
            ParametersCollection.Add("__paramOriginal_EFPYFRG", __paramOriginal_EFPYFRG);
            ParametersCollection.Add("__paramEFYFRG", __paramEFYFRG);
            ParametersCollection.Add("__paramOriginal_EFYFRG", __paramOriginal_EFYFRG);
            ParametersCollection.Add("__paramEFPQFRG", __paramEFPQFRG);
            ParametersCollection.Add("__paramOriginal_EFPQFRG", __paramOriginal_EFPQFRG);
            ParametersCollection.Add("__paramEFQFRG", __paramEFQFRG);
            ParametersCollection.Add("__paramOriginal_EFQFRG", __paramOriginal_EFQFRG);
            ParametersCollection.Add("__paramEFPMFRG", __paramEFPMFRG);
            ParametersCollection.Add("__paramOriginal_EFPMFRG", __paramOriginal_EFPMFRG);
            ParametersCollection.Add("__paramEFMFRG", __paramEFMFRG);
            ParametersCollection.Add("__paramOriginal_EFMFRG", __paramOriginal_EFMFRG);
            ParametersCollection.Add("__paramEFTFRG", __paramEFTFRG);
            ParametersCollection.Add("__paramOriginal_EFTFRG", __paramOriginal_EFTFRG);
            ParametersCollection.Add("__paramEFPYBAS", __paramEFPYBAS);
            ParametersCollection.Add("__paramOriginal_EFPYBAS", __paramOriginal_EFPYBAS);
            ParametersCollection.Add("__paramEFYBAS", __paramEFYBAS);
            ParametersCollection.Add("__paramOriginal_EFYBAS", __paramOriginal_EFYBAS);
            ParametersCollection.Add("__paramEFPQBAS", __paramEFPQBAS);
            ParametersCollection.Add("__paramOriginal_EFPQBAS", __paramOriginal_EFPQBAS);
            ParametersCollection.Add("__paramEFQBAS", __paramEFQBAS);
            ParametersCollection.Add("__paramOriginal_EFQBAS", __paramOriginal_EFQBAS);
            ParametersCollection.Add("__paramEFPMBAS", __paramEFPMBAS);
            ParametersCollection.Add("__paramOriginal_EFPMBAS", __paramOriginal_EFPMBAS);
            ParametersCollection.Add("__paramEFMBAS", __paramEFMBAS);
            ParametersCollection.Add("__paramOriginal_EFMBAS", __paramOriginal_EFMBAS);
            ParametersCollection.Add("__paramEFTBAS", __paramEFTBAS);
            // This is the last pair. A column added to the table needs entries here, in the column
            // map and in the filter text; otherwise it is neither written nor compared.
            ParametersCollection.Add("__paramOriginal_EFTBAS", __paramOriginal_EFTBAS);
            // An empty table handed to the bridge and checked for columns afterwards, as in the
            // insert.
            System.Data.DataTable result = new System.Data.DataTable();
            // The filter ANDs an equality test on all 23 columns against the Original_ values, so
            // a row matches only if none of its columns has changed since it was read. For
            // example, suppose a row was read with EFAMT 100 and another update later changed it
            // to 120. If the caller passes 100 as the original, that row no longer satisfies EFAMT
            // = __paramOriginal_EFAMT and is not matched.
            dbconnection.ExecuteNonQuery("PRM_MASTER_EMPLOYEE_FRINGE", " EFEMPID = __paramOriginal_EFEMPID   AND   EFFRGID = __paramOriginal_EFFRGID   AND   EFCALC = __paramOriginal_EFCALC   AND   EFAMT = __paramOriginal_EFAMT   AND   EFFID = __paramOriginal_EFFID   AND   EFAUTO = __paramOriginal_EFAUTO   AND   EFFREQ = __paramOriginal_EFFREQ   AND   EFLIMIT = __paramOriginal_EFLIMIT   AND   EFPER = __paramOriginal_EFPER   AND   EFPYFRG = __paramOriginal_EFPYFRG   AND   EFYFRG = __paramOriginal_EFYFRG   AND   EFPQFRG = __paramOriginal_EFPQFRG   AND   EFQFRG = __paramOriginal_EFQFRG   AND   EFPMFRG = __paramOriginal_EFPMFRG   AND   EFMFRG = __paramOriginal_EFMFRG   AND   EFTFRG = __paramOriginal_EFTFRG   AND   EFPYBAS = __paramOriginal_EFPYBAS   AND   EFYBAS = __paramOriginal_EFYBAS   AND   EFPQBAS = __paramOriginal_EFPQBAS   AND   EFQBAS = __paramOriginal_EFQBAS   AND   EFPMBAS = __paramOriginal_EFPMBAS   AND   EFMBAS = __paramOriginal_EFMBAS   AND   EFTBAS = __paramOriginal_EFTBAS ", ParametersCollection, dictionary, QueryType.QUERY_UPDATE, result, out recordsaffected);
            // Same return rule as the insert: a table with no columns comes back as null.
            if (result.Columns.Count > 0)
            {
                // The bridge gave the result columns, so the table is returned to the caller.
                return result;
            }
            else
            {
                // Null here says nothing about how many rows changed; recordsaffected carries
                // that.
                return null;
            }
        }
    }
}
