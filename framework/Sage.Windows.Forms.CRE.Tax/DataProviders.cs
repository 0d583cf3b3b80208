/*
 * Builds the tax group combo list provider. Its command has no colon, so ListDataProvider gets the
 * list from the entity service: entity "Tax Groups", method "GetAllTaxGroups", first table.
 */
using System;
using Sage.Windows.Forms.CRE.Shared;
using Sage.Windows.Forms.CRE.Controls;

namespace Sage.Windows.Forms.CRE.Tax
{
    /// <summary>
    /// The tax combo lists.
    /// </summary>
    public sealed class DataProviders
    {
        /// <summary>
        /// Each get returns a new provider, so callers share no cached list.
        /// </summary>
        public static IListDataProvider TXTaxGroupsDataProvider
        {
            get
            {
                ListDataProvider dp = new ListDataProvider();
                dp.Command = String.Format("{0},{1}", "Tax Groups", "GetAllTaxGroups");
                dp.ReturnTableName = "TXM_MASTER_TAX_GROUP";
                dp.ValueMember = "TGRP";
                dp.SourceTableName = "TXM_MASTER_TAX_GROUP";
                return dp;
            }
        }

        private DataProviders()
        {
        }
    }
}
