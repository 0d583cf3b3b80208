/*
 * Reads and maintains accounts-receivable contact records, keyed by a string, and can list every
 * contact in the file. OpenSession sets the folder and file number that each method checks and
 * passes to a new GenericRecord, along with one lazily created mapper. Get, Remove and Update seek
 * index 0 by primary key, while GetAllARContacts walks index 0 from first to last. Update refuses
 * to write when the caller's DateTimeStamp differs from the stored one.
 */
using System.Collections.Generic;
using Sage.CRE300.AccountingCore.Entities;
using Sage.CRE300.AccountingCore.Interfaces;
using Sage.CRE300.AcctgInfrastructure.DataMappers;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;

namespace Sage.CRE300.AcctgInfrastructure.Repositories
{
    public class ARContactRepository : RepositoryBase<ARContact, string>, IARContactRepository
    {
        private const string _qualifiedName = "Sage.CRE300.AcctgInfrastructure.Repositories.ARContactRepository";
        /// <summary>
        /// Every GenericRecord in this class is built with this value as its third argument.
        /// </summary>
        private const int _recordNum = 1;
        private ARContactDataMapper _dataMapper;

        public void OpenSession(string dataFolder, int fileNum)
        {
            _dataFolder = new DataFolder(dataFolder, CursorMode.ReadOnly);
            _fileNum = fileNum;
        }

        public override ARContact Get(string key)
        {
            if (_fileNum != 0)
            {
                // Keyed on the next line, then fetched on index 0; a missing key or a _fileNum of
                // 0 gives null.
                var record = new GenericRecord<ARContact>(_fileNum, _dataFolder, _recordNum, DataMapper) { Data = new ARContact() };
                record.Data.PrimaryKey = key;
                if (record.FetchEQ(0))
                {
                    record.Data.RepositoryQualifiedName = _qualifiedName;
                    return record.Data;
                }
            }
            return null;
        }

        public override void Add(ARContact entity)
        {
            if (_fileNum != 0)
            {
                var record = new GenericRecord<ARContact>(_fileNum, _dataFolder, _recordNum, DataMapper) { Data = entity };
                record.Insert();
                // A failed read-back right after Insert throws a DataException instead of
                // returning normally.
                if (!record.FetchEQ(0))
                {
                    throw new System.Data.DataException(string.Format(@"Data Conflict: ARContact could not be added."));
                }
            }
        }

        public override void Remove(string key)
        {
            if (_fileNum != 0)
            {
                var record = new GenericRecord<ARContact>(_fileNum, _dataFolder, _recordNum, DataMapper) { Data = new ARContact() };
                record.Data.PrimaryKey = key;
                // Delete runs only when the key is found; otherwise nothing changes.
                if (record.FetchEQ(0, true))
                {
                    record.Delete();
                }
            }
        }

        public override void Update(ARContact entity)
        {
            if (_fileNum != 0)
            {
                var record = new GenericRecord<ARContact>(_fileNum, _dataFolder, _recordNum, DataMapper) { Data = new ARContact() };
                record.Data.PrimaryKey = entity.PrimaryKey;
                if (record.FetchEQ(0, true))
                {
                    // Equal stamps allow the caller's entity to replace the stored one; after the
                    // write, FetchEQ(0) re-reads it by key and its result is ignored.
                    if (record.Data.DateTimeStamp.Equals(entity.DateTimeStamp))
                    {
                        record.Data = entity;
                        record.Update();
                        record.FetchEQ(0);
                    }
                    else
                    {
                        record.UnlockAllRecords();
                        // The unlock runs before the throw, and the exception carries the stored
                        // contact.
                        throw new DataConflictWithObjectException(string.Format(@"Data Conflict:  ARContact has changed."), record.Data);
                    }
                }
                else
                {
                    // No stored contact matches, so the conflict is raised with null.
                    throw new DataConflictWithObjectException(string.Format(@"Data Conflict:  ARContact has changed."), null);
                }
            }
        }

        public override string QualifiedName
        {
            get { return _qualifiedName; }
        }

        private ARContactDataMapper DataMapper
        {
            get
            {
                // The mapper is built once, here, and reused by every later GenericRecord.
                if (_dataMapper == null)
                {
                    _dataMapper = new ARContactDataMapper();
                }
                return _dataMapper;
            }
        }

        /// <summary>
        /// An empty file or a _fileNum of 0 gives an empty list, never null.
        /// </summary>
        public IEnumerable<ARContact> GetAllARContacts()
        {
            var contacts = new List<ARContact>();

            if (_fileNum != 0)
            {
                var contact = new GenericRecord<ARContact>(_fileNum, _dataFolder, _recordNum, DataMapper)
                {
                        Data = new ARContact()
                    };

                // FetchFirst(0) starts at the beginning of index 0, and the loop ends when
                // FetchNext(0) returns false.
                for (var isValid = contact.FetchFirst(0); isValid; isValid = contact.FetchNext(0))
                {
                    // Each listed contact is tagged like the one returned by Get.
                    contact.Data.RepositoryQualifiedName = _qualifiedName;
                    contacts.Add(contact.Data);
                    // Swapping in a new ARContact keeps the contact already in the list from being
                    // overwritten by the next fetch.
                    contact.Data = new ARContact();
                }
            }
            return contacts;
        }
    }
}
