/*
 * Creates AR customers together with their linked AB company records, and builds pre-filled
 * customer entities for callers to edit before creating one. Initialization either starts from
 * repository defaults or copies name, phone, fax, email and the business address from an existing
 * AB company. CreateCustomer checks for duplicates, validates and normalizes fields, checks two
 * security rights, then gathers the customer, company and address into one EntityContainer. All of
 * it is saved in a single unit-of-work call at the end, so nothing is written if any earlier check
 * throws.
 */
using System;
using System.Data;
using Sage.CRE300.AccountingCore;
using Sage.CRE300.AccountingCore.Entities;
using Sage.CRE300.AccountingCore.Interfaces;
using Sage.CRE300.AcctgInfrastructure.Interfaces.Service_Interfaces;
using Sage.CRE300.Accounting;
using Sage.CRE300.AcctgInfrastructure.Repositories;

namespace Sage.CRE300.AcctgInfrastructure.Services
{
    public class ARCustomerAddressService
    {
        /// <summary>
        /// These values are passed to RepTermCodeWrapper to fetch the Customer field's width,
        /// capitalization rule and the customer type list.
        /// </summary>
        private const int ARMasterFileType = 300;
        private const int CustomerFieldNum = 0;
        private const int CustomerTypeListId = 345;

        private readonly ABCompanyRepository _abCompanyRepository;
        private readonly ABContactRepository _abContactRepository;
        private readonly ABAddressRepository _abAddressRepository;
        private readonly ABGroupMemberRepository _abGroupMemberRepository;
        private readonly ARCustomerAddressRepository _arCustomerAddressRepository;
        private readonly IRepositoryUnitOfWork _unitOfWork;

        public ARCustomerAddressService(IARCustomerAddressRepository arCustomerAddressRepository,
            IABCompanyRepository abCompanyRepository,
            IABContactRepository abContactRepository,
            IABAddressRepository abAddressRepository,
            IABGroupMemberRepository abGroupMemberRepository,
            IRepositoryUnitOfWork unitOfWork)
        {
            // The constructor takes interfaces but casts each one to its concrete repository
            // class, so passing any other implementation throws InvalidCastException here.
            _arCustomerAddressRepository = (ARCustomerAddressRepository)arCustomerAddressRepository;
            _abCompanyRepository = (ABCompanyRepository)abCompanyRepository;
            _abContactRepository = (ABContactRepository)abContactRepository;
            _abAddressRepository = (ABAddressRepository)abAddressRepository;
            _abGroupMemberRepository = (ABGroupMemberRepository)abGroupMemberRepository;
            _unitOfWork = unitOfWork;
            // Registering every repository with the unit of work lets the single Save call in
            // CreateCustomer persist entities that belong to any of them.
            _unitOfWork.RegisterRepository(_arCustomerAddressRepository);
            _unitOfWork.RegisterRepository(_abCompanyRepository);
            _unitOfWork.RegisterRepository(_abContactRepository);
            _unitOfWork.RegisterRepository(_abAddressRepository);
            _unitOfWork.RegisterRepository(_abGroupMemberRepository);
        }

