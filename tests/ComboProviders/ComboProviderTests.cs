/*
 * Each test registers a session on a new company folder, seeds rows through TestData, builds a
 * combo provider and reads one key column from its GridDataSource rows to see which rows it lists.
 * The pay ID test turns on UsingCategories and then calls Requery before checking again. The cost
 * code test sets its filters between BeginInit and EndInit, then changes one status flag and
 * checks the grid again with no further call, so it expects the provider to refresh on that
 * property change.
 */
using System.Data;
using System.Linq;
using Sage.Business.AOF;
using Sage.Business.CRE.Payroll;
using Sage.Data.CRE;
using Sage.ELNETIA.ComboDataProviders;
using Xunit;

namespace Enterprise.Tests.ComboProviders
{
    /// <summary>
    /// The 014 combo providers listing what the session's company folder holds.
    /// </summary>
    public class ComboProviderTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own empty folder.
        /// </summary>
        private readonly string _folder = TestFolders.NewFolder();

        public ComboProviderTests()
        {
            // The providers are built without a folder argument, so this session must be
            // registered before any provider is constructed.
            CRESessionFactory.SetCRESession(new CRESession(_folder, "user", ""));
        }

        private void Insert(string table, params object[] columnsAndValues)
        {
            TestData.Insert(_folder, table, columnsAndValues);
        }

        [Fact]
        public void PayIDProviderListsThePayIDsOfTheFolderAndOnlyThoseWithACategoryWhenUsingCategories()
        {
            // Creates the payroll system file, so this must run before the inserts into
            // PRS_SYSTEM_PAY.
            new EntityService(new CREPervasiveConnectionInfo(_folder)).ExecuteAndReturn("PR_Entity_Commands:CreatePRS", null, new string[0]);
            Insert("PRS_SYSTEM_PAY", "PPAYID", "SAL", "PTYPE", (short)3, "PCAT", "");
            Insert("PRS_SYSTEM_PAY", "PPAYID", "REG", "PTYPE", (short)1, "PCAT", "LAB");
            PRPayIDProvider provider = new PRPayIDProvider();
            // The expected order is REG then SAL although SAL was inserted first, so the list
            // comes back in PPAYID order.
            Assert.Equal(new object[] { "REG", "SAL" }, provider.GridDataSource.Rows.Cast<DataRow>().Select(r => r["PPAYID"]));
            // SAL has an empty PCAT, so once UsingCategories is set it drops out. Only REG, with
            // category LAB, remains after Requery.
            provider.UsingCategories = true;
            provider.Requery();
            Assert.Equal(new object[] { "REG" }, provider.GridDataSource.Rows.Cast<DataRow>().Select(r => r["PPAYID"]));
        }

        [Fact]
        public void CostCodeProviderListsTheJobsNonGroupCostCodesOfTheShownStatuses()
        {
            // Of these four rows only phase 100 passes every filter at first. Phase 200 is a group
            // phase, phase 300 has status 3, and phase 400 belongs to job J2.
            Insert("JCM_MASTER_COST_CODE", "JOB", "J1", "EXTRA", "", "PHASE", "100", "PGPHASE", false, "PSTATUS", (short)2);
            Insert("JCM_MASTER_COST_CODE", "JOB", "J1", "EXTRA", "", "PHASE", "200", "PGPHASE", true, "PSTATUS", (short)2);
            Insert("JCM_MASTER_COST_CODE", "JOB", "J1", "EXTRA", "", "PHASE", "300", "PGPHASE", false, "PSTATUS", (short)3);
            Insert("JCM_MASTER_COST_CODE", "JOB", "J2", "EXTRA", "", "PHASE", "400", "PGPHASE", false, "PSTATUS", (short)2);
            CostCodeProvider provider = new CostCodeProvider();
            // The job, extra and status filters are set inside BeginInit and EndInit, and the grid
            // is read only after EndInit.
            provider.BeginInit();
            provider.JobNumber = "J1";
            provider.Extra = "";
            provider.ShowInProgress = true;
            provider.EndInit();
            Assert.Equal(new object[] { "100" }, provider.GridDataSource.Rows.Cast<DataRow>().Select(r => r["PHASE"]));
            // This adds the status-3 phase 300 and keeps phase 100. No Requery is called, so the
            // grid must rebuild when the flag changes.
            provider.ShowClosedOrCompleted = true;
            Assert.Equal(new object[] { "100", "300" }, provider.GridDataSource.Rows.Cast<DataRow>().Select(r => r["PHASE"]));
        }
    }
}
