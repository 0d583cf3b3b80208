using AatrixUtility;
using PRUtility;
using Sage.STO.AatrixIntegration;
using Sage.STO.AatrixIntegration.Assemblers;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Xml;
namespace Sage.STO.AatrixQueryManager
{
	public partial class PRQueryManager : AatrixDataRetriever
	{
		private DataTable _companyTable;

		//Master file maps/tables 
		private DataTable _employeeTable;

		private DataTable _employeeStateTable;

		private DataTable _employeePayTable;

		private DataTable _employeeFringeTable;

		private DataTable _employeeDeductionTable;

		private DataTable _employeeTaxTable;

		private DataTable _employeeACACoverageTable;

		private DataTable _employeeACADependentTable;

		//Transaction file maps/tables 
		private DataTable _checkTable;

		private DataTable _checkFringeTable;

		private DataTable _checkDeductionTable;

		private DataTable _checkTaxTable;

		private DataTable _checkDailyDistTable;

		private DataTable _checkPayTable;

		private DataTable _checkTimeTable;

		private DataTable _historyCheckTable;

		private DataTable _historyCheckTaxTable;

		private DataTable _historyCheckPayTable;

		//Setup 
		private DataTable _systemW2SetupTable;

		private DataTable _systemT4SetupTable;

		private DataRow _selectedSystemW2SetupDataRow;

		private DataRow _selectedSystemT4SetupDataRow;

		private DataTable _jobTable;

		private DataTable _allSystemPaysTable;

		private DataTable _systemPayTable;

		private DataTable _systemPayRateSettings;

		//Mapping information
		private DataTable _stateAndLocalTaxTable;

		private DataTable _aatrixGroupTable;

		private DataTable _aatrixGroupItemTable;

		private DataTable _aatrixTaxTypeTable;

		private DataTable _prmStateEmployerIdTable;

		private Sage.Data.CRE.Payroll.CommandProvider _commander = new Sage.Data.CRE.Payroll.CommandProvider();

		private Sage.AOF.WorkingSet _ws = new Sage.AOF.WorkingSet();

		public PRQueryManager()
		{
			
		}

		/// <summary>
		/// Retrieve the EIN.
		/// </summary>
		/// <returns>EIN</returns>
		public string GetFederalEIN()
		{
			_ws.SetValue("@PRM_FedEmployerId", PRM_MASTER_FEDERAL_EMPLOYER_ID);
			return (string)PervasiveData.ExecuteScalarCommand(_commander.Command("spGetFederalEIN [!String:@PRM_FedEmployerId]"), _ws);
		}

		/// <summary>
		/// Public property to returns the company table.
		/// </summary>
		public DataTable CompanyTable
		{
			get { return _companyTable; }
		}

		/// <summary>
		/// Public property to return the employee table.
		/// </summary>
		public DataTable EmployeeTable
		{
			get { return _employeeTable; }
		}

		/// <summary>
		/// Public property to return the employee state table.
		/// </summary>
		public DataTable EmployeeStateTable
		{
			get { return _employeeStateTable; }
		}

		/// <summary>
		/// Public property to return the employee pay table.
		/// </summary>
		public DataTable EmployeePayTable
		{
			get { return _employeePayTable; }
		}

		/// <summary>
		/// Public property to return the employee fringe table.
		/// </summary>
		public DataTable EmployeeFringeTable
		{
			get { return _employeeFringeTable; }
		}

		/// <summary>
		/// Public property to return the employee deduction table.
		/// </summary>
		public DataTable EmployeeDeductionTable
		{
			get { return _employeeDeductionTable; }
		}

		/// <summary>
		/// Public property to return the employee tax table.
		/// </summary>
		public DataTable EmployeeTaxTable
		{
			get { return _employeeTaxTable; }
		}

		public DataTable EmployeeACACoverageTable
		{
			get { return _employeeACACoverageTable; }
		}

		public DataTable EmployeeACADependentTable
		{
			get { return _employeeACADependentTable; }
		}

		/// <summary>
		/// Public property to return the check table.
		/// </summary>
		public DataTable CheckTable
		{
			get { return _checkTable; }
		}

		/// <summary>
		/// Public property to return the check tax table.
		/// </summary>
		public DataTable CheckTaxTable
		{
			get { return _checkTaxTable; }
		}

		/// <summary>
		/// Public property to return the check pay table.
		/// </summary>
		public DataTable CheckPayTable
		{
			get { return _checkPayTable; }
		}

		/// <summary>
		/// Public property to return the check fringe table.
		/// </summary>
		public DataTable CheckFringeTable
		{
			get { return _checkFringeTable; }
		}

		/// <summary>
		/// Public property to return the check deduction table.
		/// </summary>
		public DataTable CheckDeductionTable
		{
			get { return _checkDeductionTable; }
		}

		/// <summary>
		/// Public property to return the check daily distribution table.
		/// </summary>
		public DataTable CheckDailyDistTable
		{
			get { return _checkDailyDistTable; }
		}

		/// <summary>
		/// Public property to return the employee timecard table.
		/// </summary>
		public DataTable CheckTimeTable
		{
			get { return _checkTimeTable; }
		}

		/// <summary>
		/// Public property to return the history check table.
		/// </summary>
		public DataTable HistoryCheckTable
		{
			get { return _historyCheckTable; }
		}

		/// <summary>
		/// Public property to return the history check tax table.
		/// </summary>
		public DataTable HistoryCheckTaxTable
		{
			get { return _historyCheckTaxTable; }
		}

		/// <summary>
		/// Public property to return the history check pay table.
		/// </summary>
		public DataTable HistoryCheckPayTable
		{
			get { return _historyCheckPayTable; }
		}

		/// <summary>
		/// Public property to return the jobs table.
		/// </summary>
		public DataTable JobTable
		{
			get { return _jobTable; }
		}

		/// <summary>
		/// Public property to return the system pays table.
		/// </summary>
		public DataTable AllSystemPaysTable
		{
			get { return _allSystemPaysTable; }
		}

		/// <summary>
		/// Public property to return the system pay rate settings table.
		/// </summary>
		public DataTable SystemPayRateSettings
		{
			get { return _systemPayRateSettings; }
		}

		/// <summary>
		/// Public property to return the system pay table.
		/// </summary>
		public DataTable SystemPayTable
		{
			get { return _systemPayTable; }
		}

		/// <summary>
		/// Public property to return the system W2 setup table.
		/// </summary>
		public DataTable SystemW2SetupTable
		{
			get { return _systemW2SetupTable; }
		}

		/// <summary>
		/// Public property to return the state employer Id table.
		/// </summary>
		public DataTable StateEmployerIdTable
		{
			get
			{
				if (_prmStateEmployerIdTable == null)
					BuildStateEmployerIdTable();

				return _prmStateEmployerIdTable;
			}
		}

		/// <summary>
		/// Public property to return the system T4 setup table.
		/// </summary>
		public DataTable SystemT4SetupTable
		{
			get { return _systemT4SetupTable; }
		}

		/// <summary>
		/// Public property to return the system tax table.
		/// </summary>
		public DataTable StateAndLocalTaxTable
		{
			get { return _stateAndLocalTaxTable; }
		}

		/// <summary>
		/// Public property to return the Aatrix group table.
		/// </summary>
		public DataTable AatrixGroupTable
		{
			get { return _aatrixGroupTable; }
		}

		/// <summary>
		/// Public property to return the Aatrix group item table.
		/// </summary>
		public DataTable AatrixGroupItemTable
		{
			get { return _aatrixGroupItemTable; }
		}

		/// <summary>
		/// Public property to return the Aatrix tax type table.
		/// </summary>
		public DataTable AatrixTaxTypeTable
		{
			get { return _aatrixTaxTypeTable; }
		}

		/// <summary>
		/// Public property to return the DataRow representing the selected W2 Setup fields
		/// </summary>
		public DataRow SystemW2SetupDataRow
		{
			get { return _selectedSystemW2SetupDataRow; }
		}

		/// <summary>
		/// Public property to return the DataRow representing the selected T4 Setup fields
		/// </summary>
		public DataRow SystemT4SetupDataRow
		{
			get { return _selectedSystemT4SetupDataRow; }
		}

		/// <summary>
		/// This function returns the Year Code used in the Pervasive Payroll database.
		/// That is, the pervasive database begins using a new payroll year when the payroll
		/// update is run.  This function will return the "new" year which will always be the
		/// year the payroll update is ran but may not be the year you want to run the form for
		/// in January.
		/// </summary>
		/// <returns></returns>
		public DateTime GetCurrentYear()
		{
			_ws.SetValue("@PRM_PayrollControls", PRM_MASTER_PAYROLL_CONTROLS);
			return (DateTime)PervasiveData.ExecuteScalarCommand(_commander.Command("spGetCurrentYear [!String:@PRM_PayrollControls]"), _ws);
		}

