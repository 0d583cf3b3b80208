using Sage.AOF;
using System.Data;

namespace Sage.Business.CRE.AccountsReceivable
{
    using System.ComponentModel;
    using System.Xml;
    using Sage.Business.CRE.SetupCentral;

    /// <summary>
    /// Agent used during Setup Central to get the default Finance Charge Setting prior to the existence of the ARM
    /// </summary>
    [Description("This agent\'s purpose is to get the default Finance Charge Setting prior to the existence of the ARM and is intended for use with Setup Central")]
    public class ARSetupDefaultFinanceChargeSettingAgent : Agent
    {
        /// <summary>
        /// Public constructor for the class
        /// </summary>
        public ARSetupDefaultFinanceChargeSettingAgent()
        {
        }

        protected override void OnActivate()
        {
            if (workingSet.Contains("ARData"))
            {
                DataSet arData = (DataSet)workingSet.GetValue("ARData");
                if (arData != null)
                {
                    DataTable dt = arData.Tables["ARGLAccounts"];
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        DataRow dr = dt.Rows[0];
                        if (dr != null)
                        {
                            dr["SFCS"] = this.UseFinanceChargesDefault();                            
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Method used to determine, based on the client and server override values, whether the Finance Charge Setting Field should be checked
        /// </summary>
        /// <returns>Boolean for whether the setting should be checked</returns>
        private bool UseFinanceChargesDefault()
        {
            bool useFinanceCharges = true;
            FileCreationService service = new FileCreationService(Sage.Business.AOF.EntityService.GetDefaultConnection(workingSet));
            TrialRunInfo testInfo = service.TrialRun("ARM");
            if (null != testInfo)
            {
                bool recvSettingFound = false;
                XmlDocument overrideDoc = testInfo.GetOverridesForLevel(OverrideLevels.OverRideClient);
                if (null != overrideDoc)
                {
                    XmlNode pmcNode = overrideDoc.SelectSingleNode("//SFCS");
                    if (null != pmcNode)
                    {
                        recvSettingFound = true;
                        useFinanceCharges = XmlConvert.ToBoolean(pmcNode.InnerText);
                    }
                }

                if (false == recvSettingFound)
                {
                    overrideDoc = testInfo.GetOverridesForLevel(OverrideLevels.OverRideServer);
                    if (null != overrideDoc)
                    {
                        XmlNode pmcNode = overrideDoc.SelectSingleNode("//SFCS");
                        if (null != pmcNode)
                        {
                            recvSettingFound = true;
                            useFinanceCharges = XmlConvert.ToBoolean(pmcNode.InnerText);
                        }
                    }
                }
            }

            return useFinanceCharges;
        }
	}

}
