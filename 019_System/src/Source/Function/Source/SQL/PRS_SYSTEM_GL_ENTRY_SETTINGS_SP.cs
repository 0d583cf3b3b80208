/*
 * Wraps payroll settings and lookup queries as static methods on the partial StoredProcedures
 * class, each turning its arguments into hashtables and handing them to an IDataBridge. Read
 * methods build a column list, call ExecuteScan on one table, wrap the returned DataTable in a new
 * DataSet and report its row count through recordsaffected. Update methods map each column name to
 * its new value, call ExecuteNonQuery with QueryType.Update, and return the result table only if
 * the bridge gave it columns. Two methods create the MASTER.PRM and SYSTEM.PRS files through
 * CreateFile. Every method first rejects a null connection, and each keeps all its state in
 * locals, so calls do not affect one another.
 */
using System;
using System.Data;
using Sage.Data.CRE;
using System.Data.SqlTypes;


namespace Sage.Data.CRE.Payroll
{
	public partial class  StoredProcedures
	{
        /// <param name="HDUETO" type="BasicText" table="PRS_SYSTEM_GL_ENTRY_SETTINGS" columns="HDUETO" source="database" caption="Intercompany account due to" column="HDUETO"/>
        /// <param name="HDFROM" type="BasicText" table="PRS_SYSTEM_GL_ENTRY_SETTINGS" columns="HDFROM" source="database" caption="Intercompany account due from" column="HDFROM"/>
        [StoredProcedureCallAttribute(@"call tspath://shared/Sage.Data.CRE.Payroll.StoredProcedures.dll;Sage.Data.CRE.Payroll.StoredProcedures;spPRIntercompanyAccounts_UPDATE [!String:HDUETO:Default:@HDUETO], [!String:HDFROM:Default:@HDFROM]")]
		[StoredProcedureOriginalQueryAttribute(@"CREATE PROCEDURE spPRIntercompanyAccounts_UPDATE(@HDUETO String, @HDFROM String) AS UPDATE PRS_SYSTEM_GL_ENTRY_SETTINGS SET    HDUETO=@HDUETO, HDFROM=@HDFROM")]
		[StoredProcedureTableName(@"PRS_SYSTEM_GL_ENTRY_SETTINGS")]
		[StoredProcedureAliasInformationAttribute(new string[]{}, new string[]{}, new string[]{"PRS_SYSTEM_GL_ENTRY_SETTINGS"}, new string[]{"PRS_SYSTEM_GL_ENTRY_SETTINGS"})]
		public static DataTable spPRIntercompanyAccounts_UPDATE(string __paramHDUETO,string __paramHDFROM,IDataBridge dbconnection,out int recordsaffected)
		{
			// Writes the two intercompany account strings into PRS_SYSTEM_GL_ENTRY_SETTINGS. A
			// null bridge is rejected before any hashtable is built, so nothing reaches the data
			// layer, recordsaffected is never assigned and the caller sees only the
			// StoredProcedureException.
			if(dbconnection==null)
			{
				throw new StoredProcedureException("Bad Connection");
			}

			// The out parameter must be definitely assigned before it is passed on.
			// ExecuteNonQuery then overwrites it through its own out parameter, so the count the
			// caller gets comes from the bridge.
			recordsaffected=0;

			// Keys are the table's column names and form the SET list of the update. The recorded
			// query has no WHERE clause, and nothing in this method narrows the rows.
			System.Collections.Hashtable columnNames= new System.Collections.Hashtable(); //key = columnname value =Param value
				columnNames.Add("HDUETO", (System.String) __paramHDUETO);
				columnNames.Add("HDFROM", (System.String) __paramHDFROM);

			// The same two values are keyed again, this time by the C# parameter names.
			// Hashtable.Add throws on a repeated key, so each key in either map must stay
			// distinct.
			System.Collections.Hashtable parameters= new System.Collections.Hashtable(); //key = CSharpVarName  value =Param value
				parameters.Add("__paramHDUETO", __paramHDUETO);
				parameters.Add("__paramHDFROM", __paramHDFROM);


			// Starts with no columns. Whatever columns the bridge adds during the update decide
			// the return value below.
			DataTable result = new System.Data.DataTable();

			// The table name, both maps and QueryType.Update go to the bridge in one call. Any
			// rows-affected figure comes back here and replaces the 0 set above.
			dbconnection.ExecuteNonQuery("PRS_SYSTEM_GL_ENTRY_SETTINGS", "", parameters, columnNames,QueryType.Update, result, out recordsaffected);

			// If the bridge added no columns, null is returned instead of the empty table. Callers
			// must therefore check for null before reading the result, and cannot rely on
			// recordsaffected and the return value agreeing.
			if(result.Columns.Count>0)
			{
				return result;
			}
			else
			{
				return null;
			}

		}