		/// <summary>
		/// This function returns the ACA default settings from the payroll controls.
		/// </summary>
		/// <returns></returns>
		public DataTable GetACADefaults()
		{
			_ws.SetValue("@PRM_PayrollControls", PRM_MASTER_PAYROLL_CONTROLS);
			return CallStoredProcedure("spGetACADefaults [!String:@PRM_PayrollControls]", _ws);
		}

		/// <summary>
		/// This function returns the employees that are new hires.
		/// </summary>
		/// <returns></returns>
		public List<string> GetNewHires(string reportingState, string startDate, string endDate)
		{
			DateTime st = new DateTime();
			DateTime et = new DateTime();
			st = DateTime.Parse(startDate, CultureInfo.InvariantCulture);
			et = DateTime.Parse(endDate, CultureInfo.InvariantCulture);
			//rehire changes
			string stShort = st.ToString("d", CultureInfo.CurrentCulture);
			string etShort = et.ToString("d", CultureInfo.CurrentCulture);

			List<string> employeeIDList = new List<string>();
			string sqlString = "";

			//if it is W-2, don't take the state field into account
			if (reportingState == "FE")
			{
				sqlString = "SELECT EMPID from " + PRM_MASTER_EMPLOYEE + " where EHIRE >= #" + stShort + "# and EHIRE <= #" + etShort + "#";
				//rehire changes
				sqlString = sqlString + " OR EREHIRE >= #" + stShort + "# and EREHIRE <= #" + etShort + "#";
			}
			else
			{
				sqlString = "SELECT EMPID from " + PRM_MASTER_EMPLOYEE + " where EWORK2 = '" + Setup.MakeStringSafeForSQL(reportingState) + "' and ((EHIRE >= #" + stShort + "# and EHIRE <= #" + etShort + "#)";
				//rehire changes
				sqlString = sqlString + " OR (EREHIRE >= #" + stShort + "# and EREHIRE <= #" + etShort + "#))";
			}

			DataTable dataTable = PervasiveData.GetDataTable(sqlString);
			if (dataTable != null)
			{
				for (int countX = 0; countX < dataTable.Rows.Count; countX++)
				{
					var empRow = dataTable.Rows[countX];
					employeeIDList.Add(empRow.Field<string>("EMPID"));
				}
			}
			return employeeIDList;
		}

		/// <summary>
		/// Create CMP Record.
		/// </summary>
		/// <param name="numberOfEmployees"> The number of Employees on the Form</param>
		/// <returns>array of cmp name value pairs</returns>
		public CMPMap CreateCMPRecord(int numberOfEmployees)
		{
			//contains the return result
			CMPMap cMap = new CMPMap();
			//fill the company table if it is empty
			if (_companyTable == null)
			{
				GetCompanyInformation();
			}

			if (CompanyTable != null)
			{
				DataRow companyRow = CompanyTable.Rows[0];
				//company name
				cMap.SetData(eCMP.NAME_LINE1, companyRow.Field<string>("CMPNAME"));
				//company address
				cMap.SetData(eCMP.ADDRESS1, companyRow.Field<string>("ADDR1"));
				cMap.SetData(eCMP.ADDRESS2, companyRow.Field<string>("ADDR2"));
				//city
				cMap.SetData(eCMP.CITY, companyRow.Field<string>("CMPCITY"));
				//State
				cMap.SetData(eCMP.STATE, companyRow.Field<string>("CMPSTAT"));
				//zip
				cMap.SetData(eCMP.ZipCode, companyRow.Field<string>("CMPZIP"));
				//phone
				cMap.SetData(eCMP.PHONE, companyRow.Field<string>("CMPPHN"));
				//fax
				cMap.SetData(eCMP.FAX, companyRow.Field<string>("CMPFAX"));
				//EIN
				cMap.SetData(eCMP.FEIN, GetFederalEIN());
				//number of employees
				cMap.SetData(eCMP.NUMBER_EMPLOYEES, numberOfEmployees.ToString());
				//email address
				cMap.SetData(eCMP.EMAIL, companyRow.Field<string>("CMPEML"));
				//Taxpayer Code
				cMap.SetData(eCMP.TAXPAYER_CODE, "N");
			}

			return cMap;
		}

		/// <summary>
		/// Create T4 CMP Record.
		/// </summary>
		/// <param name="numberOfEmployees">number of employees</param>
		/// <returns>array of cmp name value pairs</returns>
		public CMPMap CreateT4CMPRecord(int numberOfEmployees)
		{
			CMPMap cMap = new CMPMap();
			//fill the company table if it is empty
			if (_companyTable == null)
			{
				GetCompanyInformation();
			}

			if (CompanyTable != null)
			{
				DataRow companyRow = CompanyTable.Rows[0];
				//company name
				cMap.SetData(eCMP.NAME_LINE1, companyRow.Field<string>("CMPNAME"));
				//company address
				cMap.SetData(eCMP.ADDRESS1, companyRow.Field<string>("ADDR1"));
				cMap.SetData(eCMP.ADDRESS2, companyRow.Field<string>("ADDR2"));
				//city
				cMap.SetData(eCMP.CITY, companyRow.Field<string>("CMPCITY"));

				//state
				cMap.SetData(eCMP.PROVINCE_STATE, companyRow.Field<string>("CMPSTAT"));
				//country
				cMap.SetData(eCMP.COUNTRY, "CA");
				//zip
				cMap.SetData(eCMP.POSTAL_CODE, companyRow.Field<string>("CMPZIP"));

				//phone
				cMap.SetData(eCMP.PHONE, companyRow.Field<string>("CMPPHN"));
				//fax
				cMap.SetData(eCMP.FAX, companyRow.Field<string>("CMPFAX"));

				//EIN
				cMap.SetData(eCMP.FEIN, GetFederalEIN().Substring(0, 9));
				//number of employees
				cMap.SetData(eCMP.NUMBER_EMPLOYEES, numberOfEmployees.ToString());
				//email address
				cMap.SetData(eCMP.EMAIL, companyRow.Field<string>("CMPEML"));
				// transmission number
				cMap.SetData(eCMP.TRANSMISSION_FILE_ID, GetFederalEIN());
			}

			return cMap;
		}

		/// <summary>
		/// Retrieve Company information.
		/// </summary>
		public void GetCompanyInformation()
		{
			_ws.SetValue("@CTL_COMP_INFO", "CTL_TS_COMPANY_INFORMATION");
			_companyTable = CallStoredProcedure("spGetCompanyInformation [!String:@CTL_COMP_INFO]", _ws);
		}


		public void GetEmployeeACACoverage(string payrollYear)
		{
			_ws.SetValue("@PRM_ACAAllocHoursTableName", PRM_MASTER_EMPLOYEE_ACA_HOURS);
			_ws.SetValue("@payrollYear", payrollYear);
			_employeeACACoverageTable = CallStoredProcedure("spGetEmployeeACAAllocHours [!String:@PRM_ACAAllocHoursTableName][!String:@payrollYear]", _ws);
		}

		public void GetEmployeeACADependents(string payrollYear)
		{
			_ws.SetValue("@PRM_ACADependentsTableName", PRM_MASTER_EMPLOYEE_ACA_DEPS);
			_ws.SetValue("@payrollYear", payrollYear);
			_employeeACADependentTable = CallStoredProcedure("spGetEmployeeACADependents [!String:@PRM_ACADependentsTableName][!String:@payrollYear]", _ws);
		}

		public int GetSelfInsuredEmployeesCount(string payrollYear)
		{
			_ws.SetValue("@PRM_ACAAllocHoursTableName", PRM_MASTER_EMPLOYEE_ACA_HOURS);
			_ws.SetValue("@payrollYear", payrollYear);
			return CallStoredProcedure("spGetSelfInsuredEmployeesCount [!String:@PRM_ACAAllocHoursTableName][!String:@payrollYear]", _ws).Rows[0].Field<int>("COUNT_RESULTS");
		}

		public double GetSystemPayRateForRateIdAndRateKey(string rateId, string rateKey)
		{
			_ws.SetValue("@PRS_SystemPayRateTableName", PRS_PAY_RATE);
			_ws.SetValue("@rateId", rateId);
			_ws.SetValue("@rateKey", rateKey);
			DataTable dt = CallStoredProcedure("spGetSystemPayRateForRateIdAndRateKey [!String:@PRS_SystemPayRateTableName][!String:@rateId][!String:@rateKey]", _ws);
			if (dt.Rows.Count > 0)
			{
				return dt.Rows[0].Field<double>("RTRATE");
			}

			return 0.00;
		}

		public double GetEmployeeSalaryAmount(string employeeId, string employeePayId)
		{
			_ws.SetValue("@PRM_EmployeePayTableName", PRM_MASTER_EMPLOYEE_PAY);
			_ws.SetValue("@employeeId", employeeId);
			_ws.SetValue("@payId", employeePayId);
			DataTable dt = CallStoredProcedure("spGetEmployeeSalaryAmount [!String:@PRM_EmployeePayTableName][!String:@employeeId][!String:@payId]", _ws);
			if (dt.Rows.Count > 0)
			{
				return dt.Rows[0].Field<double>("EPAMT");
			}

			return 0.00;
		}

