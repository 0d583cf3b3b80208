/*
 * Exposes payroll table reads, writes and an unlock as static methods, each mirroring a procedure
 * whose text is recorded in its attributes. Read methods build a column list and empty or
 * near-empty hashtables, call IDataBridge.ExecuteScan, wrap the returned table in a new DataSet
 * and report its row count through recordsaffected. Write methods put new values into a hash keyed
 * by column name and every argument into an alias hash keyed by parameter name, then call
 * ExecuteNonQuery with a QueryType and a scratch DataTable. Each method first rejects a null
 * connection. No state is shared between calls, since each builds its own collections.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Specialized;
using System.Data.SqlClient;
using Sage.LiveCode.CodeSpace;
using Sage.Data.CRE;
namespace Sage.Data.CRE.Payroll
{
///<summary>
/// Encapsulates the generated stored procedures for the payroll tables.
///</summary>
public partial class StoredProcedures
{
    #region spUnionLocal
    /// <summary>
    /// The attributes restate what the body does: table name, column list and procedure text. They
    /// must be kept in step with the ExecuteScan arguments below by hand, because nothing in this
    /// code compares the two.
    /// </summary>
    [StoredProcedureTableName("PRS_SYSTEM_UNION_LOCAL")]
    [StoredProcedureCall("call tspath://shared/Sage.Data.CRE.Payroll.StoredProcedures.dll;Sage.Data.CRE.Payroll.StoredProcedures;spUnionLocal ")]
    [StoredProcedureColumns("LOCUNID", "LOCID", "LOCDESC")]
    [StoredProcedureAliasInformation(new string[] { "LOCUNID", "LOCID",  "LOCDESC" }, new string[] { "LOCUNID", "LOCID",  "LOCDESC" }, new string[] { "PRS_SYSTEM_UNION_LOCAL" },new string[] { "PRS_SYSTEM_UNION_LOCAL" })]
    [StoredProcedureOriginalQuery("CREATE PROCEDURE spUnionLocal () AS SELECT LOCUNID, LOCID, LOCDESC FROM PRS_SYSTEM_UNION_LOCAL")]
    public static DataSet spUnionLocal(IDataBridge dbconnection, out int recordsaffected)
    {
    // Every method in the class makes this check first, so a null bridge fails before any
    // collection is built or any query runs.
    if (dbconnection == null)
    {
        // Callers see a StoredProcedureException rather than a NullReferenceException from the
        // bridge calls below.
        throw new StoredProcedureException("Bad Connection");
    }
        // A fresh DataSet per call. The scanned table becomes its only table, so callers read the
        // result at Tables[0].
        DataSet dataset = new DataSet();
        // The projection sent to the scan, in the same order as the SELECT in the procedure text
        // and the StoredProcedureColumns attribute.
        StringCollection strColumnCollection = new StringCollection();
        strColumnCollection.Add("LOCUNID");
        strColumnCollection.Add("LOCID");
        strColumnCollection.Add("LOCDESC");
        // With no parameters, alias values or grouping, these three hashtables are passed empty.
        Hashtable sqlParamNameValueHash = new Hashtable();
        Hashtable aliasHashtable = new Hashtable();
        Hashtable aliasGroupByHashtable = new Hashtable();
	    	 
	    // recordsaffected is an out parameter and must be assigned on every path. It starts at
	    // zero and is replaced by the row count after the scan.
	    recordsaffected = 0;
	    DataTable table = null;
	    
	    // Arguments in order are table name, where clause, parameter values, alias values,
	    // columns, group-by aliases, lock action and order-by column. Here the where clause and
	    // order-by are empty, so the scan is unfiltered and unordered. LockAction.Ignore is passed
	    // where the unlock method passes LockAction.UnLock.
	    table = dbconnection.ExecuteScan(   
"PRS_SYSTEM_UNION_LOCAL",	
"",		
sqlParamNameValueHash,		
aliasHashtable,		
strColumnCollection,		
aliasGroupByHashtable,		
LockAction.Ignore,		
"");
        dataset.Tables.Add(table);
        if(table != null)
        {
            // An empty Sort string leaves the default view in the order the scan returned the
            // rows.
            dataset.Tables[0].DefaultView.Sort = "";        
            // The count is of rows returned: a scan yielding 12 rows sets recordsaffected to 12.
            recordsaffected = dataset.Tables[0].Rows.Count;
        }

        // The caller owns the returned DataSet; nothing is cached between calls.
        return dataset;
    }
    #endregion

    #region spUnionClass
    /// <summary>
    /// Same shape as spUnionLocal, but with four columns from PRS_SYSTEM_UNION_CLASS instead of
    /// three.
    /// </summary>
    [StoredProcedureTableName("PRS_SYSTEM_UNION_CLASS")]
    [StoredProcedureOriginalQuery("CREATE PROCEDURE spUnionClass () AS SELECT CLUNID, CLLOCID, CLID, CLDESC FROM PRS_SYSTEM_UNION_CLASS")]
    [StoredProcedureColumns("CLUNID", "CLLOCID", "CLID", "CLDESC")]
    [StoredProcedureCall("call tspath://shared/Sage.Data.CRE.Payroll.StoredProcedures.dll;Sage.Data.CRE.Payroll.StoredProcedures;spUnionClass ")]
    [StoredProcedureAliasInformation(new string[] { "CLUNID", "CLLOCID",  "CLID", "CLDESC" }, new string[] { "CLUNID", "CLLOCID",  "CLID", "CLDESC" }, new string[] { "PRS_SYSTEM_UNION_CLASS" }, new string[] { "PRS_SYSTEM_UNION_CLASS" })]
    public static DataSet spUnionClass(IDataBridge dbconnection, out int recordsaffected)
    {
    if (dbconnection == null)
    {
        throw new StoredProcedureException("Bad Connection");
    }
        DataSet dataset = new DataSet();
        // CLUNID, CLLOCID, CLID, CLDESC, matching the attribute lists order for order.
        StringCollection strColumnCollection = new StringCollection();
        strColumnCollection.Add("CLUNID");
        strColumnCollection.Add("CLLOCID");
        strColumnCollection.Add("CLID");
        strColumnCollection.Add("CLDESC");
        Hashtable sqlParamNameValueHash = new Hashtable();
        Hashtable aliasHashtable = new Hashtable();
        Hashtable aliasGroupByHashtable = new Hashtable();
	    	 
	    recordsaffected = 0;
	    DataTable table = null;
	    
	    table = dbconnection.ExecuteScan(   
"PRS_SYSTEM_UNION_CLASS",	
"",		
sqlParamNameValueHash,		
aliasHashtable,		
strColumnCollection,		
aliasGroupByHashtable,		
LockAction.Ignore,		
"");
        dataset.Tables.Add(table);
        if(table != null)
        {
            dataset.Tables[0].DefaultView.Sort = "";        
            recordsaffected = dataset.Tables[0].Rows.Count;
        }

        return dataset;
    }
    #endregion

    #region spEmployees
    /// <summary>
    /// The read pattern over all twenty employee columns. With an empty where clause, every row of
    /// PRM_MASTER_EMPLOYEE is scanned.
    /// </summary>
    [StoredProcedureTableName("PRM_MASTER_EMPLOYEE")]
    [StoredProcedureOriginalQuery("CREATE PROCEDURE spEmployees () AS SELECT EMPID, ENAME, ESSN, EGID, ESIN, EPGID, EGEND, ERES2, EWORK2, ERES3, EWORK3, EUSEEMP, EWCST, EWCCD, EFSTAT, EEICST, EPEX, EPAY, EPEN, EHIRE FROM PRM_MASTER_EMPLOYEE")]
    [StoredProcedureColumns("EMPID", "ENAME", "ESSN", "EGID", "ESIN", "EPGID", "EGEND", "ERES2", "EWORK2", "ERES3", "EWORK3", "EUSEEMP", "EWCST", "EWCCD", "EFSTAT", "EEICST", "EPEX", "EPAY", "EPEN", "EHIRE")]
    [StoredProcedureCall("call tspath://shared/Sage.Data.CRE.Payroll.StoredProcedures.dll;Sage.Data.CRE.Payroll.StoredProcedures;spEmployees ")]
    [StoredProcedureAliasInformation(new string[] { "EMPID", "ENAME", "ESSN", "EGID", "ESIN", "EPGID", "EGEND", "ERES2", "EWORK2", "ERES3", "EWORK3", "EUSEEMP", "EWCST", "EWCCD", "EFSTAT", "EEICST", "EPEX", "EPAY", "EPEN", "EHIRE" }, new string[] { "EMPID", "ENAME", "ESSN", "EGID", "ESIN", "EPGID", "EGEND", "ERES2", "EWORK2", "ERES3", "EWORK3", "EUSEEMP", "EWCST", "EWCCD", "EFSTAT", "EEICST", "EPEX", "EPAY", "EPEN", "EHIRE" }, new string[] { "PRM_MASTER_EMPLOYEE" }, new string[] { "PRM_MASTER_EMPLOYEE" })]
    public static DataSet spEmployees(IDataBridge dbconnection, out int recordsaffected)
    {
    if (dbconnection == null)
    {
        throw new StoredProcedureException("Bad Connection");
    }
        DataSet dataset = new DataSet();
        // Adding an employee column means adding it here, in this method's attributes, and in the
        // insert and update hashtables and where clause.
        StringCollection strColumnCollection = new StringCollection();
        strColumnCollection.Add("EMPID");
        strColumnCollection.Add("ENAME");
        strColumnCollection.Add("ESSN");
        strColumnCollection.Add("EGID");
        strColumnCollection.Add("ESIN");
        strColumnCollection.Add("EPGID");
        strColumnCollection.Add("EGEND");
        strColumnCollection.Add("ERES2");
        strColumnCollection.Add("EWORK2");
        strColumnCollection.Add("ERES3");
        strColumnCollection.Add("EWORK3");
        strColumnCollection.Add("EUSEEMP");
        strColumnCollection.Add("EWCST");
        strColumnCollection.Add("EWCCD");
        strColumnCollection.Add("EFSTAT");
        strColumnCollection.Add("EEICST");
        strColumnCollection.Add("EPEX");
        strColumnCollection.Add("EPAY");
        strColumnCollection.Add("EPEN");
        strColumnCollection.Add("EHIRE");
        Hashtable sqlParamNameValueHash = new Hashtable();
        Hashtable aliasHashtable = new Hashtable();
        Hashtable aliasGroupByHashtable = new Hashtable();
	    	 
	    recordsaffected = 0;
	    DataTable table = null;
	    
	    table = dbconnection.ExecuteScan(   
"PRM_MASTER_EMPLOYEE",	
"",		
sqlParamNameValueHash,		
aliasHashtable,		
strColumnCollection,		
aliasGroupByHashtable,		
LockAction.Ignore,		
"");
        dataset.Tables.Add(table);
        if(table != null)
        {
            dataset.Tables[0].DefaultView.Sort = "";        
            recordsaffected = dataset.Tables[0].Rows.Count;
        }

        return dataset;
    }
    #endregion

    #region spEmployees_INSERT
    /// <summary>
    /// The alias attribute lists no columns because nothing is selected. The call string maps each
    /// parameter to a typed column placeholder marked Default.
    /// </summary>
    [StoredProcedureTableName("PRM_MASTER_EMPLOYEE")]
    [StoredProcedureAliasInformation(new string[] { }, new string[] { }, new string[] { "PRM_MASTER_EMPLOYEE" }, new string[] { "PRM_MASTER_EMPLOYEE" })]
    [StoredProcedureOriginalQuery("CREATE PROCEDURE spEmployees_INSERT    (@EMPID System.String, @ENAME System.String, @ESSN System.UInt32, @EGID System.String, @ESIN System.String, @EPGID System.String, @EGEND System.Int16, @ERES2 System.String, @EWORK2 System.String, @ERES3 System.String, @EWORK3 System.String, @EUSEEMP System.Boolean, @EWCST System.String, @EWCCD System.String, @EFSTAT System.String, @EEICST System.String, @EPEX System.Byte, @EPAY System.String, @EPEN System.Boolean, @EHIRE System.DateTime) AS INSERT INTO PRM_MASTER_EMPLOYEE    (EMPID, ENAME, ESSN, EGID, ESIN, EPGID, EGEND, ERES2, EWORK2, ERES3, EWORK3, EUSEEMP, EWCST, EWCCD, EFSTAT, EEICST, EPEX, EPAY, EPEN, EHIRE) VALUES                             (@EMPID, @ENAME, @ESSN, @EGID, @ESIN, @EPGID, @EGEND, @ERES2, @EWORK2, @ERES3, @EWORK3, @EUSEEMP, @EWCST, @EWCCD, @EFSTAT, @EEICST, @EPEX, @EPAY, @EPEN, @EHIRE)")]
    [StoredProcedureCall("call tspath://shared/Sage.Data.CRE.Payroll.StoredProcedures.dll;Sage.Data.CRE.Payroll.StoredProcedures;spEmployees_INSERT [!String:EMPID:Default:@EMPID], [!String:ENAME:Default:@ENAME], [!UInt32:ESSN:Default:@ESSN], [!String:EGID:Default:@EGID], [!String:ESIN:Default:@ESIN], [!String:EPGID:Default:@EPGID], [!Int16:EGEND:Default:@EGEND], [!String:ERES2:Default:@ERES2], [!String:EWORK2:Default:@EWORK2], [!String:ERES3:Default:@ERES3], [!String:EWORK3:Default:@EWORK3], [!Boolean:EUSEEMP:Default:@EUSEEMP], [!String:EWCST:Default:@EWCST], [!String:EWCCD:Default:@EWCCD], [!String:EFSTAT:Default:@EFSTAT], [!String:EEICST:Default:@EEICST], [!Byte:EPEX:Default:@EPEX], [!String:EPAY:Default:@EPAY], [!Boolean:EPEN:Default:@EPEN], [!DateTime:EHIRE:Default:@EHIRE]")]
    public static DataTable spEmployees_INSERT(string __paramEMPID, string __paramENAME, System.UInt32 __paramESSN, string __paramEGID, string __paramESIN, string __paramEPGID, System.Int16 __paramEGEND, string __paramERES2, string __paramEWORK2, string __paramERES3, string __paramEWORK3, System.Boolean __paramEUSEEMP, string __paramEWCST, string __paramEWCCD, string __paramEFSTAT, string __paramEEICST, System.Byte __paramEPEX, string __paramEPAY, System.Boolean __paramEPEN, object __paramEHIRE, IDataBridge dbconnection, out int recordsaffected)
    {
    // Checked before any argument is touched, so a bad EHIRE value is never converted when the
    // connection is null.
    if (dbconnection == null)
    {
        throw new StoredProcedureException("Bad Connection");
    }
        // Assigned so the out parameter is set on every path, although ExecuteNonQuery below
        // writes it again.
        recordsaffected = 0;
        // Keyed by column name: these are the values written into the new row.
        Hashtable sqlParamNameValueHash = new Hashtable();

        // Each value goes in unchanged except EHIRE, which arrives as object so null or DBNull can
        // pass through as is. Any other EHIRE goes through Convert.ToDateTime: a DateTime stays
        // the same, a date string is parsed, and a value that cannot convert throws before the
        // insert runs. Hashtable.Add throws on a repeated key, so each column must appear once.
        sqlParamNameValueHash.Add("EMPID", __paramEMPID);sqlParamNameValueHash.Add("ENAME", __paramENAME);sqlParamNameValueHash.Add("ESSN", __paramESSN);sqlParamNameValueHash.Add("EGID", __paramEGID);sqlParamNameValueHash.Add("ESIN", __paramESIN);sqlParamNameValueHash.Add("EPGID", __paramEPGID);sqlParamNameValueHash.Add("EGEND", __paramEGEND);sqlParamNameValueHash.Add("ERES2", __paramERES2);sqlParamNameValueHash.Add("EWORK2", __paramEWORK2);sqlParamNameValueHash.Add("ERES3", __paramERES3);sqlParamNameValueHash.Add("EWORK3", __paramEWORK3);sqlParamNameValueHash.Add("EUSEEMP", __paramEUSEEMP);sqlParamNameValueHash.Add("EWCST", __paramEWCST);sqlParamNameValueHash.Add("EWCCD", __paramEWCCD);sqlParamNameValueHash.Add("EFSTAT", __paramEFSTAT);sqlParamNameValueHash.Add("EEICST", __paramEEICST);sqlParamNameValueHash.Add("EPEX", __paramEPEX);sqlParamNameValueHash.Add("EPAY", __paramEPAY);sqlParamNameValueHash.Add("EPEN", __paramEPEN);sqlParamNameValueHash.Add("EHIRE", (__paramEHIRE == null || __paramEHIRE is DBNull) ? __paramEHIRE : Convert.ToDateTime(__paramEHIRE));

        // Keyed by parameter name rather than column name. EHIRE is stored here as passed, without
        // the conversion above.
        Hashtable aliasHashtable = new Hashtable();

        aliasHashtable.Add("__paramEMPID", __paramEMPID);aliasHashtable.Add("__paramENAME", __paramENAME);aliasHashtable.Add("__paramESSN", __paramESSN);aliasHashtable.Add("__paramEGID", __paramEGID);aliasHashtable.Add("__paramESIN", __paramESIN);aliasHashtable.Add("__paramEPGID", __paramEPGID);aliasHashtable.Add("__paramEGEND", __paramEGEND);aliasHashtable.Add("__paramERES2", __paramERES2);aliasHashtable.Add("__paramEWORK2", __paramEWORK2);aliasHashtable.Add("__paramERES3", __paramERES3);aliasHashtable.Add("__paramEWORK3", __paramEWORK3);aliasHashtable.Add("__paramEUSEEMP", __paramEUSEEMP);aliasHashtable.Add("__paramEWCST", __paramEWCST);aliasHashtable.Add("__paramEWCCD", __paramEWCCD);aliasHashtable.Add("__paramEFSTAT", __paramEFSTAT);aliasHashtable.Add("__paramEEICST", __paramEEICST);aliasHashtable.Add("__paramEPEX", __paramEPEX);aliasHashtable.Add("__paramEPAY", __paramEPAY);aliasHashtable.Add("__paramEPEN", __paramEPEN);aliasHashtable.Add("__paramEHIRE", __paramEHIRE);

        // An empty table handed to ExecuteNonQuery; whether it gains columns decides the return
        // value below.
        DataTable table = new DataTable();
        // Argument order differs from ExecuteScan: the alias hash comes before the value hash. The
        // empty where clause suits an insert, and the out argument overwrites the zero set above.
        dbconnection.ExecuteNonQuery("PRM_MASTER_EMPLOYEE",
"",   /* There shouldn't be a default where clause, as there are no variables */
aliasHashtable,
sqlParamNameValueHash,
QueryType.Insert,
table,
                           out recordsaffected);
        // A table that gained no columns yields null, so callers must handle a null return as well
        // as the out count.
        if(table.Columns.Count > 0)
        {
            return table;
        }
        else
        {
            return null;
        }
    }
    #endregion

    #region spEmployees_UPDATE
    /// <summary>
    /// Each column has a new value and an original value. The generated where clause changes a row
    /// only where all twenty columns still equal their originals.
    /// </summary>
    [StoredProcedureTableName("PRM_MASTER_EMPLOYEE")]
    [StoredProcedureOriginalQuery("CREATE PROCEDURE spEmployees_UPDATE    (@EMPID System.String, @Original_EMPID System.String, @ENAME System.String, @Original_ENAME System.String, @ESSN System.UInt32, @Original_ESSN System.UInt32, @EGID System.String, @Original_EGID System.String, @ESIN System.String, @Original_ESIN System.String, @EPGID System.String, @Original_EPGID System.String, @EGEND System.Int16, @Original_EGEND System.Int16, @ERES2 System.String, @Original_ERES2 System.String, @EWORK2 System.String, @Original_EWORK2 System.String, @ERES3 System.String, @Original_ERES3 System.String, @EWORK3 System.String, @Original_EWORK3 System.String, @EUSEEMP System.Boolean, @Original_EUSEEMP System.Boolean, @EWCST System.String, @Original_EWCST System.String, @EWCCD System.String, @Original_EWCCD System.String, @EFSTAT System.String, @Original_EFSTAT System.String, @EEICST System.String, @Original_EEICST System.String, @EPEX System.Byte, @Original_EPEX System.Byte, @EPAY System.String, @Original_EPAY System.String, @EPEN System.Boolean, @Original_EPEN System.Boolean, @EHIRE System.DateTime, @Original_EHIRE System.DateTime) AS UPDATE PRM_MASTER_EMPLOYEE SET                                 EMPID=@EMPID, ENAME=@ENAME, ESSN=@ESSN, EGID=@EGID, ESIN=@ESIN, EPGID=@EPGID, EGEND=@EGEND, ERES2=@ERES2, EWORK2=@EWORK2, ERES3=@ERES3, EWORK3=@EWORK3, EUSEEMP=@EUSEEMP, EWCST=@EWCST, EWCCD=@EWCCD, EFSTAT=@EFSTAT, EEICST=@EEICST, EPEX=@EPEX, EPAY=@EPAY, EPEN=@EPEN, EHIRE=@EHIRE WHERE                               EMPID=@Original_EMPID and ENAME=@Original_ENAME and ESSN=@Original_ESSN and EGID=@Original_EGID and ESIN=@Original_ESIN and EPGID=@Original_EPGID and EGEND=@Original_EGEND and ERES2=@Original_ERES2 and EWORK2=@Original_EWORK2 and ERES3=@Original_ERES3 and EWORK3=@Original_EWORK3 and EUSEEMP=@Original_EUSEEMP and EWCST=@Original_EWCST and EWCCD=@Original_EWCCD and EFSTAT=@Original_EFSTAT and EEICST=@Original_EEICST and EPEX=@Original_EPEX and EPAY=@Original_EPAY and EPEN=@Original_EPEN and EHIRE=@Original_EHIRE")]
    [StoredProcedureCall("call tspath://shared/Sage.Data.CRE.Payroll.StoredProcedures.dll;Sage.Data.CRE.Payroll.StoredProcedures;spEmployees_UPDATE [!String:EMPID:Default:@EMPID], [!String:EMPID:Original:@Original_EMPID], [!String:ENAME:Default:@ENAME], [!String:ENAME:Original:@Original_ENAME], [!UInt32:ESSN:Default:@ESSN], [!UInt32:ESSN:Original:@Original_ESSN], [!String:EGID:Default:@EGID], [!String:EGID:Original:@Original_EGID], [!String:ESIN:Default:@ESIN], [!String:ESIN:Original:@Original_ESIN], [!String:EPGID:Default:@EPGID], [!String:EPGID:Original:@Original_EPGID], [!Int16:EGEND:Default:@EGEND], [!Int16:EGEND:Original:@Original_EGEND], [!String:ERES2:Default:@ERES2], [!String:ERES2:Original:@Original_ERES2], [!String:EWORK2:Default:@EWORK2], [!String:EWORK2:Original:@Original_EWORK2], [!String:ERES3:Default:@ERES3], [!String:ERES3:Original:@Original_ERES3], [!String:EWORK3:Default:@EWORK3], [!String:EWORK3:Original:@Original_EWORK3], [!Boolean:EUSEEMP:Default:@EUSEEMP], [!Boolean:EUSEEMP:Original:@Original_EUSEEMP], [!String:EWCST:Default:@EWCST], [!String:EWCST:Original:@Original_EWCST], [!String:EWCCD:Default:@EWCCD], [!String:EWCCD:Original:@Original_EWCCD], [!String:EFSTAT:Default:@EFSTAT], [!String:EFSTAT:Original:@Original_EFSTAT], [!String:EEICST:Default:@EEICST], [!String:EEICST:Original:@Original_EEICST], [!Byte:EPEX:Default:@EPEX], [!Byte:EPEX:Original:@Original_EPEX], [!String:EPAY:Default:@EPAY], [!String:EPAY:Original:@Original_EPAY], [!Boolean:EPEN:Default:@EPEN], [!Boolean:EPEN:Original:@Original_EPEN], [!DateTime:EHIRE:Default:@EHIRE], [!DateTime:EHIRE:Original:@Original_EHIRE]")]
    [StoredProcedureAliasInformation(new string[] { }, new string[] { }, new string[] { "PRM_MASTER_EMPLOYEE" }, new string[] { "PRM_MASTER_EMPLOYEE" })]
    public static DataTable spEmployees_UPDATE(string __paramEMPID, string __paramOriginal_EMPID, string __paramENAME, string __paramOriginal_ENAME, System.UInt32 __paramESSN, System.UInt32 __paramOriginal_ESSN, string __paramEGID, string __paramOriginal_EGID, string __paramESIN, string __paramOriginal_ESIN, string __paramEPGID, string __paramOriginal_EPGID, System.Int16 __paramEGEND, System.Int16 __paramOriginal_EGEND, string __paramERES2, string __paramOriginal_ERES2, string __paramEWORK2, string __paramOriginal_EWORK2, string __paramERES3, string __paramOriginal_ERES3, string __paramEWORK3, string __paramOriginal_EWORK3, System.Boolean __paramEUSEEMP, System.Boolean __paramOriginal_EUSEEMP, string __paramEWCST, string __paramOriginal_EWCST, string __paramEWCCD, string __paramOriginal_EWCCD, string __paramEFSTAT, string __paramOriginal_EFSTAT, string __paramEEICST, string __paramOriginal_EEICST, System.Byte __paramEPEX, System.Byte __paramOriginal_EPEX, string __paramEPAY, string __paramOriginal_EPAY, System.Boolean __paramEPEN, System.Boolean __paramOriginal_EPEN, object __paramEHIRE, object __paramOriginal_EHIRE, IDataBridge dbconnection, out int recordsaffected)
    {
    if (dbconnection == null)
    {
        throw new StoredProcedureException("Bad Connection");
    }
        // Assigned first so the out parameter is set on every path before the bridge call.
        recordsaffected = 0;
        // Holds only the new values, keyed by column, which the SET part writes. Original values
        // are not put in this hash.
        Hashtable sqlParamNameValueHash = new Hashtable();

        // EHIRE is converted the same way as in the insert. __paramOriginal_EHIRE is never
        // converted here and reaches the where clause only through the alias hash, as passed.
        sqlParamNameValueHash.Add("EMPID", __paramEMPID);sqlParamNameValueHash.Add("ENAME", __paramENAME);sqlParamNameValueHash.Add("ESSN", __paramESSN);sqlParamNameValueHash.Add("EGID", __paramEGID);sqlParamNameValueHash.Add("ESIN", __paramESIN);sqlParamNameValueHash.Add("EPGID", __paramEPGID);sqlParamNameValueHash.Add("EGEND", __paramEGEND);sqlParamNameValueHash.Add("ERES2", __paramERES2);sqlParamNameValueHash.Add("EWORK2", __paramEWORK2);sqlParamNameValueHash.Add("ERES3", __paramERES3);sqlParamNameValueHash.Add("EWORK3", __paramEWORK3);sqlParamNameValueHash.Add("EUSEEMP", __paramEUSEEMP);sqlParamNameValueHash.Add("EWCST", __paramEWCST);sqlParamNameValueHash.Add("EWCCD", __paramEWCCD);sqlParamNameValueHash.Add("EFSTAT", __paramEFSTAT);sqlParamNameValueHash.Add("EEICST", __paramEEICST);sqlParamNameValueHash.Add("EPEX", __paramEPEX);sqlParamNameValueHash.Add("EPAY", __paramEPAY);sqlParamNameValueHash.Add("EPEN", __paramEPEN);sqlParamNameValueHash.Add("EHIRE", (__paramEHIRE == null || __paramEHIRE is DBNull) ? __paramEHIRE : Convert.ToDateTime(__paramEHIRE));

        Hashtable aliasHashtable = new Hashtable();

        // Holds both new and original values under their parameter names. The where clause below
        // refers to the __paramOriginal_ keys, so renaming a key here without editing that string
        // breaks the match.
        aliasHashtable.Add("__paramEMPID", __paramEMPID);aliasHashtable.Add("__paramOriginal_EMPID", __paramOriginal_EMPID);aliasHashtable.Add("__paramENAME", __paramENAME);aliasHashtable.Add("__paramOriginal_ENAME", __paramOriginal_ENAME);aliasHashtable.Add("__paramESSN", __paramESSN);aliasHashtable.Add("__paramOriginal_ESSN", __paramOriginal_ESSN);aliasHashtable.Add("__paramEGID", __paramEGID);aliasHashtable.Add("__paramOriginal_EGID", __paramOriginal_EGID);aliasHashtable.Add("__paramESIN", __paramESIN);aliasHashtable.Add("__paramOriginal_ESIN", __paramOriginal_ESIN);aliasHashtable.Add("__paramEPGID", __paramEPGID);aliasHashtable.Add("__paramOriginal_EPGID", __paramOriginal_EPGID);aliasHashtable.Add("__paramEGEND", __paramEGEND);aliasHashtable.Add("__paramOriginal_EGEND", __paramOriginal_EGEND);aliasHashtable.Add("__paramERES2", __paramERES2);aliasHashtable.Add("__paramOriginal_ERES2", __paramOriginal_ERES2);aliasHashtable.Add("__paramEWORK2", __paramEWORK2);aliasHashtable.Add("__paramOriginal_EWORK2", __paramOriginal_EWORK2);aliasHashtable.Add("__paramERES3", __paramERES3);aliasHashtable.Add("__paramOriginal_ERES3", __paramOriginal_ERES3);aliasHashtable.Add("__paramEWORK3", __paramEWORK3);aliasHashtable.Add("__paramOriginal_EWORK3", __paramOriginal_EWORK3);aliasHashtable.Add("__paramEUSEEMP", __paramEUSEEMP);aliasHashtable.Add("__paramOriginal_EUSEEMP", __paramOriginal_EUSEEMP);aliasHashtable.Add("__paramEWCST", __paramEWCST);aliasHashtable.Add("__paramOriginal_EWCST", __paramOriginal_EWCST);aliasHashtable.Add("__paramEWCCD", __paramEWCCD);aliasHashtable.Add("__paramOriginal_EWCCD", __paramOriginal_EWCCD);aliasHashtable.Add("__paramEFSTAT", __paramEFSTAT);aliasHashtable.Add("__paramOriginal_EFSTAT", __paramOriginal_EFSTAT);aliasHashtable.Add("__paramEEICST", __paramEEICST);aliasHashtable.Add("__paramOriginal_EEICST", __paramOriginal_EEICST);aliasHashtable.Add("__paramEPEX", __paramEPEX);aliasHashtable.Add("__paramOriginal_EPEX", __paramOriginal_EPEX);aliasHashtable.Add("__paramEPAY", __paramEPAY);aliasHashtable.Add("__paramOriginal_EPAY", __paramOriginal_EPAY);aliasHashtable.Add("__paramEPEN", __paramEPEN);aliasHashtable.Add("__paramOriginal_EPEN", __paramOriginal_EPEN);aliasHashtable.Add("__paramEHIRE", __paramEHIRE);aliasHashtable.Add("__paramOriginal_EHIRE", __paramOriginal_EHIRE);

        // Scratch table for ExecuteNonQuery, used only to decide between returning a table and
        // null.
        DataTable table = new DataTable();
        // Every column is compared with its original. A row changed elsewhere in any field since
        // the originals were read is left untouched, and recordsaffected reports whatever
        // ExecuteNonQuery counts for that match.
        dbconnection.ExecuteNonQuery("PRM_MASTER_EMPLOYEE",
" EMPID = __paramOriginal_EMPID   AND   ENAME = __paramOriginal_ENAME   AND   ESSN = __paramOriginal_ESSN   AND   EGID = __paramOriginal_EGID   AND   ESIN = __paramOriginal_ESIN   AND   EPGID = __paramOriginal_EPGID   AND   EGEND = __paramOriginal_EGEND   AND   ERES2 = __paramOriginal_ERES2   AND   EWORK2 = __paramOriginal_EWORK2   AND   ERES3 = __paramOriginal_ERES3   AND   EWORK3 = __paramOriginal_EWORK3   AND   EUSEEMP = __paramOriginal_EUSEEMP   AND   EWCST = __paramOriginal_EWCST   AND   EWCCD = __paramOriginal_EWCCD   AND   EFSTAT = __paramOriginal_EFSTAT   AND   EEICST = __paramOriginal_EEICST   AND   EPEX = __paramOriginal_EPEX   AND   EPAY = __paramOriginal_EPAY   AND   EPEN = __paramOriginal_EPEN   AND   EHIRE = __paramOriginal_EHIRE ",
aliasHashtable,
sqlParamNameValueHash,
QueryType.Update,
table,
                           out recordsaffected);
        // As in the insert, null comes back unless the table gained columns.
        if(table.Columns.Count > 0)
        {
            return table;
        }
        else
        {
            return null;
        }
    }
    #endregion

    #region spEmployees_UNLOCK
    /// <summary>
    /// Same scan as the employee read, but with no columns, no filter and LockAction.UnLock. The
    /// lock action is what sets this method apart, and the returned DataSet follows the usual read
    /// shape.
    /// </summary>
    [StoredProcedureCall("call tspath://shared/Sage.Data.CRE.Payroll.StoredProcedures.dll;Sage.Data.CRE.Payroll.StoredProcedures;spEmployees_UNLOCK ")]
    [StoredProcedureOriginalQuery("CREATE PROCEDURE spEmployees_UNLOCK() AS UNLOCK PRM_MASTER_EMPLOYEE")]
    [StoredProcedureTableName("PRM_MASTER_EMPLOYEE")]
    [StoredProcedureAliasInformation(new string[] { }, new string[] { }, new string[] { "PRM_MASTER_EMPLOYEE" }, new string[] { "PRM_MASTER_EMPLOYEE" })]
    public static DataSet spEmployees_UNLOCK(IDataBridge dbconnection, out int recordsaffected)
    {
    if (dbconnection == null)
    {
        throw new StoredProcedureException("Bad Connection");
    }
        DataSet dataset = new DataSet();
        // Left empty, so no columns are requested from PRM_MASTER_EMPLOYEE.
        StringCollection strColumnCollection = new StringCollection();
        Hashtable sqlParamNameValueHash = new Hashtable();
        Hashtable aliasHashtable = new Hashtable();
        Hashtable aliasGroupByHashtable = new Hashtable();
	    	 
	    recordsaffected = 0;
	    DataTable table = null;
	    
	    // Apart from the empty column list, LockAction.UnLock is the only difference from the
	    // spEmployees call.
	    table = dbconnection.ExecuteScan(   
"PRM_MASTER_EMPLOYEE",	
"",		
sqlParamNameValueHash,		
aliasHashtable,		
strColumnCollection,		
aliasGroupByHashtable,		
LockAction.UnLock,		
"");
        dataset.Tables.Add(table);
        if(table != null)
        {
            dataset.Tables[0].DefaultView.Sort = "";        
            // This counts rows in the unlock scan's table, not anything about the lock itself.
            recordsaffected = dataset.Tables[0].Rows.Count;
        }

        return dataset;
    }
    #endregion

    #region spEmployeesCountForId
    /// <summary>
    /// A scan filtered to one EMPID, followed by an aggregate over the result.
    /// </summary>
    [StoredProcedureCall("call tspath://shared/Sage.Data.CRE.Payroll.StoredProcedures.dll;Sage.Data.CRE.Payroll.StoredProcedures;spEmployeesCountForId [!String:EMPID:Default:@EMPID]")]
    [StoredProcedureOriginalQuery("CREATE PROCEDURE spEmployeesCountForId (@EMPID System.String) AS SELECT COUNT(EMPID) FROM PRM_MASTER_EMPLOYEE WHERE EMPID=@EMPID")]
    [StoredProcedureTableName("PRM_MASTER_EMPLOYEE")]
    [StoredProcedureColumns("EMPID")]
    [StoredProcedureAliasInformation(new string[] { "EMPID" }, new string[] { "EMPID" }, new string[] { "PRM_MASTER_EMPLOYEE" }, new string[] { "PRM_MASTER_EMPLOYEE" })]
    public static DataSet spEmployeesCountForId(string __paramEMPID, IDataBridge dbconnection, out int recordsaffected)
    {
    if (dbconnection == null)
    {
        throw new StoredProcedureException("Bad Connection");
    }
        DataSet dataset = new DataSet();
        StringCollection strColumnCollection = new StringCollection();
        // Only EMPID is projected, since COUNT(EMPID) needs no other column.
        strColumnCollection.Add("EMPID");
        Hashtable sqlParamNameValueHash = new Hashtable();
        // Unlike the insert and update, the value is keyed by parameter name. That key matches the
        // __paramEMPID token in the where clause below.
        sqlParamNameValueHash.Add("__paramEMPID", __paramEMPID);

        Hashtable aliasHashtable = new Hashtable();
        Hashtable aliasGroupByHashtable = new Hashtable();
	    	 
	    // Zero until the scan returns, as in the other read methods.
	    recordsaffected = 0;
	    DataTable table = null;
	    
	    // The where string names __paramEMPID, which must match the hash key above exactly.
	    // LockAction.Ignore is passed as in the other reads.
	    table = dbconnection.ExecuteScan(   
"PRM_MASTER_EMPLOYEE",	
" EMPID = __paramEMPID ",		
sqlParamNameValueHash,		
aliasHashtable,		
strColumnCollection,		
aliasGroupByHashtable,		
LockAction.Ignore,		
"");
        dataset.Tables.Add(table);
        if(table != null)
        {
            dataset.Tables[0].DefaultView.Sort = "";        
            // Set from the scanned rows before the aggregate runs: two rows sharing an EMPID give
            // 2, whatever the aggregate then does to the dataset.
            recordsaffected = dataset.Tables[0].Rows.Count;
        }
        // The scan is given no aggregate of its own, so the COUNT in the procedure text is applied
        // by this call on the returned dataset.
        Sage.LiveCode.CodeSpace.Aggregates.COUNT(dataset);
        return dataset;
    }
    #endregion

    #region spGetPayIDList
    /// <summary>
    /// The ORDER BY in the procedure text is carried twice: by the last scan argument and by the
    /// view sort below.
    /// </summary>
    [StoredProcedureOriginalQuery("CREATE PROCEDURE spGetPayIDList() AS SELECT PPAYID, PTYPE, PSAL, PDESC, PCAT FROM PRS_SYSTEM_PAY ORDER BY PPAYID")]
    [StoredProcedureColumns("PPAYID", "PTYPE", "PSAL", "PDESC", "PCAT")]
    [StoredProcedureTableName("PRS_SYSTEM_PAY")]
    [StoredProcedureCall("call tspath://shared/Sage.Data.CRE.Payroll.StoredProcedures.dll;Sage.Data.CRE.Payroll.StoredProcedures;spGetPayIDList ")]
    [StoredProcedureAliasInformation(new string[] { "PPAYID", "PTYPE",  "PSAL", "PDESC",  "PCAT" }, new string[] { "PPAYID", "PTYPE",  "PSAL", "PDESC",  "PCAT" }, new string[] { "PRS_SYSTEM_PAY" }, new string[] { "PRS_SYSTEM_PAY" })]
    public static DataSet spGetPayIDList(IDataBridge dbconnection, out int recordsaffected)
    {
    if (dbconnection == null)
    {
        throw new StoredProcedureException("Bad Connection");
    }
        DataSet dataset = new DataSet();
        // PPAYID, PTYPE, PSAL, PDESC, PCAT, the same order as in the attributes.
        StringCollection strColumnCollection = new StringCollection();
        strColumnCollection.Add("PPAYID");
        strColumnCollection.Add("PTYPE");
        strColumnCollection.Add("PSAL");
        strColumnCollection.Add("PDESC");
        strColumnCollection.Add("PCAT");
        Hashtable sqlParamNameValueHash = new Hashtable();
        Hashtable aliasHashtable = new Hashtable();
        Hashtable aliasGroupByHashtable = new Hashtable();
	    	 
	    recordsaffected = 0;
	    DataTable table = null;
	    
	    // Unlike the other reads, the final argument is "PPAYID" rather than empty, passing the
	    // order-by column to the scan.
	    table = dbconnection.ExecuteScan(   
"PRS_SYSTEM_PAY",	
"",		
sqlParamNameValueHash,		
aliasHashtable,		
strColumnCollection,		
aliasGroupByHashtable,		
LockAction.Ignore,		
"PPAYID");
        dataset.Tables.Add(table);
        if(table != null)
        {
            // Code that binds through DefaultView sees rows sorted by PPAYID, whatever order the
            // Rows collection holds.
            dataset.Tables[0].DefaultView.Sort = "PPAYID";        
            recordsaffected = dataset.Tables[0].Rows.Count;
        }

        return dataset;
    }
    #endregion

}
}
