using System;

using Sage.Business.CRE.Payroll.Common;
using Sage.AOF;
using Sage.Business.AOF;
using Sage.Business.Shared;
using Sage.Business.CRE.SetupCentral;
using Sage.Business.CRE.Payroll;
using Sage.Data.AOF;

namespace Sage.Business.CRE.Payroll
{
	/// <summary>
	/// Base agent factory with helpers for creating payroll agents.
	/// </summary>
	[AgentFactory]
	public class PRBaseAgentFactory
	{
        protected const string DEFAULT_TRANSACTION_NAME = "PRTransaction";

        private static ReflectionAgentFactory _factory = new ReflectionAgentFactory();

		/// <summary>
		/// Create new CompositeAgent with InstanceName.
		/// </summary>
		/// <param name="instanceName">The name of the instance this new Composite Agent.</param>
		/// <returns>A new Composite Agent</returns>
		protected static CompositeAgent NewComposite(string instanceName)
		{
			CompositeAgent composite = new CompositeAgent();
			composite.InstanceName = instanceName;

			return composite;
		}

        /// <summary>
        /// Get GetDataAgent configuration with default CommandGroup (CRE_PR_DbCommands).
        /// </summary>
        /// <param name="strCommand">Command.</param>
        /// <param name="strTableName">ResultingTableName and DataTableName.</param>
        /// <returns>The GetDataAgent.</returns>
        protected static GetDataAgent NewGetDataAgent(string strCommand, string strTableName)
        {
            return NewGetDataAgent("CRE_PR_DbCommands", strCommand, strTableName, "PRData");
        }

        /// <summary>
        /// Get GetDataAgent configuration with default DataSetName (PRData).
        /// </summary>
        /// <param name="strCommandGroup">CommandGroup.</param>
        /// <param name="strCommand">Command.</param>
        /// <param name="strTableName">ResultingTableName and DataTableName.</param>
        /// <returns>The GetDataAgent.</returns>
        protected static GetDataAgent NewGetDataAgent(string strCommandGroup, string strCommand, string strTableName)
        {
            return NewGetDataAgent(strCommandGroup, strCommand, strTableName, "PRData");
        }

        /// <summary>
		/// Get GetDataAgent configuration.
		/// </summary>
		/// <param name="strCommandGroup">CommandGroup.</param>
		/// <param name="strCommand">Command.</param>
		/// <param name="strTableName">ResultingTableName and DataTableName.</param>
		/// <param name="strDataSetName">DataSetName in which thisGetDataAgent will work.</param>
		/// <returns>The GetDataAgent.</returns>
        protected static GetDataAgent NewGetDataAgent(string strCommandGroup, string strCommand, string strTableName, string strDataSetName)
        {
            GetDataAgent agent = new GetDataAgent();
            agent.InstanceName = AgentInstanceName(agent, strCommandGroup, strCommand);
            agent.CommandGroup = strCommandGroup;
            agent.Command = strCommand;
            agent.ParentDataSetName = strDataSetName;
            agent.ResultingTableName = strTableName;
            agent.TransactionName = DEFAULT_TRANSACTION_NAME;
            agent.TransactionRequired = false;
            return agent;
        }

        /// <summary>
        /// Get UpdateFromDataTableAgent configuration with default CommandGroup (CRE_PR_DbCommands).
        /// </summary>
        /// <param name="strCommand">Command.</param>
        /// <param name="strTableName">DataTableName.</param>
        /// <returns>The UpdateFromDataTableAgent.</returns>
        protected static UpdateFromDataTableAgent NewUpdateDataAgent(string strCommand, string strTableName)
        {
            return NewUpdateDataAgent("CRE_PR_DbCommands", strCommand, strTableName, "PRData");
        }

        /// <summary>
        /// Get UpdateFromDataTableAgent configuration.
        /// </summary>
        /// <param name="strCommandGroup">CommandGroup.</param>
        /// <param name="strCommand">Command.</param>
        /// <param name="strTableName">DataTableName.</param>
        /// <param name="strDataSetName">DataSetName in which thisUpdateFromDataTableAgent will work.</param>
        /// <returns>The UpdateFromDataTableAgent.</returns>
        protected static UpdateFromDataTableAgent NewUpdateDataAgent(string strCommandGroup, string strCommand, string strTableName, string strDataSetName)
        {
            UpdateFromDataTableAgent agent = new UpdateFromDataTableAgent();
            agent.InstanceName = AgentInstanceName(agent, strCommandGroup, strCommand);
            agent.CommandGroup = strCommandGroup;
            agent.Command = strCommand;
            agent.DataSetName = strDataSetName;
            agent.DataTableName = strTableName;
            agent.TransactionName = DEFAULT_TRANSACTION_NAME;
            agent.TransactionRequired = false;
            return agent;
        }

