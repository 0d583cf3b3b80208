using System.Collections;
using Sage.AOF;
using Sage.Business.AOF;
using Sage.Business.Shared;
using Sage.ELNETIA.GeneralLedger.Public;

namespace Sage.Business.CRE.Payroll.AgentFactories
{
    public class PRS_GLEntrySettingsHeaderAgentFactory : PRBaseAgentFactory
    {
        public PRS_GLEntrySettingsHeaderAgentFactory()
        {
        }

        #region GLEntrySettings
        [AgentIdAttribute("MissingRequiredFields")]
        public IAgent PRGLEntrySettings_MissingRequiredFieldsCommand()
        {
            return NewGetScalarDataAgent("MissingRequiredFieldsCount", "MissingRequiredFieldsCount");
        }

        [AgentIdAttribute("GetPRGLEntrySettings")]
        public IAgent PRGLEntrySettings_GetCommand()
        {
            CompositeAgent comp = NewComposite("GetPRGLEntrySettings");
            comp.AddAgent(NewGetDataAgent("PRGLEntrySettings", "PRGLEntrySettings"));
            comp.AddAgent(GLEntrySettingsEventValidatorAgent("PRGLEntrySettings"));
            return comp;
        }

        [AgentIdAttribute("UpdatePRGLEntrySettings")]
        public IAgent PRGLEntrySettings_UpdateCommand()
        {
            CompositeAgent comp = NewComposite("UpdatePRGLEntrySettings");
            comp.AddAgent(GLEntrySettingsUpdateValidatorAgent("PRGLEntrySettings"));
            comp.AddAgent(NewUpdateDataAgent("PRGLEntrySettings", "PRGLEntrySettings"));
            return comp;
        }
        #endregion

        #region PRGLAccounts
        /// <summary>
        /// If the Payroll for CRE scenario is not to use legacy functionality
        /// PRGLAccounts is loaded from the PRS-System database
        /// otherwise, it is loaded from the configuration
        /// </summary>
        /// <returns></returns>
        [AgentIdAttribute("GetPRGLAccounts")]
        public IAgent PRGLAccounts_GetCommand()
        {
            return NewFileExistenceConditionalAgent("system", "PRS", "GetPRGLAccounts_FromPRS", "GetPRGLAccounts_FromConfig");
        }

        /// <summary>
        /// If the Payroll for CRE scenario is not to use legacy functionality
        /// PRGLAccounts is updated in the PRS-System database
        /// otherwise, it is stored in the configuration
        /// </summary>
        /// <returns></returns>
        [AgentIdAttribute("UpdatePRGLAccounts")]
        public IAgent PRGLAccounts_UpdateCommand()
        {
            return NewFileExistenceConditionalAgent("system", "PRS", "UpdatePRGLAccounts_InPRS", "UpdatePRGLAccounts_InConfig");
        }

        /// <summary>
        /// Gets the PRGLAccounts from the PRS-System database
        /// </summary>
        /// <returns></returns>
        [AgentIdAttribute("GetPRGLAccounts_FromPRS")]
        public IAgent PRGLAccounts_FromPRS_GetCommand()
        {
            CompositeAgent comp = NewComposite("GetPRGLAccounts_FromPRS");
            comp.AddAgent(NewGetDataAgent("PRGLAccounts", "PRGLAccounts"));
            comp.AddAgent(GLEntrySettingsEventValidatorAgent("PRGLAccounts"));
            return comp;
        }

        /// <summary>
        /// Loads the PRGLAccounts from the configuration
        /// </summary>
        /// <returns></returns>
        [AgentIdAttribute("GetPRGLAccounts_FromConfig")]
        public IAgent PRGLAccounts_FromConfig_GetCommand()
        {
            CompositeAgent comp = NewComposite( "GetPRGLAccounts_FromConfig" );

            comp.AddAgent(
                NewCustomFileConfigLoaderAgent(
                    "PRGLAccounts", // Data Table Name
                    "PRS", // File Name
                    "PRS_SYSTEM_GL_ENTRY_SETTINGS", // Group
                    "PRGLAccounts", // Element
                    "HDME", "HEARN", "HDED", "HFRINGE", "HACRUL" )); // Fields

            comp.AddAgent( GLEntrySettingsEventValidatorAgent( "PRGLAccounts" ) );

            return comp;
        }

