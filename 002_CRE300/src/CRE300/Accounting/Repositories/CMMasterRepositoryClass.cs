/*
 * Reads and locks the bank account and last-number records of one cash management file. Each call
 * builds a fresh GenericRecord over the folder and file number that OpenSession stores, so
 * OpenSession must run first. While the file number is still 0, every record helper returns null:
 * lookups then give null, an empty list, false or 0, and writes do nothing. The Lock methods keep
 * the fetched record in a field so the matching Unlock, or Dispose, can release it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sage.CRE300.Accounting.DAL;
using Sage.CRE300.Accounting.Domain;
using Sage.Data.CRE.Transactional;

namespace Sage.CRE300.Accounting
{
    /// <summary>
    /// The bank accounts and numbering controls of the cash management master file.
    /// </summary>
    public class CMMasterRepository : ICMMasterRepository, IDisposable
    {
        /// <summary>
        /// Set only by OpenSession; a file number of 0 means there is no session yet.
        /// </summary>
        private DataFolder _dataFolder;
        private int _fileNum;
        /// <summary>
        /// Only one locked bank account is held at a time, because each LockBankAccount call
        /// overwrites this field.
        /// </summary>
        private GenericRecord<CMBankAccount> _lockedBankAccount;
        private GenericRecord<CMLastNumber> _lockedLastNumber;

        public void OpenSession(string dataFolder, int fileNum)
        {
            _dataFolder = new DataFolder(dataFolder);
            _fileNum = fileNum;
        }

        public ICMBankAccount Get(string key)
        {
            GenericRecord<CMBankAccount> record = BankAccountRecord(key);
            // FetchEQ looks up the record by the BankAccount key that BankAccountRecord preset in
            // Data; a miss, or no session, gives null.
            return record != null && record.FetchEQ(0) ? record.Data : null;
        }

        public IEnumerable<IBankAccountListItem> GetAPBankAccountListItems()
        {
            // Reads every bank account and keeps those flagged valid for payables; ToList builds
            // the result when the method is called.
            return AllBankAccounts().Where(b => b.ValidAPBankAccount).Cast<IBankAccountListItem>().ToList();
        }

        public IBankAccountListItem GetAPBankAccountListItemByBankAccount(string bankAccount)
        {
            // Matches case-insensitively within the AP list only, so a bank account that exists
            // but is not a valid AP account gives null.
            return GetAPBankAccountListItems().FirstOrDefault(b => string.Equals(b.BankAccount, bankAccount, StringComparison.OrdinalIgnoreCase));
        }

        public IEnumerable<IBankAccountListItem> GetARBankAccountListItems()
        {
            return AllBankAccounts().Where(b => b.ValidRcvblsBankAcct).Cast<IBankAccountListItem>().ToList();
        }

        /// <summary>
        /// The GL cash account of an AR bank account; empty for a bank account that is not one.
        /// </summary>
        public string GetGLCashAccountByARBank(string bankAccount)
        {
            CMBankAccount account = Get(bankAccount) as CMBankAccount;
            return account != null && account.ValidRcvblsBankAcct ? account.GLCashAccount : string.Empty;
        }

        public bool LockBankAccount(string bankAccount)
        {
            _lockedBankAccount = BankAccountRecord(bankAccount);
            // Fetches with true as the second argument, unlike Get. If the account is missing, the
            // field still holds the record object, and UnlockBankAccount will call
            // UnlockAllRecords on it.
            return _lockedBankAccount != null && _lockedBankAccount.FetchEQ(0, true);
        }

        public bool UnlockBankAccount()
        {
            // Returns true even when nothing was locked.
            if (_lockedBankAccount != null)
            {
                _lockedBankAccount.UnlockAllRecords();
                _lockedBankAccount = null;
            }
            return true;
        }

        public bool ReadLastNumber(string key, out double value)
        {
            GenericRecord<CMLastNumber> record = LastNumberRecord(key);
            bool found = record != null && record.FetchEQ(0);
            // A miss also yields 0, so callers must check the return value to tell a missing key
            // from a stored 0.
            value = found ? record.Data.Value : 0;
            return found;
        }

        public void WriteLastNumber(string key, double value)
        {
            GenericRecord<CMLastNumber> record = LastNumberRecord(key);
            if (record != null)
            {
                record.Data.Value = value;
                // Inserts the key preset by LastNumberRecord with the given value, without reading
                // the file first.
                record.Insert();
            }
        }

        public void UpdateLastNumber(string key, double value)
        {
            GenericRecord<CMLastNumber> record = LastNumberRecord(key);
            // Only an existing record is changed; a missing key is neither inserted nor reported.
            if (record != null && record.FetchEQ(0, true))
            {
                record.Data.Value = value;
                record.Update();
            }
        }

        public bool LockLastNumber(string key)
        {
            _lockedLastNumber = LastNumberRecord(key);
            return _lockedLastNumber != null && _lockedLastNumber.FetchEQ(0, true);
        }

        public bool UnlockLastNumber()
        {
            if (_lockedLastNumber != null)
            {
                _lockedLastNumber.UnlockAllRecords();
                _lockedLastNumber = null;
            }
            return true;
        }

        public void Dispose()
        {
            // Releases any locks still held when the repository is disposed.
            UnlockBankAccount();
            UnlockLastNumber();
        }

        private GenericRecord<CMBankAccount> BankAccountRecord(string bankAccount)
        {
            // Presets the key in Data so the Fetch calls search by it; with no session this
            // returns null.
            return _fileNum == 0 ? null : new GenericRecord<CMBankAccount>(_fileNum, _dataFolder, 1, new CMBankAccountDataMapper()) { Data = new CMBankAccount { BankAccount = bankAccount } };
        }

        private GenericRecord<CMLastNumber> LastNumberRecord(string key)
        {
            return _fileNum == 0 ? null : new GenericRecord<CMLastNumber>(_fileNum, _dataFolder, 2, new CMLastNumberDataMapper()) { Data = new CMLastNumber { Key = key } };
        }

        private List<CMBankAccount> AllBankAccounts()
        {
            List<CMBankAccount> list = new List<CMBankAccount>();
            GenericRecord<CMBankAccount> record = BankAccountRecord(string.Empty);
            // Walks the file from the first record. After each add, a new CMBankAccount replaces
            // Data so the next fetch fills a fresh object and the items already listed keep their
            // own values.
            for (bool found = record != null && record.FetchFirst(0); found; found = record.FetchNext(0))
            {
                list.Add(record.Data);
                record.Data = new CMBankAccount();
            }
            return list;
        }
    }
}
