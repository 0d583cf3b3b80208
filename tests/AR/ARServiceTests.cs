/*
 * Runs the AR entity commands against a new company folder for each test instance and checks what
 * they return, what they store and which desktop events they raise. The constructor points the
 * session at the folder and builds the service on it. Run sends one command and returns only the
 * result named by its key. Scalar reads the folder's database directly, so a test can confirm what
 * a command wrote without going through another command. Event tests register a Listener on the
 * desktop board before the command runs, then compare the message ids it collected.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Xml;
using Sage.Business.AOF;
using Sage.Data.AOF;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;
using Sage.Messaging;
using Sage.Messaging.Events;
using Xunit;

namespace Enterprise.Tests.AR
{
    public class ARServiceTests
    {
        /// <summary>
        /// Keeps the MessageId attribute of each message's type descriptor in arrival order, so a
        /// test can check both which events fired and their sequence. Returning null sends no reply
        /// data back.
        /// </summary>
        private sealed class Listener : IMessageTarget
        {
            public readonly List<string> Received = new List<string>();

            public string ReceiveMessage(XmlElement typeDescriptor, object data)
            {
                Received.Add(typeDescriptor.GetAttribute("MessageId"));
                return null;
            }
        }

        /// <summary>
        /// Each instance gets a new folder, so no test sees rows written by another.
        /// </summary>
        private readonly string _folder = TestFolders.NewFolder();
        private readonly EntityService _service;

        public ARServiceTests()
        {
            // The session and the service both use the same folder, so Scalar reads exactly what
            // the commands wrote.
            CRESessionFactory.SetCRESession(new CRESession(_folder, "user", ""));
            _service = new EntityService(new CREPervasiveConnectionInfo(_folder));
        }

        private object Run(string command, string resultKey, params object[] parameters)
        {
            // The command name gets the AR command group as a prefix, and the parameters are
            // passed to TestData.Pairs as alternating name and value. For example,
            // Run("GetARSettingsUsingTax", "ARSettingsUsingTax") sends
            // "AR_Entity_Commands:GetARSettingsUsingTax" and returns only the value stored under
            // "ARSettingsUsingTax".
            return _service.ExecuteAndReturn("AR_Entity_Commands:" + command, TestData.Pairs(parameters), new[] { resultKey })[resultKey];
        }

        private object Scalar(string sql)
        {
            return TestData.Scalar(_folder, sql);
        }

        [Fact]
        public void CreateARMInitializesTheSettingsAndTheTaxFlagCanBeChanged()
        {
            Listener desktop = new Listener();
            // Registering before CreateARM runs is what lets the header-write event be captured.
            DesktopEventBoards.Board("EVENT").RoutingCatalogPersist.Register("FileIO.WriteHeader.ARM", desktop);
            Run("CreateARM", "ARData");
            // After CreateARM the settings row already holds 1000.0 in SLSTINV, and exactly two
            // subscriptions are recorded for the AR application.
            Assert.Equal(1000.0, Scalar("SELECT SLSTINV FROM ARM_MASTER_AR_SETTINGS"));
            Assert.Contains("FileIO.WriteHeader.ARM", desktop.Received);
            Assert.Equal(2L, Scalar("SELECT COUNT(*) FROM TS_SUBSCRIPTION WHERE SubscribingApplicationID = 'AR'"));

            DataSet arData = (DataSet)Run("GetARSettings", "ARData");
            // Turns STAXES on in the only settings row and writes the set back. The flag is then
            // read through a separate command, which proves the update round-trips.
            arData.Tables["ARSettings"].Rows[0]["STAXES"] = true;
            Run("UpdateARSettings", "ARData", "ARData", arData);
            Assert.Equal(true, Run("GetARSettingsUsingTax", "ARSettingsUsingTax"));
        }

        [Fact]
        public void GLAccountsComeFromTheConfigurationUntilTheARMExists()
        {
            // An overrides file in the company folder sets SFCS to false. Before CreateARM, the
            // accounts read reflects that file.
            File.WriteAllText(Path.Combine(_folder, "ARMOverrides.xml"), "<Overrides><SFCS>false</SFCS></Overrides>");
            DataSet arData = (DataSet)Run("GetARGLAccounts", "ARData");
            DataRow accounts = arData.Tables["ARGLAccounts"].Rows[0];
            Assert.Equal(false, accounts["SFCS"]);
            accounts["SARACT"] = "1100";
            Run("UpdateARGLAccounts", "ARData", "ARData", arData);
            Assert.Equal("1100", ((DataSet)Run("GetARGLAccounts", "ARData")).Tables["ARGLAccounts"].Rows[0]["SARACT"]);

            // After CreateARM, the account saved earlier as "1100" reads back empty. This shows
            // the read no longer comes from where the earlier update stored it.
            Run("CreateARM", "ARData");
            Assert.Equal("", ((DataSet)Run("GetARGLAccounts", "ARData")).Tables["ARGLAccounts"].Rows[0]["SARACT"]);
        }

        [Fact]
        public void AccountingPeriodsFollowTheFiscalYearEndOfTheGeneralLedger()
        {
            // The GL periods arrive as a command parameter holding a single FiscalYearEnd value.
            DataTable periods = new DataTable("GLAccountingPeriods");
            periods.Columns.Add("FiscalYearEnd", typeof(DateTime));
            periods.Rows.Add(new DateTime(2026, 12, 31));
            DataTable arPeriods = ((DataSet)Run("GetARAccountingPeriods", "ARData", "GLAccountingPeriods", periods)).Tables["ARAccountingPeriods"];
            Assert.Equal(new DateTime(2026, 12, 31), arPeriods.Rows[0]["SYED"]);
            // The assertion expects the returned SYED to follow a later change to the input table,
            // so the result must not be a snapshot taken when the command ran.
            periods.Rows[0]["FiscalYearEnd"] = new DateTime(2027, 6, 30);
            Assert.Equal(new DateTime(2027, 6, 30), arPeriods.Rows[0]["SYED"]);
        }

        [Fact]
        public void GLPrefillFillsOnlyEmptyAccountsFromTheBaseAccounts()
        {
            // The data set is built by hand. ARGLAccounts has an empty receivable account and a
            // filled bad-debt account, and GLBaseAccounts holds base values for both.
            DataSet arData = new DataSet();
            DataTable accounts = arData.Tables.Add("ARGLAccounts");
            accounts.Columns.Add("SARACT");
            accounts.Columns.Add("SBDACT");
            accounts.Rows.Add("", "6000");
            DataTable baseAccounts = arData.Tables.Add("GLBaseAccounts");
            baseAccounts.Columns.Add("ARAccountsReceivable");
            baseAccounts.Columns.Add("ARBadDebt");
            baseAccounts.Rows.Add("1100", "6100");
            Run("PrefillARGLAccountsFromConfiguration", "ARData", "ARData", arData);
            // Only the empty SARACT takes its base value "1100". SBDACT keeps "6000" rather than
            // the base "6100".
            Assert.Equal(new object[] { "1100", "6000" }, accounts.Rows[0].ItemArray);
        }

        [Fact]
        public void NewCustomersReachTheAddressBookAndIdsStayUnique()
        {
            // The new row is added to the table returned by the read, with only an id, a name and
            // a city filled in.
            DataSet arData = (DataSet)Run("GetARAllCustomers", "ARData");
            DataTable customers = arData.Tables["ARCustomers"];
            DataRow row = customers.NewRow();
            row["CUST"] = "C1";
            row["CNAME"] = "Acme";
            row["CCITY"] = "Portland";
            customers.Rows.Add(row);
            Run("UpdateARAllCustomers", "ARData", "ARData", arData);

            DataRow stored = ((DataSet)Run("GetARAllCustomers", "ARData")).Tables["ARCustomers"].Rows[0];
            Assert.Equal("Acme", stored["CNAME"]);
            // CCOMPID on the stored customer must match a company row's CCTID and an address row's
            // ACTID, both created by the update.
            Assert.Equal("Acme", Scalar("SELECT CNAME FROM ABM_MASTER_COMPANY WHERE CCTID = '" + stored["CCOMPID"] + "'"));
            Assert.Equal("Portland", Scalar("SELECT ACITY FROM ABM_MASTER_ADDRESS WHERE ACTID = '" + stored["CCOMPID"] + "'"));

            DataRow second = customers.NewRow();
            // Assigning CUST on a new, still-detached row already throws for an id that exists and
            // for one that is too long. The checks happen when the value is assigned, before the
            // row is added.
            Assert.Throws<RowColumnException>(() => second["CUST"] = "C1");
            Assert.Throws<RowColumnException>(() => second["CUST"] = "CUSTOMER-TOO-LONG");
        }

        [Fact]
        public void InvoiceOutstandingBalanceAndExistence()
        {
            DateTime date = new DateTime(2026, 3, 1);
            int count;
            Hashtable invoice = new Hashtable { { "SCUST", "C1" }, { "SINV", "INV1" }, { "SDATE", date }, { "SBALAMT", 250.5 } };
            // The invoice row is inserted directly through the company data bridge, bypassing the
            // AR commands, so the balance query reads data it did not write itself.
            new CompanyDataBridge(CompanyDatabase.Open(_folder)).ExecuteNonQuery("ARA_ACTIVITY_STATUS", "", null, invoice, QueryType.Insert, null, out count);
            // The query parameters carry "@" names. The balance returned equals the row's SBALAMT
            // of 250.5.
            Assert.Equal(250.5, Run("GetARInvoiceOutstandingBalance", "ARInvoiceOutstandingBalance", "@Customer", "C1", "@Invoice", "INV1", "@InvoiceDate", date));
            // Asking for a different invoice number counts zero. Convert.ToInt32 keeps the check
            // independent of the numeric type the count comes back as.
            Assert.Equal(0, Convert.ToInt32(Run("GetARInvoiceExists", "ARInvoiceCount", "@Customer", "C1", "@Invoice", "INV2", "@InvoiceDate", date)));
        }

        [Fact]
        public void CreateARVTellsTheDesktopThatTheTaskInformationChanged()
        {
            Listener desktop = new Listener();
            // Both events are registered, and the assertion requires exactly these two, PVIEW
            // before MVIEW.
            DesktopEventBoards.Board("EVENT").RoutingCatalogPersist.Register("TaskInfo.Changed.AR.PVIEW", desktop);
            DesktopEventBoards.Board("EVENT").RoutingCatalogPersist.Register("TaskInfo.Changed.AR.MVIEW", desktop);
            Run("CreateARV", "ARData");
            Assert.Equal(new[] { "TaskInfo.Changed.AR.PVIEW", "TaskInfo.Changed.AR.MVIEW" }, desktop.Received.ToArray());
        }
    }
}
