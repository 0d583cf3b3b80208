/*
 * Reads, inserts, deletes and updates customer address rows in a record file, finding them by
 * primary key or by address-book company ID. In this class only OpenSession sets the data folder
 * and file number that every other call uses, and while that file number is zero each lookup
 * returns null and each write does nothing. Each call builds its own GenericRecord around the
 * shared, lazily created data mapper. Update writes only when the stored row's timestamp still
 * matches the entity's. Initialize fills a new entity's defaults from configured code lists.
 */
#region

using System;
using System.Data;
using Sage.CRE300.AcctgInfrastructure.DataMappers;
using Sage.CRE300.AccountingCore.Entities;
using Sage.CRE300.AccountingCore.Interfaces;
using Sage.CRE300.Accounting;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;

#endregion

namespace Sage.CRE300.AcctgInfrastructure.Repositories
{
    /// <summary>
    ///   ARCustomerAddress repository
    /// </summary>
    public class ARCustomerAddressRepository : RepositoryBase<ARCustomerAddress, string>, IARCustomerAddressRepository
    {
        /// <summary>
        /// Stamped onto every entity that Get and GetCustomerFromABContact return, and also
        /// returned by QualifiedName.
        /// </summary>
        private const string QName = "Sage.CRE300.AcctgInfrastructure.Repositories.ARCustomerAddressRepository";
        /// <summary>
        /// Record-type number handed to every GenericRecord this class builds.
        /// </summary>
        private const int RecordNum = (int)ARCustomerAddressRecords.NARCustomerAddress;

        /// <summary>
        /// Backing field for DataMapper, left null until first use.
        /// </summary>
        private ARCustomerAddressDataMapper _dataMapper;

        public void OpenSession(string dataFolder, int fileNum)
        {
            _dataFolder = new DataFolder(dataFolder, CursorMode.FKCounted);
            _fileNum = fileNum;
        }

        /// <summary>
        ///   Gets the specified key.
        /// </summary>
        /// <param name = "key">The primary key.</param>
        /// <returns>an instance of an ARCustomerAddress entity</returns>
        public override ARCustomerAddress Get(string key)
        {
            // A zero file number means no file to read, so the lookup reports "not found" instead
            // of touching storage.
            if (_fileNum == 0)
                return null;
            {
                // A key-only entity is the search value; on a hit the fetch leaves the stored row
                // in record.Data.
                var record = new GenericRecord<ARCustomerAddress>(_fileNum, _dataFolder, RecordNum, DataMapper)
                             {
                                 Data = new ARCustomerAddress {PrimaryKey = key}
                             };
                // Exact match on the primary-key index; a missing key yields null, not an
                // exception.
                if (!record.FetchEQ((int)ARCustomerAddressKeys.PrimaryKey))
                    return null;
                record.Data.RepositoryQualifiedName = QName;
                return record.Data;
            }
        }

        /// <summary>
        ///   Gets the customer from AB contact.
        /// </summary>
        /// <param name = "abCompanyGuid">The AB company GUID.</param>
        public ARCustomerAddress GetCustomerFromABContact(string abCompanyGuid)
        {
            if (_fileNum == 0)
                return null;

            // Same pattern as Get, but the search goes through the address-book company ID index,
            // so only ABCompanyID needs filling.
            var record = new GenericRecord<ARCustomerAddress>(_fileNum, _dataFolder, RecordNum, DataMapper)
                         {
                             Data = new ARCustomerAddress
                                    {
                                        ABCompanyID = abCompanyGuid
                                    }
                         };
            if (!record.FetchEQ((int)ARCustomerAddressKeys.ABCompanyIDKey))
                return null;
            record.Data.RepositoryQualifiedName = QName;
            return record.Data;
        }

        /// <summary>
        ///   Adds the specified entity to the repository.
        /// </summary>
        /// <param name = "entity">the entity to be added.</param>
        public override void Add(ARCustomerAddress entity)
        {
            if (_fileNum == 0)
                return;

            // The entity itself becomes the record's data, so its fields are what Insert writes.
            var record = new GenericRecord<ARCustomerAddress>(_fileNum, _dataFolder, RecordNum, DataMapper) {Data = entity};
            record.Insert();
            // The row is read back by primary key to confirm the insert; if it cannot be found, a
            // DataException is thrown.
            if (!record.FetchEQ((int)ARCustomerAddressKeys.PrimaryKey))
                throw new DataException(string.Format("Data Conflict: {0} could not be added.", "ARCustomerAddress"));
        }

