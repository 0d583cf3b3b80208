/*
 * Runs four fixed lookups against tables whose names the caller passes in, each returning the
 * result as a DataSet together with its row count. Every method follows the same path: reject a
 * null connection, list the columns to read, map the placeholder names to the argument values,
 * then hand everything to the connection's ExecuteScan with no lock. The scan's table argument and
 * filter text use the placeholder names, not the values, so each must match a key in the symbol
 * table exactly. The attributes on each method record its call path, its source query, its columns
 * and its table alias.
 */
using Sage.Data.CRE;
using Sage.LiveCode.CodeSpace;

namespace Sage.Data.CRE.Payroll {

	public partial class StoredProcedures {

		/// <summary>
		/// Reads the GSHRS column from the passed-in table for rows whose GROUP equals payGroupId.
		/// The call string's names, such as PRS_SystemPayGroupTableName, line up with the method's
		/// parameters carrying the __param prefix.
		/// </summary>
		[StoredProcedureCallAttribute("call tspath://shared/Sage.Data.CRE.Payroll.StoredProcedures.dll;Sage.Data.CRE.Payroll.StoredProcedures;spGetSystemSalaryHoursForPayGroup [!String:PRS_SystemPayGroupTableName:Default:@PRS_SystemPayGroupTableName], [!String:payGroupId:Default:@payGroupId]")]
		[StoredProcedureTableNameAttribute("__paramPRS_SystemPayGroupTableName<PRS_SYSTEM_PAY_GROUP>")]
		[StoredProcedureAliasInformationAttribute(new string[] { "GSHRS" }, new string[] { "GSHRS" }, new string[] { "__paramPRS_SystemPayGroupTableName<PRS_SYSTEM_PAY_GROUP>" }, new string[] { "__paramPRS_SystemPayGroupTableName<PRS_SYSTEM_PAY_GROUP>" })]
		[StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spGetSystemSalaryHoursForPayGroup(@PRS_SystemPayGroupTableName String, @payGroupId String) AS SELECT GSHRS FROM @PRS_SystemPayGroupTableName<PRS_SYSTEM_PAY_GROUP> WHERE GROUP=@payGroupId")]
		[StoredProcedureColumnsAttribute(new string[] { "GSHRS" })]
		public static System.Data.DataSet spGetSystemSalaryHoursForPayGroup(System.String __paramPRS_SystemPayGroupTableName, System.String __parampayGroupId, IDataBridge dbconnection, out int recordsaffected) {
			// The check runs before anything is built, so a missing connection fails fast with a
			// StoredProcedureException and recordsaffected is never reached.
			if (dbconnection == null) {
				throw new global::Sage.Data.CRE.StoredProcedureException("Bad Connection");
			}
			System.Data.DataSet dataSet_0 = new System.Data.DataSet();
			// Names the single column the scan should return, matching the column list in the
			// attributes.
			System.Collections.Specialized.StringCollection fieldsToRead = new System.Collections.Specialized.StringCollection();
				fieldsToRead.Add("GSHRS");
			// Keys here are the placeholder names used in the ExecuteScan call below. Renaming one
			// without the other breaks the lookup. Hashtable.Add throws on a duplicate key, so
			// each key must stay distinct.
			System.Collections.Hashtable symbolHash = new System.Collections.Hashtable();
			symbolHash.Add("__paramPRS_SystemPayGroupTableName", __paramPRS_SystemPayGroupTableName);
			symbolHash.Add("__parampayGroupId", __parampayGroupId);
			// Both tables stay empty. Every value reaches the scan through symbolHash instead.
			System.Collections.Hashtable parameters = new System.Collections.Hashtable();
			System.Collections.Hashtable additionalVariables = new System.Collections.Hashtable();
			// An out parameter must be set on every path that returns, so it starts at zero before
			// the scan.
			recordsaffected = 0;
			System.Data.DataTable dataTable_0 = null;
				// The first argument is the placeholder key, not a table name, and the filter also
				// names placeholders, so the connection resolves both through symbolHash.
				dataTable_0 = dbconnection.ExecuteScan("__paramPRS_SystemPayGroupTableName", " GROUP = __parampayGroupId ", symbolHash, parameters, fieldsToRead, additionalVariables, Sage.Data.CRE.LockAction.None, "");
				dataSet_0.Tables.Add(dataTable_0);
				if (dataTable_0 != null) {
					// Clears any sort on the default view, so rows keep the order the scan
					// returned them in.
					dataSet_0.Tables[0].DefaultView.Sort = "";
					// The count is the number of rows returned, for example 2 matching pay group
					// rows give recordsaffected = 2.
					recordsaffected = dataSet_0.Tables[0].Rows.Count;
				}
			return dataSet_0;
		}

		/// <summary>
		/// Reads EPAMT from the passed-in employee pay table for the row or rows matching both
		/// employeeId and payId. It follows the same build-and-scan steps as the method above.
		/// </summary>
		[StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spGetEmployeeSalaryAmount(@PRM_EmployeePayTableName String, @employeeId String, @payId String) AS SELECT EPAMT FROM @PRM_EmployeePayTableName<PRM_MASTER_EMPLOYEE_PAY> WHERE EPEMPID = @employeeId AND EPPAYID = @payId")]
		[StoredProcedureCallAttribute("call tspath://shared/Sage.Data.CRE.Payroll.StoredProcedures.dll;Sage.Data.CRE.Payroll.StoredProcedures;spGetEmployeeSalaryAmount [!String:PRM_EmployeePayTableName:Default:@PRM_EmployeePayTableName], [!String:employeeId:Default:@employeeId], [!String:payId:Default:@payId]")]
		[StoredProcedureAliasInformationAttribute(new string[] { "EPAMT" }, new string[] { "EPAMT" }, new string[] { "__paramPRM_EmployeePayTableName<PRM_MASTER_EMPLOYEE_PAY>" }, new string[] { "__paramPRM_EmployeePayTableName<PRM_MASTER_EMPLOYEE_PAY>" })]
		[StoredProcedureColumnsAttribute(new string[] { "EPAMT" })]
		[StoredProcedureTableNameAttribute("__paramPRM_EmployeePayTableName<PRM_MASTER_EMPLOYEE_PAY>")]
		public static System.Data.DataSet spGetEmployeeSalaryAmount(System.String __paramPRM_EmployeePayTableName, System.String __paramemployeeId, System.String __parampayId, IDataBridge dbconnection, out int recordsaffected) {
			if (dbconnection == null) {
				throw new global::Sage.Data.CRE.StoredProcedureException("Bad Connection");
			}
			System.Data.DataSet dataSet_1 = new System.Data.DataSet();
			System.Collections.Specialized.StringCollection fieldsToRead = new System.Collections.Specialized.StringCollection();
				fieldsToRead.Add("EPAMT");
			System.Collections.Hashtable symbolHash = new System.Collections.Hashtable();
			symbolHash.Add("__paramPRM_EmployeePayTableName", __paramPRM_EmployeePayTableName);
			symbolHash.Add("__paramemployeeId", __paramemployeeId);
			symbolHash.Add("__parampayId", __parampayId);
			System.Collections.Hashtable parameters = new System.Collections.Hashtable();
			System.Collections.Hashtable additionalVariables = new System.Collections.Hashtable();
			recordsaffected = 0;
			System.Data.DataTable dataTable_1 = null;
				// Both conditions must hold. Each side compares a column with a placeholder that
				// symbolHash maps to the caller's employeeId or payId.
				dataTable_1 = dbconnection.ExecuteScan("__paramPRM_EmployeePayTableName", " EPEMPID = __paramemployeeId   AND   EPPAYID = __parampayId ", symbolHash, parameters, fieldsToRead, additionalVariables, Sage.Data.CRE.LockAction.None, "");
				dataSet_1.Tables.Add(dataTable_1);
				if (dataTable_1 != null) {
					dataSet_1.Tables[0].DefaultView.Sort = "";
					// Reports how many employee pay rows matched, so a caller can tell no match
					// (0) from one or several.
					recordsaffected = dataSet_1.Tables[0].Rows.Count;
				}
			return dataSet_1;
		}

		/// <summary>
		/// Reads RTRATE from the passed-in pay rate table for rows matching both rateId and
		/// rateKey. Apart from the three placeholders, it follows the same steps as the methods
		/// above.
		/// </summary>
		[StoredProcedureAliasInformationAttribute(new string[] { "RTRATE" }, new string[] { "RTRATE" }, new string[] { "__paramPRS_SystemPayRateTableName<PRS_SYSTEM_PAY_RATE_TABLE>" }, new string[] { "__paramPRS_SystemPayRateTableName<PRS_SYSTEM_PAY_RATE_TABLE>" })]
		[StoredProcedureTableNameAttribute("__paramPRS_SystemPayRateTableName<PRS_SYSTEM_PAY_RATE_TABLE>")]
		[StoredProcedureCallAttribute("call tspath://shared/Sage.Data.CRE.Payroll.StoredProcedures.dll;Sage.Data.CRE.Payroll.StoredProcedures;spGetSystemPayRateForRateIdAndRateKey [!String:PRS_SystemPayRateTableName:Default:@PRS_SystemPayRateTableName], [!String:rateId:Default:@rateId], [!String:rateKey:Default:@rateKey]")]
		[StoredProcedureColumnsAttribute(new string[] { "RTRATE" })]
		[StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spGetSystemPayRateForRateIdAndRateKey(@PRS_SystemPayRateTableName String, @rateId String, @rateKey String) AS SELECT RTRATE FROM @PRS_SystemPayRateTableName<PRS_SYSTEM_PAY_RATE_TABLE> WHERE RTID = @rateId AND RTKEY = @rateKey")]
		public static System.Data.DataSet spGetSystemPayRateForRateIdAndRateKey(System.String __paramPRS_SystemPayRateTableName, System.String __paramrateId, System.String __paramrateKey, IDataBridge dbconnection, out int recordsaffected) {
			if (dbconnection == null) {
				throw new global::Sage.Data.CRE.StoredProcedureException("Bad Connection");
			}
			System.Data.DataSet dataSet_2 = new System.Data.DataSet();
			System.Collections.Specialized.StringCollection fieldsToRead = new System.Collections.Specialized.StringCollection();
				fieldsToRead.Add("RTRATE");
			System.Collections.Hashtable symbolHash = new System.Collections.Hashtable();
			symbolHash.Add("__paramPRS_SystemPayRateTableName", __paramPRS_SystemPayRateTableName);
			symbolHash.Add("__paramrateId", __paramrateId);
			symbolHash.Add("__paramrateKey", __paramrateKey);
			System.Collections.Hashtable parameters = new System.Collections.Hashtable();
			System.Collections.Hashtable additionalVariables = new System.Collections.Hashtable();
			recordsaffected = 0;
			System.Data.DataTable dataTable_2 = null;
				// The table placeholder and the two filter placeholders all resolve through the
				// three symbolHash entries added just before.
				dataTable_2 = dbconnection.ExecuteScan("__paramPRS_SystemPayRateTableName", " RTID = __paramrateId   AND   RTKEY = __paramrateKey ", symbolHash, parameters, fieldsToRead, additionalVariables, Sage.Data.CRE.LockAction.None, "");
				dataSet_2.Tables.Add(dataTable_2);
				if (dataTable_2 != null) {
					dataSet_2.Tables[0].DefaultView.Sort = "";
					// For example, one rate row matching rateId and rateKey gives recordsaffected
					// = 1.
					recordsaffected = dataSet_2.Tables[0].Rows.Count;
				}
			return dataSet_2;
		}

		/// <summary>
		/// Reads every column and every row of the passed-in pay rate setting table. It is the only
		/// method here with no filter and no explicit field list.
		/// </summary>
		[StoredProcedureColumnsAttribute(new string[] { "*" })]
		[StoredProcedureTableNameAttribute("__paramPRS_SystemPayRateSettingTableName<PRS_SYSTEM_PAY_RATE_SETTING>")]
		[StoredProcedureCallAttribute("call tspath://shared/Sage.Data.CRE.Payroll.StoredProcedures.dll;Sage.Data.CRE.Payroll.StoredProcedures;spGetSystemPayRateSetting [!String:PRS_SystemPayRateSettingTableName:Default:@PRS_SystemPayRateSettingTableName]")]
		[StoredProcedureAliasInformationAttribute(new string[] { "*" }, new string[] { "*" }, new string[] { "__paramPRS_SystemPayRateSettingTableName<PRS_SYSTEM_PAY_RATE_SETTING>" }, new string[] { "__paramPRS_SystemPayRateSettingTableName<PRS_SYSTEM_PAY_RATE_SETTING>" })]
		[StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spGetSystemPayRateSetting(@PRS_SystemPayRateSettingTableName String) AS SELECT * FROM @PRS_SystemPayRateSettingTableName<PRS_SYSTEM_PAY_RATE_SETTING>")]
		public static System.Data.DataSet spGetSystemPayRateSetting(System.String __paramPRS_SystemPayRateSettingTableName, IDataBridge dbconnection, out int recordsaffected) {
			if (dbconnection == null) {
				throw new global::Sage.Data.CRE.StoredProcedureException("Bad Connection");
			}
			System.Data.DataSet dataSet_3 = new System.Data.DataSet();
			// No field names are added, in keeping with the "*" column list in the attributes.
			System.Collections.Specialized.StringCollection fieldsToRead = new System.Collections.Specialized.StringCollection();
			System.Collections.Hashtable symbolHash = new System.Collections.Hashtable();
			// The table placeholder is the only symbol this scan needs, since there is no filter
			// to resolve.
			symbolHash.Add("__paramPRS_SystemPayRateSettingTableName", __paramPRS_SystemPayRateSettingTableName);
			System.Collections.Hashtable parameters = new System.Collections.Hashtable();
			System.Collections.Hashtable additionalVariables = new System.Collections.Hashtable();
			recordsaffected = 0;
			System.Data.DataTable dataTable_3 = null;
				// The filter is an empty string, so no row condition is passed to the scan.
				dataTable_3 = dbconnection.ExecuteScan("__paramPRS_SystemPayRateSettingTableName", "", symbolHash, parameters, fieldsToRead, additionalVariables, Sage.Data.CRE.LockAction.None, "");
				dataSet_3.Tables.Add(dataTable_3);
				if (dataTable_3 != null) {
					dataSet_3.Tables[0].DefaultView.Sort = "";
					// With no filter, the count is the number of rows the scan returned for the
					// whole setting table.
					recordsaffected = dataSet_3.Tables[0].Rows.Count;
				}
			return dataSet_3;
		}
	}

}
