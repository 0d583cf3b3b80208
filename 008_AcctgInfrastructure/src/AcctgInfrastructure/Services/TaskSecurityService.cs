/*
 * Answers whether a named activity is allowed by passing the name unchanged to
 * SecurityServices.AccessAllowed.
 */
using Sage.Business.Security;
using Sage.CRE300.AcctgInfrastructure.Interfaces.Service_Interfaces;

namespace Sage.CRE300.AcctgInfrastructure.Services
{
    public class TaskSecurityService : ITaskSecurityService
    {
        public bool AccessAllowed(string sActivityName)
        {
            return SecurityServices.AccessAllowed(sActivityName);
        }
    }
}
