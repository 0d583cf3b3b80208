using System.ComponentModel;
using Sage.AOF;
using Sage.Data.AOF;
using Sage.Business.CRE.Payroll.Agents;
using Sage.Business.CRE.Payroll.AgentFactories;
using Sage.Business.Shared;
using FormattingService = Sage.Business.CRE.FormattingService;
using Sage.Logging;
using Sage.Data.MetaData;

namespace Sage.Business.CRE.Payroll.AgentFactories
{
    /// <summary>
    /// Payroll agent factory for PRX setup services.
    /// </summary>
    public class PRSetupAgentFactory : PRBaseAgentFactory
    {
        #region Constructors

        /// <summary>
        /// Default constructor
        /// </summary>
        /// <remarks>No operation constructor</remarks>
        public PRSetupAgentFactory()
            : base()
        {
        }

        #endregion Constructors

        #region Agent Commands

        /// <summary>
        /// Retrieves full employee details data from the PR dataset (i.e. pay records, deduction records etc) and adds them
        /// to the Employee Details data set,  for Setup Central.
        /// </summary>
        [Description("Gets employee details data from an existing Payroll dataset")]
        [AgentId("PRGetEmployeeDetailsDataFromPRData")]
        public IAgent PRGetEmployeeDetailsDataFromPRData()
        {
            CompositeAgent c = PRBaseAgentFactory.NewComposite("PRGetEmployeeDetailsDataFromPRData");

            // Create empty employee details tables in the employee details dataset.
            c.AddAgent(PRM_EmployeePaysAgentFactory.GetEmptyPREmployeePaysTable_NoValidation("PREmployeeDetailsData"));
            c.AddAgent(PRM_EmployeeDeductionsAgentFactory.GetEmptyPREmployeeDeductionsTable_NoValidation("PREmployeeDetailsData"));
            c.AddAgent(PRM_EmployeeFringeAgentFactory.GetEmptyPREmployeeFringesTable_NoValidation("PREmployeeDetailsData"));
            c.AddAgent(PRM_EmployeeStateAgentFactory.GetEmptyPREmployeeStatesTable_NoValidation("PREmployeeDetailsData"));

            // Add the PRSetupEmployeeDetailsManagementAgent to move the data from the PR dataset to the PREmployeeDetailsData dataset.
            c.AddAgent(new PRSetupEmployeeDetailsManagementAgent());

            // Update the EmployeeDetailsData tables with secondary inserted rows and validate certain data in the Employee Details tables.
            c.AddAgent(PRM_EmployeePaysAgentFactory.PREmployeePaysEventValidationAgent("PREmployeeDetailsData"));
            c.AddAgent(PRM_EmployeeDeductionsAgentFactory.PREmployeeDeductionsEventValidationAgent("PREmployeeDetailsData"));
            c.AddAgent(PRM_EmployeeFringeAgentFactory.PREmployeeFringesEventValidationAgent("PREmployeeDetailsData"));
            c.AddAgent(PRM_EmployeeStateAgentFactory.PREmployeeStatesEventValidationAgent("PREmployeeDetailsData"));

            return c;
        }

        /// <summary>
        /// Retrieves employee states and employee tax records used when entering time worked.  Also adds a synchronization
        /// agent to copy the values entered on the states record to the respective SUI tax record.
        /// </summary>
        [AgentId("PRGetEmployeeStatesAndTaxesForEnteringTimeWorked")]
        [Description("Retrieves Employee states and Employee Tax records for entering time worked.  Adds an agent to synchronize entries made on the states record to the SUI tax record (US only).")]
        public IAgent PRGetEmployeeStatesAndTaxesForEnteringTimeWorked()
        {
            CompositeAgent c = PRBaseAgentFactory.NewComposite("PRGetEmployeeStatesAndTaxesForEnteringTimeWorked");
            
            // Use the view connection string
            WorkingSetManipulatorAgent ctAgent = new WorkingSetManipulatorAgent();
            ctAgent.SetWorkingSetValueOnActivate("DefaultConnectionKey", "TimeWorkedConnection");
            c.AddAgent(ctAgent);

            // Get the employee states with additional employee data
            c.AddAgent(GetAgent("GetAllEmployeeStatesWithAdditionalEmployeeData"));

            // Get all employee tax records that allow time worked entry
            c.AddAgent(GetAgent("GetAllEmployeeTax_Locked"));


            // Add the synchronization agent, which will sync time worked data from state to sui tax for us
            c.AddAgent(new PREmployeeTimeWorkedSynchronizationAgent());

            return c;
        }


