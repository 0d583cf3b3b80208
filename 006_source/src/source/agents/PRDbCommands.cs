using System.Resources;
using System.Xml.XPath;
using Sage.AOF;
using Sage.Data;
using Sage.Data.AOF;
using Sage.Business.AOF;
using Sage.Business.Shared;
using Sage.Business.CRE.Payroll.Common;
using Sage.Business.CRE.Payroll.Agents;

namespace Sage.Business.CRE.Payroll.AgentFactories
{
	public class PRM_PRControlsHeaderAgentFactory : PRBaseAgentFactory
	{		
        #region Payroll Controls

        [AgentIdAttribute("GetPRControls")]
        public IAgent PRControls_GetCommand()
        {
            CompositeAgent comAgent = NewComposite("GetPRControls");
            comAgent.AddAgent(NewGetDataAgent("PRControls", "PRControls"));
            comAgent.AddAgent(PRControlsEventValidatorAgent("PRControls"));

            return comAgent;
        }

        [AgentIdAttribute("UpdatePRControls")]
        public IAgent PRControls_UpdateCommand()
        {
            CompositeAgent comAgent = NewComposite("UpdatePRControls");
            comAgent.AddAgent(PRControlsUpdateValidatorAgent("PRControls"));
            comAgent.AddAgent(NewUpdateDataAgent("PRControls", "PRControls"));
            return comAgent;
        }

        #endregion

       #region PR Accounting Periods

      [AgentIdAttribute("GetPRAccountingPeriods")]
      public IAgent PRAccountingPeriods_GetCommand()
      {
         CompositeAgent comAgent = NewComposite("GetPRAccountingPeriods");
         comAgent.AddAgent(NewFileExistenceConditionalAgent("system", "PRS",
                                                                  "GetPRAccountingPeriods_FromPRM",
                                                                  "GetPRAccountingPeriods_FromConfig"));
         PrefillPRAccountingPeriodsAgent prefillAgent = new PrefillPRAccountingPeriodsAgent();
         prefillAgent.DataSetName = "PRData";
         prefillAgent.DataTableName = "PRAccountingPeriods";
         comAgent.AddAgent(prefillAgent);
         comAgent.AddAgent(NewFileExistenceConditionalAgent("current", "PRT", "ReadOnlyPRAccountingPeriods", string.Empty));

         return comAgent;
      }

		/// <summary>
		/// This function returns an agent to get the accounting period data from the PRM file
		/// </summary>
		/// <returns>An agent to get the accounting period data from the PRM file</returns>
      [AgentIdAttribute("GetPRAccountingPeriods_FromPRM")]
      public IAgent PRAccountingPeriods_FromPRM_GetCommand()
      {
         CompositeAgent comAgent = NewComposite("GetPRAccountingPeriods_FromPRM");
         comAgent.AddAgent(NewGetDataAgent("PRAccountingPeriods", "PRAccountingPeriods"));
         comAgent.AddAgent(PRControlsEventValidatorAgent("PRAccountingPeriods"));

         return comAgent;
      }

		/// <summary>
		/// This function returns an agent to get the accounting period data from the custom file configuration
		/// </summary>
		/// <returns>An agent to get the accounting period data from the custom file configuration</returns>
      [AgentIdAttribute("GetPRAccountingPeriods_FromConfig")]
      public IAgent PRAccountingPeriods_FromConfig_GetCommand()
      {
         CompositeAgent comAgent = NewComposite("GetPRAccountingPeriods_FromConfig");
         comAgent.AddAgent(NewCustomFileConfigLoaderAgent("PRAccountingPeriods", "PRM",
                                                          "PRM_MASTER_PAYROLL_CONTROLS",
                                                          "PRAccountingPeriods",
                                                          new string[] { "CCURMTH", "CURYR" }));
         comAgent.AddAgent(PRControlsEventValidatorAgent("PRAccountingPeriods"));

         return comAgent;
      }

       #region updating the accounting periods

		/// <summary>
		/// This function returns an agent to update the accounting period data
		/// </summary>
		/// <returns>An agent to update the accounting period data</returns>
      [AgentIdAttribute("UpdatePRAccountingPeriods")]
      public IAgent PRAccountingPeriods_UpdateCommand()
      {
         return NewFileExistenceConditionalAgent("system", "PRS", "UpdatePRAccountingPeriods_InPRM",
                                                 "UpdatePRAccountingPeriods_InConfig");
      }


		/// <summary>
		/// This function returns an agent to update the accounting period data in the PRM file
		/// </summary>
		/// <returns>An agent to update the accounting period data in the PRM file</returns>
      [AgentIdAttribute("UpdatePRAccountingPeriods_InPRM")]
      public IAgent PRAccountingPeriods_InPRM_UpdateCommand()
      {
         CompositeAgent comAgent = NewComposite("UpdatePRAccountingPeriods_InPRM");
         comAgent.AddAgent(PRControlsUpdateValidatorAgent("PRAccountingPeriods"));
         comAgent.AddAgent(NewUpdateDataAgent("PRAccountingPeriods",
                                              "PRAccountingPeriods"));

         return comAgent;
      }

