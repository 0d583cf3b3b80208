/*
 * Builds the payroll agents for employee state records: two reads, an update, an empty template
 * table, an unlock command and a scalar count. The reads and the template add
 * PREmployeeStatesEventValidationAgent after their load agent. That helper bundles, against the
 * "PRM_MASTER_EMPLOYEE_STATE" metadata, an event validator, row management, a unique-ID check,
 * formatting and PREmployeeStateManagementAgent. The update adds
 * PREmployeeStatesUpdateValidationAgent before its update agent. Both validation builders use the
 * same two private helpers, so event-time and update-time checks share required fields and
 * signed-numeric overrides.
 */
using System.Data;
using Sage.AOF;
using Sage.Business.AOF;

namespace Sage.Business.CRE.Payroll.AgentFactories
{
    public class PRM_EmployeeStateAgentFactory : PRBaseAgentFactory
    {
        public PRM_EmployeeStateAgentFactory()
        {
        }

        /// <summary>
        /// Retrieves all employee State records and locks them for update.
        /// </summary>
        [AgentIdAttribute("GetAllEmployeeStates")]
        [System.ComponentModel.Description("Retrieves a set of all employee States for all employees")]
        public IAgent PRAllEmployeeStates_GetCommand()
        {
            // Loads into table "PREmployeeStates" and then attaches validators to the fixed
            // "PRData" data set name.
            CompositeAgent comp = NewComposite("GetAllEmployeeStates");
            comp.AddAgent(NewGetDataAgent("PREmployeeStates", "PREmployeeStates"));
            comp.AddAgent(PREmployeeStatesEventValidationAgent("PRData"));
            return comp;
        }

        /// <summary>
        /// Retrieves all employee State records with some additional information from the employee record and locks them for update.
        /// </summary>
        [AgentIdAttribute("GetAllEmployeeStatesWithAdditionalEmployeeData")]
        [System.ComponentModel.Description("Retrieves a set of all employee States for all employees with some additional information from the employee record.  All records will be locked for updating.")]
        public IAgent PRAllEmployeeStatesWithAdditionalEmployeeData_GetCommand()
        {
            CompositeAgent comp = NewComposite("GetAllEmployeeStatesWithAdditionalEmployeeData");
            // Differs from GetAllEmployeeStates only in the query name. The result lands in the
            // same "PREmployeeStates" table, so the same validator bundle applies to it unchanged.
            comp.AddAgent(NewGetDataAgent("GetEmployeeStatesWithEmployeeInfo_LOCK", "PREmployeeStates"));
            comp.AddAgent(PREmployeeStatesEventValidationAgent("PRData"));
            return comp;
        }

        /// <summary>
        /// Updates a set of employee State records
        /// </summary>
        [AgentIdAttribute("UpdateEmployeeStates")]
        public IAgent PREmployeeStates_UpdateCommand()
        {
            CompositeAgent comp = NewComposite("UpdateEmployeeStates");
            // The update validator is added before the update agent, so it is listed first in the
            // composite.
            comp.AddAgent(PREmployeeStatesUpdateValidationAgent("PRData"));
            comp.AddAgent(NewUpdateDataAgent("PREmployeeStates", "PREmployeeStates"));
            return comp;
        }

        /// <summary>
        /// This agent should be used ONLY to obtain a template employee state table for insertion purposes.
        /// Retrieval from the database, then update to the database with this template set will result
        /// in massive deletion.
        /// </summary>
        [AgentIdAttribute("GetEmptyEmployeeStatesTable")]
        [System.ComponentModel.Description("Returns an empty table with appropriate validation events for Employee State records")]
        public IAgent PREmployeeStates_GetEmptyTable()
        {
            CompositeAgent getEmployeeStateTemplate = NewComposite("GetEmptyEmployeeStatesTable");
            // The bare structure comes from the internal helper below, and validation is added as
            // a separate second agent. Other builders can therefore reuse the structure without
            // pulling in the validation bundle.
            getEmployeeStateTemplate.AddAgent( GetEmptyPREmployeeStatesTable_NoValidation( "PRData" ) );
            getEmployeeStateTemplate.AddAgent( PREmployeeStatesEventValidationAgent( "PRData" ) );
            return getEmployeeStateTemplate;
        }

        internal static IAgent GetEmptyPREmployeeStatesTable_NoValidation(string dataSetName)
        {
            // Uses the four-argument form, which names "CRE_PR_DbCommands" as the command source
            // and "PREmployeeStatesTableStructure" as the query. It loads into a
            // "PREmployeeStates" table in the caller's data set.
            return NewGetDataAgent("CRE_PR_DbCommands", "PREmployeeStatesTableStructure", "PREmployeeStates", dataSetName);
        }

        /// <summary>
        /// Unlocks the employee State table
        /// </summary>
        [AgentIdAttribute("UnlockPREmployeeStates")]
        public IAgent PREmployeeStates_Unlock()
        {
            return NewNonQueryCommandAgent("PREmployeeStates_UNLOCK");
        }


        /// <summary>
        /// Retrieves the count of a employee State for an employee
        /// </summary>
        [AgentIdAttribute("GetEmployeeStatesCount")]
        [System.ComponentModel.Description("Retrieves a count of employee States with the specified employee and State.  Used to validate uniqueness.")]
        public IAgent PREmployeeStates_GetCountCommand()
        {
            // The scalar is returned under "PREmployeeStatesCount". That is the same name the
            // unique-ID agent below sets as ReturnParamName, and "GetEmployeeStatesCount" is the
            // command id it names.
            return NewGetScalarDataAgent("GetEmployeeStateCountForEmployeeAndState", "PREmployeeStatesCount");
        }

