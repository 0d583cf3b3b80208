/*
 * Reads, adds, deletes and updates accounts-receivable activity records, keyed by ARActivityKey,
 * in one data file. OpenSession must first supply a nonzero file number; until then Get returns
 * null and the other methods do nothing. Each method builds a new GenericRecord on the shared
 * folder and file number, using the lazily created mapper. Update writes only when the stored
 * DateTimeStamp equals the caller's, and otherwise throws DataConflictWithObjectException.
 */
using System;
using Sage.CRE300.AccountingCore.Entities;
using Sage.CRE300.AccountingCore.Interfaces;
using Sage.CRE300.AcctgInfrastructure.DataMappers;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;

namespace Sage.CRE300.AcctgInfrastructure.Repositories
{
    public class ARActivityRepository : RepositoryBase<ARActivity, ARActivityKey>, IARActivityRepository
    {
        private const string _qualifiedName = "Sage.CRE300.AcctgInfrastructure.Repositories.ARActivityRepository";
        /// <summary>
        /// Passed as the third GenericRecord argument by every method here.
        /// </summary>
        private const int _recordNum = 2;
        private ARActivityDataMapper _dataMapper;

        /// <summary>
        /// The file number set here gates all other methods; 0 leaves them inert.
        /// </summary>
        public void OpenSession(string dataFolder, int fileNum)
        {
            _dataFolder = new DataFolder(dataFolder, CursorMode.ReadOnly);
            _fileNum = fileNum;
        }

        public override ARActivity Get(ARActivityKey key)
        {
            if (_fileNum != 0)
            {
                // The blank activity is created first and keyed on the next line, before the
                // index-0 fetch reads the key from it.
                var record = new GenericRecord<ARActivity>(_fileNum, _dataFolder, _recordNum, DataMapper)
                                 {
                                     Data =
                                         new ARActivity()
                                 };
                record.Data.PrimaryKey = key;
                // Get uses the one-argument FetchEQ, unlike Remove and Update, which pass true.
                if (record.FetchEQ(0))
                {
                    record.Data.RepositoryQualifiedName = _qualifiedName;
                    return record.Data;
                }
            }
            return null;
        }

        public override void Add(ARActivity entity)
        {
            if (_fileNum != 0)
            {
                var record = new GenericRecord<ARActivity>(_fileNum, _dataFolder, _recordNum, DataMapper) { Data = entity };
                // Insert writes the caller's entity; the following FetchEQ(0) confirms that it can
                // be read back by key.
                record.Insert();

                if (!record.FetchEQ(0))
                {
                    throw new System.Data.DataException(string.Format(@"Data Conflict: ARActivity could not be added."));
                }
            }
        }

        public override void Remove(ARActivityKey key)
        {
            if (_fileNum != 0)
            {
                var record = new GenericRecord<ARActivity>(_fileNum, _dataFolder, _recordNum, DataMapper)
                                 {
                                     Data =
                                         new ARActivity()
                                 };
                record.Data.PrimaryKey = key;
                // Nothing happens when the key is absent, so a repeated Remove is silent.
                if (record.FetchEQ(0, true))
                {
                    record.Delete();
                }
            }
        }

        public override void Update(ARActivity entity)
        {
            if (_fileNum != 0)
            {
                var record = new GenericRecord<ARActivity>(_fileNum, _dataFolder, _recordNum, DataMapper)
                                 {
                                     Data =
                                         new ARActivity()
                                 };
                record.Data.PrimaryKey = entity.PrimaryKey;
                if (record.FetchEQ(0, true))
                {
                    // Equal stamps mean the record is unchanged since the caller read it; only
                    // then is the caller's entity written over it.
                    if (record.Data.DateTimeStamp.Equals(entity.DateTimeStamp))
                    {
                        record.Data = entity;
                        record.Update();
                        // Re-reads the updated record by key; the return value is ignored.
                        record.FetchEQ(0);
                    }
                    else
                    {
                        // Releases record locks before the conflict leaves the method, and the
                        // exception carries the stored activity.
                        record.UnlockAllRecords();
                        throw new DataConflictWithObjectException(string.Format(@"Data Conflict:  ARActivity has changed."), record.Data);
                    }
                }
                else
                {
                    // The key no longer exists, so the conflict reports a null object.
                    throw new DataConflictWithObjectException(string.Format(@"Data Conflict:  ARActivity has changed."), null);
                }
            }
        }

        public override string QualifiedName
        {
            get { return _qualifiedName; }
        }

        private ARActivityDataMapper DataMapper
        {
            get
            {
                // First access creates the mapper; every later access returns the same one.
                if (_dataMapper == null)
                {
                    _dataMapper = new ARActivityDataMapper();
                }
                return _dataMapper;
            }
        }
    }
}