		/// <summary>
		/// Reads PRS_SYSTEM_CM_SETTINGS with no arguments and returns it as a one-table DataSet,
		/// reporting the number of rows read.
		/// </summary>
		[StoredProcedureCallAttribute(@"call tspath://shared/Sage.Data.CRE.Payroll.StoredProcedures.dll;Sage.Data.CRE.Payroll.StoredProcedures;spPRCMSettings ")]
		[StoredProcedureTableName(@"PRS_SYSTEM_CM_SETTINGS")]
		[StoredProcedureOriginalQueryAttribute(@"CREATE PROCEDURE spPRCMSettings () AS SELECT * FROM PRS_SYSTEM_CM_SETTINGS")]
		[StoredProcedureAliasInformationAttribute(new string[]{"*"}, new string[]{"*"}, new string[]{"PRS_SYSTEM_CM_SETTINGS"}, new string[]{"PRS_SYSTEM_CM_SETTINGS"})]
		[StoredProcedureColumnsAttribute(new string[]{"*"})]
		public static DataSet spPRCMSettings(IDataBridge dbconnection, out int recordsaffected)
		{
			// The same null-connection guard as every method here. It throws before the DataSet is
			// created.
			if(dbconnection==null)
			{
				throw new StoredProcedureException("Bad Connection");
			}


			DataSet result = new DataSet();
			// The column list stays empty, matching the SELECT * recorded in the attributes.
			System.Collections.Specialized.StringCollection columns = new System.Collections.Specialized.StringCollection();
			// parameters, columnNames and aliasNames are passed empty because this query has no
			// arguments, no SET list and no aliases.
			System.Collections.Hashtable parameters= new System.Collections.Hashtable();

			System.Collections.Hashtable columnNames= new System.Collections.Hashtable();//key = columnname value =Param value

			System.Collections.Hashtable aliasNames = new System.Collections.Hashtable();//key = aliasname value = columnname
			// Assigned before the scan so the out parameter is set even if the count below is
			// never taken.
			recordsaffected = 0;

			DataTable appendTable = null;

			// The table is named directly as a string and LockAction.None is passed. The two empty
			// strings go through unchanged.
			appendTable = dbconnection.ExecuteScan("PRS_SYSTEM_CM_SETTINGS", "", parameters, columnNames, columns, aliasNames, LockAction.None, "");

			// The scanned table becomes the first and only table of the new DataSet, which is why
			// the lines below reach it as Tables[0].
			result.Tables.Add(appendTable);

			if (appendTable != null)
			{
				// An empty Sort string leaves the default view unsorted, so the view shows rows in
				// the order the scan put them in the table.
				result.Tables[0].DefaultView.Sort = "";

				// This counts rows read, not rows changed. For example, a settings table holding
				// one row gives recordsaffected = 1.
				recordsaffected = result.Tables[0].Rows.Count;
			}

			return result;
		}


        /// <param name="HVOIDED" type="FormCheck" table="PRS_SYSTEM_CM_SETTINGS" columns="HVOIDED" source="database" caption="Flag voided manual checks" column="HVOIDED"/>
        /// <param name="HMANUAL" type="FormCheck" table="PRS_SYSTEM_CM_SETTINGS" columns="HMANUAL" source="database" caption="Flag manual checks" column="HMANUAL"/>
        [StoredProcedureCallAttribute(@"call tspath://shared/Sage.Data.CRE.Payroll.StoredProcedures.dll;Sage.Data.CRE.Payroll.StoredProcedures;spPRCMSettings_UPDATE [!Boolean:HVOIDED:Default:@HVOIDED], [!Boolean:HMANUAL:Default:@HMANUAL]")]
		[StoredProcedureOriginalQueryAttribute(@"CREATE PROCEDURE spPRCMSettings_UPDATE (@HVOIDED System.Boolean,@HMANUAL System.Boolean) AS UPDATE PRS_SYSTEM_CM_SETTINGS SET  HVOIDED=@HVOIDED, HMANUAL=@HMANUAL")]
		[StoredProcedureTableName(@"PRS_SYSTEM_CM_SETTINGS")]
		[StoredProcedureAliasInformationAttribute(new string[]{}, new string[]{}, new string[]{"PRS_SYSTEM_CM_SETTINGS"}, new string[]{"PRS_SYSTEM_CM_SETTINGS"})]
		public static DataTable spPRCMSettings_UPDATE(bool __paramHVOIDED,bool __paramHMANUAL,IDataBridge dbconnection,out int recordsaffected)
		{
			// Same flow as the intercompany update, but with two booleans for
			// PRS_SYSTEM_CM_SETTINGS. The bool values are boxed when stored in the hashtables, so
			// the bridge receives System.Boolean objects.
			if(dbconnection==null)
			{
				throw new StoredProcedureException("Bad Connection");
			}

			// Placeholder value only; the bridge's out parameter replaces it during
			// ExecuteNonQuery.
			recordsaffected=0;

			// HVOIDED and HMANUAL map straight to the new flag values. The order of the Add calls
			// carries no meaning because Hashtable does not keep insertion order.
			System.Collections.Hashtable columnNames= new System.Collections.Hashtable(); //key = columnname value =Param value
				columnNames.Add("HVOIDED", (System.Boolean) __paramHVOIDED);
				columnNames.Add("HMANUAL", (System.Boolean) __paramHMANUAL);

			// Keyed by C# parameter name, in parallel with the column map above. Each boolean
			// appears once in each map.
			System.Collections.Hashtable parameters= new System.Collections.Hashtable(); //key = CSharpVarName  value =Param value
				parameters.Add("__paramHVOIDED", __paramHVOIDED);
				parameters.Add("__paramHMANUAL", __paramHMANUAL);


			DataTable result = new System.Data.DataTable();

			// One update call writes both flags together.
			dbconnection.ExecuteNonQuery("PRS_SYSTEM_CM_SETTINGS", "", parameters, columnNames,QueryType.Update, result, out recordsaffected);

			// Returns null when the bridge added no columns to result, exactly as the other update
			// methods do.
			if(result.Columns.Count>0)
			{
				return result;
			}
			else
			{
				return null;
			}

		}

		/// <summary>
		/// Reads PRS_SYSTEM_BL_DISTRIBUTION_CONTROLS in full, using the same scan-and-wrap steps as
		/// spPRCMSettings.
		/// </summary>
		[StoredProcedureCallAttribute(@"call tspath://shared/Sage.Data.CRE.Payroll.StoredProcedures.dll;Sage.Data.CRE.Payroll.StoredProcedures;spPRBLDistributionControls ")]
		[StoredProcedureTableName(@"PRS_SYSTEM_BL_DISTRIBUTION_CONTROLS")]
		[StoredProcedureOriginalQueryAttribute(@"CREATE PROCEDURE spPRBLDistributionControls () AS SELECT * FROM PRS_SYSTEM_BL_DISTRIBUTION_CONTROLS")]
		[StoredProcedureAliasInformationAttribute(new string[]{"*"}, new string[]{"*"}, new string[]{"PRS_SYSTEM_BL_DISTRIBUTION_CONTROLS"}, new string[]{"PRS_SYSTEM_BL_DISTRIBUTION_CONTROLS"})]
		[StoredProcedureColumnsAttribute(new string[]{"*"})]
		public static DataSet spPRBLDistributionControls(IDataBridge dbconnection, out int recordsaffected)
		{
			if(dbconnection==null)
			{
				throw new StoredProcedureException("Bad Connection");
			}


			DataSet result = new DataSet();
			// An empty column list, matching the "*" in StoredProcedureColumnsAttribute.
			System.Collections.Specialized.StringCollection columns = new System.Collections.Specialized.StringCollection();
			System.Collections.Hashtable parameters= new System.Collections.Hashtable();

			System.Collections.Hashtable columnNames= new System.Collections.Hashtable();//key = columnname value =Param value

			System.Collections.Hashtable aliasNames = new System.Collections.Hashtable();//key = aliasname value = columnname
			recordsaffected = 0;

			DataTable appendTable = null;

			// No parameters, SET columns or aliases; only the table name distinguishes this scan
			// from the CM settings scan.
			appendTable = dbconnection.ExecuteScan("PRS_SYSTEM_BL_DISTRIBUTION_CONTROLS", "", parameters, columnNames, columns, aliasNames, LockAction.None, "");

			// The DataSet holds exactly one table after this line.
			result.Tables.Add(appendTable);

			if (appendTable != null)
			{
				// An empty sort keeps the scan order in the default view.
				result.Tables[0].DefaultView.Sort = "";

				// The row count of the scanned table becomes recordsaffected.
				recordsaffected = result.Tables[0].Rows.Count;
			}

			return result;
		}