        /// <summary>
        /// Get ExecuteNonQueryCommandAgent configuration with default CommandGroup (CRE_PR_DbCommands).
        /// </summary>
        /// <param name="strCommand">Command.</param>
        /// <returns>The ExecuteNonQueryCommandAgent.</returns>
        protected static ExecuteNonQueryCommandAgent NewNonQueryCommandAgent(string strCommand)
        {
            return NewNonQueryCommandAgent("CRE_PR_DbCommands", strCommand);
        }

        /// <summary>
        /// Get ExecuteNonQueryCommandAgent configuration.
        /// </summary>
        /// <param name="strCommandGroup">CommandGroup.</param>
        /// <param name="strCommand">Command.</param>
        /// <returns>The ExecuteNonQueryCommandAgent.</returns>
        protected static ExecuteNonQueryCommandAgent NewNonQueryCommandAgent(string strCommandGroup, string strCommand)
        {
            ExecuteNonQueryCommandAgent agent = new ExecuteNonQueryCommandAgent();
            agent.InstanceName = AgentInstanceName(agent, strCommandGroup, strCommand);
            agent.CommandGroup = strCommandGroup;
            agent.Command = strCommand;
            agent.TransactionName = DEFAULT_TRANSACTION_NAME;
            agent.TransactionRequired = false;
            return agent;
        }


        /// <summary>
        /// Get GetScalarDataAgent configuration with default CommandGroup (CRE_PR_DbCommands).
        /// </summary>
        /// <param name="strCommand">Command.</param>
        /// <param name="strReturnParamName">Return parameter name.</param>
        /// <returns>The GetScalarDataAgent</returns>
        protected static GetScalarDataAgent NewGetScalarDataAgent(string strCommand, string strReturnParamName)
        {
            return NewGetScalarDataAgent("CRE_PR_DbCommands", strCommand, strReturnParamName);
        }


        /// <summary>
		/// Get GetScalarDataAgent configuration.
		/// </summary>
		/// <param name="strCommandGroup">CommandGroup.</param>
		/// <param name="strCommand">Command.</param>
		/// <param name="strReturnParamName">Return parameter name.</param>
		/// <returns>The GetScalarDataAgent</returns>
        protected static GetScalarDataAgent NewGetScalarDataAgent(string strCommandGroup, string strCommand, string strReturnParamName)
        {
            GetScalarDataAgent agent = new GetScalarDataAgent();
            agent.InstanceName = AgentInstanceName(agent, strCommandGroup, strCommand);
            agent.ResultingObjectName = strReturnParamName;
            agent.CommandGroup = strCommandGroup;
            agent.Command = strCommand;
            agent.TransactionName = DEFAULT_TRANSACTION_NAME;
            agent.TransactionRequired = false;
            return agent;
        }

		/// <summary>
		/// Get CustomFileConfigLoaderAgent configuration.
		/// </summary>
		/// <param name="strUpdateID">Value for the config file's \Update Name\ entry.</param>
		/// <param name="strFileAbbr">Value for the config file's \Abbreviation\ entry.</param>
		/// <param name="sourceTableName">Input table's name.</param>
		/// <param name="strTableName">Return Table name.</param>
		/// <param name="tableColumns">Return Table's columns.</param>
		/// <returns>The CustomFileConfigLoaderAgent</returns>
		protected static IAgent NewCustomFileConfigLoaderAgent(string strUpdateID, string strFileAbbr, String sourceTableName, string strTableName, params string[] tableColumns)
		{
			Sage.Business.CRE.SetupCentral.CustomFileConfigLoaderAgent agent = new Sage.Business.CRE.SetupCentral.CustomFileConfigLoaderAgent();
			agent.SourceTableName = sourceTableName;
			agent.Columns.AddRange(tableColumns);
			
			//input - output data set
			agent.DataSetName = "PRData";
			agent.DataTableName = strTableName;

			agent.FileAbbreviation = strFileAbbr;
			agent.UpdateID = strUpdateID;

			agent.DomainServiceDataSetName = "PRData";
			agent.DomainServiceDataTableName = strTableName;

			return agent;
		}

