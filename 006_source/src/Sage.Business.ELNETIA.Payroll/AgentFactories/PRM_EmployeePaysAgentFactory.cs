/*
 * Assembles agent pipelines for employee pay records held in the PREmployeePays table. The get and
 * empty-table commands load data and then attach an event-validation chain, and the update command
 * puts a metadata validator before the write agent. That chain runs metadata validation, row
 * management, a unique-ID check that calls this factory's GetEmployeePaysCount command,
 * formatting, and a derived-column management agent. No maximum-value overrides are applied to pay
 * records.
 */
namespace Sage.Business.CRE.Payroll.AgentFactories
{
	//using statements
	using System.Collections;
	using System.Collections.Specialized;
	using System.ComponentModel;
	using System.Data;
	using Sage.AOF;

	using Sage.Business.CRE.Payroll.Agents;

	/// <summary>
	/// Summary description for PRM_EmployeePaysAgentFactory.
	/// </summary>
	public class PRM_EmployeePaysAgentFactory : PRBaseAgentFactory
	{
		//----------------------------------------------------
		public PRM_EmployeePaysAgentFactory()
			: base()
		{}

		//----------------------------------------------------
		[AgentIdAttribute("GetAllEmployeePays")]
		[Description("Retrieves a set of all employee pays for all employees")]
		public IAgent PRAllEmployeePays_GetCommand()
		{
			CompositeAgent retVal = (CompositeAgent) NewComposite("GetAllEmployeePays");
			// The data agent is added ahead of the validation chain that works on the loaded
			// table.
			retVal.AddAgent(NewGetDataAgent("PREmployeePays", "PREmployeePays"));
			retVal.AddAgent(PREmployeePaysEventValidationAgent("PRData"));

			return retVal;
		}

		//----------------------------------------------------
		[AgentIdAttribute("UpdateEmployeePays")]
		public IAgent PREmployeePays_UpdateCommand()
		{
			CompositeAgent retVal = (CompositeAgent) NewComposite("UpdateEmployeePays");
			// Validation is added ahead of the agent that writes PREmployeePays.
			retVal.AddAgent(PREmployeePaysUpdateValidationAgent("PRData"));
			retVal.AddAgent(NewUpdateDataAgent("PREmployeePays", "PREmployeePays"));

			return retVal;
		}

		//----------------------------------------------------
		[Description("Returns an empty table with appropriate validation events for Employee Pay records")]
		[AgentIdAttribute("GetEmptyEmployeePaysTable")]
		public IAgent PREmployeePays_GetEmptyTable()
		{
			CompositeAgent retVal = (CompositeAgent) NewComposite("GetEmptyEmployeePaysTable");
			// Loads only the table structure through the PREmployeePaysTableStructure command,
			// then attaches the same validation chain used for fetched data.
			retVal.AddAgent(GetEmptyPREmployeePaysTable_NoValidation("PRData"));
			retVal.AddAgent(PREmployeePaysEventValidationAgent("PRData"));

			return retVal;
		}

		//----------------------------------------------------
		internal static IAgent GetEmptyPREmployeePaysTable_NoValidation(string dataSetName)
		{
			return NewGetDataAgent("CRE_PR_DbCommands", "PREmployeePaysTableStructure", "PREmployeePays", dataSetName);
		}

		//----------------------------------------------------
		[AgentIdAttribute("GetEmployeePaysCount")]
		[Description("Retrieves a count of employee pays with the specified employee and pay id.  Used to validate uniqueness.")]
		public IAgent PREmployeePays_GetCountCommand()
		{
			// Stores the count under PREmployeePaysCount, the name the unique-ID validator below
			// reads back through ReturnParamName.
			return NewGetScalarDataAgent("GetEmployeePayCountForEmployeeAndPayId",
				"PREmployeePaysCount");
		}

