using System;
using Sage.AOF;
using System.Data;
using Sage.Messaging;
using Sage.Messaging.Events;
using Sage.Data.AOF;
using Sage.Data.MetaData;
using System.Threading;
using System.Collections.Specialized;
using Sage.Business.Shared.GovernmentFields;
using Sage.Data.CRE;

namespace Sage.Business.CRE.Payroll.AgentFactories
{
    /// <summary>
    /// Payroll agent factory for Employee (PRM_Employee) services.
    /// </summary>
    public class PRM_EmployeeAgentFactory : PRBaseAgentFactory
    {
        #region Constructors

        /// <summary>
        /// Default constructor
        /// </summary>
        /// <remarks>No operation constructor</remarks>
        public PRM_EmployeeAgentFactory()
            : base() { }

        #endregion Constructors

        #region Employee Commands

        /// <summary>
        /// PRAllEmployees_GetCommand
        /// </summary>
        [AgentId("GetAllPREmployees")]
        public IAgent PRAllEmployees_GetCommand()
        {
            CompositeAgent c = NewComposite("GetAllPREmployees");

            c.AddAgent(NewGetDataAgent("PREmployees", "PREmployee"));

            // Validate the data coming in
            c.AddAgent(PREmployeeEventValidationAgent(null));

            return c;
        }

        /// <summary>
        /// PREmployee_UpdateCommand
        /// </summary>
        [AgentId("UpdatePREmployee")]
        public IAgent PREmployee_UpdateCommand()
        {
            CompositeAgent c = NewComposite("UpdatePREmployee");
            
            // Validate the data going in 
            c.AddAgent(PREmployeeUpdateValidationAgent());
            
            c.AddAgent(NewUpdateDataAgent("PREmployees", "PREmployee"));

            return c;
        }
        
        /// <summary>
        /// PREmployeeCountForId_GetCommand
        /// </summary>
        [AgentId("GetEmployeeCountForId")]
        public IAgent PREmployeeCountForId_GetCommand()
        {
            return NewGetScalarDataAgent("GetEmployeeCountForId", "PREmployeeCount");
        }

        [AgentId("UnlockPREmployee")]
        public IAgent PREmployees_Unlock()
        {
            return NewNonQueryCommandAgent("PREmployees_UNLOCK");
        }

        #endregion Employee Commands


        // Copy of PRAllEmployees_GetCommand above, but also includes the PREmployeeNameManagementAgent.  This control
        // is specific to Setup Central.
        [AgentId("GetAllEmployeesForSetupCentral")]
        public IAgent PRAllEmployeesForSetupCentral_GetCommand()
        {
            CompositeAgent c = NewComposite("GetAllEmployeesForSetupCentral");

            c.AddAgent(NewGetDataAgent("PREmployees", "PREmployee"));

            c.AddAgent(new PREmployeeNameManagementAgent());

            c.AddAgent(PREmployeeEventValidationAgent(
                new string[] { PREmployeeNameManagementAgent.LASTNAME_COLUMN }
            ));

            return c;
        }


        #region Employee Command Factories

