/*
 * Declares cash management data access: a bank account by key, AP and AR bank account lists, the
 * GL cash account of an AR bank, and last-number counters that are read, written, updated and
 * locked by key. Lock methods take a key but unlock methods take none, so each unlock relies on
 * the implementation knowing what was locked.
 */
using System.Collections.Generic;

using Sage.Data.CRE.Transactional;
using Sage.CRE300.Accounting;
using Sage.CRE300.Accounting.DAL;
using Sage.CRE300.Accounting.DAL.HelperEntitites;
using Sage.CRE300.Accounting.Domain;

namespace Sage.CRE300.Accounting
{
    /// <summary>
    /// Interface used for creating a Cash Management Repository
    /// </summary>
    public interface ICMMasterRepository
    {
        //******** BANK ACCOUNTS ********
        ICMBankAccount Get(string key);
        IEnumerable<IBankAccountListItem> GetAPBankAccountListItems();
        IBankAccountListItem GetAPBankAccountListItemByBankAccount(string bankAccount);
        IEnumerable<IBankAccountListItem> GetARBankAccountListItems();


        string GetGLCashAccountByARBank(string bankAccount);

        bool LockBankAccount(string bankAccount);

        bool UnlockBankAccount();


        //******** Numbering Control ********
        bool ReadLastNumber(string key, out double value);

        void WriteLastNumber(string key, double value);

        void UpdateLastNumber(string key, double value);

        bool LockLastNumber(string key);

        bool UnlockLastNumber();
        
    }
}