        /// <param name="BLEMP" type="FormCheck" table="PRS_SYSTEM_BL_DISTRIBUTION_CONTROLS" columns="BLEMP" source="database" caption="Flag employee earnings" column="BLEMP"/>
        /// <param name="BLTAX" type="FormCheck" table="PRS_SYSTEM_BL_DISTRIBUTION_CONTROLS" columns="BLTAX" source="database" caption="Flag employer taxes" column="BLTAX"/>
        /// <param name="BLFRG" type="FormCheck" table="PRS_SYSTEM_BL_DISTRIBUTION_CONTROLS" columns="BLFRG" source="database" caption="Flag earnings fringe totals" column="BLFRG"/>
        [StoredProcedureCallAttribute(@"call tspath://shared/Sage.Data.CRE.Payroll.StoredProcedures.dll;Sage.Data.CRE.Payroll.StoredProcedures;spPRBLDistributionControls_UPDATE [!Boolean:BLEMP:Default:@BLEMP], [!Boolean:BLTAX:Default:@BLTAX], [!Boolean:BLFRG:Default:@BLFRG]")]
		[StoredProcedureOriginalQueryAttribute(@"CREATE PROCEDURE spPRBLDistributionControls_UPDATE (@BLEMP System.Boolean,@BLTAX System.Boolean,@BLFRG System.Boolean) AS UPDATE PRS_SYSTEM_BL_DISTRIBUTION_CONTROLS SET  BLEMP=@BLEMP, BLTAX=@BLTAX, BLFRG=@BLFRG")]
		[StoredProcedureTableName(@"PRS_SYSTEM_BL_DISTRIBUTION_CONTROLS")]
		[StoredProcedureAliasInformationAttribute(new string[]{}, new string[]{}, new string[]{"PRS_SYSTEM_BL_DISTRIBUTION_CONTROLS"}, new string[]{"PRS_SYSTEM_BL_DISTRIBUTION_CONTROLS"})]
		public static DataTable spPRBLDistributionControls_UPDATE(bool __paramBLEMP,bool __paramBLTAX,bool __paramBLFRG,IDataBridge dbconnection,out int recordsaffected)
		{
			// Writes three flags to PRS_SYSTEM_BL_DISTRIBUTION_CONTROLS in one update, following
			// the same steps as the other update methods.
			if(dbconnection==null)
			{
				throw new StoredProcedureException("Bad Connection");
			}

			// Overwritten by the bridge through ExecuteNonQuery's out parameter.
			recordsaffected=0;

			// BLEMP, BLTAX and BLFRG are always written together. A caller changing just one flag
			// must still pass the current values of the other two, or those columns are set to
			// whatever was passed.
			System.Collections.Hashtable columnNames= new System.Collections.Hashtable(); //key = columnname value =Param value
				columnNames.Add("BLEMP", (System.Boolean) __paramBLEMP);
				columnNames.Add("BLTAX", (System.Boolean) __paramBLTAX);
				columnNames.Add("BLFRG", (System.Boolean) __paramBLFRG);

			// Parallel map keyed by the three C# parameter names.
			System.Collections.Hashtable parameters= new System.Collections.Hashtable(); //key = CSharpVarName  value =Param value
				parameters.Add("__paramBLEMP", __paramBLEMP);
				parameters.Add("__paramBLTAX", __paramBLTAX);
				parameters.Add("__paramBLFRG", __paramBLFRG);


			DataTable result = new System.Data.DataTable();

			// The single call that carries all three column values.
			dbconnection.ExecuteNonQuery("PRS_SYSTEM_BL_DISTRIBUTION_CONTROLS", "", parameters, columnNames,QueryType.Update, result, out recordsaffected);

			// Returns null unless the bridge added columns to result.
			if(result.Columns.Count>0)
			{
				return result;
			}
			else
			{
				return null;
			}

		}

