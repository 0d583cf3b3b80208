/*
 * Creates accounts-payable vendors linked to address-book companies, and pre-fills a new vendor
 * from an existing address-book company and its billing address. The constructor registers all
 * five repositories with one unit of work. CreateVendor then gathers the vendor and its
 * address-book records in an EntityContainer and writes them with a single Save call. Duplicate,
 * field and permission checks all run before any record is added, and the address-book data goes
 * through ABContactService built on the same repositories.
 */
using System;
using Sage.CRE300.AcctgInfrastructure.Interfaces.Service_Interfaces;
using Sage.CRE300.AccountingCore.Entities;
using Sage.CRE300.AccountingCore.Interfaces;
using Sage.CRE300.AcctgInfrastructure.Repositories;
using Sage.CRE300.Accounting;

namespace Sage.CRE300.AcctgInfrastructure.Services
{
    public class APVendorService : IAPVendorService
    {
        private readonly APVendorRepository _apVendorRepository;
        private readonly ABCompanyRepository _abCompanyRepository;
        private readonly ABContactRepository _abContactRepository;
        private readonly ABAddressRepository _abAddressRepository;
        private readonly ABGroupMemberRepository _abGroupMemberRepository;
        private readonly IRepositoryUnitOfWork _unitOfWork;

        public APVendorService(
            IAPVendorRepository apVendorRepository,
            IABCompanyRepository abCompanyRepository,
            IABContactRepository abContactRepository,
            IABAddressRepository abAddressRepository,
            IABGroupMemberRepository abGroupMemberRepository,
            IRepositoryUnitOfWork unitOfWork)
        {
            // Each cast requires the injected object to be exactly this repository class or a
            // subclass; any other implementation of the interface throws InvalidCastException when
            // the service is constructed.
            _apVendorRepository = (APVendorRepository)apVendorRepository;
            _abCompanyRepository = (ABCompanyRepository)abCompanyRepository;
            _abContactRepository = (ABContactRepository)abContactRepository;
            _abAddressRepository = (ABAddressRepository)abAddressRepository;
            _abGroupMemberRepository = (ABGroupMemberRepository) abGroupMemberRepository;

            _unitOfWork = unitOfWork;
            _unitOfWork.RegisterRepository(_apVendorRepository);
            _unitOfWork.RegisterRepository(_abCompanyRepository);
            _unitOfWork.RegisterRepository(_abContactRepository);
            _unitOfWork.RegisterRepository(_abAddressRepository);
            _unitOfWork.RegisterRepository(_abGroupMemberRepository);
        }

        /// <summary>
        /// An address-book company that already backs a vendor is refused first; a default vendor
        /// is then built and overlaid with the company's name, phone, fax and inactive flag. The
        /// billing address is optional, and without it the address fields keep what
        /// InitializeVendor set. A missing company throws after emptyVendor has already been
        /// assigned.
        /// </summary>
        public void InitializeVendorFromAB(Guid abCompanyGuid, out APVendor emptyVendor)
        {
            if (_apVendorRepository.GetVendorFromABContact(abCompanyGuid.ToString()) != null)
                throw new System.Data.DataException("This AB Company ID is already associated with an existing vendor.");

            InitializeVendor(out emptyVendor);
            ABCompany abCompany = _abCompanyRepository.Get(abCompanyGuid.ToString());
            if (abCompany != null)
            {
                // The key pairs the company's GUID string with the Billing type, so only the
                // billing address is read.
                ABAddress billingAddress = _abAddressRepository.Get(new ABAddressKey()
                {
                    ContactID = abCompanyGuid.ToString(),
                    AddressType = ABAddress.AddressTypeEnum.Billing
                });

                emptyVendor.Name = abCompany.CompanyName;
                if (billingAddress != null)
                {
                    emptyVendor.Address1 = billingAddress.Address1;
                    emptyVendor.Address2 = billingAddress.Address2;
                    emptyVendor.City = billingAddress.City;
                    emptyVendor.State = billingAddress.State;
                    emptyVendor.ZIP = billingAddress.PostalCode;
                }

                emptyVendor.Telephone = abCompany.PrimaryPhone;
                emptyVendor.FaxNumber = abCompany.PrimaryFax;
                emptyVendor.Inactive = abCompany.Inactive;
            }
            else
                throw new System.Data.DataException("abCompanyGuid not found.");
        }

        public void InitializeVendor(out APVendor emptyVendor)
        {
            // Vendor and Name start as empty strings rather than null, and the same object is then
            // passed to the repository's Initialize.
            emptyVendor = new APVendor()
            {
                Vendor = string.Empty, 
                Name = string.Empty, 
                Type = (short) APVendor.VendorType.BothCompanyAndIndividual
            };
            _apVendorRepository.Initialize(emptyVendor);
        }

