/*
 * Reads customers from the AR master file that OpenSession names, and holds at most one customer
 * record for locking. OpenSession must come first: it sets the data folder and file number that
 * every read uses. With a file number of 0, reads return an empty list and locking returns false.
 * LockCustomer keeps its record in _locked until UnlockCustomer or Dispose releases it.
 */
using System;
using System.Collections.Generic;
using Sage.CRE300.Accounting;
using Sage.CRE300.Accounting.Domain;
using Sage.CRE300.AccountingCore.Entities;
using Sage.CRE300.AcctgInfrastructure.DataMappers;
using Sage.Data.CRE.Transactional;

namespace Sage.CRE300.AcctgInfrastructure.Repositories
{
    /// <summary>
    /// The customers of the AR master file, as the customer lists read them.
    /// </summary>
    public class ARMasterRepository : IARMasterRepository, IDisposable
    {
        private DataFolder _dataFolder;
        private int _fileNum;
        /// <summary>
        /// The record from the last LockCustomer call; null when nothing is held.
        /// </summary>
        private GenericRecord<ARCustomerAddress> _locked;

        public void OpenSession(string dataFolder, int fileNum)
        {
            _dataFolder = new DataFolder(dataFolder);
            _fileNum = fileNum;
        }

        /// <summary>
        /// Reads the whole file through GetAllARCustomers and counts the customers whose Status is
        /// 1.
        /// </summary>
        public int GetActiveCustomerCount()
        {
            int count = 0;
            foreach (ARCustomer customer in GetAllARCustomers())
            {
                if (customer.Status == 1)
                {
                    count++;
                }
            }
            return count;
        }

        public bool LockCustomer(string customer)
        {
            if (_fileNum == 0)
            {
                return false;
            }
            _locked = new GenericRecord<ARCustomerAddress>(_fileNum, _dataFolder, (int)ARCustomerAddressRecords.NARCustomerAddress, new ARCustomerAddressDataMapper()) { Data = new ARCustomerAddress { Customer = customer } };
            // Looks the customer up by key 0. The result says whether it was found, and the record
            // stays held in _locked.
            return _locked.FetchEQ(0, true);
        }

        public bool UnlockCustomer()
        {
            if (_locked != null)
            {
                _locked.UnlockAllRecords();
                _locked = null;
            }
            // Returns true even when nothing was held.
            return true;
        }

        public IEnumerable<ARCustomer> GetAllARCustomers()
        {
            List<ARCustomer> list = new List<ARCustomer>();
            if (_fileNum != 0)
            {
                var record = new GenericRecord<ARCustomerAddress>(_fileNum, _dataFolder, (int)ARCustomerAddressRecords.NARCustomerAddress, new ARCustomerAddressDataMapper()) { Data = new ARCustomerAddress() };
                for (bool found = record.FetchFirst(0); found; found = record.FetchNext(0))
                {
                    list.Add(new ARCustomer { Customer = record.Data.Customer, Name = record.Data.Name, Status = record.Data.Status, GLPrefix = record.Data.GLPrefix });
                    // Each record is read into a fresh object, so no values carry over from the
                    // record before.
                    record.Data = new ARCustomerAddress();
                }
            }
            return list;
        }

        public void Dispose()
        {
            UnlockCustomer();
        }
    }
}
