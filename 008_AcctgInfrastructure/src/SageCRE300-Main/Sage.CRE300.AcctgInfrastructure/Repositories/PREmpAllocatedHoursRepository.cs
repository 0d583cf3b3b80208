/*
 * Reads, lists, inserts, updates and deletes allocated-hours records in one data file. Each method
 * opens a GenericRecord over the folder and file number that OpenSession stored, with record
 * number 13 and a lazily built mapper. OpenSession must be called first; while the file number is
 * 0, every method returns null, an empty list or false. Only Get tags its result with QName.
 * Update compares DateTimeStamp values so that a record changed since the caller read it is not
 * overwritten.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sage.CRE300.AccountingCore.Entities;
using Sage.CRE300.AccountingCore.Interfaces;
using Sage.Data.CRE.Transactional;
using DataMappers = Sage.CRE300.AcctgInfrastructure.DataMappers;

namespace Sage.CRE300.AcctgInfrastructure.Repositories
{
    public class PREmpAllocatedHoursRepository : RepositoryBase<PREmpAllocatedHours, PREmpAllocatedHoursKey>,
                                        IPREmpAllocatedHoursRepository
    {
        #region Auto-Generated

        private const string QName =
            "Sage.CRE300.AcctgInfrastructure.Repositories.PREmpAllocatedHoursRepository";

        private const int RecordNum = 13;

        public void OpenSession(string dataFolder, int fileNum)
        {
            _dataFolder = new DataFolder(dataFolder, CursorMode.ForwardOnly);
            _fileNum = fileNum;
        }

        #endregion

        private DataMappers.PREmpAllocatedHoursDataMapper _dataMapper;

        /// <summary>
        /// This fetches a specific record from the database as a read-only object.
        /// This is not an actual database locked record.
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public override PREmpAllocatedHours Get(PREmpAllocatedHoursKey key)
        {
            // Get calls FetchEQ(0) without the true flag that Delete and Update pass, so it does
            // not hold the record; on a miss it returns null.
            if (_fileNum != 0)
            {
                var prEmpAllocatedHours =
                    new GenericRecord<PREmpAllocatedHours>(_fileNum, _dataFolder, RecordNum, DataMapper)
                        {Data = new PREmpAllocatedHours {PrimaryKey = key}};
                if (prEmpAllocatedHours.FetchEQ(0))
                {
                    prEmpAllocatedHours.Data.RepositoryQualifiedName = QName;
                    return prEmpAllocatedHours.Data;
                }
            }
            return null;
        }

        public IEnumerable<PREmpAllocatedHours> GetAllAllocatedHours()
        {

            var objects = new List<PREmpAllocatedHours>();
            if (_fileNum != 0)
            {
                var prEmpAllocatedHours =
                    new GenericRecord<PREmpAllocatedHours>(_fileNum, _dataFolder, RecordNum, DataMapper)
                        {Data = new PREmpAllocatedHours()};
                // Walks the file from FetchFirst through FetchNext until a fetch fails, collecting
                // every record; an empty file yields an empty list.
                bool success = prEmpAllocatedHours.FetchFirst(0);
                while (success)
                {
                    objects.Add(prEmpAllocatedHours.Data);
                    // A fresh entity is assigned before the next fetch, so the object already in
                    // the list is not the one the next read fills.
                    prEmpAllocatedHours.Data = new PREmpAllocatedHours();
                    success = prEmpAllocatedHours.FetchNext(0);
                }
            }

            return objects;
        }

        public IEnumerable<PREmpAllocatedHours> GetAllocatedHours(string employee, int year)
        {

            var objects = new List<PREmpAllocatedHours>();
            if (_fileNum != 0)
            {
                // Only Employee and PayrollYear are set on the search entity. The year is cast to
                // ushort, so under default unchecked arithmetic a value below 0 or above 65535
                // wraps before the lookup.
                var prEmpAllocatedHours = new GenericRecord<PREmpAllocatedHours>(_fileNum, _dataFolder, RecordNum, DataMapper)
                    {
                        Data = new PREmpAllocatedHours()
                            
                            {Employee = employee, PayrollYear = (ushort) year}
                    };
                // A single FetchEQ is made with no FetchNext, so the returned list holds zero or
                // one record.
                bool success = prEmpAllocatedHours.FetchEQ(0);
                if (success)
                {
                    objects.Add(prEmpAllocatedHours.Data);                   
                    prEmpAllocatedHours.Data = new PREmpAllocatedHours();
                }
            }

            return objects;
            
        }

        public bool Create(PREmpAllocatedHours entity)
        {
            if (_fileNum != 0)
            {
                var prEmpAllocatedHours =
                    new GenericRecord<PREmpAllocatedHours>(_fileNum, _dataFolder, RecordNum, DataMapper)
                        {Data = entity};
                // Insert's result is not used; instead FetchEQ(0) reads the same key back, so true
                // means a record with the entity's key exists after the insert.
                prEmpAllocatedHours.Insert();
                if (prEmpAllocatedHours.FetchEQ(0))
                {
                    return true;
                }
            }
            return false;
        }

        public bool Delete(PREmpAllocatedHoursKey key)
        {
            if (_fileNum != 0)
            {
                var prEmpAllocatedHours =
                    new GenericRecord<PREmpAllocatedHours>(_fileNum, _dataFolder, RecordNum, DataMapper)
                        {Data = new PREmpAllocatedHours {PrimaryKey = key}};
                // The record is deleted only if the keyed fetch finds it, but true is returned
                // whenever a session is open, so a missing key also reports true.
                if (prEmpAllocatedHours.FetchEQ(0, true))
                {
                    prEmpAllocatedHours.Delete();
                }
                return true;
            }
            return false;
        }

        public bool Update(PREmpAllocatedHours entity)
        {
            if (_fileNum != 0)
            {
                var prEmpAllocatedHours =
                    new GenericRecord<PREmpAllocatedHours>(_fileNum, _dataFolder, RecordNum, DataMapper)
                        {Data = new PREmpAllocatedHours {PrimaryKey = entity.PrimaryKey}};
                if (prEmpAllocatedHours.FetchEQ(0, true))
                {
                    // Matching stamps mean the stored record is unchanged since the caller read
                    // it; the caller's entity then replaces the fetched data and is written. On a
                    // mismatch, UnlockAllRecords releases what the flagged fetch held, and false
                    // is returned.
                    if (prEmpAllocatedHours.Data.DateTimeStamp.Equals(entity.DateTimeStamp))
                    {
                        prEmpAllocatedHours.Data = entity;
                        prEmpAllocatedHours.Update();
                        // Reads the record again after the write with the false flag; its result
                        // does not affect the true return.
                        prEmpAllocatedHours.FetchEQ(0, false);
                        return true;
                    }
                    prEmpAllocatedHours.UnlockAllRecords();
                }
            }
            return false;
        }

        /// <summary>
        /// This is called when an entity is created to perform the create
        /// initialization of this class.
        /// </summary>
        /// <param name="entity"></param>
        public override void Initialize(PREmpAllocatedHours entity)
        {
            // Always throws NotSupportedException, so entities of this type are not initialized
            // through the repository.
            throw new NotSupportedException();
        }

        public override string QualifiedName
        {
            get { return QName; }
        }

        private DataMappers.PREmpAllocatedHoursDataMapper DataMapper
        {
            get { return _dataMapper ?? (_dataMapper = new DataMappers.PREmpAllocatedHoursDataMapper()); }
        }
    }
}
