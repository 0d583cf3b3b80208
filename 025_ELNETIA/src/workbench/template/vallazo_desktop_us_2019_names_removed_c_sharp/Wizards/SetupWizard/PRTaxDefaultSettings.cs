/*
 * Writes default payroll tax override settings for a wizard task. It looks up nodes in that task's
 * configuration XML and hands each one it finds to a DefaultOverridesXmlCreator. The TAXES node is
 * written as it is whenever it exists. The FUTA node is handled only when the thread culture is
 * en-US: its Description attribute is first filled in with the FUTA_E percent read from the
 * accounting database, and then the node is written. If reading the percent or writing the FUTA
 * node throws, the exception is swallowed, the FUTA node is skipped, and the TAXES write still
 * stands.
 */
namespace Sage.Windows.Forms.CRE.Payroll.SetupWizard.WizardPages
{
	using System;
	using System.Data;
	using System.Threading;
	using System.Xml;
	using Sage.AOF;
	using Sage.Business.CRE.SetupCentral;
	using Sage.Business.AOF;
	using Sage.Data.AOF;
	using Sage.Windows.Forms.CRE.SetupCentral;

	/// <summary>
	/// Summary description for PRTaxDefaultSettings.
	/// </summary>
	public sealed class PRTaxDefaultSettings
	{
		/// <summary>
		/// Private, so the class cannot be created; it holds only static members.
		/// </summary>
		private PRTaxDefaultSettings()
		{
		}

		public static void WriteDefaultSettings(string wizardTaskId, WorkingSet ws)
		{			
			DefaultOverridesXmlCreator xmlCreator = new DefaultOverridesXmlCreator();

			XmlNode settingNode = GetSettingNode(wizardTaskId, "//CustomSettings/TAXES");
			if(settingNode != null)
			{
				xmlCreator.WriteSingleNode(wizardTaskId, settingNode);
			}

			// For any culture other than en-US, the FUTA node is neither looked up nor written.
			if (Thread.CurrentThread.CurrentCulture.Name == "en-US")
                {
                    XmlNode fUTANode = GetSettingNode(wizardTaskId, "//CustomSettings/FUTA");
				if(fUTANode != null)
				{
					// update percent on FUTA setting if the Accounting DB is avbailable
					try
					{
                             if (fUTANode.Attributes["Description"] != null)
                                {
                                    // The Description value is used as a format string, so a "{0}"
                                    // in it becomes the percent; for example "FUTA {0}%" with a
                                    // percent of "0.6" becomes "FUTA 0.6%". A Description with no
                                    // placeholder is left as it is.
                                    fUTANode.Attributes["Description"].Value = string.Format(fUTANode.Attributes["Description"].Value, GetFUTAPercent(ws));
                                }
                                xmlCreator.WriteSingleNode(wizardTaskId, fUTANode);
                            }
					catch(Exception) {}
				}
			}
		}

		/// <summary>
		/// Makes a new ConfigurationService on each call. It returns null when the task has no
		/// configuration or when the XPath matches nothing, and both callers check for that null.
		/// </summary>
		private static XmlNode GetSettingNode(string strTaskId, string strXPath)
		{
			XmlNode settingNode = null;
			ConfigurationService setupCentralConfigurationService = new ConfigurationService();
			XmlNode wizardTaskConfigNode = setupCentralConfigurationService.GetTaskConfiguration(strTaskId);
			if(wizardTaskConfigNode != null)
			{						
				settingNode = wizardTaskConfigNode.SelectSingleNode(strXPath);
			}
			return settingNode;
		}

		private static string GetFUTAPercent(WorkingSet ws)
		{
			string strPercent = "0";
			EntityService entityService = new EntityService((IConnectionInfo)SharedStaticHelpers.GetAccountingConnection(ws));
			System.Collections.Hashtable htriggerParams = new System.Collections.Hashtable();
			htriggerParams.Add("@taxID", "FUTA_E");

			System.Collections.Hashtable triggerReturns = entityService.ExecuteAndReturn(string.Format("{0}:{1}", "PR_Entity_Commands", "GetPRXTaxByTaxID"), htriggerParams, new string[] { "PRData" });
			if (triggerReturns != null && triggerReturns.Contains("PRData"))
			{
				DataSet dataSetPRData = (DataSet)triggerReturns["PRData"];

				if (dataSetPRData.Tables.Contains("PRTax"))
				{
					DataTable prTaxTable = dataSetPRData.Tables["PRTax"];
					if (prTaxTable.Rows.Count == 1)
					{
						strPercent = prTaxTable.Rows[0]["TXPCT"].ToString();
					}
					else
					{
						// set failed
						throw new Exception("Failed to locate the FUTA_E tax");
					}
				}
				else
				{
					// fail
					// unable to locate PR Tax object
					throw new Exception("Payroll data set did not contain a PR Tax table");
				}
			}
			else 
			{
				// failed to get return params
				throw new Exception("Missing Return params from request for FUTA_E tax row");
			}

			return strPercent;
		}
	}
}