		/// <summary>
		/// Reads PRS_SYSTEM_JC_ENTRY_SETTINGS in full with no arguments, the same way the other
		/// settings readers work.
		/// </summary>
		[StoredProcedureCallAttribute(@"call tspath://shared/Sage.Data.CRE.Payroll.StoredProcedures.dll;Sage.Data.CRE.Payroll.StoredProcedures;spPRJCEntrySettings ")]
		[StoredProcedureTableName(@"PRS_SYSTEM_JC_ENTRY_SETTINGS")]
		[StoredProcedureOriginalQueryAttribute(@"CREATE PROCEDURE spPRJCEntrySettings () AS SELECT * FROM PRS_SYSTEM_JC_ENTRY_SETTINGS")]
		[StoredProcedureAliasInformationAttribute(new string[]{"*"}, new string[]{"*"}, new string[]{"PRS_SYSTEM_JC_ENTRY_SETTINGS"}, new string[]{"PRS_SYSTEM_JC_ENTRY_SETTINGS"})]
		[StoredProcedureColumnsAttribute(new string[]{"*"})]
		public static DataSet spPRJCEntrySettings(IDataBridge dbconnection, out int recordsaffected)
		{
			if(dbconnection==null)
			{
				throw new StoredProcedureException("Bad Connection");
			}


			DataSet result = new DataSet();
			// Empty, matching the SELECT * in the attributes.
			System.Collections.Specialized.StringCollection columns = new System.Collections.Specialized.StringCollection();
			System.Collections.Hashtable parameters= new System.Collections.Hashtable();

			System.Collections.Hashtable columnNames= new System.Collections.Hashtable();//key = columnname value =Param value

			System.Collections.Hashtable aliasNames = new System.Collections.Hashtable();//key = aliasname value = columnname
			recordsaffected = 0;

			DataTable appendTable = null;

			// The scan names only the table; every other collection is empty.
			appendTable = dbconnection.ExecuteScan("PRS_SYSTEM_JC_ENTRY_SETTINGS", "", parameters, columnNames, columns, aliasNames, LockAction.None, "");

			// Becomes Tables[0] of the returned DataSet.
			result.Tables.Add(appendTable);

			if (appendTable != null)
			{
				result.Tables[0].DefaultView.Sort = "";

				// Rows read, not rows changed.
				recordsaffected = result.Tables[0].Rows.Count;
			}

			return result;
		}


        /// <param name="HJCEMP" type="FormCheck" table="PRS_SYSTEM_JC_ENTRY_SETTINGS" columns="HJCEMP" source="database" caption="Default job costing for employee earnings" column="HJCEMP"/>
        /// <param name="HJCFRG" type="FormCheck" table="PRS_SYSTEM_JC_ENTRY_SETTINGS" columns="HJCFRG" source="database" caption="Default job costing for fringe earnings" column="HJCFRG"/>
        /// <param name="HJCPAY" type="FormCheck" table="PRS_SYSTEM_JC_ENTRY_SETTINGS" columns="HJCPAY" source="database" caption="Default job costing for payroll liabilities" column="HJCPAY"/>
        /// <param name="HJCIMP" type="FormCheck" table="PRS_SYSTEM_JC_ENTRY_SETTINGS" columns="HJCIMP" source="database" caption="Default job Costing for imports" column="HJCIMP"/>
        [StoredProcedureCallAttribute(@"call tspath://shared/Sage.Data.CRE.Payroll.StoredProcedures.dll;Sage.Data.CRE.Payroll.StoredProcedures;spPRJCEntrySettings_UPDATE [!Boolean:HJCEMP:Default:@HJCEMP], [!Boolean:HJCFRG:Default:@HJCFRG], [!Boolean:HJCPAY:Default:@HJCPAY], [!Boolean:HJCIMP:Default:@HJCIMP]")]
		[StoredProcedureOriginalQueryAttribute(@"CREATE PROCEDURE spPRJCEntrySettings_UPDATE (@HJCEMP System.Boolean,@HJCFRG System.Boolean,@HJCPAY System.Boolean,@HJCIMP System.Boolean) AS UPDATE PRS_SYSTEM_JC_ENTRY_SETTINGS SET  HJCEMP=@HJCEMP, HJCFRG=@HJCFRG, HJCPAY=@HJCPAY, HJCIMP=@HJCIMP")]
		[StoredProcedureTableName(@"PRS_SYSTEM_JC_ENTRY_SETTINGS")]
		[StoredProcedureAliasInformationAttribute(new string[]{}, new string[]{}, new string[]{"PRS_SYSTEM_JC_ENTRY_SETTINGS"}, new string[]{"PRS_SYSTEM_JC_ENTRY_SETTINGS"})]
		public static DataTable spPRJCEntrySettings_UPDATE(bool __paramHJCEMP,bool __paramHJCFRG,bool __paramHJCPAY,bool __paramHJCIMP,IDataBridge dbconnection,out int recordsaffected)
		{
			// Writes four job costing flags to PRS_SYSTEM_JC_ENTRY_SETTINGS in one update.
			if(dbconnection==null)
			{
				throw new StoredProcedureException("Bad Connection");
			}

			recordsaffected=0;

			// HJCEMP, HJCFRG, HJCPAY and HJCIMP are always written together. Passing false for a
			// flag the caller did not mean to change clears it, so callers should read the current
			// settings first when changing only some flags.
			System.Collections.Hashtable columnNames= new System.Collections.Hashtable(); //key = columnname value =Param value
				columnNames.Add("HJCEMP", (System.Boolean) __paramHJCEMP);
				columnNames.Add("HJCFRG", (System.Boolean) __paramHJCFRG);
				columnNames.Add("HJCPAY", (System.Boolean) __paramHJCPAY);
				columnNames.Add("HJCIMP", (System.Boolean) __paramHJCIMP);

			// Second map keyed by C# parameter names, one entry per flag.
			System.Collections.Hashtable parameters= new System.Collections.Hashtable(); //key = CSharpVarName  value =Param value
				parameters.Add("__paramHJCEMP", __paramHJCEMP);
				parameters.Add("__paramHJCFRG", __paramHJCFRG);
				parameters.Add("__paramHJCPAY", __paramHJCPAY);
				parameters.Add("__paramHJCIMP", __paramHJCIMP);


			DataTable result = new System.Data.DataTable();

			// All four values reach the bridge in this one call.
			dbconnection.ExecuteNonQuery("PRS_SYSTEM_JC_ENTRY_SETTINGS", "", parameters, columnNames,QueryType.Update, result, out recordsaffected);

			// Returns null when result has no columns.
			if(result.Columns.Count>0)
			{
				return result;
			}
			else
			{
				return null;
			}

		}

