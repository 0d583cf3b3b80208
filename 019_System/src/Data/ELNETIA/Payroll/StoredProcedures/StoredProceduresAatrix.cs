/*
 * Runs the self-insured employee count query of the ACA form for one payroll year.
 * spGetSelfInsuredEmployeesCount builds a scan of the table named by its first argument, keeps
 * rows whose ACPRYR equals the year and whose ACSLFIN is 1, and runs it through the IDataBridge it
 * is given. It returns the result in a DataSet, after handing that DataSet to Aggregates.COUNT.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Data;

using Sage.LiveCode.CodeSpace;

namespace Sage.Data.CRE.Payroll
{
	/// <summary>
	/// The procedure that 020's query manager calls for the ACA form and no other file defines, in the style of StoredProceduresGen.cs.
	/// </summary>
	public partial class StoredProcedures 
	{
		/// <summary>
		/// The attributes restate the procedure: its output column, the call form with its two
		/// string parameters, the source query, and the table-name parameter.
		/// </summary>
		[StoredProcedureColumnsAttribute(new string[] { "ACEMPID"})]
		[StoredProcedureCallAttribute("call tspath://shared/Sage.Data.CRE.Payroll.StoredProcedures.dll;Sage.Data.CRE.Payroll.StoredProcedures;spGetSelfInsuredEmployeesCount [!String:PRM_ACAAllocHoursTableName:Default:@PRM_ACAAllocHoursTableName], [!String:payrollYear:Default:@payrollYear]")]
		[StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spGetSelfInsuredEmployeesCount(@PRM_ACAAllocHoursTableName String, @payrollYear String) AS SELECT COUNT(ACEMPID) FROM @PRM_ACAAllocHoursTableName<PRM_MASTER_EMPLOYEE_ACA_ALLOC_HOURS> WHERE ACPRYR = @payrollYear AND ACSLFIN = 1")]
		[StoredProcedureTableNameAttribute("__paramPRM_ACAAllocHoursTableName<PRM_MASTER_EMPLOYEE_ACA_ALLOC_HOURS>")]
		public static 	DataSet   spGetSelfInsuredEmployeesCount  (
				System.String __paramPRM_ACAAllocHoursTableName,
				System.String __parampayrollYear,
			/* Database Bridge to use to execute this SP */
			IDataBridge dbconnection,
			out int recordsaffected
		)
		{

			// A null bridge fails at once with a StoredProcedureException, before any scan is
			// built.
			if (dbconnection == null)
			{ throw new StoredProcedureException("Bad Connection"); }
			DataSet sptable = new DataSet();
		
				StringCollection var_outputcolumns_tbl1 = new StringCollection();
				var_outputcolumns_tbl1.Add("ACEMPID");
				Hashtable var_whereparameters_tbl1 = new Hashtable();
				var_whereparameters_tbl1.Add( "__paramPRM_ACAAllocHoursTableName" , __paramPRM_ACAAllocHoursTableName);
				var_whereparameters_tbl1.Add( "__parampayrollYear" , __parampayrollYear);
				Hashtable var_orderby_and_sortorder_tbl1 = new Hashtable();
				Hashtable var_calculatedcolumns_tbl1 = new Hashtable();
				recordsaffected = 0;
				DataTable var_Result_tbl1 = null;
				// The table and the year are passed as keys of var_whereparameters_tbl1, so the
				// table argument and the filter text name those keys, not their values.
				var_Result_tbl1 = dbconnection.ExecuteScan("__paramPRM_ACAAllocHoursTableName", " ACPRYR = __parampayrollYear   AND   ACSLFIN = 1 ", var_whereparameters_tbl1, var_orderby_and_sortorder_tbl1, var_outputcolumns_tbl1, var_calculatedcolumns_tbl1, LockAction.None,"");
										sptable.Tables.Add(var_Result_tbl1);
										
				// recordsaffected becomes the row count of the scan; for example, 12 matching
				// employee rows give 12.
				if (var_Result_tbl1 != null)
				{
					/* The Default Sort */
					sptable.Tables[0].DefaultView.Sort="";
					recordsaffected = sptable.Tables[0].Rows.Count;
				}
				Sage.LiveCode.CodeSpace.Aggregates.COUNT(sptable);
						
			return sptable;

		}
	}
}
