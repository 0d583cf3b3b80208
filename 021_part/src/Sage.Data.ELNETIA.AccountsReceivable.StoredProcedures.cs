/*
 * Exposes settings and customer data for accounts receivable as static methods shaped like stored
 * procedures, each working through an IDataBridge passed in by the caller. Reads fill a
 * selected-field list and three hashtables, call ExecuteScan with a table name and a filter
 * string, put the returned table into a new DataSet and report its row count through
 * recordsaffected. Writes map column names to new values in one hashtable and parameter names to
 * raw arguments in another, call ExecuteNonQuery with UPDATE or INSERT, and return the bridge's
 * result table only when it has columns. Three methods create files through CreateFile instead.
 * Every method throws StoredProcedureException on a null bridge, and the class has no fields, so
 * no state carries over between calls.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Specialized;
using Sage.LiveCode.CodeSpace;
using Sage.Data.CRE;

namespace Sage.Data.CRE.AccountsReceivable {
    /// <summary>
    /// Contains only static methods and no fields, so calls are independent and may come in any
    /// order; nothing here opens or closes the IDataBridge, whose lifetime stays with the caller.
    /// </summary>
    public class StoredProcedures {
        /// <summary>
        /// Reads the SYED column of ARM_MASTER_AR_SETTINGS with no row condition. The attributes
        /// record the table, the selected columns, the call string and the SQL text of the
        /// procedure this method carries out; the body repeats the same table and column names as
        /// literals, so both must agree when one is edited.
        /// </summary>
        [StoredProcedureColumns(new string[] {"SYED"}), StoredProcedureTableName("ARM_MASTER_AR_SETTINGS"), StoredProcedureCall("call tspath://shared/Sage.Data.CRE.AccountsReceivable.StoredProcedures.dll;Sage.Data.CRE.AccountsReceivable.StoredProcedures;spARAccountingPeriods "), StoredProcedureAliasInformation(new string[] {"SYED"}, new string[] {"SYED"}, new string[] {"ARM_MASTER_AR_SETTINGS"}, new string[] {"ARM_MASTER_AR_SETTINGS"}), StoredProcedureOriginalQuery("CREATE PROCEDURE spARAccountingPeriods() AS SELECT SYED FROM   ARM_MASTER_AR_SETTINGS")]
        public static DataSet spARAccountingPeriods(IDataBridge dbconnection, out int recordsaffected) {
            // The null check comes before any allocation, so a missing bridge fails at once with
            // the message Bad Connection and the out parameter is never given a value on that
            // path.
            if (dbconnection == null) {
                throw new StoredProcedureException("Bad Connection");
            }

            var ds = new DataSet();
            // The single requested field, in the same spelling as the StoredProcedureColumns and
            // alias attribute lists above.
            var __selectedfields = new StringCollection{"SYED"};
            // The parameter, alias and order tables are created empty and passed as objects rather
            // than null, because the procedure text has no WHERE clause, no renamed columns and no
            // ORDER BY.
            var _params = new Hashtable();
            var _aliases = new Hashtable();
            var _order = new Hashtable();

            // An out parameter must hold a value before any normal return; zero is the starting
            // value that the row count below replaces.
            recordsaffected = 0;

            DataTable dt = null;
            // The empty filter string passes no row condition, in line with the procedure text,
            // and LockAction.LOCK_NONE asks for no lock on the rows read; the final empty string
            // is passed through as given.
            dt = dbconnection.ExecuteScan("ARM_MASTER_AR_SETTINGS",
                "", _params, _aliases, __selectedfields, _order, LockAction.LOCK_NONE, "");

            // The scanned table becomes the first and only table of the new DataSet, which is why
            // the following lines address it as Tables[0] rather than by name.
            ds.Tables.Add(dt);

            if (dt != null) {
                // An empty Sort string on a DataView applies no sort order, so the default view
                // lists rows in the order the bridge returned them.
                ds.Tables[0].DefaultView.Sort = "";
                // The count of rows scanned becomes recordsaffected; a settings table holding one
                // row gives 1, and an empty table gives 0.
                recordsaffected = ds.Tables[0].Rows.Count;
            }

            // Callers receive the whole DataSet and read SYED from the first row of Tables[0].
            return ds;
        }

        /// <summary>
        /// Writes one SYED value through ExecuteNonQuery with QueryType.UPDATE and an empty filter,
        /// which matches the procedure text, an UPDATE with no WHERE clause. The parameter is typed
        /// object so callers can pass null or DBNull as well as a DateTime.
        /// </summary>
        [StoredProcedureOriginalQuery("CREATE PROCEDURE spARAccountingPeriods_UPDATE(@SYED DateTime) AS UPDATE ARM_MASTER_AR_SETTINGS SET SYED=@SYED"), StoredProcedureTableName("ARM_MASTER_AR_SETTINGS"), StoredProcedureCall("call tspath://shared/Sage.Data.CRE.AccountsReceivable.StoredProcedures.dll;Sage.Data.CRE.AccountsReceivable.StoredProcedures;spARAccountingPeriods_UPDATE [!DateTime:SYED:Default:@SYED]"), StoredProcedureAliasInformation(new string[] {}, new string[] {}, new string[] {"ARM_MASTER_AR_SETTINGS"}, new string[] {"ARM_MASTER_AR_SETTINGS"})]
        public static DataTable spARAccountingPeriods_UPDATE(object __paramSYED, IDataBridge dbconnection, out int recordsaffected) {
            if (dbconnection == null) {
                throw new StoredProcedureException("Bad Connection");
            }

            // Zero is only a starting value; ExecuteNonQuery assigns its own count through the
            // same out parameter.
            recordsaffected = 0;
            var _aliases = new Hashtable();
            // Null and DBNull.Value are stored unchanged; any other value goes through
            // Convert.ToDateTime, so a DateTime is kept as is, a string is parsed with the current
            // culture and throws FormatException if it cannot be read, and a boxed int throws
            // InvalidCastException before the bridge is reached.
            _aliases.Add("SYED", (__paramSYED == null || __paramSYED is DBNull)? __paramSYED: Convert.ToDateTime((__paramSYED)));
            // This table keys the raw, unconverted argument by its parameter name, so the bridge
            // receives both the converted column value in _aliases and the caller's original
            // object here.
            var fieldVariables = new Hashtable();
            fieldVariables.Add("__paramSYED", __paramSYED);

            // An empty table is handed to the bridge to fill; whether it ends up with any columns
            // decides what this method returns.
            var __wsqlresultTable = new DataTable();
            dbconnection.ExecuteNonQuery(@"ARM_MASTER_AR_SETTINGS", 
                "",
                fieldVariables, _aliases, QueryType.UPDATE, __wsqlresultTable, out recordsaffected);
            // A table still without columns after the call is not returned; callers then get null
            // and must check for it before reading rows.
            if (__wsqlresultTable.Columns.Count > 0) {
                return __wsqlresultTable;
            }

            return null;
        }

        /// <summary>
        /// Reads SFCS together with eighteen account fields from ARM_MASTER_AR_SETTINGS in one scan
        /// with no row condition, nineteen columns in all. The matching update below writes only
        /// the eighteen account fields and leaves SFCS alone.
        /// </summary>
        [StoredProcedureTableName("ARM_MASTER_AR_SETTINGS"), StoredProcedureColumns(new string[] {"SFCS","SDEFPRE","STBACT","SFCACT","SMRACT","SWOACT","SBDACT","SUCRACT","SUCHACT","SREFACT","SNSFACT","SFWOACT","SARACT","SRRACT","SUPACT","SOBLACT","SUPRACT","SUARACT","SRBACT"}), StoredProcedureCall("call tspath://shared/Sage.Data.CRE.AccountsReceivable.StoredProcedures.dll;Sage.Data.CRE.AccountsReceivable.StoredProcedures;spARGLAccounts "), StoredProcedureAliasInformation(new string[] {"SFCS","SDEFPRE","STBACT","SFCACT","SMRACT","SWOACT","SBDACT","SUCRACT","SUCHACT","SREFACT","SNSFACT","SFWOACT","SARACT","SRRACT","SUPACT","SOBLACT","SUPRACT","SUARACT","SRBACT"}, new string[] {"SFCS","SDEFPRE","STBACT","SFCACT","SMRACT","SWOACT","SBDACT","SUCRACT","SUCHACT","SREFACT","SNSFACT","SFWOACT","SARACT","SRRACT","SUPACT","SOBLACT","SUPRACT","SUARACT","SRBACT"}, new string[] {"ARM_MASTER_AR_SETTINGS"}, new string[] {"ARM_MASTER_AR_SETTINGS"}), StoredProcedureOriginalQuery("CREATE PROCEDURE spARGLAccounts() AS SELECT SFCS,SDEFPRE,STBACT,SFCACT,SMRACT,SWOACT,SBDACT,SUCRACT,SUCHACT,SREFACT,SNSFACT,SFWOACT,SARACT,SRRACT,SUPACT,SOBLACT,SUPRACT,SUARACT,SRBACT FROM ARM_MASTER_AR_SETTINGS")]
        public static DataSet spARGLAccounts(IDataBridge dbconnection, out int recordsaffected) {
            if (dbconnection == null) {
                throw new StoredProcedureException("Bad Connection");
            }

            var ds = new DataSet();
            // Nineteen field names, in the same order as the StoredProcedureColumns and alias
            // attribute lists, so a column added to one list has to be added to the others as
            // well.
            var __selectedfields = new StringCollection{"SFCS","SDEFPRE","STBACT","SFCACT","SMRACT","SWOACT","SBDACT","SUCRACT","SUCHACT","SREFACT","SNSFACT","SFWOACT","SARACT","SRRACT","SUPACT","SOBLACT","SUPRACT","SUARACT","SRBACT"};
            var _params = new Hashtable();
            var _aliases = new Hashtable();
            var _order = new Hashtable();

            recordsaffected = 0;

            DataTable dt = null;
            // Same scan as spARAccountingPeriods, differing only in the field list; no filter, no
            // lock, no ordering.
            dt = dbconnection.ExecuteScan("ARM_MASTER_AR_SETTINGS",
                "", _params, _aliases, __selectedfields, _order, LockAction.LOCK_NONE, "");

            ds.Tables.Add(dt);

            if (dt != null) {
                // No sort is applied; rows keep the order returned by the bridge.
                ds.Tables[0].DefaultView.Sort = "";
                // For a one-row settings table this sets recordsaffected to 1, whatever the number
                // of columns selected.
                recordsaffected = ds.Tables[0].Rows.Count;
            }

            return ds;
        }

        /// <summary>
        /// Writes eighteen account strings into ARM_MASTER_AR_SETTINGS with an empty filter,
        /// matching the procedure text's UPDATE without a WHERE clause. SFCS, though read by
        /// spARGLAccounts, is not written here; spARSettings_UPDATE is the method that sets it.
        /// </summary>
        [StoredProcedureCall("call tspath://shared/Sage.Data.CRE.AccountsReceivable.StoredProcedures.dll;Sage.Data.CRE.AccountsReceivable.StoredProcedures;spARGLAccounts_UPDATE [!String:SDEFPRE:Default:@SDEFPRE], [!String:STBACT:Default:@STBACT], [!String:SFCACT:Default:@SFCACT], [!String:SMRACT:Default:@SMRACT], [!String:SWOACT:Default:@SWOACT], [!String:SBDACT:Default:@SBDACT], [!String:SUCRACT:Default:@SUCRACT], [!String:SUCHACT:Default:@SUCHACT], [!String:SREFACT:Default:@SREFACT], [!String:SNSFACT:Default:@SNSFACT], [!String:SFWOACT:Default:@SFWOACT], [!String:SARACT:Default:@SARACT], [!String:SRRACT:Default:@SRRACT], [!String:SUPACT:Default:@SUPACT], [!String:SOBLACT:Default:@SOBLACT], [!String:SUPRACT:Default:@SUPRACT], [!String:SUARACT:Default:@SUARACT], [!String:SRBACT:Default:@SRBACT]"), StoredProcedureTableName("ARM_MASTER_AR_SETTINGS"), StoredProcedureAliasInformation(new string[] {}, new string[] {}, new string[] {"ARM_MASTER_AR_SETTINGS"}, new string[] {"ARM_MASTER_AR_SETTINGS"}), StoredProcedureOriginalQuery("CREATE PROCEDURE spARGLAccounts_UPDATE(@SDEFPRE String, @STBACT String, @SFCACT String, @SMRACT String, @SWOACT String, @SBDACT String, @SUCRACT String, @SUCHACT String, @SREFACT String, @SNSFACT String, @SFWOACT String, @SARACT String, @SRRACT String, @SUPACT String, @SOBLACT String, @SUPRACT String, @SUARACT String, @SRBACT String) AS UPDATE ARM_MASTER_AR_SETTINGS SET SDEFPRE=@SDEFPRE, STBACT=@STBACT, SFCACT=@SFCACT, SMRACT=@SMRACT, SWOACT=@SWOACT, SBDACT=@SBDACT, SUCRACT=@SUCRACT, SUCHACT=@SUCHACT, SREFACT=@SREFACT, SNSFACT=@SNSFACT, SFWOACT=@SFWOACT, SARACT=@SARACT, SRRACT=@SRRACT, SUPACT=@SUPACT, SOBLACT=@SOBLACT, SUPRACT=@SUPRACT, SUARACT=@SUARACT, SRBACT=@SRBACT")]
        public static DataTable spARGLAccounts_UPDATE(string __paramSDEFPRE, string __paramSTBACT, string __paramSFCACT, string __paramSMRACT, string __paramSWOACT, string __paramSBDACT, string __paramSUCRACT, string __paramSUCHACT, string __paramSREFACT, string __paramSNSFACT, string __paramSFWOACT, string __paramSARACT, string __paramSRRACT, string __paramSUPACT, string __paramSOBLACT, string __paramSUPRACT, string __paramSUARACT, string __paramSRBACT, IDataBridge dbconnection, out int recordsaffected) {
            if (dbconnection == null) {
                throw new StoredProcedureException("Bad Connection");
            }

            recordsaffected = 0;
            var _aliases = new Hashtable();
            // Each column name maps to its string argument as given, with no trimming or
            // conversion; Hashtable accepts null values, so a null argument is stored as a null
            // entry rather than rejected.
            _aliases.Add("SDEFPRE", (__paramSDEFPRE));
            _aliases.Add("STBACT", (__paramSTBACT));
            _aliases.Add("SFCACT", (__paramSFCACT));
            _aliases.Add("SMRACT", (__paramSMRACT));
            _aliases.Add("SWOACT", (__paramSWOACT));
            _aliases.Add("SBDACT", (__paramSBDACT));
            _aliases.Add("SUCRACT", (__paramSUCRACT));
            _aliases.Add("SUCHACT", (__paramSUCHACT));
            _aliases.Add("SREFACT", (__paramSREFACT));
            _aliases.Add("SNSFACT", (__paramSNSFACT));
            _aliases.Add("SFWOACT", (__paramSFWOACT));
            _aliases.Add("SARACT", (__paramSARACT));
            _aliases.Add("SRRACT", (__paramSRRACT));
            _aliases.Add("SUPACT", (__paramSUPACT));
            _aliases.Add("SOBLACT", (__paramSOBLACT));
            _aliases.Add("SUPRACT", (__paramSUPRACT));
            _aliases.Add("SUARACT", (__paramSUARACT));
            _aliases.Add("SRBACT", (__paramSRBACT));
            // The second table repeats the same eighteen arguments, keyed by parameter name with
            // the __param prefix instead of by column name; Hashtable.Add would throw on a
            // repeated key, and every key here is distinct.
            var fieldVariables = new Hashtable();
            fieldVariables.Add("__paramSDEFPRE", __paramSDEFPRE);
            fieldVariables.Add("__paramSTBACT", __paramSTBACT);
            fieldVariables.Add("__paramSFCACT", __paramSFCACT);
            fieldVariables.Add("__paramSMRACT", __paramSMRACT);
            fieldVariables.Add("__paramSWOACT", __paramSWOACT);
            fieldVariables.Add("__paramSBDACT", __paramSBDACT);
            fieldVariables.Add("__paramSUCRACT", __paramSUCRACT);
            fieldVariables.Add("__paramSUCHACT", __paramSUCHACT);
            fieldVariables.Add("__paramSREFACT", __paramSREFACT);
            fieldVariables.Add("__paramSNSFACT", __paramSNSFACT);
            fieldVariables.Add("__paramSFWOACT", __paramSFWOACT);
            fieldVariables.Add("__paramSARACT", __paramSARACT);
            fieldVariables.Add("__paramSRRACT", __paramSRRACT);
            fieldVariables.Add("__paramSUPACT", __paramSUPACT);
            fieldVariables.Add("__paramSOBLACT", __paramSOBLACT);
            fieldVariables.Add("__paramSUPRACT", __paramSUPRACT);
            fieldVariables.Add("__paramSUARACT", __paramSUARACT);
            fieldVariables.Add("__paramSRBACT", __paramSRBACT);

            var __wsqlresultTable = new DataTable();
            // UPDATE with an empty filter; the count the bridge reports replaces the zero set at
            // the top.
            dbconnection.ExecuteNonQuery(@"ARM_MASTER_AR_SETTINGS", 
                "",
                fieldVariables, _aliases, QueryType.UPDATE, __wsqlresultTable, out recordsaffected);
            // Returns the filled table only when the bridge gave it columns, otherwise null.
            if (__wsqlresultTable.Columns.Count > 0) {
                return __wsqlresultTable;
            }

            return null;
        }

        /// <summary>
        /// Reads the two fields STOACT and SFRMACT from ARM_MASTER_AR_SETTINGS with no condition;
        /// the result is the usual one-table DataSet whose row count is reported through
        /// recordsaffected.
        /// </summary>
        [StoredProcedureOriginalQuery("CREATE PROCEDURE spARIntercompanyAccounts() AS SELECT STOACT, SFRMACT FROM   ARM_MASTER_AR_SETTINGS"), StoredProcedureAliasInformation(new string[] {"STOACT","SFRMACT"}, new string[] {"STOACT","SFRMACT"}, new string[] {"ARM_MASTER_AR_SETTINGS"}, new string[] {"ARM_MASTER_AR_SETTINGS"}), StoredProcedureColumns(new string[] {"STOACT","SFRMACT"}), StoredProcedureTableName("ARM_MASTER_AR_SETTINGS"), StoredProcedureCall("call tspath://shared/Sage.Data.CRE.AccountsReceivable.StoredProcedures.dll;Sage.Data.CRE.AccountsReceivable.StoredProcedures;spARIntercompanyAccounts ")]
        public static DataSet spARIntercompanyAccounts(IDataBridge dbconnection, out int recordsaffected) {
            if (dbconnection == null) {
                throw new StoredProcedureException("Bad Connection");
            }

            var ds = new DataSet();
            // Two field names, matching the column and alias attributes in order.
            var __selectedfields = new StringCollection{"STOACT","SFRMACT"};
            var _params = new Hashtable();
            var _aliases = new Hashtable();
            var _order = new Hashtable();

            recordsaffected = 0;

            DataTable dt = null;
            // Unfiltered, unlocked scan of the settings table.
            dt = dbconnection.ExecuteScan("ARM_MASTER_AR_SETTINGS",
                "", _params, _aliases, __selectedfields, _order, LockAction.LOCK_NONE, "");

            ds.Tables.Add(dt);

            if (dt != null) {
                ds.Tables[0].DefaultView.Sort = "";
                recordsaffected = ds.Tables[0].Rows.Count;
            }

            return ds;
        }

        /// <summary>
        /// Writes STOACT and SFRMACT together in one UPDATE with an empty filter; neither column
        /// can be set alone through this method, so a caller changing one must pass the current
        /// value of the other.
        /// </summary>
        [StoredProcedureCall("call tspath://shared/Sage.Data.CRE.AccountsReceivable.StoredProcedures.dll;Sage.Data.CRE.AccountsReceivable.StoredProcedures;spARIntercompanyAccounts_UPDATE [!String:STOACT:Default:@STOACT], [!String:SFRMACT:Default:@SFRMACT]"), StoredProcedureTableName("ARM_MASTER_AR_SETTINGS"), StoredProcedureOriginalQuery("CREATE PROCEDURE spARIntercompanyAccounts_UPDATE(@STOACT String, @SFRMACT String) AS UPDATE ARM_MASTER_AR_SETTINGS SET STOACT=@STOACT, SFRMACT=@SFRMACT"), StoredProcedureAliasInformation(new string[] {}, new string[] {}, new string[] {"ARM_MASTER_AR_SETTINGS"}, new string[] {"ARM_MASTER_AR_SETTINGS"})]
        public static DataTable spARIntercompanyAccounts_UPDATE(string __paramSTOACT, string __paramSFRMACT, IDataBridge dbconnection, out int recordsaffected) {
            if (dbconnection == null) {
                throw new StoredProcedureException("Bad Connection");
            }

            recordsaffected = 0;
            var _aliases = new Hashtable();
            // Both values go in as given; a null string becomes a null entry in the alias table.
            _aliases.Add("STOACT", (__paramSTOACT));
            _aliases.Add("SFRMACT", (__paramSFRMACT));
            var fieldVariables = new Hashtable();
            // Raw arguments keyed by parameter name, the same two values as above under __param
            // names.
            fieldVariables.Add("__paramSTOACT", __paramSTOACT);
            fieldVariables.Add("__paramSFRMACT", __paramSFRMACT);

            var __wsqlresultTable = new DataTable();
            // The filter is empty, as in the procedure text, which has no WHERE clause.
            dbconnection.ExecuteNonQuery(@"ARM_MASTER_AR_SETTINGS", 
                "",
                fieldVariables, _aliases, QueryType.UPDATE, __wsqlresultTable, out recordsaffected);
            if (__wsqlresultTable.Columns.Count > 0) {
                return __wsqlresultTable;
            }

            return null;
        }

        /// <summary>
        /// Reads only STAXES from ARM_MASTER_AR_SETTINGS; the update of this column is done through
        /// spARSettings_UPDATE, where it is passed as a bool.
        /// </summary>
        [StoredProcedureOriginalQuery("CREATE PROCEDURE spARSettingsUsingTax() AS SELECT STAXES FROM ARM_MASTER_AR_SETTINGS"), StoredProcedureAliasInformation(new string[] {"STAXES"}, new string[] {"STAXES"}, new string[] {"ARM_MASTER_AR_SETTINGS"}, new string[] {"ARM_MASTER_AR_SETTINGS"}), StoredProcedureColumns(new string[] {"STAXES"}), StoredProcedureTableName("ARM_MASTER_AR_SETTINGS"), StoredProcedureCall("call tspath://shared/Sage.Data.CRE.AccountsReceivable.StoredProcedures.dll;Sage.Data.CRE.AccountsReceivable.StoredProcedures;spARSettingsUsingTax ")]
        public static DataSet spARSettingsUsingTax(IDataBridge dbconnection, out int recordsaffected) {
            if (dbconnection == null) {
                throw new StoredProcedureException("Bad Connection");
            }

            var ds = new DataSet();
            // One field, the same name listed in the column and alias attributes.
            var __selectedfields = new StringCollection{"STAXES"};
            var _params = new Hashtable();
            var _aliases = new Hashtable();
            var _order = new Hashtable();

            recordsaffected = 0;

            DataTable dt = null;
            dt = dbconnection.ExecuteScan("ARM_MASTER_AR_SETTINGS",
                "", _params, _aliases, __selectedfields, _order, LockAction.LOCK_NONE, "");

            ds.Tables.Add(dt);

            if (dt != null) {
                ds.Tables[0].DefaultView.Sort = "";
                recordsaffected = ds.Tables[0].Rows.Count;
            }

            return ds;
        }

        /// <summary>
        /// Reads ARM_MASTER_AR_SETTINGS with no column list; the attributes record the column list
        /// as a single asterisk, matching the SELECT * of the procedure text.
        /// </summary>
        [StoredProcedureOriginalQuery("CREATE PROCEDURE spARSettings () AS SELECT * FROM ARM_MASTER_AR_SETTINGS"), StoredProcedureColumns(new string[] {"*"}), StoredProcedureTableName("ARM_MASTER_AR_SETTINGS"), StoredProcedureCall("call tspath://shared/Sage.Data.CRE.AccountsReceivable.StoredProcedures.dll;Sage.Data.CRE.AccountsReceivable.StoredProcedures;spARSettings "), StoredProcedureAliasInformation(new string[] {"*"}, new string[] {"*"}, new string[] {"ARM_MASTER_AR_SETTINGS"}, new string[] {"ARM_MASTER_AR_SETTINGS"})]
        public static DataSet spARSettings(IDataBridge dbconnection, out int recordsaffected) {
            if (dbconnection == null) {
                throw new StoredProcedureException("Bad Connection");
            }

            var ds = new DataSet();
            // The empty collection is what the body passes for the asterisk in the attributes; no
            // field name is sent to ExecuteScan.
            var __selectedfields = new StringCollection{};
            var _params = new Hashtable();
            var _aliases = new Hashtable();
            var _order = new Hashtable();

            recordsaffected = 0;

            DataTable dt = null;
            // No filter and no lock, so every row the bridge yields from the settings table is
            // placed in the result.
            dt = dbconnection.ExecuteScan("ARM_MASTER_AR_SETTINGS",
                "", _params, _aliases, __selectedfields, _order, LockAction.LOCK_NONE, "");

            ds.Tables.Add(dt);

            if (dt != null) {
                ds.Tables[0].DefaultView.Sort = "";
                // The count is of rows, not of columns, so a single settings row gives 1 even
                // though the whole row is read.
                recordsaffected = ds.Tables[0].Rows.Count;
            }

            return ds;
        }

        /// <summary>
        /// Writes all ninety-one settings columns in one UPDATE with an empty filter. Three date
        /// parameters are typed object and converted on the way in; strings pass through as given;
        /// value types are boxed with their own types. The procedure text is recorded across two
        /// StoredProcedureOriginalQuery attributes, the first ending partway through the parameter
        /// list and the second carrying the rest.
        /// </summary>
        [StoredProcedureOriginalQuery("CREATE PROCEDURE spARSettings_UPDATE (@SYED System.DateTime,@STAXES System.Boolean,@STAXRET System.Boolean,@SJCTAX System.Boolean,@SHISTOT System.Boolean,@SFCS System.Boolean,@SAGEBAS System.Int16,@SAGEDOM System.Int16,@SAP1 System.UInt16,@SAP2 System.UInt16,@SAP3 System.UInt16,@SAP4 System.UInt16,@SDM0 System.String,@SDM1 System.String,@SDM2 System.String,@SDM3 System.String,@SDM4 System.String,@SAGEDAT System.DateTime,@SBANK System.String,@SLSTINV System.Double,@SDUPINV System.Boolean,@SCHKHIS System.Boolean,@SDRWNUM System.Int16,@SLSTINT System.String,@SLSTINN System.UInt32,@SADJNUM System.Int16,@SNXTADJ System.String,@STRNSUM System.Int16,@SDEFPRE System.String,@SARACT System.String,@SRRACT System.String,@SPPACT System.String,@SUPACT System.String,@SOBLACT System.String,@STBACT System.String,@SLABACT System.String,@SMATACT System.String,@SSUBACT System.String,@SEQACT System.String,@SOVHACT System.String,@SOTHACT System.String,@SADDACT System.String,@SDEDACT System.String,@SFCACT System.String,@SMRACT System.String,@SWOACT System.String,@SBDACT System.String,@SDISACT System.String,@SUCRACT System.String,@SUCHACT System.String,@SREFACT System.String,@SNSFACT System.String,@SFWOACT System.String,@SPPRACT System.String,@SUPRACT System.String,@SUARACT System.String,@SRBACT System.String,@STOACT System.String,@SFRMACT System.String,@SINVJRN System.Byte,@SPMTJRN System.Byte,@SADJJRN System.Byte,@SBILJRN System.Byte,@SFCJRN System.Byte,@SSMICHG System.Boolean,@SBLICHG System.Boolean,@SRVOID System.Boolean,@SSTMORD System.Int16,@SDSTCHG System.Boolean,@SAPPCAS System.Boolean,@SCASORD System.Int16,@SFCGLVL System.Int16,@SMINBAL System.Double,@SMINCHG System.Double,@SFAPCPD System.Int16,@SAGEFC System.Boolean,@SFCRT System.Int16,@SFCPERC System.Double,@SFCFLAT System.Double,@SFCTAXG System.String,@SFCTAX System.Boolean,@SFCINFC System.Boolean,@SFCDATE System.DateTime,@SADJFRM System.String,@SSTMFRM System.String,@SPMTDSN System.String,@SADJDSN System.String,@SINVDSN System"), StoredProcedureCall("call tspath://shared/Sage.Data.CRE.AccountsReceivable.StoredProcedures.dll;Sage.Data.CRE.AccountsReceivable.StoredProcedures;spARSettings_UPDATE [!DateTime:SYED:Default:@SYED], [!Boolean:STAXES:Default:@STAXES], [!Boolean:STAXRET:Default:@STAXRET], [!Boolean:SJCTAX:Default:@SJCTAX], [!Boolean:SHISTOT:Default:@SHISTOT], [!Boolean:SFCS:Default:@SFCS], [!Int16:SAGEBAS:Default:@SAGEBAS], [!Int16:SAGEDOM:Default:@SAGEDOM], [!UInt16:SAP1:Default:@SAP1], [!UInt16:SAP2:Default:@SAP2], [!UInt16:SAP3:Default:@SAP3], [!UInt16:SAP4:Default:@SAP4], [!String:SDM0:Default:@SDM0], [!String:SDM1:Default:@SDM1], [!String:SDM2:Default:@SDM2], [!String:SDM3:Default:@SDM3], [!String:SDM4:Default:@SDM4], [!DateTime:SAGEDAT:Default:@SAGEDAT], [!String:SBANK:Default:@SBANK], [!Double:SLSTINV:Default:@SLSTINV], [!Boolean:SDUPINV:Default:@SDUPINV], [!Boolean:SCHKHIS:Default:@SCHKHIS], [!Int16:SDRWNUM:Default:@SDRWNUM], [!String:SLSTINT:Default:@SLSTINT], [!UInt32:SLSTINN:Default:@SLSTINN], [!Int16:SADJNUM:Default:@SADJNUM], [!String:SNXTADJ:Default:@SNXTADJ], [!Int16:STRNSUM:Default:@STRNSUM], [!String:SDEFPRE:Default:@SDEFPRE], [!String:SARACT:Default:@SARACT], [!String:SRRACT:Default:@SRRACT], [!String:SPPACT:Default:@SPPACT], [!String:SUPACT:Default:@SUPACT], [!String:SOBLACT:Default:@SOBLACT], [!String:STBACT:Default:@STBACT], [!String:SLABACT:Default:@SLABACT], [!String:SMATACT:Default:@SMATACT], [!String:SSUBACT:Default:@SSUBACT], [!String:SEQACT:Default:@SEQACT], [!String:SOVHACT:Default:@SOVHACT], [!String:SOTHACT:Default:@SOTHACT], [!String:SADDACT:Default:@SADDACT], [!String:SDEDACT:Default:@SDEDACT], [!String:SFCACT:Default:@SFCACT], [!String:SMRACT:Default:@SMRACT], [!String:SWOACT:Default:@SWOACT], [!String:SBDACT:Default:@SBDACT], [!String:SDISACT:Default:@SDISACT], [!String:SUCRACT:Default:@SUCRACT], [!String:SUCHACT:Default:@SUCHACT], [!String:SREFACT:Default:@SREFACT], [!String:SNSFACT:Default:@SNSFACT], [!String:SFWOACT:Default:@SFWOACT], [!String:SPPRACT:Default:@SPPRACT], [!String:SUPRACT:Default:@SUPRACT], [!String:SUARACT:Default:@SUARACT], [!String:SRBACT:Default:@SRBACT], [!String:STOACT:Default:@STOACT], [!String:SFRMACT:Default:@SFRMACT], [!Byte:SINVJRN:Default:@SINVJRN], [!Byte:SPMTJRN:Default:@SPMTJRN], [!Byte:SADJJRN:Default:@SADJJRN], [!Byte:SBILJRN:Default:@SBILJRN], [!Byte:SFCJRN:Default:@SFCJRN], [!Boolean:SSMICHG:Default:@SSMICHG], [!Boolean:SBLICHG:Default:@SBLICHG], [!Boolean:SRVOID:Default:@SRVOID], [!Int16:SSTMORD:Default:@SSTMORD], [!Boolean:SDSTCHG:Default:@SDSTCHG], [!Boolean:SAPPCAS:Default:@SAPPCAS], [!Int16:SCASORD:Default:@SCASORD], [!Int16:SFCGLVL:Default:@SFCGLVL], [!Double:SMINBAL:Default:@SMINBAL], [!Double:SMINCHG:Default:@SMINCHG], [!Int16:SFAPCPD:Default:@SFAPCPD], [!Boolean:SAGEFC:Default:@SAGEFC], [!Int16:SFCRT:Default:@SFCRT], [!Double:SFCPERC:Default:@SFCPERC], [!Double:SFCFLAT:Default:@SFCFLAT], [!String:SFCTAXG:Default:@SFCTAXG], [!Boolean:SFCTAX:Default:@SFCTAX], [!Boolean:SFCINFC:Default:@SFCINFC], [!DateTime:SFCDATE:Default:@SFCDATE], [!String:SADJFRM:Default:@SADJFRM], [!String:SSTMFRM:Default:@SSTMFRM], [!String:SPMTDSN:Default:@SPMTDSN], [!String:SADJDSN:Default:@SADJDSN], [!String:SINVDSN:Default:@SINVDSN], [!String:SAGEDSN:Default:@SAGEDSN], [!String:SBILDSN:Default:@SBILDSN], [!String:SBILFRM:Default:@SBILFRM]"), StoredProcedureAliasInformation(new string[] {}, new string[] {}, new string[] {"ARM_MASTER_AR_SETTINGS"}, new string[] {"ARM_MASTER_AR_SETTINGS"}), StoredProcedureTableName("ARM_MASTER_AR_SETTINGS"), StoredProcedureOriginalQuery(".String,@SAGEDSN System.String,@SBILDSN System.String,@SBILFRM System.String) AS UPDATE ARM_MASTER_AR_SETTINGS SET SYED=@SYED, STAXES=@STAXES, STAXRET=@STAXRET, SJCTAX=@SJCTAX, SHISTOT=@SHISTOT, SFCS=@SFCS, SAGEBAS=@SAGEBAS, SAGEDOM=@SAGEDOM, SAP1=@SAP1, SAP2=@SAP2, SAP3=@SAP3, SAP4=@SAP4, SDM0=@SDM0, SDM1=@SDM1, SDM2=@SDM2, SDM3=@SDM3, SDM4=@SDM4, SAGEDAT=@SAGEDAT, SBANK=@SBANK, SLSTINV=@SLSTINV, SDUPINV=@SDUPINV, SCHKHIS=@SCHKHIS, SDRWNUM=@SDRWNUM, SLSTINT=@SLSTINT, SLSTINN=@SLSTINN, SADJNUM=@SADJNUM, SNXTADJ=@SNXTADJ, STRNSUM=@STRNSUM, SDEFPRE=@SDEFPRE, SARACT=@SARACT, SRRACT=@SRRACT, SPPACT=@SPPACT, SUPACT=@SUPACT, SOBLACT=@SOBLACT, STBACT=@STBACT, SLABACT=@SLABACT, SMATACT=@SMATACT, SSUBACT=@SSUBACT, SEQACT=@SEQACT, SOVHACT=@SOVHACT, SOTHACT=@SOTHACT, SADDACT=@SADDACT, SDEDACT=@SDEDACT, SFCACT=@SFCACT, SMRACT=@SMRACT, SWOACT=@SWOACT, SBDACT=@SBDACT, SDISACT=@SDISACT, SUCRACT=@SUCRACT, SUCHACT=@SUCHACT, SREFACT=@SREFACT, SNSFACT=@SNSFACT, SFWOACT=@SFWOACT, SPPRACT=@SPPRACT, SUPRACT=@SUPRACT, SUARACT=@SUARACT, SRBACT=@SRBACT, STOACT=@STOACT, SFRMACT=@SFRMACT, SINVJRN=@SINVJRN, SPMTJRN=@SPMTJRN, SADJJRN=@SADJJRN, SBILJRN=@SBILJRN, SFCJRN=@SFCJRN, SSMICHG=@SSMICHG, SBLICHG=@SBLICHG, SRVOID=@SRVOID, SSTMORD=@SSTMORD, SDSTCHG=@SDSTCHG, SAPPCAS=@SAPPCAS, SCASORD=@SCASORD, SFCGLVL=@SFCGLVL, SMINBAL=@SMINBAL, SMINCHG=@SMINCHG, SFAPCPD=@SFAPCPD, SAGEFC=@SAGEFC, SFCRT=@SFCRT, SFCPERC=@SFCPERC, SFCFLAT=@SFCFLAT, SFCTAXG=@SFCTAXG, SFCTAX=@SFCTAX, SFCINFC=@SFCINFC, SFCDATE=@SFCDATE, SADJFRM=@SADJFRM, SSTMFRM=@SSTMFRM, SPMTDSN=@SPMTDSN, SADJDSN=@SADJDSN, SINVDSN=@SINVDSN, SAGEDSN=@SAGEDSN, SBILDSN=@SBILDSN, SBILFRM=@SBILFRM")]
        public static DataTable spARSettings_UPDATE(object __paramSYED, bool __paramSTAXES, bool __paramSTAXRET, bool __paramSJCTAX, bool __paramSHISTOT, bool __paramSFCS, short __paramSAGEBAS, short __paramSAGEDOM, ushort __paramSAP1, ushort __paramSAP2, ushort __paramSAP3, ushort __paramSAP4, string __paramSDM0, string __paramSDM1, string __paramSDM2, string __paramSDM3, string __paramSDM4, object __paramSAGEDAT, string __paramSBANK, double __paramSLSTINV, bool __paramSDUPINV, bool __paramSCHKHIS, short __paramSDRWNUM, string __paramSLSTINT, uint __paramSLSTINN, short __paramSADJNUM, string __paramSNXTADJ, short __paramSTRNSUM, string __paramSDEFPRE, string __paramSARACT, string __paramSRRACT, string __paramSPPACT, string __paramSUPACT, string __paramSOBLACT, string __paramSTBACT, string __paramSLABACT, string __paramSMATACT, string __paramSSUBACT, string __paramSEQACT, string __paramSOVHACT, string __paramSOTHACT, string __paramSADDACT, string __paramSDEDACT, string __paramSFCACT, string __paramSMRACT, string __paramSWOACT, string __paramSBDACT, string __paramSDISACT, string __paramSUCRACT, string __paramSUCHACT, string __paramSREFACT, string __paramSNSFACT, string __paramSFWOACT, string __paramSPPRACT, string __paramSUPRACT, string __paramSUARACT, string __paramSRBACT, string __paramSTOACT, string __paramSFRMACT, byte __paramSINVJRN, byte __paramSPMTJRN, byte __paramSADJJRN, byte __paramSBILJRN, byte __paramSFCJRN, bool __paramSSMICHG, bool __paramSBLICHG, bool __paramSRVOID, short __paramSSTMORD, bool __paramSDSTCHG, bool __paramSAPPCAS, short __paramSCASORD, short __paramSFCGLVL, double __paramSMINBAL, double __paramSMINCHG, short __paramSFAPCPD, bool __paramSAGEFC, short __paramSFCRT, double __paramSFCPERC, double __paramSFCFLAT, string __paramSFCTAXG, bool __paramSFCTAX, bool __paramSFCINFC, object __paramSFCDATE, string __paramSADJFRM, string __paramSSTMFRM, string __paramSPMTDSN, string __paramSADJDSN, string __paramSINVDSN, string __paramSAGEDSN, string __paramSBILDSN, string __paramSBILFRM, IDataBridge dbconnection, out int recordsaffected) {
            if (dbconnection == null) {
                throw new StoredProcedureException("Bad Connection");
            }

            // Starting value only; ExecuteNonQuery overwrites it.
            recordsaffected = 0;
            var _aliases = new Hashtable();
            // Null or DBNull leaves SYED unconverted; anything else must be accepted by
            // Convert.ToDateTime or the call throws before any write.
            _aliases.Add("SYED", (__paramSYED == null || __paramSYED is DBNull)? __paramSYED: Convert.ToDateTime((__paramSYED)));
            // Value-type arguments are boxed with their own CLR types, so bools go in as Boolean,
            // short as Int16, ushort as UInt16, uint as UInt32 and byte as Byte, matching the type
            // tags in the call attribute.
            _aliases.Add("STAXES", (__paramSTAXES));
            _aliases.Add("STAXRET", (__paramSTAXRET));
            _aliases.Add("SJCTAX", (__paramSJCTAX));
            _aliases.Add("SHISTOT", (__paramSHISTOT));
            _aliases.Add("SFCS", (__paramSFCS));
            _aliases.Add("SAGEBAS", (__paramSAGEBAS));
            _aliases.Add("SAGEDOM", (__paramSAGEDOM));
            // SAP1 to SAP4 are ushort, so each boxed value lies between 0 and 65535; a negative
            // number cannot reach this table.
            _aliases.Add("SAP1", (__paramSAP1));
            _aliases.Add("SAP2", (__paramSAP2));
            _aliases.Add("SAP3", (__paramSAP3));
            _aliases.Add("SAP4", (__paramSAP4));
            _aliases.Add("SDM0", (__paramSDM0));
            _aliases.Add("SDM1", (__paramSDM1));
            _aliases.Add("SDM2", (__paramSDM2));
            _aliases.Add("SDM3", (__paramSDM3));
            _aliases.Add("SDM4", (__paramSDM4));
            // Same null, DBNull or Convert.ToDateTime handling as SYED.
            _aliases.Add("SAGEDAT", (__paramSAGEDAT == null || __paramSAGEDAT is DBNull)? __paramSAGEDAT: Convert.ToDateTime((__paramSAGEDAT)));
            _aliases.Add("SBANK", (__paramSBANK));
            // The parameter is already double, so the cast changes nothing and the value is boxed
            // as Double.
            _aliases.Add("SLSTINV", ((double)__paramSLSTINV));
            _aliases.Add("SDUPINV", (__paramSDUPINV));
            _aliases.Add("SCHKHIS", (__paramSCHKHIS));
            _aliases.Add("SDRWNUM", (__paramSDRWNUM));
            _aliases.Add("SLSTINT", (__paramSLSTINT));
            // SLSTINN is the only uint argument; it is boxed as UInt32, between 0 and 4294967295.
            _aliases.Add("SLSTINN", (__paramSLSTINN));
            _aliases.Add("SADJNUM", (__paramSADJNUM));
            _aliases.Add("SNXTADJ", (__paramSNXTADJ));
            _aliases.Add("STRNSUM", (__paramSTRNSUM));
            _aliases.Add("SDEFPRE", (__paramSDEFPRE));
            _aliases.Add("SARACT", (__paramSARACT));
            _aliases.Add("SRRACT", (__paramSRRACT));
            _aliases.Add("SPPACT", (__paramSPPACT));
            _aliases.Add("SUPACT", (__paramSUPACT));
            _aliases.Add("SOBLACT", (__paramSOBLACT));
            _aliases.Add("STBACT", (__paramSTBACT));
            _aliases.Add("SLABACT", (__paramSLABACT));
            _aliases.Add("SMATACT", (__paramSMATACT));
            _aliases.Add("SSUBACT", (__paramSSUBACT));
            _aliases.Add("SEQACT", (__paramSEQACT));
            _aliases.Add("SOVHACT", (__paramSOVHACT));
            _aliases.Add("SOTHACT", (__paramSOTHACT));
            _aliases.Add("SADDACT", (__paramSADDACT));
            _aliases.Add("SDEDACT", (__paramSDEDACT));
            _aliases.Add("SFCACT", (__paramSFCACT));
            _aliases.Add("SMRACT", (__paramSMRACT));
            _aliases.Add("SWOACT", (__paramSWOACT));
            _aliases.Add("SBDACT", (__paramSBDACT));
            _aliases.Add("SDISACT", (__paramSDISACT));
            _aliases.Add("SUCRACT", (__paramSUCRACT));
            _aliases.Add("SUCHACT", (__paramSUCHACT));
            _aliases.Add("SREFACT", (__paramSREFACT));
            _aliases.Add("SNSFACT", (__paramSNSFACT));
            _aliases.Add("SFWOACT", (__paramSFWOACT));
            _aliases.Add("SPPRACT", (__paramSPPRACT));
            _aliases.Add("SUPRACT", (__paramSUPRACT));
            _aliases.Add("SUARACT", (__paramSUARACT));
            _aliases.Add("SRBACT", (__paramSRBACT));
            _aliases.Add("STOACT", (__paramSTOACT));
            _aliases.Add("SFRMACT", (__paramSFRMACT));
            // The five journal values are bytes, so each stays between 0 and 255.
            _aliases.Add("SINVJRN", (__paramSINVJRN));
            _aliases.Add("SPMTJRN", (__paramSPMTJRN));
            _aliases.Add("SADJJRN", (__paramSADJJRN));
            _aliases.Add("SBILJRN", (__paramSBILJRN));
            _aliases.Add("SFCJRN", (__paramSFCJRN));
            _aliases.Add("SSMICHG", (__paramSSMICHG));
            _aliases.Add("SBLICHG", (__paramSBLICHG));
            _aliases.Add("SRVOID", (__paramSRVOID));
            _aliases.Add("SSTMORD", (__paramSSTMORD));
            _aliases.Add("SDSTCHG", (__paramSDSTCHG));
            _aliases.Add("SAPPCAS", (__paramSAPPCAS));
            _aliases.Add("SCASORD", (__paramSCASORD));
            _aliases.Add("SFCGLVL", (__paramSFCGLVL));
            // The same no-op double cast applies to SMINBAL, SMINCHG, SFCPERC and SFCFLAT below.
            _aliases.Add("SMINBAL", ((double)__paramSMINBAL));
            _aliases.Add("SMINCHG", ((double)__paramSMINCHG));
            _aliases.Add("SFAPCPD", (__paramSFAPCPD));
            _aliases.Add("SAGEFC", (__paramSAGEFC));
            _aliases.Add("SFCRT", (__paramSFCRT));
            _aliases.Add("SFCPERC", ((double)__paramSFCPERC));
            _aliases.Add("SFCFLAT", ((double)__paramSFCFLAT));
            _aliases.Add("SFCTAXG", (__paramSFCTAXG));
            _aliases.Add("SFCTAX", (__paramSFCTAX));
            _aliases.Add("SFCINFC", (__paramSFCINFC));
            // Third of the three date columns, converted the same way; SFCDATE may be passed as
            // null or DBNull to skip conversion.
            _aliases.Add("SFCDATE", (__paramSFCDATE == null || __paramSFCDATE is DBNull)? __paramSFCDATE: Convert.ToDateTime((__paramSFCDATE)));
            _aliases.Add("SADJFRM", (__paramSADJFRM));
            _aliases.Add("SSTMFRM", (__paramSSTMFRM));
            _aliases.Add("SPMTDSN", (__paramSPMTDSN));
            _aliases.Add("SADJDSN", (__paramSADJDSN));
            _aliases.Add("SINVDSN", (__paramSINVDSN));
            _aliases.Add("SAGEDSN", (__paramSAGEDSN));
            _aliases.Add("SBILDSN", (__paramSBILDSN));
            _aliases.Add("SBILFRM", (__paramSBILFRM));
            // The second table keys all ninety-one raw arguments by their __param names; the three
            // date entries hold the caller's objects, not the converted DateTime values placed in
            // _aliases.
            var fieldVariables = new Hashtable();
            fieldVariables.Add("__paramSYED", __paramSYED);
            fieldVariables.Add("__paramSTAXES", __paramSTAXES);
            fieldVariables.Add("__paramSTAXRET", __paramSTAXRET);
            fieldVariables.Add("__paramSJCTAX", __paramSJCTAX);
            fieldVariables.Add("__paramSHISTOT", __paramSHISTOT);
            fieldVariables.Add("__paramSFCS", __paramSFCS);
            fieldVariables.Add("__paramSAGEBAS", __paramSAGEBAS);
            fieldVariables.Add("__paramSAGEDOM", __paramSAGEDOM);
            fieldVariables.Add("__paramSAP1", __paramSAP1);
            fieldVariables.Add("__paramSAP2", __paramSAP2);
            fieldVariables.Add("__paramSAP3", __paramSAP3);
            fieldVariables.Add("__paramSAP4", __paramSAP4);
            fieldVariables.Add("__paramSDM0", __paramSDM0);
            fieldVariables.Add("__paramSDM1", __paramSDM1);
            fieldVariables.Add("__paramSDM2", __paramSDM2);
            fieldVariables.Add("__paramSDM3", __paramSDM3);
            fieldVariables.Add("__paramSDM4", __paramSDM4);
            fieldVariables.Add("__paramSAGEDAT", __paramSAGEDAT);
            fieldVariables.Add("__paramSBANK", __paramSBANK);
            fieldVariables.Add("__paramSLSTINV", __paramSLSTINV);
            fieldVariables.Add("__paramSDUPINV", __paramSDUPINV);
            fieldVariables.Add("__paramSCHKHIS", __paramSCHKHIS);
            fieldVariables.Add("__paramSDRWNUM", __paramSDRWNUM);
            fieldVariables.Add("__paramSLSTINT", __paramSLSTINT);
            fieldVariables.Add("__paramSLSTINN", __paramSLSTINN);
            fieldVariables.Add("__paramSADJNUM", __paramSADJNUM);
            fieldVariables.Add("__paramSNXTADJ", __paramSNXTADJ);
            fieldVariables.Add("__paramSTRNSUM", __paramSTRNSUM);
            fieldVariables.Add("__paramSDEFPRE", __paramSDEFPRE);
            fieldVariables.Add("__paramSARACT", __paramSARACT);
            fieldVariables.Add("__paramSRRACT", __paramSRRACT);
            fieldVariables.Add("__paramSPPACT", __paramSPPACT);
            fieldVariables.Add("__paramSUPACT", __paramSUPACT);
            fieldVariables.Add("__paramSOBLACT", __paramSOBLACT);
            fieldVariables.Add("__paramSTBACT", __paramSTBACT);
            fieldVariables.Add("__paramSLABACT", __paramSLABACT);
            fieldVariables.Add("__paramSMATACT", __paramSMATACT);
            fieldVariables.Add("__paramSSUBACT", __paramSSUBACT);
            fieldVariables.Add("__paramSEQACT", __paramSEQACT);
            fieldVariables.Add("__paramSOVHACT", __paramSOVHACT);
            fieldVariables.Add("__paramSOTHACT", __paramSOTHACT);
            fieldVariables.Add("__paramSADDACT", __paramSADDACT);
            fieldVariables.Add("__paramSDEDACT", __paramSDEDACT);
            fieldVariables.Add("__paramSFCACT", __paramSFCACT);
            fieldVariables.Add("__paramSMRACT", __paramSMRACT);
            fieldVariables.Add("__paramSWOACT", __paramSWOACT);
            fieldVariables.Add("__paramSBDACT", __paramSBDACT);
            fieldVariables.Add("__paramSDISACT", __paramSDISACT);
            fieldVariables.Add("__paramSUCRACT", __paramSUCRACT);
            fieldVariables.Add("__paramSUCHACT", __paramSUCHACT);
            fieldVariables.Add("__paramSREFACT", __paramSREFACT);
            fieldVariables.Add("__paramSNSFACT", __paramSNSFACT);
            fieldVariables.Add("__paramSFWOACT", __paramSFWOACT);
            fieldVariables.Add("__paramSPPRACT", __paramSPPRACT);
            fieldVariables.Add("__paramSUPRACT", __paramSUPRACT);
            fieldVariables.Add("__paramSUARACT", __paramSUARACT);
            fieldVariables.Add("__paramSRBACT", __paramSRBACT);
            fieldVariables.Add("__paramSTOACT", __paramSTOACT);
            fieldVariables.Add("__paramSFRMACT", __paramSFRMACT);
            fieldVariables.Add("__paramSINVJRN", __paramSINVJRN);
            fieldVariables.Add("__paramSPMTJRN", __paramSPMTJRN);
            fieldVariables.Add("__paramSADJJRN", __paramSADJJRN);
            fieldVariables.Add("__paramSBILJRN", __paramSBILJRN);
            fieldVariables.Add("__paramSFCJRN", __paramSFCJRN);
            fieldVariables.Add("__paramSSMICHG", __paramSSMICHG);
            fieldVariables.Add("__paramSBLICHG", __paramSBLICHG);
            fieldVariables.Add("__paramSRVOID", __paramSRVOID);
            fieldVariables.Add("__paramSSTMORD", __paramSSTMORD);
            fieldVariables.Add("__paramSDSTCHG", __paramSDSTCHG);
            fieldVariables.Add("__paramSAPPCAS", __paramSAPPCAS);
            fieldVariables.Add("__paramSCASORD", __paramSCASORD);
            fieldVariables.Add("__paramSFCGLVL", __paramSFCGLVL);
            fieldVariables.Add("__paramSMINBAL", __paramSMINBAL);
            fieldVariables.Add("__paramSMINCHG", __paramSMINCHG);
            fieldVariables.Add("__paramSFAPCPD", __paramSFAPCPD);
            fieldVariables.Add("__paramSAGEFC", __paramSAGEFC);
            fieldVariables.Add("__paramSFCRT", __paramSFCRT);
            fieldVariables.Add("__paramSFCPERC", __paramSFCPERC);
            fieldVariables.Add("__paramSFCFLAT", __paramSFCFLAT);
            fieldVariables.Add("__paramSFCTAXG", __paramSFCTAXG);
            fieldVariables.Add("__paramSFCTAX", __paramSFCTAX);
            fieldVariables.Add("__paramSFCINFC", __paramSFCINFC);
            fieldVariables.Add("__paramSFCDATE", __paramSFCDATE);
            fieldVariables.Add("__paramSADJFRM", __paramSADJFRM);
            fieldVariables.Add("__paramSSTMFRM", __paramSSTMFRM);
            fieldVariables.Add("__paramSPMTDSN", __paramSPMTDSN);
            fieldVariables.Add("__paramSADJDSN", __paramSADJDSN);
            fieldVariables.Add("__paramSINVDSN", __paramSINVDSN);
            fieldVariables.Add("__paramSAGEDSN", __paramSAGEDSN);
            fieldVariables.Add("__paramSBILDSN", __paramSBILDSN);
            fieldVariables.Add("__paramSBILFRM", __paramSBILFRM);

            var __wsqlresultTable = new DataTable();
            // UPDATE with an empty filter, the same form as the narrower settings updates above.
            dbconnection.ExecuteNonQuery(@"ARM_MASTER_AR_SETTINGS", 
                "",
                fieldVariables, _aliases, QueryType.UPDATE, __wsqlresultTable, out recordsaffected);
            // The bridge's table is returned only if it received columns; otherwise the caller
            // gets null.
            if (__wsqlresultTable.Columns.Count > 0) {
                return __wsqlresultTable;
            }

            return null;
        }

        /// <summary>
        /// Counts customer records whose CUST equals the given id. The scan fetches the matching
        /// CUST values, recordsaffected takes the number of rows read, and only then is the DataSet
        /// passed to Aggregates.COUNT.
        /// </summary>
        [StoredProcedureAliasInformation(new string[] {"CUST"}, new string[] {"CUST"}, new string[] {"ARM_MASTER_CUSTOMER"}, new string[] {"ARM_MASTER_CUSTOMER"}), StoredProcedureOriginalQuery("CREATE PROCEDURE spCustomersCountForCustomerId(@customerId String) AS SELECT COUNT(CUST) FROM   ARM_MASTER_CUSTOMER WHERE  CUST=@customerId"), StoredProcedureTableName("ARM_MASTER_CUSTOMER"), StoredProcedureCall("call tspath://shared/Sage.Data.CRE.AccountsReceivable.StoredProcedures.dll;Sage.Data.CRE.AccountsReceivable.StoredProcedures;spCustomersCountForCustomerId [!String:customerId:Default:@customerId]"), StoredProcedureColumns(new string[] {"CUST"})]
        public static DataSet spCustomersCountForCustomerId(string __paramcustomerId, IDataBridge dbconnection, out int recordsaffected) {
            if (dbconnection == null) {
                throw new StoredProcedureException("Bad Connection");
            }

            var ds = new DataSet();
            // Only CUST is fetched, the column named inside COUNT in the procedure text.
            var __selectedfields = new StringCollection{"CUST"};
            var _params = new Hashtable();
            // The key __paramcustomerId is the name the filter string below refers to, so renaming
            // one without the other breaks the match.
            _params.Add("__paramcustomerId", (__paramcustomerId));
            var _aliases = new Hashtable();
            var _order = new Hashtable();

            recordsaffected = 0;

            DataTable dt = null;
            // The filter compares CUST with the parameter by its hashtable key, not by an inline
            // value, so the id itself never appears in the filter text.
            dt = dbconnection.ExecuteScan("ARM_MASTER_CUSTOMER",
                " CUST = __paramcustomerId ", _params, _aliases, __selectedfields, _order, LockAction.LOCK_NONE, "");

            ds.Tables.Add(dt);

            if (dt != null) {
                ds.Tables[0].DefaultView.Sort = "";
                // recordsaffected is the number of matching rows as scanned, taken before
                // Aggregates.COUNT sees the DataSet; an id present once gives 1, an unknown id
                // gives 0.
                recordsaffected = ds.Tables[0].Rows.Count;
            }

            // The DataSet is handed to Aggregates.COUNT after the row count is recorded, and the
            // same DataSet object is returned afterwards.
            Aggregates.COUNT(ds);

            return ds;
        }

        /// <summary>
        /// Reads CUST, CNAME and CTYPEA for customers whose CSTATUS is 1. The condition is a
        /// literal in the filter string, so no parameter table entry is needed.
        /// </summary>
        [StoredProcedureTableName("ARM_MASTER_CUSTOMER"), StoredProcedureColumns(new string[] {"CUST","CNAME","CTYPEA"}), StoredProcedureCall("call tspath://shared/Sage.Data.CRE.AccountsReceivable.StoredProcedures.dll;Sage.Data.CRE.AccountsReceivable.StoredProcedures;spARCustomers "), StoredProcedureAliasInformation(new string[] {"CUST","CNAME","CTYPEA"}, new string[] {"CUST","CNAME","CTYPEA"}, new string[] {"ARM_MASTER_CUSTOMER"}, new string[] {"ARM_MASTER_CUSTOMER"}), StoredProcedureOriginalQuery("CREATE PROCEDURE spARCustomers() AS SELECT CUST,CNAME,CTYPEA FROM ARM_MASTER_CUSTOMER WHERE CSTATUS = 1")]
        public static DataSet spARCustomers(IDataBridge dbconnection, out int recordsaffected) {
            if (dbconnection == null) {
                throw new StoredProcedureException("Bad Connection");
            }

            var ds = new DataSet();
            var __selectedfields = new StringCollection{"CUST","CNAME","CTYPEA"};
            // Left empty because the filter uses a constant rather than a named parameter.
            var _params = new Hashtable();
            var _aliases = new Hashtable();
            var _order = new Hashtable();

            recordsaffected = 0;

            DataTable dt = null;
            // The filter text mirrors the procedure's WHERE CSTATUS = 1; customers with any other
            // CSTATUS are not returned.
            dt = dbconnection.ExecuteScan("ARM_MASTER_CUSTOMER",
                " CSTATUS = 1 ", _params, _aliases, __selectedfields, _order, LockAction.LOCK_NONE, "");

            ds.Tables.Add(dt);

            if (dt != null) {
                ds.Tables[0].DefaultView.Sort = "";
                recordsaffected = ds.Tables[0].Rows.Count;
            }

            return ds;
        }

        /// <summary>
        /// Reads seventeen customer columns for every row of ARM_MASTER_CUSTOMER with no filter;
        /// the same seventeen names appear as the parameters of the insert and update methods that
        /// follow.
        /// </summary>
        [StoredProcedureOriginalQuery("CREATE PROCEDURE spARAllCustomers() AS SELECT   CUST, CNAME, CTYPEA, CADD1, CADD2, CADD3, CADD4, CCITY, CSTATE, CZIP, CPHONE, CFAX, CGLPREF, CSNDSTM, CRETG, CTXGR, CCOMPID FROM ARM_MASTER_CUSTOMER"), StoredProcedureTableName("ARM_MASTER_CUSTOMER"), StoredProcedureCall("call tspath://shared/Sage.Data.CRE.AccountsReceivable.StoredProcedures.dll;Sage.Data.CRE.AccountsReceivable.StoredProcedures;spARAllCustomers "), StoredProcedureAliasInformation(new string[] {"CUST","CNAME","CTYPEA","CADD1","CADD2","CADD3","CADD4","CCITY","CSTATE","CZIP","CPHONE","CFAX","CGLPREF","CSNDSTM","CRETG","CTXGR","CCOMPID"}, new string[] {"CUST","CNAME","CTYPEA","CADD1","CADD2","CADD3","CADD4","CCITY","CSTATE","CZIP","CPHONE","CFAX","CGLPREF","CSNDSTM","CRETG","CTXGR","CCOMPID"}, new string[] {"ARM_MASTER_CUSTOMER"}, new string[] {"ARM_MASTER_CUSTOMER"}), StoredProcedureColumns(new string[] {"CUST","CNAME","CTYPEA","CADD1","CADD2","CADD3","CADD4","CCITY","CSTATE","CZIP","CPHONE","CFAX","CGLPREF","CSNDSTM","CRETG","CTXGR","CCOMPID"})]
        public static DataSet spARAllCustomers(IDataBridge dbconnection, out int recordsaffected) {
            if (dbconnection == null) {
                throw new StoredProcedureException("Bad Connection");
            }

            var ds = new DataSet();
            // Seventeen fields in the same order as the attribute lists and as the parameters of
            // spARAllCustomers_INSERT.
            var __selectedfields = new StringCollection{"CUST","CNAME","CTYPEA","CADD1","CADD2","CADD3","CADD4","CCITY","CSTATE","CZIP","CPHONE","CFAX","CGLPREF","CSNDSTM","CRETG","CTXGR","CCOMPID"};
            var _params = new Hashtable();
            var _aliases = new Hashtable();
            var _order = new Hashtable();

            recordsaffected = 0;

            DataTable dt = null;
            // No filter, so all customers are read regardless of CSTATUS, unlike spARCustomers.
            dt = dbconnection.ExecuteScan("ARM_MASTER_CUSTOMER",
                "", _params, _aliases, __selectedfields, _order, LockAction.LOCK_NONE, "");

            ds.Tables.Add(dt);

            if (dt != null) {
                ds.Tables[0].DefaultView.Sort = "";
                recordsaffected = ds.Tables[0].Rows.Count;
            }

            return ds;
        }

        [StoredProcedureOriginalQuery("CREATE PROCEDURE spARAllCustomers_INSERT (@CUST System.String, @CNAME System.String, @CTYPEA System.String, @CADD1 System.String, @CADD2 System.String, @CADD3 System.String, @CADD4 System.String, @CCITY System.String, @CSTATE System.String, @CZIP System.String, @CPHONE System.String, @CFAX System.String, @CGLPREF System.String, @CSNDSTM System.Boolean, @CRETG System.Double, @CTXGR System.String, @CCOMPID System.String) AS INSERT INTO ARM_MASTER_CUSTOMER (CUST, CNAME, CTYPEA, CADD1, CADD2, CADD3, CADD4, CCITY, CSTATE, CZIP, CPHONE, CFAX, CGLPREF, CSNDSTM, CRETG, CTXGR, CCOMPID, CLSTINT) VALUES (@CUST, @CNAME, @CTYPEA, @CADD1, @CADD2, @CADD3, @CADD4, @CCITY, @CSTATE, @CZIP, @CPHONE, @CFAX, @CGLPREF, @CSNDSTM, @CRETG, @CTXGR, @CCOMPID, @CUST)"), StoredProcedureAliasInformation(new string[] {}, new string[] {}, new string[] {"ARM_MASTER_CUSTOMER"}, new string[] {"ARM_MASTER_CUSTOMER"}), StoredProcedureCall("call tspath://shared/Sage.Data.CRE.AccountsReceivable.StoredProcedures.dll;Sage.Data.CRE.AccountsReceivable.StoredProcedures;spARAllCustomers_INSERT [!String:CUST:Default:@CUST], [!String:CNAME:Default:@CNAME], [!String:CTYPEA:Default:@CTYPEA], [!String:CADD1:Default:@CADD1], [!String:CADD2:Default:@CADD2], [!String:CADD3:Default:@CADD3], [!String:CADD4:Default:@CADD4], [!String:CCITY:Default:@CCITY], [!String:CSTATE:Default:@CSTATE], [!String:CZIP:Default:@CZIP], [!String:CPHONE:Default:@CPHONE], [!String:CFAX:Default:@CFAX], [!String:CGLPREF:Default:@CGLPREF], [!Boolean:CSNDSTM:Default:@CSNDSTM], [!Double:CRETG:Default:@CRETG], [!String:CTXGR:Default:@CTXGR], [!String:CCOMPID:Default:@CCOMPID]"), StoredProcedureTableName("ARM_MASTER_CUSTOMER")]
        public static DataTable spARAllCustomers_INSERT(string __paramCUST, string __paramCNAME, string __paramCTYPEA, string __paramCADD1, string __paramCADD2, string __paramCADD3, string __paramCADD4, string __paramCCITY, string __paramCSTATE, string __paramCZIP, string __paramCPHONE, string __paramCFAX, string __paramCGLPREF, bool __paramCSNDSTM, double __paramCRETG, string __paramCTXGR, string __paramCCOMPID, IDataBridge dbconnection, out int recordsaffected) {
            if (dbconnection == null) {
                throw new StoredProcedureException("Bad Connection");
            }

            recordsaffected = 0;
            var _aliases = new Hashtable();
            // Column-to-value pairs for the new row; strings go in as given and a null string
            // becomes a null entry.
            _aliases.Add("CUST", (__paramCUST));
            _aliases.Add("CNAME", (__paramCNAME));
            _aliases.Add("CTYPEA", (__paramCTYPEA));
            _aliases.Add("CADD1", (__paramCADD1));
            _aliases.Add("CADD2", (__paramCADD2));
            _aliases.Add("CADD3", (__paramCADD3));
            _aliases.Add("CADD4", (__paramCADD4));
            _aliases.Add("CCITY", (__paramCCITY));
            _aliases.Add("CSTATE", (__paramCSTATE));
            _aliases.Add("CZIP", (__paramCZIP));
            _aliases.Add("CPHONE", (__paramCPHONE));
            _aliases.Add("CFAX", (__paramCFAX));
            _aliases.Add("CGLPREF", (__paramCGLPREF));
            _aliases.Add("CSNDSTM", (__paramCSNDSTM));
            // CRETG is already double; the cast only boxes it as Double.
            _aliases.Add("CRETG", ((double)__paramCRETG));
            _aliases.Add("CTXGR", (__paramCTXGR));
            _aliases.Add("CCOMPID", (__paramCCOMPID));
            // CLSTINT takes the customer id itself, so a customer inserted as C100 starts with
            // CLSTINT set to C100 too.
            _aliases.Add("CLSTINT", (__paramCUST));
            // Only the seventeen arguments are keyed here; CLSTINT has no entry of its own because
            // its value is the __paramCUST entry.
            var fieldVariables = new Hashtable();
            fieldVariables.Add("__paramCUST", __paramCUST);
            fieldVariables.Add("__paramCNAME", __paramCNAME);
            fieldVariables.Add("__paramCTYPEA", __paramCTYPEA);
            fieldVariables.Add("__paramCADD1", __paramCADD1);
            fieldVariables.Add("__paramCADD2", __paramCADD2);
            fieldVariables.Add("__paramCADD3", __paramCADD3);
            fieldVariables.Add("__paramCADD4", __paramCADD4);
            fieldVariables.Add("__paramCCITY", __paramCCITY);
            fieldVariables.Add("__paramCSTATE", __paramCSTATE);
            fieldVariables.Add("__paramCZIP", __paramCZIP);
            fieldVariables.Add("__paramCPHONE", __paramCPHONE);
            fieldVariables.Add("__paramCFAX", __paramCFAX);
            fieldVariables.Add("__paramCGLPREF", __paramCGLPREF);
            fieldVariables.Add("__paramCSNDSTM", __paramCSNDSTM);
            fieldVariables.Add("__paramCRETG", __paramCRETG);
            fieldVariables.Add("__paramCTXGR", __paramCTXGR);
            fieldVariables.Add("__paramCCOMPID", __paramCCOMPID);

            var __wsqlresultTable = new DataTable();
            // QueryType.INSERT with an empty filter; recordsaffected takes whatever count the
            // bridge reports for the insert.
            dbconnection.ExecuteNonQuery(@"ARM_MASTER_CUSTOMER", 
                "",
                fieldVariables, _aliases, QueryType.INSERT, __wsqlresultTable, out recordsaffected);
            // As with the updates, the result table is returned only when it has columns,
            // otherwise null.
            if (__wsqlresultTable.Columns.Count > 0) {
                return __wsqlresultTable;
            }

            return null;
        }

        /// <summary>
        /// Updates sixteen customer columns, but only on a row whose seventeen columns still equal
        /// the Original_ values the caller read earlier. CUST is matched but never changed here;
        /// __paramCUST is passed in the field table and not written.
        /// </summary>
        [StoredProcedureOriginalQuery("CREATE PROCEDURE spARAllCustomers_UPDATE (@CUST System.String, @Original_CUST System.String, @CNAME System.String, @Original_CNAME System.String, @CTYPEA System.String, @Original_CTYPEA System.String, @CADD1 System.String, @Original_CADD1 System.String, @CADD2 System.String, @Original_CADD2 System.String, @CADD3 System.String, @Original_CADD3 System.String, @CADD4 System.String, @Original_CADD4 System.String, @CCITY System.String, @Original_CCITY System.String, @CSTATE System.String, @Original_CSTATE System.String, @CZIP System.String, @Original_CZIP System.String, @CPHONE System.String, @Original_CPHONE System.String, @CFAX System.String, @Original_CFAX System.String, @CGLPREF System.String, @Original_CGLPREF System.String, @CSNDSTM System.Boolean, @Original_CSNDSTM System.Boolean, @CRETG System.Double, @Original_CRETG System.Double, @CTXGR System.String, @Original_CTXGR System.String, @CCOMPID System.String, @Original_CCOMPID System.String) AS UPDATE ARM_MASTER_CUSTOMER SET         CNAME=@CNAME, CTYPEA=@CTYPEA, CADD1=@CADD1, CADD2=@CADD2, CADD3=@CADD3, CADD4=@CADD4, CCITY=@CCITY, CSTATE=@CSTATE, CZIP=@CZIP, CPHONE=@CPHONE, CFAX=@CFAX, CGLPREF=@CGLPREF, CSNDSTM=@CSNDSTM, CRETG=@CRETG, CTXGR=@CTXGR, CCOMPID=@CCOMPID WHERE                           CUST=@Original_CUST and CNAME=@Original_CNAME and CTYPEA=@Original_CTYPEA and CADD1=@Original_CADD1 and CADD2=@Original_CADD2 and CADD3=@Original_CADD3 and CADD4=@Original_CADD4 and CCITY=@Original_CCITY and CSTATE=@Original_CSTATE and CZIP=@Original_CZIP and CPHONE=@Original_CPHONE and CFAX=@Original_CFAX and CGLPREF=@Original_CGLPREF and CSNDSTM=@Original_CSNDSTM and CRETG=@Original_CRETG and CTXGR=@Original_CTXGR and CCOMPID=@Original_CCOMPID"), StoredProcedureTableName("ARM_MASTER_CUSTOMER"), StoredProcedureCall("call tspath://shared/Sage.Data.CRE.AccountsReceivable.StoredProcedures.dll;Sage.Data.CRE.AccountsReceivable.StoredProcedures;spARAllCustomers_UPDATE [!String:CUST:Default:@CUST], [!String:CUST:Original:@Original_CUST], [!String:CNAME:Default:@CNAME], [!String:CNAME:Original:@Original_CNAME], [!String:CTYPEA:Default:@CTYPEA], [!String:CTYPEA:Original:@Original_CTYPEA], [!String:CADD1:Default:@CADD1], [!String:CADD1:Original:@Original_CADD1], [!String:CADD2:Default:@CADD2], [!String:CADD2:Original:@Original_CADD2], [!String:CADD3:Default:@CADD3], [!String:CADD3:Original:@Original_CADD3], [!String:CADD4:Default:@CADD4], [!String:CADD4:Original:@Original_CADD4], [!String:CCITY:Default:@CCITY], [!String:CCITY:Original:@Original_CCITY], [!String:CSTATE:Default:@CSTATE], [!String:CSTATE:Original:@Original_CSTATE], [!String:CZIP:Default:@CZIP], [!String:CZIP:Original:@Original_CZIP], [!String:CPHONE:Default:@CPHONE], [!String:CPHONE:Original:@Original_CPHONE], [!String:CFAX:Default:@CFAX], [!String:CFAX:Original:@Original_CFAX], [!String:CGLPREF:Default:@CGLPREF], [!String:CGLPREF:Original:@Original_CGLPREF], [!Boolean:CSNDSTM:Default:@CSNDSTM], [!Boolean:CSNDSTM:Original:@Original_CSNDSTM], [!Double:CRETG:Default:@CRETG], [!Double:CRETG:Original:@Original_CRETG], [!String:CTXGR:Default:@CTXGR], [!String:CTXGR:Original:@Original_CTXGR], [!String:CCOMPID:Default:@CCOMPID], [!String:CCOMPID:Original:@Original_CCOMPID]"), StoredProcedureAliasInformation(new string[] {}, new string[] {}, new string[] {"ARM_MASTER_CUSTOMER"}, new string[] {"ARM_MASTER_CUSTOMER"})]
        public static DataTable spARAllCustomers_UPDATE(string __paramCUST, string __paramOriginal_CUST, string __paramCNAME, string __paramOriginal_CNAME, string __paramCTYPEA, string __paramOriginal_CTYPEA, string __paramCADD1, string __paramOriginal_CADD1, string __paramCADD2, string __paramOriginal_CADD2, string __paramCADD3, string __paramOriginal_CADD3, string __paramCADD4, string __paramOriginal_CADD4, string __paramCCITY, string __paramOriginal_CCITY, string __paramCSTATE, string __paramOriginal_CSTATE, string __paramCZIP, string __paramOriginal_CZIP, string __paramCPHONE, string __paramOriginal_CPHONE, string __paramCFAX, string __paramOriginal_CFAX, string __paramCGLPREF, string __paramOriginal_CGLPREF, bool __paramCSNDSTM, bool __paramOriginal_CSNDSTM, double __paramCRETG, double __paramOriginal_CRETG, string __paramCTXGR, string __paramOriginal_CTXGR, string __paramCCOMPID, string __paramOriginal_CCOMPID, IDataBridge dbconnection, out int recordsaffected) {
            if (dbconnection == null) {
                throw new StoredProcedureException("Bad Connection");
            }

            recordsaffected = 0;
            var _aliases = new Hashtable();
            // The alias table lists the sixteen columns being set and leaves out CUST, in line
            // with the procedure's SET clause, so the customer id stays fixed.
            _aliases.Add("CNAME", (__paramCNAME));
            _aliases.Add("CTYPEA", (__paramCTYPEA));
            _aliases.Add("CADD1", (__paramCADD1));
            _aliases.Add("CADD2", (__paramCADD2));
            _aliases.Add("CADD3", (__paramCADD3));
            _aliases.Add("CADD4", (__paramCADD4));
            _aliases.Add("CCITY", (__paramCCITY));
            _aliases.Add("CSTATE", (__paramCSTATE));
            _aliases.Add("CZIP", (__paramCZIP));
            _aliases.Add("CPHONE", (__paramCPHONE));
            _aliases.Add("CFAX", (__paramCFAX));
            _aliases.Add("CGLPREF", (__paramCGLPREF));
            _aliases.Add("CSNDSTM", (__paramCSNDSTM));
            // CRETG is already double; the cast only boxes it.
            _aliases.Add("CRETG", ((double)__paramCRETG));
            _aliases.Add("CTXGR", (__paramCTXGR));
            _aliases.Add("CCOMPID", (__paramCCOMPID));
            var fieldVariables = new Hashtable();
            // Both the new and the Original_ value of every column are keyed by parameter name,
            // thirty-four entries in all, so the filter below can refer to the Original_ names.
            fieldVariables.Add("__paramCUST", __paramCUST);
            fieldVariables.Add("__paramOriginal_CUST", __paramOriginal_CUST);
            fieldVariables.Add("__paramCNAME", __paramCNAME);
            fieldVariables.Add("__paramOriginal_CNAME", __paramOriginal_CNAME);
            fieldVariables.Add("__paramCTYPEA", __paramCTYPEA);
            fieldVariables.Add("__paramOriginal_CTYPEA", __paramOriginal_CTYPEA);
            fieldVariables.Add("__paramCADD1", __paramCADD1);
            fieldVariables.Add("__paramOriginal_CADD1", __paramOriginal_CADD1);
            fieldVariables.Add("__paramCADD2", __paramCADD2);
            fieldVariables.Add("__paramOriginal_CADD2", __paramOriginal_CADD2);
            fieldVariables.Add("__paramCADD3", __paramCADD3);
            fieldVariables.Add("__paramOriginal_CADD3", __paramOriginal_CADD3);
            fieldVariables.Add("__paramCADD4", __paramCADD4);
            fieldVariables.Add("__paramOriginal_CADD4", __paramOriginal_CADD4);
            fieldVariables.Add("__paramCCITY", __paramCCITY);
            fieldVariables.Add("__paramOriginal_CCITY", __paramOriginal_CCITY);
            fieldVariables.Add("__paramCSTATE", __paramCSTATE);
            fieldVariables.Add("__paramOriginal_CSTATE", __paramOriginal_CSTATE);
            fieldVariables.Add("__paramCZIP", __paramCZIP);
            fieldVariables.Add("__paramOriginal_CZIP", __paramOriginal_CZIP);
            fieldVariables.Add("__paramCPHONE", __paramCPHONE);
            fieldVariables.Add("__paramOriginal_CPHONE", __paramOriginal_CPHONE);
            fieldVariables.Add("__paramCFAX", __paramCFAX);
            fieldVariables.Add("__paramOriginal_CFAX", __paramOriginal_CFAX);
            fieldVariables.Add("__paramCGLPREF", __paramCGLPREF);
            fieldVariables.Add("__paramOriginal_CGLPREF", __paramOriginal_CGLPREF);
            fieldVariables.Add("__paramCSNDSTM", __paramCSNDSTM);
            fieldVariables.Add("__paramOriginal_CSNDSTM", __paramOriginal_CSNDSTM);
            fieldVariables.Add("__paramCRETG", __paramCRETG);
            fieldVariables.Add("__paramOriginal_CRETG", __paramOriginal_CRETG);
            fieldVariables.Add("__paramCTXGR", __paramCTXGR);
            fieldVariables.Add("__paramOriginal_CTXGR", __paramOriginal_CTXGR);
            fieldVariables.Add("__paramCCOMPID", __paramCCOMPID);
            fieldVariables.Add("__paramOriginal_CCOMPID", __paramOriginal_CCOMPID);

            var __wsqlresultTable = new DataTable();
            // Every column must equal its Original_ value for the row to match; if, say, CPHONE
            // was changed after the caller read the record, the Original_CPHONE comparison fails
            // and that row does not meet the condition.
            dbconnection.ExecuteNonQuery(@"ARM_MASTER_CUSTOMER", 
                " CUST = __paramOriginal_CUST   AND   CNAME = __paramOriginal_CNAME   AND   CTYPEA = __paramOriginal_CTYPEA   AND   CADD1 = __paramOriginal_CADD1   AND   CADD2 = __paramOriginal_CADD2   AND   CADD3 = __paramOriginal_CADD3   AND   CADD4 = __paramOriginal_CADD4   AND   CCITY = __paramOriginal_CCITY   AND   CSTATE = __paramOriginal_CSTATE   AND   CZIP = __paramOriginal_CZIP   AND   CPHONE = __paramOriginal_CPHONE   AND   CFAX = __paramOriginal_CFAX   AND   CGLPREF = __paramOriginal_CGLPREF   AND   CSNDSTM = __paramOriginal_CSNDSTM   AND   CRETG = __paramOriginal_CRETG   AND   CTXGR = __paramOriginal_CTXGR   AND   CCOMPID = __paramOriginal_CCOMPID ",
                fieldVariables, _aliases, QueryType.UPDATE, __wsqlresultTable, out recordsaffected);
            // The bridge's result table is returned only when it has columns; otherwise null.
            if (__wsqlresultTable.Columns.Count > 0) {
                return __wsqlresultTable;
            }

            return null;
        }

        /// <summary>
        /// Creates MASTER.ARM through CreateFile; the procedure text's CREATE FILE statement names
        /// the file and a WITH pair that the body passes as the last two arguments.
        /// </summary>
        [StoredProcedureCall("call tspath://shared/Sage.Data.CRE.AccountsReceivable.StoredProcedures.dll;Sage.Data.CRE.AccountsReceivable.StoredProcedures;spCreateARM "), StoredProcedureOriginalQuery("CREATE PROCEDURE spCreateARM() AS CREATE FILE \"MASTER.ARM\" WITH \"ARM,0\""), StoredProcedureAliasInformation(new string[] {}, new string[] {}, new string[] {}, new string[] {})]
        public static void spCreateARM(IDataBridge dbconnection, out int recordsaffected) {
            if (dbconnection == null) {
                throw new StoredProcedureException("Bad Connection");
            }

            recordsaffected = 0;

            // The file name, the type string and the number are passed exactly as in the
            // procedure's WITH clause.
            dbconnection.CreateFile("MASTER.ARM", "ARM", 0);
            // Set to 1 only once CreateFile has returned; it is a fixed value and not a count
            // reported by the bridge.
            recordsaffected = 1;
        }

        /// <summary>
        /// Same pattern as spCreateARM, for STANDARD.ARS with type ARS.
        /// </summary>
        [StoredProcedureOriginalQuery("CREATE PROCEDURE spCreateARS() AS CREATE FILE \"STANDARD.ARS\" WITH \"ARS,0\""), StoredProcedureCall("call tspath://shared/Sage.Data.CRE.AccountsReceivable.StoredProcedures.dll;Sage.Data.CRE.AccountsReceivable.StoredProcedures;spCreateARS "), StoredProcedureAliasInformation(new string[] {}, new string[] {}, new string[] {}, new string[] {})]
        public static void spCreateARS(IDataBridge dbconnection, out int recordsaffected) {
            if (dbconnection == null) {
                throw new StoredProcedureException("Bad Connection");
            }

            recordsaffected = 0;

            // Arguments follow the WITH clause of the procedure text.
            dbconnection.CreateFile("STANDARD.ARS", "ARS", 0);
            recordsaffected = 1;
        }

        /// <summary>
        /// Same pattern again, for VIEW.ARV with type ARV.
        /// </summary>
        [StoredProcedureCall("call tspath://shared/Sage.Data.CRE.AccountsReceivable.StoredProcedures.dll;Sage.Data.CRE.AccountsReceivable.StoredProcedures;spCreateARV "), StoredProcedureOriginalQuery("CREATE PROCEDURE spCreateARV() AS CREATE FILE \"VIEW.ARV\" WITH \"ARV,0\""), StoredProcedureAliasInformation(new string[] {}, new string[] {}, new string[] {}, new string[] {})]
        public static void spCreateARV(IDataBridge dbconnection, out int recordsaffected) {
            if (dbconnection == null) {
                throw new StoredProcedureException("Bad Connection");
            }

            recordsaffected = 0;

            dbconnection.CreateFile("VIEW.ARV", "ARV", 0);
            // Fixed at 1 after CreateFile returns without throwing.
            recordsaffected = 1;
        }

        /// <summary>
        /// Reads SBALAMT from ARA_ACTIVITY_STATUS for rows matching customer, invoice and invoice
        /// date together. Unlike the settings updates, the date argument is passed to the bridge as
        /// the caller's object, with no DateTime conversion.
        /// </summary>
        [StoredProcedureColumns(new string[] {"SBALAMT"}), StoredProcedureTableName("ARA_ACTIVITY_STATUS"), StoredProcedureOriginalQuery("CREATE PROCEDURE spAROutstandingBalanceForInvoice(@Customer System.String, @Invoice System.String, @InvoiceDate System.DateTime) AS SELECT SBALAMT FROM   ARA_ACTIVITY_STATUS WHERE  SCUST=@Customer AND SINV=@Invoice AND SDATE=@InvoiceDate"), StoredProcedureCall("call tspath://shared/Sage.Data.CRE.AccountsReceivable.StoredProcedures.dll;Sage.Data.CRE.AccountsReceivable.StoredProcedures;spAROutstandingBalanceForInvoice [!String:Customer:Default:@Customer], [!String:Invoice:Default:@Invoice], [!DateTime:InvoiceDate:Default:@InvoiceDate]"), StoredProcedureAliasInformation(new string[] {"SBALAMT"}, new string[] {"SBALAMT"}, new string[] {"ARA_ACTIVITY_STATUS"}, new string[] {"ARA_ACTIVITY_STATUS"})]
        public static DataSet spAROutstandingBalanceForInvoice(string __paramCustomer, string __paramInvoice, object __paramInvoiceDate, IDataBridge dbconnection, out int recordsaffected) {
            if (dbconnection == null) {
                throw new StoredProcedureException("Bad Connection");
            }

            var ds = new DataSet();
            // Only the balance field is fetched; the three match columns are not part of the
            // result.
            var __selectedfields = new StringCollection{"SBALAMT"};
            var _params = new Hashtable();
            // Three keys, each named in the filter string below; the filter and these keys have to
            // change together.
            _params.Add("__paramCustomer", (__paramCustomer));
            _params.Add("__paramInvoice", (__paramInvoice));
            // The date object is stored as given, so whatever type the caller passes, DateTime,
            // string or DBNull, is what the bridge compares against SDATE.
            _params.Add("__paramInvoiceDate", (__paramInvoiceDate));
            var _aliases = new Hashtable();
            var _order = new Hashtable();

            recordsaffected = 0;

            DataTable dt = null;
            // All three conditions must hold; a customer and invoice pair with a different SDATE
            // yields no row.
            dt = dbconnection.ExecuteScan("ARA_ACTIVITY_STATUS",
                " SCUST = __paramCustomer   AND   SINV = __paramInvoice   AND   SDATE = __paramInvoiceDate ", _params, _aliases, __selectedfields, _order, LockAction.LOCK_NONE, "");

            ds.Tables.Add(dt);

            if (dt != null) {
                ds.Tables[0].DefaultView.Sort = "";
                // The number of balance rows found; a single matching invoice gives 1, and no
                // match gives 0.
                recordsaffected = ds.Tables[0].Rows.Count;
            }

            return ds;
        }

        /// <summary>
        /// Counts ARA_ACTIVITY_STATUS rows matching customer, invoice and invoice date, using the
        /// same filter and parameters as spAROutstandingBalanceForInvoice but with no field list,
        /// then passes the result to Aggregates.COUNT.
        /// </summary>
        [StoredProcedureAliasInformation(new string[] {"*"}, new string[] {"*"}, new string[] {"ARA_ACTIVITY_STATUS"}, new string[] {"ARA_ACTIVITY_STATUS"}), StoredProcedureTableName("ARA_ACTIVITY_STATUS"), StoredProcedureCall("call tspath://shared/Sage.Data.CRE.AccountsReceivable.StoredProcedures.dll;Sage.Data.CRE.AccountsReceivable.StoredProcedures;spARInvoiceExists [!String:Customer:Default:@Customer], [!String:Invoice:Default:@Invoice], [!DateTime:InvoiceDate:Default:@InvoiceDate]"), StoredProcedureOriginalQuery("CREATE PROCEDURE spARInvoiceExists(@Customer System.String, @Invoice System.String, @InvoiceDate System.DateTime) AS SELECT COUNT(*) FROM   ARA_ACTIVITY_STATUS WHERE  SCUST=@Customer AND SINV=@Invoice AND SDATE=@InvoiceDate"), StoredProcedureColumns(new string[] {"*"})]
        public static DataSet spARInvoiceExists(string __paramCustomer, string __paramInvoice, object __paramInvoiceDate, IDataBridge dbconnection, out int recordsaffected) {
            if (dbconnection == null) {
                throw new StoredProcedureException("Bad Connection");
            }

            var ds = new DataSet();
            // Empty, in step with the asterisk recorded in the column and alias attributes, since
            // COUNT(*) names no field.
            var __selectedfields = new StringCollection{};
            var _params = new Hashtable();
            _params.Add("__paramCustomer", (__paramCustomer));
            _params.Add("__paramInvoice", (__paramInvoice));
            // The date is passed unconverted, as in the balance lookup.
            _params.Add("__paramInvoiceDate", (__paramInvoiceDate));
            var _aliases = new Hashtable();
            var _order = new Hashtable();

            recordsaffected = 0;

            DataTable dt = null;
            // Identical filter text to the balance lookup, so both methods select the same rows
            // for the same arguments.
            dt = dbconnection.ExecuteScan("ARA_ACTIVITY_STATUS",
                " SCUST = __paramCustomer   AND   SINV = __paramInvoice   AND   SDATE = __paramInvoiceDate ", _params, _aliases, __selectedfields, _order, LockAction.LOCK_NONE, "");

            ds.Tables.Add(dt);

            if (dt != null) {
                ds.Tables[0].DefaultView.Sort = "";
                // Taken before Aggregates.COUNT runs, so it is the number of matching rows
                // scanned: 0 when the invoice is absent, 1 for a single match.
                recordsaffected = ds.Tables[0].Rows.Count;
            }

            // Called on the filled DataSet after the row count has been recorded; the same DataSet
            // is then returned.
            Aggregates.COUNT(ds);

            return ds;
        }
    }
}
