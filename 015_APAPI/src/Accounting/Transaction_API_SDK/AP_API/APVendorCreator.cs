/*
 * Creates accounts-payable vendors through a vendor service built over master-file repositories.
 * The constructor checks the license, opens a data connection and session, opens the AP master and
 * address-book master files, and gives the service repositories bound to those file handles. A
 * caller first gets a creation-info object from one of the two initialize methods, fills it in,
 * and then passes it to CreateVendor. Converters maps that API object to the core entity and back.
 * Dispose releases the files the opener holds, so it belongs after the last call.
 */
using System;
using System.Security;
using System.Data;


#region ABCompany organization, ABAddress and ABContact
using Sage.CRE300.AcctgInfrastructure.Repositories;
using Sage.CRE300.AcctgInfrastructure.Services;
using Sage.Business.CRE; // PervasiveFileOpener
#endregion

namespace Sage.CRE300.AP_API
{
    public sealed class APVendorCreator  : IDisposable
    {
        public APVendorCreator(string dataFolder, string userName, SecureString password, string apiLicense)
        {
            // Only the data folder is required. A null user name or password is replaced with an
            // empty value, so the connection provider never receives null.
            if (string.IsNullOrEmpty(dataFolder)) throw new ArgumentException("datafolder can not be empty");
            if (null == userName) userName = "";
            if (null == password) password = new SecureString();

            // The license is checked before any connection or file is opened, so a rejected
            // license leaves nothing open.
            if (!Sage.CRE300.API_Entitlement.LicenseValidator.Validate("AP Create Vendor", apiLicense))
                throw new ArgumentException("License is not valid.");

            Sage.STO.DataConnectionProvider.DataConnectionProvider conn = new Sage.STO.DataConnectionProvider.DataConnectionProvider(userName, password, dataFolder);
            // The connection is established before the session is read from the factory. The
            // folder, user and password that the file opener uses come from that session, not from
            // the constructor arguments.
            conn.EstablishConnection();

            Sage.Data.CRE.CRESession session = Sage.Data.CRE.CRESessionFactory.GetCRESession();
            m_FileOpener = new Sage.Business.CRE.PervasiveFileOpener(session.CompanyDataFolder, session.UserName, session.Password, true);

            // The helper throws DataException if the file does not open, which stops construction
            // before the service is built.
            short hApM = OpenRequiredDataFile_ThrowError("Master.APM");
            APVendorRepository apVendorRepository = new APVendorRepository();
            apVendorRepository.OpenSession(dataFolder, hApM);

            // ABCompany linkage
            short hAbM = OpenRequiredDataFile_ThrowError("Master.ABM");
            // All four address-book repositories share the one handle opened on the address-book
            // master file.
            ABCompanyRepository abCoRepo = new ABCompanyRepository();
            abCoRepo.OpenSession(dataFolder, hAbM);
            ABContactRepository contactRepo = new ABContactRepository();
            contactRepo.OpenSession(dataFolder, hAbM);
            ABAddressRepository addressRepo = new ABAddressRepository();
            addressRepo.OpenSession(dataFolder, hAbM);
            ABGroupMemberRepository groupMemberRepo = new ABGroupMemberRepository();
            groupMemberRepo.OpenSession(dataFolder, hAbM);

            // The service gets all five repositories and a unit of work on the same data folder.
            // It is the only object the public methods use.
            this.m_APVendorService = new APVendorService(
                   apVendorRepository,
                   abCoRepo, contactRepo, addressRepo, groupMemberRepo,
                   new RepositoryUnitOfWork(dataFolder));
        }

        /// <summary>
        /// Set once in the constructor. Every initialize and create call goes through it.
        /// </summary>
        readonly Sage.CRE300.AcctgInfrastructure.Services.APVendorService m_APVendorService;
        /// <summary>
        /// Holds the open file handles for the lifetime of this instance. Dispose releases them.
        /// </summary>
        readonly PervasiveFileOpener m_FileOpener;


        /// <summary>
        /// Opens one file by name and returns its file number, which the repositories take as their
        /// handle. Any status other than Success becomes a DataException that carries the opener's
        /// error text.
        /// </summary>
        short OpenRequiredDataFile_ThrowError(string filename)
        {
            m_FileOpener.OpenDataFile(filename, false /* reqd */);
            if (PervasiveFileOpenerStatus.Success != m_FileOpener.GetStatus)
            {
                throw new DataException(m_FileOpener.GetError);
            }
            return m_FileOpener.GetFileNumber;
        }


