/*
 * Reads, lists, inserts, updates and deletes employee dependent records in one data file, and
 * reports the stored width of the DPNAME field. Each method opens a GenericRecord over the folder
 * and file number set by OpenSession, with record number 14 and a lazily created mapper. Each
 * method does nothing while the file number is 0. Listing by employee seeks with FetchGE and moves
 * forward with FetchNext. Update guards its write by comparing DateTimeStamp values.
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
    public class PREmpDependentsRepository : RepositoryBase<PREmpDependents, PREmpDependentsKey>,
                                        IPREmpDependentsRepository
    {
        #region Auto-Generated

        private const string QName =
            "Sage.CRE300.AcctgInfrastructure.Repositories.PREmpDependentsRepository";

        private const int RecordNum = 14;

        public void OpenSession(string dataFolder, int fileNum)
        {
            _dataFolder = new DataFolder(dataFolder, CursorMode.ForwardOnly);
            _fileNum = fileNum;
        }

        #endregion

        private DataMappers.PREmpDependentsDataMapper _dataMapper;

        /// <summary>
        /// This fetches a specific record from the database as a read-only object.
        /// This is not an actual database locked record.
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public override PREmpDependents Get(PREmpDependentsKey key)
        {
            if (_fileNum != 0)
            {
                var prEmpDependents =
                    new GenericRecord<PREmpDependents>(_fileNum, _dataFolder, RecordNum, DataMapper)
                        {Data = new PREmpDependents {PrimaryKey = key}};
                // On a miss, or with no session, Get returns null; a found entity is tagged with
                // QName before it is returned.
                if (prEmpDependents.FetchEQ(0))
                {
                    prEmpDependents.Data.RepositoryQualifiedName = QName;
                    return prEmpDependents.Data;
                }
            }
            return null;
        }

        public IEnumerable<PREmpDependents> GetEmployeeDependents(string employeeId)
        {
            var objects = new List<PREmpDependents>();
            if (_fileNum != 0)
            {
                var prEmpDependents =
                    new GenericRecord<PREmpDependents>(_fileNum, _dataFolder, RecordNum, DataMapper)
                        {Data = new PREmpDependents()};
                // Only EmployeeId is set before FetchGE, and the loop expects one employee's
                // records to sit together from that position. It stops at the first record with
                // another EmployeeId or when a fetch fails. For example, with records for "E1"
                // followed by "E2", asking for "E1" returns only the E1 records, and an employee
                // with no dependents yields an empty list.
                prEmpDependents.Data.EmployeeId = employeeId;
                bool success = prEmpDependents.FetchGE(0);
                while (success && prEmpDependents.Data.EmployeeId == employeeId)
                {
                    objects.Add(prEmpDependents.Data);
                    // A new entity for each step keeps every listed object separate from the one
                    // the next read fills.
                    prEmpDependents.Data = new PREmpDependents();
                    success = prEmpDependents.FetchNext(0);
                }
            }

            return objects;
        }

        public bool Create(PREmpDependents entity)
        {
            if (_fileNum != 0)
            {
                var prEmpDependents =
                    new GenericRecord<PREmpDependents>(_fileNum, _dataFolder, RecordNum, DataMapper)
                        {Data = entity};
                // Success is judged by reading the key back after Insert, not by Insert itself.
                prEmpDependents.Insert();
                if (prEmpDependents.FetchEQ(0))
                {
                    return true;
                }
            }
            return false;
        }

        public bool Delete(PREmpDependentsKey key)
        {
            if (_fileNum != 0)
            {
                var prEmpDependents =
                    new GenericRecord<PREmpDependents>(_fileNum, _dataFolder, RecordNum, DataMapper)
                        {Data = new PREmpDependents {PrimaryKey = key}};
                // With an open session, Delete returns true even when no record has the key.
                if (prEmpDependents.FetchEQ(0, true))
                {
                    prEmpDependents.Delete();
                }
                return true;
            }
            return false;
        }

        public bool Update(PREmpDependents entity)
        {
            if (_fileNum != 0)
            {
                var prEmpDependents =
                    new GenericRecord<PREmpDependents>(_fileNum, _dataFolder, RecordNum, DataMapper)
                        {Data = new PREmpDependents {PrimaryKey = entity.PrimaryKey}};
                if (prEmpDependents.FetchEQ(0, true))
                {
                    // Differing stamps mean another write reached the record after the caller read
                    // it. In that case nothing is written, UnlockAllRecords releases what the
                    // flagged fetch held, and false is returned.
                    if (prEmpDependents.Data.DateTimeStamp.Equals(entity.DateTimeStamp))
                    {
                        prEmpDependents.Data = entity;
                        prEmpDependents.Update();
                        // The result of this reload after the write is not checked.
                        prEmpDependents.FetchEQ(0, false);
                        return true;
                    }
                    prEmpDependents.UnlockAllRecords();
                }
            }
            return false;
        }

        /// <summary>
        /// This is called when an entity is created to perform the create
        /// initialization of this class.
        /// </summary>
        /// <param name="entity"></param>
        public override void Initialize(PREmpDependents entity)
        {
            throw new NotSupportedException();
        }

        public override string QualifiedName
        {
            get { return QName; }
        }

        private DataMappers.PREmpDependentsDataMapper DataMapper
        {
            get { return _dataMapper ?? (_dataMapper = new DataMappers.PREmpDependentsDataMapper()); }
        }

        public ushort GetNameLength()
        {
            // The length starts at 0 and stays 0 when there is no session, or when the DPNAME
            // lookup throws, because the catch discards every exception.
            ushort length = 0;
            if (_fileNum != 0)
            {
                try
                {
                    var prEmpDependents = new GenericRecord<PREmpDependents>(_fileNum, _dataFolder, RecordNum, DataMapper);
                    int fieldNum = prEmpDependents.Dictionary.GetFieldNum("DPNAME");
                    // Takes the field's length from the file's dictionary and narrows it to
                    // ushort.
                    length = (ushort)prEmpDependents.Dictionary.GetFieldDef(fieldNum).FieldLength;
                }
                catch (Exception)
                {
                }
            }
            return length;
        }

    }
}