		/// <summary>
		/// Reads the state tax group list. Unlike the SELECT * readers, this one names two columns,
		/// TGST and TGSDESC.
		/// </summary>
		[StoredProcedureCallAttribute(@"call tspath://shared/Sage.Data.CRE.Payroll.StoredProcedures.dll;Sage.Data.CRE.Payroll.StoredProcedures;spPRStateTaxGroup ")]
		[StoredProcedureTableName(@"PRX_TAX_STATE_TAX_GROUP")]
		[StoredProcedureOriginalQueryAttribute(@"CREATE PROCEDURE spPRStateTaxGroup() AS SELECT TGST,TGSDESC FROM PRX_TAX_STATE_TAX_GROUP")]
		[StoredProcedureAliasInformationAttribute(new string[]{"TGST","TGSDESC"}, new string[]{"TGST","TGSDESC"}, new string[]{"PRX_TAX_STATE_TAX_GROUP"}, new string[]{"PRX_TAX_STATE_TAX_GROUP"})]
		[StoredProcedureColumnsAttribute(new string[]{"TGST", "TGSDESC"})]
		public static DataSet spPRStateTaxGroup(IDataBridge dbconnection, out int recordsaffected)
		{
			if(dbconnection==null)
			{
				throw new StoredProcedureException("Bad Connection");
			}


			DataSet result = new DataSet();
			// The names are in the same order as the recorded SELECT and are added below by index.
			// Adding a column means extending the array, the Add calls and both attributes
			// together.
			string[] theColumns = { "TGST", "TGSDESC" };
			System.Collections.Specialized.StringCollection columns = new System.Collections.Specialized.StringCollection();
				columns.Add(theColumns[0]);
				columns.Add(theColumns[1]);
			// No parameters, SET columns or aliases for this query.
			System.Collections.Hashtable parameters= new System.Collections.Hashtable();

			System.Collections.Hashtable columnNames= new System.Collections.Hashtable();//key = columnname value =Param value

			System.Collections.Hashtable aliasNames = new System.Collections.Hashtable();//key = aliasname value = columnname
			recordsaffected = 0;

			DataTable appendTable = null;

			// The column list, unlike in the settings readers, is not empty here.
			appendTable = dbconnection.ExecuteScan("PRX_TAX_STATE_TAX_GROUP", "", parameters, columnNames, columns, aliasNames, LockAction.None, "");

			// Wrapped as the single table of the result.
			result.Tables.Add(appendTable);

			if (appendTable != null)
			{
				result.Tables[0].DefaultView.Sort = "";

				// One row per state tax group read.
				recordsaffected = result.Tables[0].Rows.Count;
			}

			return result;
		}


		/// <summary>
		/// Reads the local tax group list, naming TGCITY and TGCDESC in the same way
		/// spPRStateTaxGroup names its two columns.
		/// </summary>
		[StoredProcedureCallAttribute(@"call tspath://shared/Sage.Data.CRE.Payroll.StoredProcedures.dll;Sage.Data.CRE.Payroll.StoredProcedures;spPRLocalTaxGroup ")]
		[StoredProcedureTableName(@"PRX_TAX_LOCAL_TAX_GROUP")]
		[StoredProcedureOriginalQueryAttribute(@"CREATE PROCEDURE spPRLocalTaxGroup() AS SELECT TGCITY,TGCDESC FROM PRX_TAX_LOCAL_TAX_GROUP")]
		[StoredProcedureAliasInformationAttribute(new string[]{"TGCITY","TGCDESC"}, new string[]{"TGCITY","TGCDESC"}, new string[]{"PRX_TAX_LOCAL_TAX_GROUP"}, new string[]{"PRX_TAX_LOCAL_TAX_GROUP"})]
		[StoredProcedureColumnsAttribute(new string[]{"TGCITY", "TGCDESC"})]
		public static DataSet spPRLocalTaxGroup(IDataBridge dbconnection, out int recordsaffected)
		{
			if(dbconnection==null)
			{
				throw new StoredProcedureException("Bad Connection");
			}


			DataSet result = new DataSet();
			// Kept in the same order as the recorded SELECT. Each name is added by index, so both
			// must change together.
			string[] theColumns = { "TGCITY", "TGCDESC" };
			System.Collections.Specialized.StringCollection columns = new System.Collections.Specialized.StringCollection();
				columns.Add(theColumns[0]);
				columns.Add(theColumns[1]);
			System.Collections.Hashtable parameters= new System.Collections.Hashtable();

			System.Collections.Hashtable columnNames= new System.Collections.Hashtable();//key = columnname value =Param value

			System.Collections.Hashtable aliasNames = new System.Collections.Hashtable();//key = aliasname value = columnname
			recordsaffected = 0;

			DataTable appendTable = null;

			// The scan is limited to the two listed columns.
			appendTable = dbconnection.ExecuteScan("PRX_TAX_LOCAL_TAX_GROUP", "", parameters, columnNames, columns, aliasNames, LockAction.None, "");

			// Becomes Tables[0].
			result.Tables.Add(appendTable);

			if (appendTable != null)
			{
				result.Tables[0].DefaultView.Sort = "";

				// Rows read from PRX_TAX_LOCAL_TAX_GROUP.
				recordsaffected = result.Tables[0].Rows.Count;
			}

			return result;
		}