        /// <summary>
        /// This method is responsible for creating an empty customer entity initialized with default values from the database.
        /// If a relationship already exists, throw an exception.
        /// </summary>
        /// <param name="abCompanyGuid">AB Company ID</param>
        /// <param name="emptyCustomer">reference of type ARCustomerAddress to be initialized</param>
        public void InitializeCustomerFromAB(Guid abCompanyGuid, out ARCustomerAddress emptyCustomer)
        {
            // An empty GUID means there is no AB company to copy from, so a plain default customer
            // is returned with no duplicate check.
            if (abCompanyGuid == Guid.Empty)
            {
                InitializeCustomer(out emptyCustomer);
                return;
            }

            // The duplicate check comes before anything is built, so a company already linked to a
            // customer fails without creating an entity.
            if (_arCustomerAddressRepository.GetCustomerFromABContact(abCompanyGuid.ToString()) != null)
                throw new DataException("This AB Company ID is already associated with an existing customer.");

            InitializeCustomer(out emptyCustomer);

            ABCompany abCompany = _abCompanyRepository.Get(abCompanyGuid.ToString());
            if (abCompany == null)
            {
                throw new DataException("abCompanyGuid not found.");
            }

            // Only the Business address is read; when it is missing the address fields keep their
            // initialized defaults while name, phone, fax and email are still copied.
            ABAddress abAddress = _abAddressRepository.Get(new ABAddressKey { ContactID = abCompanyGuid.ToString(), AddressType = ABAddress.AddressTypeEnum.Business });

            emptyCustomer.Name = abCompany.CompanyName;
            if (abAddress != null)
            {
                emptyCustomer.Address1 = abAddress.Address1;
                emptyCustomer.Address2 = abAddress.Address2;
                emptyCustomer.City = abAddress.City;
                emptyCustomer.State = abAddress.State;
                emptyCustomer.ZIPCode = abAddress.PostalCode;
            }
            emptyCustomer.Telephone = abCompany.PrimaryPhone;
            emptyCustomer.Fax = abCompany.PrimaryFax;
            emptyCustomer.EmailAddress = abCompany.EmailAddress;

            emptyCustomer.ABCompanyID = abCompanyGuid.ToString();
        }

        /// <summary>
        /// This method is responsible for creating an empty customer entity initialized with default values from the database.
        /// </summary>
        /// <param name="emptyCustomer">reference of type ARCustomerAddress to be initialized</param>
        public void InitializeCustomer(out ARCustomerAddress emptyCustomer)
        {
            // The date is rebuilt from year, month and day so DateEstablished holds today at
            // midnight. The repository then fills its remaining default values into the same
            // object.
            emptyCustomer = new ARCustomerAddress { Customer = string.Empty, Name = string.Empty, DateEstablished = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day) };
            _arCustomerAddressRepository.Initialize(emptyCustomer);
        }

        /// <summary>
        /// Method to create a new customer and update the requested fields
        /// </summary>
        public void CreateCustomer(ARCustomerAddress customerToCreate, ITaskSecurityService securityService)
        {
            Guid abCompanyGuid;
            ABCompany company = null;

            EntityContainer container = new EntityContainer();
            // With no AB company ID, a new GUID and a blank ABCompany are created, so the customer
            // gets a new AB company rather than a link to an existing one.
            if (string.IsNullOrEmpty(customerToCreate.ABCompanyID))
            {
                abCompanyGuid = Guid.NewGuid();
                company = new ABCompany();
            }
            else
            {
                // Guid.ToString yields lowercase hex, so the duplicate check and company lookup
                // use the lowercase form, while the ID stored on the customer at the later
                // assignment is upper-cased.
                abCompanyGuid = new Guid(customerToCreate.ABCompanyID.ToUpper());
                if (_arCustomerAddressRepository.GetCustomerFromABContact(abCompanyGuid.ToString()) != null)
                    throw new DataException("This AB Company ID is already associated with an existing customer.");
                
                company = _abCompanyRepository.Get(abCompanyGuid.ToString());
            }

            // Validation may change the entity: it can upper-case the Customer ID and replace an
            // empty CustomerType with the default. Both validation and the two security checks run
            // before anything is added to the container.
            ValidateNewCustomer(customerToCreate);

            // Validate security
            ValidateSecurity(securityService, "AB > Company");
            ValidateSecurity(securityService, "AR > Customer");

            // The stored link is always the upper-case form, for example
            // "3F2504E0-4F89-11D3-9A0C-0305E82C3301".
            customerToCreate.ABCompanyID = abCompanyGuid.ToString().ToUpper();
            container.AddEntity(customerToCreate, _arCustomerAddressRepository);

            var abService = new ABContactService(_abCompanyRepository, _abContactRepository, _abAddressRepository, _abGroupMemberRepository);

            company.CompanyName = customerToCreate.Name;
            company.PrimaryFax = customerToCreate.Fax;
            company.PrimaryPhone = customerToCreate.Telephone;
            company.SortAs = customerToCreate.Name;
            company.EmailAddress = customerToCreate.EmailAddress;
            company.Type = "Client";
            
            var address = new ABAddress
            {
                Address1 = customerToCreate.Address1,
                Address2 = customerToCreate.Address2,
                City = customerToCreate.City,
                State = customerToCreate.State,
                PostalCode = customerToCreate.ZIPCode,
                AddressType = (short)ABAddress.AddressTypeEnum.Business
            };
            
            // The container is passed by ref so ABContactService can add the company and address
            // entities alongside the customer already in it.
            abService.UpdateContact(company, (int)ABContact.ContactTypeEnum.Company, address, abCompanyGuid, ref container);

            // This is the only write in the method; every entity collected in the container is
            // saved together.
            _unitOfWork.Save(container.Entities);
        }

