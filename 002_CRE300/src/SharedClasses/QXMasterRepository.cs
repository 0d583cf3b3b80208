using Sage.ELNETIA.CRESTO.Wrapper; //For STO session Wrapper info
using Sage.BCM.DataTypes; //For AssemblyLocation type
using Sage.Data.CRE.Transactional;
using Sage.Data.CRE.Marshal;
using Sage.Data.CRE.Interfaces;
using Sage.CRE300.Accounting.Domain;

namespace Sage.CRE300.Accounting
{
    /// <summary>
    /// Interface used for creating an Quality Master Repository
    /// </summary>
    public interface IQXMasterRepository
    {
        //******** Record Count ******
        int GetUserCount();

        int GetRoleCount();

    }
}