		public double GetSystemSalaryHours(string payGroupId)
		{
			_ws.SetValue("@PRS_SystemPayGroupTableName", PRS_PAY_GROUP);
			_ws.SetValue("@payGroupId", payGroupId);
			DataTable dt = CallStoredProcedure("spGetSystemSalaryHoursForPayGroup [!String:@PRS_SystemPayGroupTableName][!String:@payGroupId]", _ws);
			if (dt.Rows.Count > 0)
			{
				return dt.Rows[0].Field<double>("GSHRS");
			}

			return 0.00;
		}

		/// <summary>
		/// Get a list of Jobs from Pervasive
		/// </summary>
		/// <returns>DataTable of Job table rows</returns>
		public DataTable GetJobRecords(bool certifiedProjectsOnly)
		{
			if (certifiedProjectsOnly)
				_jobTable = CallStoredProcedure("spGetCertifiedJobRecords");
			else
				_jobTable = CallStoredProcedure("spGetJobRecords");

			return _jobTable;
		}

		/// <summary>
		/// Run a stored procedure through the CommandProvider
		/// </summary>
		private DataTable CallStoredProcedure(string storedProc, Sage.AOF.WorkingSet ws = null)
		{
			if (ws != null)
				return PervasiveData.GetDataTable(_commander.Command(storedProc), ws);
			else
				return PervasiveData.GetDataTable(_commander.Command(storedProc));
		}

		public double GetResidentStateSubjectToForTaxIDs(string employee, Int16 taxLevel, string residentState, string excludeTax, string peStart, string peEnd, string taxIDFilter, int reportingYear)
		{
			double totalSubjectTo = 0.0;

			DateTime dtPEStart = Convert.ToDateTime(peStart);
			//if PETM (the current tax level) period is the first period of the year (and therefore the second check could be last year), start at the previous period as well
			if (dtPEStart.Month == 1 && dtPEStart.Day == 1)
			{
				peStart = dtPEStart.AddMonths(-1).ToString();
			}

			_ws.SetValue("@PRT_CUR_CheckTaxTableName", PRT_CURRENT_CHECK_TAX);
			_ws.SetValue("@EmpId", employee);
			_ws.SetValue("@Level", taxLevel);
			_ws.SetValue("@State", residentState);
			_ws.SetValue("@ExcludeTax", excludeTax);

			DataTable dtCurrentCheckTax = CallStoredProcedure("spGetFilteredCurrentCheckTaxTable [!String:@PRT_CUR_CheckTaxTableName][!String:@EmpId][!Int16:@Level][!String:@State][!String:@ExcludeTax]", _ws);

			string filterExpression = "(CTPEDT >= '#" + peStart + "#' AND CTPEDT <= '#" + peEnd + "#')"; //(CTPEDT <= #09/30/2010#)
			string[] taxIDSegments = taxIDFilter.Split(new string[] { " OR " }, StringSplitOptions.None); //["CTTXID='FWH'", "CTTXID='MED'", "CTTXID='SOC'"]

			var taxRows = new List<DataRow>();
			for (var i = 0; i < taxIDSegments.Count(); i += 200)
			{
				var groupOfSegments = taxIDSegments.Skip(i).Take(200);
				var combinedTaxIDs = string.Join(" OR ", groupOfSegments);
				taxRows.AddRange(dtCurrentCheckTax.Select(filterExpression + " AND (" + combinedTaxIDs + ")"));  //((CTTXID='FWH' OR CTTXID='MED' OR CTTXID='SOC'))
			}

			foreach (DataRow taxRow in taxRows.ToArray()) //get check number from this tax record
			{
				string filterExpression2 = "CKEMPID='" + employee + "' AND CKCSEQ=" + taxRow.Field<Int16>("CTCSEQ") + " and CKPEDT=#" + taxRow.Field<DateTime>("CTPEDT") + "#";
				var types = CheckTable.Select(filterExpression2); //CKCSEQ=3 and CKPEDT=#09/30/2010# OR CKCSEQ=4 and CKPEDT=#09/30/2010#
				foreach (DataRow transRow in types)
				{
					//only count checks dated in the reporting year
					if (transRow.Field<DateTime>("CKDATE").Year == reportingYear)
						totalSubjectTo += taxRow.Field<double>("CTSUBJ");
				}
			}

			return totalSubjectTo;
		}

		/// <summary>
		/// Get a list of Certified Classes from Pervasive.
		/// </summary>
		/// <returns>DataTable of Certified Class table rows</returns>
		public DataTable GetCertifiedClassRecords()
		{
			_ws.SetValue("@PRS_CertClassTableName", PRS_SYSTEM_CERTIFIED_CLASS);
			return CallStoredProcedure("spGetCertifiedClassRecords [!String:@PRS_CertClassTableName]", _ws);
		}

		/// <summary>
		/// Get a list of System W2 Setup data from Pervasive.
		/// </summary>
		/// <returns>DataTable of System W2 Setup Records</returns>
		public DataTable GetSystemW2SetupTable()
		{
			_ws.SetValue("@PRS_W2SetupTableName", PRS_SYSTEM_W_2_FORM);
			return CallStoredProcedure("spGetSystemW2SetupTable [!String:@PRS_W2SetupTableName]", _ws);
		}

		/// <summary>
		/// Get a list of System T4 Setup data from Pervasive.
		/// </summary>
		/// <returns>DataTable of all T4's available</returns>
		public DataTable GetSystemT4SetupTable()
		{
			_ws.SetValue("@PRS_T4SetupTableName", PRS_SYSTEM_T4_FORMS);
			return CallStoredProcedure("spGetSystemT4SetupTable [!String:@PRS_T4SetupTableName]", _ws);
		}

		/// <summary>
		/// Get a list of Tax Setup data from Pervasive.
		/// </summary>
		/// <returns>DataTable of Tax Setup Records</returns>
		public DataTable GetSystemTaxTable()
		{
			return CallStoredProcedure("spGetSystemTaxTable");
		}

		/// <summary>
		/// Get a list of Master Tax Rate data from Pervasive
		/// </summary>
		/// <returns>DataTable of Master Tax Rate Records</returns>
		public DataTable GetMasterTaxTable()
		{
			_ws.SetValue("@PRM_Company_Tax_Rate", PRM_MASTER_COMPANY_TAX_RATE);
			return CallStoredProcedure("spGetMasterTaxTable [!String:@PRM_Company_Tax_Rate]", _ws);
		}

		/// <summary>
		/// Get a list of System Deduction Records from Pervasive
		/// </summary>
		/// <returns>DataTable of System Deduction Codes</returns>
		public DataTable GetSystemDeductionTable()
		{
			_ws.SetValue("@PRS_DeductionTableName", PRS_SYSTEM_DEDUCTION);
			return CallStoredProcedure("spGetSystemDeductionTable [!String:@PRS_DeductionTableName]", _ws);
		}

		/// <summary>
		/// Get a list of System Fringe Records from Pervasive
		/// </summary>
		/// <returns>DataTable of System Fringe Codes</returns>
		public DataTable GetSystemFringeTable()
		{
			_ws.SetValue("@PRS_FringeTableName", PRS_SYSTEM_FRINGE);
			return CallStoredProcedure("spGetSystemFringeTable [!String:@PRS_FringeTableName]", _ws);
		}

		/// <summary>
		/// Get a list of System Union Codes from Pervasive
		/// </summary>
		/// <returns>DataTable of Union Codes</returns>
		public DataTable GetSystemUnionItemTable()
		{
			_ws.SetValue("@PRS_UnionItemTableName", PRS_SYSTEM_UNION_ITEM);
			return CallStoredProcedure("spGetSystemUnionItemTable [!String:@PRS_UnionItemTableName]", _ws);
		}

		/// <summary>
		/// Get a list of the System Pays from Pervasive.
		/// </summary>
		/// <returns>DataTable of System Pay records</returns>
		public DataTable GetAllSystemPays()
		{
			_ws.SetValue("@PRS_SystemPayTableName", PRS_SYSTEM_PAY);
			_allSystemPaysTable = CallStoredProcedure("spGetAllSystemPays [!String:@PRS_SystemPayTableName]", _ws);
			return _allSystemPaysTable;
		}

		/// <summary>
		/// Get a list of the System Pay Rate Settings from Pervasive.
		/// </summary>
		/// <returns>DataTable of System Pay Rate Settings records</returns>
		public DataTable GetSystemPaySettings()
		{
			_ws.SetValue("@PRS_SystemPayRateSettingTableName", PRS_PAY_RATE_SETTING);
			_systemPayRateSettings = CallStoredProcedure("spGetSystemPayRateSetting [!String:@PRS_SystemPayRateSettingTableName]", _ws);
			return _systemPayRateSettings;
		}

