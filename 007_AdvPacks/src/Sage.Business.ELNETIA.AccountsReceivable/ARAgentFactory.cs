/*
 * Builds pipelines of accounts receivable agents from a string ID and wraps each one in a
 * CompositeAgent named after that ID. GetAgent picks the steps in a switch. Private static helpers
 * build the common get, update, command and validation agents, all bound to the
 * "CRE_AR_DbCommands" command group and the "ARData" data set. Several settings IDs choose their
 * data source at run time: a conditional agent asks DataFolderConfigurationService whether a
 * master ARM file exists, then calls either an ARM ID or a configuration ID, and both are case
 * labels of the same switch. The settings initializer property calls GetAgent again to chain a
 * read, an initialization step and a write. An ID that matches no case returns null, not an empty
 * composite.
 */
namespace Sage.Business.CRE.AccountsReceivable
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using Interop.tsMiddleLayer;
    using Sage.AOF;
    using Sage.Business.CRE.SetupCentral;
    using Sage.Business.Shared;
    using Sage.ELNETIA.GeneralLedger.Public;
    using Sage.Data.AOF;

    /// <summary>
    /// The factory holds no fields. Every agent, Hashtable and composite it hands out is built new
    /// on each call, so results from separate GetAgent calls share no objects.
    /// </summary>
    public class ARAgentFactory : IAgentFactory
    {
        public ARAgentFactory()
        {
        }

        /// <summary>
        /// Steps are added to the composite in the order of the AddAgent calls. Across the cases, a
        /// metadata validator is placed before each agent that writes data, and an event validator
        /// is placed after each agent that reads settings data.
        /// </summary>
        public IAgent GetAgent(string agentId)
        {
            var agent = new CompositeAgent();
            // The composite is named after the requested ID. For example,
            // GetAgent("GetARSettings") returns a composite named GetARSettings that holds a
            // get-data agent followed by an event validator.
            agent.InstanceName = agentId;
            // The switch compares strings exactly and case-sensitively and has no default branch,
            // so any string not listed leaves the composite empty.
            switch (agentId)
            {
                case "GetARGLAccounts":
                    // Both branch commands are case labels further down this switch. When
                    // master.ARM exists, GetARGLAccounts_FromARM reads ARGLAccounts with a
                    // database command. Otherwise, GetARGLAccounts_FromConfig loads the same table
                    // from ARM_MASTER_AR_SETTINGS configuration columns. Either way, ARData is
                    // returned.
                    agent.AddAgent(ConditionalARMAgentBuilder("GetARGLAccounts_FromARM", "GetARGLAccounts_FromConfig"));
                    break;
                case "UpdateARGLAccounts":
                    // The failure command is UpdateAPGLAccounts_InConfig, which is exactly the
                    // label used below for the configuration updater of ARGLAccounts. Labels are
                    // matched as written, so renaming either string on its own breaks the pairing.
                    agent.AddAgent(ConditionalARMAgentBuilder("UpdateARGLAccounts_InARM", "UpdateAPGLAccounts_InConfig"));
                    break;
                case "GetARAccountingPeriods":                  
                    // This case has three steps. The conditional load fills ARAccountingPeriods.
                    // The propagation agent then relates that table to the GL accounting period
                    // table through a column map. The last step marks columns read-only, but only
                    // when a current ART file is found.
                    agent.AddAgent(ConditionalARMAgentBuilder("GetARAccountingPeriods_FromARM", "GetARAccountingPeriods_FromConfig"));

                    var mapTable = new System.Collections.Hashtable();
                    // Only one column pair is mapped: the GL fiscal year end column is paired with
                    // SYED. SYED is the same column that the FromConfig branch loads and that
                    // ReadOnlyARAccountingPeriods locks.
                    mapTable[GLServiceConstants.FiscalYearEnd] = "SYED";

                    var tableColumnFieldPropagateAgent = new TableColumnFieldPropagateAgent();
                    tableColumnFieldPropagateAgent.SourceDataTableName = GLServiceConstants.AccountingPeriodTableName;
                    tableColumnFieldPropagateAgent.DestinationDataSetWorkingSetName = "ARData";
                    tableColumnFieldPropagateAgent.DestinationDataTableName = "ARAccountingPeriods";
                    tableColumnFieldPropagateAgent.ColumnMappingTable = mapTable;
                    agent.AddAgent(tableColumnFieldPropagateAgent);

                    // This conditional checks for current.ART rather than master.ARM. It passes
                    // the GL accounting period table name as an extra input parameter name. Only
                    // its success branch is set, and that branch runs ReadOnlyARAccountingPeriods.
                    agent.AddAgent(ConditionalARTAgentBuilder("ReadOnlyARAccountingPeriods", GLServiceConstants.AccountingPeriodTableName));
                    break;
                case "UpdateARAccountingPeriods":
                    // The failure command UpdateAPAccountingPeriods_InConfig is the label of the
                    // configuration updater for ARAccountingPeriods further down, which writes
                    // that table back to the ARM configuration.
                    agent.AddAgent(ConditionalARMAgentBuilder("UpdateARAccountingPeriods_InARM", "UpdateAPAccountingPeriods_InConfig"));
                    break;
                case "GetARIntercompanyAccounts":
                    // This uses the three-argument builder, so both branches receive the GL
                    // intercompany accounts table name as an extra input parameter name beside
                    // ARData. The matching update case uses the two-argument form and passes
                    // ARData alone.
                    agent.AddAgent(ConditionalARMAgentBuilder("GetARIntercompanyAccounts_FromARM", "GetARIntercompanyAccounts_FromConfig", GLServiceConstants.IntercompanyAccountsTableName));
                    break;
                case "UpdateARIntercompanyAccounts":
                    // UpdateAPIntercompanyAccounts_InConfig is the label of the configuration
                    // updater for ARIntercompanyAccounts below, paired here with the ARM database
                    // update.
                    agent.AddAgent(ConditionalARMAgentBuilder("UpdateARIntercompanyAccounts_InARM", "UpdateAPIntercompanyAccounts_InConfig"));
                    break;
                case "GetARSettingsUsingTax":
                    // Get the tax options flag from the AR settings business entity
                    var getScalarDataAgent = new GetScalarDataAgent();
                    // A scalar agent stores a single value under a named object instead of filling
                    // a table. Here the tax flag is returned as ARSettingsUsingTax.
                    getScalarDataAgent.CommandGroup = "CRE_AR_DbCommands";
                    getScalarDataAgent.Command = "GetARSettingsUsingTax";
                    getScalarDataAgent.ResultingObjectName = "ARSettingsUsingTax";

                    agent.AddAgent(getScalarDataAgent);
                    break;
                case "ARCustomersCountForCustomerId":
                    var getCustomerCountAgent = new GetScalarDataAgent();
                    getCustomerCountAgent.CommandGroup = "CRE_AR_DbCommands";
                    getCustomerCountAgent.Command = "ARCustomersCountForCustomerId";
                    // CustomersCount matches the ReturnParamName that the unique ID validator in
                    // the GetARAllCustomers case reads when it calls the command of this same name
                    // through AR_Entity_Commands.
                    getCustomerCountAgent.ResultingObjectName = "CustomersCount";
                    agent.AddAgent(getCustomerCountAgent);
                    break;
                case "GetARCustomers":
                    // This agent differs from NewGetDataAgent: it sets no ParentDataSetName or
                    // InstanceName, and it runs the ARCustomers command instead of ARAllCustomers.
                    var getCustomerAgent = new GetDataAgent();
                    getCustomerAgent.CommandGroup = "CRE_AR_DbCommands";
                    getCustomerAgent.Command = "ARCustomers";
                    getCustomerAgent.ResultingTableName = "ARCustomers";
                    agent.AddAgent(getCustomerAgent);
                    break;
                case "GetARAllCustomers":
                    // Customer maintenance is built as a nested composite. In order of addition,
                    // it loads all customers, tracks row changes, checks ID uniqueness, runs AB
                    // metadata event validation and pushes edits to the AB customer entity and
                    // address records.
                    var allCustomersAbCompositeAgent = new CompositeAgent();
                    // ARAllCustomers is the command and ARCustomers is the table, so every later
                    // step in this group points at the ARCustomers table in ARData.
                    allCustomersAbCompositeAgent.AddAgent(NewGetDataAgent("ARAllCustomers", "ARCustomers"));

                    var getAllCustomersListRowManger = new RowManagementAgent();
                    getAllCustomersListRowManger.SourceTableName = "ARM_MASTER_CUSTOMER";
                    getAllCustomersListRowManger.DataSet = "ARData";
                    getAllCustomersListRowManger.TableName = "ARCustomers";
                    getAllCustomersListRowManger.InstanceName = "ARCustomersRowManager";
                    // Rows deleted from ARCustomers are handled with the RemoveAfterSave mode. The
                    // row manager is tied to the ARM_MASTER_CUSTOMER source table, like the
                    // validators that follow.
                    getAllCustomersListRowManger.ManageRowDeletion = RowManagementAgent.RowDeletionManagement.RemoveAfterSave;
                    allCustomersAbCompositeAgent.AddAgent(getAllCustomersListRowManger);

                    // Validate the ID is unique.
                    var customerIdUniqueValidationAgent = new UniqueIDValidationAgent();
                    customerIdUniqueValidationAgent.DataSetName = "ARData";
                    customerIdUniqueValidationAgent.DataTableName = "ARCustomers";
                    customerIdUniqueValidationAgent.Service = "AR_Entity_Commands";
                    customerIdUniqueValidationAgent.Command = "ARCustomersCountForCustomerId";
                    // This maps the CUST column of the ARCustomers rows to the @customerId
                    // parameter of the count command. The value that comes back under
                    // CustomersCount is what the uniqueness check works from.
                    customerIdUniqueValidationAgent.ParameterMap.Add("CUST", "@customerId");
                    customerIdUniqueValidationAgent.ReturnParamName = "CustomersCount";
                    customerIdUniqueValidationAgent.SourceTableName = "ARM_MASTER_CUSTOMER";
                    allCustomersAbCompositeAgent.AddAgent(customerIdUniqueValidationAgent);

                    // Handle validations from the AB.
                    allCustomersAbCompositeAgent.AddAgent(new MetaDataTableEventValidatorAgent("ARM_MASTER_CUSTOMER", "ARData", "ARCustomers"));

                    // update AB customer entity and address business entities
                    var updateABCustomerAgent = new SynchronizeARABCustomersAgent();
                    updateABCustomerAgent.DataSetName = "ARData";
                    updateABCustomerAgent.DataTableName = "ARCustomers";
                    // Two column maps are supplied. ABCustomerMap pairs AB entity fields (ID,
                    // name, phone, fax) with customer columns, and ABCustomerAddressMap pairs
                    // address fields with customer columns. Each getter builds a new Hashtable.
                    updateABCustomerAgent.ABEntityToARCustomerMap = ABCustomerMap;
                    updateABCustomerAgent.ABAddressToARCustomerMap = ABCustomerAddressMap;
                    allCustomersAbCompositeAgent.AddAgent(updateABCustomerAgent);
                    // The whole nested group is added as a single child of the outer composite, so
                    // it sits as one step inside the GetARAllCustomers pipeline.
                    agent.AddAgent(allCustomersAbCompositeAgent);
                    break;
                case "CreateARM":
                    // The CreateARM non-query command is placed ahead of the settings initializer,
                    // which reads ARSettings, initializes them and writes them back, before the
                    // subscriptions are registered.
                    agent.AddAgent(NewNonQueryCommandAgent("CreateARM"));
                    // Reading InitializeARSettingsAgent calls GetAgent twice more and builds a new
                    // composite on every access.
                    agent.AddAgent(this.InitializeARSettingsAgent);

                    // Execute the subscriber commands.
                    var updateArCustomerSubscribeToAbCategorizeContactAgent = new ServiceCallerAgent();
                    // Every subscription in this case and in CreateARS uses the SubscriberService
                    // Subscribe command, the same PublishingApplicationID, UseWith value
                    // uwNonEmbeddedData and SubscribingApplicationID AR. They differ only in
                    // InterfaceID, ClassID, PublishingApplicationCategory and description.
                    updateArCustomerSubscribeToAbCategorizeContactAgent.InstanceName = "ARCustomerSubscribeToABCategorizeContact";
                    updateArCustomerSubscribeToAbCategorizeContactAgent.Service = "SubscriberService";
                    updateArCustomerSubscribeToAbCategorizeContactAgent.Command = "Subscribe";
                    updateArCustomerSubscribeToAbCategorizeContactAgent.InputParams.Add("PublishingApplicationID", "{5E986E7E-85A2-4f97-A009-C9A517516C2B}");
                    updateArCustomerSubscribeToAbCategorizeContactAgent.InputParams.Add("InterfaceID", "{C83C3EB0-F468-4d21-88FE-1EEA370B1607}");
                    updateArCustomerSubscribeToAbCategorizeContactAgent.InputParams.Add("ClassID", "{BC03BDAB-6699-49F7-92A1-4592A62DC520}");
                    updateArCustomerSubscribeToAbCategorizeContactAgent.InputParams.Add("UseWith", "uwNonEmbeddedData");
                    updateArCustomerSubscribeToAbCategorizeContactAgent.InputParams.Add("SubscribingApplicationID", "AR");
                    updateArCustomerSubscribeToAbCategorizeContactAgent.InputParams.Add("PublishingApplicationCategory", "{459DB7DD-ADE4-46b2-9FA9-692F46756583}");
                    updateArCustomerSubscribeToAbCategorizeContactAgent.InputParams.Add("SubscribingObjectDescription", "AR Customer Categorize");
                    agent.AddAgent(updateArCustomerSubscribeToAbCategorizeContactAgent);

                    // Unlike the categorize subscription above it, this subscription sends an
                    // empty PublishingApplicationCategory, and its InterfaceID is computed instead
                    // of written literally.
                    var updateArCustomerSubscribeToAbDataAccessibilityCheck = new ServiceCallerAgent();
                    updateArCustomerSubscribeToAbDataAccessibilityCheck.InstanceName = "ARCustomerSubscribeToABDataAccessibilityCheck";
                    updateArCustomerSubscribeToAbDataAccessibilityCheck.Service = "SubscriberService";
                    updateArCustomerSubscribeToAbDataAccessibilityCheck.Command = "Subscribe";
                    updateArCustomerSubscribeToAbDataAccessibilityCheck.InputParams.Add("PublishingApplicationID", "{5E986E7E-85A2-4f97-A009-C9A517516C2B}");
                    // The interface ID is the COM GUID of ICheckDataAccessibility, upper-cased and
                    // wrapped by the "{{{0}}}" format, where doubled braces are literal. The
                    // result has the same braced, upper-case form as the literal IDs beside it.
                    updateArCustomerSubscribeToAbDataAccessibilityCheck.InputParams.Add("InterfaceID", string.Format("{{{0}}}", typeof(ICheckDataAccessibility).GUID.ToString().ToUpper()));
                    updateArCustomerSubscribeToAbDataAccessibilityCheck.InputParams.Add("ClassID", "{AEAFE218-76B4-41F5-9B6A-4419C57FBF76}");
                    updateArCustomerSubscribeToAbDataAccessibilityCheck.InputParams.Add("UseWith", "uwNonEmbeddedData");
                    updateArCustomerSubscribeToAbDataAccessibilityCheck.InputParams.Add("SubscribingApplicationID", "AR");
                    updateArCustomerSubscribeToAbDataAccessibilityCheck.InputParams.Add("PublishingApplicationCategory", "");
                    updateArCustomerSubscribeToAbDataAccessibilityCheck.InputParams.Add("SubscribingObjectDescription", "AR Customer Data Compatibility");
                    agent.AddAgent(updateArCustomerSubscribeToAbDataAccessibilityCheck);
                    break;
                case "CreateARS":
                    // CreateARS runs its non-query command and then adds four subscriptions in
                    // order: reference contact, duplicate contact, contact categorize and contact
                    // data accessibility.
                    agent.AddAgent(NewNonQueryCommandAgent("CreateARS"));
                    var updateArContactSubscribeToAbReferenceContactAgent = new ServiceCallerAgent();
                    updateArContactSubscribeToAbReferenceContactAgent.InstanceName = "ARContactSubscribeToABReferenceContact";
                    updateArContactSubscribeToAbReferenceContactAgent.Service = "SubscriberService";
                    updateArContactSubscribeToAbReferenceContactAgent.Command = "Subscribe";
                    updateArContactSubscribeToAbReferenceContactAgent.InputParams.Add("PublishingApplicationID", "{5E986E7E-85A2-4f97-A009-C9A517516C2B}");
                    // The reference contact and duplicate contact subscriptions each use their own
                    // InterfaceID and ClassID and send an empty category.
                    updateArContactSubscribeToAbReferenceContactAgent.InputParams.Add("InterfaceID", "{26CF969E-80D1-49a9-A17A-20EDD2C44ADF}");
                    updateArContactSubscribeToAbReferenceContactAgent.InputParams.Add("ClassID", "{054BFC50-0C20-444E-894E-4AB1615FAD84}");
                    updateArContactSubscribeToAbReferenceContactAgent.InputParams.Add("UseWith", "uwNonEmbeddedData");
                    updateArContactSubscribeToAbReferenceContactAgent.InputParams.Add("SubscribingApplicationID", "AR");
                    updateArContactSubscribeToAbReferenceContactAgent.InputParams.Add("PublishingApplicationCategory", "");
                    updateArContactSubscribeToAbReferenceContactAgent.InputParams.Add("SubscribingObjectDescription", "AR Reference Contact Data");
                    agent.AddAgent(updateArContactSubscribeToAbReferenceContactAgent);

                    var updateArContactSubscribeToAbDuplicateContactAgent = new ServiceCallerAgent();
                    updateArContactSubscribeToAbDuplicateContactAgent.InstanceName = "ARContactSubscribeToABDuplicateContact";
                    updateArContactSubscribeToAbDuplicateContactAgent.Service = "SubscriberService";
                    updateArContactSubscribeToAbDuplicateContactAgent.Command = "Subscribe";
                    updateArContactSubscribeToAbDuplicateContactAgent.InputParams.Add("PublishingApplicationID", "{5E986E7E-85A2-4f97-A009-C9A517516C2B}");
                    updateArContactSubscribeToAbDuplicateContactAgent.InputParams.Add("InterfaceID", "{04F288FD-3CA3-4b9d-AE50-59D28FFE3502}");
                    updateArContactSubscribeToAbDuplicateContactAgent.InputParams.Add("ClassID", "{A5D9074E-9627-4944-B6DA-20EEF9671181}");
                    updateArContactSubscribeToAbDuplicateContactAgent.InputParams.Add("UseWith", "uwNonEmbeddedData");
                    updateArContactSubscribeToAbDuplicateContactAgent.InputParams.Add("SubscribingApplicationID", "AR");
                    updateArContactSubscribeToAbDuplicateContactAgent.InputParams.Add("PublishingApplicationCategory", "");
                    updateArContactSubscribeToAbDuplicateContactAgent.InputParams.Add("SubscribingObjectDescription", "AR Duplicate Contact Data");
                    agent.AddAgent(updateArContactSubscribeToAbDuplicateContactAgent);

                    var updateArContactSubscribeToAbCategorizeContactAgent = new ServiceCallerAgent();
                    updateArContactSubscribeToAbCategorizeContactAgent.InstanceName = "ARContactSubscribeToABCategorizeContact";
                    updateArContactSubscribeToAbCategorizeContactAgent.Service = "SubscriberService";
                    updateArContactSubscribeToAbCategorizeContactAgent.Command = "Subscribe";
                    updateArContactSubscribeToAbCategorizeContactAgent.InputParams.Add("PublishingApplicationID", "{5E986E7E-85A2-4f97-A009-C9A517516C2B}");
                    // This InterfaceID is the same one used by the customer categorize
                    // subscription in CreateARM. The ClassID and PublishingApplicationCategory
                    // differ from that subscription.
                    updateArContactSubscribeToAbCategorizeContactAgent.InputParams.Add("InterfaceID", "{C83C3EB0-F468-4d21-88FE-1EEA370B1607}");
                    updateArContactSubscribeToAbCategorizeContactAgent.InputParams.Add("ClassID", "{F1EE6179-4478-4DA2-99FA-501C4010438B}");
                    updateArContactSubscribeToAbCategorizeContactAgent.InputParams.Add("UseWith", "uwNonEmbeddedData");
                    updateArContactSubscribeToAbCategorizeContactAgent.InputParams.Add("SubscribingApplicationID", "AR");
                    updateArContactSubscribeToAbCategorizeContactAgent.InputParams.Add("PublishingApplicationCategory", "{1E87366E-3901-4d1a-A551-CF0DB2B8A599}");
                    updateArContactSubscribeToAbCategorizeContactAgent.InputParams.Add("SubscribingObjectDescription", "AR Contact Categorize");
                    agent.AddAgent(updateArContactSubscribeToAbCategorizeContactAgent);

                    var updateArContactSubscribeToAbDataAccessibilityCheck = new ServiceCallerAgent();
                    updateArContactSubscribeToAbDataAccessibilityCheck.InstanceName = "ARContactSubscribeToABDataAccessibilityCheck";
                    updateArContactSubscribeToAbDataAccessibilityCheck.Service = "SubscriberService";
                    updateArContactSubscribeToAbDataAccessibilityCheck.Command = "Subscribe";
                    updateArContactSubscribeToAbDataAccessibilityCheck.InputParams.Add("PublishingApplicationID", "{5E986E7E-85A2-4f97-A009-C9A517516C2B}");
                    // This is the same computed ICheckDataAccessibility interface ID as the
                    // customer data accessibility subscription in CreateARM, paired here with a
                    // contact-specific ClassID.
                    updateArContactSubscribeToAbDataAccessibilityCheck.InputParams.Add("InterfaceID", string.Format("{{{0}}}", typeof(ICheckDataAccessibility).GUID.ToString().ToUpper()));
                    updateArContactSubscribeToAbDataAccessibilityCheck.InputParams.Add("ClassID", "{3A6F9C2B-B3BB-4D04-81EA-48C6F5859DCD}");
                    updateArContactSubscribeToAbDataAccessibilityCheck.InputParams.Add("UseWith", "uwNonEmbeddedData");
                    updateArContactSubscribeToAbDataAccessibilityCheck.InputParams.Add("SubscribingApplicationID", "AR");
                    updateArContactSubscribeToAbDataAccessibilityCheck.InputParams.Add("PublishingApplicationCategory", "");
                    updateArContactSubscribeToAbDataAccessibilityCheck.InputParams.Add("SubscribingObjectDescription", "AR Contact Data Compatibility");
                    agent.AddAgent(updateArContactSubscribeToAbDataAccessibilityCheck);
                    break;
                case "CreateARV":
                    // After the CreateARV command, two messages are posted to the EVENT message
                    // board over the middle-layer protocol. Their message IDs are
                    // TaskInfo.Changed.AR.PVIEW and TaskInfo.Changed.AR.MVIEW.
                    agent.AddAgent(NewNonQueryCommandAgent("CreateARV"));

                    var updateAutobankPayments = new DesktopMessageBoardCommandAgent();
                    updateAutobankPayments.MessageBoardName = "EVENT";
                    updateAutobankPayments.Message = "<MessageTypeDescriptor MessageId='TaskInfo.Changed.AR.PVIEW' />";
                    updateAutobankPayments.MessagingProtocol = DesktopMessageBoardCommandAgent.MessagingProtocols.mpMiddleLayer;
                    agent.AddAgent(updateAutobankPayments);

                    var updateAutobankCashReceipts = new DesktopMessageBoardCommandAgent();
                    updateAutobankCashReceipts.MessageBoardName = "EVENT";
                    updateAutobankCashReceipts.Message = "<MessageTypeDescriptor MessageId='TaskInfo.Changed.AR.MVIEW' />";
                    updateAutobankCashReceipts.MessagingProtocol = DesktopMessageBoardCommandAgent.MessagingProtocols.mpMiddleLayer;
                    agent.AddAgent(updateAutobankCashReceipts);
                    break;
                case "GetARSettings":
                    // This reads ARSettings through NewGetDataAgent and then adds the
                    // ARM_MASTER_AR_SETTINGS event validator on the same ARSettings table.
                    agent.AddAgent(NewGetDataAgent("ARSettings", "ARSettings"));
                    agent.AddAgent(ARMasterARSettingsEventValidatorAgent("ARSettings"));
                    break;
                case "UpdateARSettings":
                    // The validator is added before the update agent. After the update, an EVENT
                    // message with ID FileIO.WriteHeader.ARM is posted. InitializeARSettingsAgent
                    // reuses this whole sequence as its last step.
                    agent.AddAgent(ARMasterARSettingsValidatorAgent("ARSettings"));
                    agent.AddAgent(NewUpdateDataAgent("ARSettings", "ARSettings"));

                    var softwareTransformationCommonSettingsUpdater = new DesktopMessageBoardCommandAgent();
                    softwareTransformationCommonSettingsUpdater.MessageBoardName = "EVENT";
                    softwareTransformationCommonSettingsUpdater.Message = "<MessageTypeDescriptor MessageId='FileIO.WriteHeader.ARM' />";
                    softwareTransformationCommonSettingsUpdater.MessagingProtocol = DesktopMessageBoardCommandAgent.MessagingProtocols.mpMiddleLayer;
                    agent.AddAgent(softwareTransformationCommonSettingsUpdater);
                    break;
                case "PrefillARGLAccountsFromConfiguration":
                    var prefillDefaultAccountsAgent = new PrefillHeaderBaseAccountsAgent();
                    // ARGLAccountMap pairs 15 AR account names with configuration columns. The
                    // agent works on the ARGLAccounts table in ARData, together with the
                    // DefaultAccounts view and the GLBaseAccounts table.
                    prefillDefaultAccountsAgent.DataMapper = ARGLAccountMap;
                    prefillDefaultAccountsAgent.DataSetName = "ARData";
                    prefillDefaultAccountsAgent.DataTableName = "ARGLAccounts";
                    prefillDefaultAccountsAgent.DataViewName = "DefaultAccounts";
                    prefillDefaultAccountsAgent.GLBaseAccountsDataTableName = "GLBaseAccounts";
                    agent.AddAgent(prefillDefaultAccountsAgent);
                    break;
                case "UpdateARAllCustomers":
                    // Saving all customers uses the non-event MetaDataTableValidatorAgent on
                    // ARM_MASTER_CUSTOMER, placed ahead of the ARAllCustomers update of the
                    // ARCustomers table.
                    agent.AddAgent(new MetaDataTableValidatorAgent("ARM_MASTER_CUSTOMER", "ARData", "ARCustomers"));
                    agent.AddAgent(NewUpdateDataAgent("ARAllCustomers", "ARCustomers"));
                    break;
                case "GetARInvoiceOutstandingBalance":
                    var outstandingBalanceAgent = new GetScalarDataAgent();
                    outstandingBalanceAgent.CommandGroup = "CRE_AR_DbCommands";
                    outstandingBalanceAgent.Command = "AROutstandingBalanceForInvoice";
                    // The command AROutstandingBalanceForInvoice returns one value, which is
                    // stored as ARInvoiceOutstandingBalance.
                    outstandingBalanceAgent.ResultingObjectName = "ARInvoiceOutstandingBalance";
                    agent.AddAgent(outstandingBalanceAgent);
                    break;
                case "GetARInvoiceExists":
                    var arInvoiceExistsAgent = new GetScalarDataAgent();
                    arInvoiceExistsAgent.CommandGroup = "CRE_AR_DbCommands";
                    arInvoiceExistsAgent.Command = "ARInvoiceExists";
                    // The scalar from the ARInvoiceExists command is stored under the object name
                    // ARInvoiceCount.
                    arInvoiceExistsAgent.ResultingObjectName = "ARInvoiceCount";
                    agent.AddAgent(arInvoiceExistsAgent);
                    break;
                case "GetARGLAccounts_FromARM":
                    // This label is the success command of the GetARGLAccounts conditional and the
                    // GetCommand of the UpdateAPGLAccounts_InConfig updater below.
                    var getArGlAccountsAgent = new GetDataAgent();
                    getArGlAccountsAgent.CommandGroup = "CRE_AR_DbCommands";
                    getArGlAccountsAgent.Command = "ARGLAccounts";
                    getArGlAccountsAgent.ParentDataSetName = "ARData";
                    getArGlAccountsAgent.ResultingTableName = "ARGLAccounts";
                    agent.AddAgent(getArGlAccountsAgent);
                    // Passing ResultingTableName keeps the validator pointed at the table this
                    // agent fills, even if that name is changed in one place only.
                    agent.AddAgent(ARMasterARSettingsEventValidatorAgent(getArGlAccountsAgent.ResultingTableName));
                    break;
                case "GetARGLAccounts_FromConfig":
                    var getArGlAccountsFromConfigAgent = new CustomFileConfigLoaderAgent();
                    getArGlAccountsFromConfigAgent.SourceTableName = "ARM_MASTER_AR_SETTINGS";
                    // Nineteen columns are loaded. Fifteen of them are the values of
                    // ARGLAccountMap; SFCS, SDEFPRE, SFCACT and SUARACT are loaded but do not
                    // appear in that map.
                    getArGlAccountsFromConfigAgent.Columns.AddRange(new string[] { 
                        "SFCS", "SDEFPRE", "STBACT", "SFCACT", "SMRACT", "SWOACT", "SBDACT", "SUCRACT", "SUCHACT", "SREFACT", "SNSFACT", "SFWOACT", "SARACT", 
                        "SRRACT", "SUPACT", "SOBLACT", "SUPRACT", "SUARACT", "SRBACT" });
                    getArGlAccountsFromConfigAgent.DataSetName = "ARData";
                    getArGlAccountsFromConfigAgent.DataTableName = "ARGLAccounts";
                    // FileAbbreviation ARM and UpdateID ARGLAccounts are the same values the
                    // matching configuration updater uses, so loading and saving address the same
                    // configuration entry.
                    getArGlAccountsFromConfigAgent.FileAbbreviation = "ARM";
                    getArGlAccountsFromConfigAgent.UpdateID = "ARGLAccounts";
                    getArGlAccountsFromConfigAgent.DomainServiceDataSetName = "ARData";
                    getArGlAccountsFromConfigAgent.DomainServiceDataTableName = "ARGLAccounts";
                    agent.AddAgent(getArGlAccountsFromConfigAgent);
                    // The finance charge default agent is placed between the configuration load
                    // and the event validator, so it acts on the freshly loaded ARGLAccounts
                    // table.
                    agent.AddAgent(new ARSetupDefaultFinanceChargeSettingAgent());
                    agent.AddAgent(ARMasterARSettingsEventValidatorAgent(getArGlAccountsFromConfigAgent.DataTableName));
                    break;
                case "UpdateARGLAccounts_InARM":
                    var updateArGlAccounts = new UpdateFromDataTableAgent();
                    updateArGlAccounts.CommandGroup = "CRE_AR_DbCommands";
                    updateArGlAccounts.Command = "ARGLAccounts";
                    updateArGlAccounts.DataSetName = "ARData";
                    updateArGlAccounts.DataTableName = "ARGLAccounts";
                    // The validator for ARGLAccounts is added before the UpdateFromDataTableAgent
                    // that writes the table through the ARGLAccounts command.
                    agent.AddAgent(ARMasterARSettingsValidatorAgent(updateArGlAccounts.DataTableName));
                    agent.AddAgent(updateArGlAccounts);
                    break;
                case "UpdateAPGLAccounts_InConfig":
                    // This updater is the failure branch of UpdateARGLAccounts and writes
                    // ARGLAccounts to the ARM configuration. Its GetCommand and UpdateCommand name
                    // the two ARM cases for the same table, and DomainServiceName sends them to
                    // AR_Entity_Commands.
                    var updateArGlAccountsInConfig = new CustomFileConfigUpdaterAgent();
                    updateArGlAccountsInConfig.DataSetName = "ARData";
                    updateArGlAccountsInConfig.DataTableName = "ARGLAccounts";
                    updateArGlAccountsInConfig.FileAbbreviation = "ARM";
                    updateArGlAccountsInConfig.UpdateID = "ARGLAccounts";
                    updateArGlAccountsInConfig.DomainServiceName = "AR_Entity_Commands";
                    updateArGlAccountsInConfig.GetCommand = "GetARGLAccounts_FromARM";
                    updateArGlAccountsInConfig.UpdateCommand = "UpdateARGLAccounts_InARM";
                    updateArGlAccountsInConfig.DomainServiceDataSetName = "ARData";
                    updateArGlAccountsInConfig.DomainServiceDataTableName = "ARGLAccounts";
                    agent.AddAgent(ARMasterARSettingsValidatorAgent(updateArGlAccountsInConfig.DataTableName));
                    agent.AddAgent(updateArGlAccountsInConfig);
                    break;
                case "GetARAccountingPeriods_FromARM":
                    // This mirrors GetARGLAccounts_FromARM for accounting periods. It reads into
                    // ARAccountingPeriods within ARData and then adds the settings event
                    // validator.
                    var getArAccountingPeriodsFromArmAgent = new GetDataAgent();
                    getArAccountingPeriodsFromArmAgent.CommandGroup = "CRE_AR_DbCommands";
                    getArAccountingPeriodsFromArmAgent.Command = "ARAccountingPeriods";
                    getArAccountingPeriodsFromArmAgent.ParentDataSetName = "ARData";
                    getArAccountingPeriodsFromArmAgent.ResultingTableName = "ARAccountingPeriods";
                    agent.AddAgent(getArAccountingPeriodsFromArmAgent);
                    agent.AddAgent(ARMasterARSettingsEventValidatorAgent(getArAccountingPeriodsFromArmAgent.ResultingTableName));
                    break;
                case "GetARAccountingPeriods_FromConfig":
                    var getArAccountingPeriodsConfigLoaderAgent = new CustomFileConfigLoaderAgent();
                    getArAccountingPeriodsConfigLoaderAgent.SourceTableName = "ARM_MASTER_AR_SETTINGS";
                    // Only SYED is loaded for accounting periods. It is the column that the
                    // GetARAccountingPeriods propagation map and the read-only case also use.
                    getArAccountingPeriodsConfigLoaderAgent.Columns.Add("SYED");
                    getArAccountingPeriodsConfigLoaderAgent.DataSetName = "ARData";
                    getArAccountingPeriodsConfigLoaderAgent.DataTableName = "ARAccountingPeriods";
                    getArAccountingPeriodsConfigLoaderAgent.FileAbbreviation = "ARM";
                    getArAccountingPeriodsConfigLoaderAgent.UpdateID = "ARAccountingPeriods";
                    getArAccountingPeriodsConfigLoaderAgent.DomainServiceDataSetName = "ARData";
                    getArAccountingPeriodsConfigLoaderAgent.DomainServiceDataTableName = "ARAccountingPeriods";
                    agent.AddAgent(getArAccountingPeriodsConfigLoaderAgent);
                    agent.AddAgent(ARMasterARSettingsEventValidatorAgent(getArAccountingPeriodsConfigLoaderAgent.DataTableName));
                    break;
                case "UpdateARAccountingPeriods_InARM":
                    // The ARM update for accounting periods puts the settings validator ahead of
                    // the UpdateFromDataTableAgent.
                    var updateArAccountingPeriodsInArmAgent = new UpdateFromDataTableAgent();
                    updateArAccountingPeriodsInArmAgent.CommandGroup = "CRE_AR_DbCommands";
                    updateArAccountingPeriodsInArmAgent.Command = "ARAccountingPeriods";
                    updateArAccountingPeriodsInArmAgent.DataSetName = "ARData";
                    updateArAccountingPeriodsInArmAgent.DataTableName = "ARAccountingPeriods";
                    agent.AddAgent(ARMasterARSettingsValidatorAgent(updateArAccountingPeriodsInArmAgent.DataTableName));
                    agent.AddAgent(updateArAccountingPeriodsInArmAgent);
                    break;
                case "UpdateAPAccountingPeriods_InConfig":
                    // This is the configuration counterpart for ARAccountingPeriods. Its
                    // GetCommand and UpdateCommand are the two accounting period ARM cases above.
                    var updateArAccountingPeriodsInConfig = new CustomFileConfigUpdaterAgent();
                    updateArAccountingPeriodsInConfig.DataSetName = "ARData";
                    updateArAccountingPeriodsInConfig.DataTableName = "ARAccountingPeriods";
                    updateArAccountingPeriodsInConfig.FileAbbreviation = "ARM";
                    updateArAccountingPeriodsInConfig.UpdateID = "ARAccountingPeriods";
                    updateArAccountingPeriodsInConfig.DomainServiceName = "AR_Entity_Commands";
                    updateArAccountingPeriodsInConfig.GetCommand = "GetARAccountingPeriods_FromARM";
                    updateArAccountingPeriodsInConfig.UpdateCommand = "UpdateARAccountingPeriods_InARM";
                    updateArAccountingPeriodsInConfig.DomainServiceDataSetName = "ARData";
                    updateArAccountingPeriodsInConfig.DomainServiceDataTableName = "ARAccountingPeriods";
                    agent.AddAgent(ARMasterARSettingsValidatorAgent(updateArAccountingPeriodsInConfig.DataTableName));
                    agent.AddAgent(updateArAccountingPeriodsInConfig);
                    break;
                case "GetARIntercompanyAccounts_FromARM":
                    // This reads intercompany accounts from ARM into ARIntercompanyAccounts and
                    // then adds the settings event validator on that table.
                    var getArIntercompanyAccountsFromArmAgent = new GetDataAgent();
                    getArIntercompanyAccountsFromArmAgent.CommandGroup = "CRE_AR_DbCommands";
                    getArIntercompanyAccountsFromArmAgent.Command = "ARIntercompanyAccounts";
                    getArIntercompanyAccountsFromArmAgent.ParentDataSetName = "ARData";
                    getArIntercompanyAccountsFromArmAgent.ResultingTableName = "ARIntercompanyAccounts";
                    agent.AddAgent(getArIntercompanyAccountsFromArmAgent);
                    agent.AddAgent(ARMasterARSettingsEventValidatorAgent(getArIntercompanyAccountsFromArmAgent.ResultingTableName));

                    var getArIntercompanyAccountsFromARMReadOnlyColumnsAgent = new ReadOnlyColumnsAgent();
                    // The payable and receivable base account columns of the GL intercompany table
                    // are marked read-only. This agent sets no DataSetWorkingSetName, like the
                    // second agent in the read-only cases below.
                    getArIntercompanyAccountsFromARMReadOnlyColumnsAgent.DataTableName = GLServiceConstants.IntercompanyAccountsTableName;
                    getArIntercompanyAccountsFromARMReadOnlyColumnsAgent.ReadOnlyColumns.Add(GLServiceConstants.IntercompanyPayableBaseAccount);
                    getArIntercompanyAccountsFromARMReadOnlyColumnsAgent.ReadOnlyColumns.Add(GLServiceConstants.IntercompanyReceivableBaseAccount);
                    agent.AddAgent(getArIntercompanyAccountsFromARMReadOnlyColumnsAgent);
                    break;
                case "GetARIntercompanyAccounts_FromConfig":
                    var getArIntercompanyAccountsFromConfigAgent = new CustomFileConfigLoaderAgent();
                    getArIntercompanyAccountsFromConfigAgent.SourceTableName = "ARM_MASTER_AR_SETTINGS";
                    // Only STOACT and SFRMACT are loaded from the ARM_MASTER_AR_SETTINGS
                    // configuration for intercompany accounts.
                    getArIntercompanyAccountsFromConfigAgent.Columns.AddRange(new string[] { "STOACT", "SFRMACT" });
                    getArIntercompanyAccountsFromConfigAgent.DataSetName = "ARData";
                    getArIntercompanyAccountsFromConfigAgent.DataTableName = "ARIntercompanyAccounts";
                    getArIntercompanyAccountsFromConfigAgent.FileAbbreviation = "ARM";
                    getArIntercompanyAccountsFromConfigAgent.UpdateID = "ARIntercompanyAccounts";
                    getArIntercompanyAccountsFromConfigAgent.DomainServiceDataSetName = "ARData";
                    getArIntercompanyAccountsFromConfigAgent.DomainServiceDataTableName = "ARIntercompanyAccounts";
                    agent.AddAgent(getArIntercompanyAccountsFromConfigAgent);
                    agent.AddAgent(ARMasterARSettingsEventValidatorAgent(getArIntercompanyAccountsFromConfigAgent.DataTableName));

                    // Column mapping
                    var intercompanyDefaultColumnMapTable = new System.Collections.Hashtable();
                    // Payable is paired with STOACT and receivable with SFRMACT. These are the
                    // same two columns loaded above and locked in ReadOnlyARIntercompanyAccounts.
                    intercompanyDefaultColumnMapTable[GLServiceConstants.IntercompanyPayableBaseAccount] = "STOACT";
                    intercompanyDefaultColumnMapTable[GLServiceConstants.IntercompanyReceivableBaseAccount] = "SFRMACT";

                    var getArIntercompanyAccountsFromConfigEntityToFieldAgent = new TableColumnFieldPropagateAgent();
                    getArIntercompanyAccountsFromConfigEntityToFieldAgent.SourceDataTableName = GLServiceConstants.IntercompanyAccountsTableName;
                    getArIntercompanyAccountsFromConfigEntityToFieldAgent.DestinationDataSetWorkingSetName = "ARData";
                    getArIntercompanyAccountsFromConfigEntityToFieldAgent.DestinationDataTableName = "ARIntercompanyAccounts";
                    getArIntercompanyAccountsFromConfigEntityToFieldAgent.ColumnMappingTable = intercompanyDefaultColumnMapTable;
                    agent.AddAgent(getArIntercompanyAccountsFromConfigEntityToFieldAgent);
                    break;
                case "UpdateARIntercompanyAccounts_InARM":
                    // The ARM update for intercompany accounts places the settings validator first
                    // and the table writer second.
                    var updateArIntercompanyAccounts = new UpdateFromDataTableAgent();
                    updateArIntercompanyAccounts.CommandGroup = "CRE_AR_DbCommands";
                    updateArIntercompanyAccounts.Command = "ARIntercompanyAccounts";
                    updateArIntercompanyAccounts.DataSetName = "ARData";
                    updateArIntercompanyAccounts.DataTableName = "ARIntercompanyAccounts";
                    agent.AddAgent(ARMasterARSettingsValidatorAgent(updateArIntercompanyAccounts.DataTableName));
                    agent.AddAgent(updateArIntercompanyAccounts);
                    break;
                case "UpdateAPIntercompanyAccounts_InConfig":
                    // This is the configuration counterpart for ARIntercompanyAccounts. It is
                    // paired with the two intercompany ARM cases through GetCommand and
                    // UpdateCommand.
                    var updateArIntercompanyAccountsInConfig = new CustomFileConfigUpdaterAgent();
                    updateArIntercompanyAccountsInConfig.DataSetName = "ARData";
                    updateArIntercompanyAccountsInConfig.DataTableName = "ARIntercompanyAccounts";
                    updateArIntercompanyAccountsInConfig.FileAbbreviation = "ARM";
                    updateArIntercompanyAccountsInConfig.UpdateID = "ARIntercompanyAccounts";
                    updateArIntercompanyAccountsInConfig.DomainServiceName = "AR_Entity_Commands";
                    updateArIntercompanyAccountsInConfig.GetCommand = "GetARIntercompanyAccounts_FromARM";
                    updateArIntercompanyAccountsInConfig.UpdateCommand = "UpdateARIntercompanyAccounts_InARM";
                    updateArIntercompanyAccountsInConfig.DomainServiceDataSetName = "ARData";
                    updateArIntercompanyAccountsInConfig.DomainServiceDataTableName = "ARIntercompanyAccounts";
                    agent.AddAgent(ARMasterARSettingsValidatorAgent(updateArIntercompanyAccountsInConfig.DataTableName));
                    agent.AddAgent(updateArIntercompanyAccountsInConfig);
                    break;
                case "ReadOnlyARAccountingPeriods":
                    var accountingPeriodsReadOnlyColumnsAgent = new ReadOnlyColumnsAgent();
                    // Two agents lock the fiscal year end. The first targets SYED in ARData's
                    // ARAccountingPeriods. The second targets the FiscalYearEnd column of the GL
                    // accounting period table and names no working set.
                    accountingPeriodsReadOnlyColumnsAgent.DataSetWorkingSetName = "ARData";
                    accountingPeriodsReadOnlyColumnsAgent.DataTableName = "ARAccountingPeriods";
                    accountingPeriodsReadOnlyColumnsAgent.ReadOnlyColumns.Add("SYED");
                    agent.AddAgent(accountingPeriodsReadOnlyColumnsAgent);

                    var accountingPeriodsReadOnlyColumnsAgent2 = new ReadOnlyColumnsAgent();
                    accountingPeriodsReadOnlyColumnsAgent2.DataTableName = GLServiceConstants.AccountingPeriodTableName;
                    accountingPeriodsReadOnlyColumnsAgent2.ReadOnlyColumns.Add(GLServiceConstants.FiscalYearEnd);
                    agent.AddAgent(accountingPeriodsReadOnlyColumnsAgent2);
                    break;
                case "ReadOnlyARIntercompanyAccounts":
                    var intercompanyReadOnlyColumnsAgent = new ReadOnlyColumnsAgent();
                    // This follows the same pattern for intercompany accounts. STOACT and SFRMACT
                    // are locked in ARData, then the payable and receivable base accounts are
                    // locked in the GL intercompany table.
                    intercompanyReadOnlyColumnsAgent.DataSetWorkingSetName = "ARData";
                    intercompanyReadOnlyColumnsAgent.DataTableName = "ARIntercompanyAccounts";
                    intercompanyReadOnlyColumnsAgent.ReadOnlyColumns.Add("STOACT");
                    intercompanyReadOnlyColumnsAgent.ReadOnlyColumns.Add("SFRMACT");
                    agent.AddAgent(intercompanyReadOnlyColumnsAgent);

                    var intercompanyReadOnlyColumnsAgent2 = new ReadOnlyColumnsAgent();
                    intercompanyReadOnlyColumnsAgent2.DataTableName = GLServiceConstants.IntercompanyAccountsTableName;
                    intercompanyReadOnlyColumnsAgent2.ReadOnlyColumns.Add(GLServiceConstants.IntercompanyPayableBaseAccount);
                    intercompanyReadOnlyColumnsAgent2.ReadOnlyColumns.Add(GLServiceConstants.IntercompanyReceivableBaseAccount);
                    agent.AddAgent(intercompanyReadOnlyColumnsAgent2);
                    break;
            }

            // If the agent has no internal sub agents, set it to null.
            if (agent.SubAgents.Count == 0)
            {
                // An agentId that matches no case leaves the composite empty, so GetAgent returns
                // null for it. A null agentId gives the same result, because a switch on a null
                // string matches no case label.
                agent = null;
            }

            return agent;
        }

        /// <summary>
        /// Builds a get-data agent named after its command, which reads into the given table under
        /// the ARData parent data set. For example, ("ARSettings", "ARSettings") runs command
        /// ARSettings into table ARSettings.
        /// </summary>
        private static IAgent NewGetDataAgent(string command, string tableName)
        {
            var agent = new GetDataAgent();
            agent.InstanceName = command;
            agent.CommandGroup = "CRE_AR_DbCommands";
            agent.Command = command;
            agent.ParentDataSetName = "ARData";
            agent.ResultingTableName = tableName;
            return agent;
        }

        /// <summary>
        /// This is the write counterpart of NewGetDataAgent. It is named after its command and
        /// sends the rows of the given ARData table through that command.
        /// </summary>
        private static IAgent NewUpdateDataAgent(string command, string tableName)
        {
            var agent = new UpdateFromDataTableAgent();
            agent.InstanceName = command;
            agent.CommandGroup = "CRE_AR_DbCommands";
            agent.Command = command;
            agent.DataSetName = "ARData";
            agent.DataTableName = tableName;
            return agent;
        }

        /// <summary>
        /// Binds only a command name within CRE_AR_DbCommands. No data set or table is attached, so
        /// the command's result is not kept.
        /// </summary>
        private static IAgent NewNonQueryCommandAgent(string command)
        {
            ExecuteNonQueryCommandAgent agent = new ExecuteNonQueryCommandAgent();
            agent.InstanceName = command;
            agent.CommandGroup = "CRE_AR_DbCommands";
            agent.Command = command;
            return agent;
        }

        /// <summary>
        /// This is the event validator for a table in ARData, checked against
        /// ARM_MASTER_AR_SETTINGS metadata. In every case here it follows a read, while the
        /// non-event validator below precedes a write.
        /// </summary>
        private static IAgent ARMasterARSettingsEventValidatorAgent(string sTableName)
        {
            var agent = new MetaDataTableEventValidatorAgent();
            agent.DataSetName = "ARData";
            agent.DataTableName = sTableName;
            agent.SourceTableName = "ARM_MASTER_AR_SETTINGS";
            return agent;
        }

        /// <summary>
        /// This is the non-event metadata validator for the given ARData table, checked against
        /// ARM_MASTER_AR_SETTINGS. It is added before each settings update.
        /// </summary>
        private static IAgent ARMasterARSettingsValidatorAgent(string sTableName)
        {
            var agent = new MetaDataTableValidatorAgent();
            agent.DataSetName = "ARData";
            agent.DataTableName = sTableName;
            agent.SourceTableName = "ARM_MASTER_AR_SETTINGS";
            return agent;
        }

        private static IAgent ConditionalARMAgentBuilder(string internalFileCommand, string internalConfigCommand)
        {
            // The two-argument form passes an empty string, so neither branch gets an extra input
            // parameter name.
            return ConditionalARMAgentBuilder(internalFileCommand, internalConfigCommand, "");
        }

        /// <summary>
        /// Builds one conditional call. The FileExists result is compared with "true": on a match
        /// OnSuccess runs internalFileCommand, otherwise OnFailure runs internalConfigCommand. Both
        /// branches use AR_Entity_Commands, take ARData plus the optional extra name and return
        /// ARData, so callers get the same data set whichever source answered. A null
        /// additionalInputParamName throws at Length.
        /// </summary>
        private static IAgent ConditionalARMAgentBuilder(string internalFileCommand, string internalConfigCommand, string additionalInputParamName)
        {
            var agent = new ConditionalServiceCallerAgent();

            // Regardless of the result, call out to the DataFolderConfigurationService to determine if whether or not a 
            // .ARM exists.
            agent.Service = "DataFolderConfigurationService";
            agent.Command = "FileExists";
            // The file asked about is named master with extension ARM.
            agent.InputParams.Add("@filename", "master");
            agent.InputParams.Add("@extension", "ARM");

            // Define the condition parameters.
            agent.ConditionalReturnParamName = "FileExists";
            // Success is declared only when the FileExists return parameter equals the value
            // "true"; any other value selects OnFailure.
            agent.ConditionSuccessValue = "true";

            // Inputs and outputs for the success case.
            agent.OnSuccess.Service = "AR_Entity_Commands";
            agent.OnSuccess.Command = internalFileCommand;
            agent.OnSuccess.InputParamNames.Add("ARData");
            if (additionalInputParamName.Length > 0)
            {
                agent.OnSuccess.InputParamNames.Add(additionalInputParamName);
            }
            agent.OnSuccess.ReturnParams.Add("ARData");

            // Inputs and outputs for the failure case.
            agent.OnFailure.Service = "AR_Entity_Commands";
            agent.OnFailure.Command = internalConfigCommand;
            agent.OnFailure.InputParamNames.Add("ARData");
            if (additionalInputParamName.Length > 0)
            {
                agent.OnFailure.InputParamNames.Add(additionalInputParamName);
            }
            agent.OnFailure.ReturnParams.Add("ARData");

            return agent;
        }

        /// <summary>
        /// Works like the ARM builder, with three differences: it checks for current.ART, it skips
        /// the extra parameter name when that name is null or empty, and it configures only
        /// OnSuccess.
        /// </summary>
        private static IAgent ConditionalARTAgentBuilder(string sSuccessCommand, string sInputParamName)
        {
            var agent = new ConditionalServiceCallerAgent();

            // Regardless of the result, call out to the DataFolderConfigurationService to determine if whether or not a 
            // .ART exists.
            agent.Service = "DataFolderConfigurationService";
            agent.Command = "FileExists";
            // The file asked about is named current with extension ART.
            agent.InputParams.Add("@filename", "current");
            agent.InputParams.Add("@extension", "ART");

            // Define the condition parameters.
            agent.ConditionalReturnParamName = "FileExists";
            agent.ConditionSuccessValue = "true";

            // Inputs and outputs for the success case.
            agent.OnSuccess.Service = "AR_Entity_Commands";
            agent.OnSuccess.Command = sSuccessCommand;
            agent.OnSuccess.InputParamNames.Add("ARData");
            if (sInputParamName != null && sInputParamName.Length > 0)
            {
                agent.OnSuccess.InputParamNames.Add(sInputParamName);
            }
            agent.OnSuccess.ReturnParams.Add("ARData");

            return agent;
        }

        /// <summary>
        /// Each read of this property builds a three-step composite: GetARSettings,
        /// ARMSettingsInitializerAgent, then UpdateARSettings. Calling GetAgent again does not
        /// loop, because neither of those IDs reads this property; only CreateARM does.
        /// </summary>
        private IAgent InitializeARSettingsAgent
        {
            get
            {
                var compositeAgent = new CompositeAgent();
                compositeAgent.InstanceName = "InitializeARSettings";
                // Settings are read before the initializer and written back after it. The write
                // step brings along UpdateARSettings' validator and its FileIO.WriteHeader.ARM
                // event.
                compositeAgent.AddAgent(this.GetAgent("GetARSettings"));
                compositeAgent.AddAgent(new ARMSettingsInitializerAgent());
                compositeAgent.AddAgent(this.GetAgent("UpdateARSettings"));
                return compositeAgent;
            }
        }

        /// <summary>
        /// Maps 15 AR account names to configuration columns. Hashtable keys are unique, so
        /// assigning the same key again would replace the earlier column. A new table is built on
        /// every read.
        /// </summary>
        private static System.Collections.Hashtable ARGLAccountMap
        {
            get
            {
                var arGlAccountmap = new System.Collections.Hashtable();
                arGlAccountmap["ARAccountsReceivable"] = "SARACT";
                arGlAccountmap["ARBadDebt"] = "SBDACT";
                arGlAccountmap["ARCustomerCashReceipts"] = "SUPACT";
                arGlAccountmap["ARCustomerCashReceipts_CASH"] = "SUPRACT";
                arGlAccountmap["ARCustomerCharges"] = "SUCHACT";
                arGlAccountmap["ARCustomerCredit"] = "SUCRACT";
                arGlAccountmap["ARFinanceChargeWriteOff"] = "SFWOACT";
                arGlAccountmap["ARMiscReceipts"] = "SMRACT";
                arGlAccountmap["ARNsfBankCharge"] = "SNSFACT";
                arGlAccountmap["AROverbilledRetainage"] = "SOBLACT";
                arGlAccountmap["AROverbilledRetainage_CASH"] = "SRBACT";
                arGlAccountmap["ARRefund"] = "SREFACT";
                arGlAccountmap["ARRetainageReceivable"] = "SRRACT";
                arGlAccountmap["ARTotalBilled"] = "STBACT";
                arGlAccountmap["ARWriteOff"] = "SWOACT";
                return arGlAccountmap;
            }
        }

        /// <summary>
        /// Maps four AB entity fields to customer columns; for example, Name goes to CNAME and
        /// PrimaryFax to CFAX.
        /// </summary>
        private static System.Collections.Hashtable ABCustomerMap
        {
            get
            {
                var abToARCustomerColumnMap = new System.Collections.Hashtable();
                abToARCustomerColumnMap["ID"] = "CCOMPID";
                abToARCustomerColumnMap["Name"] = "CNAME";
                abToARCustomerColumnMap["PrimaryPhone"] = "CPHONE";
                abToARCustomerColumnMap["PrimaryFax"] = "CFAX";
                return abToARCustomerColumnMap;
            }
        }

        /// <summary>
        /// Maps seven AB address fields to customer columns: CADD1 through CADD4, CCITY, CSTATE and
        /// CZIP.
        /// </summary>
        private static System.Collections.Hashtable ABCustomerAddressMap
        {
            get
            {
                var abToARCustomerAddressMap = new System.Collections.Hashtable();
                abToARCustomerAddressMap["Address1"] = "CADD1";
                abToARCustomerAddressMap["Address2"] = "CADD2";
                abToARCustomerAddressMap["Address3"] = "CADD3";
                abToARCustomerAddressMap["Address4"] = "CADD4";
                abToARCustomerAddressMap["City"] = "CCITY";
                abToARCustomerAddressMap["State"] = "CSTATE";
                abToARCustomerAddressMap["PostalCode"] = "CZIP";
                return abToARCustomerAddressMap;
            }
        }
    }
}
