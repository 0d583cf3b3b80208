namespace Sage.CRE300.Accounting.Domain
{
    /// <summary>
    /// Cash management bank account
    /// </summary>
    public interface ICMBankAccount
    {
        string BankAccount { get; set; }

        string Description { get; set; }
    }
}
