/*
 * Holds a bank account and its description with its general and receivables GL accounts, a
 * valid-for-receivables flag and a multiple cash accounts flag.
 */
namespace Sage.CRE300.Accounting.Domain
{
    /// <summary>
    /// GL accounts of a bank account
    /// </summary>
    public interface IBankAccountGLAccounts
    {
        string BankAccount { get; set; }

        string Description { get; set; }

        string GeneralGLAccount { get; set; }

        bool ValidReceivablesBankAcct { get; set; }

        string ReceivablesGLAccount { get; set; }

        bool MultipleCashAccounts { get; set; }
    }
}
