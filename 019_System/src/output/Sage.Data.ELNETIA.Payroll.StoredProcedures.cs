/*
 * Static methods that read and update two payroll settings tables, PRM_MASTER_PAYROLL_CONTROLS and
 * PRS_SYSTEM_GL_ENTRY_SETTINGS, through an IDataBridge passed in on each call. Each read method
 * may name the columns it wants, leaves its filter, parameter and sort tables empty, and runs
 * ExecuteScan. It then wraps the resulting table in a new DataSet and reports the row count
 * through recordsaffected. Each _UPDATE method packs its arguments twice, into a parameters table
 * keyed by column name and a filters table keyed by the C# parameter name. It then runs
 * ExecuteNonQuery as an Update and returns the output table only if the bridge gave it columns. No
 * state is shared between calls, and every method throws StoredProcedureException when the bridge
 * is null.
 */
namespace Sage.Data.CRE.Payroll {
    using System;
    using System.Collections;
    using System.Collections.Specialized;
    using System.Data;
    using Sage.Data.CRE;
    
    
    public partial class StoredProcedures {
        
        /// <summary>
        /// Reads just the CCURMTH and CURYR columns of PRM_MASTER_PAYROLL_CONTROLS; the names in
        /// these attributes match the column list built below, and spPRAccountingPeriods_UPDATE
        /// writes the same pair back.
        /// </summary>
        [StoredProcedureColumnsAttribute(new string[] {
                    "CCURMTH",
                    "CURYR"})]
        [StoredProcedureTableNameAttribute("PRM_MASTER_PAYROLL_CONTROLS")]
        [StoredProcedureCallAttribute("call tspath://shared/Sage.Data.CRE.Payroll.StoredProcedures.dll;Sage.Data.CRE.Pa" +
            "yroll.StoredProcedures;spPRAccountingPeriods ")]
        [StoredProcedureAliasInformationAttribute(new string[] {
                    "CCURMTH",
                    "CURYR"}, new string[] {
                    "CCURMTH",
                    "CURYR"}, new string[] {
                    "PRM_MASTER_PAYROLL_CONTROLS"}, new string[] {
                    "PRM_MASTER_PAYROLL_CONTROLS"})]
        [StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spPRAccountingPeriods() AS SELECT CCURMTH, CURYR FROM   PRM_M" +
            "ASTER_PAYROLL_CONTROLS")]
        public static System.Data.DataSet spPRAccountingPeriods(IDataBridge dbconnection, out int recordsaffected) {
            System.Data.DataSet dataSet = new System.Data.DataSet();
            // The scan is asked for only these two columns; adding a column to this read means
            // adding it here as well as in the attribute lists above.
            StringCollection columnList = new StringCollection();
            columnList.Add("CCURMTH");
            columnList.Add("CURYR");
            // Filters, parameters and sort tables stay empty, matching the argument-free SELECT in
            // the attribute, so ExecuteScan receives nothing from this method to narrow or order
            // the rows.
            Hashtable filters = new Hashtable();
            Hashtable parameters = new Hashtable();
            Hashtable sortParameters = new Hashtable();
            // Checked after the local setup but before any use of the bridge; recordsaffected is
            // not assigned on this path, which C# permits because the method leaves by throwing.
            if ((dbconnection == null)) {
                throw new StoredProcedureException("Bad Connection");
            }
            // Zero is set first so the out value stays defined when the scan returns null and the
            // row count below is skipped.
            recordsaffected = 0;
            System.Data.DataTable dataTable0 = null;
            // The empty second argument, default LockAction and empty final string are the same on
            // every read in this class; what they select is decided inside the bridge.
            dataTable0 = dbconnection.ExecuteScan(@"PRM_MASTER_PAYROLL_CONTROLS", @"", filters, parameters, columnList, sortParameters, default(Sage.Data.CRE.LockAction), "");
            // Adding the table first makes it Tables[0] of a set that holds nothing else, which
            // the lines below read back.
            dataSet.Tables.Add(dataTable0);
            if ((dataTable0 != null)) {
                // An empty sort string leaves the default view unordered, so rows appear in the
                // order ExecuteScan placed them in the table.
                dataSet.Tables[0].DefaultView.Sort = @"";
                // For a read, recordsaffected is the row count of the returned table: a scan
                // yielding 1 row reports 1, one yielding 3 reports 3.
                recordsaffected = dataSet.Tables[0].Rows.Count;
            }
            return dataSet;
        }
        
