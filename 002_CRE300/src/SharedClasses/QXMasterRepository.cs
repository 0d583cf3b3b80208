using Sage.Data.CRE.Transactional;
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
