/*
 * When the working set holds an "ARData" DataSet whose "ARSettings" table has at least one row,
 * activation overwrites columns of that table's first row with a fixed starting invoice number and
 * fixed report file names for the receivables memo, journals and retainage invoice form. A missing
 * data set, table or row leaves everything unchanged.
 */
using System;
using Sage.AOF;
using System.Data;

namespace Sage.Business.CRE.AccountsReceivable
{
    public class ARMSettingsInitializerAgent : Agent
    {
        private const int FIRST_INVOICE_NUMBER = 1000;
        private const string ADJUST_RECEIVABLES_FORM = "AR Adjust Receivables Memo.RPT";
        private const string ENTER_PAYMENTS_JOURNAL = "AR Enter Cash Receipts Journal.RPT";
        private const string ENTER_ADJUSTMENTS_JOURNAL = "AR Adjust Receivables Journal.RPT";
        private const string MANUAL_INVOICES_JOURNAL = "AR Enter Invoices Journal.RPT";
        private const string AGE_RECEIVABLES_JOURNAL = "AR Age Receivables Journal.RPT";
        private const string BILL_RETAINAGE_JOURNAL = "AR Bill Retainage Journal.rpt";
        private const string BILL_RETAINAGE_FORM = "AR Bill Retainage Invoice (to form).rpt";
        
        public ARMSettingsInitializerAgent()
            : base()
        {
        }

        protected override void OnActivate()
        {
            if (workingSet.Contains("ARData"))
            {
                DataSet arData = (DataSet)workingSet.GetValue("ARData");
                if (arData != null)
                {
                    DataTable dt = arData.Tables["ARSettings"];
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        // Only row zero is written; any further rows in ARSettings keep their
                        // values.
                        DataRow dr = dt.Rows[000];
                        // SLSTINV receives the integer 1000; every other column assigned below
                        // receives a report file name string.
                        dr["SLSTINV"] = FIRST_INVOICE_NUMBER;
                        dr["SADJFRM"] = ADJUST_RECEIVABLES_FORM;
                        dr["SPMTDSN"] = ENTER_PAYMENTS_JOURNAL;
                        dr["SADJDSN"] = ENTER_ADJUSTMENTS_JOURNAL;
                        dr["SINVDSN"] = MANUAL_INVOICES_JOURNAL;
                        dr["SAGEDSN"] = AGE_RECEIVABLES_JOURNAL;
                        dr["SBILDSN"] = BILL_RETAINAGE_JOURNAL;
                        dr["SBILFRM"] = BILL_RETAINAGE_FORM;
                    }
                }
            }
        }
    }
}
