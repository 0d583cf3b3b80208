/*
 * Persists MerchantAccount rows through GenericRecord on record number 9, and lists them either in
 * key 0 order or in bank-account order by key 4. OpenSession must set the data folder and file
 * number first. While the file number is 0, every method does nothing: lookups return null and the
 * list methods return an empty list. Initialize gives a new entity a GUID string as
 * MerchantAccountID, which Add requires to be non-empty. Update writes only when the stored
 * DateTimeStamp matches the caller's.
 */
using System;
using Sage.CRE300.AccountingCore.Entities;
using Sage.CRE300.AccountingCore.Interfaces;
using Sage.CRE300.AcctgInfrastructure.DataMappers;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;
using System.Collections.Generic;
using System.Data;

namespace Sage.CRE300.AcctgInfrastructure.Repositories
{
    public class MerchantAccountRepository : RepositoryBase<MerchantAccount, string>, IMerchantAccountRepository
    {
        readonly string _qualifiedName = "Sage.CRE300.AcctgInfrastructure.Repositories.MerchantAccountRepository";

        private MerchantAccountDataMapper _dataMapper;

        public void OpenSession(string dataFolder, int fileNum)
        {
            _dataFolder = new DataFolder(dataFolder);
            _fileNum = fileNum;
        }

        public override void Add(MerchantAccount entity)
        {

            // An entity without a MerchantAccountID is skipped without error; Initialize assigns
            // one beforehand.
            if (_fileNum != 0 && !string.IsNullOrEmpty(entity.MerchantAccountID))
            {
                var gr = new GenericRecord<MerchantAccount>(_fileNum, _dataFolder, 9, DataMapper) {Data = entity};

                gr.Insert();
                // Reading the row back by key 0 confirms the insert; a miss raises a
                // DataException.
                if (!gr.FetchEQ(0))
                    throw new DataException(string.Format("Data Conflict: Merchant account could not be added."));

            }
        }

        public override MerchantAccount Get(string key)
        {
            if (_fileNum != 0)
            {
                // Looks the row up by PrimaryKey on key 0; a found row is tagged with
                // _qualifiedName before it is returned.
                var gr = new GenericRecord<MerchantAccount>(_fileNum, _dataFolder, 9, DataMapper) {Data = new MerchantAccount() {PrimaryKey = key}};

                if (gr.FetchEQ(0))
                {
                    gr.Data.RepositoryQualifiedName = _qualifiedName;
                    return gr.Data;
                }
            }
            return null;
        }

        public override void Remove(string key)
        {
            if (_fileNum != 0)
            {

                var gr = new GenericRecord<MerchantAccount>(_fileNum, _dataFolder, 9, DataMapper) {Data = new MerchantAccount() {PrimaryKey = key }};

                // Deletes only when the fetch finds the key; absent keys are ignored.
                if (gr.FetchEQ(0, true))
                    gr.Delete();
            }
        }

        public override void Update(MerchantAccount entity)
        {
            if (_fileNum != 0)
            {
                var gr = new GenericRecord<MerchantAccount>(_fileNum, _dataFolder, 9, DataMapper);

                gr.Data = new MerchantAccount() { PrimaryKey = entity.PrimaryKey };
                // This fetch passes true, and its records are released by UnlockAllRecords on the
                // mismatch path. If the key is not found, the else branch reports a conflict with
                // no object.
                if (gr.FetchEQ(0, true))
                {
                    // Equal stamps let the write proceed. A different stamp means the stored row
                    // changed after the caller read it, so the update is refused.
                    if (gr.Data.DateTimeStamp.Equals(entity.DateTimeStamp))
                    {
                        gr.Data = entity;
                        gr.Update();
                        gr.FetchEQ(0);
                    }
                    else
                    {
                        // Releases the fetched records before throwing, and hands the stored
                        // version to the caller inside the exception.
                        gr.UnlockAllRecords();
                        throw new DataConflictWithObjectException(string.Format(@"Data Conflict:  Merchant account has changed."), gr.Data);
                    }
                }
                else
                    throw new DataConflictWithObjectException(string.Format(@"Data Conflict:  Mechant account has changed."), null);
            }
        }

        public override void Initialize(MerchantAccount entity)
        {
            // A fresh GUID string gives each account a non-empty, unique ID, which satisfies the
            // check in Add. EditedState is set to New.
            entity.MerchantAccountID = Guid.NewGuid().ToString();
            entity.RepositoryQualifiedName = QualifiedName;
            entity.EditedState = EditedState.New;
        }


        public override string QualifiedName
        {
            get { return _qualifiedName; }
        }

        private MerchantAccountDataMapper DataMapper
        {
            get
            {
                if (_dataMapper == null)
                    _dataMapper = new MerchantAccountDataMapper();
                return _dataMapper;
            }
        }

        public IEnumerable<MerchantAccount> GetAll()
        {
            // Key 0 returns the rows in primary-key order.
            return _GetAll(0);
        }

        public IEnumerable<MerchantAccount> GetAllInBankAccountOrder()
        {
            // Key 4 is the BankAccount key, so the rows come back ordered by bank account.
            return _GetAll(4);
        }

        private IEnumerable<MerchantAccount> _GetAll(int keyNum)
        {
            var accounts = new List<MerchantAccount>();

            if (_fileNum != 0)
            {
                var gr = new GenericRecord<MerchantAccount>(_fileNum, _dataFolder, 9, DataMapper) { Data = new MerchantAccount() };

                // FetchFirst positions on the first row of the chosen key, and FetchNext steps
                // along that key. Each returns false once no row is found, which ends the loop; an
                // empty file yields an empty list.
                var nav = gr.FetchFirst(keyNum);
                while (nav)
                {
                    gr.Data.RepositoryQualifiedName = _qualifiedName;

                    accounts.Add(gr.Data);
                    // Gives the next fetch its own object, so the entity just added to the list is
                    // not reused for the next row.
                    gr.Data = new MerchantAccount();
                    nav = gr.FetchNext(keyNum);
                }
            }
            return accounts;
        }

        /// <summary>
        /// Loads the merchant account for a bank account
        /// Key #4 - BankAccount
        /// </summary>

        public MerchantAccount GetByBankAccount(string bankAccount)
        {
            // Searches key 4 with only BankAccount set. It returns the matching row, or null when
            // nothing matches or the file number is 0.
            if (_fileNum != 0)
            {
                var gr = new GenericRecord<MerchantAccount>(_fileNum, _dataFolder, 9, DataMapper) { Data = new MerchantAccount() { BankAccount = bankAccount } };
                if (gr.FetchEQ(4))
                    return gr.Data;

            }
            return null;
        }
    }
}
