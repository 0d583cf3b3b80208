/*
 * Tests the payroll setup wizard and several of its pages against a new company folder for each
 * test. xUnit builds a new instance of the class per test, so the constructor gives every test its
 * own folder, CRE session and WorkingSet. The pages read their connection, task ID and text
 * service from that WorkingSet, so it must be filled before any page is built. Each test drives a
 * wizard or page through its lifecycle calls, such as initialization, pre-activation, activation
 * and deactivation. It then checks what reached the store. Private page members are reached
 * through reflection, and seed rows come from raw SQL or TestData.
 */
using System.Collections;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Sage.AOF;
using Sage.Business.AOF;
using Sage.Business.CRE;
using Sage.Business.CRE.SetupCentral;
using Sage.Configuration;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;
using Sage.Windows.Forms;
using Sage.Windows.Forms.CRE.Payroll.SetupWizard;
using Sage.Windows.Forms.CRE.Payroll.SetupWizard.WizardPages;
using Xunit;

namespace Enterprise.Tests.PayrollSetup
{
    /// <summary>
    /// The payroll setup wizard's preconditions and the pages that save, on the working set Setup Central gives them.
    /// </summary>
    public class PayrollSetupWizardTests
    {
        private readonly string _folder = TestFolders.NewFolder();
        private readonly WorkingSet _workingSet = new WorkingSet();

        public PayrollSetupWizardTests()
        {
            // The session is set through a static factory, so each test's constructor points it at
            // that test's own folder before anything opens data.
            CRESessionFactory.SetCRESession(new CRESession(_folder, "user", ""));
            _workingSet.SetValue("AccountingConnection", new CREPervasiveConnectionInfo(_folder));
            _workingSet.SetValue("WizTaskID", "PRSetupWizard");
            // The text service is built from the configuration file path registered for the
            // "PRSetupWizard" key.
            _workingSet.SetValue("TextService", new TextService(new ConfigurationService().GetConfigFilePath("PRSetupWizard")));
        }

        /// <summary>
        /// Opens the company database for each statement and disposes the command, seeding rows
        /// without going through entity commands.
        /// </summary>
        private void Sql(string sql)
        {
            using (var command = CompanyDatabase.Open(_folder).CreateCommand(sql))
            {
                command.ExecuteNonQuery();
            }
        }

        [Fact]
        public void ThePreconditionsCreateThePayrollFilesWithTheGLAccountsConfiguredBefore()
        {
            EntityService service = new EntityService(new CREPervasiveConnectionInfo(_folder));
            // Null passes no input parameters, and the result Hashtable is keyed by the requested
            // name "PRData".
            DataSet accounts = (DataSet)service.ExecuteAndReturn("PR_Entity_Commands:GetPRGLAccounts", null, new[] { "PRData" })["PRData"];
            // Takes the first row, so GetPRGLAccounts must return at least one row even on a fresh
            // folder.
            DataRow row = accounts.Tables["PRGLAccounts"].Rows[0];
            row["HEARN"] = "5000";
            row["HDED"] = "2100";
            row["HFRINGE"] = "5200";
            row["HACRUL"] = "2200";
            service.ExecuteAndReturn("PR_Entity_Commands:UpdatePRGLAccounts", new Hashtable { { "PRData", accounts } }, new string[0]);

            PRSetupWizard wizard = new PRSetupWizard { WorkingSet = _workingSet, WizardID = "PRSetupWizard" };
            // Passing the preconditions creates the payroll files, and the GL accounts saved above
            // are expected to carry into them, so HEARN reads back "5000".
            Assert.True(wizard.CheckPreconditions());
            Assert.Equal("5000", TestData.Scalar(_folder, "SELECT HEARN FROM PRS_SYSTEM_GL_ENTRY_SETTINGS"));
            // COUNT(*) comes back boxed as a long, and exactly one master control row is expected.
            Assert.Equal(1L, (long)TestData.Scalar(_folder, "SELECT COUNT(*) FROM PRM_MASTER_PAYROLL_CONTROLS"));
        }

