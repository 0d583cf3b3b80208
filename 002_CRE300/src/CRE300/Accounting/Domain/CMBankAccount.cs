namespace Sage.CRE300.Accounting.Domain
{
    /// <summary>
    /// A bank account of cash management.
    /// </summary>
    public class CMBankAccount : ICMBankAccount, IBankAccountListItem
    {
        public string BankAccount { get; set; }

        public string Description { get; set; }

        public string GLCashAccount { get; set; }

        public bool ValidPRBankAccount { get; set; }

        public bool ValidRcvblsBankAcct { get; set; }

        public bool ValidAPBankAccount { get; set; }

        public bool ValidPMBankAccount { get; set; }

        public bool ValidRMBankAccount { get; set; }
    }

    /// <summary>
    /// A numbering control of cash management.
    /// </summary>
    public class CMLastNumber
    {
        public string Key { get; set; }

        public double Value { get; set; }
    }
}