        /// <summary>
        /// Builds the validation, row management, ID and formatting agents for the Employee table.
        /// </summary>
        private IAgent PREmployeeEventValidationAgent(string[] customRequiredFields)
        {
            CompositeAgent c = new CompositeAgent();

            // Setting this agents instance name.
            c.InstanceName = "EmployeeValidator";

            // Perform validation from PRM_MASTER_EMPLOYEE metadata.
            MetaDataTableEventValidatorAgent mdTblAgent = new MetaDataTableEventValidatorAgent(
                "PRM_MASTER_EMPLOYEE",
                "PRData",
                "PREmployee"
            );

            // Some columns are required depending on the culture.
            mdTblAgent.AdditionalRequiredFields.AddRange(DynamicRequiredFields);

            // Some callers may require additional required columns to be validated.
            if (customRequiredFields != null)
            {
                mdTblAgent.AdditionalRequiredFields.AddRange(customRequiredFields);
            }

            c.AddAgent(mdTblAgent);


            // Manage the rows of the Employee table based on PRM_MASTER_EMPLOYEE.
            RowManagementAgent rowManagementAgent = new RowManagementAgent();
            rowManagementAgent.SourceTableName = "PRM_MASTER_EMPLOYEE";
            rowManagementAgent.ManageRowDeletion = RowManagementAgent.RowDeletionManagement.DeleteSourceRowsWhenValueChanges;
            rowManagementAgent.DataSet = "PRData";
            rowManagementAgent.TableName = "PREmployee";
            c.AddAgent(rowManagementAgent);

            // If we're in an add scenario and the user has entered an ID that already exists,
            // we want to generate a new ID in a friendly manner.
            UniqueIDValidationAgent idValidator = new UniqueIDValidationAgent();
            idValidator.SourceTableName = "PRM_MASTER_EMPLOYEE";
            idValidator.DataSetName = "PRData";
            idValidator.DataTableName = "PREmployee";
            idValidator.Service = "PR_Entity_Commands";
            idValidator.Command = "GetEmployeeCountForId";
            idValidator.ParameterMap.Add("EMPID", "@EMPID");
            idValidator.ReturnParamName = "PREmployeeCount";
            c.AddAgent(idValidator);

            // Apply formatting to certain columns in the Employee table.
            FormattingAgent formattingAgent = new FormattingAgent();
            formattingAgent.SourceTableName = "PRM_MASTER_EMPLOYEE";
            formattingAgent.DataSetWorkingSetName = "PRData";
            formattingAgent.DataTableWorkingSetName = "PREmployee";
            c.AddAgent(formattingAgent);

            //// If the culture for this tenant is CA, validate any Social Insurance numbers entered
            if (Thread.CurrentThread.CurrentCulture.Name.Equals("en-CA"))
            {
                //// Add Social Insurance Number Validation Agent.
                Sage.Business.Shared.GovernmentFields.SocialInsuranceNumberValidationAgent SINAgent = new Sage.Business.Shared.GovernmentFields.SocialInsuranceNumberValidationAgent();

                SINAgent.DataSetName = "PRData";
                SINAgent.DataTableName = "PREmployee";

                SINAgent.SocialInsuranceNumberColumns.Add("ESIN");
                c.AddAgent(SINAgent);
            }

            return c;
        }

        /// <summary>
        /// Builds the validation agent used when updating employees.
        /// </summary>
        private IAgent PREmployeeUpdateValidationAgent()
        {
            // Perform validation from PRM_MASTER_EMPLOYEE metadata.
            return new MetaDataTableValidatorAgent(
                "PRM_MASTER_EMPLOYEE",
                "PRData",
                "PREmployee"
            );
        }

        #endregion Employee Command Factories

        
        /// <summary>
        /// Gets an array of column names that are required depending on the culture.
        /// </summary>
        private string[] DynamicRequiredFields
        {
            get
            {
                // There's no UI support for changing the non-null constraints of a column when we need them.  Hard code
                // some columns to be required based on the culture.
                StringCollection dynamicColumns = new StringCollection();

                // The employee group is required
                dynamicColumns.AddRange(new string[]
                    {
                        "EPGID",
                        "EWORK2"
                    }
                );


                // US Specific
                if (Thread.CurrentThread.CurrentCulture.Name.Equals("en-US"))
                {
                    // SSN and SSN status are required for US Employees 
                    dynamicColumns.Add("ESSN");
                    dynamicColumns.Add("EFSTAT");
                }
                else if (Thread.CurrentThread.CurrentCulture.Name.Equals("en-AU"))
                {
                    // TFN status is required for AU Employees 
                    dynamicColumns.Add("EFSTAT");
                }

                // Copy the string collection into a string array.
                string[] retArray = new string[dynamicColumns.Count];
                dynamicColumns.CopyTo(retArray, 0);
                return retArray;
            }
        }
    }
}