        /// <summary>
        /// Updates the PRGLAccounts in the PRS-System database
        /// </summary>
        /// <returns></returns>
        [AgentIdAttribute("UpdatePRGLAccounts_InPRS")]
        public IAgent PRGLAccounts_InPRS_UpdateCommand()
        {
            CompositeAgent comp = NewComposite("UpdatePRGLAccounts_InPRS");
            comp.AddAgent(GLEntrySettingsUpdateValidatorAgent("PRGLAccounts"));
            comp.AddAgent(NewUpdateDataAgent("PRGLAccounts", "PRGLAccounts"));
            return comp;
        }

        /// <summary>
        /// Updates the PRGLAccounts in the configuration
        /// </summary>
        /// <returns></returns>
        [AgentIdAttribute("UpdatePRGLAccounts_InConfig")]
        public IAgent PRGLAccounts_InConfig_UpdateCommand()
        {
            CompositeAgent comp = NewComposite("UpdatePRGLAccounts_InConfig");

            comp.AddAgent(GLEntrySettingsUpdateValidatorAgent("PRGLAccounts"));

            comp.AddAgent(NewCustomFileConfigUpdaterAgent("PRGLAccounts", "PRS", "PRGLAccounts", "GetPRGLAccounts_FromPRS", "UpdatePRGLAccounts_InPRS"));

            return comp;
        }
        #endregion

        #region PRIntercompanyAccounts
        /// <summary>
        /// If the Payroll for CRE scenario is not to use legacy functionality
        /// PRIntercompanyAccounts is loaded from the PRS-System database
        /// otherwise, it is loaded from the configuration
        /// </summary>
        /// <returns></returns>
        [AgentIdAttribute("GetPRIntercompanyAccounts")]
        public IAgent PRIntercompanyAccounts_GetCommand()
        {
            CompositeAgent comp = NewComposite( "GetPRIntercompanyAccounts" );

            comp.AddAgent( NewFileExistenceConditionalAgent(
                               "system", "PRS",
                               "GetPRIntercompanyAccounts_FromPRS",
                               "GetPRIntercompanyAccounts_FromConfig",
                               GLServiceConstants.IntercompanyAccountsTableName ) );

            return comp;
        }

        /// <summary>
        /// If the Payroll for CRE scenario is not to use legacy functionality
        /// PRIntercompanyAccounts is updated in the PRS-System database
        /// otherwise, it is stored in the configuration
        /// </summary>
        /// <returns></returns>
        [AgentIdAttribute("UpdatePRIntercompanyAccounts")]
        public IAgent PRIntercompanyAccounts_UpdateCommand()
        {
            return NewFileExistenceConditionalAgent("system", "PRS", "UpdatePRIntercompanyAccounts_InPRS", "UpdatePRIntercompanyAccounts_InConfig");
        }

        /// <summary>
        /// Gets the PRIntercompanyAccounts from the PRS-System database
        /// </summary>
        /// <returns></returns>
        [AgentIdAttribute("GetPRIntercompanyAccounts_FromPRS")]
        public IAgent PRIntercompanyAccounts_FromPRS_GetCommand()
        {
            CompositeAgent comp = NewComposite("GetPRIntercompanyAccounts_FromPRS");
            comp.AddAgent(NewGetDataAgent("PRIntercompanyAccounts", "PRIntercompanyAccounts"));
            comp.AddAgent(GLEntrySettingsEventValidatorAgent("PRIntercompanyAccounts"));

            // Add a read-only column agent to ensure that when a PR company is not linked
            // to a GL company, the Intercompany accounts are not changeable, as they are
            // in read/write mode by default.
            ReadOnlyColumnsAgent readOnlyIntercompanyAccounts
                = new ReadOnlyColumnsAgent();
            readOnlyIntercompanyAccounts.InstanceName = "ReadOnlyPRIntercompanyAccountsforGL";
            readOnlyIntercompanyAccounts.DataTableName = GLServiceConstants.IntercompanyAccountsTableName;
            readOnlyIntercompanyAccounts.ReadOnlyColumns.Add(GLServiceConstants.IntercompanyPayableBaseAccount);
            readOnlyIntercompanyAccounts.ReadOnlyColumns.Add(GLServiceConstants.IntercompanyReceivableBaseAccount);
            comp.AddAgent(readOnlyIntercompanyAccounts);

            return comp;
        }

