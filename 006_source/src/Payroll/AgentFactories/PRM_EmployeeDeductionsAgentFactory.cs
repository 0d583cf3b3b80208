/*
 * Assembles the agent pipelines for employee deduction records held in the PREmployeeDeductions
 * table of a data set. The get and empty-table commands first load data and then attach one
 * event-validation chain built by PREmployeeDeductionsEventValidationAgent. The update command
 * puts a metadata validator ahead of the agent that writes the rows back. The
 * GetEmployeeDeductionsCount command is what the unique-ID validator in that chain calls to check
 * an employee and deduction pair. Both validator builders apply the same three private override
 * helpers, so a column rule added there reaches reads and writes alike.
 */
namespace Sage.Business.CRE.Payroll.AgentFactories
{
	//using statements
	using System;
	using System.Collections;
	using System.Collections.Specialized;
	using System.ComponentModel;
	using System.Data;
	using System.Threading;
	using Sage.AOF;

	using Sage.Business.CRE.Payroll.Agents;

	/// <summary>
	/// Summary description for PRM_EmployeeDeductionsAgentFactory.
	/// </summary>
	public class PRM_EmployeeDeductionsAgentFactory : PRBaseAgentFactory
	{
		//----------------------------------------------------
		public PRM_EmployeeDeductionsAgentFactory()
			: base()
		{}

		//----------------------------------------------------
		[AgentIdAttribute("GetAllEmployeeDeductions")]
		[Description("Retrieves a set of all employee Deductions for all employees")]
		public IAgent PRAllEmployeeDeductions_GetCommand()
		{
			CompositeAgent retVal = (CompositeAgent) NewComposite("GetAllEmployeeDeductions");
			// The data agent comes first because the deductions management agent inside the
			// validation chain only hooks column events if the PREmployeeDeductions table is
			// already in the data set when it activates.
			retVal.AddAgent(NewGetDataAgent("PREmployeeDeductions", "PREmployeeDeductions")); 
			retVal.AddAgent(PREmployeeDeductionsEventValidationAgent("PRData"));

			return retVal;
		}

		//----------------------------------------------------
		[AgentIdAttribute("UpdateEmployeeDeductions")]
		public IAgent PREmployeeDeductions_UpdateCommand()
		{
			CompositeAgent retVal = (CompositeAgent) NewComposite("UpdateEmployeeDeductions");
			// Validation of the PREmployeeDeductions rows is added ahead of the agent that writes
			// them.
			retVal.AddAgent(PREmployeeDeductionsUpdateValidationAgent("PRData"));
			retVal.AddAgent(NewUpdateDataAgent("PREmployeeDeductions", "PREmployeeDeductions")); 

			return retVal;
		}

		//----------------------------------------------------
		[Description("Returns an empty table with appropriate validation events for Employee Deduction records")]
		[AgentIdAttribute("GetEmptyEmployeeDeductionsTable")]
		public IAgent PREmployeeDeductions_GetEmptyTable()
		{
			CompositeAgent retVal = (CompositeAgent) NewComposite("GetEmptyEmployeeDeductionsTable");
			// Only the table structure is loaded here, with no rows, and the chain added next
			// hooks the same column events as it does for fetched data.
			retVal.AddAgent(GetEmptyPREmployeeDeductionsTable_NoValidation("PRData"));
			retVal.AddAgent(PREmployeeDeductionsEventValidationAgent("PRData"));
			return retVal;
		}

		//----------------------------------------------------
		internal static IAgent GetEmptyPREmployeeDeductionsTable_NoValidation(string dataSetName)
		{
			// Static and parameterised by data set name, unlike the command methods, which pass
			// PRData.
			return NewGetDataAgent("CRE_PR_DbCommands", "PREmployeeDeductionsTableStructure", "PREmployeeDeductions", dataSetName);
		}

		//----------------------------------------------------
		[AgentIdAttribute("GetEmployeeDeductionsCount")]
		[Description("Retrieves a count of employee Deductions with the specified employee and Deduction id.  Used to validate uniqueness.")]
		public IAgent PREmployeeDeductions_GetCountCommand()
		{
			// The scalar result is stored under PREmployeeDeductionsCount, the same name the
			// unique-ID validator below reads through ReturnParamName.
			return NewGetScalarDataAgent("GetEmployeeDeductionCountForEmployeeAndDeductionId",
				"PREmployeeDeductionsCount");
		}

