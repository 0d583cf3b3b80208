/*
 * Describes one bank account list row: account, description, and five validity flags for PR,
 * receivables, AP, PM and RM use.
 */
namespace Sage.CRE300.Accounting.Domain
{
    /// <summary>
    /// Bank account list item
    /// </summary>
    public interface IBankAccountListItem
    {
        string BankAccount { get; set; }

        string Description { get; set; }

        bool ValidPRBankAccount { get; set; }

        bool ValidRcvblsBankAcct { get; set; }

        bool ValidAPBankAccount { get; set; }

        bool ValidPMBankAccount { get; set; }

        bool ValidRMBankAccount { get; set; }
    }
}
