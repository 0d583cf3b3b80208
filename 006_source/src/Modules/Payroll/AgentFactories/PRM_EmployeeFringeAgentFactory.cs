/*
 * Builds the named agents payroll uses to read, check and save employee fringe records. Each
 * public command assembles a composite: reads pair a data agent with an event-validation composite
 * that watches edits, and saves put a metadata validator ahead of the update agent. The
 * empty-table command swaps the read for a structure-only one and keeps the same event validation.
 * The event composite chains metadata checks, row deletion handling, an employee-and-fringe
 * uniqueness check, formatting and the fringe amount agent, all aimed at one dataset and the
 * fringes table. The two private helpers keep edit-time and save-time rules identical.
 */
using System.Collections.Specialized;
using System.ComponentModel;
using Sage.AOF;
using Sage.Business.CRE.Payroll.Agents;
using Sage.ELNETIA.Payroll.Public;

namespace Sage.Business.CRE.Payroll.AgentFactories
{
    // --------------------------------------------------------------------------------------------
    public class PRM_EmployeeFringeAgentFactory : PRBaseAgentFactory
    {
        #region Main Get, Update

        [Description("Retrieves a set of all employee Fringes for all employees")]
        [AgentId("GetAllEmployeeFringes")]
        public IAgent PRAllEmployeeFringes_GetCommand()
        {
            CompositeAgent newComposite = NewComposite("GetAllEmployeeFringes");
            // The first argument is the command name given to the base helper; the second is the
            // working set table name that every validator below looks for, so the two must stay in
            // step.
            newComposite.AddAgent(NewGetDataAgent(
                "PREmployeeFringes",
                PRConstants.EmployeeFringesTableName));
            // Placed after the read: the fringe management agent inside this composite hooks
            // column events only if the fringes table is already in the dataset when it activates.
            newComposite.AddAgent(PREmployeeFringesEventValidationAgent(PRConstants.PRDataSetName));
            return newComposite;
        }

        [AgentId("UpdateEmployeeFringes")]
        public IAgent PREmployeeFringes_UpdateCommand()
        {
            CompositeAgent newComposite = NewComposite("UpdateEmployeeFringes");
            // Save-time validation is the plain metadata validator, not the event composite, so no
            // edit handlers, uniqueness lookup or amount check are attached on this path.
            newComposite.AddAgent(PREmployeeFringesUpdateValidationAgent(PRConstants.PRDataSetName));
            newComposite.AddAgent(NewUpdateDataAgent(
                "PREmployeeFringes",
                PRConstants.EmployeeFringesTableName));
            return newComposite;
        }

        #endregion Main Get, Update

        #region Empty Tables

        [AgentId("GetEmptyEmployeeFringesTable"),
        Description("Returns an empty table with appropriate validation events for Employee Fringe records")]
        public IAgent PREmployeeFringes_GetEmptyTable()
        {
            CompositeAgent newComposite = NewComposite("GetEmptyEmployeeFringesTable");
            // The structure-only read gives callers a fringes table with no rows, and the same
            // event validation as a full read is attached, so rows typed into it are checked the
            // same way.
            newComposite.AddAgent(GetEmptyPREmployeeFringesTable_NoValidation(PRConstants.PRDataSetName));
            newComposite.AddAgent(PREmployeeFringesEventValidationAgent(PRConstants.PRDataSetName));
            return newComposite;
        }

        /// <summary>
        /// Takes the dataset name so a caller can place the empty table where it needs it; no
        /// validation is added here, which is left to the caller.
        /// </summary>
        internal static IAgent GetEmptyPREmployeeFringesTable_NoValidation(string dataSetName)
        {
            //execute hollow select on database, return empty dataset to working set

            return NewGetDataAgent(
                GenericORDbCommandService.CRE_PR_DbCommands,
                PRORDbConstants.PREmployeeFringesTableStructureORDbCommandName,
                PRConstants.EmployeeFringesTableName,
                dataSetName);
        }

        #endregion Empty Tables

        #region Get Count Command

        [AgentId("GetEmployeeFringesCount"),
        Description("Retrieves a count of employee Fringes with the specified employee and Fringe id.  Used to validate uniqueness.")]
        public IAgent PREmployeeFringes_GetCountCommand()
        {
            // Returns the scalar under the fringes count name, the same name the uniqueness check
            // below reads its result from.
            return NewGetScalarDataAgent(
                PRORDbConstants.GetEmployeeFringeCountForEmployeeAndFringeId,
                PRORDbConstants.PREmployeeFringesCountTableName);
        }

