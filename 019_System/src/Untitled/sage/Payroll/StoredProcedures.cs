#pragma warning disable 1591
namespace Sage.Data.CRE.Payroll
{
	
	
	public partial class StoredProcedures
	{
		/// <summary>
		/// Call signature for the insert. Each bracketed entry gives a type, a column, the Default
		/// row version and an @ parameter, in the same order as the C# parameters. Adding, removing
		/// or reordering a column therefore means changing this list, the recorded CREATE PROCEDURE
		/// text and the method signature together, so all three stay in step.
		/// </summary>
		[global::Sage.Data.CRE.StoredProcedureCallAttribute("call tspath://shared/Sage.Data.CRE.Payroll.StoredProcedures.dll;Sage.Data.CRE.Payroll.StoredP" +
			"rocedures;spEmployeePays_INSERT [!String:EPEMPID:Default:@EPEMPID], [!Int16:EPPT" +
			"YPE:Default:@EPPTYPE], [!String:EPPAYID:Default:@EPPAYID], [!Int16:EPCALC:Default" +
			@":@EPCALC], [!Double:EPAMT:Default:@EPAMT], [!String:EPFID:Default:@EPFID], [!Boolean:EPAUTO:Default:@EPAUTO], [!Int16:EPFREQ:Default:@EPFREQ], [!Double:EPLIMIT:Default:@EPLIMIT], [!Int16:EPPER:Default:@EPPER], [!Byte:EPSEQ:Default:@EPSEQ], [!Double:EPPYUN:Default:@EPPYUN], [!Double:EPYUN:Default:@EPYUN], [!Double:EPPYPAY:Default:@EPPYPAY], [!Double:EPYPAY:Default:@EPYPAY], [!Double:EPPQUN:Default:@EPPQUN], [!Double:EPQUN:Default:@EPQUN], [!Double:EPPQPAY:Default:@EPPQPAY], [!Double:EPQPAY:Default:@EPQPAY], [!Double:EPPMUN:Default:@EPPMUN], [!Double:EPMUN:Default:@EPMUN], [!Double:EPPMPAY:Default:@EPPMPAY], [!Double:EPMPAY:Default:@EPMPAY]")]
		[global::Sage.Data.CRE.StoredProcedureTableNameAttribute("PRM_MASTER_EMPLOYEE_PAY")]
		[global::Sage.Data.CRE.StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spEmployeePays_INSERT (@EPEMPID System.String, @EPPTYPE System.In" +
			"t16, @EPPAYID System.String, @EPCALC System.Int16, @EPAMT System.Double, @EPFID" +
			" System.String, @EPAUTO System.Boolean, @EPFREQ System.Int16, @EPLIMIT System.D" +
			"ouble, @EPPER System.Int16, @EPSEQ System.Byte, @EPPYUN System.Double, @EPYUN Sy" +
			"stem.Double, @EPPYPAY System.Double, @EPYPAY System.Double, @EPPQUN System.Doubl" +
			"e, @EPQUN System.Double, @EPPQPAY System.Double, @EPQPAY System.Double, @EPPMUN " +
			"System.Double, @EPMUN System.Double, @EPPMPAY System.Double, @EPMPAY System.Dou" +
			"ble) AS INSERT INTO PRM_MASTER_EMPLOYEE_PAY (EPEMPID, EPPTYPE, EPPAYID, EPCALC, " +
			"EPAMT, EPFID, EPAUTO, EPFREQ, EPLIMIT, EPPER, EPSEQ, EPPYUN, EPYUN, EPP" +
			"YPAY, EPYPAY, EPPQUN, EPQUN, EPPQPAY, EPQPAY, EPPMUN, EPMUN, EPPMPAY, EPMPAY) VA" +
			"LUES                              (@EPEMPID, @EPPTYPE, @EPPAYID, @EPCALC, @EPAMT" +
			", @EPFID, @EPAUTO, @EPFREQ, @EPLIMIT, @EPPER, @EPSEQ, @EPPYUN, @EPYUN, @EPPYPAY," +
			" @EPYPAY, @EPPQUN, @EPQUN, @EPPQPAY, @EPQPAY, @EPPMUN, @EPMUN, @EPPMPAY, @EPMPAY)" +
			"")]
		[global::Sage.Data.CRE.StoredProcedureAliasInformationAttribute(new string[] {
		}, new string[] {
		}, new string[] {
				"PRM_MASTER_EMPLOYEE_PAY"}, new string[] {
				"PRM_MASTER_EMPLOYEE_PAY"})]
		public static global::System.Data.DataTable spEmployeePays_INSERT(string __paramEPEMPID, short __paramEPPTYPE, string __paramEPPAYID, short __paramEPCALC, double __paramEPAMT, string __paramEPFID, bool __paramEPAUTO, short __paramEPFREQ, double __paramEPLIMIT, short __paramEPPER, byte __paramEPSEQ, double __paramEPPYUN, double __paramEPYUN, double __paramEPPYPAY, double __paramEPYPAY, double __paramEPPQUN, double __paramEPQUN, double __paramEPPQPAY, double __paramEPQPAY, double __paramEPPMUN, double __paramEPMUN, double __paramEPPMPAY, double __paramEPMPAY, global::Sage.Data.CRE.IDataBridge dbconnection, out int recordsaffected) {
			// A null bridge is rejected first. The method then leaves by exception, so no
			// Hashtable is built and the caller never sees a value in recordsaffected.
			if ((dbconnection == null)) {
				throw new global::Sage.Data.CRE.StoredProcedureException("Bad Connection");
			}
			// Starts the count at zero. The ExecuteNonQuery call below receives the same out
			// variable, so the final value is whatever count the bridge writes there.
			recordsaffected = 0;
			// Maps each column name to the new value to be stored. Hashtable accepts null values,
			// so a null string such as EPEMPID, EPPAYID or EPFID is stored as null here rather
			// than failing. What the bridge does with it is decided further down.
			global::System.Collections.Hashtable columnData = new global::System.Collections.Hashtable();
			columnData.Add("EPEMPID", __paramEPEMPID);
			columnData.Add("EPPTYPE", __paramEPPTYPE);
			columnData.Add("EPPAYID", __paramEPPAYID);
			columnData.Add("EPCALC", __paramEPCALC);
			// The cast to double changes nothing at runtime because the parameter is already a
			// double. The boxed value is a System.Double either way, which matches the Double type
			// named for EPAMT in the call attribute.
			columnData.Add("EPAMT", ((double)(__paramEPAMT)));
			columnData.Add("EPFID", __paramEPFID);
			columnData.Add("EPAUTO", __paramEPAUTO);
			columnData.Add("EPFREQ", __paramEPFREQ);
			columnData.Add("EPLIMIT", ((double)(__paramEPLIMIT)));
			columnData.Add("EPPER", __paramEPPER);
			columnData.Add("EPSEQ", __paramEPSEQ);
			columnData.Add("EPPYUN", ((double)(__paramEPPYUN)));
			columnData.Add("EPYUN", ((double)(__paramEPYUN)));
			columnData.Add("EPPYPAY", ((double)(__paramEPPYPAY)));
			columnData.Add("EPYPAY", ((double)(__paramEPYPAY)));
			columnData.Add("EPPQUN", ((double)(__paramEPPQUN)));
			columnData.Add("EPQUN", ((double)(__paramEPQUN)));
			columnData.Add("EPPQPAY", ((double)(__paramEPPQPAY)));
			columnData.Add("EPQPAY", ((double)(__paramEPQPAY)));
			columnData.Add("EPPMUN", ((double)(__paramEPPMUN)));
			columnData.Add("EPMUN", ((double)(__paramEPMUN)));
			columnData.Add("EPPMPAY", ((double)(__paramEPPMPAY)));
			columnData.Add("EPMPAY", ((double)(__paramEPMPAY)));
			// A second map holds the same 23 values, this time keyed by the C# parameter names
			// with the __param prefix instead of by column name. The insert passes an empty where
			// text, so nothing in this call refers to these keys by name.
			global::System.Collections.Hashtable whereClauseArgs = new global::System.Collections.Hashtable();
			// Every key in both maps is a distinct literal. Hashtable.Add throws ArgumentException
			// on a duplicate key, so a repeated name in either map would fail here, before the
			// bridge is ever called.
			whereClauseArgs.Add("__paramEPEMPID", __paramEPEMPID);
			whereClauseArgs.Add("__paramEPPTYPE", __paramEPPTYPE);
			whereClauseArgs.Add("__paramEPPAYID", __paramEPPAYID);
			whereClauseArgs.Add("__paramEPCALC", __paramEPCALC);
			whereClauseArgs.Add("__paramEPAMT", __paramEPAMT);
			whereClauseArgs.Add("__paramEPFID", __paramEPFID);
			whereClauseArgs.Add("__paramEPAUTO", __paramEPAUTO);
			whereClauseArgs.Add("__paramEPFREQ", __paramEPFREQ);
			whereClauseArgs.Add("__paramEPLIMIT", __paramEPLIMIT);
			whereClauseArgs.Add("__paramEPPER", __paramEPPER);
			whereClauseArgs.Add("__paramEPSEQ", __paramEPSEQ);
			whereClauseArgs.Add("__paramEPPYUN", __paramEPPYUN);
			whereClauseArgs.Add("__paramEPYUN", __paramEPYUN);
			whereClauseArgs.Add("__paramEPPYPAY", __paramEPPYPAY);
			whereClauseArgs.Add("__paramEPYPAY", __paramEPYPAY);
			whereClauseArgs.Add("__paramEPPQUN", __paramEPPQUN);
			whereClauseArgs.Add("__paramEPQUN", __paramEPQUN);
			whereClauseArgs.Add("__paramEPPQPAY", __paramEPPQPAY);
			whereClauseArgs.Add("__paramEPQPAY", __paramEPQPAY);
			whereClauseArgs.Add("__paramEPPMUN", __paramEPPMUN);
			whereClauseArgs.Add("__paramEPMUN", __paramEPMUN);
			whereClauseArgs.Add("__paramEPPMPAY", __paramEPPMPAY);
			whereClauseArgs.Add("__paramEPMPAY", __paramEPMPAY);
			// An empty table is handed to the bridge to fill. Its column count after the call
			// decides whether the caller gets a table or null.
			global::System.Data.DataTable dataTable = new global::System.Data.DataTable();
			// Passes the table name, an empty where text and QueryType.StoredProcedure, so the
			// insert carries no row filter. recordsaffected is replaced by the count the bridge
			// reports through the out argument.
			dbconnection.ExecuteNonQuery("PRM_MASTER_EMPLOYEE_PAY", "", whereClauseArgs, columnData, global::Sage.Data.CRE.QueryType.StoredProcedure, dataTable, out recordsaffected);
			// A table left with no columns counts as no result set, so the method returns null
			// instead of an empty table. Callers must handle a null return and read the outcome of
			// the insert from recordsaffected.
			if ((dataTable.Columns.Count > 0)) {
				return dataTable;
			}
			else {
				return null;
			}
		}
		