        /// <summary>
        /// Writes CCURMTH and CURYR of PRM_MASTER_PAYROLL_CONTROLS; CURYR is typed object so
        /// callers can pass null or DBNull as well as a DateTime.
        /// </summary>
        [StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spPRAccountingPeriods_UPDATE(@CCURMTH UInt16, @CURYR DateTime" +
            ") AS UPDATE PRM_MASTER_PAYROLL_CONTROLS SET CCURMTH=@CCURMTH, CURYR=@CURYR")]
        [StoredProcedureTableNameAttribute("PRM_MASTER_PAYROLL_CONTROLS")]
        [StoredProcedureCallAttribute("call tspath://shared/Sage.Data.CRE.Payroll.StoredProcedures.dll;Sage.Data.CRE.Pa" +
            "yroll.StoredProcedures;spPRAccountingPeriods_UPDATE [!UInt16:CCURM" +
            "TH:Default:@CCURMTH], [!DateTime:CURYR:Default:@CURYR]")]
        [StoredProcedureAliasInformationAttribute(new string[] {
                }, new string[] {
                }, new string[] {
                    "PRM_MASTER_PAYROLL_CONTROLS"}, new string[] {
                    "PRM_MASTER_PAYROLL_CONTROLS"})]
        public static System.Data.DataTable spPRAccountingPeriods_UPDATE(ushort __paramCCURMTH, object __paramCURYR, IDataBridge dbconnection, out int recordsaffected) {
            // Unlike the read methods, the connection is tested before any table is built.
            if ((dbconnection == null)) {
                throw new StoredProcedureException("Bad Connection");
            }
            // Zeroed here, then replaced by the out value of ExecuteNonQuery below.
            recordsaffected = 0;
            // Keys in this table are the column names being set.
            Hashtable parameters = new Hashtable();
            // The ushort argument is narrowed to short in the default unchecked context: 0 to
            // 32767 pass unchanged, while 40000 becomes 40000 - 65536 = -25536. The filters entry
            // below keeps the original ushort.
            parameters.Add("CCURMTH", ((short)(__paramCCURMTH)));
            // null and DBNull go through untouched so the column can be cleared; any other value
            // goes through Convert.ToDateTime, which passes a DateTime as is, parses a string with
            // the current culture, and throws (for example InvalidCastException on an int) before
            // the bridge is called.
            parameters.Add("CURYR", ((__paramCURYR == null) 
                            || (__paramCURYR is DBNull)) 
                        ? __paramCURYR
                        : System.Convert.ToDateTime(__paramCURYR));
            // The filters table repeats each argument under its C# parameter name in its raw form:
            // CCURMTH stays a ushort and CURYR stays whatever object was passed, not the converted
            // DateTime.
            Hashtable filters = new Hashtable();
            filters.Add("__paramCCURMTH", (object)__paramCCURMTH);
            filters.Add("__paramCURYR", (object)__paramCURYR);
            // The empty table is handed to the bridge as an output target; it is returned only if
            // the bridge adds columns to it.
            System.Data.DataTable dataTable0 = new System.Data.DataTable();
            // recordsaffected is taken straight from the bridge's out argument, so its value is
            // whatever count ExecuteNonQuery reports.
            dbconnection.ExecuteNonQuery(@"PRM_MASTER_PAYROLL_CONTROLS", @"", filters, parameters, Sage.Data.CRE.QueryType.Update, dataTable0, out recordsaffected);
            // A table with no columns means the update produced no result set, and callers get
            // null instead of an empty table.
            if ((dataTable0.Columns.Count > 0)) {
                return dataTable0;
            }
            return null;
        }
        
