/*
 * The constructor repeats the creators' own setup. It establishes a connection for a new folder
 * and opens the AR master, AP master and address book files through one file opener. Each
 * repository is opened with the opener's GetFileNumber, and the customer and vendor services are
 * built over those repositories. Both services and the test assertions use the same repository
 * instances, so records written by a service are read straight back through the sessions opened
 * here. One test only checks that both creator constructors reject a licence. The rest drive the
 * services directly, which is how the creators work once past that check.
 */
using System;
using System.Data;
using System.Security;
using Sage.Business.CRE;
using Sage.CRE300.Accounting;
using Sage.CRE300.AccountingCore.Entities;
using Sage.CRE300.AcctgInfrastructure.Repositories;
using Sage.CRE300.AcctgInfrastructure.Services;
using Sage.CRE300.AP_API;
using Sage.CRE300.AR_API;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;
using Sage.STO.DataConnectionProvider;
using Xunit;

namespace Enterprise.Tests.CreationApis
{
    /// <summary>
    /// The AR customer and AP vendor creation APIs refuse every licence; behind the check, their services opened as
    /// the creators open them create customers and vendors with their address book records.
    /// </summary>
    public class CreationApiTests
    {
        /// <summary>
        /// Each test instance gets a new folder, so a customer ID written in one test never
        /// collides with another.
        /// </summary>
        private readonly string _folder = TestFolders.NewFolder();
        private readonly ABCompanyRepository _companies = new ABCompanyRepository();
        private readonly ABContactRepository _contacts = new ABContactRepository();
        private readonly ABAddressRepository _addresses = new ABAddressRepository();
        private readonly ABGroupMemberRepository _members = new ABGroupMemberRepository();
        private readonly ARCustomerAddressRepository _customers = new ARCustomerAddressRepository();
        private readonly APVendorRepository _vendors = new APVendorRepository();
        private readonly ARCustomerAddressService _customerService;
        private readonly APVendorService _vendorService;

        public CreationApiTests()
        {
            // As the creators' constructors do after the licence check.
            new DataConnectionProvider("anna", new SecureString(), _folder).EstablishConnection();
            CRESession session = CRESessionFactory.GetCRESession();
            var opener = new PervasiveFileOpener(session.CompanyDataFolder, session.UserName, session.Password, true);
            // Each repository is opened right after its data file. The four address book
            // repositories all follow Master.ABM.
            opener.OpenDataFile("Master.ARM", false);
            _customers.OpenSession(_folder, opener.GetFileNumber);
            opener.OpenDataFile("Master.APM", false);
            _vendors.OpenSession(_folder, opener.GetFileNumber);
            opener.OpenDataFile("Master.ABM", false);
            _companies.OpenSession(_folder, opener.GetFileNumber);
            _contacts.OpenSession(_folder, opener.GetFileNumber);
            _addresses.OpenSession(_folder, opener.GetFileNumber);
            _members.OpenSession(_folder, opener.GetFileNumber);
            // Each service gets its own RepositoryUnitOfWork on the folder, and both share the
            // address book repositories.
            _customerService = new ARCustomerAddressService(_customers, _companies, _contacts, _addresses, _members, new RepositoryUnitOfWork(_folder));
            _vendorService = new APVendorService(_vendors, _companies, _contacts, _addresses, _members, new RepositoryUnitOfWork(_folder));
            // Seeds two customer types under field code 345, with Commercial as item 1. The
            // customer test expects a new customer to end up with Commercial.
            using (var command = CompanyDatabase.Open(_folder).CreateCommand("INSERT INTO TS_CUSTOM_LIST (FIELDCODE, ITEM, VALUE) VALUES (345, 1, 'Commercial'), (345, 2, 'Residential')"))
            {
                command.ExecuteNonQuery();
            }
        }

        [Fact]
        public void CreatorsRefuseTheLicenceWithTheirOwnException()
        {
            // The licence lists a feature for each API and carries a signature, yet both
            // constructors are expected to refuse it.
            const string licence = "<License><Type>Standard</Type><Customer><Name>Acme</Name></Customer><ProductFeatures><Feature name=\"AR Create Customer\">yes</Feature>"
                + "<Feature name=\"AP Create Vendor\">yes</Feature></ProductFeatures><Signature>MEUCIQ==</Signature></License>";
            // Both creators must throw an ArgumentException with this exact message before any
            // service is built.
            Assert.Equal("License is not valid.", Assert.Throws<ArgumentException>(() => new ARCustomerCreator(_folder, "anna", null, licence)).Message);
            Assert.Equal("License is not valid.", Assert.Throws<ArgumentException>(() => new APVendorCreator(_folder, "anna", null, licence)).Message);
        }

