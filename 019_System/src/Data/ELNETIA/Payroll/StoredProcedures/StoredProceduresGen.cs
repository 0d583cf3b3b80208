/*
 * Each static method runs one named query against a payroll table through IDataBridge.ExecuteScan
 * and returns the result as a new DataSet. Every method follows the same path. It rejects a null
 * bridge, then builds the list of output columns and the table of where parameters, with empty
 * order-by and calculated-column tables. It calls ExecuteScan with a fixed table name, filter text
 * and LockAction, adds the returned DataTable to the DataSet, and reports its row count through
 * recordsaffected. The methods share no state, because each call builds its own collections. The
 * attributes on each method carry the declarative form of the same query: query text, call string,
 * table name, columns and aliases.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Data;

using Sage.LiveCode;
using Sage.LiveCode.CodeSpace;

namespace Sage.Data.CRE.Payroll
{
	public partial class StoredProcedures 
	{
        #region Procedures in alphabetical order

		/// <summary>
		/// Reads the listed columns of PRM_MASTER_EMPLOYEE_STATE with LockAction.None. The filter
		/// text is handed to the bridge unchanged and has no parameters. The columns attribute and
		/// both halves of the alias attribute repeat the list the body builds, in the same order,
		/// so every column is aliased to its own name. Adding or dropping a column means changing
		/// the attributes and the Add calls together.
		/// </summary>
		[StoredProcedureColumnsAttribute(new string[] { "EMPID2", "E2WORK2", "E2FSTAT", "E2PEX", "E2TAXCD", "E2TXCDA", "E2TXCD3", "E2TXDED", "E2PERCR", "E2PTCDT", "E2PRCR", "E2PYREG", "E2YREG", "E2PYOT", "E2YOT", "E2PYOP", "E2YOP", "E2PYGRS", "E2YGRS", "E2PYRGH", "E2YREGH", "E2PYOTH", "E2YOTH", "E2PYDAY", "E2YDAYS", "E2PYWKS", "E2YWKS", "E2PQREG", "E2QREG", "E2PQOT", "E2QOT", "E2PQOP", "E2QOP", "E2PQGRS", "E2QGRS", "E2PQRGH", "E2QREGH", "E2PQOTH", "E2QOTH", "E2PQDAY", "E2QDAYS", "E2PQWKS", "E2QWKS", "E2PMREG", "E2MREG", "E2PMOT", "E2MOT", "E2PMOP", "E2MOP", "E2PMGRS", "E2MGRS", "E2PMRGH", "E2MREGH", "E2PMOTH", "E2MOTH", "E2PMDAY", "E2MDAYS", "E2PMWKS", "E2MWKS", "E2USEFD", "E2CPTAX", "E2CYTAX", "E2CPTXB", "E2CYTXB", "E2CPSUB", "E2CYSUB", "E2EPTAX", "E2EYTAX", "E2EPTXB", "E2EYTXB", "E2EPSUB", "E2EYSUB", "E2SPSSN"})]
		[StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spEmployeeStatesTableStructure () AS SELECT EMPID2, E2WORK2, E2FSTAT, E2PEX, E2TAXCD, E2TXCDA, E2TXCD3, E2TXDED, E2PERCR, E2PTCDT, E2PRCR, E2PYREG, E2YREG, E2PYOT, E2YOT, E2PYOP, E2YOP, E2PYGRS, E2YGRS, E2PYRGH, E2YREGH, E2PYOTH, E2YOTH, E2PYDAY, E2YDAYS, E2PYWKS, E2YWKS, E2PQREG, E2QREG, E2PQOT, E2QOT, E2PQOP, E2QOP, E2PQGRS, E2QGRS, E2PQRGH, E2QREGH, E2PQOTH, E2QOTH, E2PQDAY, E2QDAYS, E2PQWKS, E2QWKS, E2PMREG, E2MREG, E2PMOT, E2MOT, E2PMOP, E2MOP, E2PMGRS, E2MGRS, E2PMRGH, E2MREGH, E2PMOTH, E2MOTH, E2PMDAY, E2MDAYS, E2PMWKS, E2MWKS, E2USEFD, E2CPTAX, E2CYTAX, E2CPTXB, E2CYTXB, E2CPSUB, E2CYSUB, E2EPTAX, E2EYTAX, E2EPTXB, E2EYTXB, E2EPSUB, E2EYSUB, E2SPSSN FROM PRM_MASTER_EMPLOYEE_STATE WHERE _RNF_=-1,-1")]
		[StoredProcedureTableNameAttribute("PRM_MASTER_EMPLOYEE_STATE")]
		[StoredProcedureCallAttribute("call tspath://shared/Sage.Data.CRE.Payroll.StoredProcedures.dll;Sage.Data.CRE.Payroll.StoredProcedures;spEmployeeStatesTableStructure ")]
		[StoredProcedureAliasInformationAttribute(new string[] { "EMPID2", "E2WORK2", "E2FSTAT", "E2PEX", "E2TAXCD", "E2TXCDA", "E2TXCD3", "E2TXDED", "E2PERCR", "E2PTCDT", "E2PRCR", "E2PYREG", "E2YREG", "E2PYOT", "E2YOT", "E2PYOP", "E2YOP", "E2PYGRS", "E2YGRS", "E2PYRGH", "E2YREGH", "E2PYOTH", "E2YOTH", "E2PYDAY", "E2YDAYS", "E2PYWKS", "E2YWKS", "E2PQREG", "E2QREG", "E2PQOT", "E2QOT", "E2PQOP", "E2QOP", "E2PQGRS", "E2QGRS", "E2PQRGH", "E2QREGH", "E2PQOTH", "E2QOTH", "E2PQDAY", "E2QDAYS", "E2PQWKS", "E2QWKS", "E2PMREG", "E2MREG", "E2PMOT", "E2MOT", "E2PMOP", "E2MOP", "E2PMGRS", "E2MGRS", "E2PMRGH", "E2MREGH", "E2PMOTH", "E2MOTH", "E2PMDAY", "E2MDAYS", "E2PMWKS", "E2MWKS", "E2USEFD", "E2CPTAX", "E2CYTAX", "E2CPTXB", "E2CYTXB", "E2CPSUB", "E2CYSUB", "E2EPTAX", "E2EYTAX", "E2EPTXB", "E2EYTXB", "E2EPSUB", "E2EYSUB", "E2SPSSN"}, new string[] { "EMPID2", "E2WORK2", "E2FSTAT", "E2PEX", "E2TAXCD", "E2TXCDA", "E2TXCD3", "E2TXDED", "E2PERCR", "E2PTCDT", "E2PRCR", "E2PYREG", "E2YREG", "E2PYOT", "E2YOT", "E2PYOP", "E2YOP", "E2PYGRS", "E2YGRS", "E2PYRGH", "E2YREGH", "E2PYOTH", "E2YOTH", "E2PYDAY", "E2YDAYS", "E2PYWKS", "E2YWKS", "E2PQREG", "E2QREG", "E2PQOT", "E2QOT", "E2PQOP", "E2QOP", "E2PQGRS", "E2QGRS", "E2PQRGH", "E2QREGH", "E2PQOTH", "E2QOTH", "E2PQDAY", "E2QDAYS", "E2PQWKS", "E2QWKS", "E2PMREG", "E2MREG", "E2PMOT", "E2MOT", "E2PMOP", "E2MOP", "E2PMGRS", "E2MGRS", "E2PMRGH", "E2MREGH", "E2PMOTH", "E2MOTH", "E2PMDAY", "E2MDAYS", "E2PMWKS", "E2MWKS", "E2USEFD", "E2CPTAX", "E2CYTAX", "E2CPTXB", "E2CYTXB", "E2CPSUB", "E2CYSUB", "E2EPTAX", "E2EYTAX", "E2EPTXB", "E2EYTXB", "E2EPSUB", "E2EYSUB", "E2SPSSN"}, new string[] { "PRM_MASTER_EMPLOYEE_STATE"}, new string[] { "PRM_MASTER_EMPLOYEE_STATE"})]
		public static 	DataSet   spEmployeeStatesTableStructure  (
			/* Database Bridge to use to execute this SP */
			IDataBridge dbconnection,
			out int recordsaffected
		)
		{

			// A null bridge is rejected before anything is allocated, so callers see a
			// StoredProcedureException rather than a NullReferenceException from the later
			// ExecuteScan call.
			if (dbconnection == null)
			{ throw new StoredProcedureException("Bad Connection"); }
			// Each call creates a fresh DataSet, and the scan result becomes its first and only
			// table, which is why the later lines can index Tables[0].
			DataSet sptable = new DataSet();
		
				// The order of these Add calls sets the list of columns requested from the bridge,
				// and it matches the SELECT list in the query attribute above.
				StringCollection var_outputcolumns_tbl1 = new StringCollection();
				var_outputcolumns_tbl1.Add("EMPID2");
				var_outputcolumns_tbl1.Add("E2WORK2");
				var_outputcolumns_tbl1.Add("E2FSTAT");
				var_outputcolumns_tbl1.Add("E2PEX");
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
				var_outputcolumns_tbl1.Add("E2SPSSN");
				// No where parameters are needed here, because the filter text contains no
				// parameter tokens; the empty table is still passed because ExecuteScan takes one.
				Hashtable var_whereparameters_tbl1 = new Hashtable();
				// Both the order-by table and the calculated-column table stay empty, so the scan
				// is requested with no ordering and no computed columns.
				Hashtable var_orderby_and_sortorder_tbl1 = new Hashtable();
				Hashtable var_calculatedcolumns_tbl1 = new Hashtable();
				// recordsaffected starts at 0 and keeps that value when the scan returns null, so
				// the out parameter is always assigned on a normal return.
				recordsaffected = 0;
				DataTable var_Result_tbl1 = null;
				// The filter text is passed as a literal string rather than through the parameter
				// table. LockAction.None requests a plain read, and the final empty string is the
				// last argument ExecuteScan takes.
				var_Result_tbl1 = dbconnection.ExecuteScan("PRM_MASTER_EMPLOYEE_STATE", " _RNF_ = -1,-1 ", var_whereparameters_tbl1, var_orderby_and_sortorder_tbl1, var_outputcolumns_tbl1, var_calculatedcolumns_tbl1, LockAction.None,"");
										// The returned table is added to the DataSet as Tables[0]
										// before the null check below.
										sptable.Tables.Add(var_Result_tbl1);
										
				// Sorting and counting only happen when the scan produced a table.
				if (var_Result_tbl1 != null)
				{
					/* The Default Sort */
					sptable.Tables[0].DefaultView.Sort="";
					// recordsaffected is the number of rows in the returned table. For example, if
					// the scan yields 12 rows, the caller receives 12.
					recordsaffected = sptable.Tables[0].Rows.Count;
				}
						
			// The DataSet is returned whether the scan found rows or not, so an empty Tables[0]
			// with recordsaffected 0 means no rows matched.
			return sptable;

		}

		/// <summary>
		/// Releases locks on PRM_MASTER_EMPLOYEE_STATE. It passes an empty column list, an empty
		/// filter and LockAction.UnLock, so the whole table is named and no columns are requested.
		/// The alias attribute has empty column arrays to match.
		/// </summary>
		[StoredProcedureCallAttribute("call tspath://shared/Sage.Data.CRE.Payroll.StoredProcedures.dll;Sage.Data.CRE.Payroll.StoredProcedures;spEmployeeStates_UNLOCK ")]
		[StoredProcedureTableNameAttribute("PRM_MASTER_EMPLOYEE_STATE")]
		[StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spEmployeeStates_UNLOCK() AS UNLOCK PRM_MASTER_EMPLOYEE_STATE")]
		[StoredProcedureAliasInformationAttribute(new string[] { }, new string[] { }, new string[] { "PRM_MASTER_EMPLOYEE_STATE"}, new string[] { "PRM_MASTER_EMPLOYEE_STATE"})]
		public static 	DataSet   spEmployeeStates_UNLOCK  (
			/* Database Bridge to use to execute this SP */
			IDataBridge dbconnection,
			out int recordsaffected
		)
		{

			if (dbconnection == null)
			{ throw new StoredProcedureException("Bad Connection"); }
			DataSet sptable = new DataSet();
		
				// The output column list is left empty because this call exists for its lock
				// action, not for the data it returns.
				StringCollection var_outputcolumns_tbl1 = new StringCollection();
				Hashtable var_whereparameters_tbl1 = new Hashtable();
				Hashtable var_orderby_and_sortorder_tbl1 = new Hashtable();
				Hashtable var_calculatedcolumns_tbl1 = new Hashtable();
				recordsaffected = 0;
				DataTable var_Result_tbl1 = null;
				// Differs from the read methods only in LockAction.UnLock and the empty filter
				// text; with no filter, the request covers PRM_MASTER_EMPLOYEE_STATE as a whole.
				var_Result_tbl1 = dbconnection.ExecuteScan("PRM_MASTER_EMPLOYEE_STATE", "", var_whereparameters_tbl1, var_orderby_and_sortorder_tbl1, var_outputcolumns_tbl1, var_calculatedcolumns_tbl1, LockAction.UnLock,"");
										sptable.Tables.Add(var_Result_tbl1);
										
				if (var_Result_tbl1 != null)
				{
					/* The Default Sort */
					sptable.Tables[0].DefaultView.Sort="";
					// recordsaffected reports whatever rows the bridge hands back for the unlock
					// request, and stays 0 if it hands back no table.
					recordsaffected = sptable.Tables[0].Rows.Count;
				}
						
			return sptable;

		}

		/// <summary>
		/// Counts rows of PRM_MASTER_EMPLOYEE_STATE that match both an employee ID and a state
		/// value. Only E2WORK2 is requested, because the query counts that column. Both arguments
		/// are strings and go into the where-parameter table rather than into the filter text.
		/// </summary>
		[StoredProcedureColumnsAttribute(new string[] { "E2WORK2"})]
		[StoredProcedureAliasInformationAttribute(new string[] { "E2WORK2"}, new string[] { "E2WORK2"}, new string[] { "PRM_MASTER_EMPLOYEE_STATE"}, new string[] { "PRM_MASTER_EMPLOYEE_STATE"})]
		[StoredProcedureCallAttribute("call tspath://shared/Sage.Data.CRE.Payroll.StoredProcedures.dll;Sage.Data.CRE.Payroll.StoredProcedures;spEmployeeStateCountForEmployeeAndState [!String:employeeID:Default:@employeeID], [!String:state:Default:@state]")]
		[StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spEmployeeStateCountForEmployeeAndState (@employeeID System.String, @state System.String) AS SELECT COUNT(E2WORK2) FROM PRM_MASTER_EMPLOYEE_STATE WHERE EMPID2=@employeeID and E2WORK2=@state")]
		[StoredProcedureTableNameAttribute("PRM_MASTER_EMPLOYEE_STATE")]
		public static 	DataSet   spEmployeeStateCountForEmployeeAndState  (
				System.String __paramemployeeID,
				System.String __paramstate,
			/* Database Bridge to use to execute this SP */
			IDataBridge dbconnection,
			out int recordsaffected
		)
		{

			// The null check only covers the bridge; the two string parameters are stored as
			// given, including null or empty values.
			if (dbconnection == null)
			{ throw new StoredProcedureException("Bad Connection"); }
			DataSet sptable = new DataSet();
		
				StringCollection var_outputcolumns_tbl1 = new StringCollection();
				var_outputcolumns_tbl1.Add("E2WORK2");
				Hashtable var_whereparameters_tbl1 = new Hashtable();
				// The keys are spelled exactly like the tokens in the filter text passed to
				// ExecuteScan below, which is how each value is tied to its condition. Renaming a
				// key without the matching token leaves the two out of step, and adding the same
				// key twice would make Hashtable.Add throw an ArgumentException.
				var_whereparameters_tbl1.Add( "__paramemployeeID" , __paramemployeeID);
				var_whereparameters_tbl1.Add( "__paramstate" , __paramstate);
				Hashtable var_orderby_and_sortorder_tbl1 = new Hashtable();
				Hashtable var_calculatedcolumns_tbl1 = new Hashtable();
				recordsaffected = 0;
				DataTable var_Result_tbl1 = null;
				// The two conditions are joined with AND, so a row must match both the employee ID
				// and the state to be included.
				var_Result_tbl1 = dbconnection.ExecuteScan("PRM_MASTER_EMPLOYEE_STATE", " EMPID2 = __paramemployeeID   AND   E2WORK2 = __paramstate ", var_whereparameters_tbl1, var_orderby_and_sortorder_tbl1, var_outputcolumns_tbl1, var_calculatedcolumns_tbl1, LockAction.None,"");
										sptable.Tables.Add(var_Result_tbl1);
										
				if (var_Result_tbl1 != null)
				{
					/* The Default Sort */
					sptable.Tables[0].DefaultView.Sort="";
					// recordsaffected is taken from the scanned rows before the aggregate step.
					// For example, if three rows match employee and state, the caller receives 3,
					// whatever COUNT then does to the DataSet.
					recordsaffected = sptable.Tables[0].Rows.Count;
				}
				// The whole DataSet is passed to Aggregates.COUNT after the row count is recorded,
				// and it runs even when the scan returned no table.
				Sage.LiveCode.CodeSpace.Aggregates.COUNT(sptable);
						
			// Callers receive the DataSet as it stands after the COUNT call.
			return sptable;

		}

		/// <summary>
		/// Reads every listed column of PRM_MASTER_EMPLOYEE_TAX with no filter and LockAction.None,
		/// so every row the bridge returns for the table is included. The attributes repeat the
		/// same column list and name each column as its own alias.
		/// </summary>
		[StoredProcedureColumnsAttribute(new string[] { "ETEMPID", "ETLEV", "ETTXID", "ETAMETH", "ETAAMT", "ETFID", "ETRECIP", "ETPYTAX", "ETYTAX", "ETPYTXB", "ETYTXBL", "ETPYSUB", "ETYSUBJ", "ETPQTAX", "ETQTAX", "ETPQTXB", "ETQTXBL", "ETPQSUB", "ETQSUBJ", "ETPMTAX", "ETMTAX", "ETPMTXB", "ETMTXBL", "ETPMSUB", "ETMSUBJ", "ETTTAX", "ETTTXBL", "ETTSUBJ", "ETPQSUH", "ETQSUIH", "ETPQSUW", "ETQSUIW"})]
		[StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spEmployeeTax () AS SELECT ETEMPID, ETLEV, ETTXID, ETAMETH, ETAAMT, ETFID, ETRECIP, ETPYTAX, ETYTAX, ETPYTXB, ETYTXBL, ETPYSUB, ETYSUBJ, ETPQTAX, ETQTAX, ETPQTXB, ETQTXBL, ETPQSUB, ETQSUBJ, ETPMTAX, ETMTAX, ETPMTXB, ETMTXBL, ETPMSUB, ETMSUBJ, ETTTAX, ETTTXBL, ETTSUBJ, ETPQSUH, ETQSUIH, ETPQSUW, ETQSUIW FROM PRM_MASTER_EMPLOYEE_TAX")]
		[StoredProcedureCallAttribute("call tspath://shared/Sage.Data.CRE.Payroll.StoredProcedures.dll;Sage.Data.CRE.Payroll.StoredProcedures;spEmployeeTax ")]
		[StoredProcedureTableNameAttribute("PRM_MASTER_EMPLOYEE_TAX")]
		[StoredProcedureAliasInformationAttribute(new string[] { "ETEMPID", "ETLEV", "ETTXID", "ETAMETH", "ETAAMT", "ETFID", "ETRECIP", "ETPYTAX", "ETYTAX", "ETPYTXB", "ETYTXBL", "ETPYSUB", "ETYSUBJ", "ETPQTAX", "ETQTAX", "ETPQTXB", "ETQTXBL", "ETPQSUB", "ETQSUBJ", "ETPMTAX", "ETMTAX", "ETPMTXB", "ETMTXBL", "ETPMSUB", "ETMSUBJ", "ETTTAX", "ETTTXBL", "ETTSUBJ", "ETPQSUH", "ETQSUIH", "ETPQSUW", "ETQSUIW"}, new string[] { "ETEMPID", "ETLEV", "ETTXID", "ETAMETH", "ETAAMT", "ETFID", "ETRECIP", "ETPYTAX", "ETYTAX", "ETPYTXB", "ETYTXBL", "ETPYSUB", "ETYSUBJ", "ETPQTAX", "ETQTAX", "ETPQTXB", "ETQTXBL", "ETPQSUB", "ETQSUBJ", "ETPMTAX", "ETMTAX", "ETPMTXB", "ETMTXBL", "ETPMSUB", "ETMSUBJ", "ETTTAX", "ETTTXBL", "ETTSUBJ", "ETPQSUH", "ETQSUIH", "ETPQSUW", "ETQSUIW"}, new string[] { "PRM_MASTER_EMPLOYEE_TAX"}, new string[] { "PRM_MASTER_EMPLOYEE_TAX"})]
		public static 	DataSet   spEmployeeTax  (
			/* Database Bridge to use to execute this SP */
			IDataBridge dbconnection,
			out int recordsaffected
		)
		{

			if (dbconnection == null)
			{ throw new StoredProcedureException("Bad Connection"); }
			DataSet sptable = new DataSet();
		
				// The Add calls give the same columns, in the same order, as the SELECT list in
				// the query attribute.
				StringCollection var_outputcolumns_tbl1 = new StringCollection();
				var_outputcolumns_tbl1.Add("ETEMPID");
				var_outputcolumns_tbl1.Add("ETLEV");
				var_outputcolumns_tbl1.Add("ETTXID");
				var_outputcolumns_tbl1.Add("ETAMETH");
				var_outputcolumns_tbl1.Add("ETAAMT");
				var_outputcolumns_tbl1.Add("ETFID");
				var_outputcolumns_tbl1.Add("ETRECIP");
				var_outputcolumns_tbl1.Add("ETPYTAX");
				var_outputcolumns_tbl1.Add("ETYTAX");
				var_outputcolumns_tbl1.Add("ETPYTXB");
				var_outputcolumns_tbl1.Add("ETYTXBL");
				var_outputcolumns_tbl1.Add("ETPYSUB");
				var_outputcolumns_tbl1.Add("ETYSUBJ");
				var_outputcolumns_tbl1.Add("ETPQTAX");
				var_outputcolumns_tbl1.Add("ETQTAX");
				var_outputcolumns_tbl1.Add("ETPQTXB");
				var_outputcolumns_tbl1.Add("ETQTXBL");
				var_outputcolumns_tbl1.Add("ETPQSUB");
				var_outputcolumns_tbl1.Add("ETQSUBJ");
				var_outputcolumns_tbl1.Add("ETPMTAX");
				var_outputcolumns_tbl1.Add("ETMTAX");
				var_outputcolumns_tbl1.Add("ETPMTXB");
				var_outputcolumns_tbl1.Add("ETMTXBL");
				var_outputcolumns_tbl1.Add("ETPMSUB");
				var_outputcolumns_tbl1.Add("ETMSUBJ");
				var_outputcolumns_tbl1.Add("ETTTAX");
				var_outputcolumns_tbl1.Add("ETTTXBL");
				var_outputcolumns_tbl1.Add("ETTSUBJ");
				var_outputcolumns_tbl1.Add("ETPQSUH");
				var_outputcolumns_tbl1.Add("ETQSUIH");
				var_outputcolumns_tbl1.Add("ETPQSUW");
				var_outputcolumns_tbl1.Add("ETQSUIW");
				Hashtable var_whereparameters_tbl1 = new Hashtable();
				Hashtable var_orderby_and_sortorder_tbl1 = new Hashtable();
				Hashtable var_calculatedcolumns_tbl1 = new Hashtable();
				recordsaffected = 0;
				DataTable var_Result_tbl1 = null;
				// Passing empty filter text with an empty parameter table is how this method
				// requests all rows of PRM_MASTER_EMPLOYEE_TAX.
				var_Result_tbl1 = dbconnection.ExecuteScan("PRM_MASTER_EMPLOYEE_TAX", "", var_whereparameters_tbl1, var_orderby_and_sortorder_tbl1, var_outputcolumns_tbl1, var_calculatedcolumns_tbl1, LockAction.None,"");
										sptable.Tables.Add(var_Result_tbl1);
										
				if (var_Result_tbl1 != null)
				{
					/* The Default Sort */
					sptable.Tables[0].DefaultView.Sort="";
					// With no filter, recordsaffected equals the number of rows the bridge returns
					// for the whole table.
					recordsaffected = sptable.Tables[0].Rows.Count;
				}
						
			return sptable;

		}

		/// <summary>
		/// Same columns, table and empty filter as spEmployeeTax, but the scan is requested with
		/// LockAction.LockRecords, matching the SELECT AND LOCK wording of the query attribute.
		/// </summary>
		[StoredProcedureCallAttribute("call tspath://shared/Sage.Data.CRE.Payroll.StoredProcedures.dll;Sage.Data.CRE.Payroll.StoredProcedures;spEmployeeTax_LOCK ")]
		[StoredProcedureTableNameAttribute("PRM_MASTER_EMPLOYEE_TAX")]
		[StoredProcedureColumnsAttribute(new string[] { "ETEMPID", "ETLEV", "ETTXID", "ETAMETH", "ETAAMT", "ETFID", "ETRECIP", "ETPYTAX", "ETYTAX", "ETPYTXB", "ETYTXBL", "ETPYSUB", "ETYSUBJ", "ETPQTAX", "ETQTAX", "ETPQTXB", "ETQTXBL", "ETPQSUB", "ETQSUBJ", "ETPMTAX", "ETMTAX", "ETPMTXB", "ETMTXBL", "ETPMSUB", "ETMSUBJ", "ETTTAX", "ETTTXBL", "ETTSUBJ", "ETPQSUH", "ETQSUIH", "ETPQSUW", "ETQSUIW"})]
		[StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spEmployeeTax_LOCK () AS SELECT AND LOCK ETEMPID, ETLEV, ETTXID, ETAMETH, ETAAMT, ETFID, ETRECIP, ETPYTAX, ETYTAX, ETPYTXB, ETYTXBL, ETPYSUB, ETYSUBJ, ETPQTAX, ETQTAX, ETPQTXB, ETQTXBL, ETPQSUB, ETQSUBJ, ETPMTAX, ETMTAX, ETPMTXB, ETMTXBL, ETPMSUB, ETMSUBJ, ETTTAX, ETTTXBL, ETTSUBJ, ETPQSUH, ETQSUIH, ETPQSUW, ETQSUIW FROM PRM_MASTER_EMPLOYEE_TAX")]
		[StoredProcedureAliasInformationAttribute(new string[] { "ETEMPID", "ETLEV", "ETTXID", "ETAMETH", "ETAAMT", "ETFID", "ETRECIP", "ETPYTAX", "ETYTAX", "ETPYTXB", "ETYTXBL", "ETPYSUB", "ETYSUBJ", "ETPQTAX", "ETQTAX", "ETPQTXB", "ETQTXBL", "ETPQSUB", "ETQSUBJ", "ETPMTAX", "ETMTAX", "ETPMTXB", "ETMTXBL", "ETPMSUB", "ETMSUBJ", "ETTTAX", "ETTTXBL", "ETTSUBJ", "ETPQSUH", "ETQSUIH", "ETPQSUW", "ETQSUIW"}, new string[] { "ETEMPID", "ETLEV", "ETTXID", "ETAMETH", "ETAAMT", "ETFID", "ETRECIP", "ETPYTAX", "ETYTAX", "ETPYTXB", "ETYTXBL", "ETPYSUB", "ETYSUBJ", "ETPQTAX", "ETQTAX", "ETPQTXB", "ETQTXBL", "ETPQSUB", "ETQSUBJ", "ETPMTAX", "ETMTAX", "ETPMTXB", "ETMTXBL", "ETPMSUB", "ETMSUBJ", "ETTTAX", "ETTTXBL", "ETTSUBJ", "ETPQSUH", "ETQSUIH", "ETPQSUW", "ETQSUIW"}, new string[] { "PRM_MASTER_EMPLOYEE_TAX"}, new string[] { "PRM_MASTER_EMPLOYEE_TAX"})]
		public static 	DataSet   spEmployeeTax_LOCK  (
			/* Database Bridge to use to execute this SP */
			IDataBridge dbconnection,
			out int recordsaffected
		)
		{

			if (dbconnection == null)
			{ throw new StoredProcedureException("Bad Connection"); }
			DataSet sptable = new DataSet();
		
				StringCollection var_outputcolumns_tbl1 = new StringCollection();
				var_outputcolumns_tbl1.Add("ETEMPID");
				var_outputcolumns_tbl1.Add("ETLEV");
				var_outputcolumns_tbl1.Add("ETTXID");
				var_outputcolumns_tbl1.Add("ETAMETH");
				var_outputcolumns_tbl1.Add("ETAAMT");
				var_outputcolumns_tbl1.Add("ETFID");
				var_outputcolumns_tbl1.Add("ETRECIP");
				var_outputcolumns_tbl1.Add("ETPYTAX");
				var_outputcolumns_tbl1.Add("ETYTAX");
				var_outputcolumns_tbl1.Add("ETPYTXB");
				var_outputcolumns_tbl1.Add("ETYTXBL");
				var_outputcolumns_tbl1.Add("ETPYSUB");
				var_outputcolumns_tbl1.Add("ETYSUBJ");
				var_outputcolumns_tbl1.Add("ETPQTAX");
				var_outputcolumns_tbl1.Add("ETQTAX");
				var_outputcolumns_tbl1.Add("ETPQTXB");
				var_outputcolumns_tbl1.Add("ETQTXBL");
				var_outputcolumns_tbl1.Add("ETPQSUB");
				var_outputcolumns_tbl1.Add("ETQSUBJ");
				var_outputcolumns_tbl1.Add("ETPMTAX");
				var_outputcolumns_tbl1.Add("ETMTAX");
				var_outputcolumns_tbl1.Add("ETPMTXB");
				var_outputcolumns_tbl1.Add("ETMTXBL");
				var_outputcolumns_tbl1.Add("ETPMSUB");
				var_outputcolumns_tbl1.Add("ETMSUBJ");
				var_outputcolumns_tbl1.Add("ETTTAX");
				var_outputcolumns_tbl1.Add("ETTTXBL");
				var_outputcolumns_tbl1.Add("ETTSUBJ");
				var_outputcolumns_tbl1.Add("ETPQSUH");
				var_outputcolumns_tbl1.Add("ETQSUIH");
				var_outputcolumns_tbl1.Add("ETPQSUW");
				var_outputcolumns_tbl1.Add("ETQSUIW");
				Hashtable var_whereparameters_tbl1 = new Hashtable();
				Hashtable var_orderby_and_sortorder_tbl1 = new Hashtable();
				Hashtable var_calculatedcolumns_tbl1 = new Hashtable();
				recordsaffected = 0;
				DataTable var_Result_tbl1 = null;
				// LockAction.LockRecords is the only difference from the plain read, and with no
				// filter the lock request covers all rows the scan returns.
				var_Result_tbl1 = dbconnection.ExecuteScan("PRM_MASTER_EMPLOYEE_TAX", "", var_whereparameters_tbl1, var_orderby_and_sortorder_tbl1, var_outputcolumns_tbl1, var_calculatedcolumns_tbl1, LockAction.LockRecords,"");
										sptable.Tables.Add(var_Result_tbl1);
										
				if (var_Result_tbl1 != null)
				{
					/* The Default Sort */
					sptable.Tables[0].DefaultView.Sort="";
					// recordsaffected is the number of rows returned by the locking scan, so a
					// caller can tell how many tax rows came back under the lock request.
					recordsaffected = sptable.Tables[0].Rows.Count;
				}
						
			// The locked rows are returned in the same DataSet shape as the plain read, so callers
			// can handle both results the same way.
			return sptable;

		}

        #endregion
	}
}