        #region initialize and create

        /// <summary>Creates the file buffer, sets required (but not yet mutable values).  Typically used to populate UI controls.</summary>
        /// <param name="linkToABContact">Creates APVendorCreationInfo pre-populated for adding to the APVendor's list.</param>
        /// <returns>an APVendorCreationInfo object if successful or null on failure.</returns>
        public APVendorCreationInfo InitializeVendorCreationInfo(Guid linkToABContact)
        {
            // An empty Guid means there is no address-book link, so the call falls back to the
            // unlinked initializer.
            if (Guid.Empty == linkToABContact)
            {
                return InitializeVendorCreationInfo();
            }

            // Populate APVendor with information from AB
            Sage.CRE300.AccountingCore.Entities.APVendor apVendorCore;
            this.m_APVendorService.InitializeVendorFromAB(linkToABContact, out apVendorCore);
            // Whatever InitializeVendorFromAB left in ABCompanyID is replaced by the Guid's string
            // form. The converter passes that string to the internal constructor, which is the
            // only place the read-only property is set.
            apVendorCore.ABCompanyID = linkToABContact.ToString(); // override

            // Convert entity to serializable object
            APVendorCreationInfo newVendor = Converters.ConvertToAPI_APVendor(apVendorCore);
            return newVendor;
        }
        /// <summary>See <see cref="InitializeVendorCreationInfo(System.Guid)"/>.</summary>
        public APVendorCreationInfo InitializeVendorCreationInfo()
        {
            Sage.CRE300.AccountingCore.Entities.APVendor vendorCore;
            // The service supplies the starting values, including whatever ABCompanyID it leaves
            // on the entity.
            this.m_APVendorService.InitializeVendor(out vendorCore);

            // Convert entity to serializable object
            APVendorCreationInfo vendorAPI = Converters.ConvertToAPI_APVendor(vendorCore);
            return vendorAPI;
        }


        /// <summary>Inserts the new APVendor into USBO.</summary>
        /// <param name="vendorToCreate">Obtained from either <see cref="InitializeVendorCreationInfo(System.Guid)"/> or <see cref="InitializeVendorCreationInfo()"/>.</param>
        public void CreateVendor(APVendorCreationInfo vendorToCreate)
        {
            // Null is rejected here because the converter reads its fields without checking.
            if (null == vendorToCreate)
            {
                throw new ArgumentException("APVendor should not be null.  Use InitializeVendor first.");
            }

            try
            {
                // Any exception from the conversion or the service is logged and then rethrown as
                // ConstraintException. The new exception carries only the original message and no
                // inner exception.
                this.m_APVendorService.CreateVendor(
                    Converters.ConvertToCore_APVendor(vendorToCreate),
                    new Sage.CRE300.AcctgInfrastructure.Services.TaskSecurityService());
                // This is logged only after the service call returns without throwing.
                LogMessage(Sage.Logging.LogSeverity.Information, "Created Vendor: " + vendorToCreate.Vendor);
            }
            catch (Exception ex)
            {
                LogMessage(Sage.Logging.LogSeverity.Error, "CreateVendor failed: " + ex.Message);
                throw new ConstraintException(ex.Message);
            }
        }

        #endregion

        /// <summary>
        /// Logging is best effort. The log-entry component is created by assembly and type name at
        /// run time. If it comes back null, nothing is logged, and any exception is caught here, so
        /// logging never changes what the caller sees.
        /// </summary>
        static void LogMessage(Sage.Logging.LogSeverity ls, string sMessage)
        {
            try
            {
                Sage.Logging.ILogEntry LogEntry = Sage.Activation.ComponentFactory.CreateComponent<Sage.Logging.ILogEntry>(
                    new Sage.Activation.ComponentActivationInfo("Sage.LS1.Logging.dll",
                        "Sage.Logging.LogEntry",
                        Sage.Configuration.PathRegistrar.ResolveUrl("tspath://shared")));

                if (LogEntry != null)
                {
                    LogEntry.LogType = Sage.Logging.LogType.LS1;
                    LogEntry.Severity = ls;
                    LogEntry.Message = sMessage;
                    // The same task label is written for every message, whether it records a
                    // success or a failure.
                    LogEntry.Task = "Sage.CRE300.AP_API : CreateVendor";
                    LogEntry.Create();
                }
            }
            catch { }
        }


