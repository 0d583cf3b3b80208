/*
 * Declares looking up a description from a job string.
 */
namespace Sage.CRE300.AcctgInfrastructure.Interfaces.Service_Interfaces
{
    public interface IJCJobDescriptionService
    {
        string GetJobDescriptionByJob(string job);
    }
}
