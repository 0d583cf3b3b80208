/*
 * Reads and writes receivable electronic payment records in a file-based data store, turning rows
 * into entities through one lazily created data mapper. OpenSession must run first to set the data
 * folder and file number. While the file number is zero, the add, get, remove, update and list
 * methods do nothing, or return null or an empty list. Each of those calls builds a fresh
 * GenericRecord on key 0. Get, Remove and Update locate a record by primary key, Add inserts and
 * then re-reads it, and the two list methods scan the whole file, filtering on the Linked flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sage.Data.CRE.Transactional;
using Sage.CRE300.AccountingCore.Interfaces;
using Sage.CRE300.AccountingCore.Entities;
using DataMappers = Sage.CRE300.AcctgInfrastructure.DataMappers;

namespace Sage.CRE300.AcctgInfrastructure.Repositories
{
    public class ARElectronicPaymentRepository : RepositoryBase<ReceivableElectronicPayment, string>,
                                        IReceivableElectronicPaymentRepository
    {
        #region Auto-Generated

        private const string _qualifiedName = "Sage.CRE300.AcctgInfrastructure.Repositories.ARElectronicPaymentRepository";

        /// <summary>
        /// Opens the folder with a forward-only cursor and keeps the file number that every later
        /// GenericRecord is built with.
        /// </summary>
        public void OpenSession(string dataFolder, int fileNum)
        {
            _dataFolder = new DataFolder(dataFolder, CursorMode.ForwardOnly);
            _fileNum = fileNum;
        }

        #endregion

        private DataMappers.ARElectronicPaymentDataMapper _dataMapper;

        /// <summary>
        /// Skips silently when no file number is set or the entity's BankAccount is null or empty,
        /// so such payments are never stored.
        /// </summary>
        public override void Add(ReceivableElectronicPayment entity)
        {
            if (_fileNum != 0 && !String.IsNullOrEmpty(entity.BankAccount))
            {
                var deposit = new GenericRecord<ReceivableElectronicPayment>(_fileNum, _dataFolder, 6, DataMapper);
                deposit.Data = entity;
                deposit.Insert();
                // Re-reading on key 0 right after Insert confirms that the row can be found; if
                // not, the add is reported as a data conflict.
                if (!deposit.FetchEQ(0))
                {
                    throw new System.Data.DataException(String.Format("Data Conflict: Deposit could not be added."));
                }
            }
        }


        /// <summary>
        /// This fetches a specific record from the database as a read-only object.
        /// This is not an actual database locked record.
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public override ReceivableElectronicPayment Get(string key)
        {
            // Null means either that no file number is set or that no record matches the key;
            // callers cannot tell these apart.
            if (_fileNum != 0)
            {
                var deposit = new GenericRecord<ReceivableElectronicPayment>(_fileNum, _dataFolder, 6, DataMapper);
                deposit.Data = new ReceivableElectronicPayment();
                deposit.Data.PrimaryKey = key;
                if (deposit.FetchEQ(0))
                {
                    // Stamps the repository name on the loaded entity, as Initialize does for new
                    // ones.
                    deposit.Data.RepositoryQualifiedName = _qualifiedName;
                    return deposit.Data;
                }
            }
            return null;
        }

        /// <summary>
        /// This removes a record from the database.
        /// </summary>
        /// <param name="key"></param>
        public override void Remove(string key)
        {
            if (_fileNum != 0)
            {
                var deposit = new GenericRecord<ReceivableElectronicPayment>(_fileNum, _dataFolder, 6, DataMapper);
                deposit.Data = new ReceivableElectronicPayment();
                deposit.Data.PrimaryKey = key;
                // A key with no matching record is ignored, so removing a missing payment is not
                // an error.
                if (deposit.FetchEQ(0, true))
                {
                    deposit.Delete();
                }
            }
        }


        /// <summary>
        /// This updates a existing record in the database.
        /// </summary>
        /// <param name="entity"></param>
        public override void Update(ReceivableElectronicPayment entity)
        {
            if (_fileNum != 0)
            {
                var deposit = new GenericRecord<ReceivableElectronicPayment>(_fileNum, _dataFolder, 6, DataMapper);
                deposit.Data = new ReceivableElectronicPayment();
                deposit.Data.PrimaryKey = entity.PrimaryKey;
                // The stored record must still exist under the entity's key; if it does not, a
                // DataConflictWithObjectException is raised instead of inserting it.
                if (deposit.FetchEQ(0, true))
                {
                    // The incoming entity replaces the fetched data before Update, so the whole
                    // entity is written, not a merge with the stored values.
                    deposit.Data = entity;
                    deposit.Update();
                    // Re-fetches after the write, so Data holds the values as stored.
                    deposit.FetchEQ(0, false);
                    return;
                }
                throw new Sage.Data.CRE.DataConflictWithObjectException(String.Format("Data Conflict:  Deposit has changed."), null);
            }
        }

        /// <summary>
        /// This is called when an entity is created to perform the create
        /// initialization of this class.
        /// </summary>
        /// <param name="entity"></param>
        public override void Initialize(ReceivableElectronicPayment entity)
        {
            // Only prepares the entity in memory; nothing is stored until Add is called.
            entity.ElectronicPaymentID = Guid.NewGuid().ToString();
            entity.RepositoryQualifiedName = QualifiedName;
            entity.EditedState = EditedState.Created;
        }


        public override string QualifiedName
        {
            get
            {
                return _qualifiedName;
            }
        }

        /// <summary>
        /// Created on first use and then shared by every GenericRecord this repository instance
        /// builds.
        /// </summary>
        private DataMappers.ARElectronicPaymentDataMapper DataMapper
        {
            get
            {
                if (_dataMapper == null)
                {
                    _dataMapper = new DataMappers.ARElectronicPaymentDataMapper();
                }
                return _dataMapper;
            }
        }

        /// <summary>
        /// The key and take arguments are not used: every record is read in key 0 order from the
        /// first one, and only those with Linked true are kept.
        /// </summary>
        public IEnumerable<ReceivableElectronicPayment> GetAllLinkedGTKey(string key, int take)
        {
            List<ReceivableElectronicPayment> payments = new List<ReceivableElectronicPayment>();
            if (_fileNum != 0)
            {
                var elecPayment = new GenericRecord<ReceivableElectronicPayment>(_fileNum, _dataFolder, 6, DataMapper);
                elecPayment.Data = new ReceivableElectronicPayment();
                bool success = elecPayment.FetchFirst(0);
                while (success)
                {
                    if (elecPayment.Data.Linked)
                    {
                        payments.Add(elecPayment.Data);
                    }
                    // A new entity goes into Data before each FetchNext, so each list entry keeps
                    // its own instance rather than sharing the one the next fetch reads into.
                    elecPayment.Data = new ReceivableElectronicPayment();
                    success = elecPayment.FetchNext(0);
                }
            }

            return payments;
        }

        /// <summary>
        /// Mirror of GetAllLinkedGTKey that keeps records with Linked false, so the two lists
        /// together cover every record in the file.
        /// </summary>
        public IEnumerable<ReceivableElectronicPayment> GetAllUnlinkedGTKey(string key, int take)
        {
            List<ReceivableElectronicPayment> payments = new List<ReceivableElectronicPayment>();
            if (_fileNum != 0)
            {
                var elecPayment = new GenericRecord<ReceivableElectronicPayment>(_fileNum, _dataFolder, 6, DataMapper);
                elecPayment.Data = new ReceivableElectronicPayment();
                bool success = elecPayment.FetchFirst(0);
                while (success)
                {
                    if (!elecPayment.Data.Linked)
                    {
                        payments.Add(elecPayment.Data);
                    }
                    elecPayment.Data = new ReceivableElectronicPayment();
                    success = elecPayment.FetchNext(0);
                }
            }

            return payments;
        }
    }
}
