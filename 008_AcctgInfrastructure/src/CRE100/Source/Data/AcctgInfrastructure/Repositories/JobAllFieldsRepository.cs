/*
 * Stores and loads JobAllFields rows keyed by the Job string, through GenericRecord on record
 * number 1 with key 0 and a data mapper created on first use. OpenSession supplies the data folder
 * and file number. While the file number is 0, every call does nothing and Get returns null.
 * Update reads the stored row with the lock flag and writes only when its DateTimeStamp matches
 * the caller's; otherwise it throws a conflict.
 */
using Sage.CRE300.AccountingCore.Entities;
using Sage.CRE300.AccountingCore.Interfaces;
using Sage.CRE300.AcctgInfrastructure.DataMappers;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;
using System;
using System.Data;

namespace Sage.CRE300.AcctgInfrastructure.Repositories
{
    public class JobAllFieldsRepository : RepositoryBase<JobAllFields, string>, IJobAllFieldsRepository
    {
        readonly string _qualifiedName = "Sage.CRE300.AcctgInfrastructure.Repositories.JobAllFieldsRepository";

        private JobAllFieldsDataMapper _dataMapper;

        public void OpenSession(string dataFolder, int fileNum)
        {
            _dataFolder = new DataFolder(dataFolder);
            _fileNum = fileNum;
        }



        public override void Add(JobAllFields entity)
        {

            // An entity with a null or empty Job is skipped: nothing is inserted and no exception
            // is raised.
            if (_fileNum != 0 && !string.IsNullOrEmpty(entity.Job))
            {
                GenericRecord<JobAllFields> gr = new GenericRecord<JobAllFields>(_fileNum, _dataFolder, 1, DataMapper);

                gr.Data = entity;

                gr.Insert();

                // Confirms the insert by reading the row back by Job on key 0.
                if (!gr.FetchEQ(0))
                    throw new DataException(string.Format("Data Conflict: Job could not be added."));

            }
        }

        public override JobAllFields Get(string key)
        {
            if (_fileNum != 0)
            {
                GenericRecord<JobAllFields> gr = new GenericRecord<JobAllFields>(_fileNum, _dataFolder, 1, DataMapper);

                gr.Data = new JobAllFields();

                // Job is the value FetchEQ(0) searches on. A hit fills Data with the stored row,
                // which is tagged with _qualifiedName.
                gr.Data.Job = key;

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

                GenericRecord<JobAllFields> gr = new GenericRecord<JobAllFields>(_fileNum, _dataFolder, 1, DataMapper);

                gr.Data = new JobAllFields();
                gr.Data.Job = key;

                // Deletes only when the fetch finds the Job; an unknown Job is ignored without
                // error.
                if (gr.FetchEQ(0, true))
                    gr.Delete();
            }
        }

        public override void Update(JobAllFields entity)
        {
            if (_fileNum != 0)
            {
                GenericRecord<JobAllFields> gr = new GenericRecord<JobAllFields>(_fileNum, _dataFolder, 1, DataMapper);

                gr.Data = new JobAllFields();

                gr.Data.Job = entity.Job;

                if (gr.FetchEQ(0, true))
                {
                    // The caller's stamp must still match the stored one. On a mismatch, the
                    // stored row is passed inside the exception.
                    if (gr.Data.DateTimeStamp.Equals(entity.DateTimeStamp))
                    {
                        gr.Data = entity;
                        gr.Update();
                        gr.FetchEQ(0);
                    }
                    else
                    {
                        // Releases the records held by the fetch above before throwing.
                        gr.UnlockAllRecords();
                        throw new DataConflictWithObjectException(string.Format(@"Data Conflict:  Job has changed."), gr.Data);
                    }
                }
                else
                    throw new DataConflictWithObjectException(string.Format(@"Data Conflict:  Job has changed."), null);
            }
        }

        /// <summary>
        /// Does nothing, so Job stays whatever the caller set, and Add skips the entity if Job is
        /// still empty.
        /// </summary>
        public override void Initialize(JobAllFields entity)
        {
        }


        public override string QualifiedName
        {
            get { return _qualifiedName; }
        }

        private JobAllFieldsDataMapper DataMapper
        {
            get
            {
                // Built once per repository instance, on first use.
                if (_dataMapper == null)
                    _dataMapper = new JobAllFieldsDataMapper();
                return _dataMapper;
            }
        }
    }
}
