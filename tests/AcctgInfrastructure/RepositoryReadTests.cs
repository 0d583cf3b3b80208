/*
 * Checks single repository queries on a fresh company folder: a customer lookup that ignores case,
 * a vendor lookup by address book company, the employee list for a payroll year and a paged list
 * of open jobs. Each test opens only the data file it needs and seeds it directly.
 */
using System;
using System.Linq;
using Sage.CRE300.Accounting.Domain;
using Sage.CRE300.AccountingCore.Entities;
using Sage.CRE300.AcctgInfrastructure.Repositories;
using Sage.CRE300.AcctgInfrastructure.Services;
using Sage.Data.CRE.Transactional;
using Xunit;

namespace Enterprise.Tests.AcctgInfrastructure
{
    /// <summary>
    /// The repository reads the AR payments, AP vendor, ACA and job setup windows make, on a company folder.
    /// </summary>
    public class RepositoryReadTests
    {
        /// <summary>
        /// xUnit builds a new instance per test, so each test gets its own folder.
        /// </summary>
        private readonly string _folder = TestFolders.NewFolder();

        [Fact]
        public void CustomerIsFoundIgnoringCaseAndTakesTheStoredSpelling()
        {
            short arm = DataFileHandles.Open(_folder, "Master.ARM");
            var fields = new ARCustomerFieldsForSPSRepository();
            fields.OpenSession(_folder, arm);
            fields.Add(new ARCustomerFieldsForSPS { Customer = "Acme", Name = "Acme Ltd", BillingCity = "Reno" });
            var master = new ARMasterRepository();
            master.OpenSession(_folder, arm);
            var service = new ARCustomerService(master, fields);
            // Passed by ref: a match that ignores case rewrites it to the stored spelling.
            string customer = "ACME";

            Assert.True(service.DoesCustomerExist(service.GetAllCustomers(), ref customer));
            Assert.Equal("Acme", customer);
            Assert.Equal("Reno", service.GetAllARCustomerDetail().Single().BillingCity);
        }

        [Fact]
        public void VendorIsFoundByItsAddressBookCompany()
        {
            var vendors = new APVendorRepository();
            vendors.OpenSession(_folder, DataFileHandles.Open(_folder, "Master.APM"));
            string company = Guid.NewGuid().ToString();
            vendors.Add(new APVendor { Vendor = "V1", Name = "Supplies", ABCompanyID = company });
            // A second vendor with another company makes the lookup prove it selects by company
            // ID.
            vendors.Add(new APVendor { Vendor = "V2", Name = "Tools", ABCompanyID = Guid.NewGuid().ToString() });

            Assert.Equal("V1", vendors.GetVendorFromABContact(company).Vendor);
        }

        [Fact]
        public void EmployeesTerminatedBeforeTheYearAreLeftOutAndDefaultsFilledIn()
        {
            var employees = new PREmployeeRepository();
            employees.OpenSession(_folder, DataFileHandles.Open(_folder, "Master.PRM"));
            // E1 has no termination, E2 left in the year before the requested one and E3 during
            // it; @d fills both stamp columns.
            using (var insert = CompanyDatabase.Open(_folder).CreateCommand("INSERT INTO PRM_MASTER_EMPLOYEE (EMPID, ETERM, EDEFCOD, EDSTAMP, ETSTAMP) SELECT 'E1', NULL, 1, @d, @d UNION ALL SELECT 'E2', '2024-06-30', 1, @d, @d UNION ALL SELECT 'E3', '2025-06-30', 4, @d, @d"))
            {
                insert.Parameters.AddWithValue("@d", DateTime.Today);
                insert.ExecuteNonQuery();
            }

            var list = employees.GetEmployees(new PRMasterSettings { ACACoverageCode = 7 }, 2025, false).ToList();

            Assert.Equal(new[] { "E1", "E3" }, list.Select(e => e.Employee));
            // E1's stored code 1 comes back as the settings' 7 while E3's 4 is kept.
            Assert.Equal(new short[] { 7, 4 }, list.Select(e => e.ACACoverageCode));
        }

        [Fact]
        public void OpenJobsAfterAJobLeaveClosedOnesOut()
        {
            var jobs = new JobListFieldsRepository();
            jobs.OpenSession(_folder, DataFileHandles.Open(_folder, "Master.JCM"));
            // Jobs 100, 200 and 300 with statuses 1, 3 and 2; only 300 is expected, so 100 is left
            // out as the starting job and 200 for its status.
            foreach (var job in new[] { Tuple.Create("100", (short)1), Tuple.Create("200", (short)3), Tuple.Create("300", (short)2) })
            {
                jobs.Add(new JobListFields { Job = job.Item1, Status = job.Item2 });
            }

            Assert.Equal(new[] { "300" }, jobs.GetAllOpenJobsGTJob("100", 10).Select(j => j.Job));
        }
    }
}