        /// <param name="tableName" type="BasicText" table="" columns="" source="none" caption="Name of time card table" column=""/>
		[StoredProcedureCallAttribute(@"call tspath://shared/Sage.Data.CRE.Payroll.StoredProcedures.dll;Sage.Data.CRE.Payroll.StoredProcedures;spPRCostCodeWorkersCompGroup [!String:tableName:Default:@tableName]")]
		[StoredProcedureOriginalQueryAttribute(@"CREATE PROCEDURE spPRCostCodeWorkersCompGroup(@tableName String) AS SELECT  DISTINCT PWGRP FROM    @tableName<PRS_SYSTEM_COST_CODE_WORKERS_COMP>")]
		[StoredProcedureTableName(@"__paramtableName<PRS_SYSTEM_COST_CODE_WORKERS_COMP>")]
		[StoredProcedureAliasInformationAttribute(new string[]{"PWGRP"}, new string[]{"PWGRP"}, new string[]{"__paramtableName<PRS_SYSTEM_COST_CODE_WORKERS_COMP>"}, new string[]{"__paramtableName<PRS_SYSTEM_COST_CODE_WORKERS_COMP>"})]
		[StoredProcedureColumnsAttribute(new string[]{"PWGRP"})]
		public static DataSet spPRCostCodeWorkersCompGroup(string __paramtableName,IDataBridge dbconnection,out int recordsaffected)
		{
			// Returns the distinct PWGRP values from a table whose name the caller supplies. The
			// attributes record PRS_SYSTEM_COST_CODE_WORKERS_COMP in angle brackets next to the
			// parameter.
			if(dbconnection==null)
			{
				throw new StoredProcedureException("Bad Connection");
			}


			DataSet result = new DataSet();
			// Only PWGRP is requested, matching the recorded SELECT DISTINCT PWGRP.
			string[] theColumns = { "PWGRP" };
			System.Collections.Specialized.StringCollection columns = new System.Collections.Specialized.StringCollection();
				columns.Add(theColumns[0]);
			System.Collections.Hashtable parameters= new System.Collections.Hashtable();
				// The caller's table name is stored under the key __paramtableName, the same
				// string passed as the table argument to ExecuteScan below. This map is the only
				// place the caller's actual name is handed to the bridge.
				parameters.Add("__paramtableName", __paramtableName);

			System.Collections.Hashtable columnNames= new System.Collections.Hashtable();//key = columnname value =Param value

			System.Collections.Hashtable aliasNames = new System.Collections.Hashtable();//key = aliasname value = columnname
			recordsaffected = 0;

			DataTable appendTable = null;

			// The literal "__paramtableName" is passed, not the variable. It matches the
			// parameters key above and the name recorded in StoredProcedureTableName.
			appendTable = dbconnection.ExecuteScan("__paramtableName", "", parameters, columnNames, columns, aliasNames, LockAction.None, "");

			// The raw scan is wrapped first, because ApplyDistinct works on the DataSet rather
			// than on the table.
			result.Tables.Add(appendTable);

			if (appendTable != null)
			{
				// The returned DataSet replaces result, and the sort and count below read its
				// first table. recordsaffected therefore reflects what ApplyDistinct returns, not
				// the raw scan.
				result=Sage.LiveCode.CodeSpace.Distinct.ApplyDistinct(result);
				result.Tables[0].DefaultView.Sort = "";

				// Counted after ApplyDistinct, so this is the size of the reduced result.
				recordsaffected = result.Tables[0].Rows.Count;
			}

			return result;
		}


		/// <summary>
		/// Creates the MASTER.PRM file through the bridge with the same name, type and number as
		/// the recorded CREATE FILE query. It returns nothing.
		/// </summary>
		[StoredProcedureCallAttribute(@"call tspath://shared/Sage.Data.CRE.Payroll.StoredProcedures.dll;Sage.Data.CRE.Payroll.StoredProcedures;spCreatePRM ")]
		[StoredProcedureOriginalQueryAttribute(@"CREATE PROCEDURE spCreatePRM() AS CREATE FILE ""MASTER.PRM"" WITH ""PRM,0""")]
		[StoredProcedureAliasInformationAttribute(new string[]{}, new string[]{}, new string[]{}, new string[]{})]
		public static void spCreatePRM(IDataBridge dbconnection, out int recordsaffected)
		{
			if(dbconnection==null)
			{
				throw new StoredProcedureException("Bad Connection");
			}
			// Assigned before the call so the out parameter holds 0 while CreateFile runs.
			recordsaffected=0;

			// The arguments mirror the recorded "PRM,0" pair split into a type string and an
			// integer.
			dbconnection.CreateFile("MASTER.PRM","PRM",0);
			// Set to 1 only after CreateFile returns. If CreateFile throws, the exception
			// propagates and this line is never reached.
			recordsaffected=1;
		}


		/// <summary>
		/// Creates SYSTEM.PRS the same way spCreatePRM creates MASTER.PRM, with "PRS" and 0 as the
		/// type and number.
		/// </summary>
		[StoredProcedureCallAttribute(@"call tspath://shared/Sage.Data.CRE.Payroll.StoredProcedures.dll;Sage.Data.CRE.Payroll.StoredProcedures;spCreatePRS ")]
		[StoredProcedureOriginalQueryAttribute(@"CREATE PROCEDURE spCreatePRS() AS CREATE FILE ""SYSTEM.PRS"" WITH ""PRS,0""")]
		[StoredProcedureAliasInformationAttribute(new string[]{}, new string[]{}, new string[]{}, new string[]{})]
		public static void spCreatePRS(IDataBridge dbconnection, out int recordsaffected)
		{
			if(dbconnection==null)
			{
				throw new StoredProcedureException("Bad Connection");
			}
			// Holds 0 until the file creation call returns.
			recordsaffected=0;

			// Mirrors the recorded "PRS,0" pair.
			dbconnection.CreateFile("SYSTEM.PRS","PRS",0);
			// Reached only when CreateFile did not throw, and reports one created file.
			recordsaffected=1;
		}


