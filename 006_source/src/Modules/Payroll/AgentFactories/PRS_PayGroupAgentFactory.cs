/*
 * Exposes one read agent that fills the pay group table from the GetPayGroupList command on the
 * CRE_PR service, with no validation attached.
 */
namespace Sage.Business.CRE.Payroll.AgentFactories
{
    using Sage.AOF;
    using Sage.ELNETIA.Payroll.Public;

    // --------------------------------------------------------------------------------------------
    /// <summary>
    /// Agent factory for Pay Groups.
    /// </summary>
    public class PRS_PayGroupAgentFactory : PRBaseAgentFactory
    {
        #region Main Get, Update

        [AgentId("PRPayGroup_GetListCommand")]
        public IAgent PRPayGroup_GetListCommand()
        {
            return NewGetDataAgent(
                GenericORDbCommandService.CRE_PR_DbCommands,
                "GetPayGroupList",
                PRConstants.PayGroupTableName);
        }
        #endregion Main Get, Update
    }
}
