/*
 * Declares payroll data access: the DataFolder, EnableRLS and DisableRLS over an ArrayList of file
 * and authorization numbers, and Aatrix group lookup by group ID with Initialize, Add, Update and
 * Remove on the concrete PRAatrixGroup.
 */
using System;
using Sage.CRE300.Accounting.Domain;
using Sage.Data.CRE.Transactional;

namespace Sage.CRE300.Accounting
{
    /// <summary>
    /// Interface used for creating an Payroll Repository
    /// </summary>
    [System.CLSCompliant(false)]
    public interface IPRSystemRepository
    {
        //******** DataFolder ********
        DataFolder GetDataFolder();

        //******** PR Aatrix Groups ********
        void EnableRLS(System.Collections.ArrayList listOfFileAndAuthNumbers);

        void DisableRLS(System.Collections.ArrayList listOfFileAndAuthNumbers);


        IPRAatrixGroup GetAatrixGroup(string groupId);

        void Initialize(PRAatrixGroup scdv);
        void Remove(PRAatrixGroup scdv);
        int Update(PRAatrixGroup scdv);
        void Add(PRAatrixGroup scdv);

    }
}
