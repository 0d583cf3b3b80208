/*
 * Declares reads of all allocated-hours records or one employee's records for a year. It also
 * declares create, update and key-only delete, each reporting success as a bool.
 */
using Sage.CRE300.AccountingCore.Entities;
using System.Collections.Generic;

namespace Sage.CRE300.AcctgInfrastructure.Interfaces.Service_Interfaces
{
    public interface IPREmpAllocatedHoursService
    {
        IEnumerable<PREmpAllocatedHours> GetAllAllocatedHours();
        IEnumerable<PREmpAllocatedHours> GetAllocatedHours(string employee, int year);
        bool Create(PREmpAllocatedHours entity);
        bool Delete(PREmpAllocatedHoursKey key);
        bool Update(PREmpAllocatedHours entity);
    }
}
