using System.ComponentModel;
using Sage.AOF;
using Sage.Data.AOF;

namespace Sage.Business.CRE.Payroll.AgentFactories
{
    /// <summary>
    /// Payroll agent factory for PRS Deduction services.
    /// </summary>
    public class PRS_DeductionAgentFactory : PRBaseAgentFactory
    {
        #region Constructors

        /// <summary>
        /// Default constructor
        /// </summary>
        /// <remarks>No operation constructor</remarks>
        public PRS_DeductionAgentFactory()
            : base()
        {
        }

        #endregion Constructors

        #region Deduction Commands

        #region Deduction ID (PRDeductionIDs)

        /// <summary>
        /// Gets a deduction ID list
        /// </summary>
        [Description("Retrieves a list of deduction IDs")]
        [AgentId("PRDeductionID_GetListCommand")]
        public IAgent PRDeductionID_GetListCommand()
        {
            return NewGetDataAgent("CRE_PR_DbCommands", "GetDeductionIDList", "PRDeductionIDs", "");
        }

        /// <summary>
        /// Gets a deduction by Deduction ID (PRDeductionIDs)
        /// </summary>
        [AgentId("PRDeduction_GetCommand")]
        [Description("Retrieves a single deduction by deduction ID")]
        public IAgent PRDeductionID_GetCommand()
        {
            return NewGetDataAgent("GetDeductionByDeductionID", "PRDeductionIDs");
        }

        #endregion Deduction ID
        #endregion Deduction Commands
    }
}
