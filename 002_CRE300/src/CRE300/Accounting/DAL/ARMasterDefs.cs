namespace Sage.CRE300.Accounting.DAL
{
    /// <summary>
    /// The list fields of the AR master settings.
    /// </summary>
    public static class ARMasterDefs
    {
        public enum ARMSettingsJournalType { EnterCashReceipt, AdjustReceivables, EnterInvoices, Invoice = EnterInvoices, FinanceCharge, BillRetainage }

        public enum ARMSettingsBalanceSheetAccountType { AccountsReceivable, RetainageReceivable, CustomerCashReceipt, OverbilledRetainage }
    }
}
