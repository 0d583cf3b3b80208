namespace Sage.CRE300.AcctgInfrastructure.Interfaces.Service_Interfaces
{
    /// <summary>
    /// Encapsulates the security-related operations.
    /// </summary>
    public interface ITaskSecurityService
    {
        bool AccessAllowed(string sActivityName);
    }
}
