namespace Sage.CRE300.Accounting.Domain
{
    /// <summary>
    /// A bank account of a list (the electronic payments pages add an "Unfiltered" one).
    /// </summary>
    public class BankAccountListItem : IBankAccountListItem
    {
        public string BankAccount { get; set; }

        public string Description { get; set; }

        public bool ValidPRBankAccount { get; set; }

        public bool ValidRcvblsBankAcct { get; set; }

        public bool ValidAPBankAccount { get; set; }

        public bool ValidPMBankAccount { get; set; }

        public bool ValidRMBankAccount { get; set; }
    }
}
