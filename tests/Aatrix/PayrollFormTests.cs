/*
 * Builds the payroll company shared by the Aatrix tests, and tests the federal, state, W-2,
 * new-hire, ACA, HR and blank forms against it. MakeCompany points Setup at the stub forms build
 * and creates a new folder with its session. It then fills in the employer, company, payroll
 * controls, three taxes, a W-2 setup with one box computed by formula, and three employees. Each
 * employee gets yearly tax totals and one check in each of the first three months. MakeCompany
 * returns the per-FEIN output folder where the AUF is written. Add inserts into the current
 * session's folder, so it works only after MakeCompany has set the session. Other test classes
 * import both members through using static.
 */
using System;
using System.IO;
using System.Linq;
using PRUtility;
using Sage.Data.CRE;
using Sage.STO.AatrixIntegration;
using Sage.STO.AatrixQueryManager;
using Xunit;

namespace Enterprise.Tests.Aatrix
{
    /// <summary>
    /// A company with a FEIN, three California employees and a first quarter of checks, and the AUF that 020's generator writes for it.
    /// </summary>
    public class PayrollFormTests
    {
        private readonly string _auf;

        public PayrollFormTests()
        {
            _auf = Path.Combine(MakeCompany("12-3456789"), "PR.auf");
        }

        internal static string MakeCompany(string fein)
        {
            // The stub path is resolved relative to the test assembly's base directory.
            Setup.pathToAatrixApp = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../stubs/AatrixForms/bin/Release"));
            string folder = TestFolders.NewFolder();
            // The session must be set before any Add, because Add takes its folder from the
            // session.
            CRESessionFactory.SetCRESession(new CRESession(folder, "anna", ""));
            Add("PRM_MASTER_FEDERAL_EMPLOYER_ID", "TGFEID1", fein);
            Add("CTL_TS_COMPANY_INFORMATION", "CMPNAME", "Acme Builders", "ADDR1", "1 Main St", "CMPCITY", "Fresno", "CMPSTAT", "CA", "CMPZIP", "93650");
            Add("PRM_MASTER_PAYROLL_CONTROLS", "CURYR", new DateTime(2026, 1, 1), "DDEFCOD", (short)2, "DSAFHBR", (short)2, "DDEFCST", 100.0);
            Add("PRX_TAX_TAX", "TXID", "FWH", "TXLEV", (short)1);
            Add("PRX_TAX_TAX", "TXID", "CASWH", "TXLEV", (short)2, "TXSTCDE", "CA");
            Add("PRX_TAX_TAX", "TXID", "CASUI_E", "TXLEV", (short)2, "TXSTCDE", "CA", "TXPCT", 3.4);
            string[] names = { "Adams;Ann", "Baker;Bob", "Clark;Cy" };
            Add("PRS_SYSTEM_W_2_FORM", "WID", "W2", "WDESC", "W-2", "WEMPMIN", 5000.0, "WBX2T", "F", "WBX2F", "FWHW2");
            // The formula behind W-2 box 2 evaluates 800 + 75.5 = 875.5, which the W-2 test
            // expects as "875.50".
            Add("PRX_TAX_FORMULA", "FMID", "FWHW2", "FMTEXT", "800 + 75.5");
            for (int e = 0; e < 3; e++)
            {
                string id = "E" + (e + 1);
                // Each check's gross is 1000 × (e + 1): 1000, 2000 and 3000. Yearly gross is three
                // times that, and SSNs step up from 111223330.
                double gross = 1000 * (e + 1);
                Add("PRM_MASTER_EMPLOYEE", "EMPID", id, "ENAME", names[e], "ESSN", (uint)(111223330 + e), "EADDR1", e + 10 + " Oak Ave", "ECITY", "Fresno",
                    "ESTATE", "CA", "EZIP", "93650", "EWORK2", "CA", "ERES2", "CA", "EHIRE", new DateTime(e == 0 ? 2025 : 2026, 2, 1 + e), "EYGROSS", 3 * gross, "EYNET", 2.4 * gross, "EACAXMP", (short)1);
                foreach (var tax in new[] { Tuple.Create("FWH", (short)1, 0.1), Tuple.Create("CASWH", (short)2, 0.05), Tuple.Create("CASUI_E", (short)2, 0.034) })
                {
                    Add("PRM_MASTER_EMPLOYEE_TAX", "ETEMPID", id, "ETTXID", tax.Item1, "ETLEV", tax.Item2, "ETYSUBJ", 3 * gross, "ETYTXBL", 3 * gross, "ETYTAX", 3 * gross * tax.Item3);
                }
                for (int month = 1; month <= 3; month++)
                {
                    // One check on day 28 of each of the first three months. Each check gets three
                    // tax rows with amount gross × rate; for example, the third employee's CASWH
                    // is 3000 × 0.05 = 150.
                    DateTime date = new DateTime(2026, month, 28);
                    Add("PRT_CURRENT_CHECK", "CKEMPID", id, "CKDATE", date, "CKPEDT", date, "CKCSEQ", (short)1, "CKPERS", (byte)12, "CKREGH", 160.0, "CKGROSS", gross, "CKNET", 0.8 * gross, "CKDAYS", (short)20);
                    foreach (var tax in new[] { Tuple.Create("FWH", (short)1, 0.1), Tuple.Create("CASWH", (short)2, 0.05), Tuple.Create("CASUI_E", (short)2, 0.034) })
                    {
                        Add("PRT_CURRENT_CHECK_TAX", "CTEMPID", id, "CTPEDT", date, "CTCSEQ", (short)1, "CTTXID", tax.Item1, "CTLEV", tax.Item2, "CTSUBJ", gross, "CTTXBL", gross, "CTAMT", gross * tax.Item3, "CTRESST", "CA");
                    }
                }
            }
            // The returned directory depends on the FEIN, and tests combine it with "PR.auf".
            return Setup.GetOutputFileGUIDFedIDDirectory("PR", "PR", fein, false, false);
        }