        [Fact]
        public void TaxUsageIsSavedOnLeavingAndComesBackButNotInPreviewMode()
        {
            IntroTaxWindow page = new IntroTaxWindow(_workingSet);
            page.OnOneTimeInitialization();
            // On a fresh folder, state tax rates start enabled.
            Assert.True(page.StateTaxRatesEnabled);
            page.StateTaxRatesEnabled = false;
            page.LocalTaxesEnabled = true;
            // Leaving with Next returns true, and the changed flags are saved here.
            Assert.True(page.OnElementDeactivate(ElementDeactivationDirection.Next));

            // Preview mode is switched on only after the first save, so the second page still
            // loads the saved values but must not store its own change.
            _workingSet.SetValue("PreviewMode", true);
            IntroTaxWindow again = new IntroTaxWindow(_workingSet);
            again.OnOneTimeInitialization();
            Assert.False(again.StateTaxRatesEnabled);
            Assert.True(again.LocalTaxesEnabled);
            again.LocalTaxesEnabled = false;
            again.OnElementDeactivate(ElementDeactivationDirection.Next);
            // LocalTaxesUsed stays true because the preview-mode page's change to false was not
            // written to the data folder settings.
            Assert.True(new ConfigurationService().DataFolderSettings.DataStore.GetBooleanValue("PRSetup\\TaxUsage", "LocalTaxesUsed"));
        }

        [Fact]
        public void SpecialFeaturesAreSavedOnLeavingAndComeBack()
        {
            IntroSpecialFeaturesWindow page = new IntroSpecialFeaturesWindow(_workingSet);
            page.OnOneTimeInitialization();
            // The union page starts disabled on a fresh folder.
            Assert.False(page.UnionPageEnabled);
            page.UnionPageEnabled = true;
            page.OnElementDeactivate(ElementDeactivationDirection.Next);

            IntroSpecialFeaturesWindow again = new IntroSpecialFeaturesWindow(_workingSet);
            again.OnOneTimeInitialization();
            Assert.True(again.UnionPageEnabled);
            // The pay rate page stays disabled, so only the flag that was changed is restored as
            // true.
            Assert.False(again.PayRatePageEnabled);
        }

        [Fact]
        public void UpdateTaxesWritesTheDefaultTaxSettingsWithFUTAFromTheTaxFile()
        {
            // The tsPath URL resolves to the PR.FRM formulas file, which is created empty so the
            // page has a file to work with and is deleted in finally.
            string formulas = PathRegistrar.ResolveUrl("tsPath://Accounting.Formulas/PR.FRM");
            File.WriteAllText(formulas, "");
            try
            {
                // The FUTA_E row with rate 0.6 is where the FUTA override described below gets its
                // rate.
                Sql("INSERT INTO PRX_TAX_TAX (TXID, TXDESC, TXPCT) VALUES ('FUTA_E', 'FUTA', 0.6)");
                UpdateTaxesWindow page = new UpdateTaxesWindow(_workingSet);
                Assert.True(page.OnElementDeactivate(ElementDeactivationDirection.Next));
            }
            finally
            {
                File.Delete(formulas);
            }
            // The overrides file is written into the company folder and checked after the formulas
            // file is gone.
            AssertTaxOverrides(Path.Combine(_folder, "PRSOverrides.xml"));
        }