        /// <summary>
        /// Loads the PRIntercompanyAccounts from the configuration
        /// </summary>
        /// <returns></returns>
        [AgentIdAttribute("GetPRIntercompanyAccounts_FromConfig")]
        public IAgent PRIntercompanyAccounts_FromConfig_GetCommand()
        {
            CompositeAgent comp = NewComposite( "GetPRIntercompanyAccounts_FromConfig" );

            comp.AddAgent( NewCustomFileConfigLoaderAgent( "PRIntercompanyAccounts",
                                                           // Data Table Name
                                                           "PRS", // File Name
                                                           "PRS_SYSTEM_GL_ENTRY_SETTINGS", // Group
                                                           "PRIntercompanyAccounts", // Element
                                                           "HDUETO", "HDFROM" ) ); // Fields

            comp.AddAgent( GLEntrySettingsEventValidatorAgent( "PRIntercompanyAccounts" ) );

            Hashtable prToGLColumnMap = new Hashtable();
            prToGLColumnMap[GLServiceConstants.IntercompanyPayableBaseAccount] = "HDUETO";
            prToGLColumnMap[GLServiceConstants.IntercompanyReceivableBaseAccount] = "HDFROM";

            TableColumnFieldPropagateAgent agent = new TableColumnFieldPropagateAgent();
            agent.SourceDataTableName = GLServiceConstants.IntercompanyAccountsTableName;
            agent.DestinationDataSetWorkingSetName = "PRData";
            agent.DestinationDataTableName = "PRIntercompanyAccounts";
            agent.ColumnMappingTable = prToGLColumnMap;

            comp.AddAgent( agent );

            return comp;
        }

        /// <summary>
        /// Updates the PRIntercompanyAccounts in the PRS-System database
        /// </summary>
        /// <returns></returns>
        [AgentIdAttribute("UpdatePRIntercompanyAccounts_InPRS")]
        public IAgent PRIntercompanyAccounts_InPRS_UpdateCommand()
        {
            CompositeAgent comp = NewComposite("UpdatePRIntercompanyAccounts_InPRS");
            comp.AddAgent(GLEntrySettingsUpdateValidatorAgent("PRIntercompanyAccounts"));
            comp.AddAgent(NewUpdateDataAgent("PRIntercompanyAccounts", "PRIntercompanyAccounts"));
            return comp;
        }

        /// <summary>
        /// Updates the PRIntercompanyAccounts in the configuration
        /// </summary>
        /// <returns></returns>
        [AgentIdAttribute("UpdatePRIntercompanyAccounts_InConfig")]
        public IAgent PRIntercompanyAccounts_InConfig_UpdateCommand()
        {
            CompositeAgent comp = NewComposite("UpdatePRIntercompanyAccounts_InConfig");

            comp.AddAgent(GLEntrySettingsUpdateValidatorAgent("PRIntercompanyAccounts"));

            comp.AddAgent(NewCustomFileConfigUpdaterAgent("PRIntercompanyAccounts", "PRS", "PRIntercompanyAccounts", "GetPRIntercompanyAccounts_FromPRS", "UpdatePRIntercompanyAccounts_InPRS"));

            return comp;
        }

