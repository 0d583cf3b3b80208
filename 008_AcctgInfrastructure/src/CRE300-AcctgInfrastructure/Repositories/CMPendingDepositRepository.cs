using System;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;
using Sage.CRE300.AccountingCore.Interfaces;
using Sage.CRE300.AccountingCore.Entities;
using Sage.CRE300.AcctgInfrastructure.DataMappers;
using System.Data;

namespace Sage.CRE300.AcctgInfrastructure.Repositories
{
    /// <summary>  **(CMPendingDeposit) Provided Sample</summary> 
    /// <remarks>
    /// Repository for CMPendingDeposit entities which provides access to read and write 
    /// pending deposits.
    /// </remarks>
    public class CMPendingDepositRepository : RepositoryBase<CMPendingDeposit, CMPendingDepositKey>, ICMPendingDepositRepository
    {
        private const string _qualifiedName = "Sage.CRE300.AcctgInfrastructure.Repositories.CMPendingDepositRepository";
        private const int _recordNum = 7;
        private const int _keyNum = 0;
        CMPendingDepositDataMapper _dataMapper;

        public void OpenSession(string dataFolder, int fileNum)
        {
            // Instantiate single instance of data folder based on the CRE VirtJobPath.
            this._dataFolder = new Sage.Data.CRE.Transactional.DataFolder(dataFolder,
                Sage.Data.CRE.Transactional.CursorMode.Buffered, "", "");
            this._fileNum = fileNum;
        }

        public override CMPendingDeposit Get(CMPendingDepositKey key)
        {
            if (_fileNum != 0)
            {
                GenericRecord<CMPendingDeposit> record = new GenericRecord<CMPendingDeposit>(this._fileNum,
                    this._dataFolder, (int)CMPendingDepositRepository._recordNum, this.DataMapper);
                record.Data = new Sage.CRE300.AccountingCore.Entities.CMPendingDeposit();
                //Set key values used by record fetch method to find the existing record
                record.Data.PrimaryKey = key;
                if (record.FetchEQ(_keyNum, false))
                {
                    record.Data.RepositoryQualifiedName = _qualifiedName;

                    return record.Data;
                }
            }
            return null;
        }

        public override void Add(CMPendingDeposit entity)
        {
            if (_fileNum != 0)
            {
                GenericRecord<CMPendingDeposit> record = new GenericRecord<CMPendingDeposit>(this._fileNum,
                    this._dataFolder, (int)CMPendingDepositRepository._recordNum, this.DataMapper);
                record.Data = entity;
                record.Insert();                             //sets internal keys
                if (!record.FetchEQ(_keyNum, false))
                    throw new DataException(string.Format("Data Conflict: CMPendingDeposit could not be added."));
            }

        }

        public override void Remove(CMPendingDepositKey key)
        {
            if (_fileNum != 0)
            {
                // select the table item record, locking it for delete
                GenericRecord<CMPendingDeposit> record = new GenericRecord<CMPendingDeposit>(this._fileNum,
                    this._dataFolder, (int)CMPendingDepositRepository._recordNum, this.DataMapper);
                record.Data = new Sage.CRE300.AccountingCore.Entities.CMPendingDeposit();
                record.Data.PrimaryKey = key;
                if (record.FetchEQ(_keyNum, true))
                {
                    record.Delete();
                }
            }
        }
        public override void Update(CMPendingDeposit entity)
        {
            if (_fileNum != 0)
            {
                // select the table item record to make sure it has not been updated by another CRE
                GenericRecord<CMPendingDeposit> record = new GenericRecord<CMPendingDeposit>(this._fileNum,
                    this._dataFolder, (int)CMPendingDepositRepository._recordNum, this.DataMapper);
                record.Data = new Sage.CRE300.AccountingCore.Entities.CMPendingDeposit();
                record.Data.PrimaryKey = entity.PrimaryKey;
                if (record.FetchEQ(_keyNum, true))
                {
                    if (record.Data.DateTimeStamp.Equals(entity.DateTimeStamp))
                    {
                        // update the record with new timestamp - note date fields are kept up both in interface and the repository
                        record.Data = entity;
                        record.Update();
                        record.FetchEQ(_keyNum, false);
                    }
                    else
                    {
                        record.UnlockAllRecords();
                        throw new DataConflictWithObjectException(string.Format("Data Conflict:  CMPendingDeposit has changed."), record.Data);     //raise critical 'record updated by another operator' error
                    }
                }
                else
                {
                    throw new DataConflictWithObjectException(string.Format("Data Conflict:  CMPendingDeposit has changed."), null);     //raise critical 'record updated by another operator' error
                }
            }

        }

        public override string QualifiedName
        {
            get { return _qualifiedName; }
        }

        private CMPendingDepositDataMapper DataMapper
        {
            get
            {
                if (_dataMapper == null)
                {
                    _dataMapper = new CMPendingDepositDataMapper();
                }
                return _dataMapper;
            }
        }
    }
}