        // Create agent to update employee states records, employee tax records, and employee tax worker's
        // comp records at the same time, within one transaction.
        [AgentId("PRUpdateEmployeeStatesAndTaxesForEnteringTimeWorked")]
        [Description("Updates Employee states and Employee Tax records after enterint time worked.")]
        public IAgent PRUpdateEmployeeStatesAndTaxesForEnteringTimeWorked()
        {
            CompositeAgent c = PRBaseAgentFactory.NewComposite("PRUpdateEmployeeStatesAndTaxesForEnteringTimeWorked");

            FormattingService formattingService = new FormattingService();

            WorkingSetManipulatorAgent ctAgent = new WorkingSetManipulatorAgent();
            ctAgent.SetWorkingSetValueOnActivate("DefaultConnectionKey", "TimeWorkedConnection");
            c.AddAgent(ctAgent);

            TableChangeLogBuilderAgent changeLogBuilderAgent = new TableChangeLogBuilderAgent("Time worked log builder");
            changeLogBuilderAgent.DataSetName = "PRData";
            changeLogBuilderAgent.DataTableName = "PREmployeeStates";
            changeLogBuilderAgent.RowHeadingColumns.Add("EMPID2");
            changeLogBuilderAgent.RowHeadingColumns.Add("E2WORK2");
            changeLogBuilderAgent.Columns.Add("E2QREGH");
            changeLogBuilderAgent.Columns.Add("E2QOTH");
            changeLogBuilderAgent.Columns.Add("E2QDAYS");
            changeLogBuilderAgent.Columns.Add("E2QWKS");
            changeLogBuilderAgent.SourceTableName = "PRM_MASTER_EMPLOYEE_STATE";
            changeLogBuilderAgent.Description = formattingService.ReplaceDescriptions("[28I] [53] time worked totals");
            changeLogBuilderAgent.ReturnParamName = "TimeWorkedChangeLog";
            changeLogBuilderAgent.ReturnParamNameDetail = "TimeWorkedLogDetail";
            changeLogBuilderAgent.ReturnParamNameDetailStyleSheetId = "TimeWorkedLogDetailStyleSheetId";
            c.AddAgent(changeLogBuilderAgent);

            CompositeTranWrapperAgent tranWrapper = new CompositeTranWrapperAgent();
            c.AddAgent(tranWrapper);
            tranWrapper.InstanceName = "PRUpdateEmployeeStatesAndTaxesForEnteringTimeWorkedTransactionWrapper";
            tranWrapper.TransactionName = DEFAULT_TRANSACTION_NAME;

            tranWrapper.AddAgent(GetAgent("UpdateEmployeeStates"));
            tranWrapper.AddAgent(GetAgent("UpdateEmployeeTax"));
            
            c.AddAgent(PRUnlockEmployeeStatesAndTaxesForEnteringTimeWorked());

            TimberlineLogWriterAgent logWriter = new TimberlineLogWriterAgent("Time worked log writer");
            logWriter.LogWorkingSetKey = changeLogBuilderAgent.ReturnParamName;
            logWriter.LogDetailWorkingSetKey = changeLogBuilderAgent.ReturnParamNameDetail;
            logWriter.LogDetailStyleSheetWorkingSetKey = changeLogBuilderAgent.ReturnParamNameDetailStyleSheetId;
            logWriter.LogType = LogType.Information;
            logWriter.LogSeverity = LogSeverity.High;
            c.AddAgent(logWriter);

            return c;
        }

        /// <summary>
        /// PRUnlockEmployeeStatesAndTaxesForEnteringTimeWorked
        /// </summary>
        [AgentId("PRUnlockEmployeeStatesAndTaxesForEnteringTimeWorked")]
        [Description("Updates Employee states and Employee Tax records after entering time worked.")]
        public IAgent PRUnlockEmployeeStatesAndTaxesForEnteringTimeWorked()
        {
            CompositeAgent c = PRBaseAgentFactory.NewComposite("PRUnlockEmployeeStatesAndTaxesForEnteringTimeWorked");

            c.AddAgent(GetAgent("UnlockPREmployee"));
            c.AddAgent(GetAgent("UnlockPREmployeeStates"));
            c.AddAgent(GetAgent("UnlockPREmployeeTax"));

            return c;
        }

        #endregion Agent Commands
    }
}
