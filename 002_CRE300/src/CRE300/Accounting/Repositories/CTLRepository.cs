using System.Collections.Generic;
using Sage.Data.CRE.Transactional;
using Sage.CRE300.Accounting.Domain;
using Sage.Data.CRE.Marshal;

namespace Sage.CRE300.Accounting
{
    /// <summary>
    /// Interface used for creating a Control File Repository
    /// </summary>
    public interface ICTLRepository
    {
        IEnumerable<IControlFileLocations> GetFileLocations();
    }
}