		/// <summary>
		/// The update signature lists every column twice. The Default entry carries the new value
		/// and the Original entry carries the value the caller read earlier. That gives 46 value
		/// parameters, interleaved new then original in the same order as the method's arguments.
		/// </summary>
		[global::Sage.Data.CRE.StoredProcedureCallAttribute("call tspath://shared/Sage.Data.CRE.Payroll.StoredProcedures.dll;Sage.Data.CRE.Payroll.StoredP" +
			"rocedures;spEmployeePays_UPDATE [!String:EPEMPID:Default:@EPEMPID], [!String:EPE" +
			"MPID:Original:@Original_EPEMPID], [!Int16:EPPTYPE:Default:@EPPTYPE], [!Int16:EPPT" +
			"YPE:Original:@Original_EPPTYPE], [!String:EPPAYID:Default:@EPPAYID], [!String:EP" +
			"PAYID:Original:@Original_EPPAYID], [!Int16:EPCALC:Default:@EPCALC], [!Int16:EPCALC" +
			":Original:@Original_EPCALC], [!Double:EPAMT:Default:@EPAMT], [!Double:EPAMT:Origi" +
			"nal:@Original_EPAMT], [!String:EPFID:Default:@EPFID], [!String:EPFID:Original:@Or" +
			"iginal_EPFID], [!Boolean:EPAUTO:Default:@EPAUTO], [!Boolean:EPAUTO:Original:@Orig" +
			"inal_EPAUTO], [!Int16:EPFREQ:Default:@EPFREQ], [!Int16:EPFREQ:Original:@Original_" +
			"EPFREQ], [!Double:EPLIMIT:Default:@EPLIMIT], [!Double:EPLIMIT:Original:@Original_" +
			"EPLIMIT], [!Int16:EPPER:Default:@EPPER], [!Int16:EPPER:Original:@Original_EPPER]" +
			", [!Byte:EPSEQ:Default:@EPSEQ], [!Byte:EPSEQ:Original:@Original_EPSEQ], [!Double:E" +
			"PPYUN:Default:@EPPYUN], [!Double:EPPYUN:Original:@Original_EPPYUN], [!Double:EPYU" +
			"N:Default:@EPYUN], [!Double:EPYUN:Original:@Original_EPYUN], [!Double:EPPYPAY:Def" +
			"ault:@EPPYPAY], [!Double:EPPYPAY:Original:@Original_EPPYPAY], [!Double:EPYPAY:Defa" +
			"ult:@EPYPAY], [!Double:EPYPAY:Original:@Original_EPYPAY], [!Double:EPPQUN:Default:" +
			"@EPPQUN], [!Double:EPPQUN:Original:@Original_EPPQUN], [!Double:EPQUN:Default:@EPQU" +
			"N], [!Double:EPQUN:Original:@Original_EPQUN], [!Double:EPPQPAY:Default:@EPPQPAY], " +
			"[!Double:EPPQPAY:Original:@Original_EPPQPAY], [!Double:EPQPAY:Default:@EPQPAY], [!" +
			"Double:EPQPAY:Original:@Original_EPQPAY], [!Double:EPPMUN:Default:@EPPMUN], [!Dou" +
			"ble:EPPMUN:Original:@Original_EPPMUN], [!Double:EPMUN:Default:@EPMUN], [!Double:EP" +
			"MUN:Original:@Original_EPMUN], [!Double:EPPMPAY:Default:@EPPMPAY], [!Double:EPPMPA" +
			"Y:Original:@Original_EPPMPAY], [!Double:EPMPAY:Default:@EPMPAY], [!Double:EPMPAY:Or" +
			"iginal:@Original_EPMPAY]")]
		[global::Sage.Data.CRE.StoredProcedureAliasInformationAttribute(new string[] {
		}, new string[] {
		}, new string[] {
				"PRM_MASTER_EMPLOYEE_PAY"}, new string[] {
				"PRM_MASTER_EMPLOYEE_PAY"})]
		[global::Sage.Data.CRE.StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spEmployeePays_UPDATE (@EPEMPID System.String, @Original_EPEMPID Sy" +
			"stem.String, @EPPTYPE System.Int16, @Original_EPPTYPE System.Int16, @EPPAYID Sys" +
			"tem.String, @Original_EPPAYID System.String, @EPCALC System.Int16, @Original_EPC" +
			"ALC System.Int16, @EPAMT System.Double, @Original_EPAMT System.Double, @EPFID Sy" +
			"stem.String, @Original_EPFID System.String, @EPAUTO System.Boolean, @Original_EPA" +
			"UTO System.Boolean, @EPFREQ System.Int16, @Original_EPFREQ System.Int16, @EPLIMIT" +
			" System.Double, @Original_EPLIMIT System.Double, @EPPER System.Int16, @Original_E" +
			"PPER System.Int16, @EPSEQ System.Byte, @Original_EPSEQ System.Byte, @EPPYUN Syste" +
			"m.Double, @Original_EPPYUN System.Double, @EPYUN System.Double, @Original_EPYUN S" +
			"ystem.Double, @EPPYPAY System.Double, @Original_EPPYPAY System.Double, @EPYPAY Sy" +
			"stem.Double, @Original_EPYPAY System.Double, @EPPQUN System.Double, @Original_EPP" +
			"QUN System.Double, @EPQUN System.Double, @Original_EPQUN System.Double, @EPPQPAY S" +
			"ystem.Double, @Original_EPPQPAY System.Double, @EPQPAY System.Double, @Original_EP" +
			"QPAY System.Double, @EPPMUN System.Double, @Original_EPPMUN System.Double, @EPMUN " +
			"System.Double, @Original_EPMUN System.Double, @EPPMPAY System.Double, @Original_E" +
			"PPMPAY System.Double, @EPMPAY System.Double, @Original_EPMPAY System.Double) AS UP" +
			"DATE PRM_MASTER_EMPLOYEE_PAY SET                                 EPEMPID=@EPEMPID" +
			", EPPTYPE=@EPPTYPE, EPPAYID=@EPPAYID, EPCALC=@EPCALC, EPAMT=@EPAMT, EPFID=@EPFID, " +
			"EPAUTO=@EPAUTO, EPFREQ=@EPFREQ, EPLIMIT=@EPLIMIT, EPPER=@EPPER, EPSEQ=@EPSEQ, EPPY" +
			"UN=@EPPYUN, EPYUN=@EPYUN, EPPYPAY=@EPPYPAY, EPYPAY=@EPYPAY, EPPQUN=@EPPQUN, EPQUN" +
			"=@EPQUN, EPPQPAY=@EPPQPAY, EPQPAY=@EPQPAY, EPPMUN=@EPPMUN, EPMUN=@EPMUN, EPPMPAY=@" +
			"EPPMPAY, EPMPAY=@EPMPAY WHERE                               EPEMPID=@Original_EPE" +
			"MPID and EPPTYPE=@Original_EPPTYPE and EPPAYID=@Original_EPPAYID and EPCALC=@Orig" +
			"inal_EPCALC and EPAMT=@Original_EPAMT and EPFID=@Original_EPFID and EPAUTO=@Origi" +
			"nal_EPAUTO and EPFREQ=@Original_EPFREQ and EPLIMI")]
		[global::Sage.Data.CRE.StoredProcedureOriginalQueryAttribute("T=@Original_EPLIMIT and EPPER=@Original_EPPER and EPSEQ=@Original_EPSEQ and EPPYUN=@O" +
			"riginal_EPPYUN and EPYUN=@Original_EPYUN and EPPYPAY=@Original_EPPYPAY and EPYPAY" +
			"=@Original_EPYPAY and EPPQUN=@Original_EPPQUN and EPQUN=@Original_EPQUN and EPPQP" +
			"AY=@Original_EPPQPAY and EPQPAY=@Original_EPQPAY and EPPMUN=@Original_EPPMUN and E" +
			"PMUN=@Original_EPMUN and EPPMPAY=@Original_EPPMPAY and EPMPAY=@Original_EPMPAY")]
		[global::Sage.Data.CRE.StoredProcedureTableNameAttribute("PRM_MASTER_EMPLOYEE_PAY")]
		public static global::System.Data.DataTable spEmployeePays_UPDATE(string __paramEPEMPID, string __paramOriginal_EPEMPID, short __paramEPPTYPE, short __paramOriginal_EPPTYPE, string __paramEPPAYID, string __paramOriginal_EPPAYID, short __paramEPCALC, short __paramOriginal_EPCALC, double __paramEPAMT, double __paramOriginal_EPAMT, string __paramEPFID, string __paramOriginal_EPFID, bool __paramEPAUTO, bool __paramOriginal_EPAUTO, short __paramEPFREQ, short __paramOriginal_EPFREQ, double __paramEPLIMIT, double __paramOriginal_EPLIMIT, short __paramEPPER, short __paramOriginal_EPPER, byte __paramEPSEQ, byte __paramOriginal_EPSEQ, double __paramEPPYUN, double __paramOriginal_EPPYUN, double __paramEPYUN, double __paramOriginal_EPYUN, double __paramEPPYPAY, double __paramOriginal_EPPYPAY, double __paramEPYPAY, double __paramOriginal_EPYPAY, double __paramEPPQUN, double __paramOriginal_EPPQUN, double __paramEPQUN, double __paramOriginal_EPQUN, double __paramEPPQPAY, double __paramOriginal_EPPQPAY, double __paramEPQPAY, double __paramOriginal_EPQPAY, double __paramEPPMUN, double __paramOriginal_EPPMUN, double __paramEPMUN, double __paramOriginal_EPMUN, double __paramEPPMPAY, double __paramOriginal_EPPMPAY, double __paramEPMPAY, double __paramOriginal_EPMPAY, global::Sage.Data.CRE.IDataBridge dbconnection, out int recordsaffected) {
			// Same null-bridge rule as the insert. Nothing is built or sent when the connection is
			// missing.
			if ((dbconnection == null)) {
				throw new global::Sage.Data.CRE.StoredProcedureException("Bad Connection");
			}
			// Zero until ExecuteNonQuery writes the bridge's count into the same out variable.
			recordsaffected = 0;
			// Only the new values go into columnData, so only these are written to the row. The
			// Original_ arguments never appear in this map and serve only for matching.
			global::System.Collections.Hashtable columnData = new global::System.Collections.Hashtable();
			columnData.Add("EPEMPID", __paramEPEMPID);
			columnData.Add("EPPTYPE", __paramEPPTYPE);
			columnData.Add("EPPAYID", __paramEPPAYID);
			columnData.Add("EPCALC", __paramEPCALC);
			columnData.Add("EPAMT", ((double)(__paramEPAMT)));
			columnData.Add("EPFID", __paramEPFID);
			columnData.Add("EPAUTO", __paramEPAUTO);
			columnData.Add("EPFREQ", __paramEPFREQ);
			columnData.Add("EPLIMIT", ((double)(__paramEPLIMIT)));
			columnData.Add("EPPER", __paramEPPER);
			columnData.Add("EPSEQ", __paramEPSEQ);
			columnData.Add("EPPYUN", ((double)(__paramEPPYUN)));
			columnData.Add("EPYUN", ((double)(__paramEPYUN)));
			columnData.Add("EPPYPAY", ((double)(__paramEPPYPAY)));
			columnData.Add("EPYPAY", ((double)(__paramEPYPAY)));
			columnData.Add("EPPQUN", ((double)(__paramEPPQUN)));
			columnData.Add("EPQUN", ((double)(__paramEPQUN)));
			columnData.Add("EPPQPAY", ((double)(__paramEPPQPAY)));
			columnData.Add("EPQPAY", ((double)(__paramEPQPAY)));
			columnData.Add("EPPMUN", ((double)(__paramEPPMUN)));
			columnData.Add("EPMUN", ((double)(__paramEPMUN)));
			columnData.Add("EPPMPAY", ((double)(__paramEPPMPAY)));
			columnData.Add("EPMPAY", ((double)(__paramEPMPAY)));
			// Holds both the new and the original values under their parameter names. The where
			// text passed below names the __paramOriginal_ keys literally, so a key here and its
			// name in that text must stay spelled alike.
			global::System.Collections.Hashtable whereClauseArgs = new global::System.Collections.Hashtable();
			whereClauseArgs.Add("__paramEPEMPID", __paramEPEMPID);
			whereClauseArgs.Add("__paramOriginal_EPEMPID", __paramOriginal_EPEMPID);
			whereClauseArgs.Add("__paramEPPTYPE", __paramEPPTYPE);
			whereClauseArgs.Add("__paramOriginal_EPPTYPE", __paramOriginal_EPPTYPE);
			whereClauseArgs.Add("__paramEPPAYID", __paramEPPAYID);
			whereClauseArgs.Add("__paramOriginal_EPPAYID", __paramOriginal_EPPAYID);
			whereClauseArgs.Add("__paramEPCALC", __paramEPCALC);
			whereClauseArgs.Add("__paramOriginal_EPCALC", __paramOriginal_EPCALC);
			whereClauseArgs.Add("__paramEPAMT", __paramEPAMT);
			whereClauseArgs.Add("__paramOriginal_EPAMT", __paramOriginal_EPAMT);
			whereClauseArgs.Add("__paramEPFID", __paramEPFID);
			whereClauseArgs.Add("__paramOriginal_EPFID", __paramOriginal_EPFID);
			whereClauseArgs.Add("__paramEPAUTO", __paramEPAUTO);
			whereClauseArgs.Add("__paramOriginal_EPAUTO", __paramOriginal_EPAUTO);
			whereClauseArgs.Add("__paramEPFREQ", __paramEPFREQ);
			whereClauseArgs.Add("__paramOriginal_EPFREQ", __paramOriginal_EPFREQ);
			whereClauseArgs.Add("__paramEPLIMIT", __paramEPLIMIT);
			whereClauseArgs.Add("__paramOriginal_EPLIMIT", __paramOriginal_EPLIMIT);
			whereClauseArgs.Add("__paramEPPER", __paramEPPER);
			whereClauseArgs.Add("__paramOriginal_EPPER", __paramOriginal_EPPER);
			whereClauseArgs.Add("__paramEPSEQ", __paramEPSEQ);
			whereClauseArgs.Add("__paramOriginal_EPSEQ", __paramOriginal_EPSEQ);
			whereClauseArgs.Add("__paramEPPYUN", __paramEPPYUN);
			whereClauseArgs.Add("__paramOriginal_EPPYUN", __paramOriginal_EPPYUN);
			whereClauseArgs.Add("__paramEPYUN", __paramEPYUN);
			whereClauseArgs.Add("__paramOriginal_EPYUN", __paramOriginal_EPYUN);
			whereClauseArgs.Add("__paramEPPYPAY", __paramEPPYPAY);
			whereClauseArgs.Add("__paramOriginal_EPPYPAY", __paramOriginal_EPPYPAY);
			whereClauseArgs.Add("__paramEPYPAY", __paramEPYPAY);
			whereClauseArgs.Add("__paramOriginal_EPYPAY", __paramOriginal_EPYPAY);
			whereClauseArgs.Add("__paramEPPQUN", __paramEPPQUN);
			whereClauseArgs.Add("__paramOriginal_EPPQUN", __paramOriginal_EPPQUN);
			whereClauseArgs.Add("__paramEPQUN", __paramEPQUN);
			whereClauseArgs.Add("__paramOriginal_EPQUN", __paramOriginal_EPQUN);
			whereClauseArgs.Add("__paramEPPQPAY", __paramEPPQPAY);
			whereClauseArgs.Add("__paramOriginal_EPPQPAY", __paramOriginal_EPPQPAY);
			whereClauseArgs.Add("__paramEPQPAY", __paramEPQPAY);
			whereClauseArgs.Add("__paramOriginal_EPQPAY", __paramOriginal_EPQPAY);
			whereClauseArgs.Add("__paramEPPMUN", __paramEPPMUN);
			whereClauseArgs.Add("__paramOriginal_EPPMUN", __paramOriginal_EPPMUN);
			whereClauseArgs.Add("__paramEPMUN", __paramEPMUN);
			whereClauseArgs.Add("__paramOriginal_EPMUN", __paramOriginal_EPMUN);
			whereClauseArgs.Add("__paramEPPMPAY", __paramEPPMPAY);
			whereClauseArgs.Add("__paramOriginal_EPPMPAY", __paramOriginal_EPPMPAY);
			whereClauseArgs.Add("__paramEPMPAY", __paramEPMPAY);
			whereClauseArgs.Add("__paramOriginal_EPMPAY", __paramOriginal_EPMPAY);
			// Empty holder. As with the insert, its column count after the call decides between
			// returning the table and returning null.
			global::System.Data.DataTable dataTable = new global::System.Data.DataTable();
			// The where text ANDs an equality test on all 23 columns against the originals, so a
			// row is changed only if it still holds exactly the values the caller read. If any one
			// column differs, nothing matches and nothing is written. The doubles are compared
			// exactly too: an EPAMT read as 1250.5 must still be 1250.5. If two rows hold
			// identical values in all 23 columns, both match and both are updated. Unlike the
			// insert, this call uses QueryType.SQLStatement.
			dbconnection.ExecuteNonQuery("PRM_MASTER_EMPLOYEE_PAY", " EPEMPID = __paramOriginal_EPEMPID   AND   EPPTYPE = __paramOriginal_EPPTYPE   AN" +
					"D   EPPAYID = __paramOriginal_EPPAYID   AND   EPCALC = __paramOriginal_EPCALC" +
					"   AND   EPAMT = __paramOriginal_EPAMT   AND   EPFID = __paramOriginal_EPFID   AN" +
					"D   EPAUTO = __paramOriginal_EPAUTO   AND   EPFREQ = __paramOriginal_EPFREQ   AN" +
					"D   EPLIMIT = __paramOriginal_EPLIMIT   AND   EPPER = __paramOriginal_EPPER   A" +
					"ND   EPSEQ = __paramOriginal_EPSEQ   AND   EPPYUN = __paramOriginal_EPPYUN   AND" +
					"   EPYUN = __paramOriginal_EPYUN   AND   EPPYPAY = __paramOriginal_EPPYPAY   AND " +
					"  EPYPAY = __paramOriginal_EPYPAY   AND   EPPQUN = __paramOriginal_EPPQUN   AND   EP" +
					"QUN = __paramOriginal_EPQUN   AND   EPPQPAY = __paramOriginal_EPPQPAY   AND   EPQP" +
					"AY = __paramOriginal_EPQPAY   AND   EPPMUN = __paramOriginal_EPPMUN   AND   EPMUN =" +
					" __paramOriginal_EPMUN   AND   EPPMPAY = __paramOriginal_EPPMPAY   AND   EPMPAY = __" +
					"paramOriginal_EPMPAY ", whereClauseArgs, columnData, global::Sage.Data.CRE.QueryType.SQLStatement, dataTable, out recordsaffected);
			// Same rule as the insert: a table with columns is returned, otherwise null. The
			// update's outcome is read from recordsaffected.
			if ((dataTable.Columns.Count > 0)) {
				return dataTable;
			}
			else {
				return null;
			}
		}
		
