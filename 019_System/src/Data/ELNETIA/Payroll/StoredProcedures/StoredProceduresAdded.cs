/*
 * Adds eight static procedures to the partial StoredProcedures class, each carrying out the query
 * named in its attributes by hand through an IDataBridge. The read procedures fill a DataSet from
 * ExecuteScan over PRM_MASTER_EMPLOYEE_TAX, PRM_MASTER_EMPLOYEE_STATE or
 * PRS_SYSTEM_GL_ENTRY_SETTINGS, each with its own lock action, and set recordsaffected from the
 * rows they get back. The insert and update procedures load column values and named parameters
 * into two hashtables, hand both to ExecuteNonQuery, and return its result table or null. Each
 * procedure throws StoredProcedureException on a null bridge before any other step.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Data;

using Sage.LiveCode.CodeSpace;

namespace Sage.Data.CRE.Payroll
{
	/// <summary>
	/// The procedures that the command provider names and no other fragment defines, in the style of StoredProceduresGen.cs.
	/// </summary>
	public partial class StoredProcedures 
	{
        #region Procedures in alphabetical order

		/// <summary>
		/// The four attributes describe the procedure to whatever reads them. The call string gives
		/// it with no arguments. The table attribute and the alias attribute both name
		/// PRM_MASTER_EMPLOYEE_TAX, and the original-query attribute holds the one-line UNLOCK text
		/// that the body below carries out. The alias attribute's two column arrays are empty
		/// because the procedure asks for no columns.
		/// </summary>
		[StoredProcedureCallAttribute("call tspath://shared/Sage.Data.CRE.Payroll.StoredProcedures.dll;Sage.Data.CRE.Payroll.StoredProcedures;spEmployeeTax_UNLOCK ")]
		[StoredProcedureTableNameAttribute("PRM_MASTER_EMPLOYEE_TAX")]
		[StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spEmployeeTax_UNLOCK() AS UNLOCK PRM_MASTER_EMPLOYEE_TAX")]
		[StoredProcedureAliasInformationAttribute(new string[] { }, new string[] { }, new string[] { "PRM_MASTER_EMPLOYEE_TAX"}, new string[] { "PRM_MASTER_EMPLOYEE_TAX"})]
		public static 	DataSet   spEmployeeTax_UNLOCK  (
			/* Database Bridge to use to execute this SP */
			IDataBridge dbconnection,
			out int recordsaffected
		)
		{

			// A null bridge is rejected before anything else, so no DataSet is built and no scan
			// is tried. The caller gets StoredProcedureException with the text Bad Connection, and
			// recordsaffected is left unassigned, which C# allows on a path that throws. Every
			// procedure in this class opens with the same guard.
			if (dbconnection == null)
			{ throw new StoredProcedureException("Bad Connection"); }
			// The DataSet is the return value. The scan's table becomes its only table, so
			// Tables[0], both below and in the caller, is that scan result.
			DataSet sptable = new DataSet();
		
				// All four collections stay empty: no output columns, no condition parameters, no
				// ordering and no calculated columns. The UNLOCK text names the table and nothing
				// else. They are still passed as objects rather than null, the same shape every
				// scan call in this class uses.
				StringCollection var_outputcolumns_tbl1 = new StringCollection();
				Hashtable var_whereparameters_tbl1 = new Hashtable();
				Hashtable var_orderby_and_sortorder_tbl1 = new Hashtable();
				Hashtable var_calculatedcolumns_tbl1 = new Hashtable();
				// recordsaffected is set to 0 first so it has a value whatever the scan returns;
				// it changes only when the rows are counted below.
				recordsaffected = 0;
				DataTable var_Result_tbl1 = null;
				// The empty condition string and LockAction.UnLock make this call the C# form of
				// UNLOCK PRM_MASTER_EMPLOYEE_TAX: the bridge gets the table name and the lock
				// action, with nothing to filter on. The other scans here pass LockAction.None or
				// LockAction.LockRecords, so this is the only call in the class that asks for
				// UnLock. The trailing empty string is passed the same way in every scan.
				var_Result_tbl1 = dbconnection.ExecuteScan("PRM_MASTER_EMPLOYEE_TAX", "", var_whereparameters_tbl1, var_orderby_and_sortorder_tbl1, var_outputcolumns_tbl1, var_calculatedcolumns_tbl1, LockAction.UnLock,"");
										// Adding the table makes it Tables[0], the index the next
										// lines use. DataTableCollection.Add throws
										// ArgumentException if the table already belongs to
										// another DataSet, so the scan's table has to be one that
										// no other DataSet holds.
										sptable.Tables.Add(var_Result_tbl1);
										
				if (var_Result_tbl1 != null)
				{
					/* The Default Sort */
					sptable.Tables[0].DefaultView.Sort="";
					// The count is of rows the unlock scan returned, not of locks released: a scan
					// that returns 12 rows reports 12.
					recordsaffected = sptable.Tables[0].Rows.Count;
				}
						
			// The caller receives the DataSet with the scanned table in it; the method does
			// nothing further with the rows.
			return sptable;

		}

		/// <summary>
		/// The columns attribute names only ETTXID, the column the source query counts. The call
		/// string lists employeeID as String, level as Int16 and taxID as String, each with a
		/// Default marker, in the same order as the three C# parameters. The original-query text
		/// holds the three equality tests that the condition string below repeats.
		/// </summary>
		[StoredProcedureColumnsAttribute(new string[] { "ETTXID"})]
		[StoredProcedureAliasInformationAttribute(new string[] { "ETTXID"}, new string[] { "ETTXID"}, new string[] { "PRM_MASTER_EMPLOYEE_TAX"}, new string[] { "PRM_MASTER_EMPLOYEE_TAX"})]
		[StoredProcedureCallAttribute("call tspath://shared/Sage.Data.CRE.Payroll.StoredProcedures.dll;Sage.Data.CRE.Payroll.StoredProcedures;spEmployeeTaxCountForEmployeeLevelAndTax [!String:employeeID:Default:@employeeID], [!Int16:level:Default:@level], [!String:taxID:Default:@taxID]")]
		[StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spEmployeeTaxCountForEmployeeLevelAndTax (@employeeID System.String, @level System.Int16, @taxID System.String) AS SELECT COUNT(ETTXID) FROM PRM_MASTER_EMPLOYEE_TAX WHERE ETEMPID=@employeeID and ETLEV=@level and ETTXID=@taxID")]
		[StoredProcedureTableNameAttribute("PRM_MASTER_EMPLOYEE_TAX")]
		public static 	DataSet   spEmployeeTaxCountForEmployeeLevelAndTax  (
				System.String __paramemployeeID,
				System.Int16 __paramlevel,
				System.String __paramtaxID,
			/* Database Bridge to use to execute this SP */
			IDataBridge dbconnection,
			out int recordsaffected
		)
		{

			// Only the bridge is checked. A null employee id or tax id is not rejected here; it
			// goes into the parameter hashtable as a null value, which Hashtable accepts.
			if (dbconnection == null)
			{ throw new StoredProcedureException("Bad Connection"); }
			DataSet sptable = new DataSet();
		
				// Only ETTXID is requested, the column named in COUNT(ETTXID), so each returned
				// row carries that single value, and the three compared columns appear only in the
				// condition. StringCollection accepts duplicates, so a column added twice would be
				// requested twice.
				StringCollection var_outputcolumns_tbl1 = new StringCollection();
				var_outputcolumns_tbl1.Add("ETTXID");
				Hashtable var_whereparameters_tbl1 = new Hashtable();
				// The keys must be spelled exactly as the names in the condition text below
				// (__paramemployeeID, __paramlevel and __paramtaxID), because the condition refers
				// to the values by those keys and Hashtable keys are case-sensitive by default.
				// Hashtable.Add throws ArgumentException if a key is added twice.
				var_whereparameters_tbl1.Add( "__paramemployeeID" , __paramemployeeID);
				// The level is boxed as System.Int16, the type the call string and the source
				// query declare. Code that reads the entry back has to unbox it as a short;
				// unboxing it as an int throws InvalidCastException.
				var_whereparameters_tbl1.Add( "__paramlevel" , __paramlevel);
				var_whereparameters_tbl1.Add( "__paramtaxID" , __paramtaxID);
				// No ordering and no calculated columns are given, since a count does not depend
				// on row order.
				Hashtable var_orderby_and_sortorder_tbl1 = new Hashtable();
				Hashtable var_calculatedcolumns_tbl1 = new Hashtable();
				recordsaffected = 0;
				DataTable var_Result_tbl1 = null;
				// The three tests are joined with AND, so a row comes back only when employee,
				// level and tax id all match. With employee E1, level 2 and tax T3, only rows
				// holding ETEMPID E1, ETLEV 2 and ETTXID T3 are returned. LockAction.None reads
				// the rows without locking them, unlike the state scan further down.
				var_Result_tbl1 = dbconnection.ExecuteScan("PRM_MASTER_EMPLOYEE_TAX", " ETEMPID = __paramemployeeID   AND   ETLEV = __paramlevel   AND   ETTXID = __paramtaxID ", var_whereparameters_tbl1, var_orderby_and_sortorder_tbl1, var_outputcolumns_tbl1, var_calculatedcolumns_tbl1, LockAction.None,"");
										sptable.Tables.Add(var_Result_tbl1);
										
				if (var_Result_tbl1 != null)
				{
					/* The Default Sort */
					sptable.Tables[0].DefaultView.Sort="";
					// recordsaffected is taken from the matched rows before the aggregate below
					// runs, so it holds the number of matching rows: 3 when three tax rows match,
					// 0 when none do.
					recordsaffected = sptable.Tables[0].Rows.Count;
				}
				// The COUNT aggregate is applied to the whole DataSet after the row count has been
				// read. It is the step that stands for COUNT(ETTXID) in the source query, and the
				// DataSet passed to it is the one returned on the next line.
				Sage.LiveCode.CodeSpace.Aggregates.COUNT(sptable);
						
			return sptable;

		}

		/// <summary>
		/// The columns attribute lists 74 names: the 73 PRM_MASTER_EMPLOYEE_STATE columns in the
		/// order the scan below requests them, followed by ENAME. The alias attribute lists both
		/// tables. The source query joins the two tables on EMPID2=EMPID and locks the state rows;
		/// the body does that join in memory.
		/// </summary>
		[StoredProcedureColumnsAttribute(new string[] { "EMPID2", "E2WORK2", "E2FSTAT", "E2PEX", "E2TAXCD", "E2TXCDA", "E2TXCD3", "E2TXDED", "E2PERCR", "E2PTCDT", "E2PRCR", "E2PYREG", "E2YREG", "E2PYOT", "E2YOT", "E2PYOP", "E2YOP", "E2PYGRS", "E2YGRS", "E2PYRGH", "E2YREGH", "E2PYOTH", "E2YOTH", "E2PYDAY", "E2YDAYS", "E2PYWKS", "E2YWKS", "E2PQREG", "E2QREG", "E2PQOT", "E2QOT", "E2PQOP", "E2QOP", "E2PQGRS", "E2QGRS", "E2PQRGH", "E2QREGH", "E2PQOTH", "E2QOTH", "E2PQDAY", "E2QDAYS", "E2PQWKS", "E2QWKS", "E2PMREG", "E2MREG", "E2PMOT", "E2MOT", "E2PMOP", "E2MOP", "E2PMGRS", "E2MGRS", "E2PMRGH", "E2MREGH", "E2PMOTH", "E2MOTH", "E2PMDAY", "E2MDAYS", "E2PMWKS", "E2MWKS", "E2USEFD", "E2CPTAX", "E2CYTAX", "E2CPTXB", "E2CYTXB", "E2CPSUB", "E2CYSUB", "E2EPTAX", "E2EYTAX", "E2EPTXB", "E2EYTXB", "E2EPSUB", "E2EYSUB", "E2SPSSN", "ENAME"})]
		[StoredProcedureCallAttribute("call tspath://shared/Sage.Data.CRE.Payroll.StoredProcedures.dll;Sage.Data.CRE.Payroll.StoredProcedures;spGetEmployeeStatesWithEmployeeInfo_LOCK ")]
		[StoredProcedureTableNameAttribute("PRM_MASTER_EMPLOYEE_STATE")]
		[StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spGetEmployeeStatesWithEmployeeInfo_LOCK () AS SELECT AND LOCK PRM_MASTER_EMPLOYEE_STATE.*, PRM_MASTER_EMPLOYEE.ENAME FROM PRM_MASTER_EMPLOYEE_STATE, PRM_MASTER_EMPLOYEE WHERE EMPID2=EMPID")]
		[StoredProcedureAliasInformationAttribute(new string[] { "EMPID2", "E2WORK2", "E2FSTAT", "E2PEX", "E2TAXCD", "E2TXCDA", "E2TXCD3", "E2TXDED", "E2PERCR", "E2PTCDT", "E2PRCR", "E2PYREG", "E2YREG", "E2PYOT", "E2YOT", "E2PYOP", "E2YOP", "E2PYGRS", "E2YGRS", "E2PYRGH", "E2YREGH", "E2PYOTH", "E2YOTH", "E2PYDAY", "E2YDAYS", "E2PYWKS", "E2YWKS", "E2PQREG", "E2QREG", "E2PQOT", "E2QOT", "E2PQOP", "E2QOP", "E2PQGRS", "E2QGRS", "E2PQRGH", "E2QREGH", "E2PQOTH", "E2QOTH", "E2PQDAY", "E2QDAYS", "E2PQWKS", "E2QWKS", "E2PMREG", "E2MREG", "E2PMOT", "E2MOT", "E2PMOP", "E2MOP", "E2PMGRS", "E2MGRS", "E2PMRGH", "E2MREGH", "E2PMOTH", "E2MOTH", "E2PMDAY", "E2MDAYS", "E2PMWKS", "E2MWKS", "E2USEFD", "E2CPTAX", "E2CYTAX", "E2CPTXB", "E2CYTXB", "E2CPSUB", "E2CYSUB", "E2EPTAX", "E2EYTAX", "E2EPTXB", "E2EYTXB", "E2EPSUB", "E2EYSUB", "E2SPSSN", "ENAME"}, new string[] { "EMPID2", "E2WORK2", "E2FSTAT", "E2PEX", "E2TAXCD", "E2TXCDA", "E2TXCD3", "E2TXDED", "E2PERCR", "E2PTCDT", "E2PRCR", "E2PYREG", "E2YREG", "E2PYOT", "E2YOT", "E2PYOP", "E2YOP", "E2PYGRS", "E2YGRS", "E2PYRGH", "E2YREGH", "E2PYOTH", "E2YOTH", "E2PYDAY", "E2YDAYS", "E2PYWKS", "E2YWKS", "E2PQREG", "E2QREG", "E2PQOT", "E2QOT", "E2PQOP", "E2QOP", "E2PQGRS", "E2QGRS", "E2PQRGH", "E2QREGH", "E2PQOTH", "E2QOTH", "E2PQDAY", "E2QDAYS", "E2PQWKS", "E2QWKS", "E2PMREG", "E2MREG", "E2PMOT", "E2MOT", "E2PMOP", "E2MOP", "E2PMGRS", "E2MGRS", "E2PMRGH", "E2MREGH", "E2PMOTH", "E2MOTH", "E2PMDAY", "E2MDAYS", "E2PMWKS", "E2MWKS", "E2USEFD", "E2CPTAX", "E2CYTAX", "E2CPTXB", "E2CYTXB", "E2CPSUB", "E2CYSUB", "E2EPTAX", "E2EYTAX", "E2EPTXB", "E2EYTXB", "E2EPSUB", "E2EYSUB", "E2SPSSN", "ENAME"}, new string[] { "PRM_MASTER_EMPLOYEE_STATE", "PRM_MASTER_EMPLOYEE"}, new string[] { "PRM_MASTER_EMPLOYEE_STATE", "PRM_MASTER_EMPLOYEE"})]
		public static 	DataSet   spGetEmployeeStatesWithEmployeeInfo_LOCK  (
			/* Database Bridge to use to execute this SP */
			IDataBridge dbconnection,
			out int recordsaffected
		)
		{

			// The guard runs before either scan, so a null bridge leaves no state records locked.
			if (dbconnection == null)
			{ throw new StoredProcedureException("Bad Connection"); }
			// The DataSet ends up holding only the state table with ENAME added to it; the
			// employee table read further down is never added.
			DataSet sptable = new DataSet();
		
				// The output list holds the 73 state columns but not ENAME, which lives in
				// PRM_MASTER_EMPLOYEE and is copied into the result by hand after both scans.
				StringCollection var_outputcolumns_tbl1 = new StringCollection();
				// EMPID2 is the value each state row is later matched on against EMPID in the
				// employee table, so the ENAME lookup below reads it from every returned row.
				var_outputcolumns_tbl1.Add("EMPID2");
				var_outputcolumns_tbl1.Add("E2WORK2");
				var_outputcolumns_tbl1.Add("E2FSTAT");
				var_outputcolumns_tbl1.Add("E2PEX");
				// E2TAXCD, E2TXCDA and the columns around them are requested only to be returned;
				// nothing in this method reads their values.
				var_outputcolumns_tbl1.Add("E2TAXCD");
				var_outputcolumns_tbl1.Add("E2TXCDA");
				var_outputcolumns_tbl1.Add("E2TXCD3");
				var_outputcolumns_tbl1.Add("E2TXDED");
				var_outputcolumns_tbl1.Add("E2PERCR");
				var_outputcolumns_tbl1.Add("E2PTCDT");
				var_outputcolumns_tbl1.Add("E2PRCR");
				var_outputcolumns_tbl1.Add("E2PYREG");
				var_outputcolumns_tbl1.Add("E2YREG");
				var_outputcolumns_tbl1.Add("E2PYOT");
				var_outputcolumns_tbl1.Add("E2YOT");
				var_outputcolumns_tbl1.Add("E2PYOP");
				var_outputcolumns_tbl1.Add("E2YOP");
				var_outputcolumns_tbl1.Add("E2PYGRS");
				// This list follows the columns attribute entry for entry and uses the same column
				// order as spEmployeeStates_INSERT, so the 73 names read here are the same 73 that
				// the insert writes and the update sets.
				var_outputcolumns_tbl1.Add("E2YGRS");
				var_outputcolumns_tbl1.Add("E2PYRGH");
				var_outputcolumns_tbl1.Add("E2YREGH");
				var_outputcolumns_tbl1.Add("E2PYOTH");
				var_outputcolumns_tbl1.Add("E2YOTH");
				var_outputcolumns_tbl1.Add("E2PYDAY");
				var_outputcolumns_tbl1.Add("E2YDAYS");
				var_outputcolumns_tbl1.Add("E2PYWKS");
				var_outputcolumns_tbl1.Add("E2YWKS");
				var_outputcolumns_tbl1.Add("E2PQREG");
				var_outputcolumns_tbl1.Add("E2QREG");
				var_outputcolumns_tbl1.Add("E2PQOT");
				var_outputcolumns_tbl1.Add("E2QOT");
				var_outputcolumns_tbl1.Add("E2PQOP");
				var_outputcolumns_tbl1.Add("E2QOP");
				var_outputcolumns_tbl1.Add("E2PQGRS");
				var_outputcolumns_tbl1.Add("E2QGRS");
				var_outputcolumns_tbl1.Add("E2PQRGH");
				var_outputcolumns_tbl1.Add("E2QREGH");
				var_outputcolumns_tbl1.Add("E2PQOTH");
				// Each state column appears in several places in this class: this list, the
				// columns and alias attributes above, and the column-value hashtable, parameter
				// hashtable, call string, source query and parameter list of both
				// spEmployeeStates_INSERT and spEmployeeStates_UPDATE.
				var_outputcolumns_tbl1.Add("E2QOTH");
				var_outputcolumns_tbl1.Add("E2PQDAY");
				var_outputcolumns_tbl1.Add("E2QDAYS");
				var_outputcolumns_tbl1.Add("E2PQWKS");
				var_outputcolumns_tbl1.Add("E2QWKS");
				var_outputcolumns_tbl1.Add("E2PMREG");
				var_outputcolumns_tbl1.Add("E2MREG");
				var_outputcolumns_tbl1.Add("E2PMOT");
				var_outputcolumns_tbl1.Add("E2MOT");
				var_outputcolumns_tbl1.Add("E2PMOP");
				var_outputcolumns_tbl1.Add("E2MOP");
				var_outputcolumns_tbl1.Add("E2PMGRS");
				var_outputcolumns_tbl1.Add("E2MGRS");
				var_outputcolumns_tbl1.Add("E2PMRGH");
				var_outputcolumns_tbl1.Add("E2MREGH");
				var_outputcolumns_tbl1.Add("E2PMOTH");
				var_outputcolumns_tbl1.Add("E2MOTH");
				var_outputcolumns_tbl1.Add("E2PMDAY");
				var_outputcolumns_tbl1.Add("E2MDAYS");
				var_outputcolumns_tbl1.Add("E2PMWKS");
				var_outputcolumns_tbl1.Add("E2MWKS");
				var_outputcolumns_tbl1.Add("E2USEFD");
				var_outputcolumns_tbl1.Add("E2CPTAX");
				var_outputcolumns_tbl1.Add("E2CYTAX");
				var_outputcolumns_tbl1.Add("E2CPTXB");
				var_outputcolumns_tbl1.Add("E2CYTXB");
				var_outputcolumns_tbl1.Add("E2CPSUB");
				var_outputcolumns_tbl1.Add("E2CYSUB");
				var_outputcolumns_tbl1.Add("E2EPTAX");
				var_outputcolumns_tbl1.Add("E2EYTAX");
				var_outputcolumns_tbl1.Add("E2EPTXB");
				var_outputcolumns_tbl1.Add("E2EYTXB");
				var_outputcolumns_tbl1.Add("E2EPSUB");
				var_outputcolumns_tbl1.Add("E2EYSUB");
				// E2SPSSN is the last state column requested, the same position it holds just
				// before ENAME in the columns attribute.
				var_outputcolumns_tbl1.Add("E2SPSSN");
				// The condition, ordering and calculated-column collections stay empty, so the
				// first scan reads every state record in the order the bridge returns them.
				Hashtable var_whereparameters_tbl1 = new Hashtable();
				Hashtable var_orderby_and_sortorder_tbl1 = new Hashtable();
				Hashtable var_calculatedcolumns_tbl1 = new Hashtable();
				recordsaffected = 0;
				DataTable var_Result_tbl1 = null;
				// LockAction.LockRecords is the SELECT AND LOCK of the source query: the state
				// records this scan reads are locked, and nothing in this method unlocks them. The
				// result becomes Tables[0] of the DataSet before the employee scan runs.
				var_Result_tbl1 = dbconnection.ExecuteScan("PRM_MASTER_EMPLOYEE_STATE", "", var_whereparameters_tbl1, var_orderby_and_sortorder_tbl1, var_outputcolumns_tbl1, var_calculatedcolumns_tbl1, LockAction.LockRecords,"");
										sptable.Tables.Add(var_Result_tbl1);

				// The employee scan asks only for EMPID and ENAME: the key to match on and the
				// value to copy.
				StringCollection var_outputcolumns_tbl2 = new StringCollection();
				var_outputcolumns_tbl2.Add("EMPID");
				var_outputcolumns_tbl2.Add("ENAME");
				// The employee scan is handed the first scan's condition, ordering and
				// calculated-column hashtables, which this method left empty, so it reads every
				// employee row. LockAction.None leaves PRM_MASTER_EMPLOYEE unlocked while the
				// state records are locked. Its table stays in a local and is never added to the
				// DataSet, so callers see only the state rows.
				DataTable var_Result_tbl2 = dbconnection.ExecuteScan("PRM_MASTER_EMPLOYEE", "", var_whereparameters_tbl1, var_orderby_and_sortorder_tbl1, var_outputcolumns_tbl2, var_calculatedcolumns_tbl1, LockAction.None,"");
										
				if (var_Result_tbl1 != null)
				{
					/* The employee information of each state record */
					var_Result_tbl1.Columns.Add("ENAME", typeof(string));
					// The loop stands for the WHERE EMPID2=EMPID join: each state row looks up its
					// employee and copies ENAME across. It makes one DataTable.Select call per
					// state row, so 500 state rows mean 500 Select calls over the employee table.
					foreach (DataRow var_row in var_Result_tbl1.Rows)
					{
						// Single quotes in the id are doubled before it goes into the filter text,
						// since Select takes string literals in single quotes: an EMPID2 of O'B
						// becomes the filter EMPID = 'O''B'. A DBNull EMPID2 gives an empty string
						// through ToString and so matches only an employee whose EMPID is empty.
						// String comparison in Select follows the employee table's CaseSensitive
						// setting.
						DataRow[] var_employee = var_Result_tbl2.Select(string.Format("EMPID = '{0}'", var_row["EMPID2"].ToString().Replace("'", "''")));
						// The first matching employee supplies ENAME, so when several employee
						// rows share an id the later ones are ignored. A state row with no
						// matching employee stays in the result with an empty ENAME instead of
						// being left out.
						var_row["ENAME"] = var_employee.Length > 0 ? var_employee[0]["ENAME"] : string.Empty;
					}
					// AcceptChanges marks every state row Unchanged, so the ENAME values written
					// in the loop do not show as pending edits to code that later reads RowState
					// or calls GetChanges on this table.
					var_Result_tbl1.AcceptChanges();
					/* The Default Sort */
					sptable.Tables[0].DefaultView.Sort="";
					// recordsaffected is the number of state rows, including any whose ENAME
					// stayed empty; employees with no state record add nothing to it.
					recordsaffected = sptable.Tables[0].Rows.Count;
				}
						
			return sptable;

		}

		/// <summary>
		/// HEARN is the only result column because the source query counts HEARN, although its
		/// condition tests four columns of PRS_SYSTEM_GL_ENTRY_SETTINGS against the empty string.
		/// </summary>
		[StoredProcedureColumnsAttribute(new string[] { "HEARN"})]
		[StoredProcedureAliasInformationAttribute(new string[] { "HEARN"}, new string[] { "HEARN"}, new string[] { "PRS_SYSTEM_GL_ENTRY_SETTINGS"}, new string[] { "PRS_SYSTEM_GL_ENTRY_SETTINGS"})]
		[StoredProcedureCallAttribute("call tspath://shared/Sage.Data.CRE.Payroll.StoredProcedures.dll;Sage.Data.CRE.Payroll.StoredProcedures;spMissingRequiredFieldsCount ")]
		[StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spMissingRequiredFieldsCount () AS SELECT COUNT(HEARN) FROM PRS_SYSTEM_GL_ENTRY_SETTINGS WHERE HEARN='' or HDED='' or HFRINGE='' or HACRUL=''")]
		[StoredProcedureTableNameAttribute("PRS_SYSTEM_GL_ENTRY_SETTINGS")]
		public static 	DataSet   spMissingRequiredFieldsCount  (
			/* Database Bridge to use to execute this SP */
			IDataBridge dbconnection,
			out int recordsaffected
		)
		{

			if (dbconnection == null)
			{ throw new StoredProcedureException("Bad Connection"); }
			DataSet sptable = new DataSet();
		
				// Each returned row carries only HEARN; HDED, HFRINGE and HACRUL appear only in
				// the condition.
				StringCollection var_outputcolumns_tbl1 = new StringCollection();
				var_outputcolumns_tbl1.Add("HEARN");
				Hashtable var_whereparameters_tbl1 = new Hashtable();
				// One parameter holding string.Empty stands for every '' literal in the source
				// query, so all four comparisons share the __paramblank key instead of four
				// separate entries.
				var_whereparameters_tbl1.Add( "__paramblank" , string.Empty);
				Hashtable var_orderby_and_sortorder_tbl1 = new Hashtable();
				Hashtable var_calculatedcolumns_tbl1 = new Hashtable();
				recordsaffected = 0;
				DataTable var_Result_tbl1 = null;
				// The four tests are joined with OR, so a settings row is returned once when any
				// of HEARN, HDED, HFRINGE or HACRUL is empty. A row with only HDED blank counts 1,
				// and a row with all four blank still counts 1, not 4. LockAction.None reads the
				// settings without locking them.
				var_Result_tbl1 = dbconnection.ExecuteScan("PRS_SYSTEM_GL_ENTRY_SETTINGS", " HEARN = __paramblank   OR   HDED = __paramblank   OR   HFRINGE = __paramblank   OR   HACRUL = __paramblank ", var_whereparameters_tbl1, var_orderby_and_sortorder_tbl1, var_outputcolumns_tbl1, var_calculatedcolumns_tbl1, LockAction.None,"");
										sptable.Tables.Add(var_Result_tbl1);
										
				if (var_Result_tbl1 != null)
				{
					/* The Default Sort */
					sptable.Tables[0].DefaultView.Sort="";
					// recordsaffected is the number of settings rows with at least one of the four
					// fields empty. A result of 0 means no row has an empty one, which includes a
					// table with no rows.
					recordsaffected = sptable.Tables[0].Rows.Count;
				}
				// As in the tax count, the aggregate runs after recordsaffected has been read, so
				// the count reported through the out parameter comes straight from the scanned
				// rows.
				Sage.LiveCode.CodeSpace.Aggregates.COUNT(sptable);
						
			return sptable;

		}

		/// <summary>
		/// The call string declares each of the 73 state columns once, with its CLR type and a
		/// Default marker, in the same order as the C# parameters and the INSERT column list of the
		/// source query. The alias attribute leaves its column arrays empty because the procedure
		/// reads no columns.
		/// </summary>
		[StoredProcedureCallAttribute("call tspath://shared/Sage.Data.CRE.Payroll.StoredProcedures.dll;Sage.Data.CRE.Payroll.StoredProcedures;spEmployeeStates_INSERT [!String:EMPID2:Default:@EMPID2], [!String:E2WORK2:Default:@E2WORK2], [!String:E2FSTAT:Default:@E2FSTAT], [!Byte:E2PEX:Default:@E2PEX], [!Byte:E2TAXCD:Default:@E2TAXCD], [!Byte:E2TXCDA:Default:@E2TXCDA], [!String:E2TXCD3:Default:@E2TXCD3], [!Double:E2TXDED:Default:@E2TXDED], [!Double:E2PERCR:Default:@E2PERCR], [!Double:E2PTCDT:Default:@E2PTCDT], [!Double:E2PRCR:Default:@E2PRCR], [!Double:E2PYREG:Default:@E2PYREG], [!Double:E2YREG:Default:@E2YREG], [!Double:E2PYOT:Default:@E2PYOT], [!Double:E2YOT:Default:@E2YOT], [!Double:E2PYOP:Default:@E2PYOP], [!Double:E2YOP:Default:@E2YOP], [!Double:E2PYGRS:Default:@E2PYGRS], [!Double:E2YGRS:Default:@E2YGRS], [!Double:E2PYRGH:Default:@E2PYRGH], [!Double:E2YREGH:Default:@E2YREGH], [!Double:E2PYOTH:Default:@E2PYOTH], [!Double:E2YOTH:Default:@E2YOTH], [!Int16:E2PYDAY:Default:@E2PYDAY], [!Int16:E2YDAYS:Default:@E2YDAYS], [!Double:E2PYWKS:Default:@E2PYWKS], [!Double:E2YWKS:Default:@E2YWKS], [!Double:E2PQREG:Default:@E2PQREG], [!Double:E2QREG:Default:@E2QREG], [!Double:E2PQOT:Default:@E2PQOT], [!Double:E2QOT:Default:@E2QOT], [!Double:E2PQOP:Default:@E2PQOP], [!Double:E2QOP:Default:@E2QOP], [!Double:E2PQGRS:Default:@E2PQGRS], [!Double:E2QGRS:Default:@E2QGRS], [!Double:E2PQRGH:Default:@E2PQRGH], [!Double:E2QREGH:Default:@E2QREGH], [!Double:E2PQOTH:Default:@E2PQOTH], [!Double:E2QOTH:Default:@E2QOTH], [!Int16:E2PQDAY:Default:@E2PQDAY], [!Int16:E2QDAYS:Default:@E2QDAYS], [!Double:E2PQWKS:Default:@E2PQWKS], [!Double:E2QWKS:Default:@E2QWKS], [!Double:E2PMREG:Default:@E2PMREG], [!Double:E2MREG:Default:@E2MREG], [!Double:E2PMOT:Default:@E2PMOT], [!Double:E2MOT:Default:@E2MOT], [!Double:E2PMOP:Default:@E2PMOP], [!Double:E2MOP:Default:@E2MOP], [!Double:E2PMGRS:Default:@E2PMGRS], [!Double:E2MGRS:Default:@E2MGRS], [!Double:E2PMRGH:Default:@E2PMRGH], [!Double:E2MREGH:Default:@E2MREGH], [!Double:E2PMOTH:Default:@E2PMOTH], [!Double:E2MOTH:Default:@E2MOTH], [!Int16:E2PMDAY:Default:@E2PMDAY], [!Int16:E2MDAYS:Default:@E2MDAYS], [!Double:E2PMWKS:Default:@E2PMWKS], [!Double:E2MWKS:Default:@E2MWKS], [!Boolean:E2USEFD:Default:@E2USEFD], [!Double:E2CPTAX:Default:@E2CPTAX], [!Double:E2CYTAX:Default:@E2CYTAX], [!Double:E2CPTXB:Default:@E2CPTXB], [!Double:E2CYTXB:Default:@E2CYTXB], [!Double:E2CPSUB:Default:@E2CPSUB], [!Double:E2CYSUB:Default:@E2CYSUB], [!Double:E2EPTAX:Default:@E2EPTAX], [!Double:E2EYTAX:Default:@E2EYTAX], [!Double:E2EPTXB:Default:@E2EPTXB], [!Double:E2EYTXB:Default:@E2EYTXB], [!Double:E2EPSUB:Default:@E2EPSUB], [!Double:E2EYSUB:Default:@E2EYSUB], [!UInt32:E2SPSSN:Default:@E2SPSSN]")]
		[StoredProcedureTableNameAttribute("PRM_MASTER_EMPLOYEE_STATE")]
		[StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spEmployeeStates_INSERT (@EMPID2 System.String, @E2WORK2 System.String, @E2FSTAT System.String, @E2PEX System.Byte, @E2TAXCD System.Byte, @E2TXCDA System.Byte, @E2TXCD3 System.String, @E2TXDED System.Double, @E2PERCR System.Double, @E2PTCDT System.Double, @E2PRCR System.Double, @E2PYREG System.Double, @E2YREG System.Double, @E2PYOT System.Double, @E2YOT System.Double, @E2PYOP System.Double, @E2YOP System.Double, @E2PYGRS System.Double, @E2YGRS System.Double, @E2PYRGH System.Double, @E2YREGH System.Double, @E2PYOTH System.Double, @E2YOTH System.Double, @E2PYDAY System.Int16, @E2YDAYS System.Int16, @E2PYWKS System.Double, @E2YWKS System.Double, @E2PQREG System.Double, @E2QREG System.Double, @E2PQOT System.Double, @E2QOT System.Double, @E2PQOP System.Double, @E2QOP System.Double, @E2PQGRS System.Double, @E2QGRS System.Double, @E2PQRGH System.Double, @E2QREGH System.Double, @E2PQOTH System.Double, @E2QOTH System.Double, @E2PQDAY System.Int16, @E2QDAYS System.Int16, @E2PQWKS System.Double, @E2QWKS System.Double, @E2PMREG System.Double, @E2MREG System.Double, @E2PMOT System.Double, @E2MOT System.Double, @E2PMOP System.Double, @E2MOP System.Double, @E2PMGRS System.Double, @E2MGRS System.Double, @E2PMRGH System.Double, @E2MREGH System.Double, @E2PMOTH System.Double, @E2MOTH System.Double, @E2PMDAY System.Int16, @E2MDAYS System.Int16, @E2PMWKS System.Double, @E2MWKS System.Double, @E2USEFD System.Boolean, @E2CPTAX System.Double, @E2CYTAX System.Double, @E2CPTXB System.Double, @E2CYTXB System.Double, @E2CPSUB System.Double, @E2CYSUB System.Double, @E2EPTAX System.Double, @E2EYTAX System.Double, @E2EPTXB System.Double, @E2EYTXB System.Double, @E2EPSUB System.Double, @E2EYSUB System.Double, @E2SPSSN System.UInt32) AS INSERT INTO PRM_MASTER_EMPLOYEE_STATE (EMPID2, E2WORK2, E2FSTAT, E2PEX, E2TAXCD, E2TXCDA, E2TXCD3, E2TXDED, E2PERCR, E2PTCDT, E2PRCR, E2PYREG, E2YREG, E2PYOT, E2YOT, E2PYOP, E2YOP, E2PYGRS, E2YGRS, E2PYRGH, E2YREGH, E2PYOTH, E2YOTH, E2PYDAY, E2YDAYS, E2PYWKS, E2YWKS, E2PQREG, E2QREG, E2PQOT, E2QOT, E2PQOP, E2QOP, E2PQGRS, E2QGRS, E2PQRGH, E2QREGH, E2PQOTH, E2QOTH, E2PQDAY, E2QDAYS, E2PQWKS, E2QWKS, E2PMREG, E2MREG, E2PMOT, E2MOT, E2PMOP, E2MOP, E2PMGRS, E2MGRS, E2PMRGH, E2MREGH, E2PMOTH, E2MOTH, E2PMDAY, E2MDAYS, E2PMWKS, E2MWKS, E2USEFD, E2CPTAX, E2CYTAX, E2CPTXB, E2CYTXB, E2CPSUB, E2CYSUB, E2EPTAX, E2EYTAX, E2EPTXB, E2EYTXB, E2EPSUB, E2EYSUB, E2SPSSN) VALUES (@EMPID2, @E2WORK2, @E2FSTAT, @E2PEX, @E2TAXCD, @E2TXCDA, @E2TXCD3, @E2TXDED, @E2PERCR, @E2PTCDT, @E2PRCR, @E2PYREG, @E2YREG, @E2PYOT, @E2YOT, @E2PYOP, @E2YOP, @E2PYGRS, @E2YGRS, @E2PYRGH, @E2YREGH, @E2PYOTH, @E2YOTH, @E2PYDAY, @E2YDAYS, @E2PYWKS, @E2YWKS, @E2PQREG, @E2QREG, @E2PQOT, @E2QOT, @E2PQOP, @E2QOP, @E2PQGRS, @E2QGRS, @E2PQRGH, @E2QREGH, @E2PQOTH, @E2QOTH, @E2PQDAY, @E2QDAYS, @E2PQWKS, @E2QWKS, @E2PMREG, @E2MREG, @E2PMOT, @E2MOT, @E2PMOP, @E2MOP, @E2PMGRS, @E2MGRS, @E2PMRGH, @E2MREGH, @E2PMOTH, @E2MOTH, @E2PMDAY, @E2MDAYS, @E2PMWKS, @E2MWKS, @E2USEFD, @E2CPTAX, @E2CYTAX, @E2CPTXB, @E2CYTXB, @E2CPSUB, @E2CYSUB, @E2EPTAX, @E2EYTAX, @E2EPTXB, @E2EYTXB, @E2EPSUB, @E2EYSUB, @E2SPSSN)")]
		[StoredProcedureAliasInformationAttribute(new string[] { }, new string[] { }, new string[] { "PRM_MASTER_EMPLOYEE_STATE"}, new string[] { "PRM_MASTER_EMPLOYEE_STATE"})]
		public static 	DataTable   spEmployeeStates_INSERT  (
				string __paramEMPID2,
				string __paramE2WORK2,
				string __paramE2FSTAT,
				byte __paramE2PEX,
				byte __paramE2TAXCD,
				byte __paramE2TXCDA,
				string __paramE2TXCD3,
				double __paramE2TXDED,
				double __paramE2PERCR,
				double __paramE2PTCDT,
				double __paramE2PRCR,
				double __paramE2PYREG,
				double __paramE2YREG,
				double __paramE2PYOT,
				double __paramE2YOT,
				double __paramE2PYOP,
				double __paramE2YOP,
				double __paramE2PYGRS,
				double __paramE2YGRS,
				double __paramE2PYRGH,
				double __paramE2YREGH,
				double __paramE2PYOTH,
				double __paramE2YOTH,
				short __paramE2PYDAY,
				short __paramE2YDAYS,
				double __paramE2PYWKS,
				double __paramE2YWKS,
				double __paramE2PQREG,
				double __paramE2QREG,
				double __paramE2PQOT,
				double __paramE2QOT,
				double __paramE2PQOP,
				double __paramE2QOP,
				double __paramE2PQGRS,
				double __paramE2QGRS,
				double __paramE2PQRGH,
				double __paramE2QREGH,
				double __paramE2PQOTH,
				double __paramE2QOTH,
				short __paramE2PQDAY,
				short __paramE2QDAYS,
				double __paramE2PQWKS,
				double __paramE2QWKS,
				double __paramE2PMREG,
				double __paramE2MREG,
				double __paramE2PMOT,
				double __paramE2MOT,
				double __paramE2PMOP,
				double __paramE2MOP,
				double __paramE2PMGRS,
				double __paramE2MGRS,
				double __paramE2PMRGH,
				double __paramE2MREGH,
				double __paramE2PMOTH,
				double __paramE2MOTH,
				short __paramE2PMDAY,
				short __paramE2MDAYS,
				double __paramE2PMWKS,
				double __paramE2MWKS,
				bool __paramE2USEFD,
				double __paramE2CPTAX,
				double __paramE2CYTAX,
				double __paramE2CPTXB,
				double __paramE2CYTXB,
				double __paramE2CPSUB,
				double __paramE2CYSUB,
				double __paramE2EPTAX,
				double __paramE2EYTAX,
				double __paramE2EPTXB,
				double __paramE2EYTXB,
				double __paramE2EPSUB,
				double __paramE2EYSUB,
				uint __paramE2SPSSN,
			/* Database Bridge to use to execute this SP */
			IDataBridge dbconnection,
			out int recordsaffected
		)
		{

			if (dbconnection == null)
			{ throw new StoredProcedureException("Bad Connection"); }
				// The column-value hashtable maps each bare column name to the value to insert.
				// Value types are boxed as their declared types: E2PEX, E2TAXCD and E2TXCDA as
				// byte; E2PYDAY, E2YDAYS, E2PQDAY, E2QDAYS, E2PMDAY and E2MDAYS as short; E2USEFD
				// as bool; E2SPSSN as uint; the rest as double or string. These are the types the
				// call string gives.
				Hashtable var_columnvalues_tbl1 = new Hashtable();
				// EMPID2 is the value spGetEmployeeStatesWithEmployeeInfo_LOCK matches against
				// EMPID. The id inserted here therefore decides which ENAME that procedure shows
				// for the new row, or an empty one if no employee has that id.
				var_columnvalues_tbl1.Add("EMPID2", __paramEMPID2);
				var_columnvalues_tbl1.Add("E2WORK2", __paramE2WORK2);
				var_columnvalues_tbl1.Add("E2FSTAT", __paramE2FSTAT);
				// E2PEX is a byte, so the parameter admits only 0 to 255; a wider number has to be
				// narrowed by the caller before the call compiles.
				var_columnvalues_tbl1.Add("E2PEX", __paramE2PEX);
				var_columnvalues_tbl1.Add("E2TAXCD", __paramE2TAXCD);
				var_columnvalues_tbl1.Add("E2TXCDA", __paramE2TXCDA);
				// E2TXCD3 is a string although the two columns before it are bytes. A null string
				// is stored as a null value, which Hashtable allows, while adding the same key
				// twice throws ArgumentException.
				var_columnvalues_tbl1.Add("E2TXCD3", __paramE2TXCD3);
				var_columnvalues_tbl1.Add("E2TXDED", __paramE2TXDED);
				var_columnvalues_tbl1.Add("E2PERCR", __paramE2PERCR);
				var_columnvalues_tbl1.Add("E2PTCDT", __paramE2PTCDT);
				var_columnvalues_tbl1.Add("E2PRCR", __paramE2PRCR);
				var_columnvalues_tbl1.Add("E2PYREG", __paramE2PYREG);
				var_columnvalues_tbl1.Add("E2YREG", __paramE2YREG);
				var_columnvalues_tbl1.Add("E2PYOT", __paramE2PYOT);
				var_columnvalues_tbl1.Add("E2YOT", __paramE2YOT);
				var_columnvalues_tbl1.Add("E2PYOP", __paramE2PYOP);
				var_columnvalues_tbl1.Add("E2YOP", __paramE2YOP);
				var_columnvalues_tbl1.Add("E2PYGRS", __paramE2PYGRS);
				var_columnvalues_tbl1.Add("E2YGRS", __paramE2YGRS);
				var_columnvalues_tbl1.Add("E2PYRGH", __paramE2PYRGH);
				var_columnvalues_tbl1.Add("E2YREGH", __paramE2YREGH);
				var_columnvalues_tbl1.Add("E2PYOTH", __paramE2PYOTH);
				var_columnvalues_tbl1.Add("E2YOTH", __paramE2YOTH);
				// E2PYDAY and E2YDAYS are the first two of the six short columns, each limited to
				// -32768 through 32767 by its parameter type.
				var_columnvalues_tbl1.Add("E2PYDAY", __paramE2PYDAY);
				var_columnvalues_tbl1.Add("E2YDAYS", __paramE2YDAYS);
				var_columnvalues_tbl1.Add("E2PYWKS", __paramE2PYWKS);
				var_columnvalues_tbl1.Add("E2YWKS", __paramE2YWKS);
				var_columnvalues_tbl1.Add("E2PQREG", __paramE2PQREG);
				var_columnvalues_tbl1.Add("E2QREG", __paramE2QREG);
				var_columnvalues_tbl1.Add("E2PQOT", __paramE2PQOT);
				var_columnvalues_tbl1.Add("E2QOT", __paramE2QOT);
				var_columnvalues_tbl1.Add("E2PQOP", __paramE2PQOP);
				var_columnvalues_tbl1.Add("E2QOP", __paramE2QOP);
				var_columnvalues_tbl1.Add("E2PQGRS", __paramE2PQGRS);
				var_columnvalues_tbl1.Add("E2QGRS", __paramE2QGRS);
				var_columnvalues_tbl1.Add("E2PQRGH", __paramE2PQRGH);
				var_columnvalues_tbl1.Add("E2QREGH", __paramE2QREGH);
				var_columnvalues_tbl1.Add("E2PQOTH", __paramE2PQOTH);
				var_columnvalues_tbl1.Add("E2QOTH", __paramE2QOTH);
				var_columnvalues_tbl1.Add("E2PQDAY", __paramE2PQDAY);
				var_columnvalues_tbl1.Add("E2QDAYS", __paramE2QDAYS);
				// Hashtable keeps no insertion order, so the order of these Add calls is not
				// something the bridge can see. What matters is that every column name is present
				// and spelled as in the table, since the keys are compared case-sensitively.
				var_columnvalues_tbl1.Add("E2PQWKS", __paramE2PQWKS);
				var_columnvalues_tbl1.Add("E2QWKS", __paramE2QWKS);
				var_columnvalues_tbl1.Add("E2PMREG", __paramE2PMREG);
				var_columnvalues_tbl1.Add("E2MREG", __paramE2MREG);
				var_columnvalues_tbl1.Add("E2PMOT", __paramE2PMOT);
				var_columnvalues_tbl1.Add("E2MOT", __paramE2MOT);
				var_columnvalues_tbl1.Add("E2PMOP", __paramE2PMOP);
				var_columnvalues_tbl1.Add("E2MOP", __paramE2MOP);
				var_columnvalues_tbl1.Add("E2PMGRS", __paramE2PMGRS);
				var_columnvalues_tbl1.Add("E2MGRS", __paramE2MGRS);
				var_columnvalues_tbl1.Add("E2PMRGH", __paramE2PMRGH);
				var_columnvalues_tbl1.Add("E2MREGH", __paramE2MREGH);
				var_columnvalues_tbl1.Add("E2PMOTH", __paramE2PMOTH);
				var_columnvalues_tbl1.Add("E2MOTH", __paramE2MOTH);
				var_columnvalues_tbl1.Add("E2PMDAY", __paramE2PMDAY);
				var_columnvalues_tbl1.Add("E2MDAYS", __paramE2MDAYS);
				var_columnvalues_tbl1.Add("E2PMWKS", __paramE2PMWKS);
				var_columnvalues_tbl1.Add("E2MWKS", __paramE2MWKS);
				// E2USEFD is the only Boolean among the values; every column after it, from
				// E2CPTAX through E2EYSUB, is a double.
				var_columnvalues_tbl1.Add("E2USEFD", __paramE2USEFD);
				var_columnvalues_tbl1.Add("E2CPTAX", __paramE2CPTAX);
				var_columnvalues_tbl1.Add("E2CYTAX", __paramE2CYTAX);
				var_columnvalues_tbl1.Add("E2CPTXB", __paramE2CPTXB);
				var_columnvalues_tbl1.Add("E2CYTXB", __paramE2CYTXB);
				var_columnvalues_tbl1.Add("E2CPSUB", __paramE2CPSUB);
				var_columnvalues_tbl1.Add("E2CYSUB", __paramE2CYSUB);
				var_columnvalues_tbl1.Add("E2EPTAX", __paramE2EPTAX);
				var_columnvalues_tbl1.Add("E2EYTAX", __paramE2EYTAX);
				var_columnvalues_tbl1.Add("E2EPTXB", __paramE2EPTXB);
				var_columnvalues_tbl1.Add("E2EYTXB", __paramE2EYTXB);
				var_columnvalues_tbl1.Add("E2EPSUB", __paramE2EPSUB);
				var_columnvalues_tbl1.Add("E2EYSUB", __paramE2EYSUB);
				// E2SPSSN, the only unsigned column, ends the list. Its uint type agrees with the
				// UInt32 in the call string, so the parameter admits 0 to 4294967295.
				var_columnvalues_tbl1.Add("E2SPSSN", __paramE2SPSSN);
				// The parameter hashtable repeats every value under its __param name. The
				// condition passed to the insert is empty, so no condition refers to these
				// entries; the update builds the same kind of hashtable, and there its condition
				// does use the original entries.
				Hashtable var_whereparameters_tbl1 = new Hashtable();
				var_whereparameters_tbl1.Add( "__paramEMPID2" , __paramEMPID2);
				var_whereparameters_tbl1.Add( "__paramE2WORK2" , __paramE2WORK2);
				var_whereparameters_tbl1.Add( "__paramE2FSTAT" , __paramE2FSTAT);
				var_whereparameters_tbl1.Add( "__paramE2PEX" , __paramE2PEX);
				var_whereparameters_tbl1.Add( "__paramE2TAXCD" , __paramE2TAXCD);
				var_whereparameters_tbl1.Add( "__paramE2TXCDA" , __paramE2TXCDA);
				var_whereparameters_tbl1.Add( "__paramE2TXCD3" , __paramE2TXCD3);
				var_whereparameters_tbl1.Add( "__paramE2TXDED" , __paramE2TXDED);
				var_whereparameters_tbl1.Add( "__paramE2PERCR" , __paramE2PERCR);
				var_whereparameters_tbl1.Add( "__paramE2PTCDT" , __paramE2PTCDT);
				var_whereparameters_tbl1.Add( "__paramE2PRCR" , __paramE2PRCR);
				var_whereparameters_tbl1.Add( "__paramE2PYREG" , __paramE2PYREG);
				var_whereparameters_tbl1.Add( "__paramE2YREG" , __paramE2YREG);
				var_whereparameters_tbl1.Add( "__paramE2PYOT" , __paramE2PYOT);
				var_whereparameters_tbl1.Add( "__paramE2YOT" , __paramE2YOT);
				var_whereparameters_tbl1.Add( "__paramE2PYOP" , __paramE2PYOP);
				var_whereparameters_tbl1.Add( "__paramE2YOP" , __paramE2YOP);
				var_whereparameters_tbl1.Add( "__paramE2PYGRS" , __paramE2PYGRS);
				var_whereparameters_tbl1.Add( "__paramE2YGRS" , __paramE2YGRS);
				var_whereparameters_tbl1.Add( "__paramE2PYRGH" , __paramE2PYRGH);
				var_whereparameters_tbl1.Add( "__paramE2YREGH" , __paramE2YREGH);
				var_whereparameters_tbl1.Add( "__paramE2PYOTH" , __paramE2PYOTH);
				var_whereparameters_tbl1.Add( "__paramE2YOTH" , __paramE2YOTH);
				// Keys here carry the __param prefix and the column-value keys do not;
				// __paramE2PYDAY and E2PYDAY hold the same boxed short in the two hashtables.
				var_whereparameters_tbl1.Add( "__paramE2PYDAY" , __paramE2PYDAY);
				var_whereparameters_tbl1.Add( "__paramE2YDAYS" , __paramE2YDAYS);
				var_whereparameters_tbl1.Add( "__paramE2PYWKS" , __paramE2PYWKS);
				var_whereparameters_tbl1.Add( "__paramE2YWKS" , __paramE2YWKS);
				var_whereparameters_tbl1.Add( "__paramE2PQREG" , __paramE2PQREG);
				var_whereparameters_tbl1.Add( "__paramE2QREG" , __paramE2QREG);
				var_whereparameters_tbl1.Add( "__paramE2PQOT" , __paramE2PQOT);
				var_whereparameters_tbl1.Add( "__paramE2QOT" , __paramE2QOT);
				var_whereparameters_tbl1.Add( "__paramE2PQOP" , __paramE2PQOP);
				var_whereparameters_tbl1.Add( "__paramE2QOP" , __paramE2QOP);
				var_whereparameters_tbl1.Add( "__paramE2PQGRS" , __paramE2PQGRS);
				var_whereparameters_tbl1.Add( "__paramE2QGRS" , __paramE2QGRS);
				var_whereparameters_tbl1.Add( "__paramE2PQRGH" , __paramE2PQRGH);
				var_whereparameters_tbl1.Add( "__paramE2QREGH" , __paramE2QREGH);
				var_whereparameters_tbl1.Add( "__paramE2PQOTH" , __paramE2PQOTH);
				var_whereparameters_tbl1.Add( "__paramE2QOTH" , __paramE2QOTH);
				var_whereparameters_tbl1.Add( "__paramE2PQDAY" , __paramE2PQDAY);
				var_whereparameters_tbl1.Add( "__paramE2QDAYS" , __paramE2QDAYS);
				var_whereparameters_tbl1.Add( "__paramE2PQWKS" , __paramE2PQWKS);
				var_whereparameters_tbl1.Add( "__paramE2QWKS" , __paramE2QWKS);
				var_whereparameters_tbl1.Add( "__paramE2PMREG" , __paramE2PMREG);
				var_whereparameters_tbl1.Add( "__paramE2MREG" , __paramE2MREG);
				var_whereparameters_tbl1.Add( "__paramE2PMOT" , __paramE2PMOT);
				var_whereparameters_tbl1.Add( "__paramE2MOT" , __paramE2MOT);
				var_whereparameters_tbl1.Add( "__paramE2PMOP" , __paramE2PMOP);
				var_whereparameters_tbl1.Add( "__paramE2MOP" , __paramE2MOP);
				var_whereparameters_tbl1.Add( "__paramE2PMGRS" , __paramE2PMGRS);
				var_whereparameters_tbl1.Add( "__paramE2MGRS" , __paramE2MGRS);
				var_whereparameters_tbl1.Add( "__paramE2PMRGH" , __paramE2PMRGH);
				var_whereparameters_tbl1.Add( "__paramE2MREGH" , __paramE2MREGH);
				// As in the column-value hashtable, each entry is boxed at Add time as its
				// parameter's type, so the short, byte, bool and uint values keep their types here
				// too.
				var_whereparameters_tbl1.Add( "__paramE2PMOTH" , __paramE2PMOTH);
				var_whereparameters_tbl1.Add( "__paramE2MOTH" , __paramE2MOTH);
				var_whereparameters_tbl1.Add( "__paramE2PMDAY" , __paramE2PMDAY);
				var_whereparameters_tbl1.Add( "__paramE2MDAYS" , __paramE2MDAYS);
				var_whereparameters_tbl1.Add( "__paramE2PMWKS" , __paramE2PMWKS);
				var_whereparameters_tbl1.Add( "__paramE2MWKS" , __paramE2MWKS);
				var_whereparameters_tbl1.Add( "__paramE2USEFD" , __paramE2USEFD);
				var_whereparameters_tbl1.Add( "__paramE2CPTAX" , __paramE2CPTAX);
				var_whereparameters_tbl1.Add( "__paramE2CYTAX" , __paramE2CYTAX);
				var_whereparameters_tbl1.Add( "__paramE2CPTXB" , __paramE2CPTXB);
				var_whereparameters_tbl1.Add( "__paramE2CYTXB" , __paramE2CYTXB);
				var_whereparameters_tbl1.Add( "__paramE2CPSUB" , __paramE2CPSUB);
				var_whereparameters_tbl1.Add( "__paramE2CYSUB" , __paramE2CYSUB);
				var_whereparameters_tbl1.Add( "__paramE2EPTAX" , __paramE2EPTAX);
				var_whereparameters_tbl1.Add( "__paramE2EYTAX" , __paramE2EYTAX);
				var_whereparameters_tbl1.Add( "__paramE2EPTXB" , __paramE2EPTXB);
				var_whereparameters_tbl1.Add( "__paramE2EYTXB" , __paramE2EYTXB);
				var_whereparameters_tbl1.Add( "__paramE2EPSUB" , __paramE2EPSUB);
				var_whereparameters_tbl1.Add( "__paramE2EYSUB" , __paramE2EYSUB);
				var_whereparameters_tbl1.Add( "__paramE2SPSSN" , __paramE2SPSSN);
				// recordsaffected starts at 0 and is then overwritten through the out argument of
				// ExecuteNonQuery, so the caller sees the count the bridge reports.
				recordsaffected = 0;
				// The empty result table is handed to the bridge to fill; whether it gains any
				// columns decides the return value.
				DataTable var_Result_tbl1 = new DataTable();
				// QueryType.Insert with an empty condition string asks the bridge to add a row to
				// PRM_MASTER_EMPLOYEE_STATE from the column-value hashtable.
				dbconnection.ExecuteNonQuery("PRM_MASTER_EMPLOYEE_STATE", "", var_whereparameters_tbl1, var_columnvalues_tbl1, QueryType.Insert, var_Result_tbl1, out recordsaffected);
			// A result table that gained no columns becomes null, so callers of every insert and
			// update here have to allow for null. With one column or more, the table itself is
			// returned.
			if (var_Result_tbl1.Columns.Count > 0) return var_Result_tbl1; else return null;

		}

		/// <summary>
		/// The call string pairs each column's Default entry with an Original entry, 146 entries in
		/// all, in the order of the C# parameter pairs. In the source query, the SET list takes the
		/// new values and the WHERE compares every column with its original value.
		/// </summary>
		[StoredProcedureCallAttribute("call tspath://shared/Sage.Data.CRE.Payroll.StoredProcedures.dll;Sage.Data.CRE.Payroll.StoredProcedures;spEmployeeStates_UPDATE [!String:EMPID2:Default:@EMPID2], [!String:EMPID2:Original:@Original_EMPID2], [!String:E2WORK2:Default:@E2WORK2], [!String:E2WORK2:Original:@Original_E2WORK2], [!String:E2FSTAT:Default:@E2FSTAT], [!String:E2FSTAT:Original:@Original_E2FSTAT], [!Byte:E2PEX:Default:@E2PEX], [!Byte:E2PEX:Original:@Original_E2PEX], [!Byte:E2TAXCD:Default:@E2TAXCD], [!Byte:E2TAXCD:Original:@Original_E2TAXCD], [!Byte:E2TXCDA:Default:@E2TXCDA], [!Byte:E2TXCDA:Original:@Original_E2TXCDA], [!String:E2TXCD3:Default:@E2TXCD3], [!String:E2TXCD3:Original:@Original_E2TXCD3], [!Double:E2TXDED:Default:@E2TXDED], [!Double:E2TXDED:Original:@Original_E2TXDED], [!Double:E2PERCR:Default:@E2PERCR], [!Double:E2PERCR:Original:@Original_E2PERCR], [!Double:E2PTCDT:Default:@E2PTCDT], [!Double:E2PTCDT:Original:@Original_E2PTCDT], [!Double:E2PRCR:Default:@E2PRCR], [!Double:E2PRCR:Original:@Original_E2PRCR], [!Double:E2PYREG:Default:@E2PYREG], [!Double:E2PYREG:Original:@Original_E2PYREG], [!Double:E2YREG:Default:@E2YREG], [!Double:E2YREG:Original:@Original_E2YREG], [!Double:E2PYOT:Default:@E2PYOT], [!Double:E2PYOT:Original:@Original_E2PYOT], [!Double:E2YOT:Default:@E2YOT], [!Double:E2YOT:Original:@Original_E2YOT], [!Double:E2PYOP:Default:@E2PYOP], [!Double:E2PYOP:Original:@Original_E2PYOP], [!Double:E2YOP:Default:@E2YOP], [!Double:E2YOP:Original:@Original_E2YOP], [!Double:E2PYGRS:Default:@E2PYGRS], [!Double:E2PYGRS:Original:@Original_E2PYGRS], [!Double:E2YGRS:Default:@E2YGRS], [!Double:E2YGRS:Original:@Original_E2YGRS], [!Double:E2PYRGH:Default:@E2PYRGH], [!Double:E2PYRGH:Original:@Original_E2PYRGH], [!Double:E2YREGH:Default:@E2YREGH], [!Double:E2YREGH:Original:@Original_E2YREGH], [!Double:E2PYOTH:Default:@E2PYOTH], [!Double:E2PYOTH:Original:@Original_E2PYOTH], [!Double:E2YOTH:Default:@E2YOTH], [!Double:E2YOTH:Original:@Original_E2YOTH], [!Int16:E2PYDAY:Default:@E2PYDAY], [!Int16:E2PYDAY:Original:@Original_E2PYDAY], [!Int16:E2YDAYS:Default:@E2YDAYS], [!Int16:E2YDAYS:Original:@Original_E2YDAYS], [!Double:E2PYWKS:Default:@E2PYWKS], [!Double:E2PYWKS:Original:@Original_E2PYWKS], [!Double:E2YWKS:Default:@E2YWKS], [!Double:E2YWKS:Original:@Original_E2YWKS], [!Double:E2PQREG:Default:@E2PQREG], [!Double:E2PQREG:Original:@Original_E2PQREG], [!Double:E2QREG:Default:@E2QREG], [!Double:E2QREG:Original:@Original_E2QREG], [!Double:E2PQOT:Default:@E2PQOT], [!Double:E2PQOT:Original:@Original_E2PQOT], [!Double:E2QOT:Default:@E2QOT], [!Double:E2QOT:Original:@Original_E2QOT], [!Double:E2PQOP:Default:@E2PQOP], [!Double:E2PQOP:Original:@Original_E2PQOP], [!Double:E2QOP:Default:@E2QOP], [!Double:E2QOP:Original:@Original_E2QOP], [!Double:E2PQGRS:Default:@E2PQGRS], [!Double:E2PQGRS:Original:@Original_E2PQGRS], [!Double:E2QGRS:Default:@E2QGRS], [!Double:E2QGRS:Original:@Original_E2QGRS], [!Double:E2PQRGH:Default:@E2PQRGH], [!Double:E2PQRGH:Original:@Original_E2PQRGH], [!Double:E2QREGH:Default:@E2QREGH], [!Double:E2QREGH:Original:@Original_E2QREGH], [!Double:E2PQOTH:Default:@E2PQOTH], [!Double:E2PQOTH:Original:@Original_E2PQOTH], [!Double:E2QOTH:Default:@E2QOTH], [!Double:E2QOTH:Original:@Original_E2QOTH], [!Int16:E2PQDAY:Default:@E2PQDAY], [!Int16:E2PQDAY:Original:@Original_E2PQDAY], [!Int16:E2QDAYS:Default:@E2QDAYS], [!Int16:E2QDAYS:Original:@Original_E2QDAYS], [!Double:E2PQWKS:Default:@E2PQWKS], [!Double:E2PQWKS:Original:@Original_E2PQWKS], [!Double:E2QWKS:Default:@E2QWKS], [!Double:E2QWKS:Original:@Original_E2QWKS], [!Double:E2PMREG:Default:@E2PMREG], [!Double:E2PMREG:Original:@Original_E2PMREG], [!Double:E2MREG:Default:@E2MREG], [!Double:E2MREG:Original:@Original_E2MREG], [!Double:E2PMOT:Default:@E2PMOT], [!Double:E2PMOT:Original:@Original_E2PMOT], [!Double:E2MOT:Default:@E2MOT], [!Double:E2MOT:Original:@Original_E2MOT], [!Double:E2PMOP:Default:@E2PMOP], [!Double:E2PMOP:Original:@Original_E2PMOP], [!Double:E2MOP:Default:@E2MOP], [!Double:E2MOP:Original:@Original_E2MOP], [!Double:E2PMGRS:Default:@E2PMGRS], [!Double:E2PMGRS:Original:@Original_E2PMGRS], [!Double:E2MGRS:Default:@E2MGRS], [!Double:E2MGRS:Original:@Original_E2MGRS], [!Double:E2PMRGH:Default:@E2PMRGH], [!Double:E2PMRGH:Original:@Original_E2PMRGH], [!Double:E2MREGH:Default:@E2MREGH], [!Double:E2MREGH:Original:@Original_E2MREGH], [!Double:E2PMOTH:Default:@E2PMOTH], [!Double:E2PMOTH:Original:@Original_E2PMOTH], [!Double:E2MOTH:Default:@E2MOTH], [!Double:E2MOTH:Original:@Original_E2MOTH], [!Int16:E2PMDAY:Default:@E2PMDAY], [!Int16:E2PMDAY:Original:@Original_E2PMDAY], [!Int16:E2MDAYS:Default:@E2MDAYS], [!Int16:E2MDAYS:Original:@Original_E2MDAYS], [!Double:E2PMWKS:Default:@E2PMWKS], [!Double:E2PMWKS:Original:@Original_E2PMWKS], [!Double:E2MWKS:Default:@E2MWKS], [!Double:E2MWKS:Original:@Original_E2MWKS], [!Boolean:E2USEFD:Default:@E2USEFD], [!Boolean:E2USEFD:Original:@Original_E2USEFD], [!Double:E2CPTAX:Default:@E2CPTAX], [!Double:E2CPTAX:Original:@Original_E2CPTAX], [!Double:E2CYTAX:Default:@E2CYTAX], [!Double:E2CYTAX:Original:@Original_E2CYTAX], [!Double:E2CPTXB:Default:@E2CPTXB], [!Double:E2CPTXB:Original:@Original_E2CPTXB], [!Double:E2CYTXB:Default:@E2CYTXB], [!Double:E2CYTXB:Original:@Original_E2CYTXB], [!Double:E2CPSUB:Default:@E2CPSUB], [!Double:E2CPSUB:Original:@Original_E2CPSUB], [!Double:E2CYSUB:Default:@E2CYSUB], [!Double:E2CYSUB:Original:@Original_E2CYSUB], [!Double:E2EPTAX:Default:@E2EPTAX], [!Double:E2EPTAX:Original:@Original_E2EPTAX], [!Double:E2EYTAX:Default:@E2EYTAX], [!Double:E2EYTAX:Original:@Original_E2EYTAX], [!Double:E2EPTXB:Default:@E2EPTXB], [!Double:E2EPTXB:Original:@Original_E2EPTXB], [!Double:E2EYTXB:Default:@E2EYTXB], [!Double:E2EYTXB:Original:@Original_E2EYTXB], [!Double:E2EPSUB:Default:@E2EPSUB], [!Double:E2EPSUB:Original:@Original_E2EPSUB], [!Double:E2EYSUB:Default:@E2EYSUB], [!Double:E2EYSUB:Original:@Original_E2EYSUB], [!UInt32:E2SPSSN:Default:@E2SPSSN], [!UInt32:E2SPSSN:Original:@Original_E2SPSSN]")]
		[StoredProcedureTableNameAttribute("PRM_MASTER_EMPLOYEE_STATE")]
		[StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spEmployeeStates_UPDATE (@EMPID2 System.String, @Original_EMPID2 System.String, @E2WORK2 System.String, @Original_E2WORK2 System.String, @E2FSTAT System.String, @Original_E2FSTAT System.String, @E2PEX System.Byte, @Original_E2PEX System.Byte, @E2TAXCD System.Byte, @Original_E2TAXCD System.Byte, @E2TXCDA System.Byte, @Original_E2TXCDA System.Byte, @E2TXCD3 System.String, @Original_E2TXCD3 System.String, @E2TXDED System.Double, @Original_E2TXDED System.Double, @E2PERCR System.Double, @Original_E2PERCR System.Double, @E2PTCDT System.Double, @Original_E2PTCDT System.Double, @E2PRCR System.Double, @Original_E2PRCR System.Double, @E2PYREG System.Double, @Original_E2PYREG System.Double, @E2YREG System.Double, @Original_E2YREG System.Double, @E2PYOT System.Double, @Original_E2PYOT System.Double, @E2YOT System.Double, @Original_E2YOT System.Double, @E2PYOP System.Double, @Original_E2PYOP System.Double, @E2YOP System.Double, @Original_E2YOP System.Double, @E2PYGRS System.Double, @Original_E2PYGRS System.Double, @E2YGRS System.Double, @Original_E2YGRS System.Double, @E2PYRGH System.Double, @Original_E2PYRGH System.Double, @E2YREGH System.Double, @Original_E2YREGH System.Double, @E2PYOTH System.Double, @Original_E2PYOTH System.Double, @E2YOTH System.Double, @Original_E2YOTH System.Double, @E2PYDAY System.Int16, @Original_E2PYDAY System.Int16, @E2YDAYS System.Int16, @Original_E2YDAYS System.Int16, @E2PYWKS System.Double, @Original_E2PYWKS System.Double, @E2YWKS System.Double, @Original_E2YWKS System.Double, @E2PQREG System.Double, @Original_E2PQREG System.Double, @E2QREG System.Double, @Original_E2QREG System.Double, @E2PQOT System.Double, @Original_E2PQOT System.Double, @E2QOT System.Double, @Original_E2QOT System.Double, @E2PQOP System.Double, @Original_E2PQOP System.Double, @E2QOP System.Double, @Original_E2QOP System.Double, @E2PQGRS System.Double, @Original_E2PQGRS System.Double, @E2QGRS System.Double, @Original_E2QGRS System.Double, @E2PQRGH System.Double, @Original_E2PQRGH System.Double, @E2QREGH System.Double, @Original_E2QREGH System.Double, @E2PQOTH System.Double, @Original_E2PQOTH System.Double, @E2QOTH System.Double, @Original_E2QOTH System.Double, @E2PQDAY System.Int16, @Original_E2PQDAY System.Int16, @E2QDAYS System.Int16, @Original_E2QDAYS System.Int16, @E2PQWKS System.Double, @Original_E2PQWKS System.Double, @E2QWKS System.Double, @Original_E2QWKS System.Double, @E2PMREG System.Double, @Original_E2PMREG System.Double, @E2MREG System.Double, @Original_E2MREG System.Double, @E2PMOT System.Double, @Original_E2PMOT System.Double, @E2MOT System.Double, @Original_E2MOT System.Double, @E2PMOP System.Double, @Original_E2PMOP System.Double, @E2MOP System.Double, @Original_E2MOP System.Double, @E2PMGRS System.Double, @Original_E2PMGRS System.Double, @E2MGRS System.Double, @Original_E2MGRS System.Double, @E2PMRGH System.Double, @Original_E2PMRGH System.Double, @E2MREGH System.Double, @Original_E2MREGH System.Double, @E2PMOTH System.Double, @Original_E2PMOTH System.Double, @E2MOTH System.Double, @Original_E2MOTH System.Double, @E2PMDAY System.Int16, @Original_E2PMDAY System.Int16, @E2MDAYS System.Int16, @Original_E2MDAYS System.Int16, @E2PMWKS System.Double, @Original_E2PMWKS System.Double, @E2MWKS System.Double, @Original_E2MWKS System.Double, @E2USEFD System.Boolean, @Original_E2USEFD System.Boolean, @E2CPTAX System.Double, @Original_E2CPTAX System.Double, @E2CYTAX System.Double, @Original_E2CYTAX System.Double, @E2CPTXB System.Double, @Original_E2CPTXB System.Double, @E2CYTXB System.Double, @Original_E2CYTXB System.Double, @E2CPSUB System.Double, @Original_E2CPSUB System.Double, @E2CYSUB System.Double, @Original_E2CYSUB System.Double, @E2EPTAX System.Double, @Original_E2EPTAX System.Double, @E2EYTAX System.Double, @Original_E2EYTAX System.Double, @E2EPTXB System.Double, @Original_E2EPTXB System.Double, @E2EYTXB System.Double, @Original_E2EYTXB System.Double, @E2EPSUB System.Double, @Original_E2EPSUB System.Double, @E2EYSUB System.Double, @Original_E2EYSUB System.Double, @E2SPSSN System.UInt32, @Original_E2SPSSN System.UInt32) AS UPDATE PRM_MASTER_EMPLOYEE_STATE SET EMPID2=@EMPID2, E2WORK2=@E2WORK2, E2FSTAT=@E2FSTAT, E2PEX=@E2PEX, E2TAXCD=@E2TAXCD, E2TXCDA=@E2TXCDA, E2TXCD3=@E2TXCD3, E2TXDED=@E2TXDED, E2PERCR=@E2PERCR, E2PTCDT=@E2PTCDT, E2PRCR=@E2PRCR, E2PYREG=@E2PYREG, E2YREG=@E2YREG, E2PYOT=@E2PYOT, E2YOT=@E2YOT, E2PYOP=@E2PYOP, E2YOP=@E2YOP, E2PYGRS=@E2PYGRS, E2YGRS=@E2YGRS, E2PYRGH=@E2PYRGH, E2YREGH=@E2YREGH, E2PYOTH=@E2PYOTH, E2YOTH=@E2YOTH, E2PYDAY=@E2PYDAY, E2YDAYS=@E2YDAYS, E2PYWKS=@E2PYWKS, E2YWKS=@E2YWKS, E2PQREG=@E2PQREG, E2QREG=@E2QREG, E2PQOT=@E2PQOT, E2QOT=@E2QOT, E2PQOP=@E2PQOP, E2QOP=@E2QOP, E2PQGRS=@E2PQGRS, E2QGRS=@E2QGRS, E2PQRGH=@E2PQRGH, E2QREGH=@E2QREGH, E2PQOTH=@E2PQOTH, E2QOTH=@E2QOTH, E2PQDAY=@E2PQDAY, E2QDAYS=@E2QDAYS, E2PQWKS=@E2PQWKS, E2QWKS=@E2QWKS, E2PMREG=@E2PMREG, E2MREG=@E2MREG, E2PMOT=@E2PMOT, E2MOT=@E2MOT, E2PMOP=@E2PMOP, E2MOP=@E2MOP, E2PMGRS=@E2PMGRS, E2MGRS=@E2MGRS, E2PMRGH=@E2PMRGH, E2MREGH=@E2MREGH, E2PMOTH=@E2PMOTH, E2MOTH=@E2MOTH, E2PMDAY=@E2PMDAY, E2MDAYS=@E2MDAYS, E2PMWKS=@E2PMWKS, E2MWKS=@E2MWKS, E2USEFD=@E2USEFD, E2CPTAX=@E2CPTAX, E2CYTAX=@E2CYTAX, E2CPTXB=@E2CPTXB, E2CYTXB=@E2CYTXB, E2CPSUB=@E2CPSUB, E2CYSUB=@E2CYSUB, E2EPTAX=@E2EPTAX, E2EYTAX=@E2EYTAX, E2EPTXB=@E2EPTXB, E2EYTXB=@E2EYTXB, E2EPSUB=@E2EPSUB, E2EYSUB=@E2EYSUB, E2SPSSN=@E2SPSSN WHERE EMPID2=@Original_EMPID2 and E2WORK2=@Original_E2WORK2 and E2FSTAT=@Original_E2FSTAT and E2PEX=@Original_E2PEX and E2TAXCD=@Original_E2TAXCD and E2TXCDA=@Original_E2TXCDA and E2TXCD3=@Original_E2TXCD3 and E2TXDED=@Original_E2TXDED and E2PERCR=@Original_E2PERCR and E2PTCDT=@Original_E2PTCDT and E2PRCR=@Original_E2PRCR and E2PYREG=@Original_E2PYREG and E2YREG=@Original_E2YREG and E2PYOT=@Original_E2PYOT and E2YOT=@Original_E2YOT and E2PYOP=@Original_E2PYOP and E2YOP=@Original_E2YOP and E2PYGRS=@Original_E2PYGRS and E2YGRS=@Original_E2YGRS and E2PYRGH=@Original_E2PYRGH and E2YREGH=@Original_E2YREGH and E2PYOTH=@Original_E2PYOTH and E2YOTH=@Original_E2YOTH and E2PYDAY=@Original_E2PYDAY and E2YDAYS=@Original_E2YDAYS and E2PYWKS=@Original_E2PYWKS and E2YWKS=@Original_E2YWKS and E2PQREG=@Original_E2PQREG and E2QREG=@Original_E2QREG and E2PQOT=@Original_E2PQOT and E2QOT=@Original_E2QOT and E2PQOP=@Original_E2PQOP and E2QOP=@Original_E2QOP and E2PQGRS=@Original_E2PQGRS and E2QGRS=@Original_E2QGRS and E2PQRGH=@Original_E2PQRGH and E2QREGH=@Original_E2QREGH and E2PQOTH=@Original_E2PQOTH and E2QOTH=@Original_E2QOTH and E2PQDAY=@Original_E2PQDAY and E2QDAYS=@Original_E2QDAYS and E2PQWKS=@Original_E2PQWKS and E2QWKS=@Original_E2QWKS and E2PMREG=@Original_E2PMREG and E2MREG=@Original_E2MREG and E2PMOT=@Original_E2PMOT and E2MOT=@Original_E2MOT and E2PMOP=@Original_E2PMOP and E2MOP=@Original_E2MOP and E2PMGRS=@Original_E2PMGRS and E2MGRS=@Original_E2MGRS and E2PMRGH=@Original_E2PMRGH and E2MREGH=@Original_E2MREGH and E2PMOTH=@Original_E2PMOTH and E2MOTH=@Original_E2MOTH and E2PMDAY=@Original_E2PMDAY and E2MDAYS=@Original_E2MDAYS and E2PMWKS=@Original_E2PMWKS and E2MWKS=@Original_E2MWKS and E2USEFD=@Original_E2USEFD and E2CPTAX=@Original_E2CPTAX and E2CYTAX=@Original_E2CYTAX and E2CPTXB=@Original_E2CPTXB and E2CYTXB=@Original_E2CYTXB and E2CPSUB=@Original_E2CPSUB and E2CYSUB=@Original_E2CYSUB and E2EPTAX=@Original_E2EPTAX and E2EYTAX=@Original_E2EYTAX and E2EPTXB=@Original_E2EPTXB and E2EYTXB=@Original_E2EYTXB and E2EPSUB=@Original_E2EPSUB and E2EYSUB=@Original_E2EYSUB and E2SPSSN=@Original_E2SPSSN")]
		[StoredProcedureAliasInformationAttribute(new string[] { }, new string[] { }, new string[] { "PRM_MASTER_EMPLOYEE_STATE"}, new string[] { "PRM_MASTER_EMPLOYEE_STATE"})]
		public static 	DataTable   spEmployeeStates_UPDATE  (
				string __paramEMPID2,
				string __paramOriginal_EMPID2,
				string __paramE2WORK2,
				string __paramOriginal_E2WORK2,
				string __paramE2FSTAT,
				string __paramOriginal_E2FSTAT,
				byte __paramE2PEX,
				byte __paramOriginal_E2PEX,
				byte __paramE2TAXCD,
				byte __paramOriginal_E2TAXCD,
				byte __paramE2TXCDA,
				byte __paramOriginal_E2TXCDA,
				string __paramE2TXCD3,
				string __paramOriginal_E2TXCD3,
				double __paramE2TXDED,
				double __paramOriginal_E2TXDED,
				double __paramE2PERCR,
				double __paramOriginal_E2PERCR,
				double __paramE2PTCDT,
				double __paramOriginal_E2PTCDT,
				double __paramE2PRCR,
				double __paramOriginal_E2PRCR,
				double __paramE2PYREG,
				double __paramOriginal_E2PYREG,
				double __paramE2YREG,
				double __paramOriginal_E2YREG,
				double __paramE2PYOT,
				double __paramOriginal_E2PYOT,
				double __paramE2YOT,
				double __paramOriginal_E2YOT,
				double __paramE2PYOP,
				double __paramOriginal_E2PYOP,
				double __paramE2YOP,
				double __paramOriginal_E2YOP,
				double __paramE2PYGRS,
				double __paramOriginal_E2PYGRS,
				double __paramE2YGRS,
				double __paramOriginal_E2YGRS,
				double __paramE2PYRGH,
				double __paramOriginal_E2PYRGH,
				double __paramE2YREGH,
				double __paramOriginal_E2YREGH,
				double __paramE2PYOTH,
				double __paramOriginal_E2PYOTH,
				double __paramE2YOTH,
				double __paramOriginal_E2YOTH,
				short __paramE2PYDAY,
				short __paramOriginal_E2PYDAY,
				short __paramE2YDAYS,
				short __paramOriginal_E2YDAYS,
				double __paramE2PYWKS,
				double __paramOriginal_E2PYWKS,
				double __paramE2YWKS,
				double __paramOriginal_E2YWKS,
				double __paramE2PQREG,
				double __paramOriginal_E2PQREG,
				double __paramE2QREG,
				double __paramOriginal_E2QREG,
				double __paramE2PQOT,
				double __paramOriginal_E2PQOT,
				double __paramE2QOT,
				double __paramOriginal_E2QOT,
				double __paramE2PQOP,
				double __paramOriginal_E2PQOP,
				double __paramE2QOP,
				double __paramOriginal_E2QOP,
				double __paramE2PQGRS,
				double __paramOriginal_E2PQGRS,
				double __paramE2QGRS,
				double __paramOriginal_E2QGRS,
				double __paramE2PQRGH,
				double __paramOriginal_E2PQRGH,
				double __paramE2QREGH,
				double __paramOriginal_E2QREGH,
				double __paramE2PQOTH,
				double __paramOriginal_E2PQOTH,
				double __paramE2QOTH,
				double __paramOriginal_E2QOTH,
				short __paramE2PQDAY,
				short __paramOriginal_E2PQDAY,
				short __paramE2QDAYS,
				short __paramOriginal_E2QDAYS,
				double __paramE2PQWKS,
				double __paramOriginal_E2PQWKS,
				double __paramE2QWKS,
				double __paramOriginal_E2QWKS,
				double __paramE2PMREG,
				double __paramOriginal_E2PMREG,
				double __paramE2MREG,
				double __paramOriginal_E2MREG,
				double __paramE2PMOT,
				double __paramOriginal_E2PMOT,
				double __paramE2MOT,
				double __paramOriginal_E2MOT,
				double __paramE2PMOP,
				double __paramOriginal_E2PMOP,
				double __paramE2MOP,
				double __paramOriginal_E2MOP,
				double __paramE2PMGRS,
				double __paramOriginal_E2PMGRS,
				double __paramE2MGRS,
				double __paramOriginal_E2MGRS,
				double __paramE2PMRGH,
				double __paramOriginal_E2PMRGH,
				double __paramE2MREGH,
				double __paramOriginal_E2MREGH,
				double __paramE2PMOTH,
				double __paramOriginal_E2PMOTH,
				double __paramE2MOTH,
				double __paramOriginal_E2MOTH,
				short __paramE2PMDAY,
				short __paramOriginal_E2PMDAY,
				short __paramE2MDAYS,
				short __paramOriginal_E2MDAYS,
				double __paramE2PMWKS,
				double __paramOriginal_E2PMWKS,
				double __paramE2MWKS,
				double __paramOriginal_E2MWKS,
				bool __paramE2USEFD,
				bool __paramOriginal_E2USEFD,
				double __paramE2CPTAX,
				double __paramOriginal_E2CPTAX,
				double __paramE2CYTAX,
				double __paramOriginal_E2CYTAX,
				double __paramE2CPTXB,
				double __paramOriginal_E2CPTXB,
				double __paramE2CYTXB,
				double __paramOriginal_E2CYTXB,
				double __paramE2CPSUB,
				double __paramOriginal_E2CPSUB,
				double __paramE2CYSUB,
				double __paramOriginal_E2CYSUB,
				double __paramE2EPTAX,
				double __paramOriginal_E2EPTAX,
				double __paramE2EYTAX,
				double __paramOriginal_E2EYTAX,
				double __paramE2EPTXB,
				double __paramOriginal_E2EPTXB,
				double __paramE2EYTXB,
				double __paramOriginal_E2EYTXB,
				double __paramE2EPSUB,
				double __paramOriginal_E2EPSUB,
				double __paramE2EYSUB,
				double __paramOriginal_E2EYSUB,
				uint __paramE2SPSSN,
				uint __paramOriginal_E2SPSSN,
			/* Database Bridge to use to execute this SP */
			IDataBridge dbconnection,
			out int recordsaffected
		)
		{

			if (dbconnection == null)
			{ throw new StoredProcedureException("Bad Connection"); }
				// The column-value hashtable gets only the 73 new values, keyed by bare column
				// name. The originals go only into the parameter hashtable, where the condition
				// reads them.
				Hashtable var_columnvalues_tbl1 = new Hashtable();
				// EMPID2 is among the values set, so an update can move a state record to another
				// employee id while the condition still finds the record by its original EMPID2.
				var_columnvalues_tbl1.Add("EMPID2", __paramEMPID2);
				var_columnvalues_tbl1.Add("E2WORK2", __paramE2WORK2);
				var_columnvalues_tbl1.Add("E2FSTAT", __paramE2FSTAT);
				var_columnvalues_tbl1.Add("E2PEX", __paramE2PEX);
				var_columnvalues_tbl1.Add("E2TAXCD", __paramE2TAXCD);
				var_columnvalues_tbl1.Add("E2TXCDA", __paramE2TXCDA);
				var_columnvalues_tbl1.Add("E2TXCD3", __paramE2TXCD3);
				var_columnvalues_tbl1.Add("E2TXDED", __paramE2TXDED);
				var_columnvalues_tbl1.Add("E2PERCR", __paramE2PERCR);
				var_columnvalues_tbl1.Add("E2PTCDT", __paramE2PTCDT);
				var_columnvalues_tbl1.Add("E2PRCR", __paramE2PRCR);
				// Double values are written as given and, in the condition, matched against their
				// originals by equality, so a caller has to pass back the exact double it read.
				// For example, a value computed as 0.1 + 0.2 is 0.30000000000000004 and does not
				// equal a stored 0.3.
				var_columnvalues_tbl1.Add("E2PYREG", __paramE2PYREG);
				var_columnvalues_tbl1.Add("E2YREG", __paramE2YREG);
				var_columnvalues_tbl1.Add("E2PYOT", __paramE2PYOT);
				var_columnvalues_tbl1.Add("E2YOT", __paramE2YOT);
				var_columnvalues_tbl1.Add("E2PYOP", __paramE2PYOP);
				var_columnvalues_tbl1.Add("E2YOP", __paramE2YOP);
				var_columnvalues_tbl1.Add("E2PYGRS", __paramE2PYGRS);
				var_columnvalues_tbl1.Add("E2YGRS", __paramE2YGRS);
				var_columnvalues_tbl1.Add("E2PYRGH", __paramE2PYRGH);
				var_columnvalues_tbl1.Add("E2YREGH", __paramE2YREGH);
				var_columnvalues_tbl1.Add("E2PYOTH", __paramE2PYOTH);
				var_columnvalues_tbl1.Add("E2YOTH", __paramE2YOTH);
				var_columnvalues_tbl1.Add("E2PYDAY", __paramE2PYDAY);
				var_columnvalues_tbl1.Add("E2YDAYS", __paramE2YDAYS);
				var_columnvalues_tbl1.Add("E2PYWKS", __paramE2PYWKS);
				var_columnvalues_tbl1.Add("E2YWKS", __paramE2YWKS);
				var_columnvalues_tbl1.Add("E2PQREG", __paramE2PQREG);
				var_columnvalues_tbl1.Add("E2QREG", __paramE2QREG);
				var_columnvalues_tbl1.Add("E2PQOT", __paramE2PQOT);
				var_columnvalues_tbl1.Add("E2QOT", __paramE2QOT);
				var_columnvalues_tbl1.Add("E2PQOP", __paramE2PQOP);
				var_columnvalues_tbl1.Add("E2QOP", __paramE2QOP);
				var_columnvalues_tbl1.Add("E2PQGRS", __paramE2PQGRS);
				var_columnvalues_tbl1.Add("E2QGRS", __paramE2QGRS);
				var_columnvalues_tbl1.Add("E2PQRGH", __paramE2PQRGH);
				var_columnvalues_tbl1.Add("E2QREGH", __paramE2QREGH);
				var_columnvalues_tbl1.Add("E2PQOTH", __paramE2PQOTH);
				var_columnvalues_tbl1.Add("E2QOTH", __paramE2QOTH);
				var_columnvalues_tbl1.Add("E2PQDAY", __paramE2PQDAY);
				var_columnvalues_tbl1.Add("E2QDAYS", __paramE2QDAYS);
				var_columnvalues_tbl1.Add("E2PQWKS", __paramE2PQWKS);
				var_columnvalues_tbl1.Add("E2QWKS", __paramE2QWKS);
				var_columnvalues_tbl1.Add("E2PMREG", __paramE2PMREG);
				var_columnvalues_tbl1.Add("E2MREG", __paramE2MREG);
				var_columnvalues_tbl1.Add("E2PMOT", __paramE2PMOT);
				var_columnvalues_tbl1.Add("E2MOT", __paramE2MOT);
				var_columnvalues_tbl1.Add("E2PMOP", __paramE2PMOP);
				var_columnvalues_tbl1.Add("E2MOP", __paramE2MOP);
				var_columnvalues_tbl1.Add("E2PMGRS", __paramE2PMGRS);
				var_columnvalues_tbl1.Add("E2MGRS", __paramE2MGRS);
				var_columnvalues_tbl1.Add("E2PMRGH", __paramE2PMRGH);
				var_columnvalues_tbl1.Add("E2MREGH", __paramE2MREGH);
				var_columnvalues_tbl1.Add("E2PMOTH", __paramE2PMOTH);
				var_columnvalues_tbl1.Add("E2MOTH", __paramE2MOTH);
				var_columnvalues_tbl1.Add("E2PMDAY", __paramE2PMDAY);
				var_columnvalues_tbl1.Add("E2MDAYS", __paramE2MDAYS);
				var_columnvalues_tbl1.Add("E2PMWKS", __paramE2PMWKS);
				var_columnvalues_tbl1.Add("E2MWKS", __paramE2MWKS);
				// E2USEFD goes in here as a bool and its original goes into the parameter
				// hashtable as a bool, the types both halves of its call-string pair declare.
				var_columnvalues_tbl1.Add("E2USEFD", __paramE2USEFD);
				var_columnvalues_tbl1.Add("E2CPTAX", __paramE2CPTAX);
				var_columnvalues_tbl1.Add("E2CYTAX", __paramE2CYTAX);
				var_columnvalues_tbl1.Add("E2CPTXB", __paramE2CPTXB);
				var_columnvalues_tbl1.Add("E2CYTXB", __paramE2CYTXB);
				var_columnvalues_tbl1.Add("E2CPSUB", __paramE2CPSUB);
				var_columnvalues_tbl1.Add("E2CYSUB", __paramE2CYSUB);
				var_columnvalues_tbl1.Add("E2EPTAX", __paramE2EPTAX);
				var_columnvalues_tbl1.Add("E2EYTAX", __paramE2EYTAX);
				var_columnvalues_tbl1.Add("E2EPTXB", __paramE2EPTXB);
				var_columnvalues_tbl1.Add("E2EYTXB", __paramE2EYTXB);
				var_columnvalues_tbl1.Add("E2EPSUB", __paramE2EPSUB);
				var_columnvalues_tbl1.Add("E2EYSUB", __paramE2EYSUB);
				var_columnvalues_tbl1.Add("E2SPSSN", __paramE2SPSSN);
				// The parameter hashtable holds 146 entries: each column's new value under __param
				// and its original under __paramOriginal_. Only the original keys are named in the
				// condition; the new values reach the row through the column-value hashtable.
				Hashtable var_whereparameters_tbl1 = new Hashtable();
				var_whereparameters_tbl1.Add( "__paramEMPID2" , __paramEMPID2);
				// Original keys put Original_ after __param, the form the condition text uses, so
				// the original of EMPID2 is looked up as __paramOriginal_EMPID2.
				var_whereparameters_tbl1.Add( "__paramOriginal_EMPID2" , __paramOriginal_EMPID2);
				var_whereparameters_tbl1.Add( "__paramE2WORK2" , __paramE2WORK2);
				var_whereparameters_tbl1.Add( "__paramOriginal_E2WORK2" , __paramOriginal_E2WORK2);
				var_whereparameters_tbl1.Add( "__paramE2FSTAT" , __paramE2FSTAT);
				var_whereparameters_tbl1.Add( "__paramOriginal_E2FSTAT" , __paramOriginal_E2FSTAT);
				var_whereparameters_tbl1.Add( "__paramE2PEX" , __paramE2PEX);
				var_whereparameters_tbl1.Add( "__paramOriginal_E2PEX" , __paramOriginal_E2PEX);
				var_whereparameters_tbl1.Add( "__paramE2TAXCD" , __paramE2TAXCD);
				var_whereparameters_tbl1.Add( "__paramOriginal_E2TAXCD" , __paramOriginal_E2TAXCD);
				var_whereparameters_tbl1.Add( "__paramE2TXCDA" , __paramE2TXCDA);
				var_whereparameters_tbl1.Add( "__paramOriginal_E2TXCDA" , __paramOriginal_E2TXCDA);
				var_whereparameters_tbl1.Add( "__paramE2TXCD3" , __paramE2TXCD3);
				var_whereparameters_tbl1.Add( "__paramOriginal_E2TXCD3" , __paramOriginal_E2TXCD3);
				var_whereparameters_tbl1.Add( "__paramE2TXDED" , __paramE2TXDED);
				var_whereparameters_tbl1.Add( "__paramOriginal_E2TXDED" , __paramOriginal_E2TXDED);
				var_whereparameters_tbl1.Add( "__paramE2PERCR" , __paramE2PERCR);
				var_whereparameters_tbl1.Add( "__paramOriginal_E2PERCR" , __paramOriginal_E2PERCR);
				var_whereparameters_tbl1.Add( "__paramE2PTCDT" , __paramE2PTCDT);
				var_whereparameters_tbl1.Add( "__paramOriginal_E2PTCDT" , __paramOriginal_E2PTCDT);
				var_whereparameters_tbl1.Add( "__paramE2PRCR" , __paramE2PRCR);
				var_whereparameters_tbl1.Add( "__paramOriginal_E2PRCR" , __paramOriginal_E2PRCR);
				var_whereparameters_tbl1.Add( "__paramE2PYREG" , __paramE2PYREG);
				var_whereparameters_tbl1.Add( "__paramOriginal_E2PYREG" , __paramOriginal_E2PYREG);
				var_whereparameters_tbl1.Add( "__paramE2YREG" , __paramE2YREG);
				// Every original takes part in the match, so a record changed by anyone since it
				// was read no longer meets the condition. If E2YREG was 100 when read and is 120
				// now, passing 100 as its original matches no row and nothing is updated.
				var_whereparameters_tbl1.Add( "__paramOriginal_E2YREG" , __paramOriginal_E2YREG);
				var_whereparameters_tbl1.Add( "__paramE2PYOT" , __paramE2PYOT);
				var_whereparameters_tbl1.Add( "__paramOriginal_E2PYOT" , __paramOriginal_E2PYOT);
				var_whereparameters_tbl1.Add( "__paramE2YOT" , __paramE2YOT);
				var_whereparameters_tbl1.Add( "__paramOriginal_E2YOT" , __paramOriginal_E2YOT);
				var_whereparameters_tbl1.Add( "__paramE2PYOP" , __paramE2PYOP);
				var_whereparameters_tbl1.Add( "__paramOriginal_E2PYOP" , __paramOriginal_E2PYOP);
				var_whereparameters_tbl1.Add( "__paramE2YOP" , __paramE2YOP);
				var_whereparameters_tbl1.Add( "__paramOriginal_E2YOP" , __paramOriginal_E2YOP);
				var_whereparameters_tbl1.Add( "__paramE2PYGRS" , __paramE2PYGRS);
				var_whereparameters_tbl1.Add( "__paramOriginal_E2PYGRS" , __paramOriginal_E2PYGRS);
				var_whereparameters_tbl1.Add( "__paramE2YGRS" , __paramE2YGRS);
				var_whereparameters_tbl1.Add( "__paramOriginal_E2YGRS" , __paramOriginal_E2YGRS);
				var_whereparameters_tbl1.Add( "__paramE2PYRGH" , __paramE2PYRGH);
				var_whereparameters_tbl1.Add( "__paramOriginal_E2PYRGH" , __paramOriginal_E2PYRGH);
				var_whereparameters_tbl1.Add( "__paramE2YREGH" , __paramE2YREGH);
				var_whereparameters_tbl1.Add( "__paramOriginal_E2YREGH" , __paramOriginal_E2YREGH);
				var_whereparameters_tbl1.Add( "__paramE2PYOTH" , __paramE2PYOTH);
				var_whereparameters_tbl1.Add( "__paramOriginal_E2PYOTH" , __paramOriginal_E2PYOTH);
				var_whereparameters_tbl1.Add( "__paramE2YOTH" , __paramE2YOTH);
				var_whereparameters_tbl1.Add( "__paramOriginal_E2YOTH" , __paramOriginal_E2YOTH);
				var_whereparameters_tbl1.Add( "__paramE2PYDAY" , __paramE2PYDAY);
				var_whereparameters_tbl1.Add( "__paramOriginal_E2PYDAY" , __paramOriginal_E2PYDAY);
				var_whereparameters_tbl1.Add( "__paramE2YDAYS" , __paramE2YDAYS);
				// Short originals such as E2YDAYS are boxed as Int16, like their new values,
				// matching the Int16 that both halves of the call-string pair declare.
				var_whereparameters_tbl1.Add( "__paramOriginal_E2YDAYS" , __paramOriginal_E2YDAYS);
				var_whereparameters_tbl1.Add( "__paramE2PYWKS" , __paramE2PYWKS);
				var_whereparameters_tbl1.Add( "__paramOriginal_E2PYWKS" , __paramOriginal_E2PYWKS);
				var_whereparameters_tbl1.Add( "__paramE2YWKS" , __paramE2YWKS);
				var_whereparameters_tbl1.Add( "__paramOriginal_E2YWKS" , __paramOriginal_E2YWKS);
				var_whereparameters_tbl1.Add( "__paramE2PQREG" , __paramE2PQREG);
				var_whereparameters_tbl1.Add( "__paramOriginal_E2PQREG" , __paramOriginal_E2PQREG);
				var_whereparameters_tbl1.Add( "__paramE2QREG" , __paramE2QREG);
				var_whereparameters_tbl1.Add( "__paramOriginal_E2QREG" , __paramOriginal_E2QREG);
				var_whereparameters_tbl1.Add( "__paramE2PQOT" , __paramE2PQOT);
				var_whereparameters_tbl1.Add( "__paramOriginal_E2PQOT" , __paramOriginal_E2PQOT);
				var_whereparameters_tbl1.Add( "__paramE2QOT" , __paramE2QOT);
				var_whereparameters_tbl1.Add( "__paramOriginal_E2QOT" , __paramOriginal_E2QOT);
				var_whereparameters_tbl1.Add( "__paramE2PQOP" , __paramE2PQOP);
				var_whereparameters_tbl1.Add( "__paramOriginal_E2PQOP" , __paramOriginal_E2PQOP);
				var_whereparameters_tbl1.Add( "__paramE2QOP" , __paramE2QOP);
				var_whereparameters_tbl1.Add( "__paramOriginal_E2QOP" , __paramOriginal_E2QOP);
				var_whereparameters_tbl1.Add( "__paramE2PQGRS" , __paramE2PQGRS);
				var_whereparameters_tbl1.Add( "__paramOriginal_E2PQGRS" , __paramOriginal_E2PQGRS);
				var_whereparameters_tbl1.Add( "__paramE2QGRS" , __paramE2QGRS);
				var_whereparameters_tbl1.Add( "__paramOriginal_E2QGRS" , __paramOriginal_E2QGRS);
				var_whereparameters_tbl1.Add( "__paramE2PQRGH" , __paramE2PQRGH);
				var_whereparameters_tbl1.Add( "__paramOriginal_E2PQRGH" , __paramOriginal_E2PQRGH);
				var_whereparameters_tbl1.Add( "__paramE2QREGH" , __paramE2QREGH);
				var_whereparameters_tbl1.Add( "__paramOriginal_E2QREGH" , __paramOriginal_E2QREGH);
				var_whereparameters_tbl1.Add( "__paramE2PQOTH" , __paramE2PQOTH);
				var_whereparameters_tbl1.Add( "__paramOriginal_E2PQOTH" , __paramOriginal_E2PQOTH);
				var_whereparameters_tbl1.Add( "__paramE2QOTH" , __paramE2QOTH);
				var_whereparameters_tbl1.Add( "__paramOriginal_E2QOTH" , __paramOriginal_E2QOTH);
				var_whereparameters_tbl1.Add( "__paramE2PQDAY" , __paramE2PQDAY);
				// Under IEEE comparison NaN equals nothing, so a NaN passed as any double
				// original, such as this one, matches no row.
				var_whereparameters_tbl1.Add( "__paramOriginal_E2PQDAY" , __paramOriginal_E2PQDAY);
				var_whereparameters_tbl1.Add( "__paramE2QDAYS" , __paramE2QDAYS);
				var_whereparameters_tbl1.Add( "__paramOriginal_E2QDAYS" , __paramOriginal_E2QDAYS);
				var_whereparameters_tbl1.Add( "__paramE2PQWKS" , __paramE2PQWKS);
				var_whereparameters_tbl1.Add( "__paramOriginal_E2PQWKS" , __paramOriginal_E2PQWKS);
				var_whereparameters_tbl1.Add( "__paramE2QWKS" , __paramE2QWKS);
				var_whereparameters_tbl1.Add( "__paramOriginal_E2QWKS" , __paramOriginal_E2QWKS);
				var_whereparameters_tbl1.Add( "__paramE2PMREG" , __paramE2PMREG);
				var_whereparameters_tbl1.Add( "__paramOriginal_E2PMREG" , __paramOriginal_E2PMREG);
				var_whereparameters_tbl1.Add( "__paramE2MREG" , __paramE2MREG);
				var_whereparameters_tbl1.Add( "__paramOriginal_E2MREG" , __paramOriginal_E2MREG);
				var_whereparameters_tbl1.Add( "__paramE2PMOT" , __paramE2PMOT);
				var_whereparameters_tbl1.Add( "__paramOriginal_E2PMOT" , __paramOriginal_E2PMOT);
				var_whereparameters_tbl1.Add( "__paramE2MOT" , __paramE2MOT);
				var_whereparameters_tbl1.Add( "__paramOriginal_E2MOT" , __paramOriginal_E2MOT);
				var_whereparameters_tbl1.Add( "__paramE2PMOP" , __paramE2PMOP);
				var_whereparameters_tbl1.Add( "__paramOriginal_E2PMOP" , __paramOriginal_E2PMOP);
				var_whereparameters_tbl1.Add( "__paramE2MOP" , __paramE2MOP);
				var_whereparameters_tbl1.Add( "__paramOriginal_E2MOP" , __paramOriginal_E2MOP);
				var_whereparameters_tbl1.Add( "__paramE2PMGRS" , __paramE2PMGRS);
				var_whereparameters_tbl1.Add( "__paramOriginal_E2PMGRS" , __paramOriginal_E2PMGRS);
				var_whereparameters_tbl1.Add( "__paramE2MGRS" , __paramE2MGRS);
				var_whereparameters_tbl1.Add( "__paramOriginal_E2MGRS" , __paramOriginal_E2MGRS);
				var_whereparameters_tbl1.Add( "__paramE2PMRGH" , __paramE2PMRGH);
				var_whereparameters_tbl1.Add( "__paramOriginal_E2PMRGH" , __paramOriginal_E2PMRGH);
				var_whereparameters_tbl1.Add( "__paramE2MREGH" , __paramE2MREGH);
				var_whereparameters_tbl1.Add( "__paramOriginal_E2MREGH" , __paramOriginal_E2MREGH);
				var_whereparameters_tbl1.Add( "__paramE2PMOTH" , __paramE2PMOTH);
				var_whereparameters_tbl1.Add( "__paramOriginal_E2PMOTH" , __paramOriginal_E2PMOTH);
				var_whereparameters_tbl1.Add( "__paramE2MOTH" , __paramE2MOTH);
				var_whereparameters_tbl1.Add( "__paramOriginal_E2MOTH" , __paramOriginal_E2MOTH);
				var_whereparameters_tbl1.Add( "__paramE2PMDAY" , __paramE2PMDAY);
				var_whereparameters_tbl1.Add( "__paramOriginal_E2PMDAY" , __paramOriginal_E2PMDAY);
				var_whereparameters_tbl1.Add( "__paramE2MDAYS" , __paramE2MDAYS);
				var_whereparameters_tbl1.Add( "__paramOriginal_E2MDAYS" , __paramOriginal_E2MDAYS);
				var_whereparameters_tbl1.Add( "__paramE2PMWKS" , __paramE2PMWKS);
				var_whereparameters_tbl1.Add( "__paramOriginal_E2PMWKS" , __paramOriginal_E2PMWKS);
				var_whereparameters_tbl1.Add( "__paramE2MWKS" , __paramE2MWKS);
				var_whereparameters_tbl1.Add( "__paramOriginal_E2MWKS" , __paramOriginal_E2MWKS);
				var_whereparameters_tbl1.Add( "__paramE2USEFD" , __paramE2USEFD);
				// A Boolean original takes part in the match like the rest, so an E2USEFD flipped
				// since the read is enough to keep the record from being found.
				var_whereparameters_tbl1.Add( "__paramOriginal_E2USEFD" , __paramOriginal_E2USEFD);
				var_whereparameters_tbl1.Add( "__paramE2CPTAX" , __paramE2CPTAX);
				var_whereparameters_tbl1.Add( "__paramOriginal_E2CPTAX" , __paramOriginal_E2CPTAX);
				var_whereparameters_tbl1.Add( "__paramE2CYTAX" , __paramE2CYTAX);
				var_whereparameters_tbl1.Add( "__paramOriginal_E2CYTAX" , __paramOriginal_E2CYTAX);
				var_whereparameters_tbl1.Add( "__paramE2CPTXB" , __paramE2CPTXB);
				var_whereparameters_tbl1.Add( "__paramOriginal_E2CPTXB" , __paramOriginal_E2CPTXB);
				var_whereparameters_tbl1.Add( "__paramE2CYTXB" , __paramE2CYTXB);
				var_whereparameters_tbl1.Add( "__paramOriginal_E2CYTXB" , __paramOriginal_E2CYTXB);
				var_whereparameters_tbl1.Add( "__paramE2CPSUB" , __paramE2CPSUB);
				var_whereparameters_tbl1.Add( "__paramOriginal_E2CPSUB" , __paramOriginal_E2CPSUB);
				var_whereparameters_tbl1.Add( "__paramE2CYSUB" , __paramE2CYSUB);
				var_whereparameters_tbl1.Add( "__paramOriginal_E2CYSUB" , __paramOriginal_E2CYSUB);
				var_whereparameters_tbl1.Add( "__paramE2EPTAX" , __paramE2EPTAX);
				var_whereparameters_tbl1.Add( "__paramOriginal_E2EPTAX" , __paramOriginal_E2EPTAX);
				var_whereparameters_tbl1.Add( "__paramE2EYTAX" , __paramE2EYTAX);
				var_whereparameters_tbl1.Add( "__paramOriginal_E2EYTAX" , __paramOriginal_E2EYTAX);
				var_whereparameters_tbl1.Add( "__paramE2EPTXB" , __paramE2EPTXB);
				var_whereparameters_tbl1.Add( "__paramOriginal_E2EPTXB" , __paramOriginal_E2EPTXB);
				var_whereparameters_tbl1.Add( "__paramE2EYTXB" , __paramE2EYTXB);
				var_whereparameters_tbl1.Add( "__paramOriginal_E2EYTXB" , __paramOriginal_E2EYTXB);
				var_whereparameters_tbl1.Add( "__paramE2EPSUB" , __paramE2EPSUB);
				var_whereparameters_tbl1.Add( "__paramOriginal_E2EPSUB" , __paramOriginal_E2EPSUB);
				var_whereparameters_tbl1.Add( "__paramE2EYSUB" , __paramE2EYSUB);
				var_whereparameters_tbl1.Add( "__paramOriginal_E2EYSUB" , __paramOriginal_E2EYSUB);
				var_whereparameters_tbl1.Add( "__paramE2SPSSN" , __paramE2SPSSN);
				var_whereparameters_tbl1.Add( "__paramOriginal_E2SPSSN" , __paramOriginal_E2SPSSN);
				// recordsaffected starts at 0 and is overwritten by the bridge through the out
				// argument; it is the value a caller has for telling whether the condition found
				// the record.
				recordsaffected = 0;
				DataTable var_Result_tbl1 = new DataTable();
				// The condition joins 73 equality tests with AND, one per column against its
				// original. For a record read and passed back unchanged as the originals, all 73
				// hold and the record gets the new values. Two records equal in all 73 columns
				// would both match and both be updated.
				dbconnection.ExecuteNonQuery("PRM_MASTER_EMPLOYEE_STATE", " EMPID2 = __paramOriginal_EMPID2 AND E2WORK2 = __paramOriginal_E2WORK2 AND E2FSTAT = __paramOriginal_E2FSTAT AND E2PEX = __paramOriginal_E2PEX AND E2TAXCD = __paramOriginal_E2TAXCD AND E2TXCDA = __paramOriginal_E2TXCDA AND E2TXCD3 = __paramOriginal_E2TXCD3 AND E2TXDED = __paramOriginal_E2TXDED AND E2PERCR = __paramOriginal_E2PERCR AND E2PTCDT = __paramOriginal_E2PTCDT AND E2PRCR = __paramOriginal_E2PRCR AND E2PYREG = __paramOriginal_E2PYREG AND E2YREG = __paramOriginal_E2YREG AND E2PYOT = __paramOriginal_E2PYOT AND E2YOT = __paramOriginal_E2YOT AND E2PYOP = __paramOriginal_E2PYOP AND E2YOP = __paramOriginal_E2YOP AND E2PYGRS = __paramOriginal_E2PYGRS AND E2YGRS = __paramOriginal_E2YGRS AND E2PYRGH = __paramOriginal_E2PYRGH AND E2YREGH = __paramOriginal_E2YREGH AND E2PYOTH = __paramOriginal_E2PYOTH AND E2YOTH = __paramOriginal_E2YOTH AND E2PYDAY = __paramOriginal_E2PYDAY AND E2YDAYS = __paramOriginal_E2YDAYS AND E2PYWKS = __paramOriginal_E2PYWKS AND E2YWKS = __paramOriginal_E2YWKS AND E2PQREG = __paramOriginal_E2PQREG AND E2QREG = __paramOriginal_E2QREG AND E2PQOT = __paramOriginal_E2PQOT AND E2QOT = __paramOriginal_E2QOT AND E2PQOP = __paramOriginal_E2PQOP AND E2QOP = __paramOriginal_E2QOP AND E2PQGRS = __paramOriginal_E2PQGRS AND E2QGRS = __paramOriginal_E2QGRS AND E2PQRGH = __paramOriginal_E2PQRGH AND E2QREGH = __paramOriginal_E2QREGH AND E2PQOTH = __paramOriginal_E2PQOTH AND E2QOTH = __paramOriginal_E2QOTH AND E2PQDAY = __paramOriginal_E2PQDAY AND E2QDAYS = __paramOriginal_E2QDAYS AND E2PQWKS = __paramOriginal_E2PQWKS AND E2QWKS = __paramOriginal_E2QWKS AND E2PMREG = __paramOriginal_E2PMREG AND E2MREG = __paramOriginal_E2MREG AND E2PMOT = __paramOriginal_E2PMOT AND E2MOT = __paramOriginal_E2MOT AND E2PMOP = __paramOriginal_E2PMOP AND E2MOP = __paramOriginal_E2MOP AND E2PMGRS = __paramOriginal_E2PMGRS AND E2MGRS = __paramOriginal_E2MGRS AND E2PMRGH = __paramOriginal_E2PMRGH AND E2MREGH = __paramOriginal_E2MREGH AND E2PMOTH = __paramOriginal_E2PMOTH AND E2MOTH = __paramOriginal_E2MOTH AND E2PMDAY = __paramOriginal_E2PMDAY AND E2MDAYS = __paramOriginal_E2MDAYS AND E2PMWKS = __paramOriginal_E2PMWKS AND E2MWKS = __paramOriginal_E2MWKS AND E2USEFD = __paramOriginal_E2USEFD AND E2CPTAX = __paramOriginal_E2CPTAX AND E2CYTAX = __paramOriginal_E2CYTAX AND E2CPTXB = __paramOriginal_E2CPTXB AND E2CYTXB = __paramOriginal_E2CYTXB AND E2CPSUB = __paramOriginal_E2CPSUB AND E2CYSUB = __paramOriginal_E2CYSUB AND E2EPTAX = __paramOriginal_E2EPTAX AND E2EYTAX = __paramOriginal_E2EYTAX AND E2EPTXB = __paramOriginal_E2EPTXB AND E2EYTXB = __paramOriginal_E2EYTXB AND E2EPSUB = __paramOriginal_E2EPSUB AND E2EYSUB = __paramOriginal_E2EYSUB AND E2SPSSN = __paramOriginal_E2SPSSN ", var_whereparameters_tbl1, var_columnvalues_tbl1, QueryType.Update, var_Result_tbl1, out recordsaffected);
			// Returns null for a result table without columns, the same rule as the insert.
			if (var_Result_tbl1.Columns.Count > 0) return var_Result_tbl1; else return null;

		}

		/// <summary>
		/// The call string lists the 32 tax columns, each with a Default marker, with ETEMPID,
		/// ETLEV and ETTXID first: the same three columns spEmployeeTaxCountForEmployeeLevelAndTax
		/// tests. The column and VALUES lists of the source query follow the same order.
		/// </summary>
		[StoredProcedureCallAttribute("call tspath://shared/Sage.Data.CRE.Payroll.StoredProcedures.dll;Sage.Data.CRE.Payroll.StoredProcedures;spEmployeeTax_INSERT [!String:ETEMPID:Default:@ETEMPID], [!Int16:ETLEV:Default:@ETLEV], [!String:ETTXID:Default:@ETTXID], [!Int16:ETAMETH:Default:@ETAMETH], [!Double:ETAAMT:Default:@ETAAMT], [!String:ETFID:Default:@ETFID], [!String:ETRECIP:Default:@ETRECIP], [!Double:ETPYTAX:Default:@ETPYTAX], [!Double:ETYTAX:Default:@ETYTAX], [!Double:ETPYTXB:Default:@ETPYTXB], [!Double:ETYTXBL:Default:@ETYTXBL], [!Double:ETPYSUB:Default:@ETPYSUB], [!Double:ETYSUBJ:Default:@ETYSUBJ], [!Double:ETPQTAX:Default:@ETPQTAX], [!Double:ETQTAX:Default:@ETQTAX], [!Double:ETPQTXB:Default:@ETPQTXB], [!Double:ETQTXBL:Default:@ETQTXBL], [!Double:ETPQSUB:Default:@ETPQSUB], [!Double:ETQSUBJ:Default:@ETQSUBJ], [!Double:ETPMTAX:Default:@ETPMTAX], [!Double:ETMTAX:Default:@ETMTAX], [!Double:ETPMTXB:Default:@ETPMTXB], [!Double:ETMTXBL:Default:@ETMTXBL], [!Double:ETPMSUB:Default:@ETPMSUB], [!Double:ETMSUBJ:Default:@ETMSUBJ], [!Double:ETTTAX:Default:@ETTTAX], [!Double:ETTTXBL:Default:@ETTTXBL], [!Double:ETTSUBJ:Default:@ETTSUBJ], [!Double:ETPQSUH:Default:@ETPQSUH], [!Double:ETQSUIH:Default:@ETQSUIH], [!Double:ETPQSUW:Default:@ETPQSUW], [!Double:ETQSUIW:Default:@ETQSUIW]")]
		[StoredProcedureTableNameAttribute("PRM_MASTER_EMPLOYEE_TAX")]
		[StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spEmployeeTax_INSERT (@ETEMPID System.String, @ETLEV System.Int16, @ETTXID System.String, @ETAMETH System.Int16, @ETAAMT System.Double, @ETFID System.String, @ETRECIP System.String, @ETPYTAX System.Double, @ETYTAX System.Double, @ETPYTXB System.Double, @ETYTXBL System.Double, @ETPYSUB System.Double, @ETYSUBJ System.Double, @ETPQTAX System.Double, @ETQTAX System.Double, @ETPQTXB System.Double, @ETQTXBL System.Double, @ETPQSUB System.Double, @ETQSUBJ System.Double, @ETPMTAX System.Double, @ETMTAX System.Double, @ETPMTXB System.Double, @ETMTXBL System.Double, @ETPMSUB System.Double, @ETMSUBJ System.Double, @ETTTAX System.Double, @ETTTXBL System.Double, @ETTSUBJ System.Double, @ETPQSUH System.Double, @ETQSUIH System.Double, @ETPQSUW System.Double, @ETQSUIW System.Double) AS INSERT INTO PRM_MASTER_EMPLOYEE_TAX (ETEMPID, ETLEV, ETTXID, ETAMETH, ETAAMT, ETFID, ETRECIP, ETPYTAX, ETYTAX, ETPYTXB, ETYTXBL, ETPYSUB, ETYSUBJ, ETPQTAX, ETQTAX, ETPQTXB, ETQTXBL, ETPQSUB, ETQSUBJ, ETPMTAX, ETMTAX, ETPMTXB, ETMTXBL, ETPMSUB, ETMSUBJ, ETTTAX, ETTTXBL, ETTSUBJ, ETPQSUH, ETQSUIH, ETPQSUW, ETQSUIW) VALUES (@ETEMPID, @ETLEV, @ETTXID, @ETAMETH, @ETAAMT, @ETFID, @ETRECIP, @ETPYTAX, @ETYTAX, @ETPYTXB, @ETYTXBL, @ETPYSUB, @ETYSUBJ, @ETPQTAX, @ETQTAX, @ETPQTXB, @ETQTXBL, @ETPQSUB, @ETQSUBJ, @ETPMTAX, @ETMTAX, @ETPMTXB, @ETMTXBL, @ETPMSUB, @ETMSUBJ, @ETTTAX, @ETTTXBL, @ETTSUBJ, @ETPQSUH, @ETQSUIH, @ETPQSUW, @ETQSUIW)")]
		[StoredProcedureAliasInformationAttribute(new string[] { }, new string[] { }, new string[] { "PRM_MASTER_EMPLOYEE_TAX"}, new string[] { "PRM_MASTER_EMPLOYEE_TAX"})]
		public static 	DataTable   spEmployeeTax_INSERT  (
				string __paramETEMPID,
				short __paramETLEV,
				string __paramETTXID,
				short __paramETAMETH,
				double __paramETAAMT,
				string __paramETFID,
				string __paramETRECIP,
				double __paramETPYTAX,
				double __paramETYTAX,
				double __paramETPYTXB,
				double __paramETYTXBL,
				double __paramETPYSUB,
				double __paramETYSUBJ,
				double __paramETPQTAX,
				double __paramETQTAX,
				double __paramETPQTXB,
				double __paramETQTXBL,
				double __paramETPQSUB,
				double __paramETQSUBJ,
				double __paramETPMTAX,
				double __paramETMTAX,
				double __paramETPMTXB,
				double __paramETMTXBL,
				double __paramETPMSUB,
				double __paramETMSUBJ,
				double __paramETTTAX,
				double __paramETTTXBL,
				double __paramETTSUBJ,
				double __paramETPQSUH,
				double __paramETQSUIH,
				double __paramETPQSUW,
				double __paramETQSUIW,
			/* Database Bridge to use to execute this SP */
			IDataBridge dbconnection,
			out int recordsaffected
		)
		{

			if (dbconnection == null)
			{ throw new StoredProcedureException("Bad Connection"); }
				// The 32 values are keyed by bare column name. ETLEV and ETAMETH are boxed as
				// short; ETEMPID, ETTXID, ETFID and ETRECIP as string; the other 26 as double.
				Hashtable var_columnvalues_tbl1 = new Hashtable();
				// The count procedure above reports how many rows already hold a given ETEMPID,
				// ETLEV and ETTXID; this method does not look for such a row before inserting.
				var_columnvalues_tbl1.Add("ETEMPID", __paramETEMPID);
				// ETLEV is a short here and also in the count procedure's level parameter, so the
				// two work with values of the same type.
				var_columnvalues_tbl1.Add("ETLEV", __paramETLEV);
				var_columnvalues_tbl1.Add("ETTXID", __paramETTXID);
				var_columnvalues_tbl1.Add("ETAMETH", __paramETAMETH);
				var_columnvalues_tbl1.Add("ETAAMT", __paramETAAMT);
				var_columnvalues_tbl1.Add("ETFID", __paramETFID);
				var_columnvalues_tbl1.Add("ETRECIP", __paramETRECIP);
				var_columnvalues_tbl1.Add("ETPYTAX", __paramETPYTAX);
				var_columnvalues_tbl1.Add("ETYTAX", __paramETYTAX);
				var_columnvalues_tbl1.Add("ETPYTXB", __paramETPYTXB);
				var_columnvalues_tbl1.Add("ETYTXBL", __paramETYTXBL);
				var_columnvalues_tbl1.Add("ETPYSUB", __paramETPYSUB);
				var_columnvalues_tbl1.Add("ETYSUBJ", __paramETYSUBJ);
				var_columnvalues_tbl1.Add("ETPQTAX", __paramETPQTAX);
				var_columnvalues_tbl1.Add("ETQTAX", __paramETQTAX);
				var_columnvalues_tbl1.Add("ETPQTXB", __paramETPQTXB);
				var_columnvalues_tbl1.Add("ETQTXBL", __paramETQTXBL);
				var_columnvalues_tbl1.Add("ETPQSUB", __paramETPQSUB);
				var_columnvalues_tbl1.Add("ETQSUBJ", __paramETQSUBJ);
				var_columnvalues_tbl1.Add("ETPMTAX", __paramETPMTAX);
				var_columnvalues_tbl1.Add("ETMTAX", __paramETMTAX);
				var_columnvalues_tbl1.Add("ETPMTXB", __paramETPMTXB);
				var_columnvalues_tbl1.Add("ETMTXBL", __paramETMTXBL);
				var_columnvalues_tbl1.Add("ETPMSUB", __paramETPMSUB);
				var_columnvalues_tbl1.Add("ETMSUBJ", __paramETMSUBJ);
				// ETTTAX, ETTTXBL and ETTSUBJ are stored as passed. No value here is derived from
				// another; each column gets exactly its argument.
				var_columnvalues_tbl1.Add("ETTTAX", __paramETTTAX);
				var_columnvalues_tbl1.Add("ETTTXBL", __paramETTTXBL);
				var_columnvalues_tbl1.Add("ETTSUBJ", __paramETTSUBJ);
				var_columnvalues_tbl1.Add("ETPQSUH", __paramETPQSUH);
				var_columnvalues_tbl1.Add("ETQSUIH", __paramETQSUIH);
				var_columnvalues_tbl1.Add("ETPQSUW", __paramETPQSUW);
				var_columnvalues_tbl1.Add("ETQSUIW", __paramETQSUIW);
				// Holds the same 32 values under __param names; with the empty insert condition,
				// no condition refers to them.
				Hashtable var_whereparameters_tbl1 = new Hashtable();
				var_whereparameters_tbl1.Add( "__paramETEMPID" , __paramETEMPID);
				var_whereparameters_tbl1.Add( "__paramETLEV" , __paramETLEV);
				var_whereparameters_tbl1.Add( "__paramETTXID" , __paramETTXID);
				var_whereparameters_tbl1.Add( "__paramETAMETH" , __paramETAMETH);
				var_whereparameters_tbl1.Add( "__paramETAAMT" , __paramETAAMT);
				var_whereparameters_tbl1.Add( "__paramETFID" , __paramETFID);
				var_whereparameters_tbl1.Add( "__paramETRECIP" , __paramETRECIP);
				var_whereparameters_tbl1.Add( "__paramETPYTAX" , __paramETPYTAX);
				var_whereparameters_tbl1.Add( "__paramETYTAX" , __paramETYTAX);
				var_whereparameters_tbl1.Add( "__paramETPYTXB" , __paramETPYTXB);
				var_whereparameters_tbl1.Add( "__paramETYTXBL" , __paramETYTXBL);
				var_whereparameters_tbl1.Add( "__paramETPYSUB" , __paramETPYSUB);
				var_whereparameters_tbl1.Add( "__paramETYSUBJ" , __paramETYSUBJ);
				var_whereparameters_tbl1.Add( "__paramETPQTAX" , __paramETPQTAX);
				var_whereparameters_tbl1.Add( "__paramETQTAX" , __paramETQTAX);
				var_whereparameters_tbl1.Add( "__paramETPQTXB" , __paramETPQTXB);
				var_whereparameters_tbl1.Add( "__paramETQTXBL" , __paramETQTXBL);
				var_whereparameters_tbl1.Add( "__paramETPQSUB" , __paramETPQSUB);
				var_whereparameters_tbl1.Add( "__paramETQSUBJ" , __paramETQSUBJ);
				var_whereparameters_tbl1.Add( "__paramETPMTAX" , __paramETPMTAX);
				var_whereparameters_tbl1.Add( "__paramETMTAX" , __paramETMTAX);
				var_whereparameters_tbl1.Add( "__paramETPMTXB" , __paramETPMTXB);
				var_whereparameters_tbl1.Add( "__paramETMTXBL" , __paramETMTXBL);
				var_whereparameters_tbl1.Add( "__paramETPMSUB" , __paramETPMSUB);
				var_whereparameters_tbl1.Add( "__paramETMSUBJ" , __paramETMSUBJ);
				var_whereparameters_tbl1.Add( "__paramETTTAX" , __paramETTTAX);
				var_whereparameters_tbl1.Add( "__paramETTTXBL" , __paramETTTXBL);
				var_whereparameters_tbl1.Add( "__paramETTSUBJ" , __paramETTSUBJ);
				var_whereparameters_tbl1.Add( "__paramETPQSUH" , __paramETPQSUH);
				var_whereparameters_tbl1.Add( "__paramETQSUIH" , __paramETQSUIH);
				var_whereparameters_tbl1.Add( "__paramETPQSUW" , __paramETPQSUW);
				var_whereparameters_tbl1.Add( "__paramETQSUIW" , __paramETQSUIW);
				// Overwritten with the bridge's count through the out argument of the next call.
				recordsaffected = 0;
				DataTable var_Result_tbl1 = new DataTable();
				// Adds one PRM_MASTER_EMPLOYEE_TAX row from the 32 column values, with no
				// condition, through QueryType.Insert.
				dbconnection.ExecuteNonQuery("PRM_MASTER_EMPLOYEE_TAX", "", var_whereparameters_tbl1, var_columnvalues_tbl1, QueryType.Insert, var_Result_tbl1, out recordsaffected);
			// Returns null unless the bridge wrote columns into the result table.
			if (var_Result_tbl1.Columns.Count > 0) return var_Result_tbl1; else return null;

		}

		/// <summary>
		/// The call string pairs a Default and an Original entry for each of the 32 tax columns, 64
		/// entries in the order of the C# parameter pairs.
		/// </summary>
		[StoredProcedureCallAttribute("call tspath://shared/Sage.Data.CRE.Payroll.StoredProcedures.dll;Sage.Data.CRE.Payroll.StoredProcedures;spEmployeeTax_UPDATE [!String:ETEMPID:Default:@ETEMPID], [!String:ETEMPID:Original:@Original_ETEMPID], [!Int16:ETLEV:Default:@ETLEV], [!Int16:ETLEV:Original:@Original_ETLEV], [!String:ETTXID:Default:@ETTXID], [!String:ETTXID:Original:@Original_ETTXID], [!Int16:ETAMETH:Default:@ETAMETH], [!Int16:ETAMETH:Original:@Original_ETAMETH], [!Double:ETAAMT:Default:@ETAAMT], [!Double:ETAAMT:Original:@Original_ETAAMT], [!String:ETFID:Default:@ETFID], [!String:ETFID:Original:@Original_ETFID], [!String:ETRECIP:Default:@ETRECIP], [!String:ETRECIP:Original:@Original_ETRECIP], [!Double:ETPYTAX:Default:@ETPYTAX], [!Double:ETPYTAX:Original:@Original_ETPYTAX], [!Double:ETYTAX:Default:@ETYTAX], [!Double:ETYTAX:Original:@Original_ETYTAX], [!Double:ETPYTXB:Default:@ETPYTXB], [!Double:ETPYTXB:Original:@Original_ETPYTXB], [!Double:ETYTXBL:Default:@ETYTXBL], [!Double:ETYTXBL:Original:@Original_ETYTXBL], [!Double:ETPYSUB:Default:@ETPYSUB], [!Double:ETPYSUB:Original:@Original_ETPYSUB], [!Double:ETYSUBJ:Default:@ETYSUBJ], [!Double:ETYSUBJ:Original:@Original_ETYSUBJ], [!Double:ETPQTAX:Default:@ETPQTAX], [!Double:ETPQTAX:Original:@Original_ETPQTAX], [!Double:ETQTAX:Default:@ETQTAX], [!Double:ETQTAX:Original:@Original_ETQTAX], [!Double:ETPQTXB:Default:@ETPQTXB], [!Double:ETPQTXB:Original:@Original_ETPQTXB], [!Double:ETQTXBL:Default:@ETQTXBL], [!Double:ETQTXBL:Original:@Original_ETQTXBL], [!Double:ETPQSUB:Default:@ETPQSUB], [!Double:ETPQSUB:Original:@Original_ETPQSUB], [!Double:ETQSUBJ:Default:@ETQSUBJ], [!Double:ETQSUBJ:Original:@Original_ETQSUBJ], [!Double:ETPMTAX:Default:@ETPMTAX], [!Double:ETPMTAX:Original:@Original_ETPMTAX], [!Double:ETMTAX:Default:@ETMTAX], [!Double:ETMTAX:Original:@Original_ETMTAX], [!Double:ETPMTXB:Default:@ETPMTXB], [!Double:ETPMTXB:Original:@Original_ETPMTXB], [!Double:ETMTXBL:Default:@ETMTXBL], [!Double:ETMTXBL:Original:@Original_ETMTXBL], [!Double:ETPMSUB:Default:@ETPMSUB], [!Double:ETPMSUB:Original:@Original_ETPMSUB], [!Double:ETMSUBJ:Default:@ETMSUBJ], [!Double:ETMSUBJ:Original:@Original_ETMSUBJ], [!Double:ETTTAX:Default:@ETTTAX], [!Double:ETTTAX:Original:@Original_ETTTAX], [!Double:ETTTXBL:Default:@ETTTXBL], [!Double:ETTTXBL:Original:@Original_ETTTXBL], [!Double:ETTSUBJ:Default:@ETTSUBJ], [!Double:ETTSUBJ:Original:@Original_ETTSUBJ], [!Double:ETPQSUH:Default:@ETPQSUH], [!Double:ETPQSUH:Original:@Original_ETPQSUH], [!Double:ETQSUIH:Default:@ETQSUIH], [!Double:ETQSUIH:Original:@Original_ETQSUIH], [!Double:ETPQSUW:Default:@ETPQSUW], [!Double:ETPQSUW:Original:@Original_ETPQSUW], [!Double:ETQSUIW:Default:@ETQSUIW], [!Double:ETQSUIW:Original:@Original_ETQSUIW]")]
		[StoredProcedureTableNameAttribute("PRM_MASTER_EMPLOYEE_TAX")]
		[StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spEmployeeTax_UPDATE (@ETEMPID System.String, @Original_ETEMPID System.String, @ETLEV System.Int16, @Original_ETLEV System.Int16, @ETTXID System.String, @Original_ETTXID System.String, @ETAMETH System.Int16, @Original_ETAMETH System.Int16, @ETAAMT System.Double, @Original_ETAAMT System.Double, @ETFID System.String, @Original_ETFID System.String, @ETRECIP System.String, @Original_ETRECIP System.String, @ETPYTAX System.Double, @Original_ETPYTAX System.Double, @ETYTAX System.Double, @Original_ETYTAX System.Double, @ETPYTXB System.Double, @Original_ETPYTXB System.Double, @ETYTXBL System.Double, @Original_ETYTXBL System.Double, @ETPYSUB System.Double, @Original_ETPYSUB System.Double, @ETYSUBJ System.Double, @Original_ETYSUBJ System.Double, @ETPQTAX System.Double, @Original_ETPQTAX System.Double, @ETQTAX System.Double, @Original_ETQTAX System.Double, @ETPQTXB System.Double, @Original_ETPQTXB System.Double, @ETQTXBL System.Double, @Original_ETQTXBL System.Double, @ETPQSUB System.Double, @Original_ETPQSUB System.Double, @ETQSUBJ System.Double, @Original_ETQSUBJ System.Double, @ETPMTAX System.Double, @Original_ETPMTAX System.Double, @ETMTAX System.Double, @Original_ETMTAX System.Double, @ETPMTXB System.Double, @Original_ETPMTXB System.Double, @ETMTXBL System.Double, @Original_ETMTXBL System.Double, @ETPMSUB System.Double, @Original_ETPMSUB System.Double, @ETMSUBJ System.Double, @Original_ETMSUBJ System.Double, @ETTTAX System.Double, @Original_ETTTAX System.Double, @ETTTXBL System.Double, @Original_ETTTXBL System.Double, @ETTSUBJ System.Double, @Original_ETTSUBJ System.Double, @ETPQSUH System.Double, @Original_ETPQSUH System.Double, @ETQSUIH System.Double, @Original_ETQSUIH System.Double, @ETPQSUW System.Double, @Original_ETPQSUW System.Double, @ETQSUIW System.Double, @Original_ETQSUIW System.Double) AS UPDATE PRM_MASTER_EMPLOYEE_TAX SET ETEMPID=@ETEMPID, ETLEV=@ETLEV, ETTXID=@ETTXID, ETAMETH=@ETAMETH, ETAAMT=@ETAAMT, ETFID=@ETFID, ETRECIP=@ETRECIP, ETPYTAX=@ETPYTAX, ETYTAX=@ETYTAX, ETPYTXB=@ETPYTXB, ETYTXBL=@ETYTXBL, ETPYSUB=@ETPYSUB, ETYSUBJ=@ETYSUBJ, ETPQTAX=@ETPQTAX, ETQTAX=@ETQTAX, ETPQTXB=@ETPQTXB, ETQTXBL=@ETQTXBL, ETPQSUB=@ETPQSUB, ETQSUBJ=@ETQSUBJ, ETPMTAX=@ETPMTAX, ETMTAX=@ETMTAX, ETPMTXB=@ETPMTXB, ETMTXBL=@ETMTXBL, ETPMSUB=@ETPMSUB, ETMSUBJ=@ETMSUBJ, ETTTAX=@ETTTAX, ETTTXBL=@ETTTXBL, ETTSUBJ=@ETTSUBJ, ETPQSUH=@ETPQSUH, ETQSUIH=@ETQSUIH, ETPQSUW=@ETPQSUW, ETQSUIW=@ETQSUIW WHERE ETEMPID=@Original_ETEMPID and ETLEV=@Original_ETLEV and ETTXID=@Original_ETTXID and ETAMETH=@Original_ETAMETH and ETAAMT=@Original_ETAAMT and ETFID=@Original_ETFID and ETRECIP=@Original_ETRECIP and ETPYTAX=@Original_ETPYTAX and ETYTAX=@Original_ETYTAX and ETPYTXB=@Original_ETPYTXB and ETYTXBL=@Original_ETYTXBL and ETPYSUB=@Original_ETPYSUB and ETYSUBJ=@Original_ETYSUBJ and ETPQTAX=@Original_ETPQTAX and ETQTAX=@Original_ETQTAX and ETPQTXB=@Original_ETPQTXB and ETQTXBL=@Original_ETQTXBL and ETPQSUB=@Original_ETPQSUB and ETQSUBJ=@Original_ETQSUBJ and ETPMTAX=@Original_ETPMTAX and ETMTAX=@Original_ETMTAX and ETPMTXB=@Original_ETPMTXB and ETMTXBL=@Original_ETMTXBL and ETPMSUB=@Original_ETPMSUB and ETMSUBJ=@Original_ETMSUBJ and ETTTAX=@Original_ETTTAX and ETTTXBL=@Original_ETTTXBL and ETTSUBJ=@Original_ETTSUBJ and ETPQSUH=@Original_ETPQSUH and ETQSUIH=@Original_ETQSUIH and ETPQSUW=@Original_ETPQSUW and ETQSUIW=@Original_ETQSUIW")]
		[StoredProcedureAliasInformationAttribute(new string[] { }, new string[] { }, new string[] { "PRM_MASTER_EMPLOYEE_TAX"}, new string[] { "PRM_MASTER_EMPLOYEE_TAX"})]
		public static 	DataTable   spEmployeeTax_UPDATE  (
				string __paramETEMPID,
				string __paramOriginal_ETEMPID,
				short __paramETLEV,
				short __paramOriginal_ETLEV,
				string __paramETTXID,
				string __paramOriginal_ETTXID,
				short __paramETAMETH,
				short __paramOriginal_ETAMETH,
				double __paramETAAMT,
				double __paramOriginal_ETAAMT,
				string __paramETFID,
				string __paramOriginal_ETFID,
				string __paramETRECIP,
				string __paramOriginal_ETRECIP,
				double __paramETPYTAX,
				double __paramOriginal_ETPYTAX,
				double __paramETYTAX,
				double __paramOriginal_ETYTAX,
				double __paramETPYTXB,
				double __paramOriginal_ETPYTXB,
				double __paramETYTXBL,
				double __paramOriginal_ETYTXBL,
				double __paramETPYSUB,
				double __paramOriginal_ETPYSUB,
				double __paramETYSUBJ,
				double __paramOriginal_ETYSUBJ,
				double __paramETPQTAX,
				double __paramOriginal_ETPQTAX,
				double __paramETQTAX,
				double __paramOriginal_ETQTAX,
				double __paramETPQTXB,
				double __paramOriginal_ETPQTXB,
				double __paramETQTXBL,
				double __paramOriginal_ETQTXBL,
				double __paramETPQSUB,
				double __paramOriginal_ETPQSUB,
				double __paramETQSUBJ,
				double __paramOriginal_ETQSUBJ,
				double __paramETPMTAX,
				double __paramOriginal_ETPMTAX,
				double __paramETMTAX,
				double __paramOriginal_ETMTAX,
				double __paramETPMTXB,
				double __paramOriginal_ETPMTXB,
				double __paramETMTXBL,
				double __paramOriginal_ETMTXBL,
				double __paramETPMSUB,
				double __paramOriginal_ETPMSUB,
				double __paramETMSUBJ,
				double __paramOriginal_ETMSUBJ,
				double __paramETTTAX,
				double __paramOriginal_ETTTAX,
				double __paramETTTXBL,
				double __paramOriginal_ETTTXBL,
				double __paramETTSUBJ,
				double __paramOriginal_ETTSUBJ,
				double __paramETPQSUH,
				double __paramOriginal_ETPQSUH,
				double __paramETQSUIH,
				double __paramOriginal_ETQSUIH,
				double __paramETPQSUW,
				double __paramOriginal_ETPQSUW,
				double __paramETQSUIW,
				double __paramOriginal_ETQSUIW,
			/* Database Bridge to use to execute this SP */
			IDataBridge dbconnection,
			out int recordsaffected
		)
		{

			if (dbconnection == null)
			{ throw new StoredProcedureException("Bad Connection"); }
				// Only the 32 new values are set here. ETEMPID, ETLEV and ETTXID are among them,
				// so an update can move a tax row to another employee, level or tax id while the
				// condition still finds it by the old ones.
				Hashtable var_columnvalues_tbl1 = new Hashtable();
				var_columnvalues_tbl1.Add("ETEMPID", __paramETEMPID);
				var_columnvalues_tbl1.Add("ETLEV", __paramETLEV);
				var_columnvalues_tbl1.Add("ETTXID", __paramETTXID);
				var_columnvalues_tbl1.Add("ETAMETH", __paramETAMETH);
				// ETAAMT is written as a double. Like every double original below, its original
				// has to equal the stored value exactly for the row to match.
				var_columnvalues_tbl1.Add("ETAAMT", __paramETAAMT);
				var_columnvalues_tbl1.Add("ETFID", __paramETFID);
				var_columnvalues_tbl1.Add("ETRECIP", __paramETRECIP);
				var_columnvalues_tbl1.Add("ETPYTAX", __paramETPYTAX);
				var_columnvalues_tbl1.Add("ETYTAX", __paramETYTAX);
				var_columnvalues_tbl1.Add("ETPYTXB", __paramETPYTXB);
				var_columnvalues_tbl1.Add("ETYTXBL", __paramETYTXBL);
				var_columnvalues_tbl1.Add("ETPYSUB", __paramETPYSUB);
				var_columnvalues_tbl1.Add("ETYSUBJ", __paramETYSUBJ);
				var_columnvalues_tbl1.Add("ETPQTAX", __paramETPQTAX);
				var_columnvalues_tbl1.Add("ETQTAX", __paramETQTAX);
				var_columnvalues_tbl1.Add("ETPQTXB", __paramETPQTXB);
				var_columnvalues_tbl1.Add("ETQTXBL", __paramETQTXBL);
				var_columnvalues_tbl1.Add("ETPQSUB", __paramETPQSUB);
				var_columnvalues_tbl1.Add("ETQSUBJ", __paramETQSUBJ);
				var_columnvalues_tbl1.Add("ETPMTAX", __paramETPMTAX);
				var_columnvalues_tbl1.Add("ETMTAX", __paramETMTAX);
				var_columnvalues_tbl1.Add("ETPMTXB", __paramETPMTXB);
				var_columnvalues_tbl1.Add("ETMTXBL", __paramETMTXBL);
				var_columnvalues_tbl1.Add("ETPMSUB", __paramETPMSUB);
				var_columnvalues_tbl1.Add("ETMSUBJ", __paramETMSUBJ);
				var_columnvalues_tbl1.Add("ETTTAX", __paramETTTAX);
				var_columnvalues_tbl1.Add("ETTTXBL", __paramETTTXBL);
				var_columnvalues_tbl1.Add("ETTSUBJ", __paramETTSUBJ);
				var_columnvalues_tbl1.Add("ETPQSUH", __paramETPQSUH);
				var_columnvalues_tbl1.Add("ETQSUIH", __paramETQSUIH);
				var_columnvalues_tbl1.Add("ETPQSUW", __paramETPQSUW);
				var_columnvalues_tbl1.Add("ETQSUIW", __paramETQSUIW);
				// Holds 64 entries: each new value under __param and its original under
				// __paramOriginal_. The condition below names only the 32 originals.
				Hashtable var_whereparameters_tbl1 = new Hashtable();
				var_whereparameters_tbl1.Add( "__paramETEMPID" , __paramETEMPID);
				// For a row read with ETEMPID E7 and being moved to E8, __paramOriginal_ETEMPID
				// carries E7 so the condition still finds the row, while ETEMPID in the column
				// values carries E8.
				var_whereparameters_tbl1.Add( "__paramOriginal_ETEMPID" , __paramOriginal_ETEMPID);
				var_whereparameters_tbl1.Add( "__paramETLEV" , __paramETLEV);
				// The original level is a short and is compared against ETLEV as the Int16 the
				// call string declares.
				var_whereparameters_tbl1.Add( "__paramOriginal_ETLEV" , __paramOriginal_ETLEV);
				var_whereparameters_tbl1.Add( "__paramETTXID" , __paramETTXID);
				var_whereparameters_tbl1.Add( "__paramOriginal_ETTXID" , __paramOriginal_ETTXID);
				var_whereparameters_tbl1.Add( "__paramETAMETH" , __paramETAMETH);
				var_whereparameters_tbl1.Add( "__paramOriginal_ETAMETH" , __paramOriginal_ETAMETH);
				var_whereparameters_tbl1.Add( "__paramETAAMT" , __paramETAAMT);
				var_whereparameters_tbl1.Add( "__paramOriginal_ETAAMT" , __paramOriginal_ETAAMT);
				var_whereparameters_tbl1.Add( "__paramETFID" , __paramETFID);
				var_whereparameters_tbl1.Add( "__paramOriginal_ETFID" , __paramOriginal_ETFID);
				var_whereparameters_tbl1.Add( "__paramETRECIP" , __paramETRECIP);
				var_whereparameters_tbl1.Add( "__paramOriginal_ETRECIP" , __paramOriginal_ETRECIP);
				var_whereparameters_tbl1.Add( "__paramETPYTAX" , __paramETPYTAX);
				var_whereparameters_tbl1.Add( "__paramOriginal_ETPYTAX" , __paramOriginal_ETPYTAX);
				var_whereparameters_tbl1.Add( "__paramETYTAX" , __paramETYTAX);
				var_whereparameters_tbl1.Add( "__paramOriginal_ETYTAX" , __paramOriginal_ETYTAX);
				var_whereparameters_tbl1.Add( "__paramETPYTXB" , __paramETPYTXB);
				var_whereparameters_tbl1.Add( "__paramOriginal_ETPYTXB" , __paramOriginal_ETPYTXB);
				var_whereparameters_tbl1.Add( "__paramETYTXBL" , __paramETYTXBL);
				var_whereparameters_tbl1.Add( "__paramOriginal_ETYTXBL" , __paramOriginal_ETYTXBL);
				var_whereparameters_tbl1.Add( "__paramETPYSUB" , __paramETPYSUB);
				var_whereparameters_tbl1.Add( "__paramOriginal_ETPYSUB" , __paramOriginal_ETPYSUB);
				var_whereparameters_tbl1.Add( "__paramETYSUBJ" , __paramETYSUBJ);
				var_whereparameters_tbl1.Add( "__paramOriginal_ETYSUBJ" , __paramOriginal_ETYSUBJ);
				var_whereparameters_tbl1.Add( "__paramETPQTAX" , __paramETPQTAX);
				// In both the call string and this run of Add calls, each original follows its new
				// value, though the order of Add calls makes no difference to a Hashtable.
				var_whereparameters_tbl1.Add( "__paramOriginal_ETPQTAX" , __paramOriginal_ETPQTAX);
				var_whereparameters_tbl1.Add( "__paramETQTAX" , __paramETQTAX);
				var_whereparameters_tbl1.Add( "__paramOriginal_ETQTAX" , __paramOriginal_ETQTAX);
				var_whereparameters_tbl1.Add( "__paramETPQTXB" , __paramETPQTXB);
				var_whereparameters_tbl1.Add( "__paramOriginal_ETPQTXB" , __paramOriginal_ETPQTXB);
				var_whereparameters_tbl1.Add( "__paramETQTXBL" , __paramETQTXBL);
				var_whereparameters_tbl1.Add( "__paramOriginal_ETQTXBL" , __paramOriginal_ETQTXBL);
				var_whereparameters_tbl1.Add( "__paramETPQSUB" , __paramETPQSUB);
				var_whereparameters_tbl1.Add( "__paramOriginal_ETPQSUB" , __paramOriginal_ETPQSUB);
				var_whereparameters_tbl1.Add( "__paramETQSUBJ" , __paramETQSUBJ);
				var_whereparameters_tbl1.Add( "__paramOriginal_ETQSUBJ" , __paramOriginal_ETQSUBJ);
				var_whereparameters_tbl1.Add( "__paramETPMTAX" , __paramETPMTAX);
				var_whereparameters_tbl1.Add( "__paramOriginal_ETPMTAX" , __paramOriginal_ETPMTAX);
				var_whereparameters_tbl1.Add( "__paramETMTAX" , __paramETMTAX);
				var_whereparameters_tbl1.Add( "__paramOriginal_ETMTAX" , __paramOriginal_ETMTAX);
				var_whereparameters_tbl1.Add( "__paramETPMTXB" , __paramETPMTXB);
				var_whereparameters_tbl1.Add( "__paramOriginal_ETPMTXB" , __paramOriginal_ETPMTXB);
				var_whereparameters_tbl1.Add( "__paramETMTXBL" , __paramETMTXBL);
				var_whereparameters_tbl1.Add( "__paramOriginal_ETMTXBL" , __paramOriginal_ETMTXBL);
				var_whereparameters_tbl1.Add( "__paramETPMSUB" , __paramETPMSUB);
				var_whereparameters_tbl1.Add( "__paramOriginal_ETPMSUB" , __paramOriginal_ETPMSUB);
				var_whereparameters_tbl1.Add( "__paramETMSUBJ" , __paramETMSUBJ);
				var_whereparameters_tbl1.Add( "__paramOriginal_ETMSUBJ" , __paramOriginal_ETMSUBJ);
				var_whereparameters_tbl1.Add( "__paramETTTAX" , __paramETTTAX);
				var_whereparameters_tbl1.Add( "__paramOriginal_ETTTAX" , __paramOriginal_ETTTAX);
				var_whereparameters_tbl1.Add( "__paramETTTXBL" , __paramETTTXBL);
				var_whereparameters_tbl1.Add( "__paramOriginal_ETTTXBL" , __paramOriginal_ETTTXBL);
				var_whereparameters_tbl1.Add( "__paramETTSUBJ" , __paramETTSUBJ);
				var_whereparameters_tbl1.Add( "__paramOriginal_ETTSUBJ" , __paramOriginal_ETTSUBJ);
				var_whereparameters_tbl1.Add( "__paramETPQSUH" , __paramETPQSUH);
				var_whereparameters_tbl1.Add( "__paramOriginal_ETPQSUH" , __paramOriginal_ETPQSUH);
				var_whereparameters_tbl1.Add( "__paramETQSUIH" , __paramETQSUIH);
				var_whereparameters_tbl1.Add( "__paramOriginal_ETQSUIH" , __paramOriginal_ETQSUIH);
				var_whereparameters_tbl1.Add( "__paramETPQSUW" , __paramETPQSUW);
				var_whereparameters_tbl1.Add( "__paramOriginal_ETPQSUW" , __paramOriginal_ETPQSUW);
				var_whereparameters_tbl1.Add( "__paramETQSUIW" , __paramETQSUIW);
				var_whereparameters_tbl1.Add( "__paramOriginal_ETQSUIW" , __paramOriginal_ETQSUIW);
				// Overwritten by the bridge through the out argument, as in the other write
				// procedures.
				recordsaffected = 0;
				DataTable var_Result_tbl1 = new DataTable();
				// The 32 tests are joined with AND, one per tax column against its original. A tax
				// row changed in any column since the caller read it, for example ETAAMT moved
				// from 50 to 60, fails the test and keeps its stored values.
				dbconnection.ExecuteNonQuery("PRM_MASTER_EMPLOYEE_TAX", " ETEMPID = __paramOriginal_ETEMPID AND ETLEV = __paramOriginal_ETLEV AND ETTXID = __paramOriginal_ETTXID AND ETAMETH = __paramOriginal_ETAMETH AND ETAAMT = __paramOriginal_ETAAMT AND ETFID = __paramOriginal_ETFID AND ETRECIP = __paramOriginal_ETRECIP AND ETPYTAX = __paramOriginal_ETPYTAX AND ETYTAX = __paramOriginal_ETYTAX AND ETPYTXB = __paramOriginal_ETPYTXB AND ETYTXBL = __paramOriginal_ETYTXBL AND ETPYSUB = __paramOriginal_ETPYSUB AND ETYSUBJ = __paramOriginal_ETYSUBJ AND ETPQTAX = __paramOriginal_ETPQTAX AND ETQTAX = __paramOriginal_ETQTAX AND ETPQTXB = __paramOriginal_ETPQTXB AND ETQTXBL = __paramOriginal_ETQTXBL AND ETPQSUB = __paramOriginal_ETPQSUB AND ETQSUBJ = __paramOriginal_ETQSUBJ AND ETPMTAX = __paramOriginal_ETPMTAX AND ETMTAX = __paramOriginal_ETMTAX AND ETPMTXB = __paramOriginal_ETPMTXB AND ETMTXBL = __paramOriginal_ETMTXBL AND ETPMSUB = __paramOriginal_ETPMSUB AND ETMSUBJ = __paramOriginal_ETMSUBJ AND ETTTAX = __paramOriginal_ETTTAX AND ETTTXBL = __paramOriginal_ETTTXBL AND ETTSUBJ = __paramOriginal_ETTSUBJ AND ETPQSUH = __paramOriginal_ETPQSUH AND ETQSUIH = __paramOriginal_ETQSUIH AND ETPQSUW = __paramOriginal_ETPQSUW AND ETQSUIW = __paramOriginal_ETQSUIW ", var_whereparameters_tbl1, var_columnvalues_tbl1, QueryType.Update, var_Result_tbl1, out recordsaffected);
			// Returns null for a result table without columns, as in the other three write
			// procedures.
			if (var_Result_tbl1.Columns.Count > 0) return var_Result_tbl1; else return null;

		}

        #endregion
	}
}
