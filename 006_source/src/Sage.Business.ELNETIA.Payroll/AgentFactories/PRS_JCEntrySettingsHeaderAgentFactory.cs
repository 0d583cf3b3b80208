/*
 * Provides get and update agents for the PRJCEntrySettings table in the PRData data set, both
 * validated against PRS_SYSTEM_JC_ENTRY_SETTINGS metadata.
 */
namespace Sage.Business.CRE.Payroll.AgentFactories
{
	using Sage.AOF;
	using Sage.Business.AOF;

	/// <summary>
	/// Summary description for PRS_JCEntrySettingsHeaderAgentFactory.
	/// </summary>
	public class PRS_JCEntrySettingsHeaderAgentFactory : PRBaseAgentFactory
	{
		public PRS_JCEntrySettingsHeaderAgentFactory()
			: base()
		{
		}

		[AgentId("GetPRJCEntrySettings")]
		public IAgent PRJCEntrySettings_GetCommand()
		{
			CompositeAgent agent = (CompositeAgent)NewComposite("GetPRJCEntrySettings");
			agent.AddAgent(NewGetDataAgent("PRJCEntrySettings", "PRJCEntrySettings"));
			// Event validation is attached after the data agent that loads PRJCEntrySettings.
			agent.AddAgent(JCEntrySettingsEventValidatorAgent());

			return agent;
		}

		[AgentId("UpdatePRJCEntrySettings")]
		public IAgent PRJCEntrySettings_UpdateCommand()
		{
			CompositeAgent agent = (CompositeAgent)NewComposite("UpdatePRJCEntrySettings");
			// The validator is added before the update agent that writes PRJCEntrySettings.
			agent.AddAgent(JCEntrySettingsUpdateValidatorAgent());
			agent.AddAgent(NewUpdateDataAgent("PRJCEntrySettings", "PRJCEntrySettings"));

			return agent;
		}

		#region HelperFunctions
		private IAgent JCEntrySettingsEventValidatorAgent()
		{
			// Both helpers pass PRData and the PRJCEntrySettings table name, so these commands
			// always work on that data set.
			return new MetaDataTableEventValidatorAgent (
				"PRS_SYSTEM_JC_ENTRY_SETTINGS", "PRData", "PRJCEntrySettings");
		}

		private IAgent JCEntrySettingsUpdateValidatorAgent()
		{
			return new MetaDataTableValidatorAgent (
				"PRS_SYSTEM_JC_ENTRY_SETTINGS", "PRData", "PRJCEntrySettings");
		}
		#endregion
	}
}
