/*
 * Declares a single query that returns every AR contact.
 */
using System.Collections.Generic;
using Sage.CRE300.AccountingCore.Entities;

namespace Sage.CRE300.AcctgInfrastructure.Interfaces.Service_Interfaces
{
    public interface IARContactService
    {
        IEnumerable<ARContact> GetAllARContacts();
    }
}
