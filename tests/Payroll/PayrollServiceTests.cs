/*
 * Runs payroll entity commands against a fresh data folder and checks what they write and read
 * back. The tests cover file creation, employee data saved in one go, per-column refusals raised
 * as RowColumnException, time worked feeding SUI tax hours, lookup lists, where settings are kept
 * before and after the PRS file exists, and the Canadian EFT settings. Each test gets its own
 * folder because the field initializer calls TestFolders.NewFolder and xUnit builds a new instance
 * for every test.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using Sage.Business.AOF;
using Sage.Business.CRE.ElectronicFundsTransfer;
using Sage.Business.CRE.Payroll;
using Sage.Data.AOF;
using Sage.Data.CRE;
using Xunit;

namespace Enterprise.Tests.Payroll
{
    public class PayrollServiceTests
    {
        private readonly string _folder = TestFolders.NewFolder();
        private readonly EntityService _service;

        /// <summary>
        /// The session and the EntityService both point at the same folder, so the data written by
        /// commands and by TestData share one place.
        /// </summary>
        public PayrollServiceTests()
        {
            CRESessionFactory.SetCRESession(new CRESession(_folder, "user", ""));
            _service = new EntityService(new CREPervasiveConnectionInfo(_folder));
        }

        /// <summary>
        /// Prefixes the command with PR_Entity_Commands and asks for one result. A null resultKey
        /// falls back to PRData for both the request and the lookup, which is how commands run only
        /// for their effect are called.
        /// </summary>
        private object Run(string command, string resultKey, params object[] parameters)
        {
            return _service.ExecuteAndReturn("PR_Entity_Commands:" + command, TestData.Pairs(parameters), new[] { resultKey ?? "PRData" })[resultKey ?? "PRData"];
        }

        private DataTable Table(string command, string table, params object[] parameters)
        {
            return ((DataSet)Run(command, "PRData", parameters)).Tables[table];
        }

        private void Insert(string table, params object[] columnsAndValues)
        {
            Write(table, QueryType.Insert, columnsAndValues);
        }

        private void Write(string table, QueryType queryType, params object[] columnsAndValues)
        {
            TestData.Write(_folder, table, queryType, columnsAndValues);
        }

        /// <summary>
        /// Creates the PRM and PRS files, then one pay ID REG, one deduction ID 401K and one fringe
        /// ID HLTH that the employee tests refer to. The deduction test depends on 401K having
        /// MDCALC 2.
        /// </summary>
        private void CreateFilesAndIDs()
        {
            Run("CreatePRM", null);
            Run("CreatePRS", null);
            Insert("PRS_SYSTEM_PAY", "PPAYID", "REG", "PTYPE", (short)1, "PCALC", (short)1);
            Insert("PRS_SYSTEM_DEDUCTION", "MDDEDID", "401K", "MDCALC", (short)2, "MDTYPE", (short)0);
            Insert("PRS_SYSTEM_FRINGE", "FFRGID", "HLTH", "FCALC", (short)3);
        }

        [Fact]
        public void CreatePRMAndPRSMakeTheFilesWhoseBlankGLAccountsCountAsMissing()
        {
            // The system PRS file must not exist in a new folder, which also shows that the folder
            // starts empty.
            Assert.Equal(false, _service.ExecuteAndReturn("DataFolderConfigurationService:FileExists", new Hashtable { { "@filename", "system" }, { "@extension", "PRS" } }, "FileExists")["FileExists"]);
            Run("CreatePRM", null);
            Run("CreatePRS", null);
            Assert.Equal(true, _service.ExecuteAndReturn("DataFolderConfigurationService:FileExists", new Hashtable { { "@filename", "system" }, { "@extension", "PRS" } }, "FileExists")["FileExists"]);
            Assert.Single(Table("GetPRControls", "PRControls").Rows);
            // With both files just created, one required field counts as missing; the settings
            // test brings this count to zero by filling in the GL accounts.
            Assert.Equal(1, Run("MissingRequiredFields", "MissingRequiredFieldsCount"));
            Assert.Equal(false, Run("ApplyPRSOverridesIfBLInstalled", "ApplicationInstalled"));
            // The command takes a TS_CONTROL_FILE row with APPABBR BL to mean the application is
            // installed.
            Insert("TS_CONTROL_FILE", "APPABBR", "BL");
            Assert.Equal(true, Run("ApplyPRSOverridesIfBLInstalled", "ApplicationInstalled"));
        }

        [Fact]
        public void UpdateAllEmployeeDataWritesTwoEmployeesThatGetAllEmployeeDataReadsBack()
        {
            CreateFilesAndIDs();
            DataSet data = (DataSet)Run("GetAllEmployeeData", "PRData");
            foreach (string id in new[] { "E1", "E2" })
            {
                // Each employee gets one row in every child table, keyed by that table's own
                // employee ID column.
                TestData.Add(data.Tables["PREmployee"], "EMPID", id, "LASTNAME", "Smith", "FIRSTNAME", "Ann " + id, "ESSN", 123456789u, "EFSTAT", "S", "EPGID", "W", "EWORK2", "CA");
                TestData.Add(data.Tables["PREmployeePays"], "EPEMPID", id, "EPPAYID", "REG", "EPAMT", 25.5);
                TestData.Add(data.Tables["PREmployeeDeductions"], "EDEMPID", id, "EDDEDID", "401K", "EDAMT", 5.0);
                TestData.Add(data.Tables["PREmployeeFringes"], "EFEMPID", id, "EFFRGID", "HLTH", "EFAMT", 100.0);
                TestData.Add(data.Tables["PREmployeeStates"], "EMPID2", id, "E2WORK2", "CA");
            }
            // All five employee tables are written in one UpdateAllEmployeeData call; the taxes
            // are written separately through UpdateEmployeeTax.
            Run("UpdateAllEmployeeData", null, "PRData", data);
            DataSet taxes = (DataSet)Run("GetAllEmployeeTax", "PRData");
            TestData.Add(taxes.Tables["PREmployeeTax"], "ETEMPID", "E1", "ETLEV", (short)1, "ETTXID", "FWH");
            TestData.Add(taxes.Tables["PREmployeeTax"], "ETEMPID", "E2", "ETLEV", (short)2, "ETTXID", "CASWH");
            Run("UpdateEmployeeTax", null, "PRData", taxes);

            DataSet read = (DataSet)Run("GetAllEmployeeData", "PRData");
            // Select(null, "EMPID") sorts by EMPID so the order is fixed. ENAME is built as the
            // last name, a semicolon and a space, then the first name: Smith and Ann E1 give
            // Smith; Ann E1.
            Assert.Equal(new object[] { "Smith; Ann E1", "Smith; Ann E2" }, read.Tables["PREmployee"].Select(null, "EMPID").Select(r => r["ENAME"]));
            // EPPTYPE is never set on the pay row; the 1 comes from the PTYPE of the REG pay ID
            // inserted in CreateFilesAndIDs.
            Assert.Equal((short)1, read.Tables["PREmployeePays"].Select("EPEMPID = 'E2'").Single()["EPPTYPE"]);
            Assert.Equal(2, read.Tables["PREmployeeDeductions"].Rows.Count);
            Assert.Equal(100.0, read.Tables["PREmployeeFringes"].Select("EFEMPID = 'E1'").Single()["EFAMT"]);
            Assert.Equal(2, read.Tables["PREmployeeStates"].Rows.Count);
            Assert.Equal("CASWH", Table("GetAllEmployeeTax", "PREmployeeTax").Select("ETEMPID = 'E2'").Single()["ETTXID"]);
        }

        [Fact]
        public void UpdateAllEmployeeDataWritesNothingWhenOnePartIsRefused()
        {
            // Only PRM is created here, with no pay, deduction or fringe IDs.
            Run("CreatePRM", null);
            DataSet data = ((DataSet)Run("GetAllEmployeeData", "PRData")).Copy();
            data.Tables["PREmployee"].Rows.Add(data.Tables["PREmployee"].NewRow().ItemArray);
            data.Tables["PREmployee"].Rows[0]["EMPID"] = "E1";
            data.Tables["PREmployee"].Rows[0]["LASTNAME"] = "Smith";
            // The state row gets its employee ID but no E2WORK2, which is the column the update
            // refuses.
            data.Tables["PREmployeeStates"].Rows.Add(data.Tables["PREmployeeStates"].NewRow());
            data.Tables["PREmployeeStates"].Rows[0]["EMPID2"] = "E1";
            Assert.Equal("E2WORK2", Assert.Throws<RowColumnException>(() => Run("UpdateAllEmployeeData", null, "PRData", data)).ColumnName);
            // The employee row was valid on its own, so an empty table shows that the refused
            // state row stopped the whole write.
            Assert.Empty(Table("GetAllPREmployees", "PREmployee").Rows);
        }

        [Fact]
        public void TimeWorkedOnAStateReachesItsSUITaxAndIsWrittenInOneGo()
        {
            Run("CreatePRM", null);
            Insert("PRM_MASTER_EMPLOYEE", "EMPID", "E1", "ENAME", "Smith; Ann");
            Insert("PRM_MASTER_EMPLOYEE_STATE", "EMPID2", "E1", "E2WORK2", "CA");
            Insert("PRM_MASTER_EMPLOYEE_TAX", "ETEMPID", "E1", "ETLEV", (short)2, "ETTXID", "CASUI_E");
            DataSet data = (DataSet)Run("PRGetEmployeeStatesAndTaxesForEnteringTimeWorked", "PRData");
            DataRow state = data.Tables["PREmployeeStates"].Rows[0];
            state["E2QREGH"] = 40.0;
            state["E2QOTH"] = 5.0;
            // An out-of-range hours value is refused as soon as it is assigned to the row, before
            // any update runs.
            Assert.Throws<RowColumnException>(() => state["E2QOTH"] = 99960.0);
            state["E2QOTH"] = DBNull.Value;
            // With overtime cleared, the CASUI_E tax row's SUI hours follow the regular hours
            // alone: 40 plus nothing gives 40.
            Assert.Equal(40.0, data.Tables["PREmployeeTax"].Rows[0]["ETQSUIH"]);
            state["E2QOTH"] = 5.0;
            Assert.Equal("Smith; Ann", state["ENAME"]);
            // The change log reports one changed total for the single employee state.
            Assert.EndsWith("time worked totals: 1 changed", (string)_service.ExecuteAndReturn("PR_Entity_Commands:PRUpdateEmployeeStatesAndTaxesForEnteringTimeWorked", new Hashtable { { "PRData", data } }, "TimeWorkedChangeLog")["TimeWorkedChangeLog"]);
            // Read back from the file, the SUI hours are 40 regular plus 5 overtime, giving 45.
            Assert.Equal(45.0, Table("GetAllEmployeeTax", "PREmployeeTax").Rows[0]["ETQSUIH"]);
        }

        [Fact]
        public void ADeductionAmountThatBreaksItsCalculationMethodIsRefused()
        {
            CreateFilesAndIDs();
            DataTable deductions = Table("GetEmptyEmployeeDeductionsTable", "PREmployeeDeductions");
            DataRow row = deductions.NewRow();
            row["EDEMPID"] = "E1";
            row["EDDEDID"] = "401K";
            // The amount is checked as it is assigned: 5.125 has three decimal places, and 401K
            // was set up with MDCALC 2 in CreateFilesAndIDs.
            RowColumnException refused = Assert.Throws<RowColumnException>(() => row["EDAMT"] = 5.125);
            Assert.Equal("EDAMT", refused.ColumnName);
            Assert.Equal("A percent of gross amount can have at most two decimal places.", refused.Message);
            // A row without EDDEDID is refused with this message, here for an amount of 1.0.
            Assert.Equal("Enter the deduction ID first.", Assert.Throws<RowColumnException>(() => deductions.NewRow()["EDAMT"] = 1.0).Message);
            // EDBNKI is also checked on assignment: this value is refused and the next one is
            // accepted.
            Assert.Throws<RowColumnException>(() => row["EDBNKI"] = 123456789u);
            row["EDBNKI"] = 11000015u;
        }

        [Fact]
        public void ACanadianEmployeesSocialInsuranceNumberIsChecked()
        {
            System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            // The check runs under Canadian English, and the finally block restores the previous
            // culture so later tests on this thread are unaffected.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-CA");
            try
            {
                DataRow employee = Table("GetAllPREmployees", "PREmployee").NewRow();
                // The two numbers differ only in their last digit; the first is refused as not
                // valid and the second is accepted.
                Assert.Contains("not valid", Assert.Throws<RowColumnException>(() => employee["ESIN"] = "046454287").Message);
                employee["ESIN"] = "046454286";
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void TheLookupsListWhatTheFolderHolds()
        {
            // In a fresh folder this is false; it becomes true once the PRX tables below get rows.
            Assert.False(new PRTaxFilesStatusAgent().PRXExists);
            CreateFilesAndIDs();
            Insert("PRS_SYSTEM_PAY_GROUP", "GROUP", "W", "GNAME", "Weekly");
            Insert("PRX_TAX_STATUS", "TSID", "CASWH", "TSSTAT", "M", "TSDESC", "Married");
            Insert("PRX_TAX_STATE_TAX_GROUP", "TGST", "CA");
            Insert("PRX_TAX_LOCAL_TAX_GROUP", "TGCITY", "LA");
            Insert("PRS_SYSTEM_COST_CODE_WORKERS_COMP", "PWGRP", "G1");
            Assert.Equal("REG", Table("PRPayID_GetListCommand", "PRPayIDs").Rows[0]["PPAYID"]);
            Assert.Equal("401K", ((DataTable)Run("PRDeductionID_GetListCommand", "PRDeductionIDs")).Rows[0]["MDDEDID"]);
            Assert.Equal("HLTH", ((DataTable)Run("PRFringeID_GetListCommand", "PRFringeIDs")).Rows[0]["FFRGID"]);
            Assert.Equal("Weekly", Table("PRPayGroup_GetListCommand", "PRPayGroups").Rows[0]["GNAME"]);
            // The tax status list is filtered by @TSID, here set to the CASWH status inserted
            // above.
            Assert.Equal("M", ((DataTable)Run("GetPRTaxStatusList", "PRTaxStatus", "@TSID", "CASWH")).Rows[0]["TSSTAT"]);
            Assert.Equal("CA", ((DataTable)Run("GetPRStateTaxGroupList", "PRStateTaxGroup")).Rows[0]["TGST"]);
            Assert.Equal("LA", ((DataTable)Run("GetPRLocalTaxGroupList", "PRLocalTaxGroup")).Rows[0]["TGCITY"]);
            Assert.Equal("G1", ((DataTable)Run("GetPRCostCodeWorkersCompGroupList", "PRCostCodeWorkersCompGroup", "@tableName", "PRS_SYSTEM_COST_CODE_WORKERS_COMP")).Rows[0]["PWGRP"]);
            Assert.True(new PRTaxFilesStatusAgent().PRXExists);
        }

        [Fact]
        public void SettingsAreKeptInTheConfigurationUntilTheFileExistsThenInTheFile()
        {
            // With no PRS file yet, the periods come from defaults: the current month and December
            // 31 of the current year.
            DataRow periods = Table("GetPRAccountingPeriods", "PRAccountingPeriods").Rows[0];
            Assert.Equal((ushort)DateTime.Now.Month, periods["CCURMTH"]);
            Assert.Equal(new DateTime(DateTime.Now.Year, 12, 31), periods["CURYR"]);
            DataSet data = (DataSet)Run("GetPRGLAccounts", "PRData");
            data.Tables["PRGLAccounts"].Rows[0]["HEARN"] = "5000";
            Run("UpdatePRGLAccounts", null, "PRData", data);
            // Before PRS exists, the account written here is kept in the configuration and read
            // back from there.
            Assert.Equal("5000", Table("GetPRGLAccounts", "PRGLAccounts").Rows[0]["HEARN"]);

            Run("CreatePRS", null);
            data = (DataSet)Run("GetPRGLAccounts", "PRData");
            DataRow accounts = data.Tables["PRGLAccounts"].Rows[0];
            // Once PRS exists, the accounts come from the file, where they are blank, so the 5000
            // set earlier is no longer read.
            Assert.Equal("", accounts["HEARN"]);
            accounts["HEARN"] = "5100";
            accounts["HDED"] = "2100";
            accounts["HFRINGE"] = "5200";
            accounts["HACRUL"] = "2200";
            Run("UpdatePRGLAccounts", null, "PRData", data);
            // Filling in these four accounts brings the missing count from 1 down to 0.
            Assert.Equal(0, Run("MissingRequiredFields", "MissingRequiredFieldsCount"));
            Assert.Equal("5100", Table("GetPRGLEntrySettings", "PRGLEntrySettings").Rows[0]["HEARN"]);
        }

        [Fact]
        public void CanadianEFTSettingsReadBackThePayrollControls()
        {
            Run("CreatePRM", null);
            // The company name comes from the TS_CONTROL_FILE row for PR, not from the payroll
            // controls.
            Insert("TS_CONTROL_FILE", "APPABBR", "PR", "COMPANYNAME", "Maple Ltd");
            // The EFT columns use the names that PREFTSettingsDataMapper maps. EFTDEST is written
            // as a uint because the mapper unboxes it straight to UInt32.
            Write("PRM_MASTER_PAYROLL_CONTROLS", QueryType.Update, "EFTORIG", "ORIG000123", "EFTDEST", 86900u, "EFTSACCT", "0012345678901", "EFTTRACE", true);

            ICanadianEFT eft = new PRCanadianEFT().GetCanadianEFTPtr();
            Assert.True(eft.Settings.Load());
            Assert.Equal("direct deposit", eft.ElectronicFilePathText);
            Assert.Equal("Maple Ltd", eft.Settings.CompanyName);
            Assert.Equal("ORIG000123", eft.Settings.OriginatorsID);
            Assert.Equal(86900u, eft.Settings.DestinationDataCentre);
            Assert.Equal("0012345678901", eft.Settings.SettlementAccountNumber);
            Assert.True(eft.Settings.IncludeItemTrace);
            // DefaultTransactionType is never written in this test, so 200 is the value Load gives
            // without it being stored.
            Assert.Equal((ushort)200, eft.Settings.DefaultTransactionType);
        }
    }
}
