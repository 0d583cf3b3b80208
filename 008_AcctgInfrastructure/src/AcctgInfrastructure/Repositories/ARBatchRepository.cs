/*
 * Stores AR batch records, here called deposit items in messages, and lists those that belong to
 * one deposit. OpenSession supplies the data folder and file number, and a file number of 0 makes
 * every method return null, an empty list or nothing. Single-record methods seek index 0 by
 * ARBatchKey through a fresh GenericRecord. GetItemsForDeposit seeks from a deposit's bank
 * account, date and ID and walks forward while those fields still match. Updates are guarded by a
 * DateTimeStamp comparison with the stored copy.
 */
using System.Collections.Generic;
using Sage.CRE300.AccountingCore.Entities;
using Sage.CRE300.AccountingCore.Interfaces;
using Sage.CRE300.AcctgInfrastructure.DataMappers;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;

namespace Sage.CRE300.AcctgInfrastructure.Repositories
{
    public class ARBatchRepository : RepositoryBase<ARBatch, ARBatchKey>, IARBatchRepository
    {
        private const string _qualifiedName = "Sage.CRE300.AcctgInfrastructure.Repositories.ARBatchRepository";
        /// <summary>
        /// Created by the DataMapper property on first use and shared by every record built
        /// afterwards.
        /// </summary>
        private ARBatchDataMapper _dataMapper;

        public void OpenSession(string dataFolder, int fileNum)
        {
            _dataFolder = new DataFolder(dataFolder, CursorMode.ReadOnly);
            _fileNum = fileNum;
        }

        public override void Add(ARBatch entity)
        {
            if (_fileNum != 0)
            {
                // The literal 2 is the GenericRecord argument used by every method in this class.
                var record = new GenericRecord<ARBatch>(_fileNum, _dataFolder, 2, DataMapper) { Data = entity };
                record.Insert();
                // If the newly inserted batch cannot be fetched back by key, a DataException
                // reports the add as failed.
                if (!record.FetchEQ(0))
                {
                    throw new System.Data.DataException(string.Format(@"Data Conflict: Deposit Item could not be added."));
                }
            }
        }

        public override ARBatch Get(ARBatchKey key)
        {
            if (_fileNum != 0)
            {
                var record = new GenericRecord<ARBatch>(_fileNum, _dataFolder, 2, DataMapper) { Data = new ARBatch() };
                record.Data.PrimaryKey = key;
                if (record.FetchEQ(0))
                {
                    record.Data.RepositoryQualifiedName = _qualifiedName;
                    return record.Data;
                }
            }
            return null;
        }

        public override void Remove(ARBatchKey key)
        {
            if (_fileNum != 0)
            {
                var record = new GenericRecord<ARBatch>(_fileNum, _dataFolder, 2, DataMapper) { Data = new ARBatch() };
                record.Data.PrimaryKey = key;
                // A missing key is ignored; nothing is deleted and no error is raised.
                if (record.FetchEQ(0, true))
                {
                    record.Delete();
                }
            }
        }

        public override void Update(ARBatch entity)
        {
            if (_fileNum != 0)
            {
                var record = new GenericRecord<ARBatch>(_fileNum, _dataFolder, 2, DataMapper) { Data = new ARBatch() };
                record.Data.PrimaryKey = entity.PrimaryKey;
                if (record.FetchEQ(0, true))
                {
                    // Example: stored stamp T2 against a caller stamp of T1 fails this test and
                    // throws, carrying the stored batch so the caller can see the newer data.
                    if (record.Data.DateTimeStamp.Equals(entity.DateTimeStamp))
                    {
                        record.Data = entity;
                        record.Update();
                        record.FetchEQ(0);
                    }
                    else
                    {
                        // Unlocks before throwing, because the preceding fetch passed true.
                        record.UnlockAllRecords();
                        throw new DataConflictWithObjectException(string.Format(@"Data Conflict:  Deposit Item has changed."), record.Data);
                    }
                }
                else
                {
                    // There is no stored batch for this key, so the conflict object is null.
                    throw new DataConflictWithObjectException(string.Format(@"Data Conflict:  Deposit Item has changed."), null);
                }
            }
        }

        /// <summary>
        /// Marks the entity Modified and gives it this repository's qualified name.
        /// </summary>
        public override void Initialize(ARBatch entity)
        {
            entity.RepositoryQualifiedName = QualifiedName;
            entity.EditedState = EditedState.Modified;
        }

        public override string QualifiedName
        {
            get { return _qualifiedName; }
        }

        private ARBatchDataMapper DataMapper
        {
            get
            {
                if (_dataMapper == null)
                {
                    _dataMapper = new ARBatchDataMapper();
                }
                return _dataMapper;
            }
        }

        /// <summary>
        /// Returns an empty list when _fileNum is 0 or when the first record found does not match
        /// the deposit.
        /// </summary>
        public IEnumerable<ARBatch> GetItemsForDeposit(ARDepositKey deposit)
        {
            var depositItems = new List<ARBatch>();

            if (_fileNum != 0)
            {
                // The seed carries only the three deposit fields, and FetchGE(0) positions at the
                // first record at or after them.
                var batches = new GenericRecord<ARBatch>(_fileNum, _dataFolder, 2, DataMapper)
                {
                    Data =
                        new ARBatch
                        {
                            BankAccount = deposit.BankAccount,
                            DepositDate = deposit.DepositDate,
                            DepositId = deposit.DepositId,
                        }
                };

                // Stops at the first record whose bank account, deposit date or deposit ID
                // differs, so only the run of matches from the seek position is returned. Bank
                // account and deposit ID ignore case, so "ck01" matches "CK01"; the date must be
                // exactly equal.
                for (var isValid = batches.FetchGE(0);
                    isValid &&
                    batches.Data.BankAccount.Equals(deposit.BankAccount, System.StringComparison.CurrentCultureIgnoreCase) &&
                    (batches.Data.DepositDate.Equals(deposit.DepositDate) &&
                    batches.Data.DepositId.Equals(deposit.DepositId, System.StringComparison.CurrentCultureIgnoreCase));
                    isValid = batches.FetchNext(0))
                {
                    depositItems.Add(batches.Data);
                    // A fresh ARBatch replaces the data before FetchNext, so the next fetch does
                    // not overwrite the batch just added to the list.
                    batches.Data = new ARBatch();
                }
            }

            // Batches listed here do not get RepositoryQualifiedName set, unlike those returned by
            // Get.
            return depositItems;
        }
    }
}