        /// <summary>
        /// Reads every column of PRM_MASTER_PAYROLL_CONTROLS, marked "*" in the attributes; the
        /// steps match spPRAccountingPeriods except for the column list.
        /// </summary>
        [StoredProcedureTableNameAttribute("PRM_MASTER_PAYROLL_CONTROLS")]
        [StoredProcedureColumnsAttribute(new string[] {
                    "*"})]
        [StoredProcedureCallAttribute("call tspath://shared/Sage.Data.CRE.Payroll.StoredProcedures.dll;Sage.Data.CRE.Pa" +
            "yroll.StoredProcedures;spPRControls ")]
        [StoredProcedureAliasInformationAttribute(new string[] {
                    "*"}, new string[] {
                    "*"}, new string[] {
                    "PRM_MASTER_PAYROLL_CONTROLS"}, new string[] {
                    "PRM_MASTER_PAYROLL_CONTROLS"})]
        [StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spPRControls() AS SELECT * FROM PRM_MASTER_PAYROLL_CONTROLS")]
        public static System.Data.DataSet spPRControls(IDataBridge dbconnection, out int recordsaffected) {
            System.Data.DataSet dataSet = new System.Data.DataSet();
            // The column list is left empty here, where the narrower reads fill it; which columns
            // come back for an empty list rests on ExecuteScan.
            StringCollection columnList = new StringCollection();
            Hashtable filters = new Hashtable();
            Hashtable parameters = new Hashtable();
            Hashtable sortParameters = new Hashtable();
            if ((dbconnection == null)) {
                throw new StoredProcedureException("Bad Connection");
            }
            recordsaffected = 0;
            System.Data.DataTable dataTable0 = null;
            // Same scan arguments as the other read on this table; only the column list differs.
            dataTable0 = dbconnection.ExecuteScan(@"PRM_MASTER_PAYROLL_CONTROLS", @"", filters, parameters, columnList, sortParameters, default(Sage.Data.CRE.LockAction), "");
            dataSet.Tables.Add(dataTable0);
            if ((dataTable0 != null)) {
                dataSet.Tables[0].DefaultView.Sort = @"";
                // Row count of the scanned controls table, reported the same way as in
                // spPRAccountingPeriods.
                recordsaffected = dataSet.Tables[0].Rows.Count;
            }
            return dataSet;
        }
        
        /// <summary>
        /// Writes the whole control row of PRM_MASTER_PAYROLL_CONTROLS in one call. Every column in
        /// the SET list has a parameter, so callers must also supply current values for fields they
        /// do not mean to change, for example values read through spPRControls.
        /// </summary>
        [StoredProcedureCallAttribute("call tspath://shared/Sage.Data.CRE.Payroll.StoredProcedures.dll;Sage.Data.CRE.Pa" +
            "yroll.StoredProcedures;spPRControls_UPDATE [!Int16:CCURMTH:Defau" +
            "lt:@CCURMTH], [!DateTime:CURYR:Default:@CURYR], [!Int16:ACTGDT:Default:@ACTGDT], " +
            "[!Boolean:RETVOID:Default:@RETVOID], [!Boolean:RETDIST:Default:@RETDIST], [!Strin" +
            "g:TJDSGN:Default:@TJDSGN], [!String:CJDSGN:Default:@CJDSGN], [!String:EQDSGN:Defa" +
            "ult:@EQDSGN], [!Boolean:BDPAY:Default:@BDPAY], [!Boolean:BDWC:Default:@BDWC], [!Bo" +
            "olean:BDDEPT:Default:@BDDEPT], [!Boolean:BDPROP:Default:@BDPROP], [!Boolean:APJOB:" +
            "Default:@APJOB], [!Boolean:APDEPT:Default:@APDEPT], [!Boolean:APWC:Default:@APWC]," +
            " [!Boolean:APPROP:Default:@APPROP], [!Boolean:APWORK:Default:@APWORK], [!Boolean:A" +
            "PDATE:Default:@APDATE], [!Boolean:APSHFT:Default:@APSHFT], [!String:LASTBAT:Defaul" +
            "t:@LASTBAT], [!Double:LASTDEP:Default:@LASTDEP], [!DateTime:LASTDAT:Default:@LASTD" +
            "AT], [!String:LASTMOD:Default:@LASTMOD], [!String:DESTNAM:Default:@DESTNAM], [!UIn" +
            "t32:DESTRTG:Default:@DESTRTG], [!Int16:ORIGTYP:Default:@ORIGTYP], [!String:ORIGNAM" +
            ":Default:@ORIGNAM], [!UInt32:ORIGRTG:Default:@ORIGRTG], [!Boolean:DDUNBAL:Default" +
            ":@DDUNBAL], [!Int16:TFRTYPE:Default:@TFRTYPE], [!Boolean:DDANET:Default:@DDANET], " +
            "[!Boolean:DDACR:Default:@DDACR], [!Boolean:DDADR:Default:@DDADR], [!Int16:TRMEMPW:" +
            "Default:@TRMEMPW], [!String:TRANTYP:Default:@TRANTYP], [!Boolean:PRTCPT:Default:@P" +
            "RTCPT], [!String:CPDSGN:Default:@CPDSGN]")]
        [StoredProcedureTableNameAttribute("PRM_MASTER_PAYROLL_CONTROLS")]
        [StoredProcedureAliasInformationAttribute(new string[] {
                }, new string[] {
                }, new string[] {
                    "PRM_MASTER_PAYROLL_CONTROLS"}, new string[] {
                    "PRM_MASTER_PAYROLL_CONTROLS"})]
        [StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spPRControls_UPDATE (@CCURMTH System.Int16,@CURYR System.Da" +
            "teTime,@ACTGDT System.Int16,@RETVOID System.Boolean,@RETDIST System.Boolean,@TJDSG" +
            "N System.String,@CJDSGN System.String,@EQDSGN System.String,@BDPAY System.Boolea" +
            "n,@BDWC System.Boolean,@BDDEPT System.Boolean,@BDPROP System.Boolean,@APJOB System" +
            ".Boolean,@APDEPT System.Boolean,@APWC System.Boolean,@APPROP System.Boolean,@APWOR" +
            "K System.Boolean,@APDATE System.Boolean,@APSHFT System.Boolean,@LASTBAT System.Str" +
            "ing,@LASTDEP System.Double,@LASTDAT System.DateTime,@LASTMOD System.String,@DESTNA" +
            "M System.String,@DESTRTG System.UInt32,@ORIGTYP System.Int16,@ORIGNAM System.Strin" +
            "g,@ORIGRTG System.UInt32,@DDUNBAL System.Boolean,@TFRTYPE System.Int16,@DDANET Syst" +
            "em.Boolean,@DDACR System.Boolean,@DDADR System.Boolean,@TRMEMPW System.Int16,@TRANT" +
            "YP System.String,@PRTCPT System.Boolean,@CPDSGN System.String) AS UPDATE PRM_MASTE" +
            "R_PAYROLL_CONTROLS SET  CCURMTH=@CCURMTH, CURYR=@CURYR, ACTGDT=@ACTGDT, RETVOID=@RE" +
            "TVOID, RETDIST=@RETDIST, TJDSGN=@TJDSGN, CJDSGN=@CJDSGN, EQDSGN=@EQDSGN, BDPAY=@BDP" +
            "AY, BDWC=@BDWC, BDDEPT=@BDDEPT, BDPROP=@BDPROP, APJOB=@APJOB, APDEPT=@APDEPT, APWC=" +
            "@APWC, APPROP=@APPROP, APWORK=@APWORK, APDATE=@APDATE, APSHFT=@APSHFT, LASTBAT=@LAS" +
            "TBAT, LASTDEP=@LASTDEP, LASTDAT=@LASTDAT, LASTMOD=@LASTMOD, DESTNAM=@DESTNAM, DESTRT" +
            "G=@DESTRTG, ORIGTYP=@ORIGTYP, ORIGNAM=@ORIGNAM, ORIGRTG=@ORIGRTG, DDUNBAL=@DDUNBAL, " +
            "TFRTYPE=@TFRTYPE, DDANET=@DDANET, DDACR=@DDACR, DDADR=@DDADR, TRMEMPW=@TRMEMPW, TRAN" +
            "TYP=@TRANTYP, PRTCPT=@PRTCPT, CPDSGN=@CPDSGN")]
        public static System.Data.DataTable spPRControls_UPDATE(short __paramCCURMTH, object __paramCURYR, short __paramACTGDT, bool __paramRETVOID, bool __paramRETDIST, string __paramTJDSGN, string __paramCJDSGN, string __paramEQDSGN, bool __paramBDPAY, bool __paramBDWC, bool __paramBDDEPT, bool __paramBDPROP, bool __paramAPJOB, bool __paramAPDEPT, bool __paramAPWC, bool __paramAPPROP, bool __paramAPWORK, bool __paramAPDATE, bool __paramAPSHFT, string __paramLASTBAT, double __paramLASTDEP, object __paramLASTDAT, string __paramLASTMOD, string __paramDESTNAM, uint __paramDESTRTG, short __paramORIGTYP, string __paramORIGNAM, uint __paramORIGRTG, bool __paramDDUNBAL, short __paramTFRTYPE, bool __paramDDANET, bool __paramDDACR, bool __paramDDADR, short __paramTRMEMPW, string __paramTRANTYP, bool __paramPRTCPT, string __paramCPDSGN, IDataBridge dbconnection, out int recordsaffected) {
            // The connection is checked before any of the boxed values are built.
            if ((dbconnection == null)) {
                throw new StoredProcedureException("Bad Connection");
            }
            recordsaffected = 0;
            Hashtable parameters = new Hashtable();
            // CCURMTH is already short here, so this cast only boxes it; compare
            // spPRAccountingPeriods_UPDATE, which takes a ushort for the same column.
            parameters.Add("CCURMTH", ((short)(__paramCCURMTH)));
            // Same null/DBNull pass-through and Convert.ToDateTime rule as in
            // spPRAccountingPeriods_UPDATE; a value that cannot convert throws before the update
            // runs.
            parameters.Add("CURYR", ((__paramCURYR == null) 
                            || (__paramCURYR is DBNull)) 
                        ? __paramCURYR
                        : System.Convert.ToDateTime(__paramCURYR));
            // Value-type arguments are boxed as their declared C# type, so the bridge sees Int16,
            // Boolean, Double and so on, matching the type tags in the call attribute.
            parameters.Add("ACTGDT", ((short)(__paramACTGDT)));
            parameters.Add("RETVOID", ((bool)(__paramRETVOID)));
            parameters.Add("RETDIST", ((bool)(__paramRETDIST)));
            // String arguments go in as given; a null string stays null in the table, since
            // Hashtable accepts null values, and is not turned into DBNull.
            parameters.Add("TJDSGN", ((string)(__paramTJDSGN)));
            parameters.Add("CJDSGN", ((string)(__paramCJDSGN)));
            parameters.Add("EQDSGN", ((string)(__paramEQDSGN)));
            parameters.Add("BDPAY", ((bool)(__paramBDPAY)));
            parameters.Add("BDWC", ((bool)(__paramBDWC)));
            parameters.Add("BDDEPT", ((bool)(__paramBDDEPT)));
            parameters.Add("BDPROP", ((bool)(__paramBDPROP)));
            parameters.Add("APJOB", ((bool)(__paramAPJOB)));
            parameters.Add("APDEPT", ((bool)(__paramAPDEPT)));
            parameters.Add("APWC", ((bool)(__paramAPWC)));
            parameters.Add("APPROP", ((bool)(__paramAPPROP)));
            parameters.Add("APWORK", ((bool)(__paramAPWORK)));
            parameters.Add("APDATE", ((bool)(__paramAPDATE)));
            parameters.Add("APSHFT", ((bool)(__paramAPSHFT)));
            parameters.Add("LASTBAT", ((string)(__paramLASTBAT)));
            // LASTDEP is a double, so its value is passed with no rounding or scaling in this
            // method.
            parameters.Add("LASTDEP", ((double)(__paramLASTDEP)));
            // LASTDAT follows the CURYR rule: null or DBNull pass through, and anything else must
            // convert to a DateTime.
            parameters.Add("LASTDAT", ((__paramLASTDAT == null) 
                            || (__paramLASTDAT is DBNull)) 
                        ? __paramLASTDAT
                        : System.Convert.ToDateTime(__paramLASTDAT));
            parameters.Add("LASTMOD", ((string)(__paramLASTMOD)));
            parameters.Add("DESTNAM", ((string)(__paramDESTNAM)));
            // DESTRTG and ORIGRTG are added without a cast but still box as UInt32, the type the
            // call attribute names for them.
            parameters.Add("DESTRTG", __paramDESTRTG);
            parameters.Add("ORIGTYP", ((short)(__paramORIGTYP)));
            parameters.Add("ORIGNAM", ((string)(__paramORIGNAM)));
            parameters.Add("ORIGRTG", __paramORIGRTG);
            parameters.Add("DDUNBAL", ((bool)(__paramDDUNBAL)));
            parameters.Add("TFRTYPE", ((short)(__paramTFRTYPE)));
            parameters.Add("DDANET", ((bool)(__paramDDANET)));
            parameters.Add("DDACR", ((bool)(__paramDDACR)));
            parameters.Add("DDADR", ((bool)(__paramDDADR)));
            parameters.Add("TRMEMPW", ((short)(__paramTRMEMPW)));
            parameters.Add("TRANTYP", ((string)(__paramTRANTYP)));
            parameters.Add("PRTCPT", ((bool)(__paramPRTCPT)));
            parameters.Add("CPDSGN", ((string)(__paramCPDSGN)));
            // The filters table mirrors every argument under its __param name. Each key appears
            // once, since Hashtable.Add throws ArgumentException on a repeated key, so a new
            // column needs its own distinct entry in both tables.
            Hashtable filters = new Hashtable();
            filters.Add("__paramCCURMTH", (object)__paramCCURMTH);
            filters.Add("__paramCURYR", (object)__paramCURYR);
            filters.Add("__paramACTGDT", (object)__paramACTGDT);
            filters.Add("__paramRETVOID", (object)__paramRETVOID);
            filters.Add("__paramRETDIST", (object)__paramRETDIST);
            filters.Add("__paramTJDSGN", (object)__paramTJDSGN);
            filters.Add("__paramCJDSGN", (object)__paramCJDSGN);
            filters.Add("__paramEQDSGN", (object)__paramEQDSGN);
            filters.Add("__paramBDPAY", (object)__paramBDPAY);
            filters.Add("__paramBDWC", (object)__paramBDWC);
            filters.Add("__paramBDDEPT", (object)__paramBDDEPT);
            filters.Add("__paramBDPROP", (object)__paramBDPROP);
            filters.Add("__paramAPJOB", (object)__paramAPJOB);
            filters.Add("__paramAPDEPT", (object)__paramAPDEPT);
            filters.Add("__paramAPWC", (object)__paramAPWC);
            filters.Add("__paramAPPROP", (object)__paramAPPROP);
            filters.Add("__paramAPWORK", (object)__paramAPWORK);
            filters.Add("__paramAPDATE", (object)__paramAPDATE);
            filters.Add("__paramAPSHFT", (object)__paramAPSHFT);
            filters.Add("__paramLASTBAT", (object)__paramLASTBAT);
            filters.Add("__paramLASTDEP", (object)__paramLASTDEP);
            // LASTDAT goes in as the raw object the caller passed, as CURYR does above, not the
            // converted DateTime stored in the parameters table.
            filters.Add("__paramLASTDAT", __paramLASTDAT);
            filters.Add("__paramLASTMOD", (object)__paramLASTMOD);
            filters.Add("__paramDESTNAM", (object)__paramDESTNAM);
            filters.Add("__paramDESTRTG", __paramDESTRTG);
            filters.Add("__paramORIGTYP", (object)__paramORIGTYP);
            filters.Add("__paramORIGNAM", (object)__paramORIGNAM);
            filters.Add("__paramORIGRTG", __paramORIGRTG);
            filters.Add("__paramDDUNBAL", (object)__paramDDUNBAL);
            filters.Add("__paramTFRTYPE", (object)__paramTFRTYPE);
            filters.Add("__paramDDANET", (object)__paramDDANET);
            filters.Add("__paramDDACR", (object)__paramDDACR);
            filters.Add("__paramDDADR", (object)__paramDDADR);
            filters.Add("__paramTRMEMPW", (object)__paramTRMEMPW);
            filters.Add("__paramTRANTYP", (object)__paramTRANTYP);
            filters.Add("__paramPRTCPT", (object)__paramPRTCPT);
            filters.Add("__paramCPDSGN", (object)__paramCPDSGN);
            // Output target for the bridge; the column test below decides whether it is returned.
            System.Data.DataTable dataTable0 = new System.Data.DataTable();
            // recordsaffected is overwritten by the count ExecuteNonQuery hands back.
            dbconnection.ExecuteNonQuery(@"PRM_MASTER_PAYROLL_CONTROLS", @"", filters, parameters, Sage.Data.CRE.QueryType.Update, dataTable0, out recordsaffected);
            // Null means the bridge put no columns into the table, so no result set came back from
            // the update.
            if ((dataTable0.Columns.Count > 0)) {
                return dataTable0;
            }
            return null;
        }
        
        /// <summary>
        /// Reads five columns of PRS_SYSTEM_GL_ENTRY_SETTINGS; spPRGLAccounts_UPDATE writes back
        /// the same five, and spPRGLEntrySettings reads the whole row.
        /// </summary>
        [StoredProcedureColumnsAttribute(new string[] {
                    "HDME",
                    "HEARN",
                    "HDED",
                    "HFRINGE",
                    "HACRUL"})]
        [StoredProcedureTableNameAttribute("PRS_SYSTEM_GL_ENTRY_SETTINGS")]
        [StoredProcedureCallAttribute("call tspath://shared/Sage.Data.CRE.Payroll.StoredProcedures.dll;Sage.Data.CRE.Pa" +
            "yroll.StoredProcedures;spPRGLAccounts ")]
        [StoredProcedureAliasInformationAttribute(new string[] {
                    "HDME",
                    "HEARN",
                    "HDED",
                    "HFRINGE",
                    "HACRUL"}, new string[] {
                    "HDME",
                    "HEARN",
                    "HDED",
                    "HFRINGE",
                    "HACRUL"}, new string[] {
                    "PRS_SYSTEM_GL_ENTRY_SETTINGS"}, new string[] {
                    "PRS_SYSTEM_GL_ENTRY_SETTINGS"})]
        [StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spPRGLAccounts() AS SELECT HDME,HEARN,HDED,HFRINGE,HACRUL FRO" +
            "M PRS_SYSTEM_GL_ENTRY_SETTINGS")]
        public static System.Data.DataSet spPRGLAccounts(IDataBridge dbconnection, out int recordsaffected) {
            System.Data.DataSet dataSet = new System.Data.DataSet();
            // The order of names here follows the attribute lists above; keep them in step when a
            // column is added or removed.
            StringCollection columnList = new StringCollection();
            columnList.Add("HDME");
            columnList.Add("HEARN");
            columnList.Add("HDED");
            columnList.Add("HFRINGE");
            columnList.Add("HACRUL");
            Hashtable filters = new Hashtable();
            Hashtable parameters = new Hashtable();
            // No filters, parameters or sort entries, so this method does not narrow or order the
            // scan.
            Hashtable sortParameters = new Hashtable();
            if ((dbconnection == null)) {
                throw new StoredProcedureException("Bad Connection");
            }
            recordsaffected = 0;
            System.Data.DataTable dataTable0 = null;
            // Same call shape as the payroll-controls reads; only the table name and column list
            // differ.
            dataTable0 = dbconnection.ExecuteScan(@"PRS_SYSTEM_GL_ENTRY_SETTINGS", @"", filters, parameters, columnList, sortParameters, default(Sage.Data.CRE.LockAction), "");
            dataSet.Tables.Add(dataTable0);
            if ((dataTable0 != null)) {
                dataSet.Tables[0].DefaultView.Sort = @"";
                // The number of rows returned becomes recordsaffected; it stays 0 if the scan gave
                // back null.
                recordsaffected = dataSet.Tables[0].Rows.Count;
            }
            return dataSet;
        }
        
