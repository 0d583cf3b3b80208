using System.Collections.Generic;

using Sage.Data.CRE.Transactional; //For Repository superclass
using Sage.CRE300.Accounting.Domain; //For item types


namespace Sage.CRE300.Accounting
{
    /// <summary>
    /// Interface used for creating an Address Book Repository
    /// </summary>
    public interface IABMasterRepository
    {

        //******** ABContact ******
        IEnumerable<IABContact> GetABContactsbyContactName(string contactName, bool bIncludeInactive);
        int GetABContactCount();
        IABContact GetABContact(string abContactGUID);

        IABCompany GetABCompany(string abContactGUID);

        IABPerson GetABPerson(string abContactGUID);


    }

}