        /// <summary>Convenience methods to expose localized and safe names for cross-product compatibility.</summary>
        public static string GetVendorTypeName(APVendorCreationInfo.VendorTypeEnum vendorType)
        {
            string rawName;
            // None, and any number outside the named enum values, falls to "Unsupported".
            switch (vendorType)
            {
                case APVendorCreationInfo.VendorTypeEnum.VendorType_1: rawName = "<50I>"; break;
                case APVendorCreationInfo.VendorTypeEnum.VendorType_2: rawName = "<51I>"; break;
                case APVendorCreationInfo.VendorTypeEnum.VendorType_3: rawName = "<52I>"; break;
                case APVendorCreationInfo.VendorTypeEnum.Summary: rawName = "Summary"; break;
                case APVendorCreationInfo.VendorTypeEnum.VendorType_4: rawName = "<500I>"; break;
                case APVendorCreationInfo.VendorTypeEnum.CreditCardVendor: rawName = "Credit Card"; break;
                default: rawName = "Unsupported"; break;
            }
            // The raw name is passed with the fixed argument 16 to ReplaceCustomDescriptions, and
            // the result of that call is returned.
            return Sage.CRE300.Accounting.RepTermCodeWrapper.ReplaceCustomDescriptions(16, rawName);
        }


        #region IDisposable Members

        public void Dispose()
        {
            // The repositories inside the service work through these handles, so no initialize or
            // create call should follow Dispose.
            this.m_FileOpener.ReleaseFiles();
        }

        #endregion
    }


    #region Converter

    /// <summary>
    /// Has only static mapping methods. The private constructor stops anyone from creating
    /// instances.
    /// </summary>
    internal class Converters
    {
        Converters() { }

        internal static APVendorCreationInfo ConvertToAPI_APVendor(Sage.CRE300.AccountingCore.Entities.APVendor internalVendor)
        {
            // The entity's numeric Type is cast straight to the enum, so a value with no matching
            // name carries over as an unnamed enum value.
            return new APVendorCreationInfo(internalVendor.ABCompanyID)
            {
                Vendor = internalVendor.Vendor,
                VendorType = (APVendorCreationInfo.VendorTypeEnum)internalVendor.Type,
                Name = internalVendor.Name,
                Address1 = internalVendor.Address1,
                Address2 = internalVendor.Address2,
                City = internalVendor.City,
                State = internalVendor.State,
                Zip = internalVendor.ZIP,
                Telephone = internalVendor.Telephone,
                FaxNumber = internalVendor.FaxNumber,
                CustomerNumber = internalVendor.CustomerNumber
            };
        }

        internal static Sage.CRE300.AccountingCore.Entities.APVendor ConvertToCore_APVendor(APVendorCreationInfo apiVendor)
        {
            var repo = new Sage.CRE300.AcctgInfrastructure.Repositories.APVendorRepository();
            var entityApvendor = new Sage.CRE300.AccountingCore.Entities.APVendor();
            // The repository initializes a blank entity before the API fields are copied over it.
            // Entity fields not copied below keep whatever Initialize gave them.
            repo.Initialize(entityApvendor);
            entityApvendor.Vendor = apiVendor.Vendor;
            // The enum is cast back to its number; for example, CreditCardVendor becomes 6.
            entityApvendor.Type = (short)apiVendor.VendorType;
            entityApvendor.Name = apiVendor.Name;
            entityApvendor.Address1 = apiVendor.Address1;
            entityApvendor.Address2 = apiVendor.Address2;
            entityApvendor.City = apiVendor.City;
            entityApvendor.State = apiVendor.State;
            entityApvendor.ZIP = apiVendor.Zip;
            entityApvendor.Telephone = apiVendor.Telephone;
            entityApvendor.FaxNumber = apiVendor.FaxNumber;
            entityApvendor.CustomerNumber = apiVendor.CustomerNumber;
            // ABCompanyID is carried back so the address-book link set during initialization
            // reaches the service.
            entityApvendor.ABCompanyID = apiVendor.ABCompanyID;

            return entityApvendor;
        }
    }

    #endregion

}
