/*
 * Declares AR bank account listing, GL account lookup by bank, and locking; UnlockBankAccount
 * takes no account, unlike LockBankAccount.
 */
using System.Collections.Generic;
using Sage.CRE300.Accounting.Domain;

namespace Sage.CRE300.AcctgInfrastructure.Interfaces.Service_Interfaces
{
    public interface ICMBankAccountService
    {
        IEnumerable<IBankAccountListItem> GetARBankAccountListItems();
        string GetARGLAccountByARBank(string bankAccount);
        bool LockBankAccount(string bankAccount);
        bool UnlockBankAccount();
    }
}
