using System;
using System.Collections.Generic;
using System.Data;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;
using Sage.CRE300.AccountingCore.Entities;
using Sage.CRE300.AccountingCore.Interfaces;
using Sage.CRE300.AcctgInfrastructure.DataMappers;

namespace Sage.CRE300.AcctgInfrastructure.Repositories
{
    /// <summary>
    /// Repository for accessing Custom Fields for Sage SPS Extension records.
    /// </summary>
    public class ARCustomerFieldsForSPSRepository : RepositoryBase<ARCustomerFieldsForSPS, string>, IARCustomerFieldsForSPSRepository
    {
        #region Private Fields
        /// <summary>
        /// The string containing the fully-qualified name of the repository
        /// </summary>
        private const string _qualifiedName = "Sage.CRE300.AcctgInfrastructure.Repositories.ARCustomerFieldsForSPSRepository";
        /// <summary>
        /// Data mapper for translating between a data folder and a data transfer object
        /// </summary>
        private ARCustomerFieldsForSPSDataMapper _dataMapper;
        #endregion

        #region IARCustomerFieldsForSPSRepository Members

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

        #region IRepository<ARCustomerFieldsForSPS, string> Members

        /// <summary>
        /// Adds the entity to the data store
        /// </summary>
        /// <param name="entity">The entity to add to the data store</param>
        public override void Add(ARCustomerFieldsForSPS entity)
        {
            if (_fileNum != 0)
            {
                if (!String.IsNullOrEmpty(entity.Customer))
                {
                    GenericRecord<ARCustomerFieldsForSPS> dbObj = new GenericRecord<ARCustomerFieldsForSPS>(_fileNum, _dataFolder, 1, DataMapper);
                    dbObj.Data = entity;
                    dbObj.Insert();

                    if (!dbObj.FetchEQ(0))
                    {
                        throw new DataException(String.Format("Data Conflict: Customer could not be added."));
                    }
                }
            }
        }

        /// <summary>
        /// Returns a single entity from the data store whose key matches the given key
        /// </summary>
        /// <param name="key">The ID of the Customer to fetch</param>
        /// <returns>An entity from the repository whose key matches the given key</returns>
        public override ARCustomerFieldsForSPS Get(string key)
        {
            if (_fileNum != 0)
            {
                GenericRecord<ARCustomerFieldsForSPS> dbObj = new GenericRecord<ARCustomerFieldsForSPS>(_fileNum, _dataFolder, 1, DataMapper);
                dbObj.Data = new ARCustomerFieldsForSPS();
                dbObj.Data.Customer = key;
                if (dbObj.FetchEQ(0))
                {
                    dbObj.Data.RepositoryQualifiedName = _qualifiedName;
                    return dbObj.Data;
                }
            }
            return null;
        }

        /// <summary>
        /// Removes the Customer with the given key
        /// </summary>
        /// <param name="key">The ID of the Customer to remove</param>
        public override void Remove(string key)
        {
            if (_fileNum != 0)
            {
                GenericRecord<ARCustomerFieldsForSPS> dbObj = new GenericRecord<ARCustomerFieldsForSPS>(_fileNum, _dataFolder, 1, DataMapper);
                dbObj.Data = new ARCustomerFieldsForSPS();
                dbObj.Data.Customer = key;
                if (dbObj.FetchEQ(0, true))
                {
                    dbObj.Delete();
                }
            }
        }

        /// <summary>
        /// Updates the Customer in the repository with the given updated Customer.
        /// </summary>
        /// <param name="entity">The Customer to update in the repository</param>
        public override void Update(ARCustomerFieldsForSPS entity)
        {
            if (_fileNum != 0)
            {
                GenericRecord<ARCustomerFieldsForSPS> dbObj = new GenericRecord<ARCustomerFieldsForSPS>(_fileNum, _dataFolder, 1, DataMapper);
                dbObj.Data = new ARCustomerFieldsForSPS();
                dbObj.Data.Customer = entity.Customer;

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
                        throw new DataConflictWithObjectException(String.Format("Data Conflict:  Customer has changed."), dbObj.Data);
                    }
                }
                else
                {
                    throw new DataConflictWithObjectException(String.Format("Data Conflict:  Customer has changed."), null);
                }
            }

        }

        /// <summary>
        /// Initializes a new ARCustomerFieldsForSPS entity
        /// </summary>
        /// <param name="entity">The ARCustomerFieldsForSPS entity to initialize</param>
        public override void Initialize(ARCustomerFieldsForSPS entity)
        {

        }
        #endregion

        #region RepositoryBase<ARCustomerFieldsForSPS,string> Members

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

        #region Public Methods

        /// <summary>
        /// Gets all ARCustomerFieldsForSPS detail records
        /// </summary>
        public IEnumerable<ARCustomerFieldsForSPS> GetAllARCustomerDetail()
        {
            List<ARCustomerFieldsForSPS> list = new List<ARCustomerFieldsForSPS>();
            if (_fileNum != 0)
            {
                GenericRecord<ARCustomerFieldsForSPS> dbObj = new GenericRecord<ARCustomerFieldsForSPS>(_fileNum, _dataFolder, 1, DataMapper);
                dbObj.Data = new ARCustomerFieldsForSPS();

                //select all detail records
                for (bool bKeepGoing = dbObj.FetchFirst(0); bKeepGoing; bKeepGoing = dbObj.FetchNext(0))
                {
                    dbObj.Data.RepositoryQualifiedName = _qualifiedName;
                    list.Add(dbObj.Data);
                    dbObj.Data = new ARCustomerFieldsForSPS();
                }

            }
            return list;
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Data mapper for translating between a data folder and a data transfer object
        /// </summary>
        private ARCustomerFieldsForSPSDataMapper DataMapper
        {
            get
            {
                if (_dataMapper == null)
                {
                    _dataMapper = new ARCustomerFieldsForSPSDataMapper();
                }
                return _dataMapper;
            }
        }
        #endregion
    }
}
