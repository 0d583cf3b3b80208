/*
 * Declares AR customer queries for payment processing: listing customers and their SPS details,
 * checking existence, locking, and filling a payment object from a customer.
 */
using System.Collections.Generic;
using Sage.CRE300.AccountingCore.Entities;

namespace Sage.CRE300.AcctgInfrastructure.Interfaces.Service_Interfaces
{
    public interface IARCustomerService
    {
        IEnumerable<Sage.CRE300.Accounting.Domain.ARCustomer> GetAllCustomers();
        IEnumerable<ARCustomerFieldsForSPS> GetAllARCustomerDetail(); 
        /// <summary>
        /// The key is passed by ref, so the implementation may replace the caller's key.
        /// </summary>
        bool GetCustomerForSPSByKey(ref string key, IPaymentsObject payment);
        bool DoesCustomerExist(IEnumerable<Sage.CRE300.Accounting.Domain.ARCustomer> customers, ref string customer);
        bool LockCustomer(string customer);
        bool UnlockCustomer();
    }
}
