/*
 * Reads payroll tables through an IDataBridge and hands each result back as a DataSet holding one
 * table. Every static method in this part of StoredProcedures follows the same steps. It rejects a
 * null connection and lists the wanted columns. It puts the caller's table name and filter values
 * into a Hashtable keyed by their __param names. It then calls ExecuteScan with a filter string
 * written in terms of those keys, wraps the returned DataTable in a new DataSet and reports its
 * row count through recordsaffected. The attributes on each method record the query text, columns,
 * table name parameter, call syntax and aliasing for that same query, and the methods share no
 * state.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Specialized;

namespace Sage.Data.CRE.Payroll
{
public partial class StoredProcedures
{
	// StoredProcedureColumnsAttribute annotation indicates the names of the columns that should be returned to the caller.
	[StoredProcedureColumnsAttribute(new string[] { "AXGRPID", "AXGDESC", "AXSTATE", "AXTYPE", "AXEMPID", "AXW2DES", "AXSUBJ", "AXACTIV"})]
	// StoredProcedureOriginalQueryAttribute annotation indicates the original query used in the stored procedure.
	[StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spGetAatrixGroupTable(@PRS_AatrixGroupTableName String) AS SELECT AXGRPID, AXGDESC, AXSTATE, AXTYPE, AXEMPID, AXW2DES, AXSUBJ, AXACTIV FROM @PRS_AatrixGroupTableName<PRS_SYSTEM_AATRIX_GROUP>")]
	// StoredProcedureTableNameAttribute annotation indicates the real name of the @PRS_AatrixGroupTableName<PRS_SYSTEM_AATRIX_GROUP> parameter
	[StoredProcedureTableNameAttribute("__paramPRS_AatrixGroupTableName<PRS_SYSTEM_AATRIX_GROUP>")]
	// StoredProcedureCallAttribute annotation indicates the syntax of the call to this method.
	[StoredProcedureCallAttribute("call tspath://shared/Sage.Data.CRE.Payroll.StoredProcedures.dll;Sage.Data.CRE.Payroll.StoredProcedures;spGetAatrixGroupTable [!String:PRS_AatrixGroupTableName:Default:@PRS_AatrixGroupTableName]")]
	// StoredProcedureAliasInformationAttribute annotation indicates information about the aliasing used in resulting query.
	[StoredProcedureAliasInformationAttribute(new string[] { "AXGRPID", "AXGDESC", "AXSTATE", "AXTYPE", "AXEMPID", "AXW2DES", "AXSUBJ", "AXACTIV"}, new string[] { "AXGRPID", "AXGDESC", "AXSTATE", "AXTYPE", "AXEMPID", "AXW2DES", "AXSUBJ", "AXACTIV" }, new string[] { "__paramPRS_AatrixGroupTableName<PRS_SYSTEM_AATRIX_GROUP>"}, new string[] { "__paramPRS_AatrixGroupTableName<PRS_SYSTEM_AATRIX_GROUP>" })]
	public static DataSet spGetAatrixGroupTable(string __paramPRS_AatrixGroupTableName, IDataBridge dbconnection, out int recordsaffected)  
	{
		// A null bridge is rejected before any collection is built, so no scan is attempted; every
		// method in this class opens with this same check and message.
		if (dbconnection == null)
		{
			throw new StoredProcedureException("Bad Connection");
		}
		// A new DataSet is made on each call, so the caller gets a set whose only table sits at
		// index 0, which the lines after the scan read back as Tables[0].
		DataSet dsRet__ = new DataSet();
		
		// The eight names are added in the same order as the StoredProcedureColumnsAttribute list
		// on this method; the attribute and this collection describe one column list, so a column
		// added or dropped in one belongs in the other.
		StringCollection columnstobereturned = new StringCollection();
		columnstobereturned.Add("AXGRPID");
		columnstobereturned.Add("AXGDESC");
		columnstobereturned.Add("AXSTATE");
		columnstobereturned.Add("AXTYPE");
		columnstobereturned.Add("AXEMPID");
		columnstobereturned.Add("AXW2DES");
		columnstobereturned.Add("AXSUBJ");
		columnstobereturned.Add("AXACTIV");
			
			
		// Holds every value the scan needs by name: here only the table name, since this query has
		// no filter.
		Hashtable parameters = new Hashtable();
			
		// The value under this key is the caller's table name, while ExecuteScan's first argument
		// is this key string itself, so the key here and the literal in the call must stay spelled
		// alike.
		parameters.Add("__paramPRS_AatrixGroupTableName", __paramPRS_AatrixGroupTableName);
			
			
		// Both alias tables stay empty because the alias attribute above maps every column and the
		// table parameter to itself, leaving nothing to rename.
		Hashtable tablenamestoaliases = new Hashtable();
		Hashtable columnsToAliases = new Hashtable();
		// recordsaffected is an out parameter and must be assigned before the method returns; it
		// starts at 0 and is replaced by the row count once a table is present.
		recordsaffected = 0;
		DataTable dtRet__ = null;


		// The empty filter string matches the attribute's query text, which has no WHERE clause;
		// LockAction.None and the trailing empty string are passed the same way by every method in
		// this class.
		dtRet__ = dbconnection.ExecuteScan("__paramPRS_AatrixGroupTableName", "", parameters, tablenamestoaliases, columnstobereturned, columnsToAliases, LockAction.None, "");
	
		dsRet__.Tables.Add(dtRet__);
		if (dtRet__ != null)
		{
			// An empty Sort string leaves the DefaultView with no sort order, so a view over the
			// result lists rows in the table's own order.
			dsRet__.Tables[0].DefaultView.Sort = "";
			// For this read the count is the number of rows the scan returned, not a count of
			// changed rows, despite the parameter's name.
			recordsaffected = dsRet__.Tables[0].Rows.Count;
		}
		// The caller reads the rows from Tables[0] of this set and the count from recordsaffected.
		return dsRet__;
	}
	// StoredProcedureColumnsAttribute annotation indicates the names of the columns that should be returned to the caller.
	[StoredProcedureColumnsAttribute(new string[] { "AIGRPID", "AIPRID", "AILEVEL"})]
	// StoredProcedureOriginalQueryAttribute annotation indicates the original query used in the stored procedure.
	[StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spGetAatrixGroupItemTable(@PRS_AatrixGroupItemTableName String) AS SELECT AIGRPID, AIPRID, AILEVEL FROM @PRS_AatrixGroupItemTableName<PRS_SYSTEM_AATRIX_GROUP_ITEM>")]
	// StoredProcedureTableNameAttribute annotation indicates the real name of the @PRS_AatrixGroupItemTableName<PRS_SYSTEM_AATRIX_GROUP_ITEM> parameter
	[StoredProcedureTableNameAttribute("__paramPRS_AatrixGroupItemTableName<PRS_SYSTEM_AATRIX_GROUP_ITEM>")]
	// StoredProcedureCallAttribute annotation indicates the syntax of the call to this method.
	[StoredProcedureCallAttribute("call tspath://shared/Sage.Data.CRE.Payroll.StoredProcedures.dll;Sage.Data.CRE.Payroll.StoredProcedures;spGetAatrixGroupItemTable [!String:PRS_AatrixGroupItemTableName:Default:@PRS_AatrixGroupItemTableName]")]
	// StoredProcedureAliasInformationAttribute annotation indicates information about the aliasing used in resulting query.
	[StoredProcedureAliasInformationAttribute(new string[] { "AIGRPID", "AIPRID", "AILEVEL"}, new string[] { "AIGRPID", "AIPRID", "AILEVEL" }, new string[] { "__paramPRS_AatrixGroupItemTableName<PRS_SYSTEM_AATRIX_GROUP_ITEM>"}, new string[] { "__paramPRS_AatrixGroupItemTableName<PRS_SYSTEM_AATRIX_GROUP_ITEM>" })]
	public static DataSet spGetAatrixGroupItemTable(string __paramPRS_AatrixGroupItemTableName, IDataBridge dbconnection, out int recordsaffected)  
	{
		// Same steps as spGetAatrixGroupTable, but for the three item columns; a null bridge again
		// stops the call before anything else runs.
		if (dbconnection == null)
		{
			throw new StoredProcedureException("Bad Connection");
		}
		// A fresh DataSet per call means two calls never share a table, and the result is always
		// at index 0.
		DataSet dsRet__ = new DataSet();
		
		// The three columns follow the attribute order AIGRPID, AIPRID, AILEVEL, and the two lists
		// belong together.
		StringCollection columnstobereturned = new StringCollection();
		columnstobereturned.Add("AIGRPID");
		columnstobereturned.Add("AIPRID");
		columnstobereturned.Add("AILEVEL");
			
			
		Hashtable parameters = new Hashtable();
			
		// The key must equal the first argument passed to ExecuteScan below, since that argument
		// is the key string, not the table name itself.
		parameters.Add("__paramPRS_AatrixGroupItemTableName", __paramPRS_AatrixGroupItemTableName);
			
			
		// Empty, as the alias attribute maps each of the three columns and the table parameter to
		// itself.
		Hashtable tablenamestoaliases = new Hashtable();
		Hashtable columnsToAliases = new Hashtable();
		// Assigned before the scan so the out parameter holds a value on every path that returns.
		recordsaffected = 0;
		DataTable dtRet__ = null;


		// No filter text is given, in line with the attribute's query, which selects the three
		// columns with no WHERE clause.
		dtRet__ = dbconnection.ExecuteScan("__paramPRS_AatrixGroupItemTableName", "", parameters, tablenamestoaliases, columnstobereturned, columnsToAliases, LockAction.None, "");
	
		dsRet__.Tables.Add(dtRet__);
		if (dtRet__ != null)
		{
			// Clearing Sort keeps the view in the order the rows were added to the table.
			dsRet__.Tables[0].DefaultView.Sort = "";
			// The row count of the result table becomes the caller's recordsaffected.
			recordsaffected = dsRet__.Tables[0].Rows.Count;
		}
		return dsRet__;
	}
	// StoredProcedureOriginalQueryAttribute annotation indicates the original query used in the stored procedure.
	[StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spGetStateEmployerIds(@PRM_StateEmployerIdsName String) AS SELECT TGST, TGSEID1, TGSEID2 FROM @PRM_StateEmployerIdsName<PRM_MASTER_STATE_EMPLOYER_ID>")]
	// StoredProcedureColumnsAttribute annotation indicates the names of the columns that should be returned to the caller.
	[StoredProcedureColumnsAttribute(new string[] { "TGST", "TGSEID1", "TGSEID2"})]
	// StoredProcedureTableNameAttribute annotation indicates the real name of the @PRM_StateEmployerIdsName<PRM_MASTER_STATE_EMPLOYER_ID> parameter
	[StoredProcedureTableNameAttribute("__paramPRM_StateEmployerIdsName<PRM_MASTER_STATE_EMPLOYER_ID>")]
	// StoredProcedureCallAttribute annotation indicates the syntax of the call to this method.
	[StoredProcedureCallAttribute("call tspath://shared/Sage.Data.CRE.Payroll.StoredProcedures.dll;Sage.Data.CRE.Payroll.StoredProcedures;spGetStateEmployerIds [!String:PRM_StateEmployerIdsName:Default:@PRM_StateEmployerIdsName]")]
	// StoredProcedureAliasInformationAttribute annotation indicates information about the aliasing used in resulting query.
	[StoredProcedureAliasInformationAttribute(new string[] { "TGST", "TGSEID1", "TGSEID2"}, new string[] { "TGST", "TGSEID1", "TGSEID2" }, new string[] { "__paramPRM_StateEmployerIdsName<PRM_MASTER_STATE_EMPLOYER_ID>"}, new string[] { "__paramPRM_StateEmployerIdsName<PRM_MASTER_STATE_EMPLOYER_ID>" })]
	public static DataSet spGetStateEmployerIds(string __paramPRM_StateEmployerIdsName, IDataBridge dbconnection, out int recordsaffected)  
	{
		// Reads the three state employer id columns; the body repeats the shared pattern, starting
		// with the null connection check.
		if (dbconnection == null)
		{
			throw new StoredProcedureException("Bad Connection");
		}
		// The result set is built per call and will hold just the scanned table.
		DataSet dsRet__ = new DataSet();
		
		// TGST, TGSEID1 and TGSEID2 are requested in the attribute's order.
		StringCollection columnstobereturned = new StringCollection();
		columnstobereturned.Add("TGST");
		columnstobereturned.Add("TGSEID1");
		columnstobereturned.Add("TGSEID2");
			
			
		Hashtable parameters = new Hashtable();
			
		// The only parameter is the table name, stored under the key that the scan call names as
		// its first argument.
		parameters.Add("__paramPRM_StateEmployerIdsName", __paramPRM_StateEmployerIdsName);
			
			
		// No aliasing is needed, since the alias attribute lists identical old and new names.
		Hashtable tablenamestoaliases = new Hashtable();
		Hashtable columnsToAliases = new Hashtable();
		// Starts the out count at 0 before any table is known.
		recordsaffected = 0;
		DataTable dtRet__ = null;


		// An empty filter string, as the attribute's query selects from the table with no
		// condition.
		dtRet__ = dbconnection.ExecuteScan("__paramPRM_StateEmployerIdsName", "", parameters, tablenamestoaliases, columnstobereturned, columnsToAliases, LockAction.None, "");
	
		dsRet__.Tables.Add(dtRet__);
		if (dtRet__ != null)
		{
			// No sort order is applied to the default view, so rows stay in table order.
			dsRet__.Tables[0].DefaultView.Sort = "";
			// recordsaffected reports the rows returned by this read.
			recordsaffected = dsRet__.Tables[0].Rows.Count;
		}
		return dsRet__;
	}
	// StoredProcedureAliasInformationAttribute annotation indicates information about the aliasing used in resulting query.
	[StoredProcedureAliasInformationAttribute(new string[] { "EMPID", "ENAME", "EOCCUP", "ECNTRY", "EADDR1", "EADDR2", "ECITY", "ESTATE", "EZIP", "EFSTATE", "EFZIP", "EEMAIL", "EPHONE", "ESSN", "ESIN", "EPGID", "EGEND", "EBORN", "ERACE", "EELECW2", "ERES2", "EWORK2", "EWCCD", "EFSTAT", "EPEX", "EPAY", "EJOB", "EEQ", "EUNION", "ELOCAL", "ECLASS", "EDEPT", "ECCLASS", "ESHIFT", "EMISC1", "EMISC2", "EPEN", "ETPSICK", "EHIRE", "EHIREQL", "EREHIRE", "ETERM", "ETRMRES", "ELROEDT", "ESOCCDE", "EPYGRSS", "EYGROSS", "EPYDED", "EYDED", "EPYNET", "EYNET", "EPYREGH", "EYREGH", "EPYOTH", "EYOTH", "EACAXMP", "EPOLORG"}, new string[] { "EMPID", "ENAME", "EOCCUP", "ECNTRY", "EADDR1", "EADDR2", "ECITY", "ESTATE", "EZIP", "EFSTATE", "EFZIP", "EEMAIL", "EPHONE", "ESSN", "ESIN", "EPGID", "EGEND", "EBORN", "ERACE", "EELECW2", "ERES2", "EWORK2", "EWCCD", "EFSTAT", "EPEX", "EPAY", "EJOB", "EEQ", "EUNION", "ELOCAL", "ECLASS", "EDEPT", "ECCLASS", "ESHIFT", "EMISC1", "EMISC2", "EPEN", "ETPSICK", "EHIRE", "EHIREQL", "EREHIRE", "ETERM", "ETRMRES", "ELROEDT", "ESOCCDE", "EPYGRSS", "EYGROSS", "EPYDED", "EYDED", "EPYNET", "EYNET", "EPYREGH", "EYREGH", "EPYOTH", "EYOTH", "EACAXMP", "EPOLORG" }, new string[] { "__paramPRM_EmployeeTableName<PRM_MASTER_EMPLOYEE>"}, new string[] { "__paramPRM_EmployeeTableName<PRM_MASTER_EMPLOYEE>" })]
	// StoredProcedureTableNameAttribute annotation indicates the real name of the @PRM_EmployeeTableName<PRM_MASTER_EMPLOYEE> parameter
	[StoredProcedureTableNameAttribute("__paramPRM_EmployeeTableName<PRM_MASTER_EMPLOYEE>")]
	// StoredProcedureCallAttribute annotation indicates the syntax of the call to this method.
	[StoredProcedureCallAttribute("call tspath://shared/Sage.Data.CRE.Payroll.StoredProcedures.dll;Sage.Data.CRE.Payroll.StoredProcedures;spGetEmployeeTable [!String:PRM_EmployeeTableName:Default:@PRM_EmployeeTableName]")]
	// StoredProcedureColumnsAttribute annotation indicates the names of the columns that should be returned to the caller.
	[StoredProcedureColumnsAttribute(new string[] { "EMPID", "ENAME", "EOCCUP", "ECNTRY", "EADDR1", "EADDR2", "ECITY", "ESTATE", "EZIP", "EFSTATE", "EFZIP", "EEMAIL", "EPHONE", "ESSN", "ESIN", "EPGID", "EGEND", "EBORN", "ERACE", "EELECW2", "ERES2", "EWORK2", "EWCCD", "EFSTAT", "EPEX", "EPAY", "EJOB", "EEQ", "EUNION", "ELOCAL", "ECLASS", "EDEPT", "ECCLASS", "ESHIFT", "EMISC1", "EMISC2", "EPEN", "ETPSICK", "EHIRE", "EHIREQL", "EREHIRE", "ETERM", "ETRMRES", "ELROEDT", "ESOCCDE", "EPYGRSS", "EYGROSS", "EPYDED", "EYDED", "EPYNET", "EYNET", "EPYREGH", "EYREGH", "EPYOTH", "EYOTH", "EACAXMP", "EPOLORG"})]
	// StoredProcedureOriginalQueryAttribute annotation indicates the original query used in the stored procedure.
	[StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spGetEmployeeTable(@PRM_EmployeeTableName String) AS SELECT EMPID, ENAME, EOCCUP, ECNTRY, EADDR1, EADDR2, ECITY, ESTATE, EZIP, EFSTATE, EFZIP, EEMAIL, EPHONE, ESSN, ESIN, EPGID, EGEND, EBORN, ERACE, EELECW2, ERES2, EWORK2, EWCCD, EFSTAT, EPEX, EPAY, EJOB, EEQ, EUNION, ELOCAL, ECLASS, EDEPT, ECCLASS, ESHIFT, EMISC1, EMISC2, EPEN, ETPSICK, EHIRE, EHIREQL, EREHIRE, ETERM, ETRMRES, ELROEDT, ESOCCDE, EPYGRSS, EYGROSS, EPYDED, EYDED, EPYNET, EYNET, EPYREGH, EYREGH, EPYOTH, EYOTH, EACAXMP, EPOLORG FROM @PRM_EmployeeTableName<PRM_MASTER_EMPLOYEE>")]
	public static DataSet spGetEmployeeTable(string __paramPRM_EmployeeTableName, IDataBridge dbconnection, out int recordsaffected)  
	{
		// Reads the employee table with the widest column list in this class; the flow is the same
		// shared pattern, beginning with rejecting a null bridge.
		if (dbconnection == null)
		{
			throw new StoredProcedureException("Bad Connection");
		}
		// Each call gets its own DataSet, so a caller may keep the returned set without it
		// changing on later calls.
		DataSet dsRet__ = new DataSet();
		
		// All 57 columns of the StoredProcedureColumnsAttribute list are added here in the same
		// order; any change to the employee column list belongs in both places and in the query
		// text attribute.
		StringCollection columnstobereturned = new StringCollection();
		columnstobereturned.Add("EMPID");
		columnstobereturned.Add("ENAME");
		columnstobereturned.Add("EOCCUP");
		columnstobereturned.Add("ECNTRY");
		columnstobereturned.Add("EADDR1");
		columnstobereturned.Add("EADDR2");
		columnstobereturned.Add("ECITY");
		columnstobereturned.Add("ESTATE");
		columnstobereturned.Add("EZIP");
		columnstobereturned.Add("EFSTATE");
		columnstobereturned.Add("EFZIP");
		columnstobereturned.Add("EEMAIL");
		columnstobereturned.Add("EPHONE");
		columnstobereturned.Add("ESSN");
		columnstobereturned.Add("ESIN");
		columnstobereturned.Add("EPGID");
		columnstobereturned.Add("EGEND");
		columnstobereturned.Add("EBORN");
		columnstobereturned.Add("ERACE");
		columnstobereturned.Add("EELECW2");
		columnstobereturned.Add("ERES2");
		columnstobereturned.Add("EWORK2");
		columnstobereturned.Add("EWCCD");
		columnstobereturned.Add("EFSTAT");
		columnstobereturned.Add("EPEX");
		columnstobereturned.Add("EPAY");
		columnstobereturned.Add("EJOB");
		columnstobereturned.Add("EEQ");
		columnstobereturned.Add("EUNION");
		columnstobereturned.Add("ELOCAL");
		columnstobereturned.Add("ECLASS");
		columnstobereturned.Add("EDEPT");
		columnstobereturned.Add("ECCLASS");
		columnstobereturned.Add("ESHIFT");
		columnstobereturned.Add("EMISC1");
		columnstobereturned.Add("EMISC2");
		columnstobereturned.Add("EPEN");
		columnstobereturned.Add("ETPSICK");
		columnstobereturned.Add("EHIRE");
		columnstobereturned.Add("EHIREQL");
		columnstobereturned.Add("EREHIRE");
		columnstobereturned.Add("ETERM");
		columnstobereturned.Add("ETRMRES");
		columnstobereturned.Add("ELROEDT");
		columnstobereturned.Add("ESOCCDE");
		columnstobereturned.Add("EPYGRSS");
		columnstobereturned.Add("EYGROSS");
		columnstobereturned.Add("EPYDED");
		columnstobereturned.Add("EYDED");
		columnstobereturned.Add("EPYNET");
		columnstobereturned.Add("EYNET");
		columnstobereturned.Add("EPYREGH");
		columnstobereturned.Add("EYREGH");
		columnstobereturned.Add("EPYOTH");
		columnstobereturned.Add("EYOTH");
		columnstobereturned.Add("EACAXMP");
		columnstobereturned.Add("EPOLORG");
			
			
		// Only the table name is a parameter, since this query has no WHERE clause.
		Hashtable parameters = new Hashtable();
			
		// Kept under the key that ExecuteScan gets as its first argument, so the two strings must
		// match.
		parameters.Add("__paramPRM_EmployeeTableName", __paramPRM_EmployeeTableName);
			
			
		// Both stay empty, because the alias attribute pairs each of the 57 columns with the same
		// name.
		Hashtable tablenamestoaliases = new Hashtable();
		Hashtable columnsToAliases = new Hashtable();
		// The out parameter starts at 0 and changes only after a table is present.
		recordsaffected = 0;
		DataTable dtRet__ = null;


		// With an empty filter string the scan has no condition, in line with the attribute's
		// query, which selects the listed columns from the table.
		dtRet__ = dbconnection.ExecuteScan("__paramPRM_EmployeeTableName", "", parameters, tablenamestoaliases, columnstobereturned, columnsToAliases, LockAction.None, "");
	
		dsRet__.Tables.Add(dtRet__);
		if (dtRet__ != null)
		{
			// An empty Sort leaves the default view in table order.
			dsRet__.Tables[0].DefaultView.Sort = "";
			// The count of employee rows read becomes recordsaffected.
			recordsaffected = dsRet__.Tables[0].Rows.Count;
		}
		return dsRet__;
	}
	// StoredProcedureColumnsAttribute annotation indicates the names of the columns that should be returned to the caller.
	[StoredProcedureColumnsAttribute(new string[] { "EMPID"})]
	// StoredProcedureOriginalQueryAttribute annotation indicates the original query used in the stored procedure.
	[StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spGetEmployeeNewHires(@PRM_EmployeeTableName String, @startDate String, @endDate String) AS SELECT EMPID FROM @PRM_EmployeeTableName<PRM_MASTER_EMPLOYEE> WHERE EHIRE >= @startDate AND EHIRE <= @endDate OR EREHIRE >= @startDate AND EREHIRE <= @endDate")]
	// StoredProcedureTableNameAttribute annotation indicates the real name of the @PRM_EmployeeTableName<PRM_MASTER_EMPLOYEE> parameter
	[StoredProcedureTableNameAttribute("__paramPRM_EmployeeTableName<PRM_MASTER_EMPLOYEE>")]
	// StoredProcedureCallAttribute annotation indicates the syntax of the call to this method.
	[StoredProcedureCallAttribute("call tspath://shared/Sage.Data.CRE.Payroll.StoredProcedures.dll;Sage.Data.CRE.Payroll.StoredProcedures;spGetEmployeeNewHires [!String:PRM_EmployeeTableName:Default:@PRM_EmployeeTableName], [!String:startDate:Default:@startDate], [!String:endDate:Default:@endDate]")]
	// StoredProcedureAliasInformationAttribute annotation indicates information about the aliasing used in resulting query.
	[StoredProcedureAliasInformationAttribute(new string[] { "EMPID"}, new string[] { "EMPID" }, new string[] { "__paramPRM_EmployeeTableName<PRM_MASTER_EMPLOYEE>"}, new string[] { "__paramPRM_EmployeeTableName<PRM_MASTER_EMPLOYEE>" })]
	public static DataSet spGetEmployeeNewHires(string __paramPRM_EmployeeTableName, string __paramstartDate, string __paramendDate, IDataBridge dbconnection, out int recordsaffected) 
	{
		// Returns only EMPID for employees hired or rehired within a range; the shared pattern
		// starts with rejecting a null bridge.
		if (dbconnection == null)
		{
			throw new StoredProcedureException("Bad Connection");
		}
		// A new result set per call, holding one table at index 0.
		DataSet dsRet__ = new DataSet();
		
		// Only the id column is requested, matching the single name in the attribute.
		StringCollection columnstobereturned = new StringCollection();
		columnstobereturned.Add("EMPID");
			
			
		// Holds the table name and both range bounds, each under the __param name used for it in
		// the filter text below.
		Hashtable parameters = new Hashtable();
			
		// This key doubles as the first argument to ExecuteScan, which is how the scan is told
		// which table to read.
		parameters.Add("__paramPRM_EmployeeTableName", __paramPRM_EmployeeTableName);
			
		// The start bound is stored under __paramstartDate, the token the filter text uses for it.
		parameters.Add("__paramstartDate", __paramstartDate);
			
		// The end bound goes under __paramendDate; both bounds are strings, as declared in the
		// call attribute.
		parameters.Add("__paramendDate", __paramendDate);
			
			
		// No aliasing, since EMPID and the table parameter map to themselves in the alias
		// attribute.
		Hashtable tablenamestoaliases = new Hashtable();
		Hashtable columnsToAliases = new Hashtable();
		// Starts the out count at 0 before the scan.
		recordsaffected = 0;
		DataTable dtRet__ = null;


		// AND binds tighter than OR, so this reads as (EHIRE in range) OR (EREHIRE in range), with
		// both bounds inclusive. For example, an employee whose EHIRE is before the start but
		// whose EREHIRE is between start and end is returned. One whose EHIRE and EREHIRE both lie
		// after the end is not.
		dtRet__ = dbconnection.ExecuteScan("__paramPRM_EmployeeTableName", " EHIRE >= __paramstartDate   AND   EHIRE <= __paramendDate   OR   EREHIRE >= __paramstartDate   AND   EREHIRE <= __paramendDate ", parameters, tablenamestoaliases, columnstobereturned, columnsToAliases, LockAction.None, "");
	
		dsRet__.Tables.Add(dtRet__);
		if (dtRet__ != null)
		{
			// Clearing Sort keeps the returned ids in the table's own order.
			dsRet__.Tables[0].DefaultView.Sort = "";
			// The number of matching ids becomes recordsaffected.
			recordsaffected = dsRet__.Tables[0].Rows.Count;
		}
		return dsRet__;
	}
	// StoredProcedureColumnsAttribute annotation indicates the names of the columns that should be returned to the caller.
	[StoredProcedureColumnsAttribute(new string[] { "EMPID"})]
	// StoredProcedureAliasInformationAttribute annotation indicates information about the aliasing used in resulting query.
	[StoredProcedureAliasInformationAttribute(new string[] { "EMPID" }, new string[] { "EMPID" }, new string[] { "__paramPRM_EmployeeTableName<PRM_MASTER_EMPLOYEE>"}, new string[] { "__paramPRM_EmployeeTableName<PRM_MASTER_EMPLOYEE>" })]
	// StoredProcedureTableNameAttribute annotation indicates the real name of the @PRM_EmployeeTableName<PRM_MASTER_EMPLOYEE> parameter
	[StoredProcedureTableNameAttribute("__paramPRM_EmployeeTableName<PRM_MASTER_EMPLOYEE>")]
	// StoredProcedureCallAttribute annotation indicates the syntax of the call to this method.
	[StoredProcedureCallAttribute("call tspath://shared/Sage.Data.CRE.Payroll.StoredProcedures.dll;Sage.Data.CRE.Payroll.StoredProcedures;spGetEmployeeNewHiresForState [!String:PRM_EmployeeTableName:Default:@PRM_EmployeeTableName], [!String:reportingState:Default:@reportingState], [!String:startDate:Default:@startDate], [!String:endDate:Default:@endDate]")]
	// StoredProcedureOriginalQueryAttribute annotation indicates the original query used in the stored procedure.
	[StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spGetEmployeeNewHiresForState(@PRM_EmployeeTableName String, @reportingState String, @startDate String, @endDate String) AS SELECT EMPID FROM @PRM_EmployeeTableName<PRM_MASTER_EMPLOYEE> WHERE EWORK2 = @reportingState AND EHIRE >= @startDate AND EHIRE <= @endDate OR EREHIRE >= @startDate AND EREHIRE <= @endDate")]
	public static DataSet spGetEmployeeNewHiresForState(string __paramPRM_EmployeeTableName, string __paramreportingState, string __paramstartDate, string __paramendDate, IDataBridge dbconnection, out int recordsaffected) 
	{
		// Like spGetEmployeeNewHires but narrowed to one work state through EWORK2; a null bridge
		// is rejected first.
		if (dbconnection == null)
		{
			throw new StoredProcedureException("Bad Connection");
		}
		// The result set is new for each call and will hold just the matching ids.
		DataSet dsRet__ = new DataSet();
		
		// As in the unfiltered new-hire read, only EMPID is asked for.
		StringCollection columnstobereturned = new StringCollection();
		columnstobereturned.Add("EMPID");
			
			
		// Four values go in: table name, state and the two bounds, each under the token the filter
		// text uses.
		Hashtable parameters = new Hashtable();
			
		// The table name key is also the first argument to ExecuteScan, so the spellings must
		// match.
		parameters.Add("__paramPRM_EmployeeTableName", __paramPRM_EmployeeTableName);
			
		// The state value is compared with EWORK2 in the filter text.
		parameters.Add("__paramreportingState", __paramreportingState);
			
		// Start bound of the inclusive hire and rehire range.
		parameters.Add("__paramstartDate", __paramstartDate);
			
		// End bound of the same range.
		parameters.Add("__paramendDate", __paramendDate);
			
			
		// Left empty because the alias attribute maps each name to itself.
		Hashtable tablenamestoaliases = new Hashtable();
		Hashtable columnsToAliases = new Hashtable();
		// The out count starts at 0 before the scan.
		recordsaffected = 0;
		DataTable dtRet__ = null;


		// The state test appears in both OR branches, so the filter is (state matches AND EHIRE in
		// range) OR (state matches AND EREHIRE in range). For example, an employee with a
		// different EWORK2 value is left out even when EREHIRE falls in range. One in the given
		// state with EHIRE before the range but EREHIRE inside it is returned.
		dtRet__ = dbconnection.ExecuteScan("__paramPRM_EmployeeTableName", " EWORK2 = __paramreportingState   AND   EHIRE >= __paramstartDate   AND   EHIRE <= __paramendDate   OR   EWORK2 = __paramreportingState   AND   EREHIRE >= __paramstartDate   AND   EREHIRE <= __paramendDate ", parameters, tablenamestoaliases, columnstobereturned, columnsToAliases, LockAction.None, "");
	
		dsRet__.Tables.Add(dtRet__);
		if (dtRet__ != null)
		{
			// No sort order is set on the view.
			dsRet__.Tables[0].DefaultView.Sort = "";
			// recordsaffected is the number of ids that matched both the state and a date test.
			recordsaffected = dsRet__.Tables[0].Rows.Count;
		}
		return dsRet__;
	}
	// StoredProcedureOriginalQueryAttribute annotation indicates the original query used in the stored procedure.
	[StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spGetEmployeeACAAllocHours(@PRM_ACAAllocHoursTableName String, @payrollYear String) AS SELECT * FROM @PRM_ACAAllocHoursTableName<PRM_MASTER_EMPLOYEE_ACA_ALLOC_HOURS> WHERE ACPRYR = @payrollYear")]
	// StoredProcedureAliasInformationAttribute annotation indicates information about the aliasing used in resulting query.
	[StoredProcedureAliasInformationAttribute(new string[] { "*"}, new string[] { "*" }, new string[] { "__paramPRM_ACAAllocHoursTableName<PRM_MASTER_EMPLOYEE_ACA_ALLOC_HOURS>"}, new string[] { "__paramPRM_ACAAllocHoursTableName<PRM_MASTER_EMPLOYEE_ACA_ALLOC_HOURS>" })]
	// StoredProcedureColumnsAttribute annotation indicates the names of the columns that should be returned to the caller.
	[StoredProcedureColumnsAttribute(new string[] { "*"})]
	// StoredProcedureTableNameAttribute annotation indicates the real name of the @PRM_ACAAllocHoursTableName<PRM_MASTER_EMPLOYEE_ACA_ALLOC_HOURS> parameter
	[StoredProcedureTableNameAttribute("__paramPRM_ACAAllocHoursTableName<PRM_MASTER_EMPLOYEE_ACA_ALLOC_HOURS>")]
	// StoredProcedureCallAttribute annotation indicates the syntax of the call to this method.
	[StoredProcedureCallAttribute("call tspath://shared/Sage.Data.CRE.Payroll.StoredProcedures.dll;Sage.Data.CRE.Payroll.StoredProcedures;spGetEmployeeACAAllocHours [!String:PRM_ACAAllocHoursTableName:Default:@PRM_ACAAllocHoursTableName], [!String:payrollYear:Default:@payrollYear]")]
	public static DataSet spGetEmployeeACAAllocHours(string __paramPRM_ACAAllocHoursTableName, string __parampayrollYear, IDataBridge dbconnection, out int recordsaffected) 
	{
		// Reads every column of the allocated hours rows for one payroll year; the shared pattern
		// begins with the null bridge check.
		if (dbconnection == null)
		{
			throw new StoredProcedureException("Bad Connection");
		}
		// A fresh DataSet, holding the one scanned table at index 0.
		DataSet dsRet__ = new DataSet();
		
		// No names are added, in line with the "*" column list in the attributes, so this query
		// asks for all columns rather than a fixed set.
		StringCollection columnstobereturned = new StringCollection();
			
			
		// Holds the table name and the payroll year, which the filter text refers to by key.
		Hashtable parameters = new Hashtable();
			
		// The table name key is the string passed as ExecuteScan's first argument.
		parameters.Add("__paramPRM_ACAAllocHoursTableName", __paramPRM_ACAAllocHoursTableName);
			
		// The year is a string, as declared in the call attribute, and is compared with ACPRYR in
		// the filter text.
		parameters.Add("__parampayrollYear", __parampayrollYear);
			
			
		// Empty, as the alias attribute pairs "*" with itself and the table parameter with itself.
		Hashtable tablenamestoaliases = new Hashtable();
		Hashtable columnsToAliases = new Hashtable();
		// Assigned first so the out parameter has a value before the scan.
		recordsaffected = 0;
		DataTable dtRet__ = null;


		// Only rows whose ACPRYR equals the given year are kept; with no column list, their full
		// width comes back.
		dtRet__ = dbconnection.ExecuteScan("__paramPRM_ACAAllocHoursTableName", " ACPRYR = __parampayrollYear ", parameters, tablenamestoaliases, columnstobereturned, columnsToAliases, LockAction.None, "");
	
		dsRet__.Tables.Add(dtRet__);
		if (dtRet__ != null)
		{
			// An empty Sort leaves the view in table order.
			dsRet__.Tables[0].DefaultView.Sort = "";
			// The number of rows for that year becomes recordsaffected.
			recordsaffected = dsRet__.Tables[0].Rows.Count;
		}
		return dsRet__;
	}
	// StoredProcedureTableNameAttribute annotation indicates the real name of the @PRM_ACADependentsTableName<PRM_MASTER_EMPLOYEE_ACA_DEPENDENT> parameter
	[StoredProcedureTableNameAttribute("__paramPRM_ACADependentsTableName<PRM_MASTER_EMPLOYEE_ACA_DEPENDENT>")]
	// StoredProcedureCallAttribute annotation indicates the syntax of the call to this method.
	[StoredProcedureCallAttribute("call tspath://shared/Sage.Data.CRE.Payroll.StoredProcedures.dll;Sage.Data.CRE.Payroll.StoredProcedures;spGetEmployeeACADependents [!String:PRM_ACADependentsTableName:Default:@PRM_ACADependentsTableName], [!String:payrollYear:Default:@payrollYear]")]
	// StoredProcedureColumnsAttribute annotation indicates the names of the columns that should be returned to the caller.
	[StoredProcedureColumnsAttribute(new string[] { "*"})]
	// StoredProcedureAliasInformationAttribute annotation indicates information about the aliasing used in resulting query.
	[StoredProcedureAliasInformationAttribute(new string[] { "*"}, new string[] { "*" }, new string[] { "__paramPRM_ACADependentsTableName<PRM_MASTER_EMPLOYEE_ACA_DEPENDENT>"}, new string[] { "__paramPRM_ACADependentsTableName<PRM_MASTER_EMPLOYEE_ACA_DEPENDENT>" })]
	// StoredProcedureOriginalQueryAttribute annotation indicates the original query used in the stored procedure.
	[StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spGetEmployeeACADependents(@PRM_ACADependentsTableName String, @payrollYear String) AS SELECT * FROM @PRM_ACADependentsTableName<PRM_MASTER_EMPLOYEE_ACA_DEPENDENT> WHERE DPPRYR = @payrollYear")]
	public static DataSet spGetEmployeeACADependents(string __paramPRM_ACADependentsTableName, string __parampayrollYear, IDataBridge dbconnection, out int recordsaffected) 
	{
		// Same shape as spGetEmployeeACAAllocHours, applied to the dependents table and its DPPRYR
		// year column; a null bridge stops the call first.
		if (dbconnection == null)
		{
			throw new StoredProcedureException("Bad Connection");
		}
		// New result set per call, with the table at index 0.
		DataSet dsRet__ = new DataSet();
		
		// Kept empty to match the "*" in the column attributes, so all columns are asked for.
		StringCollection columnstobereturned = new StringCollection();
			
			
		// Table name and payroll year are the two values named in this call's filter.
		Hashtable parameters = new Hashtable();
			
		// The key string is also what ExecuteScan receives as its first argument.
		parameters.Add("__paramPRM_ACADependentsTableName", __paramPRM_ACADependentsTableName);
			
		// The year string is compared with DPPRYR in the filter text.
		parameters.Add("__parampayrollYear", __parampayrollYear);
			
			
		// No aliasing needed, as the alias attribute repeats each name unchanged.
		Hashtable tablenamestoaliases = new Hashtable();
		Hashtable columnsToAliases = new Hashtable();
		// The out count begins at 0.
		recordsaffected = 0;
		DataTable dtRet__ = null;


		// Keeps only dependent rows whose DPPRYR equals the given year.
		dtRet__ = dbconnection.ExecuteScan("__paramPRM_ACADependentsTableName", " DPPRYR = __parampayrollYear ", parameters, tablenamestoaliases, columnstobereturned, columnsToAliases, LockAction.None, "");
	
		dsRet__.Tables.Add(dtRet__);
		if (dtRet__ != null)
		{
			// No sort order is applied to the view.
			dsRet__.Tables[0].DefaultView.Sort = "";
			// recordsaffected is the number of dependent rows found for the year.
			recordsaffected = dsRet__.Tables[0].Rows.Count;
		}
		return dsRet__;
	}
	// StoredProcedureColumnsAttribute annotation indicates the names of the columns that should be returned to the caller.
	[StoredProcedureColumnsAttribute(new string[] { "CTEMPID", "CTPEDT", "CTTXID", "CTLEV", "CTSUBJ", "CTRESST"})]
	// StoredProcedureOriginalQueryAttribute annotation indicates the original query used in the stored procedure.
	[StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spGetFilteredCurrentCheckTaxTable(@PRT_CUR_CheckTaxTableName String, @EmpId String, @Level System.Int16, @State String, @ExcludeTax String, @PP_Start String, @PP_End String) AS SELECT CTEMPID, CTPEDT, CTTXID, CTLEV, CTSUBJ, CTRESST FROM @PRT_CUR_CheckTaxTableName<PRT_CURRENT_CHECK_TAX> WHERE CTEMPID = @EmpId AND CTLEV = @Level AND CTRESST = @State AND CTPEDT >= @PP_Start AND CTPEDT <= @PP_End AND CTTXID <> @ExcludeTax")]
	// StoredProcedureTableNameAttribute annotation indicates the real name of the @PRT_CUR_CheckTaxTableName<PRT_CURRENT_CHECK_TAX> parameter
	[StoredProcedureTableNameAttribute("__paramPRT_CUR_CheckTaxTableName<PRT_CURRENT_CHECK_TAX>")]
	// StoredProcedureCallAttribute annotation indicates the syntax of the call to this method.
	[StoredProcedureCallAttribute("call tspath://shared/Sage.Data.CRE.Payroll.StoredProcedures.dll;Sage.Data.CRE.Payroll.StoredProcedures;spGetFilteredCurrentCheckTaxTable [!String:PRT_CUR_CheckTaxTableName:Default:@PRT_CUR_CheckTaxTableName], [!String:EmpId:Default:@EmpId], [!Int16:Level:Default:@Level], [!String:State:Default:@State], [!String:ExcludeTax:Default:@ExcludeTax], [!String:PP_Start:Default:@PP_Start], [!String:PP_End:Default:@PP_End]")]
	// StoredProcedureAliasInformationAttribute annotation indicates information about the aliasing used in resulting query.
	[StoredProcedureAliasInformationAttribute(new string[] { "CTEMPID", "CTPEDT", "CTTXID", "CTLEV", "CTSUBJ", "CTRESST"}, new string[] { "CTEMPID", "CTPEDT", "CTTXID", "CTLEV", "CTSUBJ", "CTRESST" }, new string[] { "__paramPRT_CUR_CheckTaxTableName<PRT_CURRENT_CHECK_TAX>"}, new string[] { "__paramPRT_CUR_CheckTaxTableName<PRT_CURRENT_CHECK_TAX>" })]
	public static DataSet spGetFilteredCurrentCheckTaxTable(string __paramPRT_CUR_CheckTaxTableName, string __paramEmpId, short __paramLevel, string __paramState, string __paramExcludeTax, string __paramPP_Start, string __paramPP_End, IDataBridge dbconnection, out int recordsaffected) 
	{
		// Reads current check tax rows for one employee, level and state within an inclusive
		// period, leaving out one tax id; the shared pattern starts with the null bridge check.
		if (dbconnection == null)
		{
			throw new StoredProcedureException("Bad Connection");
		}
		// The DataSet is created per call and will hold only the filtered rows.
		DataSet dsRet__ = new DataSet();
		
		// Six columns in the attribute's order; CTSUBJ is returned but is not part of the filter.
		StringCollection columnstobereturned = new StringCollection();
		columnstobereturned.Add("CTEMPID");
		columnstobereturned.Add("CTPEDT");
		columnstobereturned.Add("CTTXID");
		columnstobereturned.Add("CTLEV");
		columnstobereturned.Add("CTSUBJ");
		columnstobereturned.Add("CTRESST");
			
			
		// Seven values go in: the table name and six filter values, each under the token the
		// filter text uses.
		Hashtable parameters = new Hashtable();
			
		// This key is also ExecuteScan's first argument, naming the table to read.
		parameters.Add("__paramPRT_CUR_CheckTaxTableName", __paramPRT_CUR_CheckTaxTableName);
			
		// Compared with CTEMPID, so only one employee's rows are kept.
		parameters.Add("__paramEmpId", __paramEmpId);
			
		// Level is a short, stored in the Hashtable as a boxed Int16, which matches the Int16 type
		// in the call attribute; the other filter values are strings.
		parameters.Add("__paramLevel", __paramLevel);
			
		// Compared with CTRESST.
		parameters.Add("__paramState", __paramState);
			
		// Rows whose CTTXID equals this value are dropped by the <> test in the filter.
		parameters.Add("__paramExcludeTax", __paramExcludeTax);
			
		// Inclusive lower bound on CTPEDT.
		parameters.Add("__paramPP_Start", __paramPP_Start);
			
		// Inclusive upper bound on CTPEDT.
		parameters.Add("__paramPP_End", __paramPP_End);
			
			
		// Left empty, since the alias attribute maps all six columns and the table parameter to
		// themselves.
		Hashtable tablenamestoaliases = new Hashtable();
		Hashtable columnsToAliases = new Hashtable();
		// Starts the out count at 0 before the scan runs.
		recordsaffected = 0;
		DataTable dtRet__ = null;


		// Every condition is joined by AND, so a row must pass all six. For example, a row for the
		// right employee, level and state, with CTPEDT inside the period, is still dropped when
		// its CTTXID equals the excluded tax id. It is also dropped when CTPEDT falls one step
		// past the end bound.
		dtRet__ = dbconnection.ExecuteScan("__paramPRT_CUR_CheckTaxTableName", " CTEMPID = __paramEmpId   AND   CTLEV = __paramLevel   AND   CTRESST = __paramState   AND   CTPEDT >= __paramPP_Start   AND   CTPEDT <= __paramPP_End   AND   CTTXID <> __paramExcludeTax ", parameters, tablenamestoaliases, columnstobereturned, columnsToAliases, LockAction.None, "");
	
		dsRet__.Tables.Add(dtRet__);
		if (dtRet__ != null)
		{
			// Clearing Sort keeps the rows in the table's own order.
			dsRet__.Tables[0].DefaultView.Sort = "";
			// recordsaffected becomes the number of tax rows that passed every condition.
			recordsaffected = dsRet__.Tables[0].Rows.Count;
		}
		return dsRet__;
	}
}
}