        [Fact]
        public void AcaFormHoldsTheEmployeesCoverageAndDependents()
        {
            // The ACA row has fixed columns, followed by ACCOV01..ACCOV12 and ACSH01..ACSH12
            // pairs, each set to 1 for all twelve months.
            Add("PRM_MASTER_EMPLOYEE_ACA_ALLOC_HOURS", new object[] { "ACEMPID", "E2", "ACPRYR", "2026", "ACSLFIN", true, "ACCST01", 95.5 }
                .Concat(Enumerable.Range(1, 12).SelectMany(m => new object[] { "ACCOV" + m.ToString("00"), (short)1, "ACSH" + m.ToString("00"), (short)1 })).ToArray());
            Add("PRM_MASTER_EMPLOYEE_ACA_DEPENDENT", "DPEMPID", "E2", "DPPRYR", "2026", "DPSEQ", (short)1, "DPNAME", "Baker;Beth", "DPSSN", 222334444u, "DPCOV01", true);
            new PRAatrixFileGenerator(Setup.DataFolderPath, _auf, "01/01/2026", "12/31/2026", 2026, 0, 0, "", AatrixMode.Federal).RunAffordableCareActReport(QueryManager());

            Assert.Equal("X", Records("ALE").Single()[3]);
            Assert.Equal("1A", Records("ECV").Single()[2]);
            // The ECI records list the employee's first name, then the dependent's.
            Assert.Equal(new[] { "Bob", "Beth" }, Records("ECI").Select(r => r[3]));
        }

        internal static void Add(string table, params object[] nameValues)
        {
            // The values alternate column name and value and are passed on unchanged.
            TestData.Insert(CRESessionFactory.GetCRESession().CompanyDataFolder, table, nameValues);
        }

        private PRQueryManager QueryManager()
        {
            PRQueryManager qm = new PRQueryManager();
            qm.BuildEmployeeTable();
            return qm;
        }

        private string[][] Records(string type)
        {
            return File.ReadAllLines(_auf).Select(l => l.Split('\t')).Where(r => r[0] == type).ToArray();
        }

