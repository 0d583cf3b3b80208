using Sage.AOF;
using Sage.Data.AOF;
using Sage.ELNETIA.Payroll.Public;
using Sage.Business.CRE.Payroll.Agents;

namespace Sage.Business.CRE.Payroll.AgentFactories
{
    /// <summary>
    /// Payroll agent factory for PRS Cost Code Workers Comp services.
    /// </summary>
    public class PRS_CostCodeWorkersCompAgentFactory : PRBaseAgentFactory
    {
        #region Constructors

        /// <summary>
        /// Default constructor
        /// </summary>
        /// <remarks>No operation constructor</remarks>
        public PRS_CostCodeWorkersCompAgentFactory()
            : base() { }

        #endregion Constructors


        #region PRCostCodeWorkersCompGroup Commands

        /// <summary>
        /// Gets the list of cost code workers comp groups
        /// </summary>
        [AgentId("GetPRCostCodeWorkersCompGroupList")]
        public IAgent PRCostCodeWorkersCompGroup_GetListCommand()
        {
            return NewGetDataAgent("CRE_PR_DbCommands", 
                "PRCostCodeWorkersCompGroup", 
                PRServiceConstants.PRCostCodeWorkersCompGroupTableName, "");
        }

        #endregion PRCostCodeWorkersCompGroup Commands

    }
}