        /// <summary>
        /// An empty ABCompanyID means a new GUID and a fresh ABCompany. A non-empty one must parse
        /// as a GUID, or new Guid throws FormatException, and must not already belong to a vendor.
        /// Every check throws, so nothing reaches the closing Save unless all pass.
        /// </summary>
        public void CreateVendor(APVendor vendorToCreate, ITaskSecurityService securityService)
        {
            Guid abGuid;
            ABCompany abCompany;

            EntityContainer entities = new EntityContainer();

            if (string.IsNullOrEmpty(vendorToCreate.ABCompanyID))
            {
                abGuid = Guid.NewGuid();
                abCompany = new ABCompany();
            }
            else
            {
                abGuid = new Guid(vendorToCreate.ABCompanyID);

                if (_apVendorRepository.GetVendorFromABContact(abGuid.ToString()) != null)
                    throw new System.Data.DataException("This AB Company ID is already associated with an existing vendor.");

                abCompany = _abCompanyRepository.Get(abGuid.ToString());
            }

            ValidateNewVendor(vendorToCreate);
            ValidateSecurity(securityService, "AB > Company");
            ValidateSecurity(securityService, "AP > Vendors");

            // The default GUID form is 32 hex digits plus 4 hyphens, 36 characters, which exactly
            // meets the ABCompanyID limit in ValidateNewVendor; it is stored upper-case.
            vendorToCreate.ABCompanyID = abGuid.ToString().ToUpper();
            entities.AddEntity(vendorToCreate, _apVendorRepository);

            // The company name also becomes SortAs, and the company type is fixed to Other.
            ABContactService abContactService = new ABContactService(_abCompanyRepository, 
                _abContactRepository, _abAddressRepository, _abGroupMemberRepository);
            abCompany.CompanyName = vendorToCreate.Name;
            abCompany.PrimaryFax = vendorToCreate.FaxNumber;
            abCompany.PrimaryPhone = vendorToCreate.Telephone;
            abCompany.SortAs = vendorToCreate.Name;
            abCompany.Type = "Other";
            var billingAddress = new ABAddress()
            {
                Address1 = vendorToCreate.Address1,
                Address2 = vendorToCreate.Address2,
                City = vendorToCreate.City,
                State = vendorToCreate.State,
                PostalCode = vendorToCreate.ZIP,
                AddressType = (short)ABAddress.AddressTypeEnum.Billing
            };
            // The container is passed by ref, so any records UpdateContact adds to it are saved
            // together with the vendor.
            abContactService.UpdateContact(abCompany, 1, billingAddress, abGuid, ref entities);

            _unitOfWork.Save(entities.Entities);
        }

        /// <summary>
        /// CreateVendor calls this for both the AB company and the AP vendor task; a denial throws
        /// UnauthorizedAccessException naming the task.
        /// </summary>
        private void ValidateSecurity(ITaskSecurityService securityService, string accessRequired)
        {
            if (!securityService.AccessAllowed(accessRequired))
                throw new UnauthorizedAccessException("The specified user does not have access to " + accessRequired + ".");
        }

        private void ValidateNewVendor(APVendor vendorToCreate)
        {
            // TrimStart with an empty char array removes leading whitespace only: an all-space ID
            // becomes empty and fails the required check, while trailing spaces stay and count
            // toward the length limit.
            vendorToCreate.Vendor = vendorToCreate.Vendor.TrimStart(new char[] { });

            //check for duplicates
            if (vendorToCreate.Vendor.Length == 0)
                throw new System.Data.DataException("Vendor ID is required.");

            // Uniqueness is checked on the trimmed ID, before the optional upper-casing at the end
            // of this method.
            if (_apVendorRepository.Get(vendorToCreate.Vendor) != null)
                throw new System.Data.DataException("A vendor with this Vendor ID already exists.");

            if (vendorToCreate.Name.Length == 0)
                throw new System.Data.DataException("Vendor Name is required.");

            //Sanity checks for fields.
            if (vendorToCreate.Type < Convert.ToInt16(APVendor.VendorType.Individual) || vendorToCreate.Type > Convert.ToInt16(APVendor.VendorType.Other))
                throw new System.Data.DataException("Vendor Type is invalid.  Type must be between " + Convert.ToInt16(APVendor.VendorType.Individual) + " and " + Convert.ToInt16(APVendor.VendorType.Other) + ".");

            // The Vendor width comes from AP field settings at run time; the other limits are
            // fixed. Null or empty values pass these checks.
            VerifyMaxFieldLength(vendorToCreate.Vendor, "Vendor", RepTermCodeWrapper.GetFieldWidth((short)Controller.AP, (short)AP.CVENDOR));
            VerifyMaxFieldLength(vendorToCreate.Name, "Name", 30);
            VerifyMaxFieldLength(vendorToCreate.Address1, "Address1", 33);
            VerifyMaxFieldLength(vendorToCreate.Address2, "Address2", 33);
            VerifyMaxFieldLength(vendorToCreate.City, "City", 30);
            VerifyMaxFieldLength(vendorToCreate.State, "State", 4);
            VerifyMaxFieldLength(vendorToCreate.ZIP, "ZIP", 10);
            VerifyMaxFieldLength(vendorToCreate.Telephone, "Telephone", 15);
            VerifyMaxFieldLength(vendorToCreate.FaxNumber, "FaxNumber", 15);
            VerifyMaxFieldLength(vendorToCreate.CustomerNumber, "Customer Number", 30);
            VerifyMaxFieldLength(vendorToCreate.ABCompanyID, "ABCompanyID", 36);

            // Upper-casing happens after the length checks, and only when the AP settings ask for
            // capitals on the vendor field.
            if (RepTermCodeWrapper.GetCapitals((short)Controller.AP, (short)AP.CVENDOR))
                vendorToCreate.Vendor = vendorToCreate.Vendor.ToUpper();
        }

        /// <summary>
        /// With maxLength 30, a 30-character value passes and a 31-character one throws a
        /// DataException naming the field and limit.
        /// </summary>
        private void VerifyMaxFieldLength(string field, string fieldName, int maxLength)
        {
            if (!string.IsNullOrEmpty(field))
            {
                if (field.Length > maxLength)
                    throw new System.Data.DataException(fieldName + " field must not be longer than " + maxLength + " characters.");
            }
        }

        public void LookupVendor(string vendorID, out APVendor outVendor)
        {
            throw new NotSupportedException();
        }

        public void LookupVendor(Guid abCompanyGuid, out APVendor outVendor)
        {
            throw new NotSupportedException();
        }
    }
}