        /// <summary>
        /// GetPRIntercompany_FromPRS adds a read-only agent... we define this according to the operational GL mode.
        /// </summary>
        /// <returns></returns>
        [AgentIdAttribute("ReadOnlyPRIntercompanyAccounts")]
        public IAgent Internal_PRIntercompanyAccounts_ReadOnlyIntercompanyCommand()
        {
            CompositeAgent comp = NewComposite("ReadOnlyPRIntercompanyAccounts");

            ReadOnlyColumnsAgent readOnlyIntercompanyAccounts
                = new ReadOnlyColumnsAgent();
            readOnlyIntercompanyAccounts.InstanceName = "ReadOnlyPRIntercompanyAccounts";
            readOnlyIntercompanyAccounts.DataSetWorkingSetName = "PRData";
            readOnlyIntercompanyAccounts.DataTableName = "PRIntercompanyAccounts";
            readOnlyIntercompanyAccounts.ReadOnlyColumns.Add("HDUETO");
            readOnlyIntercompanyAccounts.ReadOnlyColumns.Add("HDFROM");

            // Add a read-only column agent to ensure that when a PR company is not linked
            // to a GL company, the Intercompany accounts are not changeable, as they are
            // in read/write mode by default.
            ReadOnlyColumnsAgent readOnlyIntercompanyAccountsWhenUnlinked = new ReadOnlyColumnsAgent();
            readOnlyIntercompanyAccountsWhenUnlinked.InstanceName = "ReadOnlyPRIntercompanyAccountsforGL";
            readOnlyIntercompanyAccountsWhenUnlinked.DataTableName = GLServiceConstants.IntercompanyAccountsTableName;
            readOnlyIntercompanyAccountsWhenUnlinked.ReadOnlyColumns.Add(GLServiceConstants.IntercompanyPayableBaseAccount);
            readOnlyIntercompanyAccountsWhenUnlinked.ReadOnlyColumns.Add(GLServiceConstants.IntercompanyReceivableBaseAccount);

            comp.AddAgent(readOnlyIntercompanyAccounts);
            comp.AddAgent(readOnlyIntercompanyAccountsWhenUnlinked);

            return comp;
        }
        #endregion

        #region Prefill
        [AgentIdAttribute("PrefillPRGLAccountsFromConfiguration")]
        public IAgent PrefillPRGLAccountsFromConfiguration()
        {
            Sage.Business.CRE.SetupCentral.PrefillHeaderBaseAccountsAgent prefill = new Sage.Business.CRE.SetupCentral.PrefillHeaderBaseAccountsAgent();
            prefill.DataMapper = PRGLAccountMap;
            prefill.DataSetName = "PRData";
            prefill.DataTableName = "PRGLAccounts";
            prefill.DataViewName = "DefaultAccounts";
            prefill.GLFullAccountsDataTableName = Sage.ELNETIA.GeneralLedger.Public.GLServiceConstants.AccountsTableName;
            return prefill;
        }

        private Hashtable PRGLAccountMap
        {
            get
            {
                Hashtable PRGLAccountMap = new Hashtable();

                PRGLAccountMap["PRAccrualExpenses"] = "HACRUL";
                PRGLAccountMap["PRBurdenExpense"] = "HFRINGE";
                PRGLAccountMap["PRDeductTaxFringeLiability"] = "HDED";
                PRGLAccountMap["PREarningsExpense"] = "HEARN";
                return PRGLAccountMap;
            }
        }

        #endregion
        #region Validation builder methods
        static IAgent GLEntrySettingsEventValidatorAgent(string sTableName)
        {
            MetaDataTableEventValidatorAgent v = new MetaDataTableEventValidatorAgent();
            v.DataSetName = "PRData";
            v.DataTableName = sTableName;
            v.SourceTableName = "PRS_SYSTEM_GL_ENTRY_SETTINGS";
            return v;
        }

        static IAgent GLEntrySettingsUpdateValidatorAgent(string sTableName)
        {
            MetaDataTableValidatorAgent v = new MetaDataTableValidatorAgent();
            v.DataSetName = "PRData";
            v.DataTableName = sTableName;
            v.SourceTableName = "PRS_SYSTEM_GL_ENTRY_SETTINGS";
            return v;
        }
        #endregion
    }
}
