/*
 * Each static method runs one table scan through an IDataBridge and wraps the resulting DataTable
 * in a new DataSet. The steps are the same in every method. A null bridge is rejected first. The
 * method then lists the columns to fetch, or leaves the list empty to fetch all of them. Any
 * caller-supplied table name and filter values go into a Hashtable under their parameter keys.
 * ExecuteScan is called with LockAction.None, the default view's sort is set, and the row count
 * comes back through the out parameter. The attributes on each method hold the SQL procedure text,
 * call string, column names and table aliases that the body mirrors, and no state is kept between
 * calls.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Data;
using System.Data.OleDb;
using Sage.Data.CRE;

namespace Sage.Data.CRE.Payroll
{
	public partial class StoredProcedures
	{
		/// <summary>
		/// Returns fourteen named columns from the check table whose name the caller passes. Only
		/// rows whose CKDATE lies between the two date strings are kept, with both bounds
		/// inclusive, and rows are ordered by CKDATE. The two column alias arrays hold the same
		/// names, so each column keeps its own name. The table alias is the parameter key followed
		/// by PRT_CURRENT_CHECK in angle brackets.
		/// </summary>
		[StoredProcedureAliasInformation(new string[] {"CKEMPID","CKDATE","CKPEDT","CKCSEQ","CKSTAT","CKEIHRS","CKPERS","CKREGH","CKOTH","CKGROSS","CKNET","CKDED","CKDAYS","CKWEEKS"},
		 new string[] {"CKEMPID","CKDATE","CKPEDT","CKCSEQ","CKSTAT","CKEIHRS","CKPERS","CKREGH","CKOTH","CKGROSS","CKNET","CKDED","CKDAYS","CKWEEKS"},
		 new string[] {"__paramPRT_CUR_CheckTableName<PRT_CURRENT_CHECK>"},
		 new string[] {"__paramPRT_CUR_CheckTableName<PRT_CURRENT_CHECK>"}
		)]
		[StoredProcedureOriginalQuery("CREATE PROCEDURE spGetCurrentCheckTable(@PRT_CUR_CheckTableName String, @startDate String, @endDate String) " +
			"AS " +
			"SELECT CKEMPID, CKDATE, CKPEDT, CKCSEQ, CKSTAT, CKEIHRS, CKPERS, CKREGH, CKOTH, CKGROSS, CKNET, CKDED, CKDAYS, CKWEEKS " + 
			"FROM @PRT_CUR_CheckTableName<PRT_CURRENT_CHECK> " + 
			"WHERE CKDATE >=  @startDate and CKDATE <= @endDate " + 
			"ORDER BY CKDATE"
			)]
		[StoredProcedureTableName("__paramPRT_CUR_CheckTableName<PRT_CURRENT_CHECK>")]
		[StoredProcedureCall("call tspath://shared/Sage.Data.CRE.Payroll.StoredProcedures.dll;Sage.Data.CRE.Payroll.StoredProcedures;spGetCurrentCheckTable [!String:PRT_CUR_CheckTableName:Default:@PRT_CUR_CheckTableName], [!String:startDate:Default:@startDate], [!String:endDate:Default:@endDate]")]
		[StoredProcedureColumns(new string[] {"CKEMPID","CKDATE","CKPEDT","CKCSEQ","CKSTAT","CKEIHRS","CKPERS","CKREGH","CKOTH","CKGROSS","CKNET","CKDED","CKDAYS","CKWEEKS"})]
		public static DataSet spGetCurrentCheckTable(string __paramPRT_CUR_CheckTableName, string __paramstartDate, string __paramendDate, IDataBridge dbconnection, out int recordsaffected)
		{
			// A null bridge throws StoredProcedureException before any collection is built.
			// Callers therefore get that exception type rather than a NullReferenceException from
			// ExecuteScan.
			if (dbconnection == null)
				throw new StoredProcedureException("Bad Connection");	

			// A fresh DataSet is built for each call. The scanned table becomes its only table,
			// which is why later lines can address it as Tables[0].
			DataSet dataSet = new DataSet();
			// These fourteen names follow the SELECT list of the original query, in the same
			// order, and the list is passed to ExecuteScan as its column list.
			StringCollection columnlist = new StringCollection();
			columnlist.Add("CKEMPID");
			columnlist.Add("CKDATE");
			columnlist.Add("CKPEDT");
			columnlist.Add("CKCSEQ");
			columnlist.Add("CKSTAT");
			columnlist.Add("CKEIHRS");
			columnlist.Add("CKPERS");
			columnlist.Add("CKREGH");
			columnlist.Add("CKOTH");
			columnlist.Add("CKGROSS");
			columnlist.Add("CKNET");
			columnlist.Add("CKDED");
			columnlist.Add("CKDAYS");
			columnlist.Add("CKWEEKS");

			// Keys carry the __param prefix and are the same strings that the filter text below
			// refers to, so the date values are never concatenated into the filter. Hashtable.Add
			// accepts null values but throws on a repeated key; the three keys here are distinct.
			Hashtable parameters = new Hashtable();
			parameters.Add("__paramPRT_CUR_CheckTableName", __paramPRT_CUR_CheckTableName);
			parameters.Add("__paramstartDate", __paramstartDate);
			parameters.Add("__paramendDate", __paramendDate);

			// Both tables are passed empty, because this method supplies no native or named
			// queries.
			Hashtable nativequeries = new Hashtable();
			Hashtable namedqueries = new Hashtable();
			// The out parameter has to be assigned before the method can return. Zero is its value
			// until rows are counted.
			recordsaffected = 0;
			DataTable dt = null;
            // The first argument is the parameter key, not the table name itself; the caller's
            // table name sits in parameters under that key. The filter names __paramstartDate and
            // __paramendDate in place of values. The last argument, CKDATE, matches the ORDER BY
            // of the original query. For example, if startDate and endDate hold the same string,
            // only rows whose CKDATE equals that string pass both the >= and the <= test.
            dt = dbconnection.ExecuteScan("__paramPRT_CUR_CheckTableName", @" CKDATE >= __paramstartDate " + 
				@"  AND   CKDATE <= __paramendDate ", parameters, nativequeries, columnlist, namedqueries, LockAction.None, "CKDATE");
			// Adding the table to the DataSet is what makes Tables[0] in the block below refer to
			// it.
			dataSet.Tables.Add(dt);
			if (dt != null)
			{
				// Setting DefaultView.Sort orders only the view, ascending by CKDATE. The rows in
				// the table itself keep the order in which ExecuteScan returned them.
				dataSet.Tables[0].DefaultView.Sort = @"CKDATE";
				// Rows.Count counts every row fetched, not rows changed, so a scan that matches
				// nothing reports 0.
				recordsaffected = dataSet.Tables[0].Rows.Count;
			}
			return dataSet;
		}

		/// <summary>
		/// Returns every column of the caller's check table for rows whose CKPEDT equals endDate,
		/// ordered by CKDATE. The "*" entries in the column and alias attributes stand for all
		/// columns, which matches the empty column list the body passes.
		/// </summary>
		[StoredProcedureOriginalQuery("CREATE PROCEDURE spGetCurrentCheckTableDOL(@PRT_CUR_CheckTableName String, @endDate String) " +
			"AS " +
			"SELECT * " +
			"FROM @PRT_CUR_CheckTableName<PRT_CURRENT_CHECK> " + 
			"WHERE CKPEDT = @endDate " + 
			"ORDER BY CKDATE"
			)]
		[StoredProcedureTableName("__paramPRT_CUR_CheckTableName<PRT_CURRENT_CHECK>")]
		[StoredProcedureCall("call tspath://shared/Sage.Data.CRE.Payroll.StoredProcedures.dll;Sage.Data.CRE.Payroll.StoredProcedures;spGetCurrentCheckTableDOL [!String:PRT_CUR_CheckTableName:Default:@PRT_CUR_CheckTableName], [!String:endDate:Default:@endDate]")]
		[StoredProcedureColumns(new string[] {"*"})]
		[StoredProcedureAliasInformation(new string[] {"*"},
		 new string[] {"*"},
		 new string[] {"__paramPRT_CUR_CheckTableName<PRT_CURRENT_CHECK>"},
		 new string[] {"__paramPRT_CUR_CheckTableName<PRT_CURRENT_CHECK>"}
		)]
		public static DataSet spGetCurrentCheckTableDOL(string __paramPRT_CUR_CheckTableName, string __paramendDate, IDataBridge dbconnection, out int recordsaffected)
		{
			// As in each method here, a null bridge throws StoredProcedureException before
			// anything else is built.
			if (dbconnection == null)
				throw new StoredProcedureException("Bad Connection");	

			DataSet dataSet = new DataSet();
			// The list is left empty, matching SELECT * in the original query, so no column names
			// are sent to ExecuteScan.
			StringCollection columnlist = new StringCollection();


			// Only two keys are stored, the table name and a single date, because this variant has
			// no start date.
			Hashtable parameters = new Hashtable();
			parameters.Add("__paramPRT_CUR_CheckTableName", __paramPRT_CUR_CheckTableName);
			parameters.Add("__paramendDate", __paramendDate);

			Hashtable nativequeries = new Hashtable();
			Hashtable namedqueries = new Hashtable();
			recordsaffected = 0;
			DataTable dt = null;
            // The filter is an equality test on CKPEDT rather than a range on CKDATE. The sort
            // argument is still CKDATE, as in the ORDER BY of the original query. For example, an
            // endDate that matches three rows with different CKDATE values returns all three.
            dt = dbconnection.ExecuteScan("__paramPRT_CUR_CheckTableName", @" CKPEDT = __paramendDate ", parameters, nativequeries, columnlist, namedqueries, LockAction.None, "CKDATE");
			dataSet.Tables.Add(dt);
			if (dt != null)
			{
				// As in spGetCurrentCheckTable, only the view is sorted ascending by CKDATE.
				dataSet.Tables[0].DefaultView.Sort = @"CKDATE";
				// This reports the number of rows whose CKPEDT matched endDate.
				recordsaffected = dataSet.Tables[0].Rows.Count;
			}
			return dataSet;
		}



		/// <summary>
		/// Returns eleven named columns of the caller's check tax table with no filter and no
		/// ordering, so every row is read.
		/// </summary>
		[StoredProcedureColumns(new string[] {"CTEMPID","CTPEDT","CTCSEQ","CTTXID","CTTXBL","CTLEV","CTAMT","CTSUBJ","CTSUIH","CTSUIW","CTRESST"})]
		[StoredProcedureTableName("__paramPRT_CUR_CheckTaxTableName<PRT_CURRENT_CHECK_TAX>")]
		[StoredProcedureCall("call tspath://shared/Sage.Data.CRE.Payroll.StoredProcedures.dll;Sage.Data.CRE.Payroll.StoredProcedures;spGetCurrentCheckTaxTable [!String:PRT_CUR_CheckTaxTableName:Default:@PRT_CUR_CheckTaxTableName]")]
		[StoredProcedureOriginalQuery("CREATE PROCEDURE spGetCurrentCheckTaxTable(@PRT_CUR_CheckTaxTableName String) " +
			"AS " +
			@"SELECT CTEMPID, CTPEDT, CTCSEQ, CTTXID, CTTXBL, CTLEV, CTAMT, CTSUBJ, CTSUIH, CTSUIW, CTRESST " + 
			@"FROM @PRT_CUR_CheckTaxTableName<PRT_CURRENT_CHECK_TAX>"
			)]
		[StoredProcedureAliasInformation(new string[] {"CTEMPID","CTPEDT","CTCSEQ","CTTXID","CTTXBL","CTLEV","CTAMT","CTSUBJ","CTSUIH","CTSUIW","CTRESST"},
		 new string[] {"CTEMPID","CTPEDT","CTCSEQ","CTTXID","CTTXBL","CTLEV","CTAMT","CTSUBJ","CTSUIH","CTSUIW","CTRESST"},
		 new string[] {"__paramPRT_CUR_CheckTaxTableName<PRT_CURRENT_CHECK_TAX>"},
		 new string[] {"__paramPRT_CUR_CheckTaxTableName<PRT_CURRENT_CHECK_TAX>"}
		)]
		public static DataSet spGetCurrentCheckTaxTable(string __paramPRT_CUR_CheckTaxTableName, IDataBridge dbconnection, out int recordsaffected)
		{
			if (dbconnection == null)
				throw new StoredProcedureException("Bad Connection");	

			DataSet dataSet = new DataSet();
			// These eleven names follow the SELECT list of the original query, in the same order.
			StringCollection columnlist = new StringCollection();
			columnlist.Add("CTEMPID");
			columnlist.Add("CTPEDT");
			columnlist.Add("CTCSEQ");
			columnlist.Add("CTTXID");
			columnlist.Add("CTTXBL");
			columnlist.Add("CTLEV");
			columnlist.Add("CTAMT");
			columnlist.Add("CTSUBJ");
			columnlist.Add("CTSUIH");
			columnlist.Add("CTSUIW");
			columnlist.Add("CTRESST");

			Hashtable parameters = new Hashtable();
			// The table name is the only parameter, because the query has no WHERE clause.
			parameters.Add("__paramPRT_CUR_CheckTaxTableName", __paramPRT_CUR_CheckTaxTableName);

			Hashtable nativequeries = new Hashtable();
			Hashtable namedqueries = new Hashtable();
			recordsaffected = 0;
			DataTable dt = null;
            // The empty filter string and the empty sort argument correspond to a query with no
            // WHERE or ORDER BY clause.
            dt = dbconnection.ExecuteScan("__paramPRT_CUR_CheckTaxTableName", @"", parameters, nativequeries, columnlist, namedqueries, LockAction.None, "");
			dataSet.Tables.Add(dt);
			if (dt != null)
			{
				// An empty Sort string leaves the view unsorted, so it shows rows in the table's
				// own order.
				dataSet.Tables[0].DefaultView.Sort = @"";
				// This is the count of all rows in the table, since nothing was filtered.
				recordsaffected = dataSet.Tables[0].Rows.Count;
			}
			return dataSet;
		}


		/// <summary>
		/// Returns four named columns from every row of the caller's deduct table, with no filter
		/// and no ordering.
		/// </summary>
		[StoredProcedureOriginalQuery("CREATE PROCEDURE spGetCurrentCheckDeductTable(@PRT_CUR_CheckDeductTableName String) " +
			"AS " +
			@"SELECT CDEMPID, CDDEDID, CDPEDT, CDAMT " + 
			@"FROM @PRT_CUR_CheckDeductTableName<PRT_CURRENT_CHECK_DEDUCT>"
			)]
		[StoredProcedureAliasInformation(new string[] {"CDEMPID","CDDEDID","CDPEDT","CDAMT"},
		 new string[] {"CDEMPID","CDDEDID","CDPEDT","CDAMT"},
		 new string[] {"__paramPRT_CUR_CheckDeductTableName<PRT_CURRENT_CHECK_DEDUCT>"},
		 new string[] {"__paramPRT_CUR_CheckDeductTableName<PRT_CURRENT_CHECK_DEDUCT>"}
		)]
		[StoredProcedureColumns(new string[] {"CDEMPID","CDDEDID","CDPEDT","CDAMT"})]
		[StoredProcedureTableName("__paramPRT_CUR_CheckDeductTableName<PRT_CURRENT_CHECK_DEDUCT>")]
		[StoredProcedureCall("call tspath://shared/Sage.Data.CRE.Payroll.StoredProcedures.dll;Sage.Data.CRE.Payroll.StoredProcedures;spGetCurrentCheckDeductTable [!String:PRT_CUR_CheckDeductTableName:Default:@PRT_CUR_CheckDeductTableName]")]
		public static DataSet spGetCurrentCheckDeductTable(string __paramPRT_CUR_CheckDeductTableName, IDataBridge dbconnection, out int recordsaffected)
		{
			if (dbconnection == null)
				throw new StoredProcedureException("Bad Connection");	

			DataSet dataSet = new DataSet();
			// These four names match the SELECT list of the original query, in order.
			StringCollection columnlist = new StringCollection();
			columnlist.Add("CDEMPID");
			columnlist.Add("CDDEDID");
			columnlist.Add("CDPEDT");
			columnlist.Add("CDAMT");

			Hashtable parameters = new Hashtable();
			parameters.Add("__paramPRT_CUR_CheckDeductTableName", __paramPRT_CUR_CheckDeductTableName);

			Hashtable nativequeries = new Hashtable();
			Hashtable namedqueries = new Hashtable();
			recordsaffected = 0;
			DataTable dt = null;
            // The scan has no filter and no sort, matching the original query.
            dt = dbconnection.ExecuteScan("__paramPRT_CUR_CheckDeductTableName", @"", parameters, nativequeries, columnlist, namedqueries, LockAction.None, "");
			dataSet.Tables.Add(dt);
			if (dt != null)
			{
				// The empty Sort string leaves the view in table order.
				dataSet.Tables[0].DefaultView.Sort = @"";
				recordsaffected = dataSet.Tables[0].Rows.Count;
			}
			return dataSet;
		}



		/// <summary>
		/// Returns every row of the caller's fringe table, unfiltered and unordered. The body
		/// fetches the six columns named in the original query's SELECT.
		/// </summary>
		[StoredProcedureTableName("__paramPRT_CUR_CheckFringeTableName<PRT_CURRENT_CHECK_FRINGE>")]
		[StoredProcedureCall("call tspath://shared/Sage.Data.CRE.Payroll.StoredProcedures.dll;Sage.Data.CRE.Payroll.StoredProcedures;spGetCurrentCheckFringeTable [!String:PRT_CUR_CheckFringeTableName:Default:@PRT_CUR_CheckFringeTableName]")]
		[StoredProcedureColumns(new string[] {"CFEMPID","CFPEDT","CFCSEQ","CFFRGID","CFAMT"})]
		[StoredProcedureAliasInformation(new string[] {"CFEMPID","CFPEDT","CFCSEQ","CFFRGID","CFAMT"},
		 new string[] {"CFEMPID","CFPEDT","CFCSEQ","CFFRGID","CFAMT"},
		 new string[] {"__paramPRT_CUR_CheckFringeTableName<PRT_CURRENT_CHECK_FRINGE>"},
		 new string[] {"__paramPRT_CUR_CheckFringeTableName<PRT_CURRENT_CHECK_FRINGE>"}
		)]
		[StoredProcedureOriginalQuery("CREATE PROCEDURE spGetCurrentCheckFringeTable(@PRT_CUR_CheckFringeTableName String) " +
			"AS " +
			@"SELECT CFEMPID, CFPEDT, CFCSEQ, CFFRGID, CFAMT, CFBASIS " + 
			@"FROM @PRT_CUR_CheckFringeTableName<PRT_CURRENT_CHECK_FRINGE>"
			)]
		public static DataSet spGetCurrentCheckFringeTable(string __paramPRT_CUR_CheckFringeTableName, IDataBridge dbconnection, out int recordsaffected)
		{
			if (dbconnection == null)
				throw new StoredProcedureException("Bad Connection");	

			DataSet dataSet = new DataSet();
			// There are six names here, in SELECT order, including CFBASIS, which ends the
			// original query's list.
			StringCollection columnlist = new StringCollection();
			columnlist.Add("CFEMPID");
			columnlist.Add("CFPEDT");
			columnlist.Add("CFCSEQ");
			columnlist.Add("CFFRGID");
			columnlist.Add("CFAMT");
			columnlist.Add("CFBASIS");

			Hashtable parameters = new Hashtable();
			parameters.Add("__paramPRT_CUR_CheckFringeTableName", __paramPRT_CUR_CheckFringeTableName);

			Hashtable nativequeries = new Hashtable();
			Hashtable namedqueries = new Hashtable();
			recordsaffected = 0;
			DataTable dt = null;
            // Same unfiltered, unsorted scan as the other single-parameter methods.
            dt = dbconnection.ExecuteScan("__paramPRT_CUR_CheckFringeTableName", @"", parameters, nativequeries, columnlist, namedqueries, LockAction.None, "");
			dataSet.Tables.Add(dt);
			if (dt != null)
			{
				dataSet.Tables[0].DefaultView.Sort = @"";
				// This is the count of all rows fetched from the fringe table.
				recordsaffected = dataSet.Tables[0].Rows.Count;
			}
			return dataSet;
		}



		/// <summary>
		/// Returns every column and every row of the caller's pay table.
		/// </summary>
		[StoredProcedureOriginalQuery("CREATE PROCEDURE spGetCurrentCheckPayTable(@PRT_CUR_CheckPayTableName String) " +
			"AS " +
			@"SELECT * " + 
			@"FROM @PRT_CUR_CheckPayTableName<PRT_CURRENT_CHECK_PAY>"
			)]
		[StoredProcedureTableName("__paramPRT_CUR_CheckPayTableName<PRT_CURRENT_CHECK_PAY>")]
		[StoredProcedureCall("call tspath://shared/Sage.Data.CRE.Payroll.StoredProcedures.dll;Sage.Data.CRE.Payroll.StoredProcedures;spGetCurrentCheckPayTable [!String:PRT_CUR_CheckPayTableName:Default:@PRT_CUR_CheckPayTableName]")]
		[StoredProcedureColumns(new string[] {"*"})]
		[StoredProcedureAliasInformation(new string[] {"*"},
		 new string[] {"*"},
		 new string[] {"__paramPRT_CUR_CheckPayTableName<PRT_CURRENT_CHECK_PAY>"},
		 new string[] {"__paramPRT_CUR_CheckPayTableName<PRT_CURRENT_CHECK_PAY>"}
		)]
		public static DataSet spGetCurrentCheckPayTable(string __paramPRT_CUR_CheckPayTableName, IDataBridge dbconnection, out int recordsaffected)
		{
			if (dbconnection == null)
				throw new StoredProcedureException("Bad Connection");	

			DataSet dataSet = new DataSet();
			// The list is left empty to match SELECT * in the original query.
			StringCollection columnlist = new StringCollection();


			Hashtable parameters = new Hashtable();
			parameters.Add("__paramPRT_CUR_CheckPayTableName", __paramPRT_CUR_CheckPayTableName);

			Hashtable nativequeries = new Hashtable();
			Hashtable namedqueries = new Hashtable();
			recordsaffected = 0;
			DataTable dt = null;
            // An empty filter and an empty sort mean the whole table is scanned.
            dt = dbconnection.ExecuteScan("__paramPRT_CUR_CheckPayTableName", @"", parameters, nativequeries, columnlist, namedqueries, LockAction.None, "");
			dataSet.Tables.Add(dt);
			if (dt != null)
			{
				dataSet.Tables[0].DefaultView.Sort = @"";
				recordsaffected = dataSet.Tables[0].Rows.Count;
			}
			return dataSet;
		}



		/// <summary>
		/// Returns all columns of the caller's table for rows whose DDPEDT equals endDate. Unlike
		/// spGetCurrentCheckTableDOL, the original query has no ORDER BY, so the body passes an
		/// empty sort argument.
		/// </summary>
		[StoredProcedureOriginalQuery("CREATE PROCEDURE spGetCurrentDailyDistTableDOL(@PRT_CUR_DailyDistTableName String, @endDate String) " +
			"AS " +
			"SELECT * " +
			"FROM @PRT_CUR_DailyDistTableName<PRT_CURRENT_DAILY_DIST> " + 
			"WHERE DDPEDT = @endDate"
			)]
		[StoredProcedureAliasInformation(new string[] {"*"},
		 new string[] {"*"},
		 new string[] {"__paramPRT_CUR_DailyDistTableName<PRT_CURRENT_DAILY_DIST>"},
		 new string[] {"__paramPRT_CUR_DailyDistTableName<PRT_CURRENT_DAILY_DIST>"}
		)]
		[StoredProcedureColumns(new string[] {"*"})]
		[StoredProcedureTableName("__paramPRT_CUR_DailyDistTableName<PRT_CURRENT_DAILY_DIST>")]
		[StoredProcedureCall("call tspath://shared/Sage.Data.CRE.Payroll.StoredProcedures.dll;Sage.Data.CRE.Payroll.StoredProcedures;spGetCurrentDailyDistTableDOL [!String:PRT_CUR_DailyDistTableName:Default:@PRT_CUR_DailyDistTableName], [!String:endDate:Default:@endDate]")]
		public static DataSet spGetCurrentDailyDistTableDOL(string __paramPRT_CUR_DailyDistTableName, string __paramendDate, IDataBridge dbconnection, out int recordsaffected)
		{
			if (dbconnection == null)
				throw new StoredProcedureException("Bad Connection");	

			DataSet dataSet = new DataSet();
			// The list is left empty, matching SELECT *.
			StringCollection columnlist = new StringCollection();


			Hashtable parameters = new Hashtable();
			parameters.Add("__paramPRT_CUR_DailyDistTableName", __paramPRT_CUR_DailyDistTableName);
			// The date key is __paramendDate, the same string the filter below refers to.
			parameters.Add("__paramendDate", __paramendDate);

			Hashtable nativequeries = new Hashtable();
			Hashtable namedqueries = new Hashtable();
			recordsaffected = 0;
			DataTable dt = null;
				// This is an equality filter on DDPEDT against the __paramendDate key, with an
				// empty sort argument.
				dt = dbconnection.ExecuteScan("__paramPRT_CUR_DailyDistTableName", @" DDPEDT = __paramendDate ", parameters, nativequeries, columnlist, namedqueries, LockAction.None, "");
			dataSet.Tables.Add(dt);
			if (dt != null)
			{
				// The empty Sort string leaves the view in table order.
				dataSet.Tables[0].DefaultView.Sort = @"";
				// This is the number of rows whose DDPEDT matched endDate.
				recordsaffected = dataSet.Tables[0].Rows.Count;
			}
			return dataSet;
		}



		/// <summary>
		/// Although its name ends in DOL, this method takes no date and applies no filter. It
		/// returns every column and every row of the caller's time table.
		/// </summary>
		[StoredProcedureTableName("__paramPRT_CUR_TimeTableName<PRT_CURRENT_TIME>")]
		[StoredProcedureOriginalQuery("CREATE PROCEDURE spGetCurrentTimeTableDOL(@PRT_CUR_TimeTableName String) " +
			"AS " +
			@"SELECT * " + 
			@"FROM @PRT_CUR_TimeTableName<PRT_CURRENT_TIME>"
			)]
		[StoredProcedureCall("call tspath://shared/Sage.Data.CRE.Payroll.StoredProcedures.dll;Sage.Data.CRE.Payroll.StoredProcedures;spGetCurrentTimeTableDOL [!String:PRT_CUR_TimeTableName:Default:@PRT_CUR_TimeTableName]")]
		[StoredProcedureAliasInformation(new string[] {"*"},
		 new string[] {"*"},
		 new string[] {"__paramPRT_CUR_TimeTableName<PRT_CURRENT_TIME>"},
		 new string[] {"__paramPRT_CUR_TimeTableName<PRT_CURRENT_TIME>"}
		)]
		[StoredProcedureColumns(new string[] {"*"})]
		public static DataSet spGetCurrentTimeTableDOL(string __paramPRT_CUR_TimeTableName, IDataBridge dbconnection, out int recordsaffected)
		{
			if (dbconnection == null)
				throw new StoredProcedureException("Bad Connection");	

			DataSet dataSet = new DataSet();
			// The list is left empty, matching SELECT *.
			StringCollection columnlist = new StringCollection();


			Hashtable parameters = new Hashtable();
			parameters.Add("__paramPRT_CUR_TimeTableName", __paramPRT_CUR_TimeTableName);

			Hashtable nativequeries = new Hashtable();
			Hashtable namedqueries = new Hashtable();
			recordsaffected = 0;
			DataTable dt = null;
            // The scan has no filter and no sort.
            dt = dbconnection.ExecuteScan("__paramPRT_CUR_TimeTableName", @"", parameters, nativequeries, columnlist, namedqueries, LockAction.None, "");
			dataSet.Tables.Add(dt);
			if (dt != null)
			{
				dataSet.Tables[0].DefaultView.Sort = @"";
				recordsaffected = dataSet.Tables[0].Rows.Count;
			}
			return dataSet;
		}





		/// <summary>
		/// Returns every column and every row of the caller's history check table. The parameter
		/// key uses the PRT_HIST prefix, in place of the PRT_CUR prefix used by the methods above.
		/// </summary>
		[StoredProcedureTableName("__paramPRT_HIST_CheckTableName<PRT_HISTORY_CHECK>")]
		[StoredProcedureCall("call tspath://shared/Sage.Data.CRE.Payroll.StoredProcedures.dll;Sage.Data.CRE.Payroll.StoredProcedures;spGetHistoryCheckTable [!String:PRT_HIST_CheckTableName:Default:@PRT_HIST_CheckTableName]")]
		[StoredProcedureColumns(new string[] {"*"})]
		[StoredProcedureAliasInformation(new string[] {"*"},
		 new string[] {"*"},
		 new string[] {"__paramPRT_HIST_CheckTableName<PRT_HISTORY_CHECK>"},
		 new string[] {"__paramPRT_HIST_CheckTableName<PRT_HISTORY_CHECK>"}
		)]
		[StoredProcedureOriginalQuery("CREATE PROCEDURE spGetHistoryCheckTable(@PRT_HIST_CheckTableName String) " +
			"AS " +
			@"SELECT * " + 
			@"FROM @PRT_HIST_CheckTableName<PRT_HISTORY_CHECK>"
			)]
		public static DataSet spGetHistoryCheckTable(string __paramPRT_HIST_CheckTableName, IDataBridge dbconnection, out int recordsaffected)
		{
			if (dbconnection == null)
				throw new StoredProcedureException("Bad Connection");	

			DataSet dataSet = new DataSet();
			// The list is left empty, matching SELECT *.
			StringCollection columnlist = new StringCollection();


			Hashtable parameters = new Hashtable();
			parameters.Add("__paramPRT_HIST_CheckTableName", __paramPRT_HIST_CheckTableName);

			Hashtable nativequeries = new Hashtable();
			Hashtable namedqueries = new Hashtable();
			recordsaffected = 0;
			DataTable dt = null;
            // The first argument is the PRT_HIST key, which must match the key stored in
            // parameters above.
            dt = dbconnection.ExecuteScan("__paramPRT_HIST_CheckTableName", @"", parameters, nativequeries, columnlist, namedqueries, LockAction.None, "");
			dataSet.Tables.Add(dt);
			if (dt != null)
			{
				dataSet.Tables[0].DefaultView.Sort = @"";
				recordsaffected = dataSet.Tables[0].Rows.Count;
			}
			return dataSet;
		}



		/// <summary>
		/// Returns every column and every row of the caller's history check tax table, with no
		/// filter or ordering.
		/// </summary>
		[StoredProcedureOriginalQuery("CREATE PROCEDURE spGetHistoryCheckTaxTable(@PRT_HIST_CheckTaxTableName String) " +
			"AS " +
			@"SELECT * " + 
			@"FROM @PRT_HIST_CheckTaxTableName<PRT_HISTORY_CHECK_TAX>"
			)]
		[StoredProcedureTableName("__paramPRT_HIST_CheckTaxTableName<PRT_HISTORY_CHECK_TAX>")]
		[StoredProcedureCall("call tspath://shared/Sage.Data.CRE.Payroll.StoredProcedures.dll;Sage.Data.CRE.Payroll.StoredProcedures;spGetHistoryCheckTaxTable [!String:PRT_HIST_CheckTaxTableName:Default:@PRT_HIST_CheckTaxTableName]")]
		[StoredProcedureColumns(new string[] {"*"})]
		[StoredProcedureAliasInformation(new string[] {"*"},
		 new string[] {"*"},
		 new string[] {"__paramPRT_HIST_CheckTaxTableName<PRT_HISTORY_CHECK_TAX>"},
		 new string[] {"__paramPRT_HIST_CheckTaxTableName<PRT_HISTORY_CHECK_TAX>"}
		)]
		public static DataSet spGetHistoryCheckTaxTable(string __paramPRT_HIST_CheckTaxTableName, IDataBridge dbconnection, out int recordsaffected)
		{
			if (dbconnection == null)
				throw new StoredProcedureException("Bad Connection");	

			DataSet dataSet = new DataSet();
			StringCollection columnlist = new StringCollection();


			Hashtable parameters = new Hashtable();
			// The key string here must be identical to the first argument passed to ExecuteScan
			// below.
			parameters.Add("__paramPRT_HIST_CheckTaxTableName", __paramPRT_HIST_CheckTaxTableName);

			Hashtable nativequeries = new Hashtable();
			Hashtable namedqueries = new Hashtable();
			recordsaffected = 0;
			DataTable dt = null;
            // An empty filter and an empty sort mean the whole table is scanned.
            dt = dbconnection.ExecuteScan("__paramPRT_HIST_CheckTaxTableName", @"", parameters, nativequeries, columnlist, namedqueries, LockAction.None, "");
			dataSet.Tables.Add(dt);
			if (dt != null)
			{
				dataSet.Tables[0].DefaultView.Sort = @"";
				recordsaffected = dataSet.Tables[0].Rows.Count;
			}
			return dataSet;
		}



		/// <summary>
		/// Returns every column and every row of the caller's history check pay table.
		/// </summary>
		[StoredProcedureTableName("__paramPRT_HIST_CheckPayTableName<PRT_HISTORY_CHECK_PAY>")]
		[StoredProcedureAliasInformation(new string[] {"*"},
		 new string[] {"*"},
		 new string[] {"__paramPRT_HIST_CheckPayTableName<PRT_HISTORY_CHECK_PAY>"},
		 new string[] {"__paramPRT_HIST_CheckPayTableName<PRT_HISTORY_CHECK_PAY>"}
		)]
		[StoredProcedureOriginalQuery("CREATE PROCEDURE spGetHistoryCheckPayTable(@PRT_HIST_CheckPayTableName String) " +
			"AS " +
			@"SELECT * " + 
			@"FROM @PRT_HIST_CheckPayTableName<PRT_HISTORY_CHECK_PAY>"
			)]
		[StoredProcedureCall("call tspath://shared/Sage.Data.CRE.Payroll.StoredProcedures.dll;Sage.Data.CRE.Payroll.StoredProcedures;spGetHistoryCheckPayTable [!String:PRT_HIST_CheckPayTableName:Default:@PRT_HIST_CheckPayTableName]")]
		[StoredProcedureColumns(new string[] {"*"})]
		public static DataSet spGetHistoryCheckPayTable(string __paramPRT_HIST_CheckPayTableName, IDataBridge dbconnection, out int recordsaffected)
		{
			if (dbconnection == null)
				throw new StoredProcedureException("Bad Connection");	

			DataSet dataSet = new DataSet();
			StringCollection columnlist = new StringCollection();


			Hashtable parameters = new Hashtable();
			// The table name is the only parameter, stored under the PRT_HIST pay key.
			parameters.Add("__paramPRT_HIST_CheckPayTableName", __paramPRT_HIST_CheckPayTableName);

			Hashtable nativequeries = new Hashtable();
			Hashtable namedqueries = new Hashtable();
			recordsaffected = 0;
			DataTable dt = null;
            // The scan has no filter and no sort, matching the original query.
            dt = dbconnection.ExecuteScan("__paramPRT_HIST_CheckPayTableName", @"", parameters, nativequeries, columnlist, namedqueries, LockAction.None, "");
			dataSet.Tables.Add(dt);
			if (dt != null)
			{
				dataSet.Tables[0].DefaultView.Sort = @"";
				// This is the count of all rows in the history pay table.
				recordsaffected = dataSet.Tables[0].Rows.Count;
			}
			return dataSet;
		}



		/// <summary>
		/// Takes no table name and reads the fixed table PRX_TAX_TAX. It returns three columns for
		/// rows whose TXLEV is 2 or 3, in no particular order.
		/// </summary>
		[StoredProcedureColumns(new string[] {"TXID","TXDESC","TXLEV"})]
		[StoredProcedureTableName("PRX_TAX_TAX")]
		[StoredProcedureCall("call tspath://shared/Sage.Data.CRE.Payroll.StoredProcedures.dll;Sage.Data.CRE.Payroll.StoredProcedures;spGetStateAndLocalTaxes ")]
		[StoredProcedureOriginalQuery("CREATE PROCEDURE spGetStateAndLocalTaxes() " +
			"AS " +
			@"SELECT TXID, TXDESC, TXLEV " + 
			@"FROM PRX_TAX_TAX " + 
			@"WHERE TXLEV = 2 " + 
			@"OR TXLEV = 3"
			)]
		[StoredProcedureAliasInformation(new string[] {"TXID","TXDESC","TXLEV"},
		 new string[] {"TXID","TXDESC","TXLEV"},
		 new string[] {"PRX_TAX_TAX"},
		 new string[] {"PRX_TAX_TAX"}
		)]
		public static DataSet spGetStateAndLocalTaxes(IDataBridge dbconnection, out int recordsaffected)
		{
			if (dbconnection == null)
				throw new StoredProcedureException("Bad Connection");	

			DataSet dataSet = new DataSet();
			StringCollection columnlist = new StringCollection();
			// These three names match the SELECT list of the original query, in order.
			columnlist.Add("TXID");
			columnlist.Add("TXDESC");
			columnlist.Add("TXLEV");

			// The table stays empty because neither the table name nor the filter refers to a
			// parameter key.
			Hashtable parameters = new Hashtable();

			Hashtable nativequeries = new Hashtable();
			Hashtable namedqueries = new Hashtable();
			recordsaffected = 0;
			DataTable dt = null;
            // Here the first argument is the literal table name, since no parameter maps it, and
            // the filter compares TXLEV with literals. For example, with rows whose TXLEV values
            // are 1, 2, 3 and 4, only the rows with 2 and 3 are kept.
            dt = dbconnection.ExecuteScan("PRX_TAX_TAX", @" TXLEV = 2 "+
				@"  OR   TXLEV = 3 ", parameters, nativequeries, columnlist, namedqueries, LockAction.None, "");
			dataSet.Tables.Add(dt);
			if (dt != null)
			{
				// The empty Sort string leaves the view in table order.
				dataSet.Tables[0].DefaultView.Sort = @"";
				// This is the number of rows whose TXLEV was 2 or 3.
				recordsaffected = dataSet.Tables[0].Rows.Count;
			}
			return dataSet;
		}
	}
}
