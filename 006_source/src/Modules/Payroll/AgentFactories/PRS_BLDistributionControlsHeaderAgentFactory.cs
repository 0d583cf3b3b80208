/*
 * Builds the read and save agents for the pay distribution control header table, held in the
 * payroll dataset under the working name PRBLDistributionControls. The read attaches an event
 * metadata validator; the save places a metadata validator ahead of the update agent. Both
 * validators point at the PRS_SYSTEM_BL_DISTRIBUTION_CONTROLS physical table.
 */
namespace Sage.Business.CRE.Payroll.AgentFactories
{
    using Sage.AOF;
    using Sage.ELNETIA.Payroll.Public;

    // --------------------------------------------------------------------------------------------
    /// <summary>
    /// Agent factory for Pay Distribution Control Header tables
    /// </summary>
    public class PRS_BLDistributionControlsHeaderAgentFactory : PRBaseAgentFactory
    {
        #region Main Get, Update

        [AgentId("GetPRBLDistributionControls")]
        public IAgent PRBLDistributionControls_GetCommand()
        {
            CompositeAgent newComposite = NewComposite("GetPRBLDistributionControls");
            // Here the command name and the table name are the same literal.
            newComposite.AddAgent(NewGetDataAgent(
                "PRBLDistributionControls",
                "PRBLDistributionControls"));
            newComposite.AddAgent(BLDistributionControlsEventValidationAgent());
            return newComposite;
        }

        [AgentId("UpdatePRBLDistributionControls")]
        public IAgent PRBLDistributionControls_UpdateCommand()
        {
            CompositeAgent newComposite = NewComposite("UpdatePRBLDistributionControls");
            newComposite.AddAgent(BLDistributionControlsUpdateValidationAgent());
            newComposite.AddAgent(NewUpdateDataAgent(
                "PRBLDistributionControls",
                "PRBLDistributionControls"));

            return newComposite;
        }

        #endregion Main Get, Update

        #region Validation Event Agents

        /// <summary>
        /// This table gets only metadata checks: no row management, uniqueness or formatting
        /// agents.
        /// </summary>
        IAgent BLDistributionControlsEventValidationAgent()
        {
            return new MetaDataTableEventValidatorAgent(
                "PRS_SYSTEM_BL_DISTRIBUTION_CONTROLS",
                PRConstants.PRDataSetName,
                "PRBLDistributionControls");
        }

        IAgent BLDistributionControlsUpdateValidationAgent()
        {
            // The physical and working table names must match those in the event validator so
            // edits and saves follow the same rules.
            return new MetaDataTableValidatorAgent(
                "PRS_SYSTEM_BL_DISTRIBUTION_CONTROLS",
                PRConstants.PRDataSetName,
                "PRBLDistributionControls");
        }

        #endregion Validation Event Agents
    }
}
