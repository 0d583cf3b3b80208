/*
 * Provides get and update agents for the PRCMSettings table in the PRData data set, both validated
 * against PRS_SYSTEM_CM_SETTINGS metadata.
 */
namespace Sage.Business.CRE.Payroll.AgentFactories
{
	using Sage.AOF;
    using Sage.Business.AOF;

	/// <summary>
	/// Summary description for PRS_CMSettingsHeaderAgentFactory.
	/// </summary>
	public class PRS_CMSettingsHeaderAgentFactory : PRBaseAgentFactory
	{
		public PRS_CMSettingsHeaderAgentFactory()
			: base()
		{
		}

		[AgentId("GetPRCMSettings")]
		public IAgent PRCMSettings_GetCommand()
		{
			CompositeAgent agent = (CompositeAgent)NewComposite("GetPRCMSettings");
			agent.AddAgent(NewGetDataAgent("PRCMSettings", "PRCMSettings"));
			// Event validation is attached after the data agent that loads the table.
			agent.AddAgent(CMSettingsEventValidatorAgent());

			return agent;
		}

		[AgentId("UpdatePRCMSettings")]
		public IAgent PRCMSettings_UpdateCommand()
		{
			CompositeAgent agent = (CompositeAgent)NewComposite("UpdatePRCMSettings");
			// The validator is added before the update agent that writes PRCMSettings.
			agent.AddAgent(CMSettingsUpdateValidatorAgent());
			agent.AddAgent(NewUpdateDataAgent("PRCMSettings", "PRCMSettings"));

			return agent;
		}

		#region HelperFunctions
		private IAgent CMSettingsEventValidatorAgent()
		{
			// Both helpers pass PRData, so these commands always work on that data set.
			return new MetaDataTableEventValidatorAgent (
				"PRS_SYSTEM_CM_SETTINGS", "PRData", "PRCMSettings");
		}

		private IAgent CMSettingsUpdateValidatorAgent()
		{
			return new MetaDataTableValidatorAgent (
				"PRS_SYSTEM_CM_SETTINGS", "PRData", "PRCMSettings");
		}
		#endregion
	}
}
