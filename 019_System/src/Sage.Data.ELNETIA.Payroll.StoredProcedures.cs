/*
 * Reads and writes rows of the PRM_MASTER_EMPLOYEE_DEDUCT table through an IDataBridge that the
 * caller passes into each static method. These methods use no fields, so each call stands on its
 * own. The two read methods build the same list of 23 column names, pass it to ExecuteScan, wrap
 * the returned table in a DataSet and report its row count; the second read method adds a fixed
 * filter. The insert and update methods copy their typed arguments into two hashtables, one keyed
 * by column name and one by parameter name, and pass both to ExecuteNonQuery with the matching
 * QueryType. Every method throws StoredProcedureException when the connection is null, and
 * otherwise assigns recordsaffected through its out parameter.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Specialized;
using Sage.Data.CRE;

namespace Sage.Data.CRE.Payroll {
    /// <summary>
    /// This contains all stored procedures
    /// 
    /// </summary>
    public partial class StoredProcedures {
        /// <summary>
        /// The attributes describe spEmployeeDeductions: its 23 columns, the SELECT text with no
        /// WHERE clause, the table name, and a call string with no parameters. The first two alias
        /// arrays repeat the column names unchanged and the last two repeat the table name, so
        /// every alias equals its own name. Adding a column means editing the column attribute, the
        /// query text, both alias arrays and the columnNames list in the body, in the same order.
        /// </summary>
        [
        StoredProcedureColumns(
                "EDEMPID", 
                "EDDEDID", 
                "EDCALC", 
                "EDAMT", 
                "EDFID", 
                "EDAUTO", 
                "EDFREQ", 
                "EDLIMIT", 
                "EDPER", 
                "EDSEQ", 
                "EDPYDED", 
                "EDYDED", 
                "EDPQDED", 
                "EDQDED", 
                "EDPMDED", 
                "EDMDED", 
                "EDTDED", 
                "EDBNKI", 
                "EDBNKA", 
                "EDATYPE", 
                "EDPNOTE", 
                "EDDATE", 
                "EDTITLE"
            ), 
        StoredProcedureOriginalQuery("CREATE PROCEDURE spEmployeeDeductions () AS SELECT EDEMPID, EDDEDID, EDCALC, EDAMT, EDFID, EDAUTO, EDFREQ, EDLIMIT, EDPER, EDSEQ, EDPYDED, EDYDED, EDPQDED, EDQDED, EDPMDED, EDMDED, EDTDED, EDBNKI, EDBNKA, EDATYPE, EDPNOTE, EDDATE, EDTITLE FROM PRM_MASTER_EMPLOYEE_DEDUCT"), 
        StoredProcedureTableName("PRM_MASTER_EMPLOYEE_DEDUCT"),
        StoredProcedureCall("call tspath://shared/Sage.Data.CRE.Payroll.StoredProcedures.dll;Sage.Data.CRE.Payroll.StoredProcedures;spEmployeeDeductions "), 
        StoredProcedureAliasInformation(new string[] {
              "EDEMPID", 
                "EDDEDID", 
                "EDCALC", 
                "EDAMT", 
                "EDFID", 
                "EDAUTO", 
                "EDFREQ", 
                "EDLIMIT", 
                "EDPER", 
                "EDSEQ", 
                "EDPYDED", 
                "EDYDED", 
                "EDPQDED", 
                "EDQDED", 
                "EDPMDED", 
                "EDMDED", 
                "EDTDED", 
                "EDBNKI", 
                "EDBNKA", 
                "EDATYPE", 
                "EDPNOTE", 
                "EDDATE", 
                "EDTITLE"}, new string[] {
                    "EDEMPID", 
                "EDDEDID", 
                "EDCALC", 
                "EDAMT", 
                "EDFID", 
                "EDAUTO", 
                "EDFREQ", 
                "EDLIMIT", 
                "EDPER", 
                "EDSEQ", 
                "EDPYDED", 
                "EDYDED", 
                "EDPQDED", 
                "EDQDED", 
                "EDPMDED", 
                "EDMDED", 
                "EDTDED", 
                "EDBNKI", 
                "EDBNKA", 
                "EDATYPE", 
                "EDPNOTE", 
                "EDDATE", 
                "EDTITLE"}, new string[] {
                    "PRM_MASTER_EMPLOYEE_DEDUCT"}, new string[] {
                        "PRM_MASTER_EMPLOYEE_DEDUCT"})]
public static DataSet spEmployeeDeductions (IDataBridge dbconnection,  out int recordsaffected)
        {
            // A null bridge is rejected before anything is built, so callers get the exception
            // rather than an empty DataSet.
            if (dbconnection == null) {
                throw new StoredProcedureException("Bad Connection");
            }
            // The DataSet is the return value, and the scan's table is added as its first and only
            // table, which is why later lines index Tables[0].
            DataSet customers = new DataSet();
            
            // The names are listed in the same order as the StoredProcedureColumns attribute and
            // the SELECT text. This list is the only column set the method hands to ExecuteScan,
            // so the three places must be kept in step.
            System.Collections.Specialized.StringCollection columnNames = new System.Collections.Specialized.StringCollection();
            columnNames.Add("EDEMPID");
            columnNames.Add("EDDEDID");
            columnNames.Add("EDCALC");
            columnNames.Add("EDAMT");
            columnNames.Add("EDFID");
            columnNames.Add("EDAUTO");
            columnNames.Add("EDFREQ");
            columnNames.Add("EDLIMIT");
            columnNames.Add("EDPER");
            columnNames.Add("EDSEQ");
            columnNames.Add("EDPYDED");
            columnNames.Add("EDYDED");
            columnNames.Add("EDPQDED");
            columnNames.Add("EDQDED");
            columnNames.Add("EDPMDED");
            columnNames.Add("EDMDED");
            columnNames.Add("EDTDED");
            columnNames.Add("EDBNKI");
            columnNames.Add("EDBNKA");
            columnNames.Add("EDATYPE");
            columnNames.Add("EDPNOTE");
            columnNames.Add("EDDATE");
            columnNames.Add("EDTITLE");
            
            
            // columns, translate and columnsIndexes start empty and are passed to ExecuteScan as
            // they are; this method does not read them again afterwards.
            Hashtable columns = new Hashtable();
            
            
            Hashtable translate = new Hashtable();
            Hashtable columnsIndexes= new Hashtable();
            // recordsaffected gets zero before the scan so that it has a value whatever the scan
            // returns.
            recordsaffected = 0;
            

            DataTable mainTable = null;
            
            
            // The empty filter string matches the query text, which has no WHERE clause, and
            // LockAction.Read asks the bridge for a read lock on the table.
            mainTable = dbconnection.ExecuteScan("PRM_MASTER_EMPLOYEE_DEDUCT", "", columns, translate, columnNames, columnsIndexes, LockAction.Read, "");
            
                                         
            customers.Tables.Add(mainTable);
            
            
            if (mainTable != null)
            {
                // Setting the sort to an empty string leaves the default view unsorted, so the
                // view lists rows in the order the scan put them into the table.
                customers.Tables[0].DefaultView.Sort = "";
                
                
                // The count is the number of rows in the returned table. For example, a scan
                // returning 5 deduction rows gives recordsaffected 5, and an empty table gives 0.
                recordsaffected = customers.Tables[0].Rows.Count;
            }

            
            // The DataSet is returned even when it holds no rows, so callers should test the row
            // count or recordsaffected rather than expect a null.
            return customers;
        }
        [
        
        
        StoredProcedureOriginalQuery("CREATE PROCEDURE spEmployeeDeductions_INSERT   (@EDEMPID System.String, @EDDEDID System.String, @EDCALC System.Int16, @EDAMT System.Double, @EDFID System.String, @EDAUTO System.Boolean, @EDFREQ System.Int16, @EDLIMIT System.Double, @EDPER System.Int16, @EDSEQ System.Byte, @EDPYDED System.Double, @EDYDED System.Double, @EDPQDED System.Double, @EDQDED System.Double, @EDPMDED System.Double, @EDMDED System.Double, @EDTDED System.Double, @EDBNKI System.UInt32, @EDBNKA System.String, @EDATYPE System.Int16, @EDPNOTE System.Boolean, @EDDATE System.DateTime, @EDTITLE System.String) AS INSERT INTO PRM_MASTER_EMPLOYEE_DEDUCT     (EDEMPID, EDDEDID, EDCALC, EDAMT, EDFID, EDAUTO, EDFREQ, EDLIMIT, EDPER, EDSEQ, EDPYDED, EDYDED, EDPQDED, EDQDED, EDPMDED, EDMDED, EDTDED, EDBNKI, EDBNKA, EDATYPE, EDPNOTE, EDDATE, EDTITLE) VALUES                                     (@EDEMPID, @EDDEDID, @EDCALC, @EDAMT, @EDFID, @EDAUTO, @EDFREQ, @EDLIMIT, @EDPER, @EDSEQ, @EDPYDED, @EDYDED, @EDPQDED, @EDQDED, @EDPMDED, @EDMDED, @EDTDED, @EDBNKI, @EDBNKA, @EDATYPE, @EDPNOTE, @EDDATE, @EDTITLE)"),
        StoredProcedureTableName("PRM_MASTER_EMPLOYEE_DEDUCT"),
        StoredProcedureCall("call tspath://shared/Sage.Data.CRE.Payroll.StoredProcedures.dll;Sage.Data.CRE.Payroll.StoredProcedures;spEmployeeDeductions_INSERT [!String:EDEMPID:Default:@EDEMPID], [!String:EDDEDID:Default:@EDDEDID], [!Int16:EDCALC:Default:@EDCALC], [!Double:EDAMT:Default:@EDAMT], [!String:EDFID:Default:@EDFID], [!Boolean:EDAUTO:Default:@EDAUTO], [!Int16:EDFREQ:Default:@EDFREQ], [!Double:EDLIMIT:Default:@EDLIMIT], [!Int16:EDPER:Default:@EDPER], [!Byte:EDSEQ:Default:@EDSEQ], [!Double:EDPYDED:Default:@EDPYDED], [!Double:EDYDED:Default:@EDYDED], [!Double:EDPQDED:Default:@EDPQDED], [!Double:EDQDED:Default:@EDQDED], [!Double:EDPMDED:Default:@EDPMDED], [!Double:EDMDED:Default:@EDMDED], [!Double:EDTDED:Default:@EDTDED], [!UInt32:EDBNKI:Default:@EDBNKI], [!String:EDBNKA:Default:@EDBNKA], [!Int16:EDATYPE:Default:@EDATYPE], [!Boolean:EDPNOTE:Default:@EDPNOTE], [!DateTime:EDDATE:Default:@EDDATE], [!String:EDTITLE:Default:@EDTITLE]"),
        StoredProcedureAliasInformation(new string[] {}, new string[] {}, new string[] {
                        "PRM_MASTER_EMPLOYEE_DEDUCT"}, new string[] {
                        "PRM_MASTER_EMPLOYEE_DEDUCT"})

        


  ]public static DataTable spEmployeeDeductions_INSERT (string __paramEDEMPID, string __paramEDDEDID, short __paramEDCALC, double __paramEDAMT, string __paramEDFID, bool __paramEDAUTO, short __paramEDFREQ, double __paramEDLIMIT, short __paramEDPER, byte __paramEDSEQ, double __paramEDPYDED, double __paramEDYDED, double __paramEDPQDED, double __paramEDQDED, double __paramEDPMDED, double __paramEDMDED, double __paramEDTDED, uint __paramEDBNKI, string __paramEDBNKA, short __paramEDATYPE, bool __paramEDPNOTE, object __paramEDDATE, string __paramEDTITLE,  IDataBridge dbconnection, out int recordsaffected)
        {
            // Same null-bridge guard as the read methods; nothing is written when it fails.
            if (dbconnection == null) {
                throw new StoredProcedureException("Bad Connection");
            }
            // Zeroed first; ExecuteNonQuery then overwrites it through its own out parameter.
            recordsaffected = 0;
            // columnValues maps each column name to the value to store. Hashtable.Add throws
            // ArgumentException on a key added twice, so each column name must appear exactly
            // once. Null strings are accepted as values.
            Hashtable columnValues = new Hashtable();
            
            columnValues.Add("EDEMPID", __paramEDEMPID);
            columnValues.Add("EDDEDID", __paramEDDEDID);
            columnValues.Add("EDCALC", __paramEDCALC);
            columnValues.Add("EDAMT", (double) __paramEDAMT);
            columnValues.Add("EDFID", __paramEDFID);
            columnValues.Add("EDAUTO", __paramEDAUTO);
            columnValues.Add("EDFREQ", __paramEDFREQ);
            columnValues.Add("EDLIMIT", (double) __paramEDLIMIT);
            columnValues.Add("EDPER", __paramEDPER);
            columnValues.Add("EDSEQ", __paramEDSEQ);
            columnValues.Add("EDPYDED", (double) __paramEDPYDED);
            columnValues.Add("EDYDED", (double) __paramEDYDED);
            columnValues.Add("EDPQDED", (double) __paramEDPQDED);
            columnValues.Add("EDQDED", (double) __paramEDQDED);
            columnValues.Add("EDPMDED", (double) __paramEDPMDED);
            columnValues.Add("EDMDED", (double) __paramEDMDED);
            columnValues.Add("EDTDED", (double) __paramEDTDED);
            columnValues.Add("EDBNKI", __paramEDBNKI);
            columnValues.Add("EDBNKA", __paramEDBNKA);
            columnValues.Add("EDATYPE", __paramEDATYPE);
            columnValues.Add("EDPNOTE", __paramEDPNOTE);
            // A null or DBNull date is passed through unchanged so that the column can be written
            // empty. Any other value goes through Convert.ToDateTime: a DateTime comes back as
            // itself, and a date string is parsed with the current culture. A value that cannot be
            // converted throws FormatException or InvalidCastException before anything reaches the
            // bridge.
            columnValues.Add("EDDATE", (__paramEDDATE == null || __paramEDDATE is System.DBNull) ? __paramEDDATE : Convert.ToDateTime(__paramEDDATE));
            columnValues.Add("EDTITLE", __paramEDTITLE);
            
            // values maps each method parameter name, with its __param prefix, to the raw
            // argument. Unlike columnValues, it keeps EDDATE exactly as the caller gave it,
            // without conversion.
            System.Collections.Hashtable values = new System.Collections.Hashtable();
            
            
            
            
            // Keys here must match the parameter names spelled in the call string after the
            // __param prefix is removed, one entry per column.
            values.Add("__paramEDEMPID", __paramEDEMPID);
            
            values.Add("__paramEDDEDID", __paramEDDEDID);
            
            values.Add("__paramEDCALC", __paramEDCALC);
            
            values.Add("__paramEDAMT", __paramEDAMT);
            
            values.Add("__paramEDFID", __paramEDFID);
            
            values.Add("__paramEDAUTO", __paramEDAUTO);
            
            values.Add("__paramEDFREQ", __paramEDFREQ);
            
            values.Add("__paramEDLIMIT", __paramEDLIMIT);
            
            values.Add("__paramEDPER", __paramEDPER);
            
            values.Add("__paramEDSEQ", __paramEDSEQ);
            
            values.Add("__paramEDPYDED", __paramEDPYDED);
            
            values.Add("__paramEDYDED", __paramEDYDED);
            
            values.Add("__paramEDPQDED", __paramEDPQDED);
            
            values.Add("__paramEDQDED", __paramEDQDED);
            
            values.Add("__paramEDPMDED", __paramEDPMDED);
            
            values.Add("__paramEDMDED", __paramEDMDED);
            
            values.Add("__paramEDTDED", __paramEDTDED);
            
            values.Add("__paramEDBNKI", __paramEDBNKI);
            
            values.Add("__paramEDBNKA", __paramEDBNKA);
            
            values.Add("__paramEDATYPE", __paramEDATYPE);
            
            values.Add("__paramEDPNOTE", __paramEDPNOTE);
            
            // The raw date object goes in here, so a date given as a string stays a string in this
            // table while columnValues holds the converted DateTime.
            values.Add("__paramEDDATE", __paramEDDATE);
            
            values.Add("__paramEDTITLE", __paramEDTITLE);
            
            // The empty table is handed to ExecuteNonQuery to be filled. Afterwards, this method
            // reads only its column count.
            DataTable employeeDeductionsImpl = new DataTable();
                                                        
            // The filter is empty because an insert targets no existing row. recordsaffected comes
            // straight from the bridge's out parameter.
            dbconnection.ExecuteNonQuery("PRM_MASTER_EMPLOYEE_DEDUCT", "", values, columnValues, Sage.Data.CRE.QueryType.Insert, employeeDeductionsImpl, out recordsaffected);
             // If the bridge added no columns to the table, the method returns null, so callers of
             // the insert must handle a null result and use recordsaffected to learn the outcome.
             if (employeeDeductionsImpl.Columns.Count > 0) return employeeDeductionsImpl; else return null;
        }



       [
       StoredProcedureOriginalQuery("ginal_EDFREQ and EDLIMIT=@Original_EDLIMIT and EDPER=@Original_EDPER and EDSEQ=@Original_EDSEQ and EDPYDED=@Original_EDPYDED and EDYDED=@Original_EDYDED and EDPQDED=@Original_EDPQDED and EDQDED=@Original_EDQDED and EDPMDED=@Original_EDPMDED and EDMDED=@Original_EDMDED and EDTDED=@Original_EDTDED and EDBNKI=@Original_EDBNKI and EDBNKA=@Original_EDBNKA and EDATYPE=@Original_EDATYPE and EDPNOTE=@Original_EDPNOTE and EDDATE=@Original_EDDATE and EDTITLE=@Original_EDTITLE"),
       StoredProcedureTableName("PRM_MASTER_EMPLOYEE_DEDUCT"),
       StoredProcedureCall("call tspath://shared/Sage.Data.CRE.Payroll.StoredProcedures.dll;Sage.Data.CRE.Payroll.StoredProcedures;spEmployeeDeductions_UPDATE [!String:EDEMPID:Default:@EDEMPID], [!String:EDEMPID:Original:@Original_EDEMPID], [!String:EDDEDID:Default:@EDDEDID], [!String:EDDEDID:Original:@Original_EDDEDID], [!Int16:EDCALC:Default:@EDCALC], [!Int16:EDCALC:Original:@Original_EDCALC], [!Double:EDAMT:Default:@EDAMT], [!Double:EDAMT:Original:@Original_EDAMT], [!String:EDFID:Default:@EDFID], [!String:EDFID:Original:@Original_EDFID], [!Boolean:EDAUTO:Default:@EDAUTO], [!Boolean:EDAUTO:Original:@Original_EDAUTO], [!Int16:EDFREQ:Default:@EDFREQ], [!Int16:EDFREQ:Original:@Original_EDFREQ], [!Double:EDLIMIT:Default:@EDLIMIT], [!Double:EDLIMIT:Original:@Original_EDLIMIT], [!Int16:EDPER:Default:@EDPER], [!Int16:EDPER:Original:@Original_EDPER], [!Byte:EDSEQ:Default:@EDSEQ], [!Byte:EDSEQ:Original:@Original_EDSEQ], [!Double:EDPYDED:Default:@EDPYDED], [!Double:EDPYDED:Original:@Original_EDPYDED], [!Double:EDYDED:Default:@EDYDED], [!Double:EDYDED:Original:@Original_EDYDED], [!Double:EDPQDED:Default:@EDPQDED], [!Double:EDPQDED:Original:@Original_EDPQDED], [!Double:EDQDED:Default:@EDQDED], [!Double:EDQDED:Original:@Original_EDQDED], [!Double:EDPMDED:Default:@EDPMDED], [!Double:EDPMDED:Original:@Original_EDPMDED], [!Double:EDMDED:Default:@EDMDED], [!Double:EDMDED:Original:@Original_EDMDED], [!Double:EDTDED:Default:@EDTDED], [!Double:EDTDED:Original:@Original_EDTDED], [!UInt32:EDBNKI:Default:@EDBNKI], [!UInt32:EDBNKI:Original:@Original_EDBNKI], [!String:EDBNKA:Default:@EDBNKA], [!String:EDBNKA:Original:@Original_EDBNKA], [!Int16:EDATYPE:Default:@EDATYPE], [!Int16:EDATYPE:Original:@Original_EDATYPE], [!Boolean:EDPNOTE:Default:@EDPNOTE], [!Boolean:EDPNOTE:Original:@Original_EDPNOTE], [!DateTime:EDDATE:Default:@EDDATE], [!DateTime:EDDATE:Original:@Original_EDDATE], [!String:EDTITLE:Default:@EDTITLE], [!String:EDTITLE:Original:@Original_EDTITLE]"),
       StoredProcedureAliasInformation(new string[] {}, new string[] {}, new string[] {
                       "PRM_MASTER_EMPLOYEE_DEDUCT"}, new string[] {
                       "PRM_MASTER_EMPLOYEE_DEDUCT"}), 
        StoredProcedureOriginalQuery("CREATE PROCEDURE spEmployeeDeductions_UPDATE   (@EDEMPID System.String, @Original_EDEMPID System.String, @EDDEDID System.String, @Original_EDDEDID System.String, @EDCALC System.Int16, @Original_EDCALC System.Int16, @EDAMT System.Double, @Original_EDAMT System.Double, @EDFID System.String, @Original_EDFID System.String, @EDAUTO System.Boolean, @Original_EDAUTO System.Boolean, @EDFREQ System.Int16, @Original_EDFREQ System.Int16, @EDLIMIT System.Double, @Original_EDLIMIT System.Double, @EDPER System.Int16, @Original_EDPER System.Int16, @EDSEQ System.Byte, @Original_EDSEQ System.Byte, @EDPYDED System.Double, @Original_EDPYDED System.Double, @EDYDED System.Double, @Original_EDYDED System.Double, @EDPQDED System.Double, @Original_EDPQDED System.Double, @EDQDED System.Double, @Original_EDQDED System.Double, @EDPMDED System.Double, @Original_EDPMDED System.Double, @EDMDED System.Double, @Original_EDMDED System.Double, @EDTDED System.Double, @Original_EDTDED System.Double, @EDBNKI System.UInt32, @Original_EDBNKI System.UInt32, @EDBNKA System.String, @Original_EDBNKA System.String, @EDATYPE System.Int16, @Original_EDATYPE System.Int16, @EDPNOTE System.Boolean, @Original_EDPNOTE System.Boolean, @EDDATE System.DateTime, @Original_EDDATE System.DateTime, @EDTITLE System.String, @Original_EDTITLE System.String) AS UPDATE PRM_MASTER_EMPLOYEE_DEDUCT SET                                         EDEMPID=@EDEMPID, EDDEDID=@EDDEDID, EDCALC=@EDCALC, EDAMT=@EDAMT, EDFID=@EDFID, EDAUTO=@EDAUTO, EDFREQ=@EDFREQ, EDLIMIT=@EDLIMIT, EDPER=@EDPER, EDSEQ=@EDSEQ, EDPYDED=@EDPYDED, EDYDED=@EDYDED, EDPQDED=@EDPQDED, EDQDED=@EDQDED, EDPMDED=@EDPMDED, EDMDED=@EDMDED, EDTDED=@EDTDED, EDBNKI=@EDBNKI, EDBNKA=@EDBNKA, EDATYPE=@EDATYPE, EDPNOTE=@EDPNOTE, EDDATE=@EDDATE, EDTITLE=@EDTITLE WHERE                                       EDEMPID=@Original_EDEMPID and EDDEDID=@Original_EDDEDID and EDCALC=@Original_EDCALC and EDAMT=@Original_EDAMT and EDFID=@Original_EDFID and EDAUTO=@Original_EDAUTO and EDFREQ=@Ori")
         ]public static DataTable spEmployeeDeductions_UPDATE (string __paramEDEMPID, string __paramOriginal_EDEMPID, string __paramEDDEDID, string __paramOriginal_EDDEDID, short __paramEDCALC, short __paramOriginal_EDCALC, double __paramEDAMT, double __paramOriginal_EDAMT, string __paramEDFID, string __paramOriginal_EDFID, bool __paramEDAUTO, bool __paramOriginal_EDAUTO, short __paramEDFREQ, short __paramOriginal_EDFREQ, double __paramEDLIMIT, double __paramOriginal_EDLIMIT, short __paramEDPER, short __paramOriginal_EDPER, byte __paramEDSEQ, byte __paramOriginal_EDSEQ, double __paramEDPYDED, double __paramOriginal_EDPYDED, double __paramEDYDED, double __paramOriginal_EDYDED, double __paramEDPQDED, double __paramOriginal_EDPQDED, double __paramEDQDED, double __paramOriginal_EDQDED, double __paramEDPMDED, double __paramOriginal_EDPMDED, double __paramEDMDED, double __paramOriginal_EDMDED, double __paramEDTDED, double __paramOriginal_EDTDED, uint __paramEDBNKI, uint __paramOriginal_EDBNKI, string __paramEDBNKA, string __paramOriginal_EDBNKA, short __paramEDATYPE, short __paramOriginal_EDATYPE, bool __paramEDPNOTE, bool __paramOriginal_EDPNOTE, object __paramEDDATE, object __paramOriginal_EDDATE, string __paramEDTITLE, string __paramOriginal_EDTITLE,  IDataBridge dbconnection, out int recordsaffected)
        {
            // Same null-bridge guard; no hashtables are built when it fails.
            if (dbconnection == null) {
                throw new StoredProcedureException("Bad Connection");
            }
            // Zeroed first; the bridge call below overwrites it.
            recordsaffected = 0;
            // columnValues holds only the new values. The originals never go into it, so the list
            // of values to set stays apart from the values to match.
            Hashtable columnValues = new Hashtable();
            
            columnValues.Add("EDEMPID", __paramEDEMPID);
            columnValues.Add("EDDEDID", __paramEDDEDID);
            columnValues.Add("EDCALC", __paramEDCALC);
            columnValues.Add("EDAMT", (double) __paramEDAMT);
            columnValues.Add("EDFID", __paramEDFID);
            columnValues.Add("EDAUTO", __paramEDAUTO);
            columnValues.Add("EDFREQ", __paramEDFREQ);
            columnValues.Add("EDLIMIT", (double) __paramEDLIMIT);
            columnValues.Add("EDPER", __paramEDPER);
            columnValues.Add("EDSEQ", __paramEDSEQ);
            columnValues.Add("EDPYDED", (double) __paramEDPYDED);
            columnValues.Add("EDYDED", (double) __paramEDYDED);
            columnValues.Add("EDPQDED", (double) __paramEDPQDED);
            columnValues.Add("EDQDED", (double) __paramEDQDED);
            columnValues.Add("EDPMDED", (double) __paramEDPMDED);
            columnValues.Add("EDMDED", (double) __paramEDMDED);
            columnValues.Add("EDTDED", (double) __paramEDTDED);
            columnValues.Add("EDBNKI", __paramEDBNKI);
            columnValues.Add("EDBNKA", __paramEDBNKA);
            columnValues.Add("EDATYPE", __paramEDATYPE);
            columnValues.Add("EDPNOTE", __paramEDPNOTE);
            // The null, DBNull and Convert.ToDateTime handling applies only to the new date. The
            // original date reaches the bridge raw, through values only.
            columnValues.Add("EDDATE", (__paramEDDATE == null || __paramEDDATE is System.DBNull) ? __paramEDDATE : Convert.ToDateTime(__paramEDDATE));
            columnValues.Add("EDTITLE", __paramEDTITLE);
            
            // values holds both the new and the original arguments, under __paramX and
            // __paramOriginal_X keys. The filter string in the ExecuteNonQuery call refers to the
            // Original keys by name, so renaming a key here without editing the filter breaks the
            // match.
            System.Collections.Hashtable values = new System.Collections.Hashtable();
            
            
            
            
            values.Add("__paramEDEMPID", __paramEDEMPID);
            
            
            // Each original follows its new value here, but Hashtable keeps no order, so only the
            // key spellings matter.
            values.Add("__paramOriginal_EDEMPID", __paramOriginal_EDEMPID);
            
            values.Add("__paramEDDEDID", __paramEDDEDID);
            
            
            values.Add("__paramOriginal_EDDEDID", __paramOriginal_EDDEDID);
            
            values.Add("__paramEDCALC", __paramEDCALC);
            
            
            values.Add("__paramOriginal_EDCALC", __paramOriginal_EDCALC);
            
            values.Add("__paramEDAMT", __paramEDAMT);
            
            
            values.Add("__paramOriginal_EDAMT", __paramOriginal_EDAMT);
            
            values.Add("__paramEDFID", __paramEDFID);
            
            
            values.Add("__paramOriginal_EDFID", __paramOriginal_EDFID);
            
            values.Add("__paramEDAUTO", __paramEDAUTO);
            
            
            values.Add("__paramOriginal_EDAUTO", __paramOriginal_EDAUTO);
            
            values.Add("__paramEDFREQ", __paramEDFREQ);
            
            
            values.Add("__paramOriginal_EDFREQ", __paramOriginal_EDFREQ);
            
            values.Add("__paramEDLIMIT", __paramEDLIMIT);
            
            
            values.Add("__paramOriginal_EDLIMIT", __paramOriginal_EDLIMIT);
            
            values.Add("__paramEDPER", __paramEDPER);
            
            
            values.Add("__paramOriginal_EDPER", __paramOriginal_EDPER);
            
            values.Add("__paramEDSEQ", __paramEDSEQ);
            
            
            values.Add("__paramOriginal_EDSEQ", __paramOriginal_EDSEQ);
            
            values.Add("__paramEDPYDED", __paramEDPYDED);
            
            
            values.Add("__paramOriginal_EDPYDED", __paramOriginal_EDPYDED);
            
            values.Add("__paramEDYDED", __paramEDYDED);
            
            
            values.Add("__paramOriginal_EDYDED", __paramOriginal_EDYDED);
            
            values.Add("__paramEDPQDED", __paramEDPQDED);
            
            
            values.Add("__paramOriginal_EDPQDED", __paramOriginal_EDPQDED);
            
            values.Add("__paramEDQDED", __paramEDQDED);
            
            
            values.Add("__paramOriginal_EDQDED", __paramOriginal_EDQDED);
            
            values.Add("__paramEDPMDED", __paramEDPMDED);
            
            
            values.Add("__paramOriginal_EDPMDED", __paramOriginal_EDPMDED);
            
            values.Add("__paramEDMDED", __paramEDMDED);
            
            
            values.Add("__paramOriginal_EDMDED", __paramOriginal_EDMDED);
            
            values.Add("__paramEDTDED", __paramEDTDED);
            
            
            values.Add("__paramOriginal_EDTDED", __paramOriginal_EDTDED);
            
            values.Add("__paramEDBNKI", __paramEDBNKI);
            
            
            values.Add("__paramOriginal_EDBNKI", __paramOriginal_EDBNKI);
            
            values.Add("__paramEDBNKA", __paramEDBNKA);
            
            
            values.Add("__paramOriginal_EDBNKA", __paramOriginal_EDBNKA);
            
            values.Add("__paramEDATYPE", __paramEDATYPE);
            
            
            values.Add("__paramOriginal_EDATYPE", __paramOriginal_EDATYPE);
            
            values.Add("__paramEDPNOTE", __paramEDPNOTE);
            
            
            values.Add("__paramOriginal_EDPNOTE", __paramOriginal_EDPNOTE);
            
            values.Add("__paramEDDATE", __paramEDDATE);
            
            
            // The original date is stored unconverted; a caller passing a string here hands the
            // bridge a string, while the new date has already become a DateTime.
            values.Add("__paramOriginal_EDDATE", __paramOriginal_EDDATE);
            
            values.Add("__paramEDTITLE", __paramEDTITLE);
            
            
            values.Add("__paramOriginal_EDTITLE", __paramOriginal_EDTITLE);
            
            // The table is filled by the bridge; its column count decides below whether it or null
            // is returned.
            DataTable employeeDeductionsImpl = new DataTable();
                                                
            // The filter joins all 23 columns with AND against their originals, so a row is
            // updated only if every column still holds the value the caller read. If another
            // writer changed EDAMT from 50.0 to 55.0, the filter selects no row. Doubles are
            // compared for equality, so originals must be passed back exactly as they were read,
            // not recomputed. If two rows hold identical values in every column, both match.
            dbconnection.ExecuteNonQuery("PRM_MASTER_EMPLOYEE_DEDUCT", " EDEMPID = __paramOriginal_EDEMPID   AND   EDDEDID = __paramOriginal_EDDEDID   AND   EDCALC = __paramOriginal_EDCALC   AND   EDAMT = __paramOriginal_EDAMT   AND   EDFID = __paramOriginal_EDFID   AND   EDAUTO = __paramOriginal_EDAUTO   AND   EDFREQ = __paramOriginal_EDFREQ   AND   EDLIMIT = __paramOriginal_EDLIMIT   AND   EDPER = __paramOriginal_EDPER   AND   EDSEQ = __paramOriginal_EDSEQ   AND   EDPYDED = __paramOriginal_EDPYDED   AND   EDYDED = __paramOriginal_EDYDED   AND   EDPQDED = __paramOriginal_EDPQDED   AND   EDQDED = __paramOriginal_EDQDED   AND   EDPMDED = __paramOriginal_EDPMDED   AND   EDMDED = __paramOriginal_EDMDED   AND   EDTDED = __paramOriginal_EDTDED   AND   EDBNKI = __paramOriginal_EDBNKI   AND   EDBNKA = __paramOriginal_EDBNKA   AND   EDATYPE = __paramOriginal_EDATYPE   AND   EDPNOTE = __paramOriginal_EDPNOTE   AND   EDDATE = __paramOriginal_EDDATE   AND   EDTITLE = __paramOriginal_EDTITLE ", values, columnValues, Sage.Data.CRE.QueryType.Update, employeeDeductionsImpl, out recordsaffected);
             // As with the insert, a table with no columns yields null, and recordsaffected
             // carries the outcome.
             if (employeeDeductionsImpl.Columns.Count > 0) return employeeDeductionsImpl; else return null;
         }



        /// <summary>
        /// The attributes match those of spEmployeeDeductions, except that the query text adds
        /// WHERE _RNF_=-1,-1, the same condition the body passes to ExecuteScan.
        /// </summary>
        [
        StoredProcedureColumns(
                "EDEMPID", 
                "EDDEDID", 
                "EDCALC", 
                "EDAMT", 
                "EDFID", 
                "EDAUTO", 
                "EDFREQ", 
                "EDLIMIT", 
                "EDPER", 
                "EDSEQ", 
                "EDPYDED", 
                "EDYDED", 
                "EDPQDED", 
                "EDQDED", 
                "EDPMDED", 
                "EDMDED", 
                "EDTDED", 
                "EDBNKI", 
                "EDBNKA", 
                "EDATYPE", 
                "EDPNOTE", 
                "EDDATE", 
                "EDTITLE"
            ), 
        
        
        StoredProcedureOriginalQuery("CREATE PROCEDURE spEmployeeDeductionsTableStructure () AS SELECT EDEMPID, EDDEDID, EDCALC, EDAMT, EDFID, EDAUTO, EDFREQ, EDLIMIT, EDPER, EDSEQ, EDPYDED, EDYDED, EDPQDED, EDQDED, EDPMDED, EDMDED, EDTDED, EDBNKI, EDBNKA, EDATYPE, EDPNOTE, EDDATE, EDTITLE FROM PRM_MASTER_EMPLOYEE_DEDUCT WHERE _RNF_=-1,-1"), 
        StoredProcedureTableName("PRM_MASTER_EMPLOYEE_DEDUCT"),
        StoredProcedureCall("call tspath://shared/Sage.Data.CRE.Payroll.StoredProcedures.dll;Sage.Data.CRE.Payroll.StoredProcedures;spEmployeeDeductionsTableStructure "), 
        StoredProcedureAliasInformation(new string[] {
              "EDEMPID", 
                "EDDEDID", 
                "EDCALC", 
                "EDAMT", 
                "EDFID", 
                "EDAUTO", 
                "EDFREQ", 
                "EDLIMIT", 
                "EDPER", 
                "EDSEQ", 
                "EDPYDED", 
                "EDYDED", 
                "EDPQDED", 
                "EDQDED", 
                "EDPMDED", 
                "EDMDED", 
                "EDTDED", 
                "EDBNKI", 
                "EDBNKA", 
                "EDATYPE", 
                "EDPNOTE", 
                "EDDATE", 
                "EDTITLE"}, new string[] {
                    "EDEMPID", 
                "EDDEDID", 
                "EDCALC", 
                "EDAMT", 
                "EDFID", 
                "EDAUTO", 
                "EDFREQ", 
                "EDLIMIT", 
                "EDPER", 
                "EDSEQ", 
                "EDPYDED", 
                "EDYDED", 
                "EDPQDED", 
                "EDQDED", 
                "EDPMDED", 
                "EDMDED", 
                "EDTDED", 
                "EDBNKI", 
                "EDBNKA", 
                "EDATYPE", 
                "EDPNOTE", 
                "EDDATE", 
                "EDTITLE"}, new string[] {
                    "PRM_MASTER_EMPLOYEE_DEDUCT"}, new string[] {
                        "PRM_MASTER_EMPLOYEE_DEDUCT"})]
public static DataSet spEmployeeDeductionsTableStructure (IDataBridge dbconnection,  out int recordsaffected)
        {
            // Same null-bridge guard as spEmployeeDeductions.
            if (dbconnection == null) {
                throw new StoredProcedureException("Bad Connection");
            }
            // Built the same way as in spEmployeeDeductions: the scan's table becomes Tables[0] of
            // this DataSet.
            DataSet customers = new DataSet();
            
            // The same 23 names in the same order as the attributes above; they must stay in step
            // with spEmployeeDeductions if the table gains or loses a column.
            System.Collections.Specialized.StringCollection columnNames = new System.Collections.Specialized.StringCollection();
            columnNames.Add("EDEMPID");
            columnNames.Add("EDDEDID");
            columnNames.Add("EDCALC");
            columnNames.Add("EDAMT");
            columnNames.Add("EDFID");
            columnNames.Add("EDAUTO");
            columnNames.Add("EDFREQ");
            columnNames.Add("EDLIMIT");
            columnNames.Add("EDPER");
            columnNames.Add("EDSEQ");
            columnNames.Add("EDPYDED");
            columnNames.Add("EDYDED");
            columnNames.Add("EDPQDED");
            columnNames.Add("EDQDED");
            columnNames.Add("EDPMDED");
            columnNames.Add("EDMDED");
            columnNames.Add("EDTDED");
            columnNames.Add("EDBNKI");
            columnNames.Add("EDBNKA");
            columnNames.Add("EDATYPE");
            columnNames.Add("EDPNOTE");
            columnNames.Add("EDDATE");
            columnNames.Add("EDTITLE");
            
            
            // As in spEmployeeDeductions, these three hashtables are passed empty and are not read
            // again.
            Hashtable columns = new Hashtable();
            
            
            Hashtable translate = new Hashtable();
            Hashtable columnsIndexes= new Hashtable();
            // Zeroed before the scan, as in the unfiltered read.
            recordsaffected = 0;
            

            DataTable mainTable = null;
            
            
            // The only difference from spEmployeeDeductions is the filter text, which repeats the
            // WHERE condition of this method's query attribute.
            mainTable = dbconnection.ExecuteScan("PRM_MASTER_EMPLOYEE_DEDUCT", " _RNF_ = -1,-1 ", columns, translate, columnNames, columnsIndexes, LockAction.Read, "");
            
                                         
            customers.Tables.Add(mainTable);
            
            
            if (mainTable != null)
            {
                // The empty sort leaves the view in the table's own row order.
                customers.Tables[0].DefaultView.Sort = "";
                
                
                // The count is the number of rows the filtered scan put into the table.
                recordsaffected = customers.Tables[0].Rows.Count;
            }

            
            // The DataSet is returned whatever the row count, so callers should read its table's
            // columns and rows directly.
            return customers;
        }

    }
    


}
