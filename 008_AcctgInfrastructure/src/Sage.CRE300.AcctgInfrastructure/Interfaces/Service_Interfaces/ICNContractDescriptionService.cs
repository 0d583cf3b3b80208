/*
 * Declares looking up a description from a contract string.
 */
namespace Sage.CRE300.AcctgInfrastructure.Interfaces.Service_Interfaces
{
    public interface ICNContractDescriptionService
    {
        string GetContractDescriptionByContract(string contract);
    }
}