        /// <summary>
        /// Sets only HDME, HEARN, HDED, HFRINGE and HACRUL; the table's other columns get no
        /// parameter here, and spPRGLEntrySettings_UPDATE is the method that takes them all.
        /// </summary>
        [StoredProcedureCallAttribute("call tspath://shared/Sage.Data.CRE.Payroll.StoredProcedures.dll;Sage.Data.CRE.Pa" +
            "yroll.StoredProcedures;spPRGLAccounts_UPDATE [!Boolean:HDME:Defau" +
            "lt:@HDME], [!String:HEARN:Default:@HEARN], [!String:HDED:Default:@HDED], [!String:" +
            "HFRINGE:Default:@HFRINGE], [!String:HACRUL:Default:@HACRUL]")]
        [StoredProcedureTableNameAttribute("PRS_SYSTEM_GL_ENTRY_SETTINGS")]
        [StoredProcedureAliasInformationAttribute(new string[] {
                }, new string[] {
                }, new string[] {
                    "PRS_SYSTEM_GL_ENTRY_SETTINGS"}, new string[] {
                    "PRS_SYSTEM_GL_ENTRY_SETTINGS"})]
        [StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spPRGLAccounts_UPDATE(@HDME Boolean, @HEARN String, @HDED Strin" +
            "g, @HFRINGE String, @HACRUL String) AS UPDATE PRS_SYSTEM_GL_ENTRY_SETTINGS SET    " +
            "HDME=@HDME, HEARN=@HEARN, HDED=@HDED, HFRINGE=@HFRINGE, HACRUL=@HACRUL")]
        public static System.Data.DataTable spPRGLAccounts_UPDATE(bool __paramHDME, string __paramHEARN, string __paramHDED, string __paramHFRINGE, string __paramHACRUL, IDataBridge dbconnection, out int recordsaffected) {
            // The connection check comes first, before the tables are built.
            if ((dbconnection == null)) {
                throw new StoredProcedureException("Bad Connection");
            }
            recordsaffected = 0;
            // One boolean and four strings keyed by column name; a null string is stored as null.
            Hashtable parameters = new Hashtable();
            parameters.Add("HDME", ((bool)(__paramHDME)));
            parameters.Add("HEARN", ((string)(__paramHEARN)));
            parameters.Add("HDED", ((string)(__paramHDED)));
            parameters.Add("HFRINGE", ((string)(__paramHFRINGE)));
            parameters.Add("HACRUL", ((string)(__paramHACRUL)));
            // Raw arguments again under their __param names, alongside the parameters table.
            Hashtable filters = new Hashtable();
            filters.Add("__paramHDME", (object)__paramHDME);
            filters.Add("__paramHEARN", (object)__paramHEARN);
            filters.Add("__paramHDED", (object)__paramHDED);
            filters.Add("__paramHFRINGE", (object)__paramHFRINGE);
            filters.Add("__paramHACRUL", (object)__paramHACRUL);
            System.Data.DataTable dataTable0 = new System.Data.DataTable();
            // recordsaffected comes from ExecuteNonQuery; the table is returned only if it gained
            // columns.
            dbconnection.ExecuteNonQuery(@"PRS_SYSTEM_GL_ENTRY_SETTINGS", @"", filters, parameters, Sage.Data.CRE.QueryType.Update, dataTable0, out recordsaffected);
            if ((dataTable0.Columns.Count > 0)) {
                return dataTable0;
            }
            return null;
        }
        