		/// <summary>
		/// This function returns an agent to update the accounting period data in the custom file configuration
		/// </summary>
		/// <returns>An agent to update the accounting period data in the custom file configuration</returns>
      [AgentIdAttribute("UpdatePRAccountingPeriods_InConfig")]
      public IAgent PRAccountingPeriods_InConfig_UpdateCommand()
      {
         CompositeAgent comAgent = NewComposite("UpdatePRAccountingPeriods_InConfig");
         comAgent.AddAgent(PRControlsUpdateValidatorAgent("PRAccountingPeriods"));
         comAgent.AddAgent(NewCustomFileConfigUpdaterAgent("PRAccountingPeriods", "PRM",
                                                           "PRAccountingPeriods",
                                                           "GetPRAccountingPeriods_FromPRM",
                                                           "UpdatePRAccountingPeriods_InPRM"));
         return comAgent;
      }

       #endregion

		/// <summary>
		///  Agent to provide read only columns specific checks to the PR Calendar Accounting Periods 
		/// </summary>
		[AgentIdAttribute("ReadOnlyPRAccountingPeriods")]
		public IAgent Internal_PRAccountingPeriods_ReadOnlyPeriodsCommand()
		{
			Sage.Business.Shared.ReadOnlyColumnsAgent agent = 
				new Sage.Business.Shared.ReadOnlyColumnsAgent();

			agent.InstanceName = "ReadOnlyPRAccountingPeriods";
			agent.DataSetWorkingSetName = "PRData";
			agent.DataTableName = "PRAccountingPeriods";
			agent.ReadOnlyColumns.Add("CCURMTH");
			agent.ReadOnlyColumns.Add("CURYR");

			return agent;
		}

        #endregion

		private static IAgent PRControlsEventValidatorAgent(string sTableName)
		{
			MetaDataTableEventValidatorAgent agent = new MetaDataTableEventValidatorAgent();
			agent.DataSetName = "PRData";
			agent.DataTableName = sTableName;
			agent.SourceTableName = "PRM_MASTER_PAYROLL_CONTROLS";
			return agent;
		}

		private static IAgent PRControlsUpdateValidatorAgent(string sTableName)
		{
			MetaDataTableValidatorAgent agent = new MetaDataTableValidatorAgent();
			agent.DataSetName = "PRData";
			agent.DataTableName = sTableName;
			agent.SourceTableName = "PRM_MASTER_PAYROLL_CONTROLS";
			return agent;
		}
	}

	/// <summary>
	/// Constructs agents for Payroll file creation.
	/// </summary>
	public class FileCreationAgentFactory : PRBaseAgentFactory
	{
		// public members

        /// <summary>
        /// Create PRM file
        /// </summary>
		[AgentIdAttribute("CreatePRM")] 
		public IAgent CreatePRM()
        {
            return NewNonQueryCommandAgent("CreatePRM");
        }

        /// <summary>
        /// Create PRS file
        /// </summary>
        /// <returns></returns>
		[AgentIdAttribute("CreatePRS")] 
		public IAgent CreatePRS()
        {
            return NewNonQueryCommandAgent("CreatePRS");
        } 

		/// <summary>
		/// Checks whether the BL application is installed.
		/// </summary>
		[AgentIdAttribute("ApplyPRSOverridesIfBLInstalled")] 
		public IAgent ApplyPRSOverridesIfBLInstalled()
		{
			return NewCheckForInstalledAppAgent("BL");
		}

		/// <summary>
		/// Checks whether the JC application is installed.
		/// </summary>
		[AgentIdAttribute("ApplyPRSOverridesIfJCInstalled")] 
		public IAgent ApplyPRSOverridesIfJCInstalled()
		{
			return NewCheckForInstalledAppAgent("JC");
		}

		/// <summary>
		/// An function to create an agent to Get Installed Application information.
		/// </summary>
		/// <param name="appAbbr">Application Abbreviation.</param>
		/// <returns>An Agent that returns the result whether the application is Installed</returns>
		private static IAgent NewCheckForInstalledAppAgent(string appAbbr)
		{
			Sage.Business.Shared.ServiceCallerAgent returnAgent = new Sage.Business.Shared.ServiceCallerAgent();
			returnAgent.Service = "DataFolderConfigurationService";
			returnAgent.Command = "ApplicationInstalled";
			returnAgent.ReturnParams.Add("ApplicationInstalled");
			returnAgent.InputParams.Add("@abbr", appAbbr);
			returnAgent.ExportReturnParams = true;

			return returnAgent;
		}
	}
}

namespace Sage.Business.CRE.Payroll.AgentFactories
{
    /// <summary>
    /// A factory for producing payroll tax status agents.
    /// </summary>
    public class PRX_TaxStatusAgentFactory : PRBaseAgentFactory
    {

        /// <summary>
        /// An Agent that gets all PR tax statuses.
        /// </summary>
        [AgentIdAttribute("GetPRTaxStatusList")]
        public IAgent PRTaxStatus_GetListCommand()
        {
           return NewGetDataAgent("CRE_PR_DbCommands", "GetTaxStatusList", "PRTaxStatus", "");
       }

        /// <summary>
        /// An Agent that gets number of PR tax statuses.
        /// </summary>
        [AgentIdAttribute("GetPRTaxStatusCount")]
        public IAgent PRTaxStatus_GetCountCommand()
        {
            return NewGetScalarDataAgent("GetTaxStatusCount", "PRTaxStatusCount");
        }

        /// <summary>
        /// An Agent that gets number of PR tax statuses by id and status.
        /// </summary>
        [AgentIdAttribute("GetPRTaxStatusCountByIdAndStatus")]
        public IAgent PRTaxStatus_GetCountByIdAndStatusCommand()
        {
            return NewGetScalarDataAgent("GetTaxStatusCountByIdAndStatus", "PRTaxStatusCount");
        }
    }
}