		/// <summary>
		/// Get a list of System Pay Codes from Pervasive
		/// </summary>
		/// <returns>DataTable of System Pay Codes</returns>
		public DataTable GetSystemPayTable()
		{
			_ws.SetValue("@PRS_PayTableName", PRS_SYSTEM_PAY);
			_systemPayTable = CallStoredProcedure("spGetSystemPayTable [!String:@PRS_PayTableName]", _ws);
			return _systemPayTable;
		}

		/// <summary>
		/// Get a list of Pay Groups from Pervasive
		/// </summary>
		/// <returns>DataTable of Pay Groups</returns>
		public DataTable GetPayGroupTable()
		{
			_ws.SetValue("@PRS_PayGroupTableName", PRS_PAY_GROUP);
			return CallStoredProcedure("spGetPayGroupTable [!String:@PRS_PayGroupTableName]", _ws);
		}

		/// <summary>
		/// Get the ROE Settings from Pervasive
		/// </summary>
		/// <returns>DataTable of ROE Settings</returns>
		public DataTable GetROESettingsTable()
		{
			_ws.SetValue("@PRS_ROESettingsTableName", PRS_ROE_SETTINGS);
			return CallStoredProcedure("spGetROESettingsTable [!String:@PRS_ROESettingsTableName]", _ws);
		}

		/// <summary>
		/// Get the Check Transactional Data from Pervasive and create the needed
		/// DataTables from this data.
		/// </summary>
		/// <param name="startDate">Start of Date Pay Period Ending Range</param>
		/// <param name="endDate">End of Date Pay Period Ending Range</param>
		/// <param name="needCurrentPay">Also load the current check pay table</param>
		/// <param name="needCurrentCheckTimeTable">Also load the current time table</param>
		public void BuildCheckTables(string startDate, string endDate, bool needCurrentPay, bool needCurrentCheckTimeTable)
		{
			DateTime st = new DateTime();
			DateTime et = new DateTime();
			st = DateTime.Parse(startDate, CultureInfo.InvariantCulture);
			et = DateTime.Parse(endDate, CultureInfo.InvariantCulture);
			string stShort = st.ToString("d", CultureInfo.CurrentCulture);
			string etShort = et.ToString("d", CultureInfo.CurrentCulture);

			_ws.SetValue("@startDate", stShort);
			_ws.SetValue("@endDate", etShort);
			_ws.SetValue("@PRT_CUR_CheckTableName", PRT_CURRENT_CHECK);
			_checkTable = CallStoredProcedure("spGetCurrentCheckTable [!String:@PRT_CUR_CheckTableName][!String:@startDate][!String:@endDate]", _ws);
			_ws.SetValue("@PRT_CUR_CheckTaxTableName", PRT_CURRENT_CHECK_TAX);
			_checkTaxTable = CallStoredProcedure("spGetCurrentCheckTaxTable [!String:@PRT_CUR_CheckTaxTableName]", _ws);
			_ws.SetValue("@PRT_CUR_CheckDeductTableName", PRT_CURRENT_CHECK_DEDUCT);
			_checkDeductionTable = CallStoredProcedure("spGetCurrentCheckDeductTable [!String:@PRT_CUR_CheckDeductTableName]", _ws);
			_ws.SetValue("@PRT_CUR_CheckFringeTableName", PRT_CURRENT_CHECK_FRINGE);
			_checkFringeTable = CallStoredProcedure("spGetCurrentCheckFringeTable [!String:@PRT_CUR_CheckFringeTableName]", _ws);
		 
			//added for U1 support
			if (needCurrentPay)
			{
				_ws.SetValue("@PRT_CUR_CheckPayTableName", PRT_CURRENT_CHECK_PAY);
				_checkPayTable = CallStoredProcedure("spGetCurrentCheckPayTable [!String:@PRT_CUR_CheckPayTableName]", _ws);
			}
			//added for W2 support
			if (needCurrentCheckTimeTable)
			{
				_ws.SetValue("@PRT_CUR_TimeTableName", PRT_CURRENT_TIME);
				_checkTimeTable = CallStoredProcedure("spGetCurrentTimeTableDOL [!String:@PRT_CUR_TimeTableName]", _ws);
			}
		}

		/// <summary>
		/// Get the Check Transactional Data from Pervasive and create the needed
		/// DataTables from this data.
		/// </summary>
		/// <param name="endDate">Used to filter results</param>
		public void BuildCheckTables(string endDate)
		{
			DateTime dt = new DateTime();
			dt = DateTime.Parse(endDate, CultureInfo.InvariantCulture);
			string dateString = dt.ToString("d", CultureInfo.CurrentCulture);

			_ws.SetValue("@PRT_CUR_CheckTableName", PRT_CURRENT_CHECK);
			_ws.SetValue("@endDate", dateString);
			_checkTable = CallStoredProcedure("spGetCurrentCheckTableDOL [!String:@PRT_CUR_CheckTableName][!String:@endDate]", _ws);
			_ws.SetValue("@PRT_CUR_CheckTaxTableName", PRT_CURRENT_CHECK_TAX);
			_checkTaxTable = CallStoredProcedure("spGetCurrentCheckTaxTable [!String:@PRT_CUR_CheckTaxTableName]", _ws);
			_ws.SetValue("@PRT_CUR_CheckDeductTableName", PRT_CURRENT_CHECK_DEDUCT);
			_checkDeductionTable = CallStoredProcedure("spGetCurrentCheckDeductTable [!String:@PRT_CUR_CheckDeductTableName]", _ws);
			_ws.SetValue("@PRT_CUR_CheckFringeTableName", PRT_CURRENT_CHECK_FRINGE);
			_checkFringeTable = CallStoredProcedure("spGetCurrentCheckFringeTable [!String:@PRT_CUR_CheckFringeTableName]", _ws);
			_ws.SetValue("@PRT_CUR_DailyDistTableName", PRT_CURRENT_DAILY_DIST);
			_ws.SetValue("@endDate", dateString);
			_checkDailyDistTable = CallStoredProcedure("spGetCurrentDailyDistTableDOL [!String:@PRT_CUR_DailyDistTableName][!String:@endDate]", _ws);
			_ws.SetValue("@PRT_CUR_CheckPayTableName", PRT_CURRENT_CHECK_PAY);
			_checkPayTable = CallStoredProcedure("spGetCurrentCheckPayTable [!String:@PRT_CUR_CheckPayTableName]", _ws);
			_ws.SetValue("@PRT_CUR_TimeTableName", PRT_CURRENT_TIME);
			_checkTimeTable = CallStoredProcedure("spGetCurrentTimeTableDOL [!String:@PRT_CUR_TimeTableName]", _ws);
		}

		/// <summary>
		/// Get the Check Transactional Data from Pervasive and create the needed
		/// DataTables from this data.
		/// </summary>
		public void BuildHistoryCheckTables()
		{
			//Get the CheckHistoryTransactional Data from Pervasive and create the needed DataTable from this data

			if (PRT_HISTORY_CHECK != "")
			{
				_ws.SetValue("@PRT_HIST_CheckTableName", PRT_HISTORY_CHECK);
				_historyCheckTable = CallStoredProcedure("spGetHistoryCheckTable [!String:@PRT_HIST_CheckTableName]", _ws);
			}

			if (PRT_HISTORY_CHECK_TAX != "")
			{
				_ws.SetValue("@PRT_HIST_CheckTaxTableName", PRT_HISTORY_CHECK_TAX);
				_historyCheckTaxTable = CallStoredProcedure("spGetHistoryCheckTaxTable [!String:@PRT_HIST_CheckTaxTableName]", _ws);
			}

			if (PRT_HISTORY_CHECK_PAY != "")
			{
				_ws.SetValue("@PRT_HIST_CheckPayTableName", PRT_HISTORY_CHECK_PAY);
				_historyCheckPayTable = CallStoredProcedure("spGetHistoryCheckPayTable [!String:@PRT_HIST_CheckPayTableName]", _ws);
			}
		}

		/// <summary>
		/// Get a list of reportable employees from Pervasive.
		/// </summary>
		/// <param name="window">Reference to the AatrixSelector window instance</param>
		/// <param name="bCurrentYear">Used to determine if current or previous year</param>
		/// <returns>DataTable of reportable employees</returns>
		public DataTable GetReportableEmployees(AatrixSelector window, bool bCurrentYear)
		{
			try
			{
				ClearEmployeeTable();
				if (window.SelectedFormType == FormType.NewHire)
				{
					string postingDate = "";
					string ptdDate = "";
					window.DetermineDateRange(out postingDate, out ptdDate);

					if (window.state != null)
						BuildNewHireEmployeeTables(window.state, postingDate, ptdDate);
					else
						BuildNewHireEmployeeTables("FE", postingDate, ptdDate);
				}
				else if (window.SelectedFormType == FormType.ForeignEmployee)
				{
				}
				else if (window.SelectedFormType == FormType.W2)
				{
					BuildW2EmployeeTables(window.selectedFormsW2T4, bCurrentYear);
				}

				else if (window.SelectedFormName.StartsWith("T4_"))
				{
					BuildT4EmployeeTables(window.selectedFormsW2T4, bCurrentYear);
				}
				else
				{
					BuildEmployeeTable();
				}

				return _employeeTable;
			}
			catch (Exception)
			{
				return new DataTable();
			}
		}