        private void ValidateSecurity(ITaskSecurityService securityService, string accessRequired)
        {
            if (!securityService.AccessAllowed(accessRequired))
            {
                throw new UnauthorizedAccessException("The specified user does not have access to " + accessRequired + ".");
            }
        }

        private void ValidateNewCustomer(ARCustomerAddress customerToCreate)
        {
            if (string.IsNullOrEmpty(customerToCreate.Customer))
            {
                throw new DataException("Customer field is required.");
            }
            if (string.IsNullOrEmpty(customerToCreate.Name))
            {
                throw new DataException("Name field is required.");
            }
            if (_arCustomerAddressRepository.Get(customerToCreate.Customer) != null)
            {
                throw new DataException("A customer with this Customer ID already exists.");
            }
            // The Customer width comes from RepTermCodeWrapper instead of a fixed number, while
            // the other widths are fixed. Empty or null fields pass these checks; the required
            // fields were already checked above.
            VerifyMaxFieldLength(customerToCreate.Customer, "Customer", RepTermCodeWrapper.GetFieldWidth(ARMasterFileType, CustomerFieldNum));
            VerifyMaxFieldLength(customerToCreate.CustomerType, "CustomerType", 20);
            VerifyMaxFieldLength(customerToCreate.Name, "Name", 35);
            VerifyMaxFieldLength(customerToCreate.Address1, "Address1", 30);
            VerifyMaxFieldLength(customerToCreate.Address2, "Address2", 30);
            VerifyMaxFieldLength(customerToCreate.City, "City", 30);
            VerifyMaxFieldLength(customerToCreate.State, "State", 4);
            VerifyMaxFieldLength(customerToCreate.ZIPCode, "ZIPCode", 10);
            VerifyMaxFieldLength(customerToCreate.Telephone, "Telephone", 15);
            VerifyMaxFieldLength(customerToCreate.Fax, "Fax", 15);
            VerifyMaxFieldLength(customerToCreate.EmailAddress, "EmailAddress", 50);
            // Capitalization runs only after the length check and after the duplicate lookup,
            // which therefore used the value as typed.
            if (RepTermCodeWrapper.GetCapitals(ARMasterFileType, CustomerFieldNum))
            {
                customerToCreate.Customer = customerToCreate.Customer.ToUpper();
            }
            customerToCreate.CustomerType = VerifyCustomerType(customerToCreate.CustomerType);
        }

        private static void VerifyMaxFieldLength(string field, string fieldName, int maxLength)
        {
            // Example: a State of "ABCDE" has length 5, more than 4, and throws; a null State
            // passes.
            if (!string.IsNullOrEmpty(field) && field.Length > maxLength)
            {
                throw new DataException(fieldName + " field must not be longer than " + maxLength + " characters.");
            }
        }

        private static string VerifyCustomerType(string customerType)
        {
            string defaultCustomerType;
            // The match uses == and is case-sensitive. An exact match is returned unchanged.
            if (RepTermCodeWrapper.GetCustomList(CustomerTypeListId, out defaultCustomerType).Find(t => t == customerType) == null)
            {
                // An empty or null type with no match is replaced by the default returned with the
                // list; a non-empty type with no match throws.
                if (string.IsNullOrEmpty(customerType))
                {
                    customerType = defaultCustomerType;
                }
                else
                {
                    throw new DataException(customerType + " is not a valid Customer Type.");
                }
            }
            return customerType;
        }
    }
}
