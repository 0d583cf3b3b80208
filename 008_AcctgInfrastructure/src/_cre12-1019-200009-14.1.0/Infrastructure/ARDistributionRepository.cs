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
    /// Repository for accessing AR Distribution records.
    /// </summary>
    public class ARDistributionRepository : RepositoryBase<ARDistribution, ARDistributionKey>, IARDistributionRepository
    {
        #region Private Fields
        /// <summary>
        /// The string containing the fully-qualified name of the repository
        /// </summary>
        private const string _qualifiedName = "Sage.CRE300.AcctgInfrastructure.Repositories.ARDistributionRepository";

        /// <summary>
        /// The number of the record on the database file
        /// </summary>
        private const int _recordNum = 3;

        /// <summary>
        /// Data mapper for translating between a data folder and a data transfer object
        /// </summary>
        private ARDistributionDataMapper _dataMapper;
        #endregion

        #region IARDistributionRepository Members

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

        /// <summary>
        /// Gets all Distributions for the specified Invoice.
        /// </summary>
        public IEnumerable<ARDistribution> GetAllDistributionsForInvoice(ARStatusKey invoiceKey)
        {
            List<ARDistribution> list = new List<ARDistribution>();

            if (_fileNum != 0)
            {
                GenericRecord<ARDistribution> dbObj = new GenericRecord<ARDistribution>(_fileNum, _dataFolder, _recordNum, DataMapper);
                // Initialize an AR Distribution record for the search.
                dbObj.Data = new ARDistribution();
                dbObj.Data.Customer = invoiceKey.Customer;
                dbObj.Data.StatusType = (byte)ARStatusType.Invoice;
                dbObj.Data.StatusDate = invoiceKey.StatusDate;
                dbObj.Data.StatusSeq = invoiceKey.StatusSeq;
                dbObj.Data.DistSeq = 0;

                // Fetch distribution records greater than or equal to the given key.
                int counter = 0;
                for (bool bKeepGoing = dbObj.FetchGE(15); bKeepGoing
                    && dbObj.Data.Customer.Equals(invoiceKey.Customer, StringComparison.CurrentCultureIgnoreCase)
                    && dbObj.Data.StatusType == (byte)ARStatusType.Invoice
                    && dbObj.Data.StatusDate.Equals(invoiceKey.StatusDate)
                    && dbObj.Data.StatusSeq == invoiceKey.StatusSeq; bKeepGoing = dbObj.FetchNext(15))
                {
                    // The retainage amount is added to the amount unless the line itself is a retainage line.
                    double retainAmt = 0; 
                    if (dbObj.Data.AmountType != (short)ARDistAmountType.Retainage
                        && dbObj.Data.AmountType != (short)ARDistAmountType.RetainageCompleted)
                    {
                        retainAmt = dbObj.Data.Retainage;
                    }
                    // If this is the first line for this distribution sequence, add it to the list as is.
                    if (dbObj.Data.DistSeq != counter)
                    {
                        dbObj.Data.Amount += retainAmt;
                        counter = dbObj.Data.DistSeq;
                        list.Add(dbObj.Data);
                        dbObj.Data = new ARDistribution();
                    }
                    // Otherwise, just sum the amounts.
                    else
                    {
                        list[list.Count - 1].Amount += (dbObj.Data.Amount + retainAmt);                        
                    }
                }
            }

            return list;
        }

        /// <summary>
        /// Gets the ordered list of allowed values for the given ItemAlpha field from the dictionary.
        /// </summary>
        public IList<string> GetItemAlphaList(string fieldName)
        {
            List<string> list = new List<string>();
            if (_fileNum != 0)
            {
                try
                {
                    GenericRecord<ARDistribution> dbObj = new GenericRecord<ARDistribution>(_fileNum, _dataFolder, _recordNum, DataMapper);
                    int fieldNum = dbObj.Dictionary.GetFieldNum(fieldName);
                    FieldDef fieldDef = dbObj.Dictionary.GetFieldDef(fieldNum);
                    string fieldType = fieldDef.FieldType;
                    // Only check for ItemAlpha field types.
                    if (fieldType == "X_RADIO" || fieldType == "X_LIST" || fieldType == "X_COMBO")
                    {
                        for (int i = 1; i <= fieldDef.NumItems; ++i)
                        {
                            ItemAlpha itemAlpha = dbObj.Dictionary.GetItemAlpha(fieldNum, i);
                            list.Add(itemAlpha.ItemDesc);
                        }
                    }
                }
                catch (Exception)
                {
                    // Ignore any exceptions caused by the data dictionary as we just won't have a values list available.
                }
            }

            return list;
        }

        #endregion

        #region IRepository<ARDistribution,ARDistributionKey> Members

        /// <summary>
        /// Returns a single AR Distribution entity from the data store whose key matches the given key
        /// </summary>
        /// <param name="key">The ID of the AR Distribution to fetch</param>
        /// <returns>An AR Distribution entity from the repository whose key matches the given key</returns>
        public override ARDistribution Get(ARDistributionKey key)
        {
            if (_fileNum != 0)
            {
                GenericRecord<ARDistribution> dbObj = new GenericRecord<ARDistribution>(_fileNum, _dataFolder, _recordNum, DataMapper);
                dbObj.Data = new ARDistribution();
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
        /// Adds the AR Distribution entity to the data store
        /// </summary>
        /// <param name="entity">The AR Distribution entity to add to the data store</param>
        public override void Add(ARDistribution entity)
        {
            if (_fileNum != 0)
            {
                GenericRecord<ARDistribution> dbObj = new GenericRecord<ARDistribution>(_fileNum, _dataFolder, _recordNum, DataMapper);
                dbObj.Data = entity;
                dbObj.Insert();

                if (!dbObj.FetchEQ(0))
                {
                    throw new DataException(String.Format("Data Conflict: ARDistribution could not be added."));
                }
            }
        }

        /// <summary>
        /// Removes the AR Distribution entity represented by the given key
        /// </summary>
        /// <param name="key">The ID of the AR Distribution entity to remove</param>
        public override void Remove(ARDistributionKey key)
        {
            if (_fileNum != 0)
            {
                GenericRecord<ARDistribution> dbObj = new GenericRecord<ARDistribution>(_fileNum, _dataFolder, _recordNum, DataMapper);
                dbObj.Data = new ARDistribution();
                dbObj.Data.PrimaryKey = key;
                if (dbObj.FetchEQ(0, true))
                {
                    dbObj.Delete();
                }
            }
        }

        /// <summary>
        /// Updates the AR Distribution entity in the repository with the given updated AR Distribution
        /// </summary>
        /// <param name="entity">The AR Distribution entity to update in the repository</param>
        public override void Update(ARDistribution entity)
        {
            if (_fileNum != 0)
            {
                GenericRecord<ARDistribution> dbObj = new GenericRecord<ARDistribution>(_fileNum, _dataFolder, _recordNum, DataMapper);
                dbObj.Data = new ARDistribution();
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
                        throw new DataConflictWithObjectException(String.Format("Data Conflict:  ARDistribution has changed."), dbObj.Data);
                    }
                }
                else
                {
                    throw new DataConflictWithObjectException(String.Format("Data Conflict:  ARDistribution has changed."), null);
                }
            }
        }
        #endregion

        #region RepositoryBase<ARDistribution,ARDistributionKey> Members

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
        private ARDistributionDataMapper DataMapper
        {
            get
            {
                if (_dataMapper == null)
                {
                    _dataMapper = new ARDistributionDataMapper();
                }
                return _dataMapper;
            }
        }
        #endregion
    }
}
