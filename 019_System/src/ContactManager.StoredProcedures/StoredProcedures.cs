/*
 * Reads payroll setup rows and employee pay rows through an IDataBridge and returns each result as
 * a DataSet that holds one table. Every method follows the same steps: it rejects a null bridge,
 * lists the columns to read, puts any key values into a parameter Hashtable, and calls ExecuteScan
 * with the table name, a filter string and an ordering column. It then adds the returned table to
 * a new DataSet and reports its row count through recordsaffected. The attributes above each
 * method restate the same query as SQL, so a change to a method body should be mirrored in its
 * attributes.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Specialized;
using Sage.Data.CRE;
using Sage.Data.CRE;
using Sage.LiveCode.CodeSpace;

namespace Sage.Data.CRE.Payroll
{
	public partial class StoredProcedures
	{
		[StoredProcedureColumns(new string[] {"PPAYID","PDESC","PTYPE","PIO","PSAL","PUNITS","PWAOT","PEIHRS","PORD","PSUP","PYTD","PPDESC","PDGL","PDJC","PDEQ","PDBL","PDRACCT","PCRACCT","PCAT","PCALC","PFACTOR","PREGID","PAMT","PFID","PEX11","PEX12","PEX13","PEX21","PEX22","PEX23","PEX31","PEX32","PEX33","PEX11E","PEX12E","PEX13E","PEX21E","PEX22E","PEX23E","PEX31E","PEX32E","PEX33E"})]
		[StoredProcedureAliasInformation(new string[] {"PPAYID","PDESC","PTYPE","PIO","PSAL","PUNITS","PWAOT","PEIHRS","PORD","PSUP","PYTD","PPDESC","PDGL","PDJC","PDEQ","PDBL","PDRACCT","PCRACCT","PCAT","PCALC","PFACTOR","PREGID","PAMT","PFID","PEX11","PEX12","PEX13","PEX21","PEX22","PEX23","PEX31","PEX32","PEX33","PEX11E","PEX12E","PEX13E","PEX21E","PEX22E","PEX23E","PEX31E","PEX32E","PEX33E"}, new string[] {"PPAYID","PDESC","PTYPE","PIO","PSAL","PUNITS","PWAOT","PEIHRS","PORD","PSUP","PYTD","PPDESC","PDGL","PDJC","PDEQ","PDBL","PDRACCT","PCRACCT","PCAT","PCALC","PFACTOR","PREGID","PAMT","PFID","PEX11","PEX12","PEX13","PEX21","PEX22","PEX23","PEX31","PEX32","PEX33","PEX11E","PEX12E","PEX13E","PEX21E","PEX22E","PEX23E","PEX31E","PEX32E","PEX33E"}, new string[] {"PRS_SYSTEM_PAY"}, new string[] {"PRS_SYSTEM_PAY"})]
		[StoredProcedureOriginalQueryAttribute(@"CREATE PROCEDURE spGetPayByPayID (@payID System.String) AS SELECT PPAYID, PDESC, PTYPE, PIO, PSAL, PUNITS, PWAOT, PEIHRS, PORD, PSUP, PYTD, PPDESC, PDGL, PDJC, PDEQ, PDBL, PDRACCT, PCRACCT, PCAT, PCALC, PFACTOR, PREGID, PAMT, PFID, PEX11, PEX12, PEX13, PEX21, PEX22, PEX23, PEX31, PEX32, PEX33, PEX11E, PEX12E, PEX13E, PEX21E, PEX22E, PEX23E, PEX31E, PEX32E, PEX33E FROM PRS_SYSTEM_PAY WHERE PPAYID=@payID")]
		[StoredProcedureTableName("PRS_SYSTEM_PAY")]
		[StoredProcedureCall(@"call tspath://shared/Sage.Data.CRE.Payroll.StoredProcedures.dll;Sage.Data.CRE.Payroll.StoredProcedures;spGetPayByPayID [!String:payID:Default:@payID]")]
		public static DataSet spGetPayByPayID(string __parampayID, IDataBridge dbconnection, out int recordsaffected)
		{
			// The bridge is checked before anything is built, so a null bridge raises
			// StoredProcedureException rather than a NullReferenceException from the ExecuteScan
			// call further down.
			if (dbconnection == null)
			{
				throw new StoredProcedureException("Bad Connection");

			}
			// A new DataSet is made on each call, and the scanned table becomes its only table,
			// which is why the lines below address it as Tables[0].
			DataSet Payds = new DataSet();
			// These names decide which columns ExecuteScan is asked for, in the same order as the
			// attribute lists; add or remove a column in both places together.
			StringCollection columns = new StringCollection();
				columns.Add("PPAYID");
				columns.Add("PDESC");
				columns.Add("PTYPE");
				columns.Add("PIO");
				columns.Add("PSAL");
				columns.Add("PUNITS");
				columns.Add("PWAOT");
				columns.Add("PEIHRS");
				columns.Add("PORD");
				columns.Add("PSUP");
				columns.Add("PYTD");
				columns.Add("PPDESC");
				columns.Add("PDGL");
				columns.Add("PDJC");
				columns.Add("PDEQ");
				columns.Add("PDBL");
				columns.Add("PDRACCT");
				columns.Add("PCRACCT");
				columns.Add("PCAT");
				columns.Add("PCALC");
				columns.Add("PFACTOR");
				columns.Add("PREGID");
				columns.Add("PAMT");
				columns.Add("PFID");
				columns.Add("PEX11");
				columns.Add("PEX12");
				columns.Add("PEX13");
				columns.Add("PEX21");
				columns.Add("PEX22");
				columns.Add("PEX23");
				columns.Add("PEX31");
				columns.Add("PEX32");
				columns.Add("PEX33");
				columns.Add("PEX11E");
				columns.Add("PEX12E");
				columns.Add("PEX13E");
				columns.Add("PEX21E");
				columns.Add("PEX22E");
				columns.Add("PEX23E");
				columns.Add("PEX31E");
				columns.Add("PEX32E");
				columns.Add("PEX33E");
			Hashtable parameters = new Hashtable();
			// The key is spelled exactly like the token inside the filter text " PPAYID =
			// __parampayID " passed to ExecuteScan, so renaming one without the other breaks the
			// match. Hashtable accepts a null value, so a null payID is not stopped here.
			parameters.Add("__parampayID", __parampayID);

			// Both tables are passed empty to ExecuteScan, here and in every other method of this
			// class.
			Hashtable Includeparameters = new Hashtable();
			Hashtable OrderByparameters = new Hashtable();
			// The out value starts at 0 and is replaced by the row count only inside the non-null
			// branch below.
			recordsaffected = 0;
			System.Data.DataTable dtPayds = null;
				// The empty last argument goes with the attribute query having no ORDER BY; the
				// list methods pass their sort column in this position.
				dtPayds = dbconnection.ExecuteScan("PRS_SYSTEM_PAY", " PPAYID = __parampayID ", parameters, Includeparameters, columns, OrderByparameters, LockAction.None, "");
			// The table is added before the null check, so Tables[0] in the branch below is this
			// same table.
			Payds.Tables.Add(dtPayds);
			if (dtPayds != null)
			{
				// An empty Sort clears any sort on the default view. DefaultView.Sort changes only
				// the order seen through the view, not the order of Rows, so code that reads Rows
				// directly sees the order ExecuteScan returned.
				Payds.Tables[0].DefaultView.Sort = "";
				// The count comes from the returned table, for example 0 when no row has the
				// requested PPAYID.
				recordsaffected = Payds.Tables[0].Rows.Count;
			}
			return Payds;


		}
		/// <summary>
		/// Lists every row of PRS_SYSTEM_DEDUCTION with only its ID, description and type, ordered
		/// by MDDEDID as the attribute query's ORDER BY asks. It takes no key, so the parameter
		/// Hashtable stays empty.
		/// </summary>
		[StoredProcedureColumns(new string[] {"MDDEDID","MDDESC","MDTYPE"})]
		[StoredProcedureAliasInformation(new string[] {"MDDEDID","MDDESC","MDTYPE"}, new string[] {"MDDEDID","MDDESC","MDTYPE"}, new string[] {"PRS_SYSTEM_DEDUCTION"}, new string[] {"PRS_SYSTEM_DEDUCTION"})]
		[StoredProcedureOriginalQueryAttribute(@"CREATE PROCEDURE spGetDeductionIDList() AS SELECT MDDEDID, MDDESC, MDTYPE FROM PRS_SYSTEM_DEDUCTION ORDER BY MDDEDID")]
		[StoredProcedureTableName("PRS_SYSTEM_DEDUCTION")]
		[StoredProcedureCall("call tspath://shared/Sage.Data.CRE.Payroll.StoredProcedures.dll;Sage.Data.CRE.Payroll.StoredProcedures;spGetDeductionIDList ")]
		public static DataSet spGetDeductionIDList(IDataBridge dbconnection, out int recordsaffected)
		{
			if (dbconnection == null)
			{
				throw new StoredProcedureException("Bad Connection");

			}
			DataSet DeductionIDds = new DataSet();
			StringCollection columns = new StringCollection();
				columns.Add("MDDEDID");
				columns.Add("MDDESC");
				columns.Add("MDTYPE");
			// Left empty because the filter passed to ExecuteScan is an empty string and names no
			// parameter token.
			Hashtable parameters = new Hashtable();

			Hashtable Includeparameters = new Hashtable();
			Hashtable OrderByparameters = new Hashtable();
			recordsaffected = 0;
			System.Data.DataTable dtDeductionIDds = null;
			
				// An empty filter selects all rows. MDDEDID is passed as the final argument, the
				// same column the attribute query orders by.
				dtDeductionIDds = dbconnection.ExecuteScan("PRS_SYSTEM_DEDUCTION","", parameters, Includeparameters, columns, OrderByparameters, LockAction.None, "MDDEDID");
			DeductionIDds.Tables.Add(dtDeductionIDds);
			if (dtDeductionIDds != null)
			{
				// The default view is also sorted by MDDEDID, so a caller that binds to
				// DefaultView sees ID order. Rows keeps whatever order ExecuteScan produced.
				DeductionIDds.Tables[0].DefaultView.Sort = "MDDEDID";
				// For example, three deductions give recordsaffected 3 and a view of three rows in
				// MDDEDID order.
				recordsaffected = DeductionIDds.Tables[0].Rows.Count;
			}
			return DeductionIDds;


		}
		/// <summary>
		/// Fetches PRS_SYSTEM_DEDUCTION rows whose MDDEDID equals the given value, with the 29
		/// listed columns. It follows the same steps as spGetPayByPayID, but against the deduction
		/// table.
		/// </summary>
		[StoredProcedureColumns(new string[] {"MDDEDID","MDDESC","MDINOUT","MDTYPE","MDYTD","MDPDESC","MDCRACT","MDCALC","MDAMT","MDFID","MDEX11","MDEX12","MDEX13","MDEX21","MDEX22","MDEX23","MDEX31","MDEX32","MDEX33","MDEX11E","MDEX12E","MDEX13E","MDEX21E","MDEX22E","MDEX23E","MDEX31E","MDEX32E","MDEX33E","MDEXWC"})]
		[StoredProcedureOriginalQueryAttribute(@"CREATE PROCEDURE spGetDeductionByDeductionID (@deductionID System.String) AS SELECT MDDEDID, MDDESC, MDINOUT, MDTYPE, MDYTD, MDPDESC, MDCRACT, MDCALC, MDAMT, MDFID, MDEX11, MDEX12, MDEX13, MDEX21, MDEX22, MDEX23, MDEX31, MDEX32, MDEX33, MDEX11E, MDEX12E, MDEX13E, MDEX21E, MDEX22E, MDEX23E, MDEX31E, MDEX32E, MDEX33E, MDEXWC FROM PRS_SYSTEM_DEDUCTION WHERE MDDEDID=@deductionID")]
		[StoredProcedureTableName("PRS_SYSTEM_DEDUCTION")]
		[StoredProcedureCall("call tspath://shared/Sage.Data.CRE.Payroll.StoredProcedures.dll;Sage.Data.CRE.Payroll.StoredProcedures;spGetDeductionByDeductionID [!String:deductionID:Default:@deductionID]")]
		[StoredProcedureAliasInformation(new string[] {"MDDEDID","MDDESC","MDINOUT","MDTYPE","MDYTD","MDPDESC","MDCRACT","MDCALC","MDAMT","MDFID","MDEX11","MDEX12","MDEX13","MDEX21","MDEX22","MDEX23","MDEX31","MDEX32","MDEX33","MDEX11E","MDEX12E","MDEX13E","MDEX21E","MDEX22E","MDEX23E","MDEX31E","MDEX32E","MDEX33E","MDEXWC"}, new string[] {"MDDEDID","MDDESC","MDINOUT","MDTYPE","MDYTD","MDPDESC","MDCRACT","MDCALC","MDAMT","MDFID","MDEX11","MDEX12","MDEX13","MDEX21","MDEX22","MDEX23","MDEX31","MDEX32","MDEX33","MDEX11E","MDEX12E","MDEX13E","MDEX21E","MDEX22E","MDEX23E","MDEX31E","MDEX32E","MDEX33E","MDEXWC"}, new string[] {"PRS_SYSTEM_DEDUCTION"}, new string[] {"PRS_SYSTEM_DEDUCTION"})]
		public static DataSet spGetDeductionByDeductionID(string __paramdeductionID, IDataBridge dbconnection, out int recordsaffected)
		{
			if (dbconnection == null)
			{
				throw new StoredProcedureException("Bad Connection");

			}
			DataSet DeductionByIDds = new DataSet();
			// MDDEDID, the lookup key, is itself among the requested columns, so each returned row
			// shows which ID it matched.
			StringCollection columns = new StringCollection();
				columns.Add("MDDEDID");
				columns.Add("MDDESC");
				columns.Add("MDINOUT");
				columns.Add("MDTYPE");
				columns.Add("MDYTD");
				columns.Add("MDPDESC");
				columns.Add("MDCRACT");
				columns.Add("MDCALC");
				columns.Add("MDAMT");
				columns.Add("MDFID");
				columns.Add("MDEX11");
				columns.Add("MDEX12");
				columns.Add("MDEX13");
				columns.Add("MDEX21");
				columns.Add("MDEX22");
				columns.Add("MDEX23");
				columns.Add("MDEX31");
				columns.Add("MDEX32");
				columns.Add("MDEX33");
				columns.Add("MDEX11E");
				columns.Add("MDEX12E");
				columns.Add("MDEX13E");
				columns.Add("MDEX21E");
				columns.Add("MDEX22E");
				columns.Add("MDEX23E");
				columns.Add("MDEX31E");
				columns.Add("MDEX32E");
				columns.Add("MDEX33E");
				columns.Add("MDEXWC");
			Hashtable parameters = new Hashtable();
			// The key must match the token in the filter " MDDEDID = __paramdeductionID " below.
			parameters.Add("__paramdeductionID", __paramdeductionID);

			Hashtable Includeparameters = new Hashtable();
			Hashtable OrderByparameters = new Hashtable();
			recordsaffected = 0;
			System.Data.DataTable dtDeductionByIDds = null;
				// No ordering column is passed and the view sort is cleared, so rows keep the
				// order ExecuteScan gives them.
				dtDeductionByIDds = dbconnection.ExecuteScan("PRS_SYSTEM_DEDUCTION", " MDDEDID = __paramdeductionID ", parameters, Includeparameters, columns, OrderByparameters, LockAction.None, "");
			DeductionByIDds.Tables.Add(dtDeductionByIDds);
			if (dtDeductionByIDds != null)
			{
				DeductionByIDds.Tables[0].DefaultView.Sort = "";
				recordsaffected = DeductionByIDds.Tables[0].Rows.Count;
			}
			return DeductionByIDds;


		}
		/// <summary>
		/// Lists fringe IDs and descriptions from PRS_SYSTEM_FRINGE ordered by FFRGID, with the
		/// same no-key, empty-filter steps as spGetDeductionIDList.
		/// </summary>
		[StoredProcedureColumns(new string[] {"FFRGID","FDESC"})]
		[StoredProcedureAliasInformation(new string[] {"FFRGID","FDESC"}, new string[] {"FFRGID","FDESC"}, new string[] {"PRS_SYSTEM_FRINGE"}, new string[] {"PRS_SYSTEM_FRINGE"})]
		[StoredProcedureOriginalQueryAttribute(@"CREATE PROCEDURE spGetFringeIDList () AS SELECT FFRGID, FDESC FROM PRS_SYSTEM_FRINGE ORDER BY FFRGID")]
		[StoredProcedureTableName("PRS_SYSTEM_FRINGE")]
		[StoredProcedureCall("call tspath://shared/Sage.Data.CRE.Payroll.StoredProcedures.dll;Sage.Data.CRE.Payroll.StoredProcedures;spGetFringeIDList ")]
		public static DataSet spGetFringeIDList(IDataBridge dbconnection, out int recordsaffected)
		{
			if (dbconnection == null)
			{
				throw new StoredProcedureException("Bad Connection");

			}
			DataSet FringeIDList = new DataSet();
			StringCollection columns = new StringCollection();
				columns.Add("FFRGID");
				columns.Add("FDESC");
			Hashtable parameters = new Hashtable();

			Hashtable Includeparameters = new Hashtable();
			Hashtable OrderByparameters = new Hashtable();
			recordsaffected = 0;
			System.Data.DataTable dtFringeIDList = null;
			
				// FFRGID is both the ordering argument here and the view sort below; change them
				// together with the attribute query's ORDER BY.
				dtFringeIDList = dbconnection.ExecuteScan("PRS_SYSTEM_FRINGE","", parameters, Includeparameters, columns, OrderByparameters, LockAction.None, "FFRGID");
			FringeIDList.Tables.Add(dtFringeIDList);
			if (dtFringeIDList != null)
			{
				FringeIDList.Tables[0].DefaultView.Sort = "FFRGID";
				// The count is the number of fringe rows in the whole table, because no filter
				// narrows the scan.
				recordsaffected = FringeIDList.Tables[0].Rows.Count;
			}
			return FringeIDList;


		}
		/// <summary>
		/// Fetches PRS_SYSTEM_FRINGE rows whose FFRGID equals the given value, with the 21 listed
		/// columns, using the same single-key lookup steps as spGetPayByPayID.
		/// </summary>
		[StoredProcedureColumns(new string[] {"FFRGID","FDESC","FPDESC","FDGL","FDJC","FDEQ","FDBL","FYTD","FAUTO","FCERT","FRATES","FTFB","FCRACCT","FDRACCT","FPHASE","FCAT","FCOST","FCALC","FAMT","FFID","FLIMIT"})]
		[StoredProcedureAliasInformation(new string[] {"FFRGID","FDESC","FPDESC","FDGL","FDJC","FDEQ","FDBL","FYTD","FAUTO","FCERT","FRATES","FTFB","FCRACCT","FDRACCT","FPHASE","FCAT","FCOST","FCALC","FAMT","FFID","FLIMIT"}, new string[] {"FFRGID","FDESC","FPDESC","FDGL","FDJC","FDEQ","FDBL","FYTD","FAUTO","FCERT","FRATES","FTFB","FCRACCT","FDRACCT","FPHASE","FCAT","FCOST","FCALC","FAMT","FFID","FLIMIT"}, new string[] {"PRS_SYSTEM_FRINGE"}, new string[] {"PRS_SYSTEM_FRINGE"})]
		[StoredProcedureOriginalQueryAttribute(@"CREATE PROCEDURE spGetFringeByFringeID (@fringeID System.String) AS SELECT FFRGID, FDESC, FPDESC, FDGL, FDJC, FDEQ, FDBL, FYTD, FAUTO, FCERT, FRATES, FTFB, FCRACCT, FDRACCT, FPHASE, FCAT, FCOST, FCALC, FAMT, FFID, FLIMIT FROM PRS_SYSTEM_FRINGE WHERE FFRGID=@fringeID")]
		[StoredProcedureTableName("PRS_SYSTEM_FRINGE")]
		[StoredProcedureCall("call tspath://shared/Sage.Data.CRE.Payroll.StoredProcedures.dll;Sage.Data.CRE.Payroll.StoredProcedures;spGetFringeByFringeID [!String:fringeID:Default:@fringeID]")]
		public static DataSet spGetFringeByFringeID(string __paramfringeID, IDataBridge dbconnection, out int recordsaffected)
		{
			if (dbconnection == null)
			{
				throw new StoredProcedureException("Bad Connection");

			}
			DataSet FringeByIDds = new DataSet();
			StringCollection columns = new StringCollection();
				columns.Add("FFRGID");
				columns.Add("FDESC");
				columns.Add("FPDESC");
				columns.Add("FDGL");
				columns.Add("FDJC");
				columns.Add("FDEQ");
				columns.Add("FDBL");
				columns.Add("FYTD");
				columns.Add("FAUTO");
				columns.Add("FCERT");
				columns.Add("FRATES");
				columns.Add("FTFB");
				columns.Add("FCRACCT");
				columns.Add("FDRACCT");
				columns.Add("FPHASE");
				columns.Add("FCAT");
				columns.Add("FCOST");
				columns.Add("FCALC");
				columns.Add("FAMT");
				columns.Add("FFID");
				columns.Add("FLIMIT");
			Hashtable parameters = new Hashtable();
			// The key is spelled like the token in the filter " FFRGID = __paramfringeID " below.
			parameters.Add("__paramfringeID", __paramfringeID);

			Hashtable Includeparameters = new Hashtable();
			Hashtable OrderByparameters = new Hashtable();
			recordsaffected = 0;
			System.Data.DataTable dtFringeByIDds = null;
				// The empty last argument means no ordering column is named, which matches the
				// attribute query having no ORDER BY.
				dtFringeByIDds = dbconnection.ExecuteScan("PRS_SYSTEM_FRINGE", " FFRGID = __paramfringeID ", parameters, Includeparameters, columns, OrderByparameters, LockAction.None, "");
			FringeByIDds.Tables.Add(dtFringeByIDds);
			if (dtFringeByIDds != null)
			{
				FringeByIDds.Tables[0].DefaultView.Sort = "";
				recordsaffected = FringeByIDds.Tables[0].Rows.Count;
			}
			return FringeByIDds;


		}
		/// <summary>
		/// Lists pay groups as GROUP and GNAME from PRS_SYSTEM_PAY_GROUP, ordered by GROUP. The
		/// column name GROUP appears in the column list, the ordering argument, the view sort and
		/// the attribute query, and all four must agree.
		/// </summary>
		[StoredProcedureColumns(new string[] {"GROUP","GNAME"})]
		[StoredProcedureOriginalQueryAttribute(@"CREATE PROCEDURE spGetPayGroupList() AS SELECT GROUP, GNAME FROM PRS_SYSTEM_PAY_GROUP ORDER BY GROUP")]
		[StoredProcedureTableName("PRS_SYSTEM_PAY_GROUP")]
		[StoredProcedureCall("call tspath://shared/Sage.Data.CRE.Payroll.StoredProcedures.dll;Sage.Data.CRE.Payroll.StoredProcedures;spGetPayGroupList ")]
		[StoredProcedureAliasInformation(new string[] {"GROUP","GNAME"}, new string[] {"GROUP","GNAME"}, new string[] {"PRS_SYSTEM_PAY_GROUP"}, new string[] {"PRS_SYSTEM_PAY_GROUP"})]
		public static DataSet spGetPayGroupList(IDataBridge dbconnection, out int recordsaffected)
		{
			if (dbconnection == null)
			{
				throw new StoredProcedureException("Bad Connection");

			}
			DataSet PayGroupList = new DataSet();
			StringCollection columns = new StringCollection();
				columns.Add("GROUP");
				columns.Add("GNAME");
			Hashtable parameters = new Hashtable();

			Hashtable Includeparameters = new Hashtable();
			Hashtable OrderByparameters = new Hashtable();
			recordsaffected = 0;
			System.Data.DataTable dtPayGroupList = null;
			
				dtPayGroupList = dbconnection.ExecuteScan("PRS_SYSTEM_PAY_GROUP","", parameters, Includeparameters, columns, OrderByparameters, LockAction.None, "GROUP");
			PayGroupList.Tables.Add(dtPayGroupList);
			if (dtPayGroupList != null)
			{
				// Sorting the view by GROUP gives callers of DefaultView the same order the
				// attribute query's ORDER BY describes.
				PayGroupList.Tables[0].DefaultView.Sort = "GROUP";
				recordsaffected = PayGroupList.Tables[0].Rows.Count;
			}
			return PayGroupList;


		}
		/// <summary>
		/// Returns the TSSTAT and TSDESC values of the PRX_TAX_STATUS rows whose TSID equals the
		/// given value. TSID is used only in the filter and is not among the returned columns, so
		/// the result does not show which TSID it was read for.
		/// </summary>
		[StoredProcedureColumns(new string[] {"TSSTAT","TSDESC"})]
		[StoredProcedureTableName("PRX_TAX_STATUS")]
		[StoredProcedureCall("call tspath://shared/Sage.Data.CRE.Payroll.StoredProcedures.dll;Sage.Data.CRE.Payroll.StoredProcedures;spGetTaxStatusList [!String:TSID:Default:@TSID]")]
		[StoredProcedureOriginalQueryAttribute(@"CREATE PROCEDURE spGetTaxStatusList(@TSID System.String) AS SELECT TSSTAT, TSDESC FROM PRX_TAX_STATUS WHERE TSID=@TSID")]
		[StoredProcedureAliasInformation(new string[] {"TSSTAT","TSDESC"}, new string[] {"TSSTAT","TSDESC"}, new string[] {"PRX_TAX_STATUS"}, new string[] {"PRX_TAX_STATUS"})]
		public static DataSet spGetTaxStatusList(string __paramTSID, IDataBridge dbconnection, out int recordsaffected)
		{
			if (dbconnection == null)
			{
				throw new StoredProcedureException("Bad Connection");

			}
			DataSet dsStatusList = new DataSet();
			StringCollection columns = new StringCollection();
				columns.Add("TSSTAT");
				columns.Add("TSDESC");
			Hashtable parameters = new Hashtable();
			// The key is spelled like the token in the filter " TSID = __paramTSID " below.
			parameters.Add("__paramTSID", __paramTSID);

			Hashtable Includeparameters = new Hashtable();
			Hashtable OrderByparameters = new Hashtable();
			recordsaffected = 0;
			System.Data.DataTable dtStatusList = null;
				// No ordering column is passed, so the statuses come back in whatever order
				// ExecuteScan returns them.
				dtStatusList = dbconnection.ExecuteScan("PRX_TAX_STATUS", " TSID = __paramTSID ", parameters, Includeparameters, columns, OrderByparameters, LockAction.None, "");
			dsStatusList.Tables.Add(dtStatusList);
			if (dtStatusList != null)
			{
				dsStatusList.Tables[0].DefaultView.Sort = "";
				// For example, a TSID with four statuses gives recordsaffected 4 and four rows of
				// TSSTAT and TSDESC.
				recordsaffected = dsStatusList.Tables[0].Rows.Count;
			}
			return dsStatusList;


		}
		/// <summary>
		/// Counts the PRX_TAX_STATUS rows for one TSID. The attribute query is SELECT
		/// COUNT(TSSTAT), but the body scans the matching TSSTAT values as rows and then passes the
		/// DataSet to Aggregates.COUNT.
		/// </summary>
		[StoredProcedureColumns(new string[] {"TSSTAT"})]
		[StoredProcedureAliasInformation(new string[] {"TSSTAT"}, new string[] {"TSSTAT"}, new string[] {"PRX_TAX_STATUS"}, new string[] {"PRX_TAX_STATUS"})]
		[StoredProcedureOriginalQueryAttribute(@"CREATE PROCEDURE spGetTaxStatusCount(@TSID System.String) AS SELECT COUNT(TSSTAT) FROM PRX_TAX_STATUS WHERE TSID=@TSID")]
		[StoredProcedureTableName("PRX_TAX_STATUS")]
		[StoredProcedureCall("call tspath://shared/Sage.Data.CRE.Payroll.StoredProcedures.dll;Sage.Data.CRE.Payroll.StoredProcedures;spGetTaxStatusCount [!String:TSID:Default:@TSID]")]
		public static DataSet spGetTaxStatusCount(string __paramTSID, IDataBridge dbconnection, out int recordsaffected)
		{
			if (dbconnection == null)
			{
				throw new StoredProcedureException("Bad Connection");

			}
			DataSet dsStatusCount = new DataSet();
			StringCollection columns = new StringCollection();
				// Only TSSTAT is read, the column named inside COUNT() in the attribute query.
				columns.Add("TSSTAT");
			Hashtable parameters = new Hashtable();
			parameters.Add("__paramTSID", __paramTSID);

			Hashtable Includeparameters = new Hashtable();
			Hashtable OrderByparameters = new Hashtable();
			recordsaffected = 0;
			System.Data.DataTable dtStatusCount = null;
				dtStatusCount = dbconnection.ExecuteScan("PRX_TAX_STATUS", " TSID = __paramTSID ", parameters, Includeparameters, columns, OrderByparameters, LockAction.None, "");
			dsStatusCount.Tables.Add(dtStatusCount);
			if (dtStatusCount != null)
			{
				dsStatusCount.Tables[0].DefaultView.Sort = "";
				// This is the number of matching rows, taken before Aggregates.COUNT runs; four
				// statuses under one TSID give 4.
				recordsaffected = dsStatusCount.Tables[0].Rows.Count;
			}
			// The call receives the whole DataSet after the row count has been stored, and the set
			// is returned right after it. recordsaffected is not updated from anything this call
			// does.
			Aggregates.COUNT(dsStatusCount);
			return dsStatusCount;


		}
		/// <summary>
		/// Works like spGetTaxStatusCount but narrows the scan to rows that match both a TSID and a
		/// TSSTAT. For example, it returns 0 in recordsaffected when that status is not defined for
		/// that TSID.
		/// </summary>
		[StoredProcedureTableName("PRX_TAX_STATUS")]
		[StoredProcedureCall("call tspath://shared/Sage.Data.CRE.Payroll.StoredProcedures.dll;Sage.Data.CRE.Payroll.StoredProcedures;spGetTaxStatusCountByIdAndStatus [!String:TSID:Default:@TSID], [!String:TSSTAT:Default:@TSSTAT]")]
		[StoredProcedureColumns(new string[] {"TSSTAT"})]
		[StoredProcedureAliasInformation(new string[] {"TSSTAT"}, new string[] {"TSSTAT"}, new string[] {"PRX_TAX_STATUS"}, new string[] {"PRX_TAX_STATUS"})]
		[StoredProcedureOriginalQueryAttribute(@"CREATE PROCEDURE spGetTaxStatusCountByIdAndStatus(@TSID System.String, @TSSTAT System.String) AS SELECT COUNT(TSSTAT) FROM PRX_TAX_STATUS WHERE TSID=@TSID AND TSSTAT=@TSSTAT")]
		public static DataSet spGetTaxStatusCountByIdAndStatus(string __paramTSID, string __paramTSSTAT, IDataBridge dbconnection, out int recordsaffected)
		{
			if (dbconnection == null)
			{
				throw new StoredProcedureException("Bad Connection");

			}
			DataSet dsStatusCount = new DataSet();
			StringCollection columns = new StringCollection();
				columns.Add("TSSTAT");
			Hashtable parameters = new Hashtable();
			parameters.Add("__paramTSID", __paramTSID);
			// Two keys, each spelled like its token in the filter below, where they are joined
			// with AND.
			parameters.Add("__paramTSSTAT", __paramTSSTAT);

			Hashtable Includeparameters = new Hashtable();
			Hashtable OrderByparameters = new Hashtable();
			recordsaffected = 0;
			System.Data.DataTable dtStatusCount = null;
				// Both conditions must hold, so the row count can only be equal to or smaller than
				// what spGetTaxStatusCount reports for the same TSID.
				dtStatusCount = dbconnection.ExecuteScan("PRX_TAX_STATUS", " TSID = __paramTSID   AND   TSSTAT = __paramTSSTAT ", parameters, Includeparameters, columns, OrderByparameters, LockAction.None, "");
			dsStatusCount.Tables.Add(dtStatusCount);
			if (dtStatusCount != null)
			{
				dsStatusCount.Tables[0].DefaultView.Sort = "";
				recordsaffected = dsStatusCount.Tables[0].Rows.Count;
			}
			// As in spGetTaxStatusCount, this runs after recordsaffected is set and before the
			// DataSet is returned.
			Aggregates.COUNT(dsStatusCount);
			return dsStatusCount;


		}
		/// <summary>
		/// Returns every row of PRM_MASTER_EMPLOYEE_PAY with the 23 listed columns. It uses no
		/// filter, no parameters and no ordering, so the result has one row for each row in the
		/// table.
		/// </summary>
		[StoredProcedureCall("call tspath://shared/Sage.Data.CRE.Payroll.StoredProcedures.dll;Sage.Data.CRE.Payroll.StoredProcedures;spEmployeePays ")]
		[StoredProcedureOriginalQueryAttribute(@"CREATE PROCEDURE spEmployeePays () AS SELECT EPEMPID, EPPTYPE, EPPAYID, EPCALC, EPAMT, EPFID, EPAUTO, EPFREQ, EPLIMIT, EPPER, EPSEQ, EPPYUN, EPYUN, EPPYPAY, EPYPAY, EPPQUN, EPQUN, EPPQPAY, EPQPAY, EPPMUN, EPMUN, EPPMPAY, EPMPAY FROM PRM_MASTER_EMPLOYEE_PAY")]
		[StoredProcedureTableName("PRM_MASTER_EMPLOYEE_PAY")]
		[StoredProcedureColumns(new string[] {"EPEMPID","EPPTYPE","EPPAYID","EPCALC","EPAMT","EPFID","EPAUTO","EPFREQ","EPLIMIT","EPPER","EPSEQ","EPPYUN","EPYUN","EPPYPAY","EPYPAY","EPPQUN","EPQUN","EPPQPAY","EPQPAY","EPPMUN","EPMUN","EPPMPAY","EPMPAY"})]
		[StoredProcedureAliasInformation(new string[] {"EPEMPID","EPPTYPE","EPPAYID","EPCALC","EPAMT","EPFID","EPAUTO","EPFREQ","EPLIMIT","EPPER","EPSEQ","EPPYUN","EPYUN","EPPYPAY","EPYPAY","EPPQUN","EPQUN","EPPQPAY","EPQPAY","EPPMUN","EPMUN","EPPMPAY","EPMPAY"}, new string[] {"EPEMPID","EPPTYPE","EPPAYID","EPCALC","EPAMT","EPFID","EPAUTO","EPFREQ","EPLIMIT","EPPER","EPSEQ","EPPYUN","EPYUN","EPPYPAY","EPYPAY","EPPQUN","EPQUN","EPPQPAY","EPQPAY","EPPMUN","EPMUN","EPPMPAY","EPMPAY"}, new string[] {"PRM_MASTER_EMPLOYEE_PAY"}, new string[] {"PRM_MASTER_EMPLOYEE_PAY"})]
		public static DataSet spEmployeePays(IDataBridge dbconnection, out int recordsaffected)
		{
			if (dbconnection == null)
			{
				throw new StoredProcedureException("Bad Connection");

			}
			DataSet dsEmployeePays = new DataSet();
			StringCollection columns = new StringCollection();
				columns.Add("EPEMPID");
				columns.Add("EPPTYPE");
				columns.Add("EPPAYID");
				columns.Add("EPCALC");
				columns.Add("EPAMT");
				columns.Add("EPFID");
				columns.Add("EPAUTO");
				columns.Add("EPFREQ");
				columns.Add("EPLIMIT");
				columns.Add("EPPER");
				columns.Add("EPSEQ");
				columns.Add("EPPYUN");
				columns.Add("EPYUN");
				columns.Add("EPPYPAY");
				columns.Add("EPYPAY");
				columns.Add("EPPQUN");
				columns.Add("EPQUN");
				columns.Add("EPPQPAY");
				columns.Add("EPQPAY");
				columns.Add("EPPMUN");
				columns.Add("EPMUN");
				columns.Add("EPPMPAY");
				columns.Add("EPMPAY");
			Hashtable parameters = new Hashtable();

			Hashtable Includeparameters = new Hashtable();
			Hashtable OrderByparameters = new Hashtable();
			recordsaffected = 0;
			System.Data.DataTable dtEmployeePays = null;
				// An empty filter and an empty ordering argument match the attribute query, which
				// has neither WHERE nor ORDER BY.
				dtEmployeePays = dbconnection.ExecuteScan("PRM_MASTER_EMPLOYEE_PAY", "", parameters, Includeparameters, columns, OrderByparameters, LockAction.None, "");
			dsEmployeePays.Tables.Add(dtEmployeePays);
			if (dtEmployeePays != null)
			{
				dsEmployeePays.Tables[0].DefaultView.Sort = "";
				// The count is the total number of rows in the employee pay table at the time of
				// the scan.
				recordsaffected = dsEmployeePays.Tables[0].Rows.Count;
			}
			return dsEmployeePays;


		}
	}
	
}
