/*
 * Reads rows from two payroll tables through an IDataBridge and hands each result back as a
 * DataSet, with the row count in an out parameter. Each method follows the same path: reject a
 * null connection, list the columns to return, fill hashtables for parameters, expressions and
 * query options, then call ExecuteScan with LockAction.None and a filter string. The resulting
 * table goes into a new DataSet, its default view sort is cleared, and its row count becomes
 * recordsaffected. The attributes on each method repeat its table name, call string, source query
 * and column list in a fixed form.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Specialized;
using Sage.LiveCode.CodeSpace;
using Sage.Data.CRE.Payroll;
using Sage.Data.CRE;
namespace Sage.Data.CRE.Payroll
{
public partial class StoredProcedures
{
/// <summary>
/// Scans the employee fringe table for the 23 columns below, using the _RNF_ condition copied as
/// written from the source query, and returns every row that condition admits.
/// </summary>
[StoredProcedureTableNameAttribute("PRM_MASTER_EMPLOYEE_FRINGE")]
[StoredProcedureCallAttribute("call tspath://shared/Sage.Data.CRE.Payroll.StoredProcedures.dll;Sage.Data.CRE.Payroll.StoredProcedures;spEmployeeFringesTableStructure ")]
[StoredProcedureAliasInformationAttribute(new string[] { "EFEMPID","EFFRGID","EFCALC","EFAMT","EFFID","EFAUTO","EFFREQ","EFLIMIT","EFPER","EFPYFRG","EFYFRG","EFPQFRG","EFQFRG","EFPMFRG","EFMFRG","EFTFRG","EFPYBAS","EFYBAS","EFPQBAS","EFQBAS","EFPMBAS","EFMBAS","EFTBAS" }, new string[] { "EFEMPID","EFFRGID","EFCALC","EFAMT","EFFID","EFAUTO","EFFREQ","EFLIMIT","EFPER","EFPYFRG","EFYFRG","EFPQFRG","EFQFRG","EFPMFRG","EFMFRG","EFTFRG","EFPYBAS","EFYBAS","EFPQBAS","EFQBAS","EFPMBAS","EFMBAS","EFTBAS" }, new string[] { "PRM_MASTER_EMPLOYEE_FRINGE" }, new string[] { "PRM_MASTER_EMPLOYEE_FRINGE" })]
[StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spEmployeeFringesTableStructure () AS SELECT EFEMPID, EFFRGID, EFCALC, EFAMT, EFFID, EFAUTO, EFFREQ, EFLIMIT, EFPER, EFPYFRG, EFYFRG, EFPQFRG, EFQFRG, EFPMFRG, EFMFRG, EFTFRG, EFPYBAS, EFYBAS, EFPQBAS, EFQBAS, EFPMBAS, EFMBAS, EFTBAS FROM PRM_MASTER_EMPLOYEE_FRINGE WHERE _RNF_=-1,-1")]
[StoredProcedureColumnsAttribute(new string[] { "EFEMPID","EFFRGID","EFCALC","EFAMT","EFFID","EFAUTO","EFFREQ","EFLIMIT","EFPER","EFPYFRG","EFYFRG","EFPQFRG","EFQFRG","EFPMFRG","EFMFRG","EFTFRG","EFPYBAS","EFYBAS","EFPQBAS","EFQBAS","EFPMBAS","EFMBAS","EFTBAS" })]
public static DataSet spEmployeeFringesTableStructure( IDataBridge dbconnection, out int recordsaffected)
{
// The null check runs before any DataSet is built, so a missing connection always ends in
// StoredProcedureException and never reaches ExecuteScan.
if (dbconnection == null)
{
throw new StoredProcedureException("Bad Connection");
}
DataSet storedProcedureData = new DataSet();
// These 23 aliases are the same columns, in the same order, as the column and alias attributes
// above, so a column added or removed must change in all three places.
StringCollection Aliases = new StringCollection();
Aliases.Add("EFEMPID");
Aliases.Add("EFFRGID");
Aliases.Add("EFCALC");
Aliases.Add("EFAMT");
Aliases.Add("EFFID");
Aliases.Add("EFAUTO");
Aliases.Add("EFFREQ");
Aliases.Add("EFLIMIT");
Aliases.Add("EFPER");
Aliases.Add("EFPYFRG");
Aliases.Add("EFYFRG");
Aliases.Add("EFPQFRG");
Aliases.Add("EFQFRG");
Aliases.Add("EFPMFRG");
Aliases.Add("EFMFRG");
Aliases.Add("EFTFRG");
Aliases.Add("EFPYBAS");
Aliases.Add("EFYBAS");
Aliases.Add("EFPQBAS");
Aliases.Add("EFQBAS");
Aliases.Add("EFPMBAS");
Aliases.Add("EFMBAS");
Aliases.Add("EFTBAS");
// Parameters stays empty because this filter has no named tokens, and Expressions and QueryOptions
// are empty in every method here.
Hashtable Parameters = new Hashtable();
Hashtable Expressions = new Hashtable();
Hashtable QueryOptions = new Hashtable();
// recordsaffected must be assigned before return because it is an out parameter, and it stays 0
// unless a table comes back from the scan.
recordsaffected = 0;
DataTable table = null;
// The filter is the source query's WHERE clause with spaces around the equals sign and is passed
// unchanged.
table = dbconnection.ExecuteScan("PRM_MASTER_EMPLOYEE_FRINGE", " _RNF_ = -1,-1 ", Parameters,Expressions, Aliases, QueryOptions, LockAction.None, "");
storedProcedureData.Tables.Add(table);
if (table != null)
{
	// An empty sort string leaves the default view in the order the scan returned the rows.
	storedProcedureData.Tables[0].DefaultView.Sort = "";
	// The count is taken from the table placed in the DataSet, so a scan that returns 4 rows gives
	// recordsaffected = 4.
	recordsaffected = storedProcedureData.Tables[0].Rows.Count;
	}
return storedProcedureData;
}
/// <summary>
/// Looks up fringe rows for one employee and one fringe ID, returning only the EFFRGID column, and
/// then passes the result through Aggregates.COUNT to match the COUNT(EFFRGID) in the source query.
/// </summary>
[StoredProcedureTableNameAttribute("PRM_MASTER_EMPLOYEE_FRINGE")]
[StoredProcedureCallAttribute("call tspath://shared/Sage.Data.CRE.Payroll.StoredProcedures.dll;Sage.Data.CRE.Payroll.StoredProcedures;spEmployeeFringeCountForEmployeeAndFringeId [!String:employeeID:Default:@employeeID], [!String:fringeID:Default:@fringeID]")]
[StoredProcedureAliasInformationAttribute(new string[] { "EFFRGID" }, new string[] { "EFFRGID" }, new string[] { "PRM_MASTER_EMPLOYEE_FRINGE" }, new string[] { "PRM_MASTER_EMPLOYEE_FRINGE" })]
[StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spEmployeeFringeCountForEmployeeAndFringeId (@employeeID System.String, @fringeID System.String) AS SELECT COUNT(EFFRGID) FROM PRM_MASTER_EMPLOYEE_FRINGE WHERE EFEMPID=@employeeID and EFFRGID=@fringeID")]
[StoredProcedureColumnsAttribute(new string[] { "EFFRGID" })]
public static DataSet spEmployeeFringeCountForEmployeeAndFringeId( string __paramemployeeID,string __paramfringeID, IDataBridge dbconnection, out int recordsaffected)
{
if (dbconnection == null)
{
throw new StoredProcedureException("Bad Connection");
}
DataSet storedProcedureData = new DataSet();
StringCollection Aliases = new StringCollection();
Aliases.Add("EFFRGID");
Hashtable Parameters = new Hashtable();
// The keys are spelled exactly as the tokens in the filter string on the scan call below, so a key
// and its token must be renamed together.
Parameters.Add("__paramemployeeID", __paramemployeeID);
Parameters.Add("__paramfringeID", __paramfringeID);
Hashtable Expressions = new Hashtable();
Hashtable QueryOptions = new Hashtable();
recordsaffected = 0;
DataTable table = null;
// Both conditions must hold, so the scan returns only rows where the employee and the fringe match
// together; an employee with fringes A and B, asked about A, yields one row.
table = dbconnection.ExecuteScan("PRM_MASTER_EMPLOYEE_FRINGE", " EFEMPID = __paramemployeeID   AND   EFFRGID = __paramfringeID ", Parameters,Expressions, Aliases, QueryOptions, LockAction.None, "");
storedProcedureData.Tables.Add(table);
if (table != null)
{
	storedProcedureData.Tables[0].DefaultView.Sort = "";
	// This is the number of matching rows before any aggregation; two rows for the same employee
	// and fringe give recordsaffected = 2.
	recordsaffected = storedProcedureData.Tables[0].Rows.Count;
	}
// Aggregates.COUNT gets the DataSet only after recordsaffected has been read, so the out value is
// the raw match count whatever COUNT does to the tables.
Sage.LiveCode.CodeSpace.Aggregates.COUNT(storedProcedureData);
return storedProcedureData;
}
/// <summary>
/// Returns every row of the employee state table with the 73 columns listed below; there is no
/// filter and no parameter.
/// </summary>
[StoredProcedureTableNameAttribute("PRM_MASTER_EMPLOYEE_STATE")]
[StoredProcedureCallAttribute("call tspath://shared/Sage.Data.CRE.Payroll.StoredProcedures.dll;Sage.Data.CRE.Payroll.StoredProcedures;spEmployeeStates ")]
[StoredProcedureAliasInformationAttribute(new string[] { "EMPID2","E2WORK2","E2FSTAT","E2PEX","E2TAXCD","E2TXCDA","E2TXCD3","E2TXDED","E2PERCR","E2PTCDT","E2PRCR","E2PYREG","E2YREG","E2PYOT","E2YOT","E2PYOP","E2YOP","E2PYGRS","E2YGRS","E2PYRGH","E2YREGH","E2PYOTH","E2YOTH","E2PYDAY","E2YDAYS","E2PYWKS","E2YWKS","E2PQREG","E2QREG","E2PQOT","E2QOT","E2PQOP","E2QOP","E2PQGRS","E2QGRS","E2PQRGH","E2QREGH","E2PQOTH","E2QOTH","E2PQDAY","E2QDAYS","E2PQWKS","E2QWKS","E2PMREG","E2MREG","E2PMOT","E2MOT","E2PMOP","E2MOP","E2PMGRS","E2MGRS","E2PMRGH","E2MREGH","E2PMOTH","E2MOTH","E2PMDAY","E2MDAYS","E2PMWKS","E2MWKS","E2USEFD","E2CPTAX","E2CYTAX","E2CPTXB","E2CYTXB","E2CPSUB","E2CYSUB","E2EPTAX","E2EYTAX","E2EPTXB","E2EYTXB","E2EPSUB","E2EYSUB","E2SPSSN" }, new string[] { "EMPID2","E2WORK2","E2FSTAT","E2PEX","E2TAXCD","E2TXCDA","E2TXCD3","E2TXDED","E2PERCR","E2PTCDT","E2PRCR","E2PYREG","E2YREG","E2PYOT","E2YOT","E2PYOP","E2YOP","E2PYGRS","E2YGRS","E2PYRGH","E2YREGH","E2PYOTH","E2YOTH","E2PYDAY","E2YDAYS","E2PYWKS","E2YWKS","E2PQREG","E2QREG","E2PQOT","E2QOT","E2PQOP","E2QOP","E2PQGRS","E2QGRS","E2PQRGH","E2QREGH","E2PQOTH","E2QOTH","E2PQDAY","E2QDAYS","E2PQWKS","E2QWKS","E2PMREG","E2MREG","E2PMOT","E2MOT","E2PMOP","E2MOP","E2PMGRS","E2MGRS","E2PMRGH","E2MREGH","E2PMOTH","E2MOTH","E2PMDAY","E2MDAYS","E2PMWKS","E2MWKS","E2USEFD","E2CPTAX","E2CYTAX","E2CPTXB","E2CYTXB","E2CPSUB","E2CYSUB","E2EPTAX","E2EYTAX","E2EPTXB","E2EYTXB","E2EPSUB","E2EYSUB","E2SPSSN" }, new string[] { "PRM_MASTER_EMPLOYEE_STATE" }, new string[] { "PRM_MASTER_EMPLOYEE_STATE" })]
[StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spEmployeeStates () AS SELECT EMPID2, E2WORK2, E2FSTAT, E2PEX, E2TAXCD, E2TXCDA, E2TXCD3, E2TXDED, E2PERCR, E2PTCDT, E2PRCR, E2PYREG, E2YREG, E2PYOT, E2YOT, E2PYOP, E2YOP, E2PYGRS, E2YGRS, E2PYRGH, E2YREGH, E2PYOTH, E2YOTH, E2PYDAY, E2YDAYS, E2PYWKS, E2YWKS, E2PQREG, E2QREG, E2PQOT, E2QOT, E2PQOP, E2QOP, E2PQGRS, E2QGRS, E2PQRGH, E2QREGH, E2PQOTH, E2QOTH, E2PQDAY, E2QDAYS, E2PQWKS, E2QWKS, E2PMREG, E2MREG, E2PMOT, E2MOT, E2PMOP, E2MOP, E2PMGRS, E2MGRS, E2PMRGH, E2MREGH, E2PMOTH, E2MOTH, E2PMDAY, E2MDAYS, E2PMWKS, E2MWKS, E2USEFD, E2CPTAX, E2CYTAX, E2CPTXB, E2CYTXB, E2CPSUB, E2CYSUB, E2EPTAX, E2EYTAX, E2EPTXB, E2EYTXB, E2EPSUB, E2EYSUB, E2SPSSN FROM PRM_MASTER_EMPLOYEE_STATE")]
[StoredProcedureColumnsAttribute(new string[] { "EMPID2","E2WORK2","E2FSTAT","E2PEX","E2TAXCD","E2TXCDA","E2TXCD3","E2TXDED","E2PERCR","E2PTCDT","E2PRCR","E2PYREG","E2YREG","E2PYOT","E2YOT","E2PYOP","E2YOP","E2PYGRS","E2YGRS","E2PYRGH","E2YREGH","E2PYOTH","E2YOTH","E2PYDAY","E2YDAYS","E2PYWKS","E2YWKS","E2PQREG","E2QREG","E2PQOT","E2QOT","E2PQOP","E2QOP","E2PQGRS","E2QGRS","E2PQRGH","E2QREGH","E2PQOTH","E2QOTH","E2PQDAY","E2QDAYS","E2PQWKS","E2QWKS","E2PMREG","E2MREG","E2PMOT","E2MOT","E2PMOP","E2MOP","E2PMGRS","E2MGRS","E2PMRGH","E2MREGH","E2PMOTH","E2MOTH","E2PMDAY","E2MDAYS","E2PMWKS","E2MWKS","E2USEFD","E2CPTAX","E2CYTAX","E2CPTXB","E2CYTXB","E2CPSUB","E2CYSUB","E2EPTAX","E2EYTAX","E2EPTXB","E2EYTXB","E2EPSUB","E2EYSUB","E2SPSSN" })]
public static DataSet spEmployeeStates(IDataBridge dbconnection, out int recordsaffected)
{
// As in the other methods, a null connection throws before any work is done.
if (dbconnection == null)
{
throw new StoredProcedureException("Bad Connection");
}
DataSet storedProcedureData = new DataSet();
// The 73 aliases follow the order of the column attribute, which is the order of the SELECT list
// in the source query.
StringCollection Aliases = new StringCollection();
Aliases.Add("EMPID2");
Aliases.Add("E2WORK2");
Aliases.Add("E2FSTAT");
Aliases.Add("E2PEX");
Aliases.Add("E2TAXCD");
Aliases.Add("E2TXCDA");
Aliases.Add("E2TXCD3");
Aliases.Add("E2TXDED");
Aliases.Add("E2PERCR");
Aliases.Add("E2PTCDT");
Aliases.Add("E2PRCR");
Aliases.Add("E2PYREG");
Aliases.Add("E2YREG");
Aliases.Add("E2PYOT");
Aliases.Add("E2YOT");
Aliases.Add("E2PYOP");
Aliases.Add("E2YOP");
Aliases.Add("E2PYGRS");
Aliases.Add("E2YGRS");
Aliases.Add("E2PYRGH");
Aliases.Add("E2YREGH");
Aliases.Add("E2PYOTH");
Aliases.Add("E2YOTH");
Aliases.Add("E2PYDAY");
Aliases.Add("E2YDAYS");
Aliases.Add("E2PYWKS");
Aliases.Add("E2YWKS");
Aliases.Add("E2PQREG");
Aliases.Add("E2QREG");
Aliases.Add("E2PQOT");
Aliases.Add("E2QOT");
Aliases.Add("E2PQOP");
Aliases.Add("E2QOP");
Aliases.Add("E2PQGRS");
Aliases.Add("E2QGRS");
Aliases.Add("E2PQRGH");
Aliases.Add("E2QREGH");
Aliases.Add("E2PQOTH");
Aliases.Add("E2QOTH");
Aliases.Add("E2PQDAY");
Aliases.Add("E2QDAYS");
Aliases.Add("E2PQWKS");
Aliases.Add("E2QWKS");
Aliases.Add("E2PMREG");
Aliases.Add("E2MREG");
Aliases.Add("E2PMOT");
Aliases.Add("E2MOT");
Aliases.Add("E2PMOP");
Aliases.Add("E2MOP");
Aliases.Add("E2PMGRS");
Aliases.Add("E2MGRS");
Aliases.Add("E2PMRGH");
Aliases.Add("E2MREGH");
Aliases.Add("E2PMOTH");
Aliases.Add("E2MOTH");
Aliases.Add("E2PMDAY");
Aliases.Add("E2MDAYS");
Aliases.Add("E2PMWKS");
Aliases.Add("E2MWKS");
Aliases.Add("E2USEFD");
Aliases.Add("E2CPTAX");
Aliases.Add("E2CYTAX");
Aliases.Add("E2CPTXB");
Aliases.Add("E2CYTXB");
Aliases.Add("E2CPSUB");
Aliases.Add("E2CYSUB");
Aliases.Add("E2EPTAX");
Aliases.Add("E2EYTAX");
Aliases.Add("E2EPTXB");
Aliases.Add("E2EYTXB");
Aliases.Add("E2EPSUB");
Aliases.Add("E2EYSUB");
Aliases.Add("E2SPSSN");
Hashtable Parameters = new Hashtable();
Hashtable Expressions = new Hashtable();
Hashtable QueryOptions = new Hashtable();
recordsaffected = 0;
DataTable table = null;
// The empty filter string matches the source query, which has no WHERE clause, so the scan reads
// the whole table.
table = dbconnection.ExecuteScan("PRM_MASTER_EMPLOYEE_STATE", "", Parameters,Expressions, Aliases, QueryOptions, LockAction.None, "");
storedProcedureData.Tables.Add(table);
if (table != null)
{
	storedProcedureData.Tables[0].DefaultView.Sort = "";
	// For a table of 50 employee state rows, recordsaffected is 50, since no filter narrows the
	// scan.
	recordsaffected = storedProcedureData.Tables[0].Rows.Count;
	}
return storedProcedureData;
}
}
}