        [Fact]
        public void TheEmployeePageSavesTheEmployeesTypedInItsGridOnLeaving()
        {
            // Seeds the REG pay ID that the employee's pay row below refers to.
            Sql("INSERT INTO PRS_SYSTEM_PAY (PPAYID, PTYPE, PCALC) VALUES ('REG', 1, 1)");
            EmployeeSetupWindow page = new EmployeeSetupWindow(_workingSet);
            // Pre-activation loads the page's data into its private _prData DataSet, which is read
            // through reflection to add an employee as if typed into the grid.
            page.OnOneTimePreActivate();
            DataSet data = (DataSet)typeof(EmployeeSetupWindow).GetField("_prData", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(page);
            DataRow employee = data.Tables["PREmployee"].NewRow();
            employee["EMPID"] = "1001";
            employee["LASTNAME"] = "Baker";
            employee["FIRSTNAME"] = "Ann";
            data.Tables["PREmployee"].Rows.Add(employee);

            // The details dialog works on a copy of the employee's rows and hands its changes back to the page.
            DataSet details = (DataSet)Invoke(page, "PrepareEmployeeDetailsData", "1001");
            // The pay row is added to the dialog's copy, not to the page's data.
            DataRow pay = details.Tables["PREmployeePays"].NewRow();
            pay["EPEMPID"] = "1001";
            pay["EPPAYID"] = "REG";
            details.Tables["PREmployeePays"].Rows.Add(pay);
            // Sync copies the dialog's changes for employee 1001 back into the page's DataSet
            // before saving.
            Invoke(page, "SyncEmployeeDetailsData", "1001", details);

            Assert.True(page.OnElementDeactivate(ElementDeactivationDirection.Next));
            // ENAME is composed as "last; first", so LASTNAME Baker and FIRSTNAME Ann give "Baker;
            // Ann".
            Assert.Equal("Baker; Ann", TestData.Scalar(_folder, "SELECT ENAME FROM PRM_MASTER_EMPLOYEE"));
            Assert.Equal("1001", TestData.Scalar(_folder, "SELECT EPEMPID FROM PRM_MASTER_EMPLOYEE_PAY WHERE EPPAYID = 'REG'"));
        }

        [Fact]
        public void APayDeletedInTheDetailsDialogIsTakenFromTheEmployee()
        {
            // Two stored pays, REG and OT, for employee 1001.
            TestData.Insert(_folder, "PRM_MASTER_EMPLOYEE", "EMPID", "1001", "ENAME", "Baker; Ann");
            TestData.Insert(_folder, "PRM_MASTER_EMPLOYEE_PAY", "EPEMPID", "1001", "EPPAYID", "REG");
            TestData.Insert(_folder, "PRM_MASTER_EMPLOYEE_PAY", "EPEMPID", "1001", "EPPAYID", "OT");
            EmployeeSetupWindow page = new EmployeeSetupWindow(_workingSet);
            page.OnOneTimePreActivate();

            DataSet details = (DataSet)Invoke(page, "PrepareEmployeeDetailsData", "1001");
            // Delete only marks the OT row deleted in the dialog's copy, and Sync must carry that
            // state back.
            details.Tables["PREmployeePays"].Select("EPPAYID = 'OT'")[0].Delete();
            Invoke(page, "SyncEmployeeDetailsData", "1001", details);

            DataSet data = (DataSet)typeof(EmployeeSetupWindow).GetField("_prData", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(page);
            // DataTable.Select() with no filter returns current rows and skips deleted ones, so
            // only REG remains.
            Assert.Equal(new object[] { "REG" }, data.Tables["PREmployeePays"].Select().Select(r => r["EPPAYID"]));
        }

        [Fact]
        public void AClickFromAnUntouchedAppendRowOntoAnEmployeeAsksForNoRequiredEntryAndEnablesDetails()
        {
            // The employee has SSN, pay group, work state and filing status filled, so its grid
            // row counts as complete.
            TestData.Insert(_folder, "PRM_MASTER_EMPLOYEE", "EMPID", "1001", "ENAME", "Baker; Ann", "ESSN", 123456789u, "EPGID", "W", "EWORK2", "CA", "EFSTAT", "S");
            // The page is hosted in a shown form so the grid has a layout and cell rectangles, and
            // DoEvents lets pending messages run.
            using (Form window = new Form())
            {
                EmployeeSetupWindow page = new EmployeeSetupWindow(_workingSet) { Dock = DockStyle.Fill };
                window.Controls.Add(page);
                window.Show();
                page.OnOneTimePreActivate();
                page.OnElementActivate();
                Application.DoEvents();
                DataGridView grid = (DataGridView)page.Controls.Find("_employeeGrid", true)[0];

                // Row 1 is the grid's append row, after the single employee at row 0, and it has
                // not been edited.
                grid.CurrentCell = grid.Rows[1].Cells[1];
                // The click lands 2 pixels inside column 1 of the employee row.
                System.Drawing.Rectangle cell = grid.GetCellDisplayRectangle(1, 0, false);
                MouseEventArgs click = new MouseEventArgs(MouseButtons.Left, 1, cell.X + 2, cell.Y + 2, 0);
                // OnMouseDown and OnMouseUp are protected, so they are called through reflection
                // to simulate a real click.
                Invoke(grid, "OnMouseDown", click);
                Invoke(grid, "OnMouseUp", click);
                // The current cell moved to the employee row, so no required-entry prompt kept
                // focus on the append row.
                Assert.Equal(0, grid.CurrentCell.RowIndex);
                Application.DoEvents();
                Assert.True(page.Controls.Find("_employeeDetailsButton", true)[0].Enabled);
            }
        }

        /// <summary>
        /// Looks up a non-public instance method by name on the target's runtime type and returns
        /// its result, which is null for void methods.
        /// </summary>
        private static object Invoke(object target, string method, params object[] arguments)
        {
            return target.GetType().GetMethod(method, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(target, arguments);
        }

        private static void AssertTaxOverrides(string path)
        {
            var overrides = System.Xml.Linq.XDocument.Load(path).Root;
            // The TAXES element must name the tax file TAX.PRX.
            Assert.Equal("TAX.PRX", overrides.Element("TAXES").Value);
            // The FUTA description carries the 0.6 rate inserted into the FUTA_E row.
            Assert.Equal("FUTA employer rate 0.6 percent", (string)overrides.Element("FUTA").Attribute("Description"));
        }
    }
}
