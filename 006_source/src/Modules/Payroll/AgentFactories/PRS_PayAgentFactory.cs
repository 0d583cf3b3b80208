/*
 * Exposes two read agents for pay IDs: a list through the CRE_PR command service and a single
 * record looked up by pay ID. Both fill the same pay ID table and attach no validation.
 */
namespace Sage.Business.CRE.Payroll.AgentFactories
{
    using System.ComponentModel;
    using Sage.AOF;
    using Sage.ELNETIA.Payroll.Public;

    // --------------------------------------------------------------------------------------------
    /// <summary>
    /// Agent factory for Pay IDs
    /// </summary>
    public class PRS_PayAgentFactory : PRBaseAgentFactory
    {
        #region Main Get,Update

        [AgentId("PRPayID_GetListCommand")]
        public IAgent PRPayID_GetListCommand()
        {
            return NewGetDataAgent(
                GenericORDbCommandService.CRE_PR_DbCommands,
                PRORDbConstants.GetPayIDListORDbCommandName,
                PRConstants.PayIDTableName);
        }

        [AgentId("PRPay_GetCommand"),
        Description("Retrieves a single pay ID record by PayID lookup")]
        public IAgent PRPayID_GetCommand()
        {
            // Names no command service, unlike the list read above.
            return NewGetDataAgent(
                PRORDbConstants.GetPayByPayIDORDbCommandName,
                PRConstants.PayIDTableName);
        }

        #endregion Main Get,Update
    }
}
