/*
 * Runs payroll queries through an IDataBridge: each static method mirrors the CREATE PROCEDURE
 * text kept in its StoredProcedureOriginalQueryAttribute. Each method rejects a null connection,
 * builds a fresh list of return columns and a Hashtable of parameter values, and hands them to
 * ExecuteScan, or to ExecuteNonQuery for the one UPDATE. Reads wrap the scanned DataTable in a new
 * DataSet, clear its view's sort and report its row count through recordsaffected. Most reads take
 * the source table name as an argument, and their attributes name a table in angle brackets after
 * it. The methods share no state and need no call order, since every collection is built per call.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Specialized;
using Sage.LiveCode.CodeSpace;
using Sage.Data.CRE;
namespace Sage.Data.CRE.Payroll{
public partial class StoredProcedures

    {

        /// <summary>
        /// Reads every column of PRM-style tax table PRX_TAX_TAX for the rows whose TXID equals the
        /// given id. The same 25 names appear, in the same order, in the alias and columns
        /// attributes and in returncolumns below. Adding or removing a column in one place without
        /// the others would leave them disagreeing. recordsaffected receives the Rows.Count of the
        /// scanned table, for example 1 when a single tax row matches.
        /// </summary>
        [StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spGetTaxByTaxID (@taxID System.String) AS SELECT TXID, TXDESC, TXLEV, TXTYPE, TXLTYPE, TXTBL, TXEMPLR, TXCOMP, TXDGL, TXDJC, TXDEQ, TXDBL, TXCRACT, TXDRACT, TXPHASE, TXCAT, TXCOST, TXSUPP, TXSUPF, TXPDESC, TXPCT, TXLIM, TXFID, TXEFF, TXCALC FROM PRX_TAX_TAX WHERE TXID=@taxID")]
[StoredProcedureAliasInformationAttribute(new string[] {"TXID","TXDESC","TXLEV","TXTYPE","TXLTYPE","TXTBL","TXEMPLR","TXCOMP","TXDGL","TXDJC","TXDEQ","TXDBL","TXCRACT","TXDRACT","TXPHASE","TXCAT","TXCOST","TXSUPP","TXSUPF","TXPDESC","TXPCT","TXLIM","TXFID","TXEFF","TXCALC"},new string[] {"TXID","TXDESC","TXLEV","TXTYPE","TXLTYPE","TXTBL","TXEMPLR","TXCOMP","TXDGL","TXDJC","TXDEQ","TXDBL","TXCRACT","TXDRACT","TXPHASE","TXCAT","TXCOST","TXSUPP","TXSUPF","TXPDESC","TXPCT","TXLIM","TXFID","TXEFF","TXCALC"},new string[] {"PRX_TAX_TAX"},new string[] {"PRX_TAX_TAX"})]
[StoredProcedureColumnsAttribute(new string[] {"TXID","TXDESC","TXLEV","TXTYPE","TXLTYPE","TXTBL","TXEMPLR","TXCOMP","TXDGL","TXDJC","TXDEQ","TXDBL","TXCRACT","TXDRACT","TXPHASE","TXCAT","TXCOST","TXSUPP","TXSUPF","TXPDESC","TXPCT","TXLIM","TXFID","TXEFF","TXCALC"})]
[StoredProcedureTableNameAttribute("PRX_TAX_TAX")]
[StoredProcedureCallAttribute("call tspath://shared/Sage.Data.CRE.Payroll.StoredProcedures.dll;Sage.Data.CRE.Payroll.StoredProcedures;spGetTaxByTaxID [!String:taxID:Default:@taxID]")]
public static DataSet spGetTaxByTaxID( System.String __paramtaxID, IDataBridge dbconnection,out int recordsaffected)
    {
        // A null bridge is refused before any collection is built, so callers get a
        // StoredProcedureException rather than a NullReferenceException from the first bridge
        // call.
        if(dbconnection == null)
        {
            throw new StoredProcedureException("Bad Connection");
        }
        DataSet ds = new DataSet();
        // These names are the columns requested from ExecuteScan and repeat the attribute lists
        // above.
        StringCollection returncolumns = new StringCollection();
        returncolumns.Add("TXID");
        returncolumns.Add("TXDESC");
        returncolumns.Add("TXLEV");
        returncolumns.Add("TXTYPE");
        returncolumns.Add("TXLTYPE");
        returncolumns.Add("TXTBL");
        returncolumns.Add("TXEMPLR");
        returncolumns.Add("TXCOMP");
        returncolumns.Add("TXDGL");
        returncolumns.Add("TXDJC");
        returncolumns.Add("TXDEQ");
        returncolumns.Add("TXDBL");
        returncolumns.Add("TXCRACT");
        returncolumns.Add("TXDRACT");
        returncolumns.Add("TXPHASE");
        returncolumns.Add("TXCAT");
        returncolumns.Add("TXCOST");
        returncolumns.Add("TXSUPP");
        returncolumns.Add("TXSUPF");
        returncolumns.Add("TXPDESC");
        returncolumns.Add("TXPCT");
        returncolumns.Add("TXLIM");
        returncolumns.Add("TXFID");
        returncolumns.Add("TXEFF");
        returncolumns.Add("TXCALC");
        // The value is keyed by the __param-prefixed name, and that same token appears in the
        // filter text passed to ExecuteScan. The filter carries the key, not the value itself, so
        // renaming the key in only one of the two places would break the link between them.
        Hashtable executeparameters = new Hashtable();
        executeparameters.Add("__paramtaxID",__paramtaxID);
        // Both stay empty for this query but are still passed, because ExecuteScan takes them as
        // arguments.
        Hashtable userparameters = new Hashtable();
        Hashtable temporarycolumns = new Hashtable();
        // An out parameter must be set before the method returns; 0 is the count reported if the
        // guarded block below is skipped.
        recordsaffected = 0;
        DataTable pTable = null;
        // The filter " TXID = __paramtaxID " mirrors the WHERE clause of the recorded query, with
        // @taxID written as the execute-parameter key. Worked case: a call with "X1" puts
        // {__paramtaxID: X1} into executeparameters, and the filter names that key, matching the
        // recorded SELECT for TXID = X1.
        pTable = dbconnection.ExecuteScan("PRX_TAX_TAX"," TXID = __paramtaxID ",executeparameters,userparameters,returncolumns,temporarycolumns,LockAction.READ_NOLOCK,"");
        // The scanned table becomes table 0 of the new DataSet, which is why the lines below index
        // Tables[0].
        ds.Tables.Add(pTable);
        if(pTable != null)
        {
            // An empty Sort string leaves DefaultView unsorted, so the view keeps the row order
            // the scan produced.
            ds.Tables[(int)0].DefaultView.Sort = "";
            // For reads this counts rows returned, not rows changed.
            recordsaffected = ds.Tables[(int)0].Rows.Count;
        }
        return ds;

    }

        /// <summary>
        /// Reads LASTBAT from PRM_MASTER_PAYROLL_CONTROLS by a fixed table name. The procedure has
        /// no parameters, so the call attribute lists no bracketed argument and the method takes
        /// only the connection. recordsaffected ends up as the number of rows the scan yields for
        /// that table.
        /// </summary>
        [StoredProcedureAliasInformationAttribute(new string[] {"LASTBAT"},new string[] {"LASTBAT"},new string[] {"PRM_MASTER_PAYROLL_CONTROLS"},new string[] {"PRM_MASTER_PAYROLL_CONTROLS"})]
[StoredProcedureTableNameAttribute("PRM_MASTER_PAYROLL_CONTROLS")]
[StoredProcedureCallAttribute("call tspath://shared/Sage.Data.CRE.Payroll.StoredProcedures.dll;Sage.Data.CRE.Payroll.StoredProcedures;spLastPRBatch ")]
[StoredProcedureColumnsAttribute(new string[] {"LASTBAT"})]
[StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spLastPRBatch() AS SELECT LASTBAT FROM PRM_MASTER_PAYROLL_CONTROLS")]
public static DataSet spLastPRBatch ( IDataBridge dbconnection,out int recordsaffected)
    {
        if(dbconnection == null)
        {
            throw new StoredProcedureException("Bad Connection");
        }
        DataSet ds = new DataSet();
        StringCollection returncolumns = new StringCollection();
        returncolumns.Add("LASTBAT");
        // Left empty because the procedure has no parameters; it is still passed because
        // ExecuteScan takes it.
        Hashtable executeparameters = new Hashtable();
        Hashtable userparameters = new Hashtable();
        Hashtable temporarycolumns = new Hashtable();
        recordsaffected = 0;
        DataTable pTable = null;
        // The empty filter string matches the recorded SELECT, which has no WHERE clause.
        pTable = dbconnection.ExecuteScan("PRM_MASTER_PAYROLL_CONTROLS","",executeparameters,userparameters,returncolumns,temporarycolumns,LockAction.READ_NOLOCK,"");
        ds.Tables.Add(pTable);
        if(pTable != null)
        {
            ds.Tables[(int)0].DefaultView.Sort = "";
            recordsaffected = ds.Tables[(int)0].Rows.Count;
        }
        return ds;

    }

        /// <summary>
        /// Writes the given value into LASTBAT of PRM_MASTER_PAYROLL_CONTROLS. Unlike the reads, it
        /// goes through ExecuteNonQuery with QueryType.UPDATE and returns a DataTable instead of a
        /// DataSet. The recorded UPDATE has no WHERE clause, and the empty filter passed below
        /// matches it. The alias attribute has empty column lists and there is no columns
        /// attribute, since the procedure declares no result columns.
        /// </summary>
        [StoredProcedureCallAttribute("call tspath://shared/Sage.Data.CRE.Payroll.StoredProcedures.dll;Sage.Data.CRE.Payroll.StoredProcedures;spLastPRBatch_UPDATE [!String:LASTBAT:Default:@LASTBAT]")]
[StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spLastPRBatch_UPDATE(@LASTBAT String) AS UPDATE PRM_MASTER_PAYROLL_CONTROLS SET    LASTBAT=@LASTBAT")]
[StoredProcedureTableNameAttribute("PRM_MASTER_PAYROLL_CONTROLS")]
[StoredProcedureAliasInformationAttribute(new string[] {},new string[] {},new string[] {"PRM_MASTER_PAYROLL_CONTROLS"},new string[] {"PRM_MASTER_PAYROLL_CONTROLS"})]
public static System.Data.DataTable spLastPRBatch_UPDATE ( System.String __paramLASTBAT, IDataBridge dbconnection,out int recordsaffected)
    {
        if(dbconnection == null)
        {
            throw new StoredProcedureException("Bad Connection");
        }
        recordsaffected = 0;
        // columnstoupdate maps each target column to its new value. executeparameters carries the
        // same value under the __param key, so the value is handed over twice, under two different
        // names.
        Hashtable columnstoupdate = new Hashtable();
        columnstoupdate.Add("LASTBAT", __paramLASTBAT);
        Hashtable executeparameters = new Hashtable();
        executeparameters.Add("__paramLASTBAT",__paramLASTBAT);
        // An empty DataTable is given to ExecuteNonQuery, and its column count afterwards decides
        // what this method returns.
        DataTable dataTable = new DataTable();
        // recordsaffected is set here through the bridge's out parameter, replacing the 0 assigned
        // above.
        dbconnection.ExecuteNonQuery("PRM_MASTER_PAYROLL_CONTROLS","",executeparameters,columnstoupdate,QueryType.UPDATE,dataTable,out recordsaffected);
        // A table that gained any columns is returned; one still without columns yields null, so
        // callers have to handle a null result. Example: if ExecuteNonQuery adds no columns,
        // Columns.Count is 0 and the method returns null, while recordsaffected still holds the
        // bridge's count.
        if(dataTable.Columns.Count > (int)0)
        {
            return dataTable;
        }
        return null;

    }

        [StoredProcedureColumnsAttribute(new string[] {"EMPID2","E2WORK2","E2TAXCD","E2TXCDA","E2TXDED","E2PYGRS","E2YGRS","E2PYRGH","E2YREGH","E2PYOTH","E2YOTH","E2PYDAY","E2YDAYS","E2PYWKS","E2YWKS","E2CPTAX","E2CYTAX","E2CPSUB","E2CYSUB","E2EPTAX","E2EYTAX","E2EPSUB","E2EYSUB"})]
[StoredProcedureCallAttribute("call tspath://shared/Sage.Data.CRE.Payroll.StoredProcedures.dll;Sage.Data.CRE.Payroll.StoredProcedures;spEmployeeStateInfo [!String:EmpStateTableName:Default:@EmpStateTableName]")]
[StoredProcedureTableNameAttribute("__paramEmpStateTableName<PRM_MASTER_EMPLOYEE_STATE>")]
[StoredProcedureAliasInformationAttribute(new string[] {"EMPID2","E2WORK2","E2TAXCD","E2TXCDA","E2TXDED","E2PYGRS","E2YGRS","E2PYRGH","E2YREGH","E2PYOTH","E2YOTH","E2PYDAY","E2YDAYS","E2PYWKS","E2YWKS","E2CPTAX","E2CYTAX","E2CPSUB","E2CYSUB","E2EPTAX","E2EYTAX","E2EPSUB","E2EYSUB"},new string[] {"EMPID2","E2WORK2","E2TAXCD","E2TXCDA","E2TXDED","E2PYGRS","E2YGRS","E2PYRGH","E2YREGH","E2PYOTH","E2YOTH","E2PYDAY","E2YDAYS","E2PYWKS","E2YWKS","E2CPTAX","E2CYTAX","E2CPSUB","E2CYSUB","E2EPTAX","E2EYTAX","E2EPSUB","E2EYSUB"},new string[] {"__paramEmpStateTableName<PRM_MASTER_EMPLOYEE_STATE>"},new string[] {"__paramEmpStateTableName<PRM_MASTER_EMPLOYEE_STATE>"})]
[StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spEmployeeStateInfo(@EmpStateTableName String) AS SELECT EMPID2, E2WORK2, E2TAXCD, E2TXCDA, E2TXDED, E2PYGRS, E2YGRS, E2PYRGH, E2YREGH, E2PYOTH, E2YOTH, E2PYDAY, E2YDAYS, E2PYWKS, E2YWKS, E2CPTAX, E2CYTAX, E2CPSUB, E2CYSUB, E2EPTAX, E2EYTAX, E2EPSUB, E2EYSUB FROM @EmpStateTableName<PRM_MASTER_EMPLOYEE_STATE>")]
public static DataSet spEmployeeStateInfo( System.String __paramEmpStateTableName, IDataBridge dbconnection,out int recordsaffected)
    {
        // Same connection check as in every method here; it throws before anything else runs.
        if(dbconnection == null)
        {
            throw new StoredProcedureException("Bad Connection");
        }
        DataSet ds = new DataSet();
        StringCollection returncolumns = new StringCollection();
        returncolumns.Add("EMPID2");
        returncolumns.Add("E2WORK2");
        returncolumns.Add("E2TAXCD");
        returncolumns.Add("E2TXCDA");
        returncolumns.Add("E2TXDED");
        returncolumns.Add("E2PYGRS");
        returncolumns.Add("E2YGRS");
        returncolumns.Add("E2PYRGH");
        returncolumns.Add("E2YREGH");
        returncolumns.Add("E2PYOTH");
        returncolumns.Add("E2YOTH");
        returncolumns.Add("E2PYDAY");
        returncolumns.Add("E2YDAYS");
        returncolumns.Add("E2PYWKS");
        returncolumns.Add("E2YWKS");
        returncolumns.Add("E2CPTAX");
        returncolumns.Add("E2CYTAX");
        returncolumns.Add("E2CPSUB");
        returncolumns.Add("E2CYSUB");
        returncolumns.Add("E2EPTAX");
        returncolumns.Add("E2EYTAX");
        returncolumns.Add("E2EPSUB");
        returncolumns.Add("E2EYSUB");
        Hashtable executeparameters = new Hashtable();
        // The caller's table name is stored under the __param key rather than being passed to the
        // scan directly.
        executeparameters.Add("__paramEmpStateTableName",__paramEmpStateTableName);
        Hashtable userparameters = new Hashtable();
        Hashtable temporarycolumns = new Hashtable();
        recordsaffected = 0;
        DataTable pTable = null;
        // The first argument is the key string "__paramEmpStateTableName", not a literal table
        // name. The table actually scanned therefore comes from the value stored under that key in
        // executeparameters, and resolving the key is left to ExecuteScan. Passing a string that
        // differs from the key added above would detach the table argument from the caller's
        // value.
        pTable = dbconnection.ExecuteScan("__paramEmpStateTableName","",executeparameters,userparameters,returncolumns,temporarycolumns,LockAction.READ_NOLOCK,"");
        ds.Tables.Add(pTable);
        if(pTable != null)
        {
            ds.Tables[(int)0].DefaultView.Sort = "";
            recordsaffected = ds.Tables[(int)0].Rows.Count;
        }
        return ds;

    }

        /// <summary>
        /// Follows the same pattern as spEmployeeStateInfo, but for nine columns. The table name is
        /// supplied through EmpTaxTableName, and PRM_MASTER_EMPLOYEE_TAX is recorded in angle
        /// brackets in the attributes.
        /// </summary>
        [StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spEmployeeTaxInfo(@EmpTaxTableName String) AS SELECT ETEMPID, ETLEV, ETTXID, ETPYTAX, ETYTAX, ETPYTXB, ETYTXBL, ETPYSUB, ETYSUBJ FROM @EmpTaxTableName<PRM_MASTER_EMPLOYEE_TAX>")]
[StoredProcedureCallAttribute("call tspath://shared/Sage.Data.CRE.Payroll.StoredProcedures.dll;Sage.Data.CRE.Payroll.StoredProcedures;spEmployeeTaxInfo [!String:EmpTaxTableName:Default:@EmpTaxTableName]")]
[StoredProcedureAliasInformationAttribute(new string[] {"ETEMPID","ETLEV","ETTXID","ETPYTAX","ETYTAX","ETPYTXB","ETYTXBL","ETPYSUB","ETYSUBJ"},new string[] {"ETEMPID","ETLEV","ETTXID","ETPYTAX","ETYTAX","ETPYTXB","ETYTXBL","ETPYSUB","ETYSUBJ"},new string[] {"__paramEmpTaxTableName<PRM_MASTER_EMPLOYEE_TAX>"},new string[] {"__paramEmpTaxTableName<PRM_MASTER_EMPLOYEE_TAX>"})]
[StoredProcedureColumnsAttribute(new string[] {"ETEMPID","ETLEV","ETTXID","ETPYTAX","ETYTAX","ETPYTXB","ETYTXBL","ETPYSUB","ETYSUBJ"})]
[StoredProcedureTableNameAttribute("__paramEmpTaxTableName<PRM_MASTER_EMPLOYEE_TAX>")]
public static System.Data.DataSet spEmployeeTaxInfo (System.String __paramEmpTaxTableName, IDataBridge dbconnection,out int recordsaffected)
    {
        if(dbconnection == null)
        {
            throw new StoredProcedureException("Bad Connection");
        }
        DataSet ds = new DataSet();
        StringCollection returncolumns = new StringCollection();
        returncolumns.Add("ETEMPID");
        returncolumns.Add("ETLEV");
        returncolumns.Add("ETTXID");
        returncolumns.Add("ETPYTAX");
        returncolumns.Add("ETYTAX");
        returncolumns.Add("ETPYTXB");
        returncolumns.Add("ETYTXBL");
        returncolumns.Add("ETPYSUB");
        returncolumns.Add("ETYSUBJ");
        Hashtable executeparameters = new Hashtable();
        // This key matches the string passed as the table argument to ExecuteScan below.
        executeparameters.Add("__paramEmpTaxTableName",__paramEmpTaxTableName);
        Hashtable userparameters = new Hashtable();
        Hashtable temporarycolumns = new Hashtable();
        recordsaffected = 0;
        DataTable pTable = null;
        // No filter and no duplicate reduction are applied, unlike spGetDistinctEmployeeTaxIds,
        // which reads the same kind of table and reduces ETTXID values after its scan.
        pTable = dbconnection.ExecuteScan("__paramEmpTaxTableName","",executeparameters,userparameters,returncolumns,temporarycolumns,LockAction.READ_NOLOCK,"");
        ds.Tables.Add(pTable);
        if(pTable != null)
        {
            ds.Tables[(int)0].DefaultView.Sort = "";
            recordsaffected = ds.Tables[(int)0].Rows.Count;
        }
        return ds;

    }

        /// <summary>
        /// Reads four columns from the caller-named table, recorded with PRM_MASTER_EMPLOYEE_PAY in
        /// angle brackets. The result is returned as table 0 of a new DataSet, with recordsaffected
        /// set to its row count.
        /// </summary>
        [StoredProcedureAliasInformationAttribute(new string[] {"EPEMPID","EPPAYID","EPPYPAY","EPYPAY"},new string[] {"EPEMPID","EPPAYID","EPPYPAY","EPYPAY"},new string[] {"__paramEmpPayTableName<PRM_MASTER_EMPLOYEE_PAY>"},new string[] {"__paramEmpPayTableName<PRM_MASTER_EMPLOYEE_PAY>"})]
[StoredProcedureTableNameAttribute("__paramEmpPayTableName<PRM_MASTER_EMPLOYEE_PAY>")]
[StoredProcedureCallAttribute("call tspath://shared/Sage.Data.CRE.Payroll.StoredProcedures.dll;Sage.Data.CRE.Payroll.StoredProcedures;spEmployeePayInfo [!String:EmpPayTableName:Default:@EmpPayTableName]")]
[StoredProcedureColumnsAttribute(new string[] {"EPEMPID","EPPAYID","EPPYPAY","EPYPAY"})]
[StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spEmployeePayInfo(@EmpPayTableName String) AS SELECT EPEMPID, EPPAYID, EPPYPAY, EPYPAY FROM  @EmpPayTableName<PRM_MASTER_EMPLOYEE_PAY>")]
public static System.Data.DataSet spEmployeePayInfo (System.String __paramEmpPayTableName, IDataBridge dbconnection,out int recordsaffected)
    {
        if(dbconnection == null)
        {
            throw new StoredProcedureException("Bad Connection");
        }
        DataSet ds = new DataSet();
        StringCollection returncolumns = new StringCollection();
        returncolumns.Add("EPEMPID");
        returncolumns.Add("EPPAYID");
        returncolumns.Add("EPPYPAY");
        returncolumns.Add("EPYPAY");
        Hashtable executeparameters = new Hashtable();
        // The key is __param followed by the parameter name from the call attribute, as in every
        // method here.
        executeparameters.Add("__paramEmpPayTableName",__paramEmpPayTableName);
        Hashtable userparameters = new Hashtable();
        Hashtable temporarycolumns = new Hashtable();
        recordsaffected = 0;
        DataTable pTable = null;
        // The table argument is the key added above, so the caller's value picks the table
        // scanned.
        pTable = dbconnection.ExecuteScan("__paramEmpPayTableName","",executeparameters,userparameters,returncolumns,temporarycolumns,LockAction.READ_NOLOCK,"");
        ds.Tables.Add(pTable);
        if(pTable != null)
        {
            ds.Tables[(int)0].DefaultView.Sort = "";
            recordsaffected = ds.Tables[(int)0].Rows.Count;
        }
        return ds;

    }

        /// <summary>
        /// Reads five columns from the caller-named table, recorded with PRM_MASTER_EMPLOYEE_FRINGE
        /// in angle brackets. No filter is applied, so every row the scan yields is counted.
        /// </summary>
        [StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spEmployeeFringeInfo(@EmpFringeTableName String) AS SELECT EFEMPID, EFFRGID, EFAMT, EFPYFRG, EFYFRG FROM @EmpFringeTableName<PRM_MASTER_EMPLOYEE_FRINGE>")]
[StoredProcedureCallAttribute("call tspath://shared/Sage.Data.CRE.Payroll.StoredProcedures.dll;Sage.Data.CRE.Payroll.StoredProcedures;spEmployeeFringeInfo [!String:EmpFringeTableName:Default:@EmpFringeTableName]")]
[StoredProcedureAliasInformationAttribute(new string[] {"EFEMPID","EFFRGID","EFAMT","EFPYFRG","EFYFRG"},new string[] {"EFEMPID","EFFRGID","EFAMT","EFPYFRG","EFYFRG"},new string[] {"__paramEmpFringeTableName<PRM_MASTER_EMPLOYEE_FRINGE>"},new string[] {"__paramEmpFringeTableName<PRM_MASTER_EMPLOYEE_FRINGE>"})]
[StoredProcedureColumnsAttribute(new string[] {"EFEMPID","EFFRGID","EFAMT","EFPYFRG","EFYFRG"})]
[StoredProcedureTableNameAttribute("__paramEmpFringeTableName<PRM_MASTER_EMPLOYEE_FRINGE>")]
public static System.Data.DataSet spEmployeeFringeInfo (System.String __paramEmpFringeTableName, IDataBridge dbconnection,out int recordsaffected)
    {
        if(dbconnection == null)
        {
            throw new StoredProcedureException("Bad Connection");
        }
        DataSet ds = new DataSet();
        StringCollection returncolumns = new StringCollection();
        returncolumns.Add("EFEMPID");
        returncolumns.Add("EFFRGID");
        returncolumns.Add("EFAMT");
        returncolumns.Add("EFPYFRG");
        returncolumns.Add("EFYFRG");
        Hashtable executeparameters = new Hashtable();
        // This key and the table argument passed to ExecuteScan below are the same string;
        // changing one requires changing the other.
        executeparameters.Add("__paramEmpFringeTableName",__paramEmpFringeTableName);
        Hashtable userparameters = new Hashtable();
        Hashtable temporarycolumns = new Hashtable();
        recordsaffected = 0;
        DataTable pTable = null;
        // An empty filter matches the recorded SELECT, which has no WHERE clause.
        pTable = dbconnection.ExecuteScan("__paramEmpFringeTableName","",executeparameters,userparameters,returncolumns,temporarycolumns,LockAction.READ_NOLOCK,"");
        ds.Tables.Add(pTable);
        if(pTable != null)
        {
            ds.Tables[(int)0].DefaultView.Sort = "";
            recordsaffected = ds.Tables[(int)0].Rows.Count;
        }
        return ds;

    }

        /// <summary>
        /// Reads four columns from the caller-named table, recorded with PRM_MASTER_EMPLOYEE_DEDUCT
        /// in angle brackets, and builds its DataSet in the same way as the other employee reads.
        /// </summary>
        [StoredProcedureAliasInformationAttribute(new string[] {"EDEMPID","EDDEDID","EDPYDED","EDYDED"},new string[] {"EDEMPID","EDDEDID","EDPYDED","EDYDED"},new string[] {"__paramEmpDeductTableName<PRM_MASTER_EMPLOYEE_DEDUCT>"},new string[] {"__paramEmpDeductTableName<PRM_MASTER_EMPLOYEE_DEDUCT>"})]
[StoredProcedureTableNameAttribute("__paramEmpDeductTableName<PRM_MASTER_EMPLOYEE_DEDUCT>")]
[StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spEmployeeDeductInfo(@EmpDeductTableName String) AS SELECT EDEMPID, EDDEDID, EDPYDED, EDYDED FROM @EmpDeductTableName<PRM_MASTER_EMPLOYEE_DEDUCT>")]
[StoredProcedureColumnsAttribute(new string[] {"EDEMPID","EDDEDID","EDPYDED","EDYDED"})]
[StoredProcedureCallAttribute("call tspath://shared/Sage.Data.CRE.Payroll.StoredProcedures.dll;Sage.Data.CRE.Payroll.StoredProcedures;spEmployeeDeductInfo [!String:EmpDeductTableName:Default:@EmpDeductTableName]")]
public static System.Data.DataSet spEmployeeDeductInfo (System.String __paramEmpDeductTableName, IDataBridge dbconnection,out int recordsaffected)
    {
        if(dbconnection == null)
        {
            throw new StoredProcedureException("Bad Connection");
        }
        DataSet ds = new DataSet();
        StringCollection returncolumns = new StringCollection();
        returncolumns.Add("EDEMPID");
        returncolumns.Add("EDDEDID");
        returncolumns.Add("EDPYDED");
        returncolumns.Add("EDYDED");
        Hashtable executeparameters = new Hashtable();
        // Stored under the same key that is used as the table argument in the scan below.
        executeparameters.Add("__paramEmpDeductTableName",__paramEmpDeductTableName);
        Hashtable userparameters = new Hashtable();
        Hashtable temporarycolumns = new Hashtable();
        recordsaffected = 0;
        DataTable pTable = null;
        // The scan yields the deduction rows of the named table with no filter; recordsaffected
        // below counts them.
        pTable = dbconnection.ExecuteScan("__paramEmpDeductTableName","",executeparameters,userparameters,returncolumns,temporarycolumns,LockAction.READ_NOLOCK,"");
        ds.Tables.Add(pTable);
        if(pTable != null)
        {
            ds.Tables[(int)0].DefaultView.Sort = "";
            recordsaffected = ds.Tables[(int)0].Rows.Count;
        }
        return ds;
    }

        /// <summary>
        /// Returns the ETTXID values of the caller-named table with duplicates reduced. The
        /// recorded query says SELECT DISTINCT, but the scan itself carries no distinct option; the
        /// reduction happens afterwards through Distinct.ApplyDistinct.
        /// </summary>
        [StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spGetDistinctEmployeeTaxIds(@EmpTaxTableName String) AS SELECT DISTINCT ETTXID FROM @EmpTaxTableName<PRM_MASTER_EMPLOYEE_TAX>")]
[StoredProcedureColumnsAttribute(new string[] {"ETTXID"})]
[StoredProcedureTableNameAttribute("__paramEmpTaxTableName<PRM_MASTER_EMPLOYEE_TAX>")]
[StoredProcedureCallAttribute("call tspath://shared/Sage.Data.CRE.Payroll.StoredProcedures.dll;Sage.Data.CRE.Payroll.StoredProcedures;spGetDistinctEmployeeTaxIds [!String:EmpTaxTableName:Default:@EmpTaxTableName]")]
[StoredProcedureAliasInformationAttribute(new string[] {"ETTXID"},new string[] {"ETTXID"},new string[] {"__paramEmpTaxTableName<PRM_MASTER_EMPLOYEE_TAX>"},new string[] {"__paramEmpTaxTableName<PRM_MASTER_EMPLOYEE_TAX>"})]
public static System.Data.DataSet spGetDistinctEmployeeTaxIds ( System.String __paramEmpTaxTableName, IDataBridge dbconnection,out int recordsaffected)
    {
        if(dbconnection == null)
        {
            throw new StoredProcedureException("Bad Connection");
        }
        DataSet ds = new DataSet();
        StringCollection returncolumns = new StringCollection();
        // Only ETTXID is requested, so the later distinct step compares that one column.
        returncolumns.Add("ETTXID");
        Hashtable executeparameters = new Hashtable();
        executeparameters.Add("__paramEmpTaxTableName",__paramEmpTaxTableName);
        Hashtable userparameters = new Hashtable();
        Hashtable temporarycolumns = new Hashtable();
        recordsaffected = 0;
        DataTable pTable = null;
        // At this point duplicates across rows are still present, because the scan itself applies
        // no distinct step.
        pTable = dbconnection.ExecuteScan("__paramEmpTaxTableName","",executeparameters,userparameters,returncolumns,temporarycolumns,LockAction.READ_NOLOCK,"");
        ds.Tables.Add(pTable);
        if(pTable != null)
        {
            // ds is replaced by the DataSet that ApplyDistinct returns, so the sort reset and the
            // row count that follow act on the reduced result rather than on the raw scan. For
            // example, if the scan yielded rows with ETTXID values A, A and B and duplicates are
            // removed, recordsaffected becomes 2, not 3.
            ds=Distinct.ApplyDistinct(ds);
            ds.Tables[(int)0].DefaultView.Sort = "";
            recordsaffected = ds.Tables[(int)0].Rows.Count;
        }
        return ds;

    }

        /// <summary>
        /// Reads TGFEID1 from the table named by the caller, recorded with
        /// PRM_MASTER_FEDERAL_EMPLOYER_ID in angle brackets. Here the parameter is called
        /// PRM_FedEmployerId, so the execute key and table argument become
        /// __paramPRM_FedEmployerId.
        /// </summary>
        [StoredProcedureCallAttribute("call tspath://shared/Sage.Data.CRE.Payroll.StoredProcedures.dll;Sage.Data.CRE.Payroll.StoredProcedures;spGetFederalEIN [!String:PRM_FedEmployerId:Default:@PRM_FedEmployerId]")]
[StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spGetFederalEIN(@PRM_FedEmployerId String) AS SELECT TGFEID1 FROM @PRM_FedEmployerId<PRM_MASTER_FEDERAL_EMPLOYER_ID>")]
[StoredProcedureTableNameAttribute("__paramPRM_FedEmployerId<PRM_MASTER_FEDERAL_EMPLOYER_ID>")]
[StoredProcedureColumnsAttribute(new string[] {"TGFEID1"})]
[StoredProcedureAliasInformationAttribute(new string[] {"TGFEID1"},new string[] {"TGFEID1"},new string[] {"__paramPRM_FedEmployerId<PRM_MASTER_FEDERAL_EMPLOYER_ID>"},new string[] {"__paramPRM_FedEmployerId<PRM_MASTER_FEDERAL_EMPLOYER_ID>"})]
public static System.Data.DataSet spGetFederalEIN ( System.String __paramPRM_FedEmployerId, IDataBridge dbconnection,out int recordsaffected)
    {
        if(dbconnection == null)
        {
            throw new StoredProcedureException("Bad Connection");
        }
        DataSet ds = new DataSet();
        StringCollection returncolumns = new StringCollection();
        returncolumns.Add("TGFEID1");
        Hashtable executeparameters = new Hashtable();
        // The full key is the __param prefix joined to PRM_FedEmployerId, and it has to match the
        // scan's table argument character for character.
        executeparameters.Add("__paramPRM_FedEmployerId",__paramPRM_FedEmployerId);
        Hashtable userparameters = new Hashtable();
        Hashtable temporarycolumns = new Hashtable();
        recordsaffected = 0;
        DataTable pTable = null;
        // With no filter, every row the scan yields from the named table is returned and counted.
        pTable = dbconnection.ExecuteScan("__paramPRM_FedEmployerId","",executeparameters,userparameters,returncolumns,temporarycolumns,LockAction.READ_NOLOCK,"");
        ds.Tables.Add(pTable);
        if(pTable != null)
        {
            ds.Tables[(int)0].DefaultView.Sort = "";
            recordsaffected = ds.Tables[(int)0].Rows.Count;
        }
        return ds;

    }

        /// <summary>
        /// Reads CURYR from the caller-named controls table, recorded with
        /// PRM_MASTER_PAYROLL_CONTROLS in angle brackets. spLastPRBatch reads that table by a fixed
        /// name, while this method and spGetACADefaults take the name as an argument.
        /// </summary>
        [StoredProcedureColumnsAttribute(new string[] {"CURYR"})]
[StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spGetCurrentYear(@PRM_PayrollControls String) AS SELECT CURYR FROM @PRM_PayrollControls<PRM_MASTER_PAYROLL_CONTROLS>")]
[StoredProcedureTableNameAttribute("__paramPRM_PayrollControls<PRM_MASTER_PAYROLL_CONTROLS>")]
[StoredProcedureCallAttribute("call tspath://shared/Sage.Data.CRE.Payroll.StoredProcedures.dll;Sage.Data.CRE.Payroll.StoredProcedures;spGetCurrentYear [!String:PRM_PayrollControls:Default:@PRM_PayrollControls]")]
[StoredProcedureAliasInformationAttribute(new string[] {"CURYR"},new string[] {"CURYR"},new string[] {"__paramPRM_PayrollControls<PRM_MASTER_PAYROLL_CONTROLS>"},new string[] {"__paramPRM_PayrollControls<PRM_MASTER_PAYROLL_CONTROLS>"})]
public static System.Data.DataSet spGetCurrentYear ( System.String __paramPRM_PayrollControls, IDataBridge dbconnection,out int recordsaffected)
    {
        if(dbconnection == null)
        {
            throw new StoredProcedureException("Bad Connection");
        }
        DataSet ds = new DataSet();
        StringCollection returncolumns = new StringCollection();
        returncolumns.Add("CURYR");
        Hashtable executeparameters = new Hashtable();
        // The key __paramPRM_PayrollControls is shared with spGetACADefaults, so both methods read
        // the table name the same way.
        executeparameters.Add("__paramPRM_PayrollControls",__paramPRM_PayrollControls);
        Hashtable userparameters = new Hashtable();
        Hashtable temporarycolumns = new Hashtable();
        recordsaffected = 0;
        DataTable pTable = null;
        // The table argument is the key, not PRM_MASTER_PAYROLL_CONTROLS itself, so the caller's
        // value picks the table scanned.
        pTable = dbconnection.ExecuteScan("__paramPRM_PayrollControls","",executeparameters,userparameters,returncolumns,temporarycolumns,LockAction.READ_NOLOCK,"");
        ds.Tables.Add(pTable);
        if(pTable != null)
        {
            ds.Tables[(int)0].DefaultView.Sort = "";
            recordsaffected = ds.Tables[(int)0].Rows.Count;
        }
        return ds;

    }

        /// <summary>
        /// Reads DDEFCOD, DDEFCST, DSAFHBR and DPOLORG from the caller-named controls table. It
        /// uses the same parameter name and key as spGetCurrentYear, so the same table-name string
        /// can be passed to both.
        /// </summary>
        [StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spGetACADefaults(@PRM_PayrollControls String) AS SELECT DDEFCOD, DDEFCST, DSAFHBR, DPOLORG FROM @PRM_PayrollControls<PRM_MASTER_PAYROLL_CONTROLS>")]
[StoredProcedureColumnsAttribute(new string[] {"DDEFCOD","DDEFCST","DSAFHBR","DPOLORG"})]
[StoredProcedureTableNameAttribute("__paramPRM_PayrollControls<PRM_MASTER_PAYROLL_CONTROLS>")]
[StoredProcedureCallAttribute("call tspath://shared/Sage.Data.CRE.Payroll.StoredProcedures.dll;Sage.Data.CRE.Payroll.StoredProcedures;spGetACADefaults [!String:PRM_PayrollControls:Default:@PRM_PayrollControls]")]
[StoredProcedureAliasInformationAttribute(new string[] {"DDEFCOD","DDEFCST","DSAFHBR","DPOLORG"},new string[] {"DDEFCOD","DDEFCST","DSAFHBR","DPOLORG"},new string[] {"__paramPRM_PayrollControls<PRM_MASTER_PAYROLL_CONTROLS>"},new string[] {"__paramPRM_PayrollControls<PRM_MASTER_PAYROLL_CONTROLS>"})]
public static System.Data.DataSet spGetACADefaults ( System.String __paramPRM_PayrollControls, IDataBridge dbconnection,out int recordsaffected)
    {
        if(dbconnection == null)
        {
            throw new StoredProcedureException("Bad Connection");
        }
        DataSet ds = new DataSet();
        StringCollection returncolumns = new StringCollection();
        // These four names match the columns attribute and the recorded SELECT in order; a change
        // in one of them needs the same change in the others.
        returncolumns.Add("DDEFCOD");
        returncolumns.Add("DDEFCST");
        returncolumns.Add("DSAFHBR");
        returncolumns.Add("DPOLORG");
        Hashtable executeparameters = new Hashtable();
        executeparameters.Add("__paramPRM_PayrollControls",__paramPRM_PayrollControls);
        Hashtable userparameters = new Hashtable();
        Hashtable temporarycolumns = new Hashtable();
        recordsaffected = 0;
        DataTable pTable = null;
        // There is no filter, so each row of the named table that the bridge returns is counted in
        // recordsaffected below.
        pTable = dbconnection.ExecuteScan("__paramPRM_PayrollControls","",executeparameters,userparameters,returncolumns,temporarycolumns,LockAction.READ_NOLOCK,"");
        ds.Tables.Add(pTable);
        if(pTable != null)
        {
            ds.Tables[(int)0].DefaultView.Sort = "";
            // The count is taken from table 0 after the sort reset, the same way as every read
            // here.
            recordsaffected = ds.Tables[(int)0].Rows.Count;
        }
        return ds;

    }
}
}
