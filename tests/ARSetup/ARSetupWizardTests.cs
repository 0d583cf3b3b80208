/*
 * Drives the customer page of the AR setup wizard through its real controls, on a folder where
 * CreateARM has already run. OnCustomerPage builds a form holding the wizard host and gives it the
 * connection with preview turned off. It shows the form, pumps the message queue once, then hands
 * the customer grid to the test's check. Type edits one cell as a user would, and Next clicks the
 * wizard's Next button. Each test then queries the folder directly to see what leaving the page
 * saved. The form is disposed as soon as the check returns, so all page actions must happen inside
 * the check.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Sage.Business.AOF;
using Sage.Data.CRE;
using Sage.Windows.Forms.CRE.SetupCentral;
using Syncfusion.Windows.Forms.Grid;
using Xunit;

namespace Enterprise.Tests.ARSetup
{
    /// <summary>
    /// The AR setup wizard's pages (012) in Setup Central's wizard host, shown under Xvfb on a fresh company folder.
    /// </summary>
    public class ARSetupWizardTests
    {
        private readonly string _folder = TestFolders.NewFolder();

        public ARSetupWizardTests()
        {
            CRESessionFactory.SetCRESession(new CRESession(_folder, "user", ""));
            // Running CreateARM up front creates the settings row that the tax-column tests later
            // change with SQL.
            new EntityService(new CREPervasiveConnectionInfo(_folder)).ExecuteAndReturn("AR_Entity_Commands:CreateARM", null, new[] { "ARData" });
        }

        private object Scalar(string sql)
        {
            return TestData.Scalar(_folder, sql);
        }

        /// <summary>
        /// Shows the wizard on its first page, the customers, and hands the page's grid to the check.
        /// </summary>
        private void OnCustomerPage(System.Action<Form, GridDataBoundGrid> check)
        {
            using (Form window = new Form())
            {
                WizardHostControl host = new WizardHostControl { WizardID = "ARSetupWizard", Dock = DockStyle.Fill };
                // These working-set values are set before Show, so the wizard has them when its
                // first page loads.
                host.WorkingSet.SetValue("AccountingConnection", new CREPervasiveConnectionInfo(_folder));
                host.WorkingSet.SetValue("PreviewMode", false);
                window.Controls.Add(host);
                window.Show();
                // DoEvents lets the host build its first page. The grid is then found by name, and
                // Single throws if there is none or more than one.
                Application.DoEvents();
                check(window, window.Controls.Find("CustomerGridDataBoundGrid", true).OfType<GridDataBoundGrid>().Single());
            }
        }

        private static void Type(GridDataBoundGrid grid, int row, string column, string text)
        {
            ((DataGridView)grid).CurrentCell = grid.Rows[row].Cells[column];
            // Makes the cell current, starts editing, sets the editor's text, then ends the edit
            // so the value is committed to the bound row.
            grid.BeginEdit(true);
            grid.EditingControl.Text = text;
            grid.EndEdit();
        }

        private static void Next(Form window)
        {
            Button next = (Button)window.Controls.Find("NextButton", true)[0];
            // Selecting the button moves focus onto it before the click, as a mouse click would.
            next.Select();
            next.PerformClick();
        }

        [Fact]
        public void CustomersAreSavedOnLeavingThePage()
        {
            OnCustomerPage((window, grid) =>
            {
                Type(grid, 0, "CUST", "C1");
                Type(grid, 0, "CNAME", "Acme Builders");
                Next(window);
            });
            Assert.Equal("Acme Builders", Scalar("SELECT CNAME FROM ARM_MASTER_CUSTOMER WHERE CUST = 'C1'"));
        }

        [Fact]
        public void ACustomerWithoutALinkIsSavedWithOneCompanyOnlyOnceChanged()
        {
            // The customer is inserted with no company link. Opening the page alone must create no
            // company. After editing, exactly one company is created and linked through CCOMPID.
            // Opening and leaving the page again without changes must not add a second.
            TestData.Insert(_folder, "ARM_MASTER_CUSTOMER", "CUST", "C100", "CNAME", "Acme");
            OnCustomerPage((window, grid) =>
            {
                Assert.Equal(0L, Scalar("SELECT COUNT(*) FROM ABM_MASTER_COMPANY"));
                Type(grid, 0, "CNAME", "Acme Builders");
                Next(window);
            });
            Assert.Equal(1L, Scalar("SELECT COUNT(*) FROM ABM_MASTER_COMPANY"));
            Assert.Equal(Scalar("SELECT CCTID FROM ABM_MASTER_COMPANY"), Scalar("SELECT CCOMPID FROM ARM_MASTER_CUSTOMER WHERE CUST = 'C100'"));
            OnCustomerPage((window, grid) => Next(window));
            Assert.Equal(1L, Scalar("SELECT COUNT(*) FROM ABM_MASTER_COMPANY"));
        }

        [Fact]
        public void LeavingThePageLeavesNoAddressWithoutACompanyNorACompanyWithoutACustomer()
        {
            TestData.Insert(_folder, "ARM_MASTER_CUSTOMER", "CUST", "C100", "CNAME", "Acme", "CCITY", "Reno", "CSTATE", "NV");
            OnCustomerPage((window, grid) =>
            {
                // A new customer is typed into the second row, and the current cell then moves to
                // another column of that row without an edit before Next. The assertions require
                // no address without a company, no company without a customer, and exactly one
                // company in total.
                Type(grid, 1, "CUST", "C200");
                Type(grid, 1, "CNAME", "Baker Homes");
                Type(grid, 1, "CRETG", "7");
                ((DataGridView)grid).CurrentCell = grid.Rows[1].Cells["CSNDSTM"];
                Next(window);
            });
            Assert.Equal(0L, Scalar("SELECT COUNT(*) FROM ABM_MASTER_ADDRESS WHERE ACTID NOT IN (SELECT CCTID FROM ABM_MASTER_COMPANY)"));
            Assert.Equal(0L, Scalar("SELECT COUNT(*) FROM ABM_MASTER_COMPANY WHERE CCTID NOT IN (SELECT CCOMPID FROM ARM_MASTER_CUSTOMER)"));
            Assert.Equal(1L, Scalar("SELECT COUNT(*) FROM ABM_MASTER_COMPANY"));
        }

        [Fact]
        public void TheTaxColumnFollowsTheSetting()
        {
            // Each call builds a new wizard, so the setting is read again. CTXGR is absent while
            // STAXES is off and present after STAXES is set to 1 by SQL.
            OnCustomerPage((window, grid) => Assert.DoesNotContain(grid.GridBoundColumns.Cast<GridBoundColumn>(), c => c.MappingName == "CTXGR"));
            Scalar("UPDATE ARM_MASTER_AR_SETTINGS SET STAXES = 1");
            OnCustomerPage((window, grid) => Assert.Contains(grid.GridBoundColumns.Cast<GridBoundColumn>(), c => c.MappingName == "CTXGR"));
        }

        [Fact]
        public void TheCombosListTheFoldersPrefixesAndTaxGroups()
        {
            // Scalar is used here only to run statements; its result is ignored. The prefixes go
            // in as "02" then "01", so the expected "01|02|NV" requires the prefix list to be
            // sorted, followed by the tax group list.
            Scalar("INSERT INTO GLM_MASTER_FULL_PREFIX (GPREF) VALUES ('02'), ('01'); INSERT INTO TXM_MASTER_TAX_GROUP (TGRP) VALUES ('NV'); UPDATE ARM_MASTER_AR_SETTINGS SET STAXES = 1");
            OnCustomerPage((window, grid) => Assert.Equal("01|02|NV", string.Join("|", new[] { "CGLPREF", "CTXGR" }.SelectMany(c =>
                ((DataTable)((DataGridViewComboBoxColumn)grid.Columns[c]).DataSource).Rows.Cast<DataRow>().Select(r => r[0])))));
        }
    }
}