		/// <summary>
		/// The alias information maps each of the 23 columns to itself on this one table. The
		/// columns attribute below repeats the same set, and the scan in this method requests
		/// exactly those columns by name.
		/// </summary>
		[global::Sage.Data.CRE.StoredProcedureAliasInformationAttribute(new string[] {
				"EPEMPID",
				"EPPTYPE",
				"EPPAYID",
				"EPCALC",
				"EPAMT",
				"EPFID",
				"EPAUTO",
				"EPFREQ",
				"EPLIMIT",
				"EPPER",
				"EPSEQ",
				"EPPYUN",
				"EPYUN",
				"EPPYPAY",
				"EPYPAY",
				"EPPQUN",
				"EPQUN",
				"EPPQPAY",
				"EPQPAY",
				"EPPMUN",
				"EPMUN",
				"EPPMPAY",
				"EPMPAY"}, new string[] {
				"EPEMPID",
				"EPPTYPE",
				"EPPAYID",
				"EPCALC",
				"EPAMT",
				"EPFID",
				"EPAUTO",
				"EPFREQ",
				"EPLIMIT",
				"EPPER",
				"EPSEQ",
				"EPPYUN",
				"EPYUN",
				"EPPYPAY",
				"EPYPAY",
				"EPPQUN",
				"EPQUN",
				"EPPQPAY",
				"EPQPAY",
				"EPPMUN",
				"EPMUN",
				"EPPMPAY",
				"EPMPAY"}, new string[] {
				"PRM_MASTER_EMPLOYEE_PAY"}, new string[] {
				"PRM_MASTER_EMPLOYEE_PAY"})]
		[global::Sage.Data.CRE.StoredProcedureTableNameAttribute("PRM_MASTER_EMPLOYEE_PAY")]
		[global::Sage.Data.CRE.StoredProcedureCallAttribute("call tspath://shared/Sage.Data.CRE.Payroll.StoredProcedures.dll;Sage.Data.CRE.Payroll.StoredP" +
			"rocedures;spEmployeePaysTableStructure ")]
		[global::Sage.Data.CRE.StoredProcedureColumnsAttribute(new string[] {
				"EPEMPID",
				"EPPTYPE",
				"EPPAYID",
				"EPCALC",
				"EPAMT",
				"EPFID",
				"EPAUTO",
				"EPFREQ",
				"EPLIMIT",
				"EPPER",
				"EPSEQ",
				"EPPYUN",
				"EPYUN",
				"EPPYPAY",
				"EPYPAY",
				"EPPQUN",
				"EPQUN",
				"EPPQPAY",
				"EPQPAY",
				"EPPMUN",
				"EPMUN",
				"EPPMPAY",
				"EPMPAY"})]
		[global::Sage.Data.CRE.StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spEmployeePaysTableStructure () AS SELECT EPEMPID, EPPTYPE, EPPAYI" +
			"D, EPCALC, EPAMT, EPFID, EPAUTO, EPFREQ, EPLIMIT, EPPER, EPSEQ, EPPYUN, EPYUN, EP" +
			"PYPAY, EPYPAY, EPPQUN, EPQUN, EPPQPAY, EPQPAY, EPPMUN, EPMUN, EPPMPAY, EPMPAY FRO" +
			"M PRM_MASTER_EMPLOYEE_PAY WHERE _RNF_=-1,-1")]
		public static global::System.Data.DataSet spEmployeePaysTableStructure(global::Sage.Data.CRE.IDataBridge dbconnection, out int recordsaffected) {
			// A null bridge throws before the DataSet or the column list is created.
			if ((dbconnection == null)) {
				throw new global::Sage.Data.CRE.StoredProcedureException("Bad Connection");
			}
			// The scan's table becomes Tables[0] of this DataSet, which is what the caller
			// receives.
			global::System.Data.DataSet resultsetDataSet = new global::System.Data.DataSet();
			// Lists the 23 columns to return, in the same order as the SELECT list in the recorded
			// query. StringCollection keeps insertion order.
			global::System.Collections.Specialized.StringCollection returnColumns = new global::System.Collections.Specialized.StringCollection();
			returnColumns.Add("EPEMPID");
			returnColumns.Add("EPPTYPE");
			returnColumns.Add("EPPAYID");
			returnColumns.Add("EPCALC");
			returnColumns.Add("EPAMT");
			returnColumns.Add("EPFID");
			returnColumns.Add("EPAUTO");
			returnColumns.Add("EPFREQ");
			returnColumns.Add("EPLIMIT");
			returnColumns.Add("EPPER");
			returnColumns.Add("EPSEQ");
			returnColumns.Add("EPPYUN");
			returnColumns.Add("EPYUN");
			returnColumns.Add("EPPYPAY");
			returnColumns.Add("EPYPAY");
			returnColumns.Add("EPPQUN");
			returnColumns.Add("EPQUN");
			returnColumns.Add("EPPQPAY");
			returnColumns.Add("EPQPAY");
			returnColumns.Add("EPPMUN");
			returnColumns.Add("EPMUN");
			returnColumns.Add("EPPMPAY");
			returnColumns.Add("EPMPAY");
			// No arguments are supplied, because the where text below contains no parameter names.
			global::System.Collections.Hashtable whereClauseArgs = new global::System.Collections.Hashtable();
			// An empty sort map means no ordering is requested from the scan.
			global::System.Collections.Hashtable sortColumns = new global::System.Collections.Hashtable();
			// An empty column-data map, since a scan writes no values.
			global::System.Collections.Hashtable columnData = new global::System.Collections.Hashtable();
			// Stays zero if the scan returns null, because only the branch below assigns a count.
			recordsaffected = 0;
			global::System.Data.DataTable dataTable = null;
			// Passes the same _RNF_ filter text as the recorded SELECT, verbatim and with no
			// parameters. LockAction.None is given for the lock argument, and an empty string for
			// the last one.
			dataTable = dbconnection.ExecuteScan("PRM_MASTER_EMPLOYEE_PAY", " _RNF_ = -1,-1 ", whereClauseArgs, sortColumns, returnColumns, columnData, global::Sage.Data.CRE.LockAction.None, "");
			// The table is added to the DataSet before the null test below runs.
			resultsetDataSet.Tables.Add(dataTable);
			// The count is set only when the scan returned a table.
			if ((dataTable != null)) {
				// An empty Sort string leaves the default view unsorted, so it shows rows in the
				// order the scan returned them.
				resultsetDataSet.Tables[0].DefaultView.Sort = "";
				// recordsaffected becomes the number of rows read, for example 0 if the filter
				// matched nothing.
				recordsaffected = resultsetDataSet.Tables[0].Rows.Count;
			}
			// The DataSet itself is returned, never null, and holds whatever table the scan
			// produced.
			return resultsetDataSet;
		}
		
