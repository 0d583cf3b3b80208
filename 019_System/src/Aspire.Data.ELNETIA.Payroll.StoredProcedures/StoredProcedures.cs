using System;
using System.Data;
using System.Collections;
using Sage.Data.CRE;

namespace Sage.Data.CRE.Payroll
{
	/// <summary>
	/// Summary description for StoredProcedures.
	/// </summary>
	public partial class StoredProcedures
	{
	/// <summary>
	/// Builds a SpGetCompanyInformation stored procedure object.
	/// </summary>
	/// <param name="__paramCTL_COMP_INFO">Parameter</param>
	/// <param name="dbconnection">IDataBridge object</param>
	/// <param name="recordsaffected">Number of records returned</param>
	/// <returns>SpGetCompanyInformation stored procedure object.</returns>
	[StoredProcedureCall(@"call tspath://shared/Sage.Data.CRE.Payroll.StoredProcedures.dll;Sage.Data.CRE.Payroll.StoredProcedures;spGetCompanyInformation [!String:CTL_COMP_INFO:Default:@CTL_COMP_INFO]")]
	[StoredProcedureTableName("__paramCTL_COMP_INFO<CTL_TS_COMPANY_INFORMATION>")]
	[StoredProcedureColumns(new string[] {"*"})]
	[StoredProcedureOriginalQuery(@"CREATE PROCEDURE spGetCompanyInformation(@CTL_COMP_INFO String) AS SELECT * FROM @CTL_COMP_INFO<CTL_TS_COMPANY_INFORMATION>")]
	[StoredProcedureAliasInformation(new string[] {"*"},new string[] {"*"},new string[] {"__paramCTL_COMP_INFO<CTL_TS_COMPANY_INFORMATION>"},new string[] {"__paramCTL_COMP_INFO<CTL_TS_COMPANY_INFORMATION>"})]
	public static	System.Data.DataSet spGetCompanyInformation(string __paramCTL_COMP_INFO,IDataBridge dbconnection, out int recordsaffected)
	{
		//Valid connection
		if (dbconnection == null)
		{
			throw new StoredProcedureException("Bad Connection");
		}
	
		//Intialize Return Data Structures
		System.Data.DataSet aggregate = new System.Data.DataSet();
		System.Collections.Specialized.StringCollection searchfields = new System.Collections.Specialized.StringCollection();
		System.Collections.Hashtable parameters=new System.Collections.Hashtable();
		parameters.Add("__paramCTL_COMP_INFO", __paramCTL_COMP_INFO);
		//Build an empty slicer so modifiers return without problems.
		System.Collections.Hashtable slicer = new System.Collections.Hashtable();
		// Build an empty distinct list so modifiers return without problems.
		System.Collections.Hashtable distinct = new System.Collections.Hashtable();
		recordsaffected=0;

		//Output
		System.Data.DataTable retVal = null;

				retVal = dbconnection.ExecuteScan("__paramCTL_COMP_INFO", "", parameters, slicer, searchfields, distinct, LockAction.None, "");
				aggregate.Tables.Add(retVal);	
				if (retVal != null)
				{
					aggregate.Tables[0].DefaultView.Sort="";
					recordsaffected=aggregate.Tables[0].Rows.Count;
				}

				return aggregate;
		}
		/// <summary>
		/// Builds a SpGetJobRecords stored procedure object.
		/// </summary>
		/// <param name="dbconnection">IDataBridge object</param>
		/// <param name="recordsaffected">Number of records returned</param>
		/// <returns>SpGetJobRecords stored procedure object</returns>
		[StoredProcedureCall(@"call tspath://shared/Sage.Data.CRE.Payroll.StoredProcedures.dll;Sage.Data.CRE.Payroll.StoredProcedures;spGetJobRecords ")]
		[StoredProcedureTableName("JCM_MASTER_JOB")]
		[StoredProcedureColumns(new string[] {"JOB","JDESC","JCITY","JSTATE","JCERT"})]
		[StoredProcedureOriginalQuery(@"CREATE PROCEDURE spGetJobRecords() AS SELECT JOB, JDESC, JCITY, JSTATE, JCERT FROM JCM_MASTER_JOB")]
		[StoredProcedureAliasInformation(new string[] {"JOB","JDESC","JCITY","JSTATE","JCERT"},new string[] {"JOB","JDESC","JCITY","JSTATE","JCERT"},new string[] {"JCM_MASTER_JOB"},new string[] {"JCM_MASTER_JOB"})]
		public static	System.Data.DataSet spGetJobRecords(IDataBridge dbconnection, out int recordsaffected)
		{
			//Valid connection
			if (dbconnection == null)
			{
				throw new StoredProcedureException("Bad Connection");
			}
	
			//Intialize Return Data Structures
			System.Data.DataSet aggregate = new System.Data.DataSet();
			System.Collections.Specialized.StringCollection searchfields = new System.Collections.Specialized.StringCollection();
			searchfields.Add("JOB");
			searchfields.Add("JDESC");
			searchfields.Add("JCITY");
			searchfields.Add("JSTATE");
			searchfields.Add("JCERT");
			System.Collections.Hashtable parameters=new System.Collections.Hashtable();
			//Build an empty slicer so modifiers return without problems.
			System.Collections.Hashtable slicer = new System.Collections.Hashtable();
			// Build an empty distinct list so modifiers return without problems.
			System.Collections.Hashtable distinct = new System.Collections.Hashtable();
			recordsaffected=0;

			//Output
			System.Data.DataTable retVal = null;

				retVal = dbconnection.ExecuteScan("JCM_MASTER_JOB", "", parameters, slicer, searchfields, distinct, LockAction.None, "");
				aggregate.Tables.Add(retVal);	
				if (retVal != null)
				{
					aggregate.Tables[0].DefaultView.Sort="";
					recordsaffected=aggregate.Tables[0].Rows.Count;
				}

				return aggregate;
		}
		/// <summary>
		/// Builds a spGetCertifiedJobRecords stored procedure object.
		/// </summary>
		/// <param name="dbconnection">IDataBridge object</param>
		/// <param name="recordsaffected">Number of records returned</param>
		/// <returns>spGetCertifiedJobRecords stored procedure object</returns>
		[StoredProcedureCall(@"call tspath://shared/Sage.Data.CRE.Payroll.StoredProcedures.dll;Sage.Data.CRE.Payroll.StoredProcedures;spGetCertifiedJobRecords ")]
		[StoredProcedureTableName("JCM_MASTER_JOB")]
		[StoredProcedureColumns(new string[] {"JOB","JDESC","JCITY","JSTATE","JCERT"})]
		[StoredProcedureOriginalQuery(@"CREATE PROCEDURE spGetCertifiedJobRecords() AS SELECT JOB, JDESC, JCITY, JSTATE, JCERT FROM JCM_MASTER_JOB WHERE JCERT = 1")]
		[StoredProcedureAliasInformation(new string[] {"JOB","JDESC","JCITY","JSTATE","JCERT"},new string[] {"JOB","JDESC","JCITY","JSTATE","JCERT"},new string[] {"JCM_MASTER_JOB"},new string[] {"JCM_MASTER_JOB"})]
		public static	System.Data.DataSet spGetCertifiedJobRecords(IDataBridge dbconnection, out int recordsaffected)
		{
			//Valid connection
			if (dbconnection == null)
			{
				throw new StoredProcedureException("Bad Connection");
			}
	
			//Intialize Return Data Structures
			System.Data.DataSet aggregate = new System.Data.DataSet();
			System.Collections.Specialized.StringCollection searchfields = new System.Collections.Specialized.StringCollection();
			searchfields.Add("JOB");
			searchfields.Add("JDESC");
			searchfields.Add("JCITY");
			searchfields.Add("JSTATE");
			searchfields.Add("JCERT");
			System.Collections.Hashtable parameters=new System.Collections.Hashtable();
			//Build an empty slicer so modifiers return without problems.
			System.Collections.Hashtable slicer = new System.Collections.Hashtable();
			// Build an empty distinct list so modifiers return without problems.
			System.Collections.Hashtable distinct = new System.Collections.Hashtable();
			recordsaffected=0;

			//Output
			System.Data.DataTable retVal = null;

				retVal = dbconnection.ExecuteScan("JCM_MASTER_JOB", " JCERT = 1 ", parameters, slicer, searchfields, distinct, LockAction.None, "");
				aggregate.Tables.Add(retVal);	
				if (retVal != null)
				{
					aggregate.Tables[0].DefaultView.Sort="";
					recordsaffected=aggregate.Tables[0].Rows.Count;
				}

				return aggregate;
		}
		/// <summary>
		/// Builds a SpGetCertifiedClassRecords stored procedure object.
		/// </summary>
		/// <param name="__paramPRS_CertClassTableName">Parameter</param>
		/// <param name="dbconnection">IDataBridge object</param>
		/// <param name="recordsaffected">Number of records returned</param>
		/// <returns>SpGetCertifiedClassRecords stored procedure object</returns>
		[StoredProcedureCall(@"call tspath://shared/Sage.Data.CRE.Payroll.StoredProcedures.dll;Sage.Data.CRE.Payroll.StoredProcedures;spGetCertifiedClassRecords [!String:PRS_CertClassTableName:Default:@PRS_CertClassTableName]")]
		[StoredProcedureTableName("__paramPRS_CertClassTableName<PRS_SYSTEM_CERTIFIED_CLASS>")]
		[StoredProcedureColumns(new string[] {"CCID","CCDESC"})]
		[StoredProcedureOriginalQuery(@"CREATE PROCEDURE spGetCertifiedClassRecords(@PRS_CertClassTableName String) AS SELECT CCID, CCDESC FROM @PRS_CertClassTableName<PRS_SYSTEM_CERTIFIED_CLASS>")]
		[StoredProcedureAliasInformation(new string[] {"CCID","CCDESC"},new string[] {"CCID","CCDESC"},new string[] {"__paramPRS_CertClassTableName<PRS_SYSTEM_CERTIFIED_CLASS>"},new string[] {"__paramPRS_CertClassTableName<PRS_SYSTEM_CERTIFIED_CLASS>"})]
		public static	System.Data.DataSet spGetCertifiedClassRecords(string __paramPRS_CertClassTableName,IDataBridge dbconnection, out int recordsaffected)
		{
			//Valid connection
			if (dbconnection == null)
			{
				throw new StoredProcedureException("Bad Connection");
			}
	
			//Intialize Return Data Structures
			System.Data.DataSet aggregate = new System.Data.DataSet();
			System.Collections.Specialized.StringCollection searchfields = new System.Collections.Specialized.StringCollection();
			searchfields.Add("CCID");
			searchfields.Add("CCDESC");
			System.Collections.Hashtable parameters=new System.Collections.Hashtable();
			parameters.Add("__paramPRS_CertClassTableName", __paramPRS_CertClassTableName);
			//Build an empty slicer so modifiers return without problems.
			System.Collections.Hashtable slicer = new System.Collections.Hashtable();
			// Build an empty distinct list so modifiers return without problems.
			System.Collections.Hashtable distinct = new System.Collections.Hashtable();
			recordsaffected=0;

			//Output
			System.Data.DataTable retVal = null;

				retVal = dbconnection.ExecuteScan("__paramPRS_CertClassTableName", "", parameters, slicer, searchfields, distinct, LockAction.None, "");
				aggregate.Tables.Add(retVal);	
				if (retVal != null)
				{
					aggregate.Tables[0].DefaultView.Sort="";
					recordsaffected=aggregate.Tables[0].Rows.Count;
				}

				return aggregate;
		}
		/// <summary>
		/// Builds a SpGetSystemW2SetupTable stored procedure object.
		/// </summary>
		/// <param name="__paramPRS_W2SetupTableName">Parameter</param>
		/// <param name="dbconnection">IDataBridge object</param>
		/// <param name="recordsaffected">Number of records returned</param>
		/// <returns>SpGetSystemW2SetupTable stored procedure object</returns>
		[StoredProcedureCall(@"call tspath://shared/Sage.Data.CRE.Payroll.StoredProcedures.dll;Sage.Data.CRE.Payroll.StoredProcedures;spGetSystemW2SetupTable [!String:PRS_W2SetupTableName:Default:@PRS_W2SetupTableName]")]
		[StoredProcedureTableName("__paramPRS_W2SetupTableName<PRS_SYSTEM_W_2_FORM>")]
		[StoredProcedureColumns(new string[] {"*"})]
		[StoredProcedureOriginalQuery(@"CREATE PROCEDURE spGetSystemW2SetupTable(@PRS_W2SetupTableName String) AS SELECT * FROM @PRS_W2SetupTableName<PRS_SYSTEM_W_2_FORM>")]
		[StoredProcedureAliasInformation(new string[] {"*"},new string[] {"*"},new string[] {"__paramPRS_W2SetupTableName<PRS_SYSTEM_W_2_FORM>"},new string[] {"__paramPRS_W2SetupTableName<PRS_SYSTEM_W_2_FORM>"})]
		public static	System.Data.DataSet spGetSystemW2SetupTable(string __paramPRS_W2SetupTableName,IDataBridge dbconnection, out int recordsaffected)
		{
			//Valid connection
			if (dbconnection == null)
			{
				throw new StoredProcedureException("Bad Connection");
			}
	
			//Intialize Return Data Structures
			System.Data.DataSet aggregate = new System.Data.DataSet();
			System.Collections.Specialized.StringCollection searchfields = new System.Collections.Specialized.StringCollection();
			System.Collections.Hashtable parameters=new System.Collections.Hashtable();
			parameters.Add("__paramPRS_W2SetupTableName", __paramPRS_W2SetupTableName);
			//Build an empty slicer so modifiers return without problems.
			System.Collections.Hashtable slicer = new System.Collections.Hashtable();
			// Build an empty distinct list so modifiers return without problems.
			System.Collections.Hashtable distinct = new System.Collections.Hashtable();
			recordsaffected=0;

			//Output
			System.Data.DataTable retVal = null;

				retVal = dbconnection.ExecuteScan("__paramPRS_W2SetupTableName", "", parameters, slicer, searchfields, distinct, LockAction.None, "");
				aggregate.Tables.Add(retVal);	
				if (retVal != null)
				{
					aggregate.Tables[0].DefaultView.Sort="";
					recordsaffected=aggregate.Tables[0].Rows.Count;
				}

				return aggregate;
		}
		/// <summary>
		/// Builds a SpGetSystemT4SetupTable stored procedure object.
		/// </summary>
		/// <param name="__paramPRS_T4SetupTableName">Parameter</param>
		/// <param name="dbconnection">IDataBridge object</param>
		/// <param name="recordsaffected">Number of records returned</param>
		/// <returns>SpGetSystemT4SetupTable stored procedure object</returns>
		[StoredProcedureCall(@"call tspath://shared/Sage.Data.CRE.Payroll.StoredProcedures.dll;Sage.Data.CRE.Payroll.StoredProcedures;spGetSystemT4SetupTable [!String:PRS_T4SetupTableName:Default:@PRS_T4SetupTableName]")]
		[StoredProcedureTableName("__paramPRS_T4SetupTableName<PRS_SYSTEM_T4_FORMS>")]
		[StoredProcedureColumns(new string[] {"*"})]
		[StoredProcedureOriginalQuery(@"CREATE PROCEDURE spGetSystemT4SetupTable(@PRS_T4SetupTableName String) AS SELECT * FROM @PRS_T4SetupTableName<PRS_SYSTEM_T4_FORMS>")]
		[StoredProcedureAliasInformation(new string[] {"*"},new string[] {"*"},new string[] {"__paramPRS_T4SetupTableName<PRS_SYSTEM_T4_FORMS>"},new string[] {"__paramPRS_T4SetupTableName<PRS_SYSTEM_T4_FORMS>"})]
		public static	System.Data.DataSet spGetSystemT4SetupTable(string __paramPRS_T4SetupTableName,IDataBridge dbconnection, out int recordsaffected)
		{
			//Valid connection
			if (dbconnection == null)
			{
				throw new StoredProcedureException("Bad Connection");
			}
	
			//Intialize Return Data Structures
			System.Data.DataSet aggregate = new System.Data.DataSet();
			System.Collections.Specialized.StringCollection searchfields = new System.Collections.Specialized.StringCollection();
			System.Collections.Hashtable parameters=new System.Collections.Hashtable();
			parameters.Add("__paramPRS_T4SetupTableName", __paramPRS_T4SetupTableName);
			//Build an empty slicer so modifiers return without problems.
			System.Collections.Hashtable slicer = new System.Collections.Hashtable();
			// Build an empty distinct list so modifiers return without problems.
			System.Collections.Hashtable distinct = new System.Collections.Hashtable();
			recordsaffected=0;

			//Output
			System.Data.DataTable retVal = null;

				retVal = dbconnection.ExecuteScan("__paramPRS_T4SetupTableName", "", parameters, slicer, searchfields, distinct, LockAction.None, "");
				aggregate.Tables.Add(retVal);	
				if (retVal != null)
				{
					aggregate.Tables[0].DefaultView.Sort="";
					recordsaffected=aggregate.Tables[0].Rows.Count;
				}

				return aggregate;
		}
		/// <summary>
		/// Builds a SpGetSystemTaxTable stored procedure object.
		/// </summary>
		/// <param name="dbconnection">IDataBridge object</param>
		/// <param name="recordsaffected">Number of records returned</param>
		/// <returns>SpGetSystemTaxTable stored procedure object</returns>
		[StoredProcedureCall(@"call tspath://shared/Sage.Data.CRE.Payroll.StoredProcedures.dll;Sage.Data.CRE.Payroll.StoredProcedures;spGetSystemTaxTable ")]
		[StoredProcedureTableName("PRX_TAX_TAX")]
		[StoredProcedureColumns(new string[] {"*"})]
		[StoredProcedureOriginalQuery(@"CREATE PROCEDURE spGetSystemTaxTable() AS SELECT * FROM PRX_TAX_TAX")]
		[StoredProcedureAliasInformation(new string[] {"*"},new string[] {"*"},new string[] {"PRX_TAX_TAX"},new string[] {"PRX_TAX_TAX"})]
		public static	System.Data.DataSet spGetSystemTaxTable(IDataBridge dbconnection, out int recordsaffected)
		{
			//Valid connection
			if (dbconnection == null)
			{
				throw new StoredProcedureException("Bad Connection");
			}
	
			//Intialize Return Data Structures
			System.Data.DataSet aggregate = new System.Data.DataSet();
			System.Collections.Specialized.StringCollection searchfields = new System.Collections.Specialized.StringCollection();
			System.Collections.Hashtable parameters=new System.Collections.Hashtable();
			//Build an empty slicer so modifiers return without problems.
			System.Collections.Hashtable slicer = new System.Collections.Hashtable();
			// Build an empty distinct list so modifiers return without problems.
			System.Collections.Hashtable distinct = new System.Collections.Hashtable();
			recordsaffected=0;

			//Output
			System.Data.DataTable retVal = null;

				retVal = dbconnection.ExecuteScan("PRX_TAX_TAX", "", parameters, slicer, searchfields, distinct, LockAction.None, "");
				aggregate.Tables.Add(retVal);	
				if (retVal != null)
				{
					aggregate.Tables[0].DefaultView.Sort="";
					recordsaffected=aggregate.Tables[0].Rows.Count;
				}

				return aggregate;
		}
		/// <summary>
		/// Builds a SpGetMasterTaxTable stored procedure object.
		/// </summary>
		/// <param name="__paramPRM_Company_Tax_Rate">Parameter</param>
		/// <param name="dbconnection">IDataBridge object</param>
		/// <param name="recordsaffected">Number of records returned</param>
		/// <returns>SpGetMasterTaxTable stored procedure object</returns>
		[StoredProcedureCall(@"call tspath://shared/Sage.Data.CRE.Payroll.StoredProcedures.dll;Sage.Data.CRE.Payroll.StoredProcedures;spGetMasterTaxTable [!String:PRM_Company_Tax_Rate:Default:@PRM_Company_Tax_Rate]")]
		[StoredProcedureTableName("__paramPRM_Company_Tax_Rate<PRM_MASTER_COMPANY_TAX_RATE>")]
		[StoredProcedureColumns(new string[] {"*"})]
		[StoredProcedureOriginalQuery(@"CREATE PROCEDURE spGetMasterTaxTable(@PRM_Company_Tax_Rate String) AS SELECT * FROM @PRM_Company_Tax_Rate<PRM_MASTER_COMPANY_TAX_RATE>")]
		[StoredProcedureAliasInformation(new string[] {"*"},new string[] {"*"},new string[] {"__paramPRM_Company_Tax_Rate<PRM_MASTER_COMPANY_TAX_RATE>"},new string[] {"__paramPRM_Company_Tax_Rate<PRM_MASTER_COMPANY_TAX_RATE>"})]
		public static	System.Data.DataSet spGetMasterTaxTable(string __paramPRM_Company_Tax_Rate,IDataBridge dbconnection, out int recordsaffected)
		{
			//Valid connection
			if (dbconnection == null)
			{
				throw new StoredProcedureException("Bad Connection");
			}
	
			//Intialize Return Data Structures
			System.Data.DataSet aggregate = new System.Data.DataSet();
			System.Collections.Specialized.StringCollection searchfields = new System.Collections.Specialized.StringCollection();
			System.Collections.Hashtable parameters=new System.Collections.Hashtable();
			parameters.Add("__paramPRM_Company_Tax_Rate", __paramPRM_Company_Tax_Rate);
			//Build an empty slicer so modifiers return without problems.
			System.Collections.Hashtable slicer = new System.Collections.Hashtable();
			// Build an empty distinct list so modifiers return without problems.
			System.Collections.Hashtable distinct = new System.Collections.Hashtable();
			recordsaffected=0;

			//Output
			System.Data.DataTable retVal = null;

				retVal = dbconnection.ExecuteScan("__paramPRM_Company_Tax_Rate", "", parameters, slicer, searchfields, distinct, LockAction.None, "");
				aggregate.Tables.Add(retVal);	
				if (retVal != null)
				{
					aggregate.Tables[0].DefaultView.Sort="";
					recordsaffected=aggregate.Tables[0].Rows.Count;
				}

				return aggregate;
		}
		/// <summary>
		/// Builds a SpGetSystemDeductionTable stored procedure object.
		/// </summary>
		/// <param name="__paramPRS_DeductionTableName">Parameter</param>
		/// <param name="dbconnection">IDataBridge object</param>
		/// <param name="recordsaffected">Number of records returned</param>
		/// <returns>SpGetSystemDeductionTable stored procedure object</returns>
		[StoredProcedureCall(@"call tspath://shared/Sage.Data.CRE.Payroll.StoredProcedures.dll;Sage.Data.CRE.Payroll.StoredProcedures;spGetSystemDeductionTable [!String:PRS_DeductionTableName:Default:@PRS_DeductionTableName]")]
		[StoredProcedureTableName("__paramPRS_DeductionTableName<PRS_SYSTEM_DEDUCTION>")]
		[StoredProcedureColumns(new string[] {"*"})]
		[StoredProcedureOriginalQuery(@"CREATE PROCEDURE spGetSystemDeductionTable(@PRS_DeductionTableName String) AS SELECT * FROM @PRS_DeductionTableName<PRS_SYSTEM_DEDUCTION>")]
		[StoredProcedureAliasInformation(new string[] {"*"},new string[] {"*"},new string[] {"__paramPRS_DeductionTableName<PRS_SYSTEM_DEDUCTION>"},new string[] {"__paramPRS_DeductionTableName<PRS_SYSTEM_DEDUCTION>"})]
		public static	System.Data.DataSet spGetSystemDeductionTable(string __paramPRS_DeductionTableName,IDataBridge dbconnection, out int recordsaffected)
		{
			//Valid connection
			if (dbconnection == null)
			{
				throw new StoredProcedureException("Bad Connection");
			}
	
			//Intialize Return Data Structures
			System.Data.DataSet aggregate = new System.Data.DataSet();
			System.Collections.Specialized.StringCollection searchfields = new System.Collections.Specialized.StringCollection();
			System.Collections.Hashtable parameters=new System.Collections.Hashtable();
			parameters.Add("__paramPRS_DeductionTableName", __paramPRS_DeductionTableName);
			//Build an empty slicer so modifiers return without problems.
			System.Collections.Hashtable slicer = new System.Collections.Hashtable();
			// Build an empty distinct list so modifiers return without problems.
			System.Collections.Hashtable distinct = new System.Collections.Hashtable();
			recordsaffected=0;

			//Output
			System.Data.DataTable retVal = null;

				retVal = dbconnection.ExecuteScan("__paramPRS_DeductionTableName", "", parameters, slicer, searchfields, distinct, LockAction.None, "");
				aggregate.Tables.Add(retVal);	
				if (retVal != null)
				{
					aggregate.Tables[0].DefaultView.Sort="";
					recordsaffected=aggregate.Tables[0].Rows.Count;
				}

				return aggregate;
		}
		/// <summary>
		/// Builds a SpGetSystemFringeTable stored procedure object.
		/// </summary>
		/// <param name="__paramPRS_FringeTableName">Parameter</param>
		/// <param name="dbconnection">IDataBridge object</param>
		/// <param name="recordsaffected">Number of records returned</param>
		/// <returns>SpGetSystemFringeTable stored procedure object</returns>
		[StoredProcedureCall(@"call tspath://shared/Sage.Data.CRE.Payroll.StoredProcedures.dll;Sage.Data.CRE.Payroll.StoredProcedures;spGetSystemFringeTable [!String:PRS_FringeTableName:Default:@PRS_FringeTableName]")]
		[StoredProcedureTableName("__paramPRS_FringeTableName<PRS_SYSTEM_FRINGE>")]
		[StoredProcedureColumns(new string[] {"*"})]
		[StoredProcedureOriginalQuery(@"CREATE PROCEDURE spGetSystemFringeTable(@PRS_FringeTableName String) AS SELECT * FROM @PRS_FringeTableName<PRS_SYSTEM_FRINGE>")]
		[StoredProcedureAliasInformation(new string[] {"*"},new string[] {"*"},new string[] {"__paramPRS_FringeTableName<PRS_SYSTEM_FRINGE>"},new string[] {"__paramPRS_FringeTableName<PRS_SYSTEM_FRINGE>"})]
		public static	System.Data.DataSet spGetSystemFringeTable(string __paramPRS_FringeTableName,IDataBridge dbconnection, out int recordsaffected)
		{
			//Valid connection
			if (dbconnection == null)
			{
				throw new StoredProcedureException("Bad Connection");
			}
	
			//Intialize Return Data Structures
			System.Data.DataSet aggregate = new System.Data.DataSet();
			System.Collections.Specialized.StringCollection searchfields = new System.Collections.Specialized.StringCollection();
			System.Collections.Hashtable parameters=new System.Collections.Hashtable();
			parameters.Add("__paramPRS_FringeTableName", __paramPRS_FringeTableName);
			//Build an empty slicer so modifiers return without problems.
			System.Collections.Hashtable slicer = new System.Collections.Hashtable();
			// Build an empty distinct list so modifiers return without problems.
			System.Collections.Hashtable distinct = new System.Collections.Hashtable();
			recordsaffected=0;

			//Output
			System.Data.DataTable retVal = null;

				retVal = dbconnection.ExecuteScan("__paramPRS_FringeTableName", "", parameters, slicer, searchfields, distinct, LockAction.None, "");
				aggregate.Tables.Add(retVal);	
				if (retVal != null)
				{
					aggregate.Tables[0].DefaultView.Sort="";
					recordsaffected=aggregate.Tables[0].Rows.Count;
				}

				return aggregate;
		}
		/// <summary>
		/// Builds a SpGetSystemUnionItemTable stored procedure object.
		/// </summary>
		/// <param name="__paramPRS_UnionItemTableName">Parameter</param>
		/// <param name="dbconnection">IDataBridge object</param>
		/// <param name="recordsaffected">Number of records returned</param>
		/// <returns>SpGetSystemUnionItemTable stored procedure object</returns>
		[StoredProcedureCall(@"call tspath://shared/Sage.Data.CRE.Payroll.StoredProcedures.dll;Sage.Data.CRE.Payroll.StoredProcedures;spGetSystemUnionItemTable [!String:PRS_UnionItemTableName:Default:@PRS_UnionItemTableName]")]
		[StoredProcedureTableName("__paramPRS_UnionItemTableName<PRS_SYSTEM_UNION_ITEM>")]
		[StoredProcedureColumns(new string[] {"*"})]
		[StoredProcedureOriginalQuery(@"CREATE PROCEDURE spGetSystemUnionItemTable(@PRS_UnionItemTableName String) AS SELECT * FROM @PRS_UnionItemTableName<PRS_SYSTEM_UNION_ITEM>")]
		[StoredProcedureAliasInformation(new string[] {"*"},new string[] {"*"},new string[] {"__paramPRS_UnionItemTableName<PRS_SYSTEM_UNION_ITEM>"},new string[] {"__paramPRS_UnionItemTableName<PRS_SYSTEM_UNION_ITEM>"})]
		public static	System.Data.DataSet spGetSystemUnionItemTable(string __paramPRS_UnionItemTableName,IDataBridge dbconnection, out int recordsaffected)
		{
			//Valid connection
			if (dbconnection == null)
			{
				throw new StoredProcedureException("Bad Connection");
			}
	
			//Intialize Return Data Structures
			System.Data.DataSet aggregate = new System.Data.DataSet();
			System.Collections.Specialized.StringCollection searchfields = new System.Collections.Specialized.StringCollection();
			System.Collections.Hashtable parameters=new System.Collections.Hashtable();
			parameters.Add("__paramPRS_UnionItemTableName", __paramPRS_UnionItemTableName);
			//Build an empty slicer so modifiers return without problems.
			System.Collections.Hashtable slicer = new System.Collections.Hashtable();
			// Build an empty distinct list so modifiers return without problems.
			System.Collections.Hashtable distinct = new System.Collections.Hashtable();
			recordsaffected=0;

			//Output
			System.Data.DataTable retVal = null;

				retVal = dbconnection.ExecuteScan("__paramPRS_UnionItemTableName", "", parameters, slicer, searchfields, distinct, LockAction.None, "");
				aggregate.Tables.Add(retVal);	
				if (retVal != null)
				{
					aggregate.Tables[0].DefaultView.Sort="";
					recordsaffected=aggregate.Tables[0].Rows.Count;
				}

				return aggregate;
		}
		/// <summary>
		/// Builds a SpGetAllSystemPays stored procedure object.
		/// </summary>
		/// <param name="__paramPRS_SystemPayTableName">Parameter</param>
		/// <param name="dbconnection">IDataBridge object</param>
		/// <param name="recordsaffected">Number of records returned</param>
		/// <returns>SpGetAllSystemPays stored procedure object</returns>
		[StoredProcedureCall(@"call tspath://shared/Sage.Data.CRE.Payroll.StoredProcedures.dll;Sage.Data.CRE.Payroll.StoredProcedures;spGetAllSystemPays [!String:PRS_SystemPayTableName:Default:@PRS_SystemPayTableName]")]
		[StoredProcedureTableName("__paramPRS_SystemPayTableName<PRS_SYSTEM_PAY>")]
		[StoredProcedureColumns(new string[] {"*"})]
		[StoredProcedureOriginalQuery(@"CREATE PROCEDURE spGetAllSystemPays(@PRS_SystemPayTableName String) AS SELECT * FROM @PRS_SystemPayTableName<PRS_SYSTEM_PAY>")]
		[StoredProcedureAliasInformation(new string[] {"*"},new string[] {"*"},new string[] {"__paramPRS_SystemPayTableName<PRS_SYSTEM_PAY>"},new string[] {"__paramPRS_SystemPayTableName<PRS_SYSTEM_PAY>"})]
		public static	System.Data.DataSet spGetAllSystemPays(string __paramPRS_SystemPayTableName,IDataBridge dbconnection, out int recordsaffected)
		{
			//Valid connection
			if (dbconnection == null)
			{
				throw new StoredProcedureException("Bad Connection");
			}
	
			//Intialize Return Data Structures
			System.Data.DataSet aggregate = new System.Data.DataSet();
			System.Collections.Specialized.StringCollection searchfields = new System.Collections.Specialized.StringCollection();
			System.Collections.Hashtable parameters=new System.Collections.Hashtable();
			parameters.Add("__paramPRS_SystemPayTableName", __paramPRS_SystemPayTableName);
			//Build an empty slicer so modifiers return without problems.
			System.Collections.Hashtable slicer = new System.Collections.Hashtable();
			// Build an empty distinct list so modifiers return without problems.
			System.Collections.Hashtable distinct = new System.Collections.Hashtable();
			recordsaffected=0;

			//Output
			System.Data.DataTable retVal = null;

				retVal = dbconnection.ExecuteScan("__paramPRS_SystemPayTableName", "", parameters, slicer, searchfields, distinct, LockAction.None, "");
				aggregate.Tables.Add(retVal);	
				if (retVal != null)
				{
					aggregate.Tables[0].DefaultView.Sort="";
					recordsaffected=aggregate.Tables[0].Rows.Count;
				}

				return aggregate;
		}
		/// <summary>
		/// Builds a SpGetSystemPayTable stored procedure object.
		/// </summary>
		/// <param name="__paramPRS_PayTableName">Parameter</param>
		/// <param name="dbconnection">IDataBridge object</param>
		/// <param name="recordsaffected">Number of records returned</param>
		/// <returns>SpGetSystemPayTable stored procedure object</returns>
		[StoredProcedureCall(@"call tspath://shared/Sage.Data.CRE.Payroll.StoredProcedures.dll;Sage.Data.CRE.Payroll.StoredProcedures;spGetSystemPayTable [!String:PRS_PayTableName:Default:@PRS_PayTableName]")]
		[StoredProcedureTableName("__paramPRS_PayTableName<PRS_SYSTEM_PAY>")]
		[StoredProcedureColumns(new string[] {"*"})]
		[StoredProcedureOriginalQuery(@"CREATE PROCEDURE spGetSystemPayTable(@PRS_PayTableName String) AS SELECT * FROM @PRS_PayTableName<PRS_SYSTEM_PAY> WHERE PTYPE = 3")]
		[StoredProcedureAliasInformation(new string[] {"*"},new string[] {"*"},new string[] {"__paramPRS_PayTableName<PRS_SYSTEM_PAY>"},new string[] {"__paramPRS_PayTableName<PRS_SYSTEM_PAY>"})]
		public static	System.Data.DataSet spGetSystemPayTable(string __paramPRS_PayTableName,IDataBridge dbconnection, out int recordsaffected)
		{
			//Valid connection
			if (dbconnection == null)
			{
				throw new StoredProcedureException("Bad Connection");
			}
	
			//Intialize Return Data Structures
			System.Data.DataSet aggregate = new System.Data.DataSet();
			System.Collections.Specialized.StringCollection searchfields = new System.Collections.Specialized.StringCollection();
			System.Collections.Hashtable parameters=new System.Collections.Hashtable();
			parameters.Add("__paramPRS_PayTableName", __paramPRS_PayTableName);
			//Build an empty slicer so modifiers return without problems.
			System.Collections.Hashtable slicer = new System.Collections.Hashtable();
			// Build an empty distinct list so modifiers return without problems.
			System.Collections.Hashtable distinct = new System.Collections.Hashtable();
			recordsaffected=0;

			//Output
			System.Data.DataTable retVal = null;

				retVal = dbconnection.ExecuteScan("__paramPRS_PayTableName", " PTYPE = 3 ", parameters, slicer, searchfields, distinct, LockAction.None, "");
				aggregate.Tables.Add(retVal);	
				if (retVal != null)
				{
					aggregate.Tables[0].DefaultView.Sort="";
					recordsaffected=aggregate.Tables[0].Rows.Count;
				}

				return aggregate;
		}
		/// <summary>
		/// Builds a SpGetPayGroupTable stored procedure object.
		/// </summary>
		/// <param name="__paramPRS_PayGroupTableName">Parameter</param>
		/// <param name="dbconnection">IDataBridge object</param>
		/// <param name="recordsaffected">Number of records returned</param>
		/// <returns>SpGetPayGroupTable stored procedure object</returns>
		[StoredProcedureCall(@"call tspath://shared/Sage.Data.CRE.Payroll.StoredProcedures.dll;Sage.Data.CRE.Payroll.StoredProcedures;spGetPayGroupTable [!String:PRS_PayGroupTableName:Default:@PRS_PayGroupTableName]")]
		[StoredProcedureTableName("__paramPRS_PayGroupTableName<PRS_SYSTEM_PAY_GROUP>")]
		[StoredProcedureColumns(new string[] {"*"})]
		[StoredProcedureOriginalQuery(@"CREATE PROCEDURE spGetPayGroupTable(@PRS_PayGroupTableName String) AS SELECT * FROM @PRS_PayGroupTableName<PRS_SYSTEM_PAY_GROUP>")]
		[StoredProcedureAliasInformation(new string[] {"*"},new string[] {"*"},new string[] {"__paramPRS_PayGroupTableName<PRS_SYSTEM_PAY_GROUP>"},new string[] {"__paramPRS_PayGroupTableName<PRS_SYSTEM_PAY_GROUP>"})]
		public static	System.Data.DataSet spGetPayGroupTable(string __paramPRS_PayGroupTableName,IDataBridge dbconnection, out int recordsaffected)
		{
			//Valid connection
			if (dbconnection == null)
			{
				throw new StoredProcedureException("Bad Connection");
			}
	
			//Intialize Return Data Structures
			System.Data.DataSet aggregate = new System.Data.DataSet();
			System.Collections.Specialized.StringCollection searchfields = new System.Collections.Specialized.StringCollection();
			System.Collections.Hashtable parameters=new System.Collections.Hashtable();
			parameters.Add("__paramPRS_PayGroupTableName", __paramPRS_PayGroupTableName);
			//Build an empty slicer so modifiers return without problems.
			System.Collections.Hashtable slicer = new System.Collections.Hashtable();
			// Build an empty distinct list so modifiers return without problems.
			System.Collections.Hashtable distinct = new System.Collections.Hashtable();
			recordsaffected=0;

			//Output
			System.Data.DataTable retVal = null;

				retVal = dbconnection.ExecuteScan("__paramPRS_PayGroupTableName", "", parameters, slicer, searchfields, distinct, LockAction.None, "");
				aggregate.Tables.Add(retVal);	
				if (retVal != null)
				{
					aggregate.Tables[0].DefaultView.Sort="";
					recordsaffected=aggregate.Tables[0].Rows.Count;
				}

				return aggregate;
		}
		/// <summary>
		/// Builds a SpGetROESettingsTable object.
		/// </summary>
		/// <param name="__paramPRS_ROESettingsTableName">Parameter</param>
		/// <param name="dbconnection">IDataBridge object</param>
		/// <param name="recordsaffected">Number of records returned</param>
		/// <returns>SpGetROESettingsTable stored procedure object</returns>
		[StoredProcedureCall(@"call tspath://shared/Sage.Data.CRE.Payroll.StoredProcedures.dll;Sage.Data.CRE.Payroll.StoredProcedures;spGetROESettingsTable [!String:PRS_ROESettingsTableName:Default:@PRS_ROESettingsTableName]")]
		[StoredProcedureTableName("__paramPRS_ROESettingsTableName<PRS_SYSTEM_ROE_SETTINGS>")]
		[StoredProcedureColumns(new string[] {"*"})]
		[StoredProcedureOriginalQuery(@"CREATE PROCEDURE spGetROESettingsTable(@PRS_ROESettingsTableName String) AS SELECT * FROM @PRS_ROESettingsTableName<PRS_SYSTEM_ROE_SETTINGS>")]
		[StoredProcedureAliasInformation(new string[] {"*"},new string[] {"*"},new string[] {"__paramPRS_ROESettingsTableName<PRS_SYSTEM_ROE_SETTINGS>"},new string[] {"__paramPRS_ROESettingsTableName<PRS_SYSTEM_ROE_SETTINGS>"})]
		public static	System.Data.DataSet spGetROESettingsTable(string __paramPRS_ROESettingsTableName,IDataBridge dbconnection, out int recordsaffected)
		{
			//Valid connection
			if (dbconnection == null)
			{
				throw new StoredProcedureException("Bad Connection");
			}
	
			//Intialize Return Data Structures
			System.Data.DataSet aggregate = new System.Data.DataSet();
			System.Collections.Specialized.StringCollection searchfields = new System.Collections.Specialized.StringCollection();
			System.Collections.Hashtable parameters=new System.Collections.Hashtable();
			parameters.Add("__paramPRS_ROESettingsTableName", __paramPRS_ROESettingsTableName);
			//Build an empty slicer so modifiers return without problems.
			System.Collections.Hashtable slicer = new System.Collections.Hashtable();
			// Build an empty distinct list so modifiers return without problems.
			System.Collections.Hashtable distinct = new System.Collections.Hashtable();
			recordsaffected=0;

			//Output
			System.Data.DataTable retVal = null;

				retVal = dbconnection.ExecuteScan("__paramPRS_ROESettingsTableName", "", parameters, slicer, searchfields, distinct, LockAction.None, "");
				aggregate.Tables.Add(retVal);	
				if (retVal != null)
				{
					aggregate.Tables[0].DefaultView.Sort="";
					recordsaffected=aggregate.Tables[0].Rows.Count;
				}

				return aggregate;
		}
	}
}
