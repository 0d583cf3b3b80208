/*
 * Reads and writes deposit items (ARTransaction entities) in one file of a data folder, using
 * GenericRecord with ARTransactionDataMapper to move values between entity and record. OpenSession
 * must run first because it sets the inherited _dataFolder and _fileNum fields. Every later call
 * checks that _fileNum is not 0 before doing anything. Each method builds a fresh GenericRecord
 * for record number 1 and fetches on key 0. Update is an optimistic write: it succeeds only when
 * the stored DateTimeStamp still equals the caller's, and otherwise throws
 * DataConflictWithObjectException. GetItemsForDeposit reads forward on key 0 from a deposit's bank
 * account, date and id and collects records while all three still match.
 */
using System;
using System.Collections.Generic;
using Sage.CRE300.AccountingCore.Interfaces;
using Sage.CRE300.AccountingCore.Entities;
#region Sage.ERP Using Statements

using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;
using Sage.CRE300.AcctgInfrastructure.DataMappers;
using System.Data;

#endregion  // Sage.ERP Using Statements

namespace Sage.CRE300.AcctgInfrastructure.Repositories
{
/// <summary>  **(ARTransaction) Provided Sample</summary> 
/// <remarks>
/// Repository for ARTransaction entities which provides access to read and write 
/// Deposit Items to the GAR data file.</remarks>

    public class ARTransactionRepository : RepositoryBase<Sage.CRE300.AccountingCore.Entities.ARTransaction, Sage.CRE300.AccountingCore.Entities.ARTransactionKey>, IARTransactionRepository
    {
        /// <summary>
        /// The same name is returned by QualifiedName, set on entities returned by Get, and
        /// assigned to new entities by Initialize.
        /// </summary>
        private const string _qualifiedName = "Sage.CRE300.AcctgInfrastructure.Repositories.ARTransactionRepository";
        /// <summary>
        /// Record number passed to every GenericRecord this class creates.
        /// </summary>
        private const int _recordNum = 1;
        /// <summary>
        /// Key index used by every fetch; GetItemsForDeposit assumes this key orders records by
        /// bank account, deposit date and deposit id, so all items of one deposit sit next to each
        /// other.
        /// </summary>
        private const int _keyNum = 0;
        /// <summary>
        /// Created on first use by the DataMapper property and then reused by every record.
        /// </summary>
        ARTransactionDataMapper _dataMapper;

        /// <summary>
        /// Each call replaces the folder and file number used by all later calls; a fileNum of 0
        /// makes every other method a no-op.
        /// </summary>
        public void OpenSession(string dataFolder, int fileNum)
        {
            // Instantiate single instance of data folder based on the CRE VirtJobPath.
            this._dataFolder = new Sage.Data.CRE.Transactional.DataFolder(dataFolder,
                Sage.Data.CRE.Transactional.CursorMode.Buffered, "", "");
            this._fileNum = fileNum;
        }

        /// <summary>
        /// Writes the entity and then confirms it can be found by key 0; when _fileNum is 0 nothing
        /// is written and no error is raised.
        /// </summary>
        public override void Add(ARTransaction entity)
        {
            if (_fileNum != 0)
            {
                GenericRecord<Sage.CRE300.AccountingCore.Entities.ARTransaction> record = new GenericRecord<Sage.CRE300.AccountingCore.Entities.ARTransaction>(this._fileNum,
                    this._dataFolder, _recordNum, this.DataMapper);
                record.Data = entity;
                record.Insert();                             //sets internal keys
                // Read-back uses the key values left in record.Data after Insert; a miss is
                // reported as DataException rather than ignored.
                if (!record.FetchEQ(_keyNum, false))
                    throw new DataException(string.Format("Data Conflict: Deposit Item could not be added."));
            }
        }