		/// <summary>
		/// Reads a fourteen-column summary of every record in PRM_MASTER_EMPLOYEE. No filter or
		/// sort is applied.
		/// </summary>
		[StoredProcedureCallAttribute(@"call tspath://shared/Sage.Data.CRE.Payroll.StoredProcedures.dll;Sage.Data.CRE.Payroll.StoredProcedures;spEmployeesSummary ")]
		[StoredProcedureTableName(@"PRM_MASTER_EMPLOYEE")]
		[StoredProcedureOriginalQueryAttribute(@"CREATE PROCEDURE spEmployeesSummary () AS SELECT EMPID, ENAME, ETITLE, EOCCUP, EPHONE, EEMAIL, EPGID, EDEPT, EREHIRE, ETERM, ECCLASS, EUNION, ELOCAL, ECLASS FROM PRM_MASTER_EMPLOYEE")]
		[StoredProcedureAliasInformationAttribute(new string[]{"EMPID","ENAME","ETITLE","EOCCUP","EPHONE","EEMAIL","EPGID","EDEPT","EREHIRE","ETERM","ECCLASS","EUNION","ELOCAL","ECLASS"}, new string[]{"EMPID","ENAME","ETITLE","EOCCUP","EPHONE","EEMAIL","EPGID","EDEPT","EREHIRE","ETERM","ECCLASS","EUNION","ELOCAL","ECLASS"}, new string[]{"PRM_MASTER_EMPLOYEE"}, new string[]{"PRM_MASTER_EMPLOYEE"})]
		[StoredProcedureColumnsAttribute(new string[]{"EMPID", "ENAME", "ETITLE", "EOCCUP", "EPHONE", "EEMAIL", "EPGID", "EDEPT", "EREHIRE", "ETERM", "ECCLASS", "EUNION", "ELOCAL", "ECLASS"})]
		public static DataSet spEmployeesSummary(IDataBridge dbconnection, out int recordsaffected)
		{
			if(dbconnection==null)
			{
				throw new StoredProcedureException("Bad Connection");
			}


			DataSet result = new DataSet();
			// Fourteen names at indexes 0 to 13, in the same order as the recorded SELECT and both
			// attributes. The list passed to ExecuteScan holds only the names added below.
			string[] theColumns = { "EMPID", "ENAME", "ETITLE", "EOCCUP", "EPHONE", "EEMAIL", "EPGID", "EDEPT", "EREHIRE", "ETERM", "ECCLASS", "EUNION", "ELOCAL", "ECLASS" };
			System.Collections.Specialized.StringCollection columns = new System.Collections.Specialized.StringCollection();
				// Each index from 0 to 13 is added once. Dropping an Add removes that column from
				// the requested list even though it stays in theColumns.
				columns.Add(theColumns[0]);
				columns.Add(theColumns[1]);
				columns.Add(theColumns[2]);
				columns.Add(theColumns[3]);
				columns.Add(theColumns[4]);
				columns.Add(theColumns[5]);
				columns.Add(theColumns[6]);
				columns.Add(theColumns[7]);
				columns.Add(theColumns[8]);
				columns.Add(theColumns[9]);
				columns.Add(theColumns[10]);
				columns.Add(theColumns[11]);
				columns.Add(theColumns[12]);
				columns.Add(theColumns[13]);
			// No parameters, because the query takes no arguments.
			System.Collections.Hashtable parameters= new System.Collections.Hashtable();

			System.Collections.Hashtable columnNames= new System.Collections.Hashtable();//key = columnname value =Param value

			System.Collections.Hashtable aliasNames = new System.Collections.Hashtable();//key = aliasname value = columnname
			recordsaffected = 0;

			DataTable appendTable = null;

			// A single scan of the employee table using the fourteen-name list.
			appendTable = dbconnection.ExecuteScan("PRM_MASTER_EMPLOYEE", "", parameters, columnNames, columns, aliasNames, LockAction.None, "");

			// Becomes Tables[0] of the returned DataSet.
			result.Tables.Add(appendTable);

			if (appendTable != null)
			{
				result.Tables[0].DefaultView.Sort = "";

				// One row per employee read.
				recordsaffected = result.Tables[0].Rows.Count;
			}

			return result;
		}


		/// <summary>
		/// Reads department codes and names, DEPT and DNAME, from PRS_SYSTEM_DEPARTMENT.
		/// </summary>
		[StoredProcedureCallAttribute(@"call tspath://shared/Sage.Data.CRE.Payroll.StoredProcedures.dll;Sage.Data.CRE.Payroll.StoredProcedures;spDepartments ")]
		[StoredProcedureTableName(@"PRS_SYSTEM_DEPARTMENT")]
		[StoredProcedureOriginalQueryAttribute(@"CREATE PROCEDURE spDepartments() AS SELECT DEPT, DNAME FROM PRS_SYSTEM_DEPARTMENT")]
		[StoredProcedureAliasInformationAttribute(new string[]{"DEPT","DNAME"}, new string[]{"DEPT","DNAME"}, new string[]{"PRS_SYSTEM_DEPARTMENT"}, new string[]{"PRS_SYSTEM_DEPARTMENT"})]
		[StoredProcedureColumnsAttribute(new string[]{"DEPT", "DNAME"})]
		public static DataSet spDepartments(IDataBridge dbconnection, out int recordsaffected)
		{
			if(dbconnection==null)
			{
				throw new StoredProcedureException("Bad Connection");
			}


			DataSet result = new DataSet();
			// Two names, added below by index in the order of the recorded SELECT.
			string[] theColumns = { "DEPT", "DNAME" };
			System.Collections.Specialized.StringCollection columns = new System.Collections.Specialized.StringCollection();
				columns.Add(theColumns[0]);
				columns.Add(theColumns[1]);
			System.Collections.Hashtable parameters= new System.Collections.Hashtable();

			System.Collections.Hashtable columnNames= new System.Collections.Hashtable();//key = columnname value =Param value

			System.Collections.Hashtable aliasNames = new System.Collections.Hashtable();//key = aliasname value = columnname
			recordsaffected = 0;

			DataTable appendTable = null;

			// Only the two listed columns are requested.
			appendTable = dbconnection.ExecuteScan("PRS_SYSTEM_DEPARTMENT", "", parameters, columnNames, columns, aliasNames, LockAction.None, "");

			result.Tables.Add(appendTable);

			if (appendTable != null)
			{
				result.Tables[0].DefaultView.Sort = "";

				// Rows read, one per department.
				recordsaffected = result.Tables[0].Rows.Count;
			}

			return result;
		}