		//----------------------------------------------------
		internal static IAgent PREmployeePaysEventValidationAgent(string dataSetName)
		{
			//create our composite to hold the UID validator and the validator
			CompositeAgent compAgent = new CompositeAgent();
			compAgent.InstanceName = "EmployeePaysValidator";

			MetaDataTableEventValidatorAgent metaDataTableAgent =
				new MetaDataTableEventValidatorAgent(
				"PRM_MASTER_EMPLOYEE_PAY", dataSetName, "PREmployeePays");
			// The update validator uses the same two helpers, so event-time and update-time rules
			// match.
			AddSignedNumericOverrides(metaDataTableAgent.SignedNumericOverrides);
			AddAdditionalRequiredFields(metaDataTableAgent.AdditionalRequiredFields);
			compAgent.AddAgent(metaDataTableAgent);

			//need to add a user agent here to handle when to return a normal empty
			//row and when to return an empty row with deleted false.  Handles for
			//'new' rows and rows that represent 'deleted' rows.
			RowManagementAgent retainRowAgent = new RowManagementAgent();
			retainRowAgent.SourceTableName = "PRM_MASTER_EMPLOYEE_PAY";
			retainRowAgent.ManageRowDeletion =
				RowManagementAgent.RowDeletionManagement.SetDeletedValueIfRowNotNew;
			retainRowAgent.DataSet = dataSetName;
			retainRowAgent.TableName = "PREmployeePays";
			compAgent.AddAgent(retainRowAgent);

			//add the uid validator to the agent tree
			UniqueIDValidationAgent uidAgent = new UniqueIDValidationAgent();
			uidAgent.SourceTableName = "PRM_MASTER_EMPLOYEE_PAY";
			uidAgent.DataSetName = dataSetName;
			uidAgent.DataTableName = "PREmployeePays";
			// KeySegments and AdditionalRequiredKeySegments both list EPEMPID and EPPAYID, the
			// same columns mapped below to the @employeeID and @payID parameters of this factory's
			// count command.
			uidAgent.KeySegments.AddRange(new string[]{"EPEMPID", "EPPAYID"});
			uidAgent.Service = "PR_Entity_Commands";
			uidAgent.Command = "GetEmployeePaysCount";
			uidAgent.ParameterMap.Add("EPEMPID", "@employeeID");
			uidAgent.ParameterMap.Add("EPPAYID", "@payID");
			uidAgent.ReturnParamName = "PREmployeePaysCount";
			uidAgent.AdditionalRequiredKeySegments.AddRange(new string[]{"EPEMPID", "EPPAYID"});
			compAgent.AddAgent(uidAgent);

			//add a formatting agent
			FormattingAgent formatAgent = new FormattingAgent();
			formatAgent.SourceTableName = "PRM_MASTER_EMPLOYEE_PAY";
			formatAgent.DataSetWorkingSetName = dataSetName;
			formatAgent.DataTableWorkingSetName = "PREmployeePays";
			compAgent.AddAgent(formatAgent);

			//need to add a user agent here to calculate derived columns
			PREmployeePaysManagementAgent derivedColumnsAgent =
				new PREmployeePaysManagementAgent();
			// Set so the management agent works on the same data set as the other agents in this
			// chain.
			derivedColumnsAgent.DataSetName = dataSetName;
			compAgent.AddAgent(derivedColumnsAgent);

			return compAgent;
		}

		//----------------------------------------------------
		internal static IAgent PREmployeePaysUpdateValidationAgent(string dataSetName)
		{
			MetaDataTableValidatorAgent metaDataTableAgent =
				new MetaDataTableValidatorAgent(
				"PRM_MASTER_EMPLOYEE_PAY", dataSetName, "PREmployeePays");
			AddSignedNumericOverrides(metaDataTableAgent.SignedNumericOverrides);
			AddAdditionalRequiredFields(metaDataTableAgent.AdditionalRequiredFields);

			return metaDataTableAgent;
		}

		//----------------------------------------------------
		private static void AddSignedNumericOverrides(Hashtable h)
		{
			// False is the override value for EPLIMIT. Hashtable.Add throws on a repeated key, so
			// each validator needs its own table.
			h.Add("EPLIMIT", false);
		}

		//----------------------------------------------------
		private static void AddAdditionalRequiredFields(StringCollection requiredFields)
		{
			// These are required in addition to what the PRM_MASTER_EMPLOYEE_PAY metadata marks,
			// and they are the two key columns of the uniqueness check.
			requiredFields.Add("EPEMPID");
			requiredFields.Add("EPPAYID");
		}
	}//end of PRM_EmployeePaysAgentFactory class
}//end of Sage.Business.CRE.Payroll.AgentFactories namespace
