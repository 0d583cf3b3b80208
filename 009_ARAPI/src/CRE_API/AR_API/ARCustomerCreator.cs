using System;
using System.Data;
using System.Security;
using Sage.Business.CRE;
using Sage.CRE300.Accounting;
using Sage.CRE300.AccountingCore.Entities;
using Sage.CRE300.AcctgInfrastructure.Repositories;
using Sage.CRE300.AcctgInfrastructure.Services;
using Sage.CRE300.API_Entitlement;
using Sage.Configuration;
using Sage.Data.CRE;
using Sage.STO.DataConnectionProvider;
using Sage.Activation;
using Sage.Logging;
using System.Linq;

namespace Sage.CRE300.AR_API
{
    /// <summary>
    /// A class to assist with the creation of AR Customers.
    /// </summary>
    public sealed class ARCustomerCreator : IDisposable
    {
        readonly ARCustomerAddressService m_ARCustomerService = null;
        readonly PervasiveFileOpener m_FileOpener;

        /// <summary>
        /// Initializes a new instance of the <see cref="ARCustomerCreator"/> class.
        /// </summary>
        /// <param name="datafolder">The path to the company folder that this creator will operate against.</param>
        /// <param name="username">The user name.</param>
        /// <param name="password">The password.</param>
        /// <param name="apiLicense">The license to the AR Create Customer API.</param>
        /// <exception cref="System.ArgumentException">
        /// datafolder can not be empty
        /// or
        /// License is not valid.
        /// </exception>
        public ARCustomerCreator(String datafolder, String username, SecureString password, String apiLicense)
        {
            if (String.IsNullOrEmpty(datafolder))
            {
                throw new ArgumentException("datafolder can not be empty");
            }

            if (username == null)
            {
                username = "";
            }
            if (password == null)
            {
                password = new SecureString();
            }



            if (!LicenseValidator.Validate("AR Create Customer", apiLicense))
            {
                throw new ArgumentException("License is not valid.");
            }

            DataConnectionProvider dcp = new DataConnectionProvider(username, password, datafolder);
            dcp.EstablishConnection();

            CRESession session = CRESessionFactory.GetCRESession();
            m_FileOpener = new PervasiveFileOpener(session.CompanyDataFolder, session.UserName, session.Password, true);
            

            var tableHandle = OpenRequiredDataFile_ThrowError("Master.ARM");
            if (tableHandle == 0)
                throw new DataException("Unable to open ARM in data folder: " + datafolder + " using the given credentials.");

            ARCustomerAddressRepository arRepo = new ARCustomerAddressRepository();
            arRepo.OpenSession(datafolder, tableHandle);

            var abHandle = OpenRequiredDataFile_ThrowError("Master.ABM");
            if (abHandle == 0)
                throw new DataException("Unable to open ABM in data folder: " + datafolder + " using the given credentials.");

            ABCompanyRepository abRepo = new ABCompanyRepository();
            abRepo.OpenSession(datafolder, abHandle);

            ABContactRepository contactRepo = new ABContactRepository();
            contactRepo.OpenSession(datafolder, abHandle);

            ABAddressRepository addressRepo = new ABAddressRepository();
            addressRepo.OpenSession(datafolder, abHandle);

            ABGroupMemberRepository abPrefRepo = new ABGroupMemberRepository();
            abPrefRepo.OpenSession(datafolder, abHandle);

            m_ARCustomerService = new ARCustomerAddressService(arRepo, abRepo, contactRepo, addressRepo, abPrefRepo,
                new RepositoryUnitOfWork(datafolder));
        }

        private short OpenRequiredDataFile_ThrowError(String filename)
        {
            m_FileOpener.OpenDataFile(filename, false);

            if (m_FileOpener.GetStatus != PervasiveFileOpenerStatus.NONE)
            {
                throw new DataException(m_FileOpener.GetError);
            }
            else
            {
                return m_FileOpener.GetFileNumber;
            }
        }

        /// <summary>
        /// Initializes/Populates a new instance of the <see cref="ARCustomerCreationInfo"/> class.
        /// </summary>
        /// <param name="linkToABContact">The guid representing a linked ABContact (AddressBook Contact)</param>
        /// <returns>ARCustomerCreationInfo instance with fields from AddressBook populated if linking occurred</returns>
        public ARCustomerCreationInfo InitializeCustomerCreationInfo(Guid linkToABContact)
        {
            if (linkToABContact == Guid.Empty)
                return InitializeCustomerCreationInfo();

            ARCustomerAddress newCust = null;
            m_ARCustomerService.InitializeCustomerFromAB(linkToABContact, out newCust);
            newCust.ABCompanyID = linkToABContact.ToString();

            return Converters.ConvertToAPI_ARCustomer(newCust);
        }