        /// <summary>
        /// Reads the full PRS_SYSTEM_GL_ENTRY_SETTINGS row with an empty column list, as
        /// spPRControls does for the controls table.
        /// </summary>
        [StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spPRGLEntrySettings () AS SELECT * FROM PRS_SYSTEM_GL_ENTRY_S" +
            "ETTINGS")]
        [StoredProcedureAliasInformationAttribute(new string[] {
                    "*"}, new string[] {
                    "*"}, new string[] {
                    "PRS_SYSTEM_GL_ENTRY_SETTINGS"}, new string[] {
                    "PRS_SYSTEM_GL_ENTRY_SETTINGS"})]
        [StoredProcedureColumnsAttribute(new string[] {
                    "*"})]
        [StoredProcedureTableNameAttribute("PRS_SYSTEM_GL_ENTRY_SETTINGS")]
        [StoredProcedureCallAttribute("call tspath://shared/Sage.Data.CRE.Payroll.StoredProcedures.dll;Sage.Data.CRE.Pa" +
            "yroll.StoredProcedures;spPRGLEntrySettings ")]
        public static System.Data.DataSet spPRGLEntrySettings(IDataBridge dbconnection, out int recordsaffected) {
            System.Data.DataSet dataSet = new System.Data.DataSet();
            StringCollection columnList = new StringCollection();
            Hashtable filters = new Hashtable();
            Hashtable parameters = new Hashtable();
            Hashtable sortParameters = new Hashtable();
            if ((dbconnection == null)) {
                throw new StoredProcedureException("Bad Connection");
            }
            recordsaffected = 0;
            System.Data.DataTable dataTable0 = null;
            // Identical scan call to spPRGLAccounts, except that no columns are named.
            dataTable0 = dbconnection.ExecuteScan(@"PRS_SYSTEM_GL_ENTRY_SETTINGS", @"", filters, parameters, columnList, sortParameters, default(Sage.Data.CRE.LockAction), "");
            dataSet.Tables.Add(dataTable0);
            if ((dataTable0 != null)) {
                dataSet.Tables[0].DefaultView.Sort = @"";
                // recordsaffected is the number of settings rows returned.
                recordsaffected = dataSet.Tables[0].Rows.Count;
            }
            return dataSet;
        }
        
        /// <summary>
        /// Writes every column in its SET list, including HDUETO and HDFROM, which
        /// spPRIntercompanyAccounts reads; values for unchanged fields must still be passed in.
        /// </summary>
        [StoredProcedureAliasInformationAttribute(new string[] {
                }, new string[] {
                }, new string[] {
                    "PRS_SYSTEM_GL_ENTRY_SETTINGS"}, new string[] {
                    "PRS_SYSTEM_GL_ENTRY_SETTINGS"})]
        [StoredProcedureCallAttribute("call tspath://shared/Sage.Data.CRE.Payroll.StoredProcedures.dll;Sage.Data.CRE.Pa" +
            "yroll.StoredProcedures;spPRGLEntrySettings_UPDATE [!Boolean:HDME:" +
            "Default:@HDME], [!Boolean:HRP:Default:@HRP], [!Int16:HSUME:Default:@HSUME], [!Int1" +
            "6:HSUML:Default:@HSUML], [!Int16:HSUMC:Default:@HSUMC], [!String:HEARN:Default:@HEA" +
            "RN], [!String:HDED:Default:@HDED], [!String:HFRINGE:Default:@HFRINGE], [!String:HAC" +
            "RUL:Default:@HACRUL], [!String:HDUETO:Default:@HDUETO], [!String:HDFROM:Default:@HD" +
            "FROM], [!Byte:HACJ:Default:@HACJ], [!Byte:HMCJ:Default:@HMCJ]")]
        [StoredProcedureTableNameAttribute("PRS_SYSTEM_GL_ENTRY_SETTINGS")]
        [StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spPRGLEntrySettings_UPDATE (@HDME System.Boolean,@HRP System.B" +
            "oolean,@HSUME System.Int16,@HSUML System.Int16,@HSUMC System.Int16,@HEARN System.St" +
            "ring,@HDED System.String,@HFRINGE System.String,@HACRUL System.String,@HDUETO Syst" +
            "em.String,@HDFROM System.String,@HACJ System.Byte,@HMCJ System.Byte) AS UPDATE PRS_" +
            "SYSTEM_GL_ENTRY_SETTINGS SET  HDME=@HDME, HRP=@HRP, HSUME=@HSUME, HSUML=@HSUML, HSUM" +
            "C=@HSUMC, HEARN=@HEARN, HDED=@HDED, HFRINGE=@HFRINGE, HACRUL=@HACRUL, HDUETO=@HDUET" +
            "O, HDFROM=@HDFROM, HACJ=@HACJ, HMCJ=@HMCJ")]
        public static System.Data.DataTable spPRGLEntrySettings_UPDATE(bool __paramHDME, bool __paramHRP, short __paramHSUME, short __paramHSUML, short __paramHSUMC, string __paramHEARN, string __paramHDED, string __paramHFRINGE, string __paramHACRUL, string __paramHDUETO, string __paramHDFROM, byte __paramHACJ, byte __paramHMCJ, IDataBridge dbconnection, out int recordsaffected) {
            if ((dbconnection == null)) {
                throw new StoredProcedureException("Bad Connection");
            }
            recordsaffected = 0;
            Hashtable parameters = new Hashtable();
            // Short and byte arguments keep their width when boxed, so HSUME, HSUML and HSUMC
            // arrive as Int16 and HACJ and HMCJ as Byte, as the call attribute lists them.
            parameters.Add("HDME", ((bool)(__paramHDME)));
            parameters.Add("HRP", ((bool)(__paramHRP)));
            parameters.Add("HSUME", ((short)(__paramHSUME)));
            parameters.Add("HSUML", ((short)(__paramHSUML)));
            parameters.Add("HSUMC", ((short)(__paramHSUMC)));
            parameters.Add("HEARN", ((string)(__paramHEARN)));
            parameters.Add("HDED", ((string)(__paramHDED)));
            parameters.Add("HFRINGE", ((string)(__paramHFRINGE)));
            parameters.Add("HACRUL", ((string)(__paramHACRUL)));
            parameters.Add("HDUETO", ((string)(__paramHDUETO)));
            parameters.Add("HDFROM", ((string)(__paramHDFROM)));
            parameters.Add("HACJ", ((byte)(__paramHACJ)));
            parameters.Add("HMCJ", ((byte)(__paramHMCJ)));
            // Each argument is copied again under its __param key; unlike the controls updates, no
            // argument here gets null or DateTime handling.
            Hashtable filters = new Hashtable();
            filters.Add("__paramHDME", (object)__paramHDME);
            filters.Add("__paramHRP", (object)__paramHRP);
            filters.Add("__paramHSUME", (object)__paramHSUME);
            filters.Add("__paramHSUML", (object)__paramHSUML);
            filters.Add("__paramHSUMC", (object)__paramHSUMC);
            filters.Add("__paramHEARN", (object)__paramHEARN);
            filters.Add("__paramHDED", (object)__paramHDED);
            filters.Add("__paramHFRINGE", (object)__paramHFRINGE);
            filters.Add("__paramHACRUL", (object)__paramHACRUL);
            filters.Add("__paramHDUETO", (object)__paramHDUETO);
            filters.Add("__paramHDFROM", (object)__paramHDFROM);
            filters.Add("__paramHACJ", (object)__paramHACJ);
            filters.Add("__paramHMCJ", (object)__paramHMCJ);
            System.Data.DataTable dataTable0 = new System.Data.DataTable();
            // Same Update call as spPRGLAccounts_UPDATE on this table; recordsaffected is the
            // bridge's count.
            dbconnection.ExecuteNonQuery(@"PRS_SYSTEM_GL_ENTRY_SETTINGS", @"", filters, parameters, Sage.Data.CRE.QueryType.Update, dataTable0, out recordsaffected);
            // An update that leaves the table with no columns returns null.
            if ((dataTable0.Columns.Count > 0)) {
                return dataTable0;
            }
            return null;
        }
        
        /// <summary>
        /// Reads only HDUETO and HDFROM of PRS_SYSTEM_GL_ENTRY_SETTINGS; spPRGLEntrySettings_UPDATE
        /// writes these two columns together with the rest of the row.
        /// </summary>
        [StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spPRIntercompanyAccounts() AS SELECT HDUETO,HDFROM FROM   PRS" +
            "_SYSTEM_GL_ENTRY_SETTINGS")]
        [StoredProcedureAliasInformationAttribute(new string[] {
                    "HDUETO",
                    "HDFROM"}, new string[] {
                    "HDUETO",
                    "HDFROM"}, new string[] {
                    "PRS_SYSTEM_GL_ENTRY_SETTINGS"}, new string[] {
                    "PRS_SYSTEM_GL_ENTRY_SETTINGS"})]
        [StoredProcedureColumnsAttribute(new string[] {
                    "HDUETO",
                    "HDFROM"})]
        [StoredProcedureTableNameAttribute("PRS_SYSTEM_GL_ENTRY_SETTINGS")]
        [StoredProcedureCallAttribute("call tspath://shared/Sage.Data.CRE.Payroll.StoredProcedures.dll;Sage.Data.CRE.Pa" +
            "yroll.StoredProcedures;spPRIntercompanyAccounts ")]
        public static System.Data.DataSet spPRIntercompanyAccounts(IDataBridge dbconnection, out int recordsaffected) {
            System.Data.DataSet dataSet = new System.Data.DataSet();
            // Only the two columns are requested; the list order follows the attributes above.
            StringCollection columnList = new StringCollection();
            columnList.Add("HDUETO");
            columnList.Add("HDFROM");
            Hashtable filters = new Hashtable();
            Hashtable parameters = new Hashtable();
            Hashtable sortParameters = new Hashtable();
            if ((dbconnection == null)) {
                throw new StoredProcedureException("Bad Connection");
            }
            recordsaffected = 0;
            System.Data.DataTable dataTable0 = null;
            // Same table and scan arguments as spPRGLAccounts, with a different column list.
            dataTable0 = dbconnection.ExecuteScan(@"PRS_SYSTEM_GL_ENTRY_SETTINGS", @"", filters, parameters, columnList, sortParameters, default(Sage.Data.CRE.LockAction), "");
            dataSet.Tables.Add(dataTable0);
            if ((dataTable0 != null)) {
                dataSet.Tables[0].DefaultView.Sort = @"";
                // recordsaffected reports the rows returned, or stays 0 if the scan gave null.
                recordsaffected = dataSet.Tables[0].Rows.Count;
            }
            return dataSet;
        }
    }
}
