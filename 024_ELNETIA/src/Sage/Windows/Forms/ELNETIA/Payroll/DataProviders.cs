/*
 * Builds preconfigured ListDataProvider objects for payroll drop grids and combos. Every member
 * creates a new provider on each call and sets its command as "PR_Entity_Commands:<command>",
 * along with a return table, a value column and a source table. The two tax status providers share
 * GetTaxStatusProviderForTaxID and differ only in the tax ID passed as the @TSID input parameter.
 * The federal provider picks that ID from the current thread's culture at call time.
 */
using System;
using Sage.ELNETIA.Payroll.Public;
using Sage.Windows.Forms.CRE.Shared;
using Sage.Windows.Forms.CRE.Controls;

namespace Sage.Windows.Forms.CRE.Payroll
{
    public sealed class DataProviders
    {
        /// <summary>
        /// A new provider is built on every get, so a caller that changes the returned object does
        /// not affect later callers.
        /// </summary>
        public static ListDataProvider PRStateTaxGroupComboDropGridDataProvider
        {
            get
            {
                ListDataProvider dp = new ListDataProvider();
                // The format joins the command group and the command name with a colon, giving
                // "PR_Entity_Commands:GetPRStateTaxGroupList".
                dp.Command = String.Format("{0}:{1}", "PR_Entity_Commands", "GetPRStateTaxGroupList");
                dp.ReturnTableName = PRServiceConstants.PRStateTaxGroupTableName;
                dp.ValueMember = "TGST";
                dp.SourceTableName = "PRX_TAX_STATE_TAX_GROUP";                
                return dp;
            }
        }

        public static ListDataProvider PRLocalTaxGroupComboDropGridDataProvider
        {
            get
            {
                ListDataProvider dp = new ListDataProvider();
                dp.Command = String.Format("{0}:{1}", "PR_Entity_Commands", "GetPRLocalTaxGroupList");
                dp.ReturnTableName = PRServiceConstants.PRLocalTaxGroupTableName;
                dp.ValueMember = "TGCITY";
                dp.SourceTableName = "PRX_TAX_LOCAL_TAX_GROUP";
                return dp;
            }
        }

        /// <summary>
        /// This and the later members return the IListDataProvider interface, while the two tax
        /// group properties above return the concrete ListDataProvider.
        /// </summary>
        public static IListDataProvider PRPayIDComboDropGridDataProvider
        {
            get
            {
                ListDataProvider dp = new ListDataProvider();
                dp.Command = String.Format("{0}:{1}", "PR_Entity_Commands", "PRPayID_GetListCommand");
                dp.ReturnTableName = "PRPayIDs";
                dp.ValueMember = "PPAYID";
                dp.SourceTableName = "PRS_SYSTEM_PAY";
                // Among these providers, only the pay ID provider adds a column to HiddenColumns.
                dp.HiddenColumns.Add("PSAL");
                return dp;
            }
        }
        public static IListDataProvider PRDeductionIDComboDropGridDataProvider
        {
            get
            {
                ListDataProvider dp = new ListDataProvider();
                dp.Command = String.Format("{0}:{1}", "PR_Entity_Commands", "PRDeductionID_GetListCommand");
                dp.ReturnTableName = "PRDeductionIDs";
                dp.ValueMember = "MDDEDID";
                dp.SourceTableName = "PRS_SYSTEM_DEDUCTION";
                return dp;
            }
        }

        
        public static IListDataProvider PRFringeIDComboDropGridDataProvider
        {
            get
            {
                ListDataProvider dp = new ListDataProvider();
                dp.Command = String.Format("{0}:{1}", "PR_Entity_Commands", "PRFringeID_GetListCommand");
                dp.ReturnTableName = "PRFringeIDs";
                dp.ValueMember = "FFRGID";
                dp.SourceTableName = "PRS_SYSTEM_FRINGE";
                return dp;
            }
        }

        public static IListDataProvider PRPayGroupDropGridDataProvider
        {
            get
            {
                ListDataProvider dp = new ListDataProvider();
                dp.Command = String.Format("{0}:{1}", "PR_Entity_Commands", "PRPayGroup_GetListCommand");
                dp.ReturnTableName = "PRPayGroups";
                dp.ValueMember = "GROUP";
                dp.SourceTableName= "PRS_SYSTEM_PAY_GROUP";
                return dp;
            }
        }

        public static IListDataProvider FederalTaxStatusDropGridDataProvider
        {
            get
            {
                // Only an exact culture name of "en-AU" switches the ID to PAYG. For example,
                // "en-US" or "en-GB" keep FWH. The culture is read on every get, so the result
                // follows the thread's culture at that moment.
                String strTaxID = "FWH";
                if(System.Threading.Thread.CurrentThread.CurrentCulture.Name.Equals("en-AU"))
                {
                    strTaxID= "PAYG";
                }
                return DataProviders.GetTaxStatusProviderForTaxID(strTaxID);
            }
        }

        public static IListDataProvider EICTaxStatusDropGridDataProvider
        {
            get
            { 
                return DataProviders.GetTaxStatusProviderForTaxID("EIC");
            }
        }

        public static IListDataProvider GetTaxStatusProviderForTaxID(string strTaxID)
        {
            ListDataProvider dp = new ListDataProvider();
            dp.Command = String.Format("{0}:{1}", "PR_Entity_Commands", "GetPRTaxStatusList");
            dp.InputParams.Add("@TSID", strTaxID);
            dp.ReturnTableName = "PRTaxStatus";
            dp.ValueMember = "TSSTAT";
            dp.SourceTableName = "PRX_TAX_STATUS";
            return dp;
        }



        /// <summary>
        /// This is a method rather than a property because it takes the table name to query.
        /// </summary>
        public static ListDataProvider  PRCostCodeWorkersCompGroupComboDropGridDataProvider(string strResolvedTableName)
        {
            // Both null and "" fall back to the default table. A whitespace-only name is not
            // replaced.
            if (strResolvedTableName == null || strResolvedTableName == "")
            {
                strResolvedTableName = "PRS_SYSTEM_COST_CODE_WORKERS_COMP";
            }
            ListDataProvider dp = new ListDataProvider();
            // The resolved name is sent as @tableName, but SourceTableName below stays the default
            // table whatever the argument is.
            dp.InputParams.Add("@tableName", strResolvedTableName);

            dp.Command = String.Format("{0}:{1}", "PR_Entity_Commands", "GetPRCostCodeWorkersCompGroupList");
            dp.ReturnTableName = PRServiceConstants.PRCostCodeWorkersCompGroupTableName;
            dp.ValueMember = "PWGRP";
            dp.SourceTableName = "PRS_SYSTEM_COST_CODE_WORKERS_COMP";

            return dp;
        }

        /// <summary>
        /// The private constructor blocks instances, so the class is used only through its static
        /// members.
        /// </summary>
        private DataProviders()
        {
        }
    }
}
