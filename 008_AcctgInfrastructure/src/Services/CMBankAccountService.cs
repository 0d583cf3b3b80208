/*
 * Passes every call straight on to the cash management repository given at construction and adds
 * no checks of its own, so null handling and locking rules are the repository's. LockBankAccount
 * and UnlockBankAccount form a pair; the unlock takes no account and releases whatever the
 * repository holds.
 */
using System.Collections.Generic;
using Sage.CRE300.Accounting;
using Sage.CRE300.Accounting.Domain;
using Sage.CRE300.AcctgInfrastructure.Interfaces.Service_Interfaces;

namespace Sage.CRE300.AcctgInfrastructure.Services
{
    /// <summary>
    /// The bank accounts of cash management that AR receives into.
    /// </summary>
    public class CMBankAccountService : ICMBankAccountService
    {
        private readonly ICMMasterRepository _cmMasterRepository;

        public CMBankAccountService(ICMMasterRepository cmMasterRepository)
        {
            _cmMasterRepository = cmMasterRepository;
        }

        public IEnumerable<IBankAccountListItem> GetARBankAccountListItems()
        {
            return _cmMasterRepository.GetARBankAccountListItems();
        }

        public string GetARGLAccountByARBank(string bankAccount)
        {
            // The repository maps the AR bank account to its GL cash account.
            return _cmMasterRepository.GetGLCashAccountByARBank(bankAccount);
        }

        public bool LockBankAccount(string bankAccount)
        {
            return _cmMasterRepository.LockBankAccount(bankAccount);
        }

        public bool UnlockBankAccount()
        {
            return _cmMasterRepository.UnlockBankAccount();
        }
    }
}