		/// <summary>
		/// Clear the employee table
		/// </summary>
		public void ClearEmployeeTable()
		{
			if (_employeeTable != null)
			{
				_employeeTable.Clear();
			}
		}

		/// <summary>
		/// Get the Employee Transactional Data from Pervasive and create the needed
		/// DataTables filtered by NewHire employees only.
		/// </summary>
		/// <param name="reportingState">Reporting state</param>
		/// <param name="startDate">Filter the beginning postingdate</param>
		/// <param name="endDate">Filter the end postingdate</param>
		public void BuildNewHireEmployeeTables(string reportingState, string startDate, string endDate)
		{
			BuildEmployeeTable();
			FillEmployeeDetailTables();
			List<string> employeeIDList = GetNewHires(reportingState, startDate, endDate);
			if (employeeIDList.Count > 0)
			{
				//create a copy of the _employeeTable
				DataTable fullEmployeeTable = _employeeTable.Copy();
				DataColumn employeePrimaryColumn = fullEmployeeTable.Columns["EMPID"];
				DataColumn[] primaryCols = { employeePrimaryColumn };
				fullEmployeeTable.PrimaryKey = primaryCols;

				if (_employeeTable.Rows.Count > 0)
				{
					_employeeTable.Clear();
					//populate the employee table with the employee records wanted
					foreach (string empID in employeeIDList)
					{
						DataRow row = fullEmployeeTable.Rows.Find(empID);
						if (row != null)
						{
							_employeeTable.ImportRow(row);
						}
					}
				}
			} //if there are no new hires
			else
			{
				ClearEmployeeTable();
			}
		}

		/// <summary>
		/// Get the Employee Transactional Data from Pervasive and create the needed
		/// DataTables filtered by selected T4 form.
		/// </summary>
		/// <param name="T4FormName">T4 Form Name</param>
		/// <param name="bCurrentYear">Current year setting from Form Options</param>
		public void BuildT4EmployeeTables(string T4FormName, bool bCurrentYear)
		{
			BuildEmployeeTable();
			FillEmployeeDetailTables();
			BuildFormatTables();
			//create a copy of the _employeeTable
			DataTable fullEmployeeTable = _employeeTable.Copy();
			_selectedSystemT4SetupDataRow = null;

			//clear the employee table
			if (_employeeTable.Rows.Count > 0)
			{
				_employeeTable.Clear();
				//retrieve the EMPMIN from the SYSTEM_T4_FORMS
				decimal empMin = (decimal)0.00;
				DataRow[] systemT4SetupRows = _systemT4SetupTable.Select("TID = '" + T4FormName + "'"); //e.g."A" or "A_PART_XI_FEDERAL_TAX"
				if (systemT4SetupRows.Count() > 0)
				{
					//convert the stored minimum from cents
					empMin = Convert.ToDecimal(systemT4SetupRows[0].Field<uint>("TEMPMIN")) / 100;
				}


				//iterate through the employees and create employee table
				foreach (DataRow fullEmpTableRow in fullEmployeeTable.Rows)
				{
					string employee = fullEmpTableRow.Field<string>("EMPID");

					bool reportForEmployee = ProcessEmployeeForT4(employee, empMin, bCurrentYear);

					//add the employee record to the employeeTable
					if (reportForEmployee)
						_employeeTable.ImportRow(fullEmpTableRow);
				}
			}
		}

		/// <summary>
		/// Determines if an employee should be reported on based on the setup fields.
		/// </summary>
		private bool ProcessEmployeeForT4(string employee, decimal minimumAmount, bool bCurrentYear)
		{
			bool reportForEmployee = false;

			if (minimumAmount > 0.00M)
			{
				//retrieve the total gross pay from E2YGRS for the selected employee
				string clEmployee = Setup.MakeStringSafeForSQL(employee);
				string filterExpression = "EMPID2 = '" + clEmployee + "'";
				DataRow[] employeeStateRows = EmployeeStateTable.Select(filterExpression);

				//sum the total E2YGRS for each EmployeeState row for the selected employee
				int employeeStateRowCount = employeeStateRows.Count();
				for (int rowIndex = 0; rowIndex < employeeStateRowCount; rowIndex++)
				{
					decimal emp2YGrossAmount = 0.00m;
					if (bCurrentYear)
					{
						emp2YGrossAmount = Convert.ToDecimal(employeeStateRows[rowIndex].Field<double>("E2YGRS"));
					}
					else
					{
						emp2YGrossAmount = Convert.ToDecimal(employeeStateRows[rowIndex].Field<double>("E2PYGRS"));
					}
					if (emp2YGrossAmount >= minimumAmount)
					{
						reportForEmployee = true;
						rowIndex = employeeStateRowCount;
					}
				}
			}
			else
			{
				reportForEmployee = true;
			}

			return reportForEmployee;
		}

		/// <summary>
		/// Get the Employee Transactional Data from Pervasive and create the needed
		/// DataTables filtered by selected W2 form.
		/// </summary>
		/// <param name="W2FormName">W2 Form Name</param>
		/// <param name="bCurrentYear">Current year setting from Form Options</param>
		public void BuildW2EmployeeTables(string W2FormName, bool bCurrentYear)
		{
			BuildEmployeeTable();
			FillEmployeeDetailTables();
			BuildFormatTables();
			BuildAatrixGroupTables();
			BuildAatrixTaxTypeTable();
			//create a copy of the _employeeTable
			DataTable fullEmployeeTable = _employeeTable.Copy();
			_selectedSystemW2SetupDataRow = null;

			//clear the employee table
			if (_employeeTable.Rows.Count > 0)
			{
				_employeeTable.Clear();
				//retrieve the WEMPMIN from the SYSTEM_W2_SETUP
				DataRow[] systemW2SetupRows = _systemW2SetupTable.Select("WID = '" + W2FormName + "'");
				if (systemW2SetupRows.Count() > 0)
				{
					_selectedSystemW2SetupDataRow = systemW2SetupRows[0];
				}

				//iterate through the employees and create employee table
				foreach (DataRow fullEmpTableRow in fullEmployeeTable.Rows)
				{
					string employee = fullEmpTableRow.Field<string>("EMPID");

					bool reportForEmployee = ProcessEmployeeForW2(employee, EmployeeTaxTable, _selectedSystemW2SetupDataRow, bCurrentYear);

					//add the employee record to the employeeTable
					if (reportForEmployee)
						_employeeTable.ImportRow(fullEmpTableRow);
				}
			}
		}

		/// <summary>
		/// Determines if an employee should be reported on based on the setup fields.
		/// </summary>
		private bool ProcessEmployeeForW2(string employee, DataTable employeeTaxTable, DataRow selectedSystemW2SetupDataRow, bool bCurrentYear)
		{
			bool reportForEmployee = false;

			if (selectedSystemW2SetupDataRow != null)
			{
				double wempMinAmount = selectedSystemW2SetupDataRow.Field<double>("WEMPMIN");
				if (wempMinAmount < 0.01)
				{
					reportForEmployee = true;
				}
				else
				{
					//iterate through the employee entries in the Employee Tax Table and extract the total amounts
					//for each value of FWH, MED, and SOC
					string employeeCriteria = Setup.MakeStringSafeForSQL(employee);
					string filterExpression = "ETEMPID = '" + employeeCriteria + "'";
					DataRow[] empTaxRows = employeeTaxTable.Select(filterExpression, "ETEMPID");

					//sum the total YSUBJ for each Employee Tax row for the selected employee
					int employeeTaxRowCount = empTaxRows.Count();
					for (int rowIndex = 0; rowIndex < employeeTaxRowCount; rowIndex++)
					{
						string taxID = empTaxRows[rowIndex].Field<string>("ETTXID");
						//do not consider supplemental tax ids
						if ("FWH" == taxID || "MED" == taxID || "SOC" == taxID)
						{
							if (bCurrentYear)
							{
								if (empTaxRows[rowIndex].Field<double>("ETYSUBJ") >= wempMinAmount)
								{
									reportForEmployee = true;
									rowIndex = employeeTaxRowCount;
								}
							}
							//previous year
							else if (empTaxRows[rowIndex].Field<double>("ETPYSUB") >= wempMinAmount)
							{
								reportForEmployee = true;
								rowIndex = employeeTaxRowCount;
							}
						}
					}
				}
			}
			else
			{
				reportForEmployee = true;
			}

			return reportForEmployee;
		}