		/// <summary>
		/// Reads pay group codes and names from PRS_SYSTEM_PAY_GROUP.
		/// </summary>
		[StoredProcedureCallAttribute(@"call tspath://shared/Sage.Data.CRE.Payroll.StoredProcedures.dll;Sage.Data.CRE.Payroll.StoredProcedures;spPayGroups ")]
		[StoredProcedureTableName(@"PRS_SYSTEM_PAY_GROUP")]
		[StoredProcedureOriginalQueryAttribute(@"CREATE PROCEDURE spPayGroups() AS SELECT GROUP, GNAME FROM PRS_SYSTEM_PAY_GROUP")]
		[StoredProcedureAliasInformationAttribute(new string[]{"GROUP","GNAME"}, new string[]{"GROUP","GNAME"}, new string[]{"PRS_SYSTEM_PAY_GROUP"}, new string[]{"PRS_SYSTEM_PAY_GROUP"})]
		[StoredProcedureColumnsAttribute(new string[]{"GROUP", "GNAME"})]
		public static DataSet spPayGroups(IDataBridge dbconnection, out int recordsaffected)
		{
			if(dbconnection==null)
			{
				throw new StoredProcedureException("Bad Connection");
			}


			DataSet result = new DataSet();
			// GROUP is passed as a plain column name string, exactly as recorded in the
			// attributes.
			string[] theColumns = { "GROUP", "GNAME" };
			System.Collections.Specialized.StringCollection columns = new System.Collections.Specialized.StringCollection();
				columns.Add(theColumns[0]);
				columns.Add(theColumns[1]);
			System.Collections.Hashtable parameters= new System.Collections.Hashtable();

			System.Collections.Hashtable columnNames= new System.Collections.Hashtable();//key = columnname value =Param value

			System.Collections.Hashtable aliasNames = new System.Collections.Hashtable();//key = aliasname value = columnname
			recordsaffected = 0;

			DataTable appendTable = null;

			// Scans with the two-column list built above.
			appendTable = dbconnection.ExecuteScan("PRS_SYSTEM_PAY_GROUP", "", parameters, columnNames, columns, aliasNames, LockAction.None, "");

			result.Tables.Add(appendTable);

			if (appendTable != null)
			{
				result.Tables[0].DefaultView.Sort = "";

				// Rows read, one per pay group.
				recordsaffected = result.Tables[0].Rows.Count;
			}

			return result;
		}


		/// <summary>
		/// Reads certified class IDs and descriptions, CCID and CCDESC, from
		/// PRS_SYSTEM_CERTIFIED_CLASS.
		/// </summary>
		[StoredProcedureCallAttribute(@"call tspath://shared/Sage.Data.CRE.Payroll.StoredProcedures.dll;Sage.Data.CRE.Payroll.StoredProcedures;spCertifiedClass ")]
		[StoredProcedureTableName(@"PRS_SYSTEM_CERTIFIED_CLASS")]
		[StoredProcedureOriginalQueryAttribute(@"CREATE PROCEDURE spCertifiedClass () AS SELECT CCID, CCDESC FROM PRS_SYSTEM_CERTIFIED_CLASS")]
		[StoredProcedureAliasInformationAttribute(new string[]{"CCID","CCDESC"}, new string[]{"CCID","CCDESC"}, new string[]{"PRS_SYSTEM_CERTIFIED_CLASS"}, new string[]{"PRS_SYSTEM_CERTIFIED_CLASS"})]
		[StoredProcedureColumnsAttribute(new string[]{"CCID", "CCDESC"})]
		public static DataSet spCertifiedClass(IDataBridge dbconnection, out int recordsaffected)
		{
			if(dbconnection==null)
			{
				throw new StoredProcedureException("Bad Connection");
			}


			DataSet result = new DataSet();
			// Kept in the order of the recorded SELECT and added below by index.
			string[] theColumns = { "CCID", "CCDESC" };
			System.Collections.Specialized.StringCollection columns = new System.Collections.Specialized.StringCollection();
				columns.Add(theColumns[0]);
				columns.Add(theColumns[1]);
			System.Collections.Hashtable parameters= new System.Collections.Hashtable();

			System.Collections.Hashtable columnNames= new System.Collections.Hashtable();//key = columnname value =Param value

			System.Collections.Hashtable aliasNames = new System.Collections.Hashtable();//key = aliasname value = columnname
			recordsaffected = 0;

			DataTable appendTable = null;

			// Scans with the two-column list.
			appendTable = dbconnection.ExecuteScan("PRS_SYSTEM_CERTIFIED_CLASS", "", parameters, columnNames, columns, aliasNames, LockAction.None, "");

			result.Tables.Add(appendTable);

			if (appendTable != null)
			{
				result.Tables[0].DefaultView.Sort = "";

				// Rows read, one per certified class.
				recordsaffected = result.Tables[0].Rows.Count;
			}

			return result;
		}


		/// <summary>
		/// Reads union IDs and descriptions, UNID and UNDESC, from PRS_SYSTEM_UNION, using the same
		/// steps as the other two-column readers.
		/// </summary>
		[StoredProcedureCallAttribute(@"call tspath://shared/Sage.Data.CRE.Payroll.StoredProcedures.dll;Sage.Data.CRE.Payroll.StoredProcedures;spUnion ")]
		[StoredProcedureTableName(@"PRS_SYSTEM_UNION")]
		[StoredProcedureOriginalQueryAttribute(@"CREATE PROCEDURE spUnion () AS SELECT UNID, UNDESC FROM PRS_SYSTEM_UNION")]
		[StoredProcedureAliasInformationAttribute(new string[]{"UNID","UNDESC"}, new string[]{"UNID","UNDESC"}, new string[]{"PRS_SYSTEM_UNION"}, new string[]{"PRS_SYSTEM_UNION"})]
		[StoredProcedureColumnsAttribute(new string[]{"UNID", "UNDESC"})]
		public static DataSet spUnion(IDataBridge dbconnection, out int recordsaffected)
		{
			if(dbconnection==null)
			{
				throw new StoredProcedureException("Bad Connection");
			}


			DataSet result = new DataSet();
			// Added below by index, in the order of the recorded SELECT.
			string[] theColumns = { "UNID", "UNDESC" };
			System.Collections.Specialized.StringCollection columns = new System.Collections.Specialized.StringCollection();
				columns.Add(theColumns[0]);
				columns.Add(theColumns[1]);
			System.Collections.Hashtable parameters= new System.Collections.Hashtable();

			System.Collections.Hashtable columnNames= new System.Collections.Hashtable();//key = columnname value =Param value

			System.Collections.Hashtable aliasNames = new System.Collections.Hashtable();//key = aliasname value = columnname
			recordsaffected = 0;

			DataTable appendTable = null;

			// Scans with the two-column list.
			appendTable = dbconnection.ExecuteScan("PRS_SYSTEM_UNION", "", parameters, columnNames, columns, aliasNames, LockAction.None, "");

			result.Tables.Add(appendTable);

			if (appendTable != null)
			{
				result.Tables[0].DefaultView.Sort = "";

				// Rows read, one per union.
				recordsaffected = result.Tables[0].Rows.Count;
			}

			return result;
		}
    }

}