		/// <summary>
		/// Get CustomFileConfigUpdaterAgent configuration.
		/// </summary>
		/// <param name="strUpdateID">Value for the config file's \Update Name\ entry.</param>
		/// <param name="strFileAbbr">Value for the config file's \Abbreviation\ entry.</param>
		/// <param name="strTableName">Return Table name.</param>
		/// <param name="strGetCommand">Command to call service to retrieve data.</param>
		/// <param name="strUpdateCommand">Command to call service to commit data.</param>
		/// <returns>The CustomFileConfigUpdaterAgent.</returns>
		protected static IAgent NewCustomFileConfigUpdaterAgent(string strUpdateID, string strFileAbbr, string strTableName, string strGetCommand, string strUpdateCommand)
		{
			Sage.Business.CRE.SetupCentral.CustomFileConfigUpdaterAgent agent = new Sage.Business.CRE.SetupCentral.CustomFileConfigUpdaterAgent();

			//input - output data set
			agent.DataSetName = "PRData";
			agent.DataTableName = strTableName;

			agent.FileAbbreviation = strFileAbbr;
			agent.UpdateID = strUpdateID;

			agent.DomainServiceName = "PR_Entity_Commands";
			agent.GetCommand = strGetCommand;
			agent.UpdateCommand = strUpdateCommand;
			agent.DomainServiceDataSetName = "PRData";
			agent.DomainServiceDataTableName = strTableName;

			return agent;
		}

		/// <summary>
		/// ServiceCallerAgent configuration wrapped as a ConditionalServiceCallerAgent.
		/// </summary>
		/// <param name="filename">Input Filename for ServiceCallerAgent.</param>
		/// <param name="extension">Input Extension for ServiceCallerAgent.</param>
		/// <param name="successCommand">Command for OnSuccess ServiceCallerAgent.</param>
		/// <param name="failureCommand">Command for OnFailure ServiceCallerAgent.</param>
		/// <returns>The ConditionalServiceCallerAgent.</returns>
        protected static IAgent NewFileExistenceConditionalAgent(string filename, string extension, string successCommand, string failureCommand)
        {
            return NewFileExistenceConditionalAgent(filename, extension, successCommand, failureCommand, string.Empty);
        }


		/// <summary>
		/// ServiceCallerAgent configuration wrapped as a ConditionalServiceCallerAgent.
		/// </summary>
		/// <param name="filename">Input Filename for ServiceCallerAgent.</param>
		/// <param name="extension">Input Extension for ServiceCallerAgent.</param>
		/// <param name="successCommand">Command for OnSuccess ServiceCallerAgent.</param>
		/// <param name="failureCommand">Command for OnFailure ServiceCallerAgent.</param>
        /// <param name="additionalInputParamName">Additional input param name.</param>
		/// <returns>The ConditionalServiceCallerAgent.</returns>
        protected static IAgent NewFileExistenceConditionalAgent(string filename, string extension, string successCommand, string failureCommand, string additionalInputParamName)
        {
			ConditionalServiceCallerAgent agent = new ConditionalServiceCallerAgent();

			agent.Service = "DataFolderConfigurationService";
			agent.Command = "FileExists";
			agent.InputParams.Add("@filename", filename);
			agent.InputParams.Add("@extension", extension);

			agent.ConditionalReturnParamName = "FileExists";
			agent.ConditionSuccessValue = "true";

			//OnSuccess Command
			agent.OnSuccess.Service = "PR_Entity_Commands";
			agent.OnSuccess.Command = successCommand;
			agent.OnSuccess.InputParamNames.Add("PRData");
            if (additionalInputParamName.Length > 0)
                {
                    agent.OnSuccess.InputParamNames.Add(additionalInputParamName);
                }
			agent.OnSuccess.ReturnParams.Add("PRData");

			//OnFailure Command
            if (failureCommand != null && failureCommand != string.Empty)
            {
                agent.OnFailure.Service = "PR_Entity_Commands";
                agent.OnFailure.Command = failureCommand;
                agent.OnFailure.InputParamNames.Add("PRData");
                if (additionalInputParamName.Length > 0)
                {
                    agent.OnFailure.InputParamNames.Add(additionalInputParamName);
                }
                agent.OnFailure.ReturnParams.Add("PRData");
            }

            return agent;
        }

        /// <summary>
        /// Accepts an instance of an agent instantiated by this factory and a command group and
        /// command and returns a unique string of the format:
        /// "agent_type_name-command_group:command"
        /// for use as an agent's InstanceName.
        /// </summary>
        protected static string AgentInstanceName(object agentInstance, string strCommandGroup, string strCommand)
        {
            return string.Format("{0}-{1}:{2}", agentInstance.GetType().Name, strCommandGroup, strCommand);
        }

        /// <summary>
        /// get the agent by the id.
        /// This is going to be used just to manage different versions of the
        /// payroll agents.
        /// </summary>
        /// <param name="agentID">The agent id.</param>
        /// <returns>The agent instance.</returns>
        protected IAgent GetAgent(string agentID)
        {
            return _factory.GetAgent(agentID);
        }
	}

}