        /// <summary>
        /// Returns a new entity filled by the fetch, or null when the key is not found or no file
        /// is open.
        /// </summary>
        public override Sage.CRE300.AccountingCore.Entities.ARTransaction Get(Sage.CRE300.AccountingCore.Entities.ARTransactionKey key)
        {
            if (_fileNum != 0)
            {
                GenericRecord<Sage.CRE300.AccountingCore.Entities.ARTransaction> record = new GenericRecord<Sage.CRE300.AccountingCore.Entities.ARTransaction>(this._fileNum,
                    this._dataFolder, _recordNum, this.DataMapper);
                record.Data = new Sage.CRE300.AccountingCore.Entities.ARTransaction();
                //Set key values used by record fetch method to find the existing record
                record.Data.PrimaryKey = key;
                if (record.FetchEQ(_keyNum, false))
                {
                    // Tags the entity with this repository's name before handing it out.
                    record.Data.RepositoryQualifiedName = _qualifiedName;

                    return record.Data;
                }
            }
            return null;
        }
        /// <summary>
        /// A key that is not found is ignored, so removing a missing item does not raise an error.
        /// </summary>
        public override void Remove(Sage.CRE300.AccountingCore.Entities.ARTransactionKey key)
        {
            if (_fileNum != 0)
            {
                // select the deposit item record, locking it for delete
                GenericRecord<Sage.CRE300.AccountingCore.Entities.ARTransaction> record = new GenericRecord<Sage.CRE300.AccountingCore.Entities.ARTransaction>(this._fileNum,
                    this._dataFolder, _recordNum, this.DataMapper);
                record.Data = new Sage.CRE300.AccountingCore.Entities.ARTransaction();
                record.Data.PrimaryKey = key;
                if (record.FetchEQ(_keyNum, true))
                {
                    record.Delete();
                }
            }
        }
        public override void Update(Sage.CRE300.AccountingCore.Entities.ARTransaction entity)
        {
            if (_fileNum != 0)
            {
                // select the deposit item record to make sure it has not been updated by another CRE
                GenericRecord<Sage.CRE300.AccountingCore.Entities.ARTransaction> record = new GenericRecord<Sage.CRE300.AccountingCore.Entities.ARTransaction>(this._fileNum,
                    this._dataFolder, _recordNum, this.DataMapper);
                record.Data = new Sage.CRE300.AccountingCore.Entities.ARTransaction();
                // The cast reaches PrimaryKey through EntityBase<ARTransactionKey>; an entity not
                // derived from it throws InvalidCastException.
                record.Data.PrimaryKey = ((EntityBase<ARTransactionKey>)entity).PrimaryKey;
                if (record.FetchEQ(_keyNum, true))
                {
                    // If another session saved the item after the caller read it, the stored stamp
                    // differs from entity.DateTimeStamp and the write is refused.
                    if (record.Data.DateTimeStamp.Equals(entity.DateTimeStamp))
                    {
                        // update the record with new timestamp - note date fields are kept up both in interface and the repository
                        record.Data = entity;
                        record.Update();
                        // Re-reads the saved row by key 0; the returned flag is not checked.
                        record.FetchEQ(_keyNum, false);
                    }
                    else
                    {
                        // Releases the lock taken by the locking FetchEQ before throwing, so the
                        // stored record is not left held.
                        record.UnlockAllRecords();
                        // Passes the currently stored record so the caller can see what it
                        // conflicts with.
                        throw new DataConflictWithObjectException(string.Format("Data Conflict:  Deposit Item has changed."), record.Data);     //raise critical 'record updated by another operator' error
                    }
                }
                else
                {
                    // The record no longer exists under that key, so the conflict carries no
                    // object.
                    throw new DataConflictWithObjectException(string.Format("Data Conflict:  Deposit Item has changed."), null);     //raise critical 'record updated by another operator' error
                }
            }
        }

        /// <summary>
        /// Only prepares the entity in memory: it sets the repository name and marks the entity
        /// New, and nothing is written to the file.
        /// </summary>
        public override void Initialize(Sage.CRE300.AccountingCore.Entities.ARTransaction entity)
        {
            entity.RepositoryQualifiedName = this.QualifiedName;
            entity.EditedState = EditedState.New;
        }

        public override string QualifiedName
        {
            get { return _qualifiedName; }
        }

        /// <summary>
        /// Lazily creates one mapper per repository instance.
        /// </summary>
        private ARTransactionDataMapper DataMapper
        {
            get
            {
                if (_dataMapper == null)
                {
                    _dataMapper = new ARTransactionDataMapper();
                }
                return _dataMapper;
            }
        }


        /// <summary>
        /// Returns an empty list when no file is open or nothing matches; otherwise it returns the
        /// deposit's items in key 0 order.
        /// </summary>
        public IEnumerable<ARTransaction> GetItemsForDeposit(ARDepositKey deposit)
        {
            List<ARTransaction> itemList = new List<ARTransaction>();
            if (this._fileNum != 0)
            {
                GenericRecord<ARTransaction> lookupRecord = new GenericRecord<ARTransaction>(this._fileNum,
                    this._dataFolder, _recordNum, this.DataMapper);
                lookupRecord.Data = new Sage.CRE300.AccountingCore.Entities.ARTransaction();
                lookupRecord.Data.BankAccount = deposit.BankAccount;
                lookupRecord.Data.DepositDate = deposit.DepositDate;
                lookupRecord.Data.DepositId = deposit.DepositId;
                // Positions on the first record whose key is at or after the deposit's bank
                // account, date and id.
                if (lookupRecord.FetchGE(_keyNum, false))
                {
                    // Bank account and deposit id are compared ignoring case under the current
                    // culture, so "b1" matches "B1"; the date must be equal exactly.
                    while (lookupRecord.Data.BankAccount.Equals(deposit.BankAccount, StringComparison.CurrentCultureIgnoreCase)
                        && lookupRecord.Data.DepositDate.Equals(deposit.DepositDate)
                        && lookupRecord.Data.DepositId.Equals(deposit.DepositId, StringComparison.CurrentCultureIgnoreCase))
                    {
                        itemList.Add(lookupRecord.Data);
                        // A fresh entity is needed before each FetchNext so the instance just
                        // added to the list is not overwritten.
                        lookupRecord.Data = new Sage.CRE300.AccountingCore.Entities.ARTransaction();
                        // Stops at the end of the file even if the last record still matched.
                        if (!lookupRecord.FetchNext(_keyNum, false))
                        {
                            break;
                        }
                    }
                }
            }
            return itemList;
        }
    }
}
