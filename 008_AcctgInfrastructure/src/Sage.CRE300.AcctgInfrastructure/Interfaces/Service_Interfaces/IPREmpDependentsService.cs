/*
 * Declares listing one employee's dependents, with bool-returning create, update and key-only
 * delete, and a name length as an unsigned short.
 */
using System.Collections.Generic;
using Sage.CRE300.AccountingCore.Entities;

namespace Sage.CRE300.AcctgInfrastructure.Interfaces.Service_Interfaces
{
    public interface IPREmpDependentsService
    {
        IEnumerable<PREmpDependents> GetEmployeeDependents(string employeeId);
        bool Create(PREmpDependents entity);
        bool Delete(PREmpDependentsKey key);
        bool Update(PREmpDependents entity);
        ushort GetNameLength();
    }
}
