/*
 * Builds the named agents for employee tax records: a plain read, a locking read, a save, an
 * unlock command and a count. Both reads attach an event-validation composite with metadata
 * checks, row deletion handling, a uniqueness check on employee, tax level and tax ID, and
 * formatting. Saves put a metadata validator ahead of the update agent. The locking read differs
 * from the plain one only in the command name given to the data agent, and unlocking is a separate
 * agent. The shared required-field helper keeps the key rules identical at edit time and at save
 * time.
 */
namespace Sage.Business.CRE.Payroll.AgentFactories
{
    using System.Collections.Specialized;
    using System.ComponentModel;
    using Sage.AOF;
    using Sage.Business.CRE.Payroll.Agents;
    using Sage.ELNETIA.Payroll.Public;

    // --------------------------------------------------------------------------------------------
    public class PRM_EmployeeTaxAgentFactory : PRBaseAgentFactory
    {
        #region Main Get, Update, Unlock

        [AgentId("GetAllEmployeeTax"), Description("Retrieves a set of all employee tax records for all employees")]
        public IAgent PRAllEmployeeTax_GetCommand()
        {
            CompositeAgent newComposite = NewComposite("GetAllEmployeeTax");
            newComposite.AddAgent(NewGetDataAgent(
                "PREmployeeTax",
                PRConstants.EmployeeTaxTableName));
            newComposite.AddAgent(PREmployeeTaxEventValidationAgent(PRConstants.PRDataSetName));
            return newComposite;
        }

        [AgentId("GetAllEmployeeTax_Locked"), Description("Retrieves a set of all employee tax records for all employees and creates a lock on all records retrieved")]
        public IAgent PRAllEmployeeTax_GetLockedCommand()
        {
            CompositeAgent newComposite = NewComposite("GetAllEmployeeTax_Locked");
            // The _LOCK command is the only difference from the plain read; this composite adds
            // nothing that releases the lock, which is left to the separate UnlockPREmployeeTax
            // agent.
            newComposite.AddAgent(NewGetDataAgent(
                "PREmployeeTax_LOCK",
                PRConstants.EmployeeTaxTableName));
            newComposite.AddAgent(PREmployeeTaxEventValidationAgent(PRConstants.PRDataSetName));
            return newComposite;
        }

        [AgentId("UpdateEmployeeTax")]
        public IAgent PREmployeeTax_UpdateCommand()
        {
            CompositeAgent newComposite = NewComposite("UpdateEmployeeTax");
            // Save-time validation comes first and is only the metadata validator, with no
            // uniqueness lookup or formatting.
            newComposite.AddAgent(PREmployeeTaxUpdateValidationAgent(PRConstants.PRDataSetName));
            newComposite.AddAgent(NewUpdateDataAgent(
                "PREmployeeTax",
                PRConstants.EmployeeTaxTableName));

            return newComposite;
        }

        [AgentId("UnlockPREmployeeTax")]
        public IAgent PREmployeeTax_Unlock()
        {
            // Runs the unlock command as a non-query, so nothing is returned to a table.
            return NewNonQueryCommandAgent(PRORDbConstants.PREmployeeTaxUnlockORDbCommandName);
        }

        #endregion Main Get, Update, Unlock

        #region Get Count Command

        [AgentId("GetEmployeeTaxCount"),
        Description("Retrieves a count of employee tax records with the specified employee, level and taxID.  Used to validate uniqueness.")]
        public IAgent PREmployeeTax_GetCountCommand()
        {
            // Returns the scalar under the tax count name, the same name the uniqueness check
            // below reads.
            return NewGetScalarDataAgent(
                PRORDbConstants.GetEmployeeTaxCountForEmployeeLevelAndTaxID,
                PRORDbConstants.PREmployeeTaxCountTableName);
        }

        #endregion Get Count Command

        #region Validation Event Agents

