using System;
using System.Collections.Generic;
using System.Data;
using Sage.CRE300.AccountingCore;
using Sage.CRE300.AccountingCore.Entities;
using Sage.CRE300.AccountingCore.Interfaces;
using Sage.CRE300.AcctgInfrastructure.DataMappers;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;

namespace Sage.CRE300.AcctgInfrastructure.Repositories
{
    /// <summary>
    /// Repository for accessing AR Status records.
    /// </summary>
    public class ARStatusRepository : RepositoryBase<ARStatus, ARStatusKey>, IARStatusRepository
    {
        #region Private Fields
        /// <summary>
        /// The string containing the fully-qualified name of the repository
        /// </summary>
        private const string _qualifiedName = "Sage.CRE300.AcctgInfrastructure.Repositories.ARStatusRepository";

        /// <summary>
        /// Data mapper for translating between a data folder and a data transfer object
        /// </summary>
        private ARStatusDataMapper _dataMapper;
        #endregion

        #region IARStatusRepository Members

        /// <summary>
        /// Opens the session on the database file
        /// </summary>
        /// <param name="dataFolder">The data folder where the data file should be created or opened</param>
        /// <param name="fileNum">The number of the file</param>
        public void OpenSession(string dataFolder, int fileNum)
        {
            _dataFolder = new DataFolder(dataFolder, CursorMode.ReadWrite, "", "");
            _fileNum = fileNum;
        }

        #endregion

        #region IRepository<ARStatus,ARStatusKey> Members

        /// <summary>
        /// Returns a single ARStatus entity from the data store whose key matches the given key
        /// </summary>
        /// <param name="key">The ID of the ARStatus to fetch</param>
        /// <returns>An ARStatus entity from the repository whose key matches the given key</returns>
        public override ARStatus Get(ARStatusKey key)
        {
            if (_fileNum != 0)
            {
                GenericRecord<ARStatus> dbObj = new GenericRecord<ARStatus>(_fileNum, _dataFolder, 1, DataMapper);
                dbObj.Data = new ARStatus();
                dbObj.Data.PrimaryKey = key;

                if (dbObj.FetchEQ(0))
                {
                    dbObj.Data.RepositoryQualifiedName = _qualifiedName;
                    return dbObj.Data;
                }
            }

            return null;
        }

        /// <summary>
        /// Adds the entity to the data store
        /// </summary>
        /// <param name="entity">The entity to add to the data store</param>
        public override void Add(ARStatus entity)
        {
            if (_fileNum != 0)
            {
                GenericRecord<ARStatus> dbObj = new GenericRecord<ARStatus>(_fileNum, _dataFolder, 1, DataMapper);
                dbObj.Data = entity;
                dbObj.Insert();

                if (!dbObj.FetchEQ(0))
                {
                    throw new DataException(String.Format("Data Conflict: ARStatus could not be added."));
                }
            }
        }

        /// <summary>
        /// Removes the ARStatus with the given key
        /// </summary>
        /// <param name="key">The ID of the ARStatus to remove</param>
        public override void Remove(ARStatusKey key)
        {
            if (_fileNum != 0)
            {
                GenericRecord<ARStatus> dbObj = new GenericRecord<ARStatus>(_fileNum, _dataFolder, 1, DataMapper);
                dbObj.Data = new ARStatus();
                dbObj.Data.PrimaryKey = key;
                if (dbObj.FetchEQ(0, true))
                {
                    dbObj.Delete();
                }
            }
        }

        /// <summary>
        /// Updates the ARStatus in the repository with the given updated ARStatus
        /// </summary>
        /// <param name="entity">The ARStatus to update in the repository</param>
        public override void Update(ARStatus entity)
        {
            if (_fileNum != 0)
            {
                GenericRecord<ARStatus> dbObj = new GenericRecord<ARStatus>(_fileNum, _dataFolder, 1, DataMapper);
                dbObj.Data = new ARStatus();
                dbObj.Data.PrimaryKey = entity.PrimaryKey;

                if (dbObj.FetchEQ(0, true))
                {
                    if (dbObj.Data.DateTimeStamp.Equals(entity.DateTimeStamp))
                    {
                        dbObj.Data = entity;
                        dbObj.Update();
                        // reselect record and release lock
                        dbObj.FetchEQ(0);
                    }
                    else
                    {
                        // release lock on record
                        dbObj.UnlockAllRecords();
                        throw new DataConflictWithObjectException(String.Format("Data Conflict:  ARStatus has changed."), dbObj.Data);
                    }
                }
                else
                {
                    throw new DataConflictWithObjectException(String.Format("Data Conflict:  ARStatus has changed."), null);
                }
            }

        }

        /// <summary>
        /// Initializes a new ARStatus entity
        /// </summary>
        /// <param name="entity">The ARStatus entity to initialize</param>
        public override void Initialize(ARStatus entity)
        {
            entity.RepositoryQualifiedName = QualifiedName;
            entity.EditedState = EditedState.Added;
        }
        #endregion

        #region RepositoryBase<ARStatus,ARStatusKey> Members

        /// <summary>
        /// Gets the fully-qualified name of the repository class
        /// </summary>
        public override string QualifiedName
        {
            get
            {
                return _qualifiedName;
            }
        }

        #endregion

        #region Private Methods
        /// <summary>
        /// Data mapper for translating between a data folder and a data transfer object
        /// </summary>
        private ARStatusDataMapper DataMapper
        {
            get
            {
                if (_dataMapper == null)
                {
                    _dataMapper = new ARStatusDataMapper();
                }
                return _dataMapper;
            }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Gets all the open invoices for the specified customer.
        /// </summary>
        public IEnumerable<ARStatus> GetAllOpenInvoicesForCustomer(string customer)
        {
            List<ARStatus> list = new List<ARStatus>();

            if (_fileNum != 0)
            {
                GenericRecord<ARStatus> dbObj = new GenericRecord<ARStatus>(_fileNum, _dataFolder, 1, DataMapper);
                // Initialize an AR Status record for the search.
                dbObj.Data = new ARStatus();
                dbObj.Data.Customer = customer;
                dbObj.Data.StatusType = (byte)ARStatusType.Invoice;
                dbObj.Data.StatusSeq = 0;                

                // Fetch Status records greater than or equal to the given key.
                for (bool bKeepGoing = dbObj.FetchGE(0); bKeepGoing
                    && dbObj.Data.Customer.Equals(customer, StringComparison.CurrentCultureIgnoreCase)
                    && dbObj.Data.StatusType == (byte)ARStatusType.Invoice; bKeepGoing = dbObj.FetchNext(0))
                {
                    if( AcctgMath.IsGreaterThan(dbObj.Data.OutstandingAmount, 0.0) )
                    {
                        list.Add(dbObj.Data);
                        dbObj.Data = new ARStatus();
                    }
                }
            }

            return list;
        }

        #endregion
    }
}
