/*
 * Stores, reads, updates and deletes accounts-payable vendor records in a data file, and can also
 * find a vendor by its address-book company ID. OpenSession sets the inherited data folder and
 * file number, and every other member does nothing, or returns null, until that file number is
 * nonzero. Each call builds a fresh GenericRecord over that folder and file, seeds it with key
 * values, and fetches or writes through it. Update and Upsert compare DateTimeStamp values before
 * writing, so an edit based on an older copy is refused. One APVendorDataMapper is created lazily
 * and then shared by every call.
 */
using System;
using Sage.CRE300.AccountingCore.Entities;
using Sage.CRE300.AccountingCore.Interfaces;
using Sage.CRE300.AcctgInfrastructure.DataMappers;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;

namespace Sage.CRE300.AcctgInfrastructure.Repositories
{
    public class APVendorRepository : RepositoryBase<APVendor, string>, IAPVendorRepository
    {
        /// <summary>
        /// Stamped onto every vendor this repository returns, and returned by QualifiedName, which
        /// Initialize also uses.
        /// </summary>
        private const string QName = "Sage.CRE300.AcctgInfrastructure.Repositories.APVendorRepository";
        private const int RecordNum = 9;
        /// <summary>
        /// Null until the DataMapper property first runs; after that, the same mapper serves every
        /// GenericRecord this instance builds.
        /// </summary>
        private APVendorDataMapper _dataMapper;

        /// <summary>
        /// Replaces any earlier folder and file number, so later calls use the new ones; a fileNum
        /// of 0 turns the other members into no-ops.
        /// </summary>
        public void OpenSession(string dataFolder, int fileNum)
        {
            _dataFolder = new DataFolder(dataFolder, CursorMode.ReadOnly);
            _fileNum = fileNum;
        }

        public override APVendor Get(string key)
        {
            // With _fileNum 0, Get returns null whether or not the vendor exists, exactly as it
            // does for a missing key.
            if (_fileNum != 0)
            {
                // Only PrimaryKey is filled in the seed entity; a successful fetch fills the rest
                // through the mapper.
                var record = new GenericRecord<APVendor>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new APVendor { PrimaryKey = key } };
                // Get passes false as the second FetchEQ argument, while Remove, Update and Upsert
                // pass true for the fetch that comes before a write.
                if (record.FetchEQ(0, false))
                {
                    // Marks the fetched entity with this repository's name, as
                    // GetVendorFromABContact does too.
                    record.Data.RepositoryQualifiedName = QName;
                    return record.Data;
                }
            }
            return null;
        }

        public APVendor GetVendorFromABContact(string abCompanyGuid)
        {
            //ID 30 is the Index ABCompanyID for the APVendor File
            if (_fileNum != 0)
            {
                // The seed sets only ABCompanyID, because index 30 is searched on that field
                // instead of on the primary key.
                var record = new GenericRecord<APVendor>(_fileNum, _dataFolder, RecordNum, DataMapper)
                                 {
                                     Data = new APVendor { ABCompanyID = abCompanyGuid }
                                 };
                if (record.FetchEQ(30))
                {
                    record.Data.RepositoryQualifiedName = QName;
                    return record.Data;
                }
            }
            return null;
        }

        public override void Add(APVendor entity)
        {
            if (_fileNum != 0)
            {
                // The caller's entity itself becomes the record data, so the insert writes it and
                // the re-fetch below reads back into it.
                var record = new GenericRecord<APVendor>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = entity };
                record.Insert();
                // A failed re-read by primary key right after Insert is reported as a
                // DataException.
                if (!record.FetchEQ(0))
                {
                    throw new System.Data.DataException(string.Format(@"Data Conflict: APVendor could not be added."));
                }
            }
        }

        public override void Remove(string key)
        {
            if (_fileNum != 0)
            {
                // Removing a key that is not found does nothing and raises no error.
                var record = new GenericRecord<APVendor>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new APVendor { PrimaryKey = key } };
                if (record.FetchEQ(0, true))
                {
                    record.Delete();
                }
            }
        }

        public override void Update(APVendor entity)
        {
            if (_fileNum != 0)
            {
                var record = new GenericRecord<APVendor>(_fileNum, _dataFolder, RecordNum, DataMapper)
                                 {
                                     Data = new APVendor { PrimaryKey = entity.PrimaryKey }
                                 };
                // A false result means no record has this key, handled by the final else.
                if (record.FetchEQ(0, true))
                {
                    // Example: the caller loaded the vendor with stamp T1, and the stored copy now
                    // has T2; the stamps differ, so nothing is written and a conflict is raised.
                    if (record.Data.DateTimeStamp.Equals(entity.DateTimeStamp))
                    {
                        record.Data = entity;
                        // After the write, FetchEQ re-reads the record by primary key; its result
                        // is not checked.
                        record.Update();
                        record.FetchEQ(0);
                    }
                    else
                    {
                        // Called before throwing so the fetch made with true does not leave the
                        // record held.
                        record.UnlockAllRecords();
                        throw new DataConflictWithObjectException(string.Format(@"Data Conflict:  APVendor has changed."), record.Data);
                    }
                }
                else
                {
                    // The conflict carries null because there is no stored vendor to hand back.
                    throw new DataConflictWithObjectException(string.Format(@"Data Conflict:  APVendor has changed."), null);
                }
            }
        }

        /// <summary>
        /// Same stamp check as Update, but a missing key leads to Add instead of a conflict.
        /// </summary>
        public void Upsert(APVendor entity)
        {
            if (_fileNum != 0)
            {
                var record = new GenericRecord<APVendor>(_fileNum, _dataFolder, RecordNum, DataMapper)
                {
                    Data = new APVendor { PrimaryKey = entity.PrimaryKey }
                };
                if (record.FetchEQ(0, true))
                {
                    if (record.Data.DateTimeStamp.Equals(entity.DateTimeStamp))
                    {
                        record.Data = entity;
                        record.Update();
                        record.FetchEQ(0);
                    }
                    else
                    {
                        record.UnlockAllRecords();
                        throw new DataConflictWithObjectException(string.Format(@"Data Conflict:  APVendor has changed."), record.Data);
                    }
                }
                else
                {
                    // Add re-checks _fileNum, inserts, and throws a DataException if the re-read
                    // fails.
                    Add(entity);
                }
            }
        }

        /// <summary>
        /// Called with an entity from outside this repository; it marks it Modified and tags it
        /// with QualifiedName.
        /// </summary>
        public override void Initialize(APVendor entity)
        { 
            entity.RepositoryQualifiedName = QualifiedName;
            entity.EditedState = EditedState.Modified;
        }

        public override string QualifiedName
        {
            get { return QName; }
        }

        private APVendorDataMapper DataMapper
        {
            get
            {
                // Creates the mapper on first use and stores it in _dataMapper; later calls return
                // the stored instance.
                return _dataMapper ?? (_dataMapper = new APVendorDataMapper());
            }
        }
    }
}
