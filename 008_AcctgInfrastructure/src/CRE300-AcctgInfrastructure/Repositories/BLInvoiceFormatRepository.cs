/*
 * Read-only lookup of BL invoice formats stored as record number 8 in a data folder file.
 * OpenSession sets the folder and file number, and with a file number of 0 Get returns null and
 * GetAll returns an empty list. Get fetches one format by its key; GetAll walks key 0 from the
 * first record through each following one, collecting every record found.
 */
using System.Collections.Generic;
using System.Linq;
using Sage.CRE300.AccountingCore.Entities;
using Sage.CRE300.AccountingCore.Interfaces;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;
using Sage.CRE300.AcctgInfrastructure.DataMappers;

namespace Sage.CRE300.AcctgInfrastructure.Repositories
{
    /// <summary>
    /// Repository for lookup of BL Invoice Format from BLINVFORM table.
    /// </summary>
    public class BLInvoiceFormatRepository : RepositoryBase<BLInvoiceFormat, BLInvoiceFormatKey>, IBLInvoiceFormatRepository
    {
        private const string _qualifiedName = "Sage.CRE300.AcctgInfrastructure.Repositories.BLInvoiceFormatRepository";
        /// <summary>
        /// Record number passed to each GenericRecord built here.
        /// </summary>
        private const int _recordNum = 8;
        private const int _keyNum = 0;
        /// <summary>
        /// Created on first use by DataMapper and shared by every record this instance builds.
        /// </summary>
        BLInvoiceFormatDataMapper _dataMapper;

        public void OpenSession(string dataFolder, int fileNum)
        {
            // Instantiate single instance of data folder based on the CRE VirtJobPath.
            this._dataFolder = new Sage.Data.CRE.Transactional.DataFolder(dataFolder,
                Sage.Data.CRE.Transactional.CursorMode.Buffered, "", "");
            this._fileNum = fileNum;
        }

        /// <summary>
        /// The object initializer places the key in Data so FetchEQ can find the match; the method
        /// returns null on a miss.
        /// </summary>
        public override BLInvoiceFormat Get(BLInvoiceFormatKey key)
        {
            if (_fileNum != 0)
            {
                GenericRecord<BLInvoiceFormat> blInvFormatRecord = new GenericRecord<BLInvoiceFormat>(this._fileNum,
                    this._dataFolder, _recordNum, this.DataMapper)
                {Data = new BLInvoiceFormat() {PrimaryKey = key}};
                if (blInvFormatRecord.FetchEQ(_keyNum, false))
                {
                    blInvFormatRecord.Data.RepositoryQualifiedName = _qualifiedName;

                    return blInvFormatRecord.Data;
                }
            }
            return null;
        }

        public override string QualifiedName
        {
            get { return _qualifiedName; }
        }

        private BLInvoiceFormatDataMapper DataMapper
        {
            get
            {
                if (_dataMapper == null)
                {
                    _dataMapper = new BLInvoiceFormatDataMapper();
                }
                return _dataMapper;
            }
        }

        public IEnumerable<BLInvoiceFormat> GetAll()
        {
            // Always walks key 0.
            return _GetAll(0);
        }

        /// <summary>
        /// The keyNum parameter selects which key orders the walk.
        /// </summary>
        private IEnumerable<BLInvoiceFormat> _GetAll(int keyNum)
        {
            List<BLInvoiceFormat> invFormatsList = new List<BLInvoiceFormat>();

            if (_fileNum != 0)
            {
                GenericRecord<BLInvoiceFormat> blInvFormatRecord = new GenericRecord<BLInvoiceFormat>(
                    this._fileNum,
                    this._dataFolder, _recordNum, this.DataMapper) { Data = new BLInvoiceFormat() };

                // The flag is true while a record was fetched, despite its name; false here means
                // the file holds no records.
                var isDone = blInvFormatRecord.FetchFirst(keyNum, false);

                while (isDone)
                {
                    // Each collected format is tagged with this repository's name.
                    blInvFormatRecord.Data.RepositoryQualifiedName = _qualifiedName;
                    invFormatsList.Add(blInvFormatRecord.Data);
                    // A new entity before FetchNext keeps the instance already in the list from
                    // being overwritten.
                    blInvFormatRecord.Data = new BLInvoiceFormat();

                    isDone = blInvFormatRecord.FetchNext(keyNum, false);
                }     
            }
            // Empty when no file is open or no record was found.
            return invFormatsList;
        }
    }
}
