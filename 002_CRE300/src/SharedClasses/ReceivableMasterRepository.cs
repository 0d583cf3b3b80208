using Sage.Data.CRE.Transactional;
using Sage.CRE300.Accounting;
using Sage.CRE300.Accounting.DAL;
using Sage.CRE300.Accounting.Domain;

namespace Sage.CRE300.Accounting
{
    /// <summary>
    /// Interface used for creating an Accounts Receivable Repository
    /// </summary>
    public interface IARMasterRepository
    {
        //******* CUSTOMERS ********

        int GetActiveCustomerCount();

        bool LockCustomer(string customer);

        bool UnlockCustomer();

        System.Collections.Generic.IEnumerable<ARCustomer> GetAllARCustomers();
 
    }

}