		/// <summary>
		/// Set data row to selected T4
		/// </summary>
		/// <param name="T4FormName">T4 Form Name</param>
		public void BuildSelectedT4Row(string T4FormName)
		{
			_selectedSystemT4SetupDataRow = null;
			//retrieve the T4EMPMIN from the SYSTEM_T4_FORMS
			DataRow[] systemT4SetupRows = _systemT4SetupTable.Select("TID = '" + T4FormName + "'"); //e.g."A" or "A_PART_XI_FEDERAL_TAX"
			if (systemT4SetupRows.Count() > 0)
			{
				_selectedSystemT4SetupDataRow = systemT4SetupRows[0];
			}
		}

		/// <summary>
		/// Get the State&Local and the Tax Type Table.
		/// </summary>
		public void BuildTaxTablesForMapping()
		{
			_stateAndLocalTaxTable = CallStoredProcedure("spGetStateAndLocalTaxes");

			BuildAatrixGroupTables();
		}

		/// <summary>
		/// Get all the tables needed for Aatrix group mapping. 
		/// </summary>
		public void BuildAatrixGroupTables()
		{
			_ws.SetValue("@PRS_AatrixGroupTableName", PRS_SYSTEM_AATRIX_GROUP);
			_aatrixGroupTable = CallStoredProcedure("spGetAatrixGroupTable [!String:@PRS_AatrixGroupTableName]", _ws);

			_ws.SetValue("@PRS_AatrixGroupItemTableName", PRS_SYSTEM_AATRIX_GROUP_ITEM);
			_aatrixGroupItemTable = CallStoredProcedure("spGetAatrixGroupItemTable [!String:@PRS_AatrixGroupItemTableName]", _ws);
		}

		/// <summary>
		/// Get the Aatrix tax types tree view structure.
		/// </summary>
		public void BuildAatrixTaxTypeTable()
		{
			_aatrixTaxTypeTable = new DataTable();
			_aatrixTaxTypeTable.Columns.Add("State", Type.GetType("System.String"));
			_aatrixTaxTypeTable.Columns.Add("Category", Type.GetType("System.String"));
			_aatrixTaxTypeTable.Columns.Add("Name", Type.GetType("System.String"));
			_aatrixTaxTypeTable.Columns.Add("TaxType", Type.GetType("System.String"));
			_aatrixTaxTypeTable.Columns.Add("W2Desc", Type.GetType("System.String"));

			XmlDocument xmlDoc = new XmlDocument();
			xmlDoc.XmlResolver = null;
			string fileName = System.IO.Path.Combine(Setup.pathToAatrixApp, "STO", "TaxTable.Xml");
			xmlDoc.Load(fileName);

			XmlNodeList nodeList;
			nodeList = xmlDoc.GetElementsByTagName("TaxItem");
			foreach (XmlNode node in nodeList)
			{
				if (node.Attributes["category"] != null && node.Attributes["name"] != null)
				{
					//Federal
					if (node.Attributes["state"] == null && node.Attributes["taxType"].Value == "2000")
					{
						DataRow newRow = _aatrixTaxTypeTable.NewRow();
						newRow["State"] = "";
						newRow["Category"] = node.Attributes["category"].Value;
						newRow["Name"] = node.Attributes["name"].Value;
						newRow["TaxType"] = node.Attributes["taxType"].Value;
						newRow["W2Desc"] = node.Attributes["w2Name"].Value;
						_aatrixTaxTypeTable.Rows.Add(newRow);
					}
					else if (node.Attributes["category"].Value == "State" ||
						node.Attributes["category"].Value == "Local")
					{
						DataRow newRow = _aatrixTaxTypeTable.NewRow();
						newRow["State"] = node.Attributes["state"].Value;
						newRow["Category"] = node.Attributes["category"].Value;
						newRow["Name"] = node.Attributes["state"].Value + " - " + node.Attributes["name"].Value;
						newRow["TaxType"] = node.Attributes["taxType"].Value;
						newRow["W2Desc"] = node.Attributes["w2Name"].Value;
						_aatrixTaxTypeTable.Rows.Add(newRow);
					}
				}
			}

			//add local taxes defined from aatrix group (it will be only used for W2)
			for (int i = 20001; i < (20001 + _aatrixGroupTable.Rows.Count); i++)
			{
				DataRow newRow = _aatrixTaxTypeTable.NewRow();
				newRow["State"] = string.Empty;
				newRow["Category"] = "Local";
				newRow["Name"] = "Local Withholding";
				newRow["TaxType"] = i.ToString(CultureInfo.InvariantCulture);
				newRow["W2Desc"] = "LoclWH";
				_aatrixTaxTypeTable.Rows.Add(newRow);
			}
		}

		/// <summary>
		/// Get the state employer Ids.
		/// </summary>
		private void BuildStateEmployerIdTable()
		{
			_ws.SetValue("@PRM_StateEmployerIdsName", PRM_MASTER_STATE_EMPLOYER_ID);
			_prmStateEmployerIdTable = CallStoredProcedure("spGetStateEmployerIds [!String:@PRM_StateEmployerIdsName]", _ws);
		}

		/// <summary>
		/// Save the Aatrix Group Changes table.
		/// </summary>
		public void UpdateAatrixGroupTaxes()
		{
			string selectCmd = "SELECT COUNT(*) FROM " + PRS_SYSTEM_AATRIX_GROUP + " WHERE AXGRPID = '" + Setup.MakeStringSafeForSQL(Convert.ToString(AatrixGroupTable.Rows[0].ItemArray[0])) + "'";

			int recordCount = (int)PervasiveData.ExecuteScalarCommand(selectCmd);

			PervasiveData.BeginTransaction();

			if (recordCount == 0)
			{
				//insert the selected record 
				selectCmd = "INSERT INTO " + PRS_SYSTEM_AATRIX_GROUP + " (AXGRPID, AXGDESC, AXCODE, AXW2DES, AXEMPID, AXSUBJ, AXLEVEL, AXACTIV)";
				PervasiveData.UpdateFromDataTable(selectCmd, AatrixGroupTable);
			}
			else
			{
				selectCmd = "CREATE PROCEDURE uspUpdateAatrixGroup (@Param1 dataType[(size)], @Param2 dataType[(size)]) AS UPDATE";
				PervasiveData.UpdateFromDataTable(selectCmd, AatrixGroupTable);

				//remove the record to be updated
				selectCmd = "DELETE " + PRS_SYSTEM_AATRIX_GROUP + " WHERE AXGRPID = '" + Setup.MakeStringSafeForSQL(Convert.ToString(AatrixGroupTable.Rows[0].ItemArray[0])) + "'";
				PervasiveData.ExecuteNonQueryCommand(selectCmd);
			}
			//ADD TAXES

			selectCmd = "INSERT INTO PRS_SYSTEM_AATRIX_GROUP_TAXES (AXGRID, AXPRTAX)";
			PervasiveData.UpdateFromDataTable(selectCmd, AatrixGroupItemTable);

			PervasiveData.CommitTransaction();
		}

		/// <summary>
		/// Get the PRM_MASTER_EMPLOYEE from Pervasive
		/// </summary>
		public void BuildEmployeeTable()
		{
			_ws.SetValue("@PRM_EmployeeTableName", PRM_MASTER_EMPLOYEE);
			_employeeTable = CallStoredProcedure("spGetEmployeeTable [!String:@PRM_EmployeeTableName]", _ws);
		}

		/// <summary>
		/// Updates the last ROE date of the employees in Pervasive.
		/// </summary>
		/// <param name="roeDate">roeDate</param>
		public void UpdateEmployeeLastROEDate(string roeDate)
		{
			DateTime roeDateTime = Convert.ToDateTime(roeDate, CultureInfo.InvariantCulture);
			Hashtable optionalParameters = new Hashtable();
			string updateCmd = string.Empty;
			string updateFilter = string.Empty;
			foreach (DataRow empDataRow in _employeeTable.Rows)
			{
				//add the employee id to the filter
				if (updateFilter != string.Empty)
				{
					updateFilter += " OR ";
				}
				updateFilter = updateFilter + "EMPID = '" + Setup.MakeStringSafeForSQL(empDataRow.Field<string>("EMPID")) + "'";
			}

			//add the proper values to the update string
			updateCmd = "UPDATE " + PRM_MASTER_EMPLOYEE + " SET ELROEDT = '" + roeDateTime + "' WHERE " + updateFilter;

			optionalParameters.Add("UpdateCmd", updateCmd);
			PervasiveData.UpdateFromDataTable(optionalParameters, _employeeTable, null);
		}

		/// <summary>
		/// Get PRS_SYSTEM_W_2_FORM and PRS_SYSTEM_T4_FORMS
		/// </summary>
		public void BuildFormatTables()
		{
			_ws.SetValue("@PRS_W2SetupTableName", PRS_SYSTEM_W_2_FORM);
			_systemW2SetupTable = CallStoredProcedure("spGetSystemW2SetupTable [!String:@PRS_W2SetupTableName]", _ws);
			_ws.SetValue("@PRS_T4SetupTableName", PRS_SYSTEM_T4_FORMS);
			_systemT4SetupTable = CallStoredProcedure("spGetSystemT4SetupTable [!String:@PRS_T4SetupTableName]", _ws);
		}