        /// <summary>
        /// Includes validation event agents for employeeState updates/retrieval.
        /// </summary>
        internal static IAgent PREmployeeStatesEventValidationAgent(string dataSetName)
        {
            // Builds the composite directly rather than through NewComposite, giving it the
            // instance name "EmployeeStatesValidator". Every sub-agent targets table
            // "PREmployeeStates" in the data set passed by the caller.
            CompositeAgent comp = new CompositeAgent();
            comp.InstanceName = "EmployeeStatesValidator";

            MetaDataTableEventValidatorAgent headerTableValidator = new MetaDataTableEventValidatorAgent("PRM_MASTER_EMPLOYEE_STATE", dataSetName, "PREmployeeStates");

            // These are the same two helpers the update validator calls, so event and update
            // validation agree on required fields and overrides.
            AddAdditionalRequiredFields(headerTableValidator.AdditionalRequiredFields);
            AddSignedNumericOverrides(headerTableValidator.SignedNumericOverrides);

            comp.AddAgent(headerTableValidator);

            // Handle adding or deleting rows by correlating to descriptor table rows.
            RowManagementAgent rowMgmtAgent = new RowManagementAgent();
            rowMgmtAgent.SourceTableName = "PRM_MASTER_EMPLOYEE_STATE";
            // Rows are tied to "PRM_MASTER_EMPLOYEE_STATE" and configured with
            // DeleteOnSourceDeletion for removal.
            rowMgmtAgent.ManageRowDeletion = RowManagementAgent.RowDeletionManagement.DeleteOnSourceDeletion;
            rowMgmtAgent.DataSet = dataSetName;
            rowMgmtAgent.TableName = "PREmployeeStates";
            comp.AddAgent(rowMgmtAgent);

            // Setup Unique IDs
            UniqueIDValidationAgent idValidation = new UniqueIDValidationAgent();
            idValidation.SourceTableName = "PRM_MASTER_EMPLOYEE_STATE";
            idValidation.DataSetName = dataSetName;
            idValidation.DataTableName = "PREmployeeStates";
            idValidation.Service = "PR_Entity_Commands";
            idValidation.Command = "GetEmployeeStatesCount";
            // Maps row column EMPID2 to @employeeID and E2WORK2 to @state for the count command. A
            // row's employee and state values become those two parameters, and the count is read
            // back from "PREmployeeStatesCount".
            idValidation.ParameterMap.Add("EMPID2", "@employeeID");
            idValidation.ParameterMap.Add("E2WORK2", "@state");
            idValidation.ReturnParamName = "PREmployeeStatesCount";
            // Adds the same two columns as key segments, so uniqueness is checked on the
            // employee-and-state pair.
            idValidation.AdditionalRequiredKeySegments.AddRange(
                new string[] {
                             "EMPID2",
                             "E2WORK2"});
            comp.AddAgent(idValidation);


            // Fire off the formatting agent in event mode when new data is loaded.
            FormattingAgent headerFormatAgent = new FormattingAgent();
            headerFormatAgent.SourceTableName = "PRM_MASTER_EMPLOYEE_STATE";
            headerFormatAgent.DataSetWorkingSetName = dataSetName;
            headerFormatAgent.DataTableWorkingSetName = "PREmployeeStates";
            comp.AddAgent(headerFormatAgent);

            // Appended last. It needs DataSetName set before activation, because OnActivate looks
            // that name up in the working set.
            Sage.Business.CRE.Payroll.Agents.PREmployeeStateManagementAgent employeeStateManagementAgent = new Sage.Business.CRE.Payroll.Agents.PREmployeeStateManagementAgent();
            employeeStateManagementAgent.DataSetName = dataSetName;
            comp.AddAgent(employeeStateManagementAgent);

            return comp;
        }

        /// <summary>
        /// Includes validation agents for employeeState updates
        /// </summary>
        internal static IAgent PREmployeeStatesUpdateValidationAgent(string dataSetName)
        {
            // For updates, a single non-event MetaDataTableValidatorAgent is returned with no
            // composite, configured with the same source, data set and table names as the event
            // validator.
            MetaDataTableValidatorAgent headerTableValidator = new MetaDataTableValidatorAgent(
                "PRM_MASTER_EMPLOYEE_STATE",
                dataSetName,
                "PREmployeeStates");
            AddAdditionalRequiredFields(headerTableValidator.AdditionalRequiredFields);
            AddSignedNumericOverrides(headerTableValidator.SignedNumericOverrides);
            return headerTableValidator;
        }

        #region Private Helpers

        /// <summary>
        /// Hashtable.Add throws on a duplicate key, so this must run once per fresh validator
        /// table. It maps E2TXDED, E2PERCR and E2PRCR each to false.
        /// </summary>
        private static void AddSignedNumericOverrides(System.Collections.Hashtable h)
        {
            h.Add("E2TXDED", false);
            h.Add("E2PERCR", false);
            h.Add("E2PRCR", false);
        }


        /// <summary>
        /// Adds EMPID2 and E2WORK2, the same pair used as unique-ID key segments above.
        /// </summary>
        private static void AddAdditionalRequiredFields(System.Collections.Specialized.StringCollection requiredFields)
        {
            requiredFields.Add("EMPID2");
            requiredFields.Add("E2WORK2");
        }
        #endregion
    }
}
