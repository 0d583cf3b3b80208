namespace Sage.ELNETIA.GeneralLedger.Public
{
    /// <summary>
    /// The names of the general ledger service's tables and columns that other applications read.
    /// </summary>
    public static class GLServiceConstants
    {
        public const string AccountingPeriodTableName = "GLAccountingPeriods";
        public const string AccountsTableName = "GLAccounts";
        public const string FiscalYearEnd = "FiscalYearEnd";
        public const string IntercompanyAccountsTableName = "GLIntercompanyAccounts";
        public const string IntercompanyPayableBaseAccount = "IntercompanyPayableBaseAccount";
        public const string IntercompanyReceivableBaseAccount = "IntercompanyReceivableBaseAccount";
    }
}