        [Fact]
        public void StateQuarterlyFormHoldsEachEmployeesWagesAndStateTaxes()
        {
            // Clark's id holds a quote: his record and checks are found all the same.
            foreach (string[] idColumn in new[] { new[] { "PRM_MASTER_EMPLOYEE", "EMPID" }, new[] { "PRM_MASTER_EMPLOYEE_TAX", "ETEMPID" }, new[] { "PRT_CURRENT_CHECK", "CKEMPID" }, new[] { "PRT_CURRENT_CHECK_TAX", "CTEMPID" } })
            {
                // The doubled quote is SQL escaping for an id holding one quote. All four tables
                // are updated, so the employee, tax and check rows still link by id.
                TestData.Scalar(CRESessionFactory.GetCRESession().CompanyDataFolder, "UPDATE " + idColumn[0] + " SET " + idColumn[1] + " = 'E''3' WHERE " + idColumn[1] + " = 'E3'");
            }
            new PRAatrixFileGenerator(Setup.DataFolderPath, _auf, "01/01/2026", "03/31/2026", 2026, 1, 0, "", AatrixMode.State).RunPayrollReport("CA", QueryManager(), "CA_DE9_FORM");

            Assert.Equal("Acme Builders", Records("CMP").Single()[1]);
            Assert.Equal(new[] { "Adams", "Baker", "Clark" }, Records("EMP").Select(r => r[6]));
            string[][] gen = Records("GEN");
            Assert.Equal(9, gen.Length);
            // The last GEN record's field 3 is 3000.00, the third employee's check gross.
            Assert.Equal("3000.00", gen.Last()[3]);
            // The last ESI record of type 1004 is the third employee's final check: 3000 subject
            // and taxable, with tax 3000 × 0.05 = 150.
            string[] swh = Records("ESI").Last(r => r[3] == "1004");
            Assert.Equal(new[] { "CA", "03/28/2026", "1004", "", "3000.00", "3000.00", "", "150.00" }, swh.Skip(1).Take(8));
            // Field 9 of the type 1047 CSI record carries the tax's TXPCT value, 3.4.
            Assert.Equal("3.4", Records("CSI").Single(r => r[3] == "1047")[9]);
        }

        [Fact]
        public void W2HoldsTheYearsFederalWagesOfEmployeesOverTheMinimumAndBoxesSetUpByFormula()
        {
            PRQueryManager qm = new PRQueryManager();
            qm.BuildW2EmployeeTables("W2", true);
            new PRAatrixFileGenerator(Setup.DataFolderPath, _auf, "01/01/2026", "12/31/2026", 2026, 0, 0, "", AatrixMode.Federal).RunW2Report(true, "W2", qm, "W2_FORM");

            // The W-2 minimum is 5000, so the first employee, with a yearly gross of 3000, is left
            // out.
            Assert.Equal(new[] { "Baker", "Clark" }, Records("EMP").Select(r => r[6]));
            // Fields 14 and 15 of the last GEN record hold the third employee's yearly gross of
            // 9000 and the box 2 formula result, 875.50.
            Assert.Equal(new[] { "9000.00", "875.50" }, Records("GEN").Last().Skip(14).Take(2));
            Assert.Equal(new[] { "CA", "03/31/2026", "1004", "", "3000.00", "3000.00", "", "150.00" }, Records("ESI").Last(r => r[2] == "03/31/2026" && r[3] == "1004").Skip(1).Take(8));
        }

        [Fact]
        public void NewHireFormHoldsTheStatesEmployeesHiredInThePeriodToItsLastDay()
        {
            PRQueryManager qm = new PRQueryManager();
            // Only the two employees hired inside the period are built. Field 23 of the first EMP
            // record holds that employee's hire date.
            qm.BuildNewHireEmployeeTables("CA", "01/01/2026", "02/03/2026");
            new PRAatrixFileGenerator(Setup.DataFolderPath, _auf, "01/01/2026", "02/03/2026", 2026, 1, 0, "", AatrixMode.State).RunNewHireReport("CA", qm);

            Assert.Equal(new[] { "Baker", "Clark" }, Records("EMP").Select(r => r[6]));
            Assert.Equal("02/02/2026", Records("EMP")[0][23]);
        }

        [Fact]
        public void HRFormsHoldEveryEmployee()
        {
            new PRAatrixFileGenerator(Setup.DataFolderPath, _auf, "01/01/2026", "12/31/2026", 2026, 0, 0, "", AatrixMode.HRForms).CreateHRFormsFile(QueryManager());

            // Field 4 of each EMP record holds the first name, the part of ENAME after the
            // semicolon.
            Assert.Equal(new[] { "Ann", "Bob", "Cy" }, Records("EMP").Select(r => r[4]));
            Assert.Equal("Acme Builders", Records("CMP").Single()[1]);
        }

        [Fact]
        public void BlankFormHoldsOnlyTheCompany()
        {
            new PRAatrixFileGenerator(Setup.DataFolderPath, _auf, "01/01/2026", "12/31/2026", 2026, 0, 0, "", AatrixMode.Federal).RunBlankForm(new PRQueryManager());

            Assert.Equal(new[] { "VER", "DAT", "CMP" }, File.ReadAllLines(_auf).Select(l => l.Split('\t')[0]));
            // Field 20 of the CMP record is the FEIN passed to MakeCompany.
            Assert.Equal("12-3456789", Records("CMP").Single()[20]);
        }
    }
}
