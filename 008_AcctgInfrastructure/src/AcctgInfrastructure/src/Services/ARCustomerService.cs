using System;
using System.Collections.Generic;
using Sage.CRE300.Accounting;
using Sage.CRE300.Accounting.Domain;
using Sage.CRE300.AccountingCore.Entities;
using Sage.CRE300.AccountingCore.Interfaces;
using Sage.CRE300.AcctgInfrastructure.Interfaces.Service_Interfaces;
using Sage.CRE300.AcctgInfrastructure.Repositories;

namespace Sage.CRE300.AcctgInfrastructure.Services
{
    public class ARCustomerService : IARCustomerService
    {
        private readonly ARMasterRepository _armRepository;
        private readonly ARCustomerFieldsForSPSRepository _arCustomerFieldsForSPSRepository;

        public ARCustomerService(IARMasterRepository armRepository, IARCustomerFieldsForSPSRepository arCustomerForSpsRepository)
        {
            _armRepository = (ARMasterRepository)armRepository;
            _arCustomerFieldsForSPSRepository = (ARCustomerFieldsForSPSRepository)arCustomerForSpsRepository;
        }

        /// <summary>
        /// Wrapper method to return the full ARCustomer list.
        /// </summary>
        /// <returns>A list of all AR customer records.</returns>
        public IEnumerable<ARCustomer> GetAllCustomers()
        {
            return _armRepository.GetAllARCustomers();
        }

        public IEnumerable<ARCustomerFieldsForSPS> GetAllARCustomerDetail()
        {
            return _arCustomerFieldsForSPSRepository.GetAllARCustomerDetail();
        }

        public bool DoesCustomerExist(IEnumerable<ARCustomer> customers, ref string customer)
        {
            foreach (var arCustomer in customers)
            {
                if (arCustomer.Customer.Equals(customer, StringComparison.CurrentCultureIgnoreCase))
                {
                    customer = arCustomer.Customer;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Method to retrieve the customer account from a search key.  This method will accept a simple search key and return a single record from VF_ARCUSTOMER_FOR_SPS.
        /// </summary>
        /// <param name="key">Customer key to search against.</param>
        /// <remarks>The search key should have been validated before calling this method.</remarks>
        public bool GetCustomerForSPSByKey(ref string key, IPaymentsObject payment)
        {
            bool success = false;
            var repository = _arCustomerFieldsForSPSRepository as IRepository<ARCustomerFieldsForSPS, string>;
            if (repository != null)
            {
                var customer = repository.Get(key);

                if (customer != null)
                {
                    key = customer.Customer;
                    success = true;
                    if (payment != null)
                    {
                        if (!string.IsNullOrEmpty(customer.BillingAddress1))
                        {
                            payment.AddressLine1 = customer.BillingAddress1;
                            payment.AddressLine2 = customer.BillingAddress2;
                            payment.City = customer.BillingCity;
                            payment.State = customer.BillingState;
                            payment.ZipCode = customer.BillingZIPCode;
                            payment.EmailAddress = customer.BillingEmailAddress;
                        }
                        else
                        {
                            payment.AddressLine1 = customer.Address1;
                            payment.AddressLine2 = customer.Address2;
                            payment.City = customer.City;
                            payment.State = customer.State;
                            payment.ZipCode = customer.ZIPCode;
                            payment.EmailAddress = customer.EmailAddress;
                        }
                        payment.Telephone = customer.Telephone;
                        payment.Fax = customer.Fax;
                    }
                }
            }
            return success;
        }
        
        /// <summary>
        /// Method to lock a customer
        /// by locking we mean write a lock for the customer payment setup record (ARI)
        /// </summary>
        /// <returns>bool that is the result of getting the record for read</returns>
        public bool LockCustomer(string customer)
        {
            return _armRepository.LockCustomer(customer);
        }

        /// <summary>
        /// Method to unlock a customer
        /// by unlocking we mean removing the write lock on the customer payment setup record (ARI)
        /// </summary>
        /// <returns>bool that is the result of unlocking the record</returns>
        public bool UnlockCustomer()
        {
            return _armRepository.UnlockCustomer();
        }
    }
}