        // Events -----------------------------------------------------------
        internal static IAgent PREmployeeTaxEventValidationAgent(string dataSetName)
        {
            // Unlike the fringe composite, this one sets no signed-numeric overrides and has no
            // amount agent; it ends with formatting.
            CompositeAgent ca = new CompositeAgent();
            ca.InstanceName = "EmployeeTaxValidator";
            //validations
            MetaDataTableEventValidatorAgent ema = new MetaDataTableEventValidatorAgent(
                PRConstants.EmployeeTaxPhysicalTable,
                dataSetName,
                PRConstants.EmployeeTaxTableName);
            AddAdditionalRequiredFields(ema.AdditionalRequiredFields);

            ca.AddAgent(ema);

            //row management
            RowManagementAgent rma = new RowManagementAgent();
            rma.SourceTableName = PRConstants.EmployeeTaxPhysicalTable;
            rma.ManageRowDeletion = RowManagementAgent.RowDeletionManagement.DetectAndManage;
            rma.DataSet = dataSetName;
            rma.TableName = PRConstants.EmployeeTaxTableName;
            ca.AddAgent(rma);

            //id validations

            UniqueIDValidationAgent uida = new UniqueIDValidationAgent();
            uida.SourceTableName = PRConstants.EmployeeTaxPhysicalTable;
            uida.DataSetName = dataSetName;
            uida.DataTableName = PRConstants.EmployeeTaxTableName;
            uida.Service = ORDbCommandService.PREmployeeEntity;
            uida.Command = PRORDbConstants.GetEmployeeTaxCountORDbCommandName;
            // Three columns map to three count parameters: a row with employee E1, a tax level and
            // tax ID XSWH is counted with exactly that triple.
            uida.ParameterMap.Add(PRSystemConstants.EmployeeTaxColumns.EmployeeID, PRORDbConstants.EmployeeIDColumn);
            uida.ParameterMap.Add(PRSystemConstants.EmployeeTaxColumns.TaxLevel, PRORDbConstants.Level);
            uida.ParameterMap.Add(PRSystemConstants.EmployeeTaxColumns.TaxID, PRORDbConstants.TaxIDParameter);
            uida.ReturnParamName = PRORDbConstants.PREmployeeTaxCountTableName;

            // The same three columns are required key segments, so the count is never run on a
            // partial key.
            uida.AdditionalRequiredKeySegments.AddRange(
                new string[]{
                    PRSystemConstants.EmployeeTaxColumns.EmployeeID,
                    PRSystemConstants.EmployeeTaxColumns.TaxLevel,
                    PRSystemConstants.EmployeeTaxColumns.TaxID});

            ca.AddAgent(uida);

            FormattingAgent fa = new FormattingAgent();
            fa.SourceTableName = PRConstants.EmployeeTaxPhysicalTable;
            fa.DataSetWorkingSetName = dataSetName;
            fa.DataTableWorkingSetName = PRConstants.EmployeeTaxTableName;
            ca.AddAgent(fa);

            return ca;
        }

        internal static IAgent PREmployeeTaxUpdateValidationAgent(string dataSetName)
        {
            // Checks only the metadata rules plus the three required columns before the update
            // agent saves.
            MetaDataTableValidatorAgent ema = new MetaDataTableValidatorAgent(
                PRConstants.EmployeeTaxPhysicalTable,
                dataSetName,
                PRConstants.EmployeeTaxTableName);
            AddAdditionalRequiredFields(ema.AdditionalRequiredFields);

            return ema;
        }

        /// <summary>
        /// Called by both validators so edits and saves require the same three key columns the
        /// uniqueness check uses.
        /// </summary>
        private static void AddAdditionalRequiredFields(StringCollection requiredFields)
        {
            requiredFields.Add(PRSystemConstants.EmployeeTaxColumns.EmployeeID);
            requiredFields.Add(PRSystemConstants.EmployeeTaxColumns.TaxLevel);
            requiredFields.Add(PRSystemConstants.EmployeeTaxColumns.TaxID);
        }

        #endregion Validation Event Agents
    }
}
