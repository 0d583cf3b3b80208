using Sage.AOF;

namespace Sage.Business.CRE.ProjectManagement
{
	[AgentFactory]
	public class PJInteropAgentFactory
	{
		public PJInteropAgentFactory()
		{
		}

		/// <summary>
		/// Gets the PJJobExists composite agent, which tests if a PJ job exists.
		/// </summary>
		/// <returns>The PJJobExists agent</returns>
		[AgentId("PJJobExists")]
		public IAgent PJJobExists()
		{
            CompositeAgent commandAgent = new CompositeAgent();
			commandAgent.InstanceName = "PJJobExists";
			commandAgent.AddAgent(new PJJobInteropJobExistsAgent());
			return commandAgent;
		}
		/// <summary>
		/// Gets the job agent.
		/// </summary>
		/// <returns>he PJJob  get agent. If a job exists, the table is populated.</returns>
		[AgentId("GetPJJob")]
		public IAgent PJJob_GetCommand()
		{
			CompositeAgent commandAgent = new CompositeAgent();
			commandAgent.InstanceName = "GetPJJob";
			
			commandAgent.AddAgent(new PJJobInteropGetJobAgent());

			// Add row agents
			RowManagementAgent rowAgent = new RowManagementAgent();
			rowAgent.SourceTableName = "PJM_MASTER_JOB";
			rowAgent.DataSet = "PJData";
			rowAgent.TableName = "PJJobTable";
			commandAgent.AddAgent(rowAgent);

			// Add formatting agent
			FormattingAgent fsAgent = new FormattingAgent();
			fsAgent.SourceTableName = "PJM_MASTER_JOB";
			fsAgent.DataSetWorkingSetName = "PJData";
			fsAgent.DataTableWorkingSetName = "PJJobTable";
			commandAgent.AddAgent(fsAgent);

			return commandAgent;
		}

		/// <summary>
		/// Gets the update job agent.
		/// </summary>
		/// <returns>The PJJob update agent.</returns>
		[AgentId("UpdatePJJob")]
		public IAgent PJJob_UpdateCommand()
		{
			CompositeAgent commandAgent = new CompositeAgent();
			commandAgent.InstanceName = "UpdatePJJob";
			commandAgent.AddAgent(new PJJobInteropUpdateJobAgent());
			return commandAgent;
		}
	}
}