		/// <summary>
		/// Get EmployeeState, EmployeeDeduction, EmployeeFringe, EmployeePay, and EmployeeTax tables
		/// </summary>
		public void FillEmployeeDetailTables()
		{
			// fill the employeeStateTable.
			_ws.SetValue("@EmpStateTableName", PRM_MASTER_EMPLOYEE_STATE);
			_employeeStateTable = CallStoredProcedure("spEmployeeStateInfo [!String:@EmpStateTableName]", _ws);
			// fill the employeeTaxTable
			_ws.SetValue("@EmpTaxTableName", PRM_MASTER_EMPLOYEE_TAX);
			_employeeTaxTable = CallStoredProcedure("spEmployeeTaxInfo [!String:@EmpTaxTableName]", _ws);
			// fill the employeePayTable
			_ws.SetValue("@EmpPayTableName", PRM_MASTER_EMPLOYEE_PAY);
			_employeePayTable = CallStoredProcedure("spEmployeePayInfo [!String:@EmpPayTableName]", _ws);
			// fill the employeeFringeTable
			_ws.SetValue("@EmpFringeTableName", PRM_MASTER_EMPLOYEE_FRINGE);
			_employeeFringeTable = CallStoredProcedure("spEmployeeFringeInfo [!String:@EmpFringeTableName]", _ws);
			// fill the employeeDeductionTable
			_ws.SetValue("@EmpDeductTableName", PRM_MASTER_EMPLOYEE_DEDUCT);
			_employeeDeductionTable = CallStoredProcedure("spEmployeeDeductInfo [!String:@EmpDeductTableName]", _ws);
		}

		/// <summary>
		/// Get the distinct tax Ids from employee tax table
		/// </summary>
		/// <returns>DataTable</returns>
		public DataTable GetTaxIdsTable()
		{
			_ws.SetValue("@EmpTaxTableName", PRM_MASTER_EMPLOYEE_TAX);

			return CallStoredProcedure("spGetDistinctEmployeeTaxIds [!String:@EmpTaxTableName]", _ws);
		}

		#region properties

		/// <summary>
		/// Property to return the PRT_CURRENT_* filename prefix, if provided by workspace.
		/// </summary>
		private string _prtFilePrefix
		{
			get
			{
				string prt = "PRT_CURRENT_";
				Sage.AOF.WorkingSet ws = new Sage.AOF.WorkingSet();
				if (ws.Contains("PRTFILENAMEPREFIX"))
				{
					prt = ws.GetValue("PRTFILENAMEPREFIX").ToString().ToUpper();
				}

				return prt;
			}
		}

		/// <summary>
		/// Property to return the PRT_HISTORY_* filename prefix, if provided by workspace.
		/// </summary>
		private string _prtHistoryFilePrefix
		{
			get
			{
				string history = "";
				Sage.AOF.WorkingSet ws = new Sage.AOF.WorkingSet();
				if (ws.Contains("PRTHISTORYFILENAMEPREFIX"))
				{
					history = ws.GetValue("PRTHISTORYFILENAMEPREFIX").ToString().ToUpper();
				}


				return history;
			}
		}

		/// <summary>
		/// Property to return the PRX_TAX* filename prefix, if provided by workspace.
		/// </summary>
		private string _prxFilePrefix
		{
			get
			{
				string prx = "PRX_TAX_";
				Sage.AOF.WorkingSet ws = new Sage.AOF.WorkingSet();
				if (ws.Contains("PRXFILENAMEPREFIX"))
				{
					prx = ws.GetValue("PRXFILENAMEPREFIX").ToString().ToUpper();
				}

				return prx;
			}
		}

		/// <summary>
		/// Property to return the PRM_MASTER_* filename prefix, if provided by workspace.
		/// </summary>
		private string _prmFilePrefix
		{
			get
			{
				string prm = "PRM_MASTER_";
				Sage.AOF.WorkingSet ws = new Sage.AOF.WorkingSet();

				if (ws.Contains("PRMFILENAMEPREFIX"))
				{
					prm = ws.GetValue("PRMFILENAMEPREFIX").ToString().ToUpper();
				}

				return prm;
			}
		}

		/// <summary>
		/// Property to return the PRS_SYSTEM_* filename prefix, if provided by workspace.
		/// </summary>
		private static string _prsFilePrefix
		{
			get
			{
				string prs = "PRS_SYSTEM_";
				Sage.AOF.WorkingSet ws = new Sage.AOF.WorkingSet();
				if (ws.Contains("PRSFILENAMEPREFIX"))
				{
					prs = ws.GetValue("PRSFILENAMEPREFIX").ToString().ToUpper();
				}

				return prs;
			}
		}

		/// <summary>
		/// Property to return filename of the PRS_SYSTEM_CERTIFIED_CLASS table.
		/// </summary>
		private static string PRS_SYSTEM_CERTIFIED_CLASS
		{
			get { return _prsFilePrefix + "CERTIFIED_CLASS"; }
		}

		/// <summary>
		/// Property to return filename of the PRS_SYSTEM_W_2_FORM table.
		/// </summary>
		private static string PRS_SYSTEM_W_2_FORM
		{
			get { return _prsFilePrefix + "W_2_FORM"; }
		}

		/// <summary>
		/// Property to return filename of the PRS_SYSTEM_T4_FORM table.
		/// </summary>
		private static string PRS_SYSTEM_T4_FORMS
		{
			get { return _prsFilePrefix + "T4_FORMS"; }
		}

		/// <summary>
		/// Property to return filename of the PRS_SYSTEM_DEDUCTION table.
		/// </summary>
		private string PRS_SYSTEM_DEDUCTION
		{
			get { return _prsFilePrefix + "DEDUCTION"; }
		}

		/// <summary>
		/// Property to return filename of the PRS_SYSTEM_FRINGE table.
		/// </summary>
		private string PRS_SYSTEM_FRINGE
		{
			get { return _prsFilePrefix + "FRINGE"; }
		}

		/// <summary>
		/// Property to return filename of the PRS_SYSTEM_UNION_ITEM table.
		/// </summary>
		private string PRS_SYSTEM_UNION_ITEM
		{
			get { return _prsFilePrefix + "UNION_ITEM"; }
		}

		private string PRS_SYSTEM_PAY
		{
			get { return _prsFilePrefix + "PAY"; }
		}

		private string PRS_PAY_GROUP
		{
			get { return _prsFilePrefix + "PAY_GROUP"; }
		}

		private string PRS_PAY_RATE
		{
			get { return _prsFilePrefix + "PAY_RATE_TABLE"; }
		}

		private string PRS_PAY_RATE_SETTING
		{
			get { return _prsFilePrefix + "PAY_RATE_SETTING"; }
		}

		/// <summary>
		/// Property to return filename of the PRS_ROE_SETTINGS table.
		/// </summary>
		private string PRS_ROE_SETTINGS
		{
			get { return _prsFilePrefix + "ROE_SETTINGS"; }
		}

		/// <summary>
		/// Property to return filename of the PRS_SYSTEM_AATRIX_GROUP table.
		/// </summary>
		private string PRS_SYSTEM_AATRIX_GROUP
		{
			get { return _prsFilePrefix + "AATRIX_GROUP"; }
		}

		/// <summary>
		/// Property to return filename of the PRS_SYSTEM_AATRIX_GROUP_ITEM table.
		/// </summary>
		private string PRS_SYSTEM_AATRIX_GROUP_ITEM
		{
			get { return _prsFilePrefix + "AATRIX_GROUP_ITEM"; }
		}

		/// <summary>
		/// Property to return filename of the PRT_CURRENT_CHECK table.
		/// </summary>
		private string PRT_CURRENT_CHECK
		{
			get { return _prtFilePrefix + "CHECK"; }
		}

		/// <summary>
		/// Property to return filename of the PRT_CURRENT_CHECK_DEDUCT table.
		/// </summary>
		private string PRT_CURRENT_CHECK_DEDUCT
		{
			get { return _prtFilePrefix + "CHECK_DEDUCT"; }
		}

		/// <summary>
		/// Property to return filename of the PRT_CURRENT_CHECK_FRINGE table.
		/// </summary>
		private string PRT_CURRENT_CHECK_FRINGE
		{
			get { return _prtFilePrefix + "CHECK_FRINGE"; }
		}

		/// <summary>
		/// Property to return filename of the PRT_CURRENT_CHECK_PAY table.
		/// </summary>
		private string PRT_CURRENT_CHECK_PAY
		{
			get { return _prtFilePrefix + "CHECK_PAY"; }
		}

		/// <summary>
		/// Property to return filename of the PRT_CURRENT_CHECK_TAX table.
		/// </summary>
		private string PRT_CURRENT_CHECK_TAX
		{
			get { return _prtFilePrefix + "CHECK_TAX"; }
		}