        [Fact]
        public void CustomerIsCreatedWithTheFoldersDefaultTypeAndItsAddressBookCompany()
        {
            string defaultType;
            // The list comes back in item order. The defaultType out value is not checked here.
            Assert.Equal(new[] { "Commercial", "Residential" }, RepTermCodeWrapper.GetCustomList(345, out defaultType));
            ARCustomerAddress customer = NewCustomer("C100", "Acme Builders");

            // Besides the AR customer, creation writes an address book company, contact and
            // Business address, all keyed by the customer's ABCompanyID. The reads below check
            // each one.
            _customerService.CreateCustomer(customer, new TaskSecurityService());

            ARCustomerAddress stored = _customers.Get("C100");
            Assert.Equal(new[] { "Acme Builders", "Commercial", "Reno" }, new[] { stored.Name, stored.CustomerType, stored.City });
            // A company created for a customer gets type Client, while the vendor test expects
            // Other.
            Assert.Equal("Client", _companies.Get(stored.ABCompanyID).Type);
            Assert.Equal("Acme Builders", _contacts.Get(stored.ABCompanyID).Contactname);
            Assert.Equal("Reno", _addresses.Get(new ABAddressKey { ContactID = stored.ABCompanyID, AddressType = ABAddress.AddressTypeEnum.Business }).City);
        }

        [Fact]
        public void CustomerIsCreatedFromAnAddressBookCompanyRenamingItsGroupMembers()
        {
            // The ID is stored as an upper-case GUID string, and InitializeCustomerFromAB takes
            // the same value back as a Guid.
            string id = Guid.NewGuid().ToString().ToUpper();
            _companies.Add(new ABCompany { ContactID = id, CompanyName = "Baker Supply", PrimaryPhone = "555-0100" });
            _addresses.Add(new ABAddress { ContactID = id, AddressType = (short)ABAddress.AddressTypeEnum.Business, City = "Boise" });
            // The group member carries the company's old name, so the test can see it renamed once
            // the customer is created.
            _members.Add(new ABGroupMember { GroupContactID = Guid.NewGuid().ToString().ToUpper(), ContactID = id, ContactName = "Baker Supply" });
            ARCustomerAddress customer;
            // Builds the customer from the company's name, its Business address city and its
            // primary phone, as the assertion below checks.
            _customerService.InitializeCustomerFromAB(new Guid(id), out customer);
            Assert.Equal(new[] { "Baker Supply", "Boise", "555-0100" }, new[] { customer.Name, customer.City, customer.Telephone });
            // The name is changed after initialisation, so creation must carry the new name back
            // to the existing company and its group member.
            customer.Customer = "C200";
            customer.Name = "Baker Supply Co";

            _customerService.CreateCustomer(customer, new TaskSecurityService());

            // The customer links to the existing company instead of getting a new one.
            Assert.Equal(id, _customers.Get("C200").ABCompanyID);
            Assert.Equal("Baker Supply Co", _companies.Get(id).CompanyName);
            Assert.Equal("Baker Supply Co", Assert.Single(_members.GetByContactID(new Guid(id))).ContactName);
        }

        [Fact]
        public void DuplicateCustomerIdIsRefusedAndNothingWritten()
        {
            // The first creation succeeds and writes exactly one address book company.
            _customerService.CreateCustomer(NewCustomer("C100", "Acme Builders"), new TaskSecurityService());

            // The second creation with the same customer ID throws a DataException. The company
            // count staying at 1 shows no address book record was written before the refusal.
            Assert.Equal("A customer with this Customer ID already exists.",
                Assert.Throws<DataException>(() => _customerService.CreateCustomer(NewCustomer("C100", "Other Builders"), new TaskSecurityService())).Message);
            using (var command = CompanyDatabase.Open(_folder).CreateCommand("SELECT COUNT(*) FROM ABM_MASTER_COMPANY"))
            {
                Assert.Equal(1L, command.ExecuteScalar());
            }
        }

        [Fact]
        public void VendorIsCreatedWithItsAddressBookCompanyAndBillingAddress()
        {
            APVendor vendor;
            // The stored Type of 3 is never set by the test, so it comes from InitializeVendor or
            // from CreateVendor.
            _vendorService.InitializeVendor(out vendor);
            vendor.Vendor = "V100";
            vendor.Name = "Concrete Co";
            vendor.City = "Salem";

            _vendorService.CreateVendor(vendor, new TaskSecurityService());

            APVendor stored = _vendors.Get("V100");
            Assert.Equal(new object[] { "Concrete Co", (short)3 }, new object[] { stored.Name, stored.Type });
            Assert.Equal("Other", _companies.Get(stored.ABCompanyID).Type);
            // The vendor's city is stored on a Billing address, whereas a customer's goes on a
            // Business address.
            Assert.Equal("Salem", _addresses.Get(new ABAddressKey { ContactID = stored.ABCompanyID, AddressType = ABAddress.AddressTypeEnum.Billing }).City);
        }

        /// <summary>
        /// Starts from InitializeCustomer so the service's defaults, such as the customer type, are
        /// filled in. The city is always Reno so tests can assert it.
        /// </summary>
        private ARCustomerAddress NewCustomer(string id, string name)
        {
            ARCustomerAddress customer;
            _customerService.InitializeCustomer(out customer);
            customer.Customer = id;
            customer.Name = name;
            customer.City = "Reno";
            return customer;
        }
    }
}