		/// <summary>
		/// Paramterized query to get the count for employee and paid <br />
		/// </summary>
		[global::Sage.Data.CRE.StoredProcedureTableNameAttribute("PRM_MASTER_EMPLOYEE_PAY")]
		[global::Sage.Data.CRE.StoredProcedureColumnsAttribute(new string[] {
				"EPPAYID"})]
		[global::Sage.Data.CRE.StoredProcedureCallAttribute("call tspath://shared/Sage.Data.CRE.Payroll.StoredProcedures.dll;Sage.Data.CRE.Payroll.StoredP" +
			"rocedures;spEmployeePayCountForEmployeeAndPayId [!String:employeeID:Default:@emp" +
			"loyeeID], [!String:payID:Default:@payID]")]
		[global::Sage.Data.CRE.StoredProcedureAliasInformationAttribute(new string[] {
				"EPPAYID"}, new string[] {
				"EPPAYID"}, new string[] {
				"PRM_MASTER_EMPLOYEE_PAY"}, new string[] {
				"PRM_MASTER_EMPLOYEE_PAY"})]
		[global::Sage.Data.CRE.StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spEmployeePayCountForEmployeeAndPayId (@employeeID System.String" +
			", @payID System.String) AS SELECT COUNT(EPPAYID) FROM PRM_MASTER_EMPLOYEE_PAY WH" +
			"ERE EPEMPID=@employeeID and EPPAYID=@payID")]
		public static global::System.Data.DataSet spEmployeePayCountForEmployeeAndPayId(string __paramemployeeID, string __parampayID, global::Sage.Data.CRE.IDataBridge dbconnection, out int recordsaffected) {
			// Looks up rows that match both an employee ID and a pay ID. The scan fetches EPPAYID
			// for each match, recordsaffected takes the matched row count, and then
			// Aggregates.COUNT is applied to the DataSet before it is returned. A null bridge
			// throws here first.
			if ((dbconnection == null)) {
				throw new global::Sage.Data.CRE.StoredProcedureException("Bad Connection");
			}
			// Wraps the scan result so it can be passed to the aggregate call and then returned.
			global::System.Data.DataSet resultsetDataSet = new global::System.Data.DataSet();
			global::System.Collections.Specialized.StringCollection returnColumns = new global::System.Collections.Specialized.StringCollection();
			// Only EPPAYID is requested, the column that COUNT(EPPAYID) counts in the recorded
			// query.
			returnColumns.Add("EPPAYID");
			// Argument values keyed by the parameter names that the where text below refers to.
			global::System.Collections.Hashtable whereClauseArgs = new global::System.Collections.Hashtable();
			// This key must stay spelled exactly as __paramemployeeID appears in the where text.
			whereClauseArgs.Add("__paramemployeeID", __paramemployeeID);
			// Likewise, this key must match __parampayID in the where text.
			whereClauseArgs.Add("__parampayID", __parampayID);
			// No sort order is requested.
			global::System.Collections.Hashtable sortColumns = new global::System.Collections.Hashtable();
			// Empty, because the scan writes nothing.
			global::System.Collections.Hashtable columnData = new global::System.Collections.Hashtable();
			// Remains zero if the scan returns null.
			recordsaffected = 0;
			global::System.Data.DataTable dataTable = null;
			// Both equality tests must hold, so a row is returned only when EPEMPID and EPPAYID
			// both match. For example, an employee with two rows for one pay ID and one row for
			// another yields two rows when the first pay ID is given.
			dataTable = dbconnection.ExecuteScan("PRM_MASTER_EMPLOYEE_PAY", " EPEMPID = __paramemployeeID   AND   EPPAYID = __parampayID ", whereClauseArgs, sortColumns, returnColumns, columnData, global::Sage.Data.CRE.LockAction.None, "");
			// The table is added before the null test, as in the structure scan.
			resultsetDataSet.Tables.Add(dataTable);
			// The count is assigned only when the scan produced a table.
			if ((dataTable != null)) {
				// An empty Sort keeps the scan's row order in the default view.
				resultsetDataSet.Tables[0].DefaultView.Sort = "";
				// Taken before the aggregate call, so this is the number of matching rows read: 2
				// in the example above, whatever the aggregate later leaves in the DataSet.
				recordsaffected = resultsetDataSet.Tables[0].Rows.Count;
			}
			// Called after recordsaffected is set, and its return value is not used. Any effect
			// reaches the caller only through changes it makes to resultsetDataSet.
			global::Sage.LiveCode.CodeSpace.Aggregates.COUNT(resultsetDataSet);
			// Returns the same DataSet instance that was passed to the aggregate call.
			return resultsetDataSet;
		}
	}
}
#pragma warning restore 1591