        #endregion Get Count Command

        #region Validation Event Agents

        // Events -----------------------------------------------------------
        internal static IAgent PREmployeeFringesEventValidationAgent(string dataSetName)
        {
            // Validators are added in a fixed order: metadata checks, row deletion management,
            // uniqueness, formatting, then the fringe amount agent.
            CompositeAgent ca = new CompositeAgent();
            ca.InstanceName = "EmployeeFringesValidator";
            //validations
            MetaDataTableEventValidatorAgent ema = new MetaDataTableEventValidatorAgent(
                PRConstants.EmployeeFringesPhysicalTable,
                dataSetName,
                PRConstants.EmployeeFringesTableName);
            // The same two helpers feed the update validator, so edits and saves enforce the same
            // LimitWages override and required keys.
            AddSignedNumericOverrides(ema.SignedNumericOverrides);
            AddAdditionalRequiredFields(ema.AdditionalRequiredFields);
            ca.AddAgent(ema);

            //row management
            RowManagementAgent rma = new RowManagementAgent();
            rma.SourceTableName = PRConstants.EmployeeFringesPhysicalTable;
            rma.ManageRowDeletion = RowManagementAgent.RowDeletionManagement.DetectAndManage;
            rma.DataSet = dataSetName;
            rma.TableName = PRConstants.EmployeeFringesTableName;
            ca.AddAgent(rma);

            //id validations

            UniqueIDValidationAgent uida = new UniqueIDValidationAgent();
            uida.SourceTableName = PRConstants.EmployeeFringesPhysicalTable;
            uida.DataSetName = dataSetName;
            uida.DataTableName = PRConstants.EmployeeFringesTableName;
            uida.Service = ORDbCommandService.PREmployeeEntity;
            uida.Command = PRORDbConstants.GetEmployeeFringesCountORDbCommandName;
            // Each entry pairs a row column with a count command parameter, so a row with employee
            // E1 and fringe F1 is counted with exactly those two values.
            uida.ParameterMap.Add(PRSystemConstants.EmployeeFringeCosts.EmployeeID, PRORDbConstants.EmployeeIDColumn);
            uida.ParameterMap.Add(PRSystemConstants.EmployeeFringeCosts.FringeID, PRORDbConstants.FringeIDColumn);
            uida.ReturnParamName = PRORDbConstants.PREmployeeFringesCountTableName;

            // The key columns are also listed as required key segments, matching the required
            // fields given to the metadata validator, so the count always has a full key.
            uida.AdditionalRequiredKeySegments.AddRange(
                new string[]{
                    PRSystemConstants.EmployeeFringeCosts.EmployeeID,
                    PRSystemConstants.EmployeeFringeCosts.FringeID});

            ca.AddAgent(uida);

            FormattingAgent fa = new FormattingAgent();
            fa.SourceTableName = PRConstants.EmployeeFringesPhysicalTable;
            fa.DataSetWorkingSetName = dataSetName;
            fa.DataTableWorkingSetName = PRConstants.EmployeeFringesTableName;
            ca.AddAgent(fa);

            // Only the dataset name is set; the agent finds the fringes table inside it by its
            // fixed name.
            PREmployeeFringeManagementAgent mga = new PREmployeeFringeManagementAgent();
            mga.DataSetName = dataSetName;
            ca.AddAgent(mga);

            return ca;
        }

        internal static IAgent PREmployeeFringesUpdateValidationAgent(string dataSetName)
        {
            MetaDataTableValidatorAgent ema = new MetaDataTableValidatorAgent(
                PRConstants.EmployeeFringesPhysicalTable,
                dataSetName,
                PRConstants.EmployeeFringesTableName);
            AddSignedNumericOverrides(ema.SignedNumericOverrides);
            AddAdditionalRequiredFields(ema.AdditionalRequiredFields);

            return ema;
        }

        private static void AddSignedNumericOverrides(System.Collections.Hashtable h)
        {
            // Hashtable.Add throws on a duplicate key, so this must run once per fresh override
            // collection.
            h.Add(PRSystemConstants.EmployeeFringeCosts.LimitWages, false);
        }

        private static void AddAdditionalRequiredFields(StringCollection requiredFields)
        {
            // EmployeeID and FringeID are the same pair the uniqueness check uses as its key.
            requiredFields.Add(PRSystemConstants.EmployeeFringeCosts.EmployeeID);
            requiredFields.Add(PRSystemConstants.EmployeeFringeCosts.FringeID);
        }

        #endregion Validation Event Agents
    }
}
