/*
 * Reads, inserts, deletes and updates JCStandaryCategory rows through GenericRecord, using key 0
 * on record number 17 and a data mapper built on first use. OpenSession must run first to set the
 * data folder and file number. While the file number is 0, every method does nothing and Get
 * returns null. Update writes only when the stored DateTimeStamp equals the caller's copy;
 * otherwise it releases the fetched records and throws a conflict that carries the stored row.
 */
using Sage.CRE300.AccountingCore.Entities;
using Sage.CRE300.AccountingCore.Interfaces;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;
using Sage.CRE300.AcctgInfrastructure.DataMappers;
using System;
using System.Data;

namespace Sage.CRE300.AcctgInfrastructure.Repositories
{
    public class JCStandaryCategoryRepository : RepositoryBase<JCStandaryCategory, string>, IJCStandaryCategoryRepository
    {
        static private string QName = "Sage.CRE300.AcctgInfrastructure.Repositories.JCStandaryCategoryRepository";
        /// <summary>
        /// Record number passed to every GenericRecord this repository builds.
        /// </summary>
        const int RecordNum = 17;

        private JCStandaryCategoryDataMapper _dataMapper;

        /// <summary>
        /// Call this before any other method: each operation below is guarded on _fileNum being
        /// nonzero.
        /// </summary>
        public void OpenSession(string dataFolder, int fileNum)
        {
            _dataFolder = new DataFolder(dataFolder);
            _fileNum = fileNum;
        }

        public override AccountingCore.Entities.JCStandaryCategory Get(string key)
        {
            if (_fileNum != 0)
            {
                // Only PrimaryKey is filled in, and FetchEQ on key 0 searches by it. On a match,
                // Data holds the stored row, which is tagged with QName before it is returned.
                GenericRecord<JCStandaryCategory> gr = new GenericRecord<JCStandaryCategory>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new JCStandaryCategory() { PrimaryKey = key } };
                if (gr.FetchEQ(0))
                {
                    gr.Data.RepositoryQualifiedName = QName;
                    return gr.Data;
                }
            }
            return null;
        }

        public override void Add(AccountingCore.Entities.JCStandaryCategory entity)
        {
            if (_fileNum != 0)
            {
                GenericRecord<JCStandaryCategory> gr = new GenericRecord<JCStandaryCategory>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = entity };
                gr.Insert();
                // Reading the row back by key 0 confirms the insert; a miss is raised as a
                // DataException rather than passing silently.
                if (!gr.FetchEQ(0))
                    throw new DataException(string.Format("Data Conflict: JCStandaryCategory could not be added."));
            }
        }

        public override void Remove(string key)
        {
            if (_fileNum != 0)
            {
                GenericRecord<JCStandaryCategory> gr = new GenericRecord<JCStandaryCategory>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new JCStandaryCategory() { PrimaryKey = key } };
                // A key that is not found is ignored, so removing an absent category raises no
                // error.
                if (gr.FetchEQ(0, true))
                    gr.Delete();
            }
        }

        public override void Update(AccountingCore.Entities.JCStandaryCategory entity)
        {
            if (_fileNum != 0)
            {
                GenericRecord<JCStandaryCategory> gr = new GenericRecord<JCStandaryCategory>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new JCStandaryCategory() { PrimaryKey = entity.PrimaryKey } };
                // This fetch passes true and is released by UnlockAllRecords on the mismatch path.
                // If the key is not found, the else branch throws a conflict with a null object
                // because no current copy exists.
                if (gr.FetchEQ(0, true))
                {
                    // The stamps must be equal for the write to proceed. If the row was saved
                    // again after the caller read it, the stamps differ and the update is refused.
                    if (gr.Data.DateTimeStamp.Equals(entity.DateTimeStamp))
                    {
                        gr.Data = entity;
                        gr.Update();
                        gr.FetchEQ(0);
                    }
                    else
                    {
                        gr.UnlockAllRecords();
                        throw new DataConflictWithObjectException(string.Format(@"Data Conflict:  JCStandaryCategory has changed."), gr.Data);
                    }
                }
                else
                    throw new DataConflictWithObjectException(string.Format(@"Data Conflict:  JCStandaryCategory has changed."), null);
            }
        }

        public override string QualifiedName
        {
            get { return QName; }
        }


        private JCStandaryCategoryDataMapper DataMapper
        {
            get
            {
                // Created once and then reused for every record this instance opens.
                if (_dataMapper == null)
                {
                    _dataMapper = new JCStandaryCategoryDataMapper();
                }
                return _dataMapper;
            }
        }

    }

}