        /// <summary>
        /// Initializes/Populates a new instance of the <see cref="ARCustomerCreationInfo"/> class.
        /// </summary>
        /// <returns>A <see cref="ARCustomerCreationInfo"/></returns>
        public ARCustomerCreationInfo InitializeCustomerCreationInfo()
        {
            ARCustomerAddress newCust = null;
            m_ARCustomerService.InitializeCustomer(out newCust);


            return Converters.ConvertToAPI_ARCustomer(newCust);
        }


        /// <summary>
        /// Creates a ARCustomer from the customerToCreate entity.
        /// </summary>
        /// <param name="customerToCreate">The customer to create.</param>
        /// <exception cref="System.ArgumentException">ARCustomer should not be null.  Use InitializeVendor first.</exception>
        /// <exception cref="System.ConstraintException">Thrown when the customer could not be created, for example when <paramref name="customerToCreate.Customer"/> or <paramref name="customerToCreate.Type"/> is an invalid value</exception>
        public void CreateCustomer(ARCustomerCreationInfo customerToCreate)
        {
            if (customerToCreate == null)
            {
                throw new ArgumentException("ARCustomer should not be null.  Use InitializeVendor first.");
            }
            try
            {
                m_ARCustomerService.CreateCustomer(Converters.ConvertToCore_ARCustomerAddress(customerToCreate), new TaskSecurityService());
                LogMessage(Sage.Logging.LogSeverity.INFO, "Created Customer: " + customerToCreate.Customer);
            }
            catch (Exception ex)
            {
                LogMessage(Sage.Logging.LogSeverity.ERROR, "CreateCustomer failed: " + ex.Message);
                throw new ConstraintException(ex.Message);
            }

        }

        private static void LogMessage(Sage.Logging.LogSeverity ls, String sMessage)
        {

            try
            {
                ILogEntry logEntry;
                logEntry = ComponentFactory.CreateComponent<ILogEntry>(
                new ComponentActivationInfo("Sage.LS1.Logging.dll", "Sage.Logging.LogEntry", PathRegistrar.ResolveUrl("tspath://shared")));
                if (logEntry != null)
                {
                    logEntry.LogType = Sage.Logging.LogType.EVENT;
                    logEntry.Severity = ls;
                    logEntry.Message = sMessage;
                    logEntry.Task = "Sage.CRE300.AR_API : CreateCustomer";
                    logEntry.Create();
                }
            }
            catch // being called in catch -- eliminate multiple level of exception
            {
            }
        }

        /// <summary>
        /// Retrieve the list of available customer types and the default customer type.
        /// </summary>
        /// <returns>A <see cref="ARCustomerTypeList"/></returns>
        public ARCustomerTypeList GetAvailableCustomerTypes()
        {
            var defaultType = "";
            var customerTypeList = RepTermCodeWrapper.GetCustomList(345, out defaultType);
            return new ARCustomerTypeList(customerTypeList, defaultType);
        }


        /// <summary>
        /// Frees any held file handles.
        /// </summary>
        public void Dispose()
        {
            m_FileOpener.ReleaseFiles();
        }
    }

    class Converters
    {
        internal static ARCustomerAddress ConvertToCore_ARCustomerAddress(ARCustomerCreationInfo internalVendor)
        {
            ARCustomerAddress coreVendor = new ARCustomerAddress();
            new ARCustomerAddressRepository().Initialize(coreVendor);    // force default values
            coreVendor.Customer = internalVendor.Customer;
            coreVendor.CustomerType = internalVendor.Type;
            coreVendor.Name = internalVendor.Name;
            coreVendor.Address1 = internalVendor.Address1;
            coreVendor.Address2 = internalVendor.Address2;
            coreVendor.City = internalVendor.City;
            coreVendor.State = internalVendor.State;
            coreVendor.ZIPCode = internalVendor.ZIPCode;
            coreVendor.Telephone = internalVendor.Telephone;
            coreVendor.Fax = internalVendor.Fax;
            coreVendor.EmailAddress = internalVendor.EmailAddress;
            coreVendor.ABCompanyID = internalVendor.ABCompanyID;
            coreVendor.AutoText = internalVendor.Customer;

            return coreVendor;
        }

        internal static ARCustomerCreationInfo ConvertToAPI_ARCustomer(ARCustomerAddress apiCustomer)
        {
            ARCustomerCreationInfo apiCust = new ARCustomerCreationInfo(apiCustomer.ABCompanyID)
            {
                Customer = apiCustomer.Customer,
                Type = apiCustomer.CustomerType,
                Name = apiCustomer.Name,
                Address1 = apiCustomer.Address1,
                Address2 = apiCustomer.Address2,
                City = apiCustomer.City,
                State = apiCustomer.State,
                ZIPCode = apiCustomer.ZIPCode,
                Telephone = apiCustomer.Telephone,
                Fax = apiCustomer.Fax,
                EmailAddress = apiCustomer.EmailAddress
            };
            return apiCust;
        }
    }
}
