/*
 * Extends the company built by PayrollFormTests.MakeCompany with one terminated employee. The
 * constructor adds yearly tax totals, a pay group, T4 and ROE settings, four weekly checks with EI
 * tax, and one vacation pay line on the last check. Each test runs one generator report into the
 * AUF file. Records reads the file back, splits each line on tabs, and keeps lines whose first
 * field is the requested record type. The ROE tests also check the date written back to the
 * employee and drive the forms selector dialog with a timer.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PRUtility;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;
using Sage.STO.AatrixIntegration;
using Sage.STO.AatrixQueryManager;
using Xunit;
using static Enterprise.Tests.Aatrix.PayrollFormTests;

namespace Enterprise.Tests.Aatrix
{
    /// <summary>
    /// The company of <see cref="PayrollFormTests"/> with an Ontario employee paid in 2026 and let go on 05/15/2026.
    /// </summary>
    public class CanadaFormTests
    {
        private readonly string _auf;

        public CanadaFormTests()
        {
            // The AUF path lives in the output folder MakeCompany returns for this federal id.
            _auf = Path.Combine(MakeCompany("12-3456789"), "PR.auf");
            Add("PRM_MASTER_EMPLOYEE", "EMPID", "C1", "ENAME", "Roy;Dan", "ESIN", "046454286", "EWORK2", "ON", "EHIRE", new DateTime(2025, 3, 3), "ETERM", new DateTime(2026, 5, 15),
                "ETRMRES", (short)1, "EOCCUP", "Carpenter", "EPGID", "W");
            Add("PRM_MASTER_EMPLOYEE_STATE", "EMPID2", "C1", "E2WORK2", "ON", "E2YGRS", 8000.0, "E2CYTAX", 476.0, "E2EYTAX", 131.2);
            Add("PRS_SYSTEM_PAY_GROUP", "GROUP", "W", "GFREQ", (short)1);
            Add("PRS_SYSTEM_T4_FORMS", "TID", "T4", "TDESC", "T4", "TEMPMIN", 50000u, "TBX14T", "D", "TBX16T", "D", "TBX18T", "D");
            Add("PRS_SYSTEM_ROE_SETTINGS", "ROEVAC", "VAC", "ROEVTYP", (short)2, "ROELANG", (short)1);
            // Writes one yearly tax row per tax, with 8000 subject and taxable and a tax of 8000 ×
            // rate. For example, EI is 8000 × 0.0164 = 131.2.
            foreach (var tax in new[] { Tuple.Create("CPP", 0.0595), Tuple.Create("EI", 0.0164), Tuple.Create("FIT", 0.15) })
            {
                Add("PRM_MASTER_EMPLOYEE_TAX", "ETEMPID", "C1", "ETTXID", tax.Item1, "ETLEV", (short)1, "ETYSUBJ", 8000.0, "ETYTXBL", 8000.0, "ETYTAX", 8000 * tax.Item2);
            }
            // Goes back seven days per step from the termination day. Four checks of 40 EI hours
            // and 2000 gross give the 160 hours and 8000 earnings the ROE test expects.
            for (int week = 0; week < 4; week++)
            {
                DateTime date = new DateTime(2026, 5, 15).AddDays(-7 * week);
                Add("PRT_CURRENT_CHECK", "CKEMPID", "C1", "CKDATE", date, "CKPEDT", date, "CKCSEQ", (short)1, "CKSTAT", (short)1, "CKEIHRS", 40.0, "CKREGH", 40.0, "CKGROSS", 2000.0, "CKNET", 1500.0);
                Add("PRT_CURRENT_CHECK_TAX", "CTEMPID", "C1", "CTPEDT", date, "CTCSEQ", (short)1, "CTTXID", "EI", "CTLEV", (short)1, "CTSUBJ", 2000.0, "CTTXBL", 2000.0, "CTAMT", 32.8);
            }
            Add("PRT_CURRENT_CHECK_PAY", "CPEMPID", "C1", "CPPEDT", new DateTime(2026, 5, 15), "CPCSEQ", (short)1, "CPPAYID", "VAC", "CPAMT", 400.0);
        }

        private string[][] Records(string type)
        {
            // Reads the whole file on every call, so it always sees the generator's latest output.
            return File.ReadAllLines(_auf).Select(l => l.Split('\t')).Where(r => r[0] == type).ToArray();
        }

        [Fact]
        public void T4HoldsTheEmployeesOverTheMinimumWithTheirEarningsAndDeductions()
        {
            PRQueryManager qm = new PRQueryManager();
            // The T4 employee tables are built and the selected row set before the generator runs.
            qm.BuildT4EmployeeTables("T4", true);
            qm.BuildSelectedT4Row("T4");
            new PRAatrixFileGenerator(Setup.DataFolderPath, _auf, "01/01/2026", "12/31/2026", 2026, 0, 0, "", AatrixMode.Canada).RunT4Report(true, "T4", qm);

            Assert.Equal("Roy", Records("EMP").Single()[6]);
            // Field 5 of the provincial ESI records carries the employee state row's gross, CPP
            // and EI values: 8000, 476 and 131.2, formatted to two decimals.
            Assert.Equal(new[] { "8000.00", "476.00", "131.20" }, Records("ESI").Where(r => r[1] == "ON").Select(r => r[5]));
        }

        [Fact]
        public void RoeOfALeavingEmployeeHoldsHisInsurableEarningsAndWritesItsDateBack()
        {
            // Both file names are stored in session scope before the query manager is created.
            new Sage.AOF.WorkingSet().SetValue("PRSFILENAME", "PR", Sage.AOF.WorkingSetScope.Session);
            new Sage.AOF.WorkingSet().SetValue("PRMFILENAME", "PR", Sage.AOF.WorkingSetScope.Session);
            PRQueryManager qm = new PRQueryManager();
            qm.BuildEmployeeTable();
            // Keeps only the test employee. AcceptChanges removes the deleted rows from the table,
            // so the generator never sees them.
            qm.EmployeeTable.Select("EMPID <> 'C1'").ToList().ForEach(r => r.Delete());
            qm.EmployeeTable.AcceptChanges();
            new PRAatrixFileGenerator(Setup.DataFolderPath, _auf, "05/22/2026", "05/22/2026", 2026, 0, 0, "", AatrixMode.Canada).RunROEReport(qm);

            string[] roe = Records("ROE").Single();
            // Fields 4 to 8 hold the pay group, the hire date, the last day worked twice, and the
            // occupation.
            Assert.Equal(new[] { "W", "03/03/2025", "05/15/2026", "05/15/2026", "Carpenter" }, roe.Skip(4).Take(5));
            // Fields 11 to 14 hold 160 insurable hours, an empty field, 8000 insurable earnings,
            // and 2000, the gross of one check.
            Assert.Equal(new[] { "160.00", "", "8000.00", "2000.00" }, roe.Skip(11).Take(4));
            Assert.Equal("A00", roe[66]);
            // ELROEDT must equal the report's period date, which shows the generator writes back
            // to the employee table.
            Assert.Equal(new DateTime(2026, 5, 22), Convert.ToDateTime(CompanyDatabase.Open(Setup.DataFolderPath).CreateCommand("SELECT ELROEDT FROM PRM_MASTER_EMPLOYEE WHERE EMPID = 'C1'").ExecuteScalar()));
        }

        [Fact]
        public void RoeHoldsTheEmployeeCheckedWithTheSpaceBar()
        {
            TestData.Scalar(Setup.DataFolderPath, "DELETE FROM PRM_MASTER_EMPLOYEE WHERE EMPID <> 'C1'");
            // Ticks every 200 ms while the dialog runs. The handler does nothing until a visible
            // selector exists, then disables the timer so its steps run only once.
            using (var timer = new Timer { Interval = 200, Enabled = true })
            {
                timer.Tick += (sender, e) =>
                {
                    Form selector = Application.OpenForms.OfType<AatrixSelector>().SingleOrDefault(f => f.Visible);
                    if (selector == null)
                    {
                        return;
                    }
                    timer.Enabled = false;
                    ((ListBox)selector.Controls.Find("AatrixFormsList", true)[0]).SelectedItem = "Record of Employment";
                    Button next = (Button)selector.Controls.Find("nextButton", true)[0];
                    next.PerformClick();
                    // The employees page: Roy, alone on it, is its highlighted row; the space bar checks him. Then Next and Generate.
                    typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(selector.Controls.Find("dataGridView1", true)[0], new object[] { new KeyPressEventArgs(' ') });
                    next.PerformClick();
                    next.PerformClick();
                };
                // The test relies on timer ticks being handled while the dialog is open; the
                // assertion runs after the dialog closes.
                new AatrixFormSelectionUI { AatrixMode = AatrixMode.Canada }.LaunchAatrixDialog();
            }

            // Exactly one EMP record, carrying the checked employee's last name.
            Assert.Equal("Roy", Records("EMP").Single()[6]);
        }
    }
}