		/// <summary>
		/// Property to return filename of the PRT_CURRENT_DAILY_DIST table.
		/// </summary>
		private string PRT_CURRENT_DAILY_DIST
		{
			get { return _prtFilePrefix + "DAILY_DIST"; }
		}

		/// <summary>
		/// Property to return filename of the PRT_CURRENT_TIME table.
		/// </summary>
		private string PRT_CURRENT_TIME
		{
			get { return _prtFilePrefix + "TIME"; }
		}

		/// <summary>
		/// Property to return filename of the PRT_HISTORY_CHECK table.
		/// </summary>
		private string PRT_HISTORY_CHECK
		{
			get
			{
				if (_prtHistoryFilePrefix == "") return "";
				else return _prtHistoryFilePrefix + "CHECK";
			}
		}

		/// <summary>
		/// Property to return filename of the PRT_HISTORY_CHECK_PAY table.
		/// </summary>
		private string PRT_HISTORY_CHECK_PAY
		{
			get
			{
				if (_prtHistoryFilePrefix == "") return "";
				else return _prtHistoryFilePrefix + "CHECK_PAY";
			}
		}

		/// <summary>
		/// Property to return filename of the PRT_HISTORY_CHECK_TAX table.
		/// </summary>
		private string PRT_HISTORY_CHECK_TAX
		{
			get
			{
				if (_prtHistoryFilePrefix == "") return "";
				else return _prtHistoryFilePrefix + "CHECK_TAX";
			}
		}

		/// <summary>
		/// Property to return filename of the PRX_TAX_TAX table.
		/// </summary>
		private string PRX_TAX_TAX
		{
			get { return _prxFilePrefix + "TAX"; }
		}

		/// <summary>
		/// Property to return filename of the PRM_MASTER_COMPANY_TAX_RATE table.
		/// </summary>
		private string PRM_MASTER_COMPANY_TAX_RATE
		{
			get { return _prmFilePrefix + "COMPANY_TAX_RATE"; }
		}

		/// <summary>
		/// Property to return filename of the PRM_MASTER_EMPLOYEE table.
		/// </summary>
		private string PRM_MASTER_EMPLOYEE
		{
			get { return _prmFilePrefix + "EMPLOYEE"; }
		}

		/// <summary>
		/// Property to return filename of the PRM_MASTER_EMPLOYEE_TAX table.
		/// </summary>
		private string PRM_MASTER_EMPLOYEE_TAX
		{
			get { return _prmFilePrefix + "EMPLOYEE_TAX"; }
		}

		/// <summary>
		/// Property to return filename of the PRM_MASTER_EMPLOYEE_STATE table.
		/// </summary>
		private string PRM_MASTER_EMPLOYEE_STATE
		{
			get { return _prmFilePrefix + "EMPLOYEE_STATE"; }
		}

		/// <summary>
		/// Property to return filename of the PRM_MASTER_EMPLOYEE_PAY table.
		/// </summary>
		private string PRM_MASTER_EMPLOYEE_PAY
		{
			get { return _prmFilePrefix + "EMPLOYEE_PAY"; }
		}

		/// <summary>
		/// Property to return filename of the PRM_MASTER_EMPLOYEE_FRINGE table.
		/// </summary>
		private string PRM_MASTER_EMPLOYEE_FRINGE
		{
			get { return _prmFilePrefix + "EMPLOYEE_FRINGE"; }
		}

		/// <summary>
		/// Property to return filename of the PRM_MASTER_EMPLOYEE_DEDUCT table.
		/// </summary>
		private string PRM_MASTER_EMPLOYEE_DEDUCT
		{
			get { return _prmFilePrefix + "EMPLOYEE_DEDUCT"; }
		}

		/// <summary>
		/// Property to return filename of the PRM_MASTER_EMPLOYEE_ACA table.
		/// </summary>
		private string PRM_MASTER_EMPLOYEE_ACA_HOURS
		{
			get { return _prmFilePrefix + "EMPLOYEE_ACA_ALLOC_HOURS"; }
		}

		/// <summary>
		/// Property to return filename of the PRM_MASTER_EMPLOYEE_ACA_DEPS table.
		/// </summary>
		private string PRM_MASTER_EMPLOYEE_ACA_DEPS
		{
			get { return _prmFilePrefix + "EMPLOYEE_ACA_DEPENDENT"; }
		}

		/// <summary>
		/// Property to return filename of the PRM_MASTER_FEDERAL_EMPLOYER_ID table.
		/// </summary>
		private string PRM_MASTER_FEDERAL_EMPLOYER_ID
		{
			get { return _prmFilePrefix + "FEDERAL_EMPLOYER_ID"; }
		}

		/// <summary>
		/// Property to return filename of the PRM_MASTER_PAYROLL_CONTROLS table.
		/// </summary>
		private string PRM_MASTER_PAYROLL_CONTROLS
		{
			get { return _prmFilePrefix + "PAYROLL_CONTROLS"; }
		}

		/// <summary>
		/// Property to return filename of the PRM_MASTER_STATE_EMPLOYER_ID table.
		/// </summary>
		private string PRM_MASTER_STATE_EMPLOYER_ID
		{
			get { return _prmFilePrefix + "STATE_EMPLOYER_ID"; }
		}
		#endregion

		#region methods

		/// <summary>
		/// Remove unselected rows from the employee table.
		/// </summary>
		internal void RemoveUnselectedRows(string selectColName)
		{
			if (_employeeTable != null && _employeeTable.Rows.Count > 0 && _employeeTable.Columns.Contains(selectColName))
			{
				//Get only the selected rows
				DataRow[] selectedRows = _employeeTable.Select("SELECT = true");
				// do stuff if not every row is selected
				if (selectedRows.GetLength(0) < _employeeTable.Rows.Count)
				{
					//Create an empty copy of the employee table
					DataTable selectedTable = _employeeTable.Clone();
					//Import the rows found into the new DataTable
					foreach (DataRow selectedRow in selectedRows)
					{
                        if (selectedRow.Field<bool>(selectColName))
                            selectedTable.ImportRow(selectedRow);
					}

					_employeeTable = selectedTable.Copy();
				}
			}
		}

		internal void RemoveUnselectedJobRows(string selectColName)
		{
			if (_jobTable != null && _jobTable.Rows.Count > 0 && _jobTable.Columns.Contains(selectColName))
			{
				//Create a copy of the _jobTable
				DataTable selectedTable = _jobTable.Copy();
				//This clears the rows of data, not the columns
				selectedTable.Clear();
				//Import the rows found into the new DataTable
				foreach (DataRow selectedRow in _jobTable.Rows)
				{
					if (selectedRow.Field<bool>(selectColName))
						selectedTable.ImportRow(selectedRow);
				}

				_jobTable = selectedTable.Copy();
			}
		}

		internal void RemoveUnselectedPayRows(string selectColName)
		{
			if (_systemPayTable != null && _systemPayTable.Rows.Count > 0 && _systemPayTable.Columns.Contains(selectColName))
			{
				//Create a copy of the _systemPayTable
				DataTable selectedTable = _systemPayTable.Copy();
				//This clears the rows of data, not the columns
				selectedTable.Clear();
				//Import the rows found into the new DataTable
				foreach (DataRow selectedRow in _systemPayTable.Rows)
				{
					if (selectedRow.Field<bool>(selectColName))
						selectedTable.ImportRow(selectedRow);
				}

				_systemPayTable = selectedTable.Copy();
			}
		}

		/// <summary>
		/// Release all DataTables.
		/// </summary>
		internal void ClearDataTables()
		{
			ClearDataTable(_employeeTable);
			ClearDataTable(_employeeStateTable);
			ClearDataTable(_employeePayTable);
			ClearDataTable(_employeeFringeTable);
			ClearDataTable(_employeeDeductionTable);
			ClearDataTable(_employeeTaxTable);
			ClearDataTable(_checkTable);
			ClearDataTable(_checkFringeTable);
			ClearDataTable(_checkDeductionTable);
			ClearDataTable(_checkTaxTable);
			ClearDataTable(_checkDailyDistTable);
			ClearDataTable(_checkPayTable);
			ClearDataTable(_checkTimeTable);
			ClearDataTable(_historyCheckTable);
			ClearDataTable(_historyCheckTaxTable);
			ClearDataTable(_historyCheckPayTable);
			ClearDataTable(_systemW2SetupTable);
			ClearDataTable(_systemT4SetupTable);
			ClearDataTable(_jobTable);
			ClearDataTable(_systemPayTable);
			ClearDataTable(_stateAndLocalTaxTable);
			ClearDataTable(_aatrixGroupTable);
			ClearDataTable(_aatrixGroupItemTable);
			ClearDataTable(_aatrixTaxTypeTable);
			ClearDataTable(_prmStateEmployerIdTable);
		}

		/// <summary>
		/// Clears DataTables.
		/// </summary>
		/// <param name="table">DataTable to clear.</param>
		private void ClearDataTable(DataTable table)
		{
			if (table != null)
			{
				table.Clear();
			}
		}

		#endregion
	}

}
