namespace Sage.Business.CRE.Payroll.AgentFactories
{
	//using statements
	using System.ComponentModel;

	using Sage.AOF;
	using Sage.Data.AOF;

	/// <summary>
	/// Summary description for CompositeEmployeeCommandsAgentFactory
	/// </summary>
	public class CompositeEmployeeCommandsAgentFactory : PRBaseAgentFactory
	{
		//----------------------------------------------------
		public CompositeEmployeeCommandsAgentFactory() : base()
		{
		}

		//----------------------------------------------------
		/// <summary>
		/// Composite GET agent to get all employee data
		/// </summary>
		/// <returns>Composite agent</returns>
		[Description("Returns a data set containing all data for all payroll employees "
			+ "including their Pays, Deductions, Fringes, and States")]
		[AgentId("GetAllEmployeeData")]
		public IAgent PRAllEmployeeData_GetCommand()
		{
			CompositeAgent agent = (CompositeAgent) NewComposite("GetAllEmployeeData");
			//no parameters for these calls here
			agent.AddAgent(GetAgent("GetAllEmployeesForSetupCentral"));
			agent.AddAgent(GetAgent("GetAllEmployeePays"));
			agent.AddAgent(GetAgent("GetAllEmployeeDeductions"));
			agent.AddAgent(GetAgent("GetAllEmployeeFringes"));
			agent.AddAgent(GetAgent("GetAllEmployeeStates"));

			return agent;
		}

		//----------------------------------------------------
		/// <summary>
		/// Composite update agent to update data specified in the dataset containing the employee
		/// </summary>
		/// <returns>Composite agent</returns>
		[Description("Updates data from the dataset returned by the corresponding get command")]
		[AgentId("UpdateAllEmployeeData")]
		public IAgent PRAllEmployeeData_UpdateCommand()
		{
			CompositeTranWrapperAgent agent = new CompositeTranWrapperAgent();
			agent.InstanceName = "UpdateAllEmployeeData";
			agent.TransactionName = DEFAULT_TRANSACTION_NAME;

			agent.AddAgent(GetAgent("UpdatePREmployee"));
			agent.AddAgent(GetAgent("UpdateEmployeePays"));
			agent.AddAgent(GetAgent("UpdateEmployeeDeductions"));
			agent.AddAgent(GetAgent("UpdateEmployeeFringes"));
			agent.AddAgent(GetAgent("UpdateEmployeeStates"));

			return agent;
		}
	}
}