		//----------------------------------------------------
		internal static IAgent PREmployeeDeductionsEventValidationAgent(string dataSetName)
		{
			//create our composite to hold the UID validator and the validator
			CompositeAgent compAgent = new CompositeAgent();
			// The five agents are added in a fixed order: metadata validation, row management,
			// unique-ID check, formatting, and then the derived-column management agent.
			compAgent.InstanceName = "EmployeeDeductionsValidator";

			MetaDataTableEventValidatorAgent metaDataTableAgent =
				new MetaDataTableEventValidatorAgent(
				"PRM_MASTER_EMPLOYEE_DEDUCT", dataSetName, "PREmployeeDeductions");
			// The update validator gets the same three override helpers, which keeps event-time
			// and update-time rules aligned.
			AddSignedNumericOverrides(metaDataTableAgent.SignedNumericOverrides);
			AddMaximumValueOverrides(metaDataTableAgent.MaximumValueOverrides);
			AddAdditionalRequiredFields(metaDataTableAgent.AdditionalRequiredFields);
			compAgent.AddAgent(metaDataTableAgent);

			//need to add a user agent here to handle when to return a normal empty
			//row and when to return an empty row with deleted false.  Handles for
			//'new' rows and rows that represent 'deleted' rows.
			RowManagementAgent retainRowAgent = new RowManagementAgent();
			retainRowAgent.SourceTableName = "PRM_MASTER_EMPLOYEE_DEDUCT";
			retainRowAgent.ManageRowDeletion =
				RowManagementAgent.RowDeletionManagement.SetDeletedValueIfRowNotNew;
			retainRowAgent.DataSet = dataSetName;
			retainRowAgent.TableName = "PREmployeeDeductions";
			compAgent.AddAgent(retainRowAgent);

			//add the uid validator to the agent tree
			UniqueIDValidationAgent uidAgent = new UniqueIDValidationAgent();
			uidAgent.SourceTableName = "PRM_MASTER_EMPLOYEE_DEDUCT";
			uidAgent.DataSetName = dataSetName;
			uidAgent.DataTableName = "PREmployeeDeductions";
			uidAgent.Service = "PR_Entity_Commands";
			// Service and Command point back at this factory's GetEmployeeDeductionsCount agent,
			// and each mapped column's value becomes the named parameter of that command.
			uidAgent.Command = "GetEmployeeDeductionsCount";
			uidAgent.ParameterMap.Add("EDEMPID", "@employeeID");
			uidAgent.ParameterMap.Add("EDDEDID", "@deductionID");
			uidAgent.ReturnParamName = "PREmployeeDeductionsCount";
			uidAgent.AdditionalRequiredKeySegments.AddRange(new string[]{"EDEMPID", "EDDEDID"});
			compAgent.AddAgent(uidAgent);

			//add a formatting agent
			FormattingAgent formatAgent = new FormattingAgent();
			formatAgent.SourceTableName = "PRM_MASTER_EMPLOYEE_DEDUCT";
			formatAgent.DataSetWorkingSetName = dataSetName;
			formatAgent.DataTableWorkingSetName = "PREmployeeDeductions";
			compAgent.AddAgent(formatAgent);

			//need to add a user agent here to calculate derived columns
			PREmployeeDeductionsManagementAgent derivedColumnsAgent =
				new PREmployeeDeductionsManagementAgent();
			// This must match the data set the other agents use, because the management agent
			// otherwise defaults to PRData.
			derivedColumnsAgent.DataSetName = dataSetName;
			compAgent.AddAgent(derivedColumnsAgent);

			return compAgent;
		}

		//----------------------------------------------------
		internal static IAgent PREmployeeDeductionsUpdateValidationAgent(string dataSetName)
		{
			MetaDataTableValidatorAgent metaDataTableAgent =
				new MetaDataTableValidatorAgent(
				"PRM_MASTER_EMPLOYEE_DEDUCT", dataSetName, "PREmployeeDeductions");
			AddSignedNumericOverrides(metaDataTableAgent.SignedNumericOverrides);
			AddMaximumValueOverrides(metaDataTableAgent.MaximumValueOverrides);
			AddAdditionalRequiredFields(metaDataTableAgent.AdditionalRequiredFields);

			return metaDataTableAgent;
		}

		//----------------------------------------------------
		private static void AddSignedNumericOverrides(Hashtable h)
		{
			// False is the override value for EDLIMIT. Hashtable.Add throws if the key is already
			// present, so each validator needs its own table.
			h.Add("EDLIMIT", false);
		}
		
		//----------------------------------------------------
		private static void AddMaximumValueOverrides(Hashtable h)
		{
			// The culture is read when the validator is built, not when rows are validated. Under
			// any culture other than en-AU, no maximum override is added for EDBNKI.
			if(System.Threading.Thread.CurrentThread.CurrentCulture.Name.Equals("en-AU"))
			{
				h.Add("EDBNKI", "999999");
			}
		}

		//----------------------------------------------------
		private static void AddAdditionalRequiredFields(StringCollection requiredFields)
		{
			// These are required on top of whatever the PRM_MASTER_EMPLOYEE_DEDUCT metadata marks
			// as required, and they are the same two columns the uniqueness check maps to
			// parameters.
			requiredFields.Add("EDEMPID");
			requiredFields.Add("EDDEDID");
		}
	}//end of PRM_EmployeeDeductionsAgentFactory class
}//end of Sage.Business.CRE.Payroll.AgentFactories namespace