        /// <summary>
        ///   Removes the entity with the specific key.
        /// </summary>
        /// <param name = "key">The primary key.</param>
        public override void Remove(string key)
        {
            if (_fileNum == 0)
                return;

            var record = new GenericRecord<ARCustomerAddress>(_fileNum, _dataFolder, RecordNum, DataMapper)
                         {
                             Data = new ARCustomerAddress {PrimaryKey = key}
                         };
            // Delete runs only when the key is found, so removing a missing key is a silent no-op.
            if (record.FetchEQ((int)ARCustomerAddressKeys.PrimaryKey, true))
                record.Delete();
        }

        /// <summary>
        ///   Updates the specified entity.
        /// </summary>
        /// <param name = "entity">The entity to be updated.</param>
        public override void Update(ARCustomerAddress entity)
        {
            if (_fileNum == 0)
                return;


            // Only the key is copied in, so the fetch below loads the stored row, not the caller's
            // edits.
            var record = new GenericRecord<ARCustomerAddress>(_fileNum, _dataFolder, RecordNum, DataMapper)
                         {
                             Data = new ARCustomerAddress {PrimaryKey = entity.PrimaryKey}
                         };
            // A row that no longer exists is reported as a conflict carrying no object.
            if (!record.FetchEQ((int)ARCustomerAddressKeys.PrimaryKey, true))
                throw new DataConflictWithObjectException(string.Format("Data Conflict:  {0} has changed.", "ARCustomerAddress"), null);
            // Optimistic concurrency: if the entity was loaded with stamp T1 but the stored row
            // now has T2, someone else saved in between and the write is refused.
            if (record.Data.DateTimeStamp.Equals(entity.DateTimeStamp))
            {
                // Swap in the caller's entity, write it, then read the row back by primary key.
                record.Data = entity;
                record.Update();
                record.FetchEQ((int)ARCustomerAddressKeys.PrimaryKey);
            }
            else
            {
                // The fetch above passed true; UnlockAllRecords runs before throwing, and the
                // exception carries the stored copy so the caller can see the newer data.
                record.UnlockAllRecords();
                throw new DataConflictWithObjectException(string.Format("Data Conflict:  {0} has changed.", "ARCustomerAddress"), record.Data);
            }
        }

        public override void Initialize(ARCustomerAddress entity)
        {
            // initialize an entity's defaults here
            entity.RepositoryQualifiedName = QualifiedName; // required
            // Marks the entity as new for whatever later decides between Add and Update.
            entity.EditedState = EditedState.Added; // required

            // business specific stuff below...
            entity.DateEstablished = DateTime.Now;

            // get default billing freq
            string defValue;
            // Each GetCustomList call overwrites defValue, so each value must be copied out before
            // the next call.
            RepTermCodeWrapper.GetCustomList((int)RepTermCodeControlKeys.RepBilling, out defValue);
            entity.BillingFreq = defValue;

            // get default customer type
            RepTermCodeWrapper.GetCustomList((int)RepTermCodeControlKeys.RepCustomer, out defValue);
            entity.CustomerType = defValue;

            // get default stat%
            RepTermCodeWrapper.GetCustomList((int)RepTermCodeControlKeys.RepStat, out defValue);
            // One stat default is copied into all seven exempt-status fields.
            entity.TotalBilledExemptStats = defValue;
            entity.LaborExemptStatus = defValue;
            entity.MaterialExemptStatus = defValue;
            entity.SubcontractExemptStatus = defValue;
            entity.EquipmentExemptStatus = defValue;
            entity.OverheadExemptStatus = defValue;
            entity.OtherExemptStatus = defValue;

            // get default credit rating
            RepTermCodeWrapper.GetCustomList((int)RepTermCodeControlKeys.Credit, out defValue);
            entity.CreditRating = defValue;

            // get default trade
            RepTermCodeWrapper.GetCustomList((int)RepTermCodeControlKeys.Trade, out defValue);
            entity.Trade = defValue;

            // always send statment in new customer
            entity.SendStatement = true;
        }

        public override string QualifiedName
        {
            get { return QName; }
        }

        private ARCustomerAddressDataMapper DataMapper
        {
            // Created on first access and reused by every later call on this instance.
            get { return _dataMapper ?? (_dataMapper = new ARCustomerAddressDataMapper()); }
        }
    }
}
