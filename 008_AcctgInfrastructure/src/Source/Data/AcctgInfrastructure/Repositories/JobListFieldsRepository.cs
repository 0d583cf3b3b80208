/*
 * Reads and writes job list records in a numbered data file within a data folder, using
 * GenericRecord objects that look records up by the Job value on key 0. OpenSession must be called
 * first to set the folder and file number. While the file number is zero, writes do nothing, Get
 * returns null and the listings yield nothing. Each operation builds its own GenericRecord but
 * shares one lazily created data mapper. Update rejects a change when the stored timestamp differs
 * from the entity's, and the listings treat status 3 as closed.
 */
using Sage.CRE300.AccountingCore.Entities;
using Sage.CRE300.AccountingCore.Interfaces;
using Sage.CRE300.AcctgInfrastructure.DataMappers;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;

namespace Sage.CRE300.AcctgInfrastructure.Repositories
{
    public class JobListFieldsRepository : RepositoryBase<JobListFields, string>, IJobListFieldsRepository
    {
        readonly string _qualifiedName = "Sage.CRE300.AcctgInfrastructure.Repositories.JobListFieldsRepository";

        private JobListFieldsDataMapper _dataMapper;

        public void OpenSession(string dataFolder, int fileNum)
        {
            _dataFolder = new DataFolder(dataFolder);
            _fileNum = fileNum;
        }

        public override void Add(JobListFields entity)
        {

            // An entity with an empty Job is skipped silently. After inserting, the record is read
            // back by key, and a failed read throws DataException.
            if (_fileNum != 0 && !string.IsNullOrEmpty(entity.Job))
            {
                GenericRecord<JobListFields> gr = new GenericRecord<JobListFields>(_fileNum, _dataFolder, 1, DataMapper);

                gr.Data = entity;

                gr.Insert();

                if (!gr.FetchEQ(0))
                    throw new DataException(string.Format("Data Conflict: Job could not be added."));

            }
        }

        public override JobListFields Get(string key)
        {
            if (_fileNum != 0)
            {
                GenericRecord<JobListFields> gr = new GenericRecord<JobListFields>(_fileNum, _dataFolder, 1, DataMapper);

                gr.Data = new JobListFields();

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

                GenericRecord<JobListFields> gr = new GenericRecord<JobListFields>(_fileNum, _dataFolder, 1, DataMapper);

                gr.Data = new JobListFields();
                gr.Data.Job = key;

                // The fetch with true is the form used before Delete and Update, and Update
                // releases records with UnlockAllRecords when it rejects a change.
                if (gr.FetchEQ(0, true))
                    gr.Delete();
            }
        }

        public override void Update(JobListFields entity)
        {
            if (_fileNum != 0)
            {
                GenericRecord<JobListFields> gr = new GenericRecord<JobListFields>(_fileNum, _dataFolder, 1, DataMapper);

                gr.Data = new JobListFields();

                gr.Data.Job = entity.Job;

                if (gr.FetchEQ(0, true))
                {
                    // If another save has changed the stored timestamp since the entity was read,
                    // the stamps differ and the exception carries the stored record.
                    if (gr.Data.DateTimeStamp.Equals(entity.DateTimeStamp))
                    {
                        gr.Data = entity;
                        gr.Update();
                        // Re-reads the record by key after the update.
                        gr.FetchEQ(0);
                    }
                    else
                    {
                        gr.UnlockAllRecords();
                        throw new DataConflictWithObjectException(string.Format(@"Data Conflict:  Job has changed."), gr.Data);
                    }
                }
                else
                    throw new DataConflictWithObjectException(string.Format(@"Data Conflict:  Job has changed."), null);
            }
        }

        public override void Initialize(JobListFields entity)
        {
        }


        public IEnumerable<JobListFields> GetAllOpenJobs()
        {
            if (_fileNum != 0)
            {
                GenericRecord<JobListFields> gr = new GenericRecord<JobListFields>(_fileNum, _dataFolder, 1, DataMapper) { Data = new JobListFields() };
                bool nav = gr.FetchFirst(0);
                while (nav)
                {
                    var data = gr.Data;
                    // Status 3 counts as closed; every other value counts as open.
                    bool open = data.Status != 3;
                    if (open)
                        gr.Data = new JobListFields();
                    nav = gr.FetchNext(0);
                    if (open)
                    {
                        Trace.WriteLine(string.Format("******* Loaded {0} ********", data.Job));
                        yield return data;
                    }
                }
            }
        }

        public IEnumerable<JobListFields> GetAllOpenJobsGTJob(string job, int take)
        {
            return _GetJobsGTJob(job, take, true, false);
        }

        public IEnumerable<JobListFields> GetAllClosedJobsGTJob(string job, int take)
        {
            return _GetJobsGTJob(job, take, false, true);
        }

        public IEnumerable<JobListFields> GetAllJobsGTJob(string job, int take)
        {
            return _GetJobsGTJob(job, take, false, false);
        }

        private IEnumerable<JobListFields> _GetJobsGTJob(string job, int take, bool openJobsOnly, bool closedJobsOnly)
        {
            if (_fileNum != 0)
            {
                GenericRecord<JobListFields> gr = new GenericRecord<JobListFields>(_fileNum, _dataFolder, 1, DataMapper) { Data = new JobListFields() { Job = job } };
                // FetchGT starts after the given job, so that job itself is left out; passing the
                // last job of one page gives the next page.
                bool nav = gr.FetchGT(0);
                int count = 0;
                // Only included records count toward take, so a take of zero or less yields
                // nothing.
                while (nav && count < take)
                {
                    var data = gr.Data;
                    // && binds before ||, so a record is included when it is open and open jobs
                    // are wanted, when it is closed and closed jobs are wanted, or when neither
                    // flag is set. For example, with openJobsOnly true, status 3 is skipped.
                    bool include = (openJobsOnly && data.Status != 3) || (closedJobsOnly && data.Status == 3 || !openJobsOnly && !closedJobsOnly);
                    if (include)
                        gr.Data = new JobListFields();
                    nav = gr.FetchNext(0);

                    if (include)
                    {
                        count++;
                        yield return data;
                    }

                }
            }
        }

        public override string QualifiedName
        {
            get { return _qualifiedName; }
        }

        /// <summary>
        /// The mapper is created on first use and reused for every later record.
        /// </summary>
        private JobListFieldsDataMapper DataMapper
        {
            get
            {
                if (_dataMapper == null)
                    _dataMapper = new JobListFieldsDataMapper();
                return _dataMapper;
            }
        }
    }
}
