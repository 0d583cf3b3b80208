using System;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;
using Sage.CRE300.AccountingCore.Entities;
using Sage.CRE300.AccountingCore.Interfaces;
using Sage.CRE300.AcctgInfrastructure.DataMappers;
using System.Data;

namespace Sage.CRE300.AcctgInfrastructure.Repositories
{
    public class JCStandardCostCodeRepository : RepositoryBase<JCStandardCostCode, string>, IJCStandardCostCodeRepository
    {
        private const string QName = "Sage.CRE300.AcctgInfrastructure.Repositories.JCStandardCostCodeRepository";
        private const int RecordNum = 16;
        private const int KeyNum = 0;
        private JCStandardCostCodeDataMapper _dataMapper;

        public void OpenSession(string dataFolder, int fileNum)
        {
            // Instantiate single instance of data folder based on the CRE VirtJobPath.
            _dataFolder = new Sage.Data.CRE.Transactional.DataFolder(dataFolder,
                Sage.Data.CRE.Transactional.CursorMode.Buffered, "", "");
            _fileNum = fileNum;
        }

        public override JCStandardCostCode Get(string key)
        {
            if (_fileNum != 0)
            {
                GenericRecord<JCStandardCostCode> record = new GenericRecord<JCStandardCostCode>(_fileNum, _dataFolder, RecordNum, DataMapper)
                    {Data = new JCStandardCostCode {PrimaryKey = key}};
                //Set key values used by record fetch method to find the existing record
                if (record.FetchEQ(KeyNum, false))
                {
                    record.Data.RepositoryQualifiedName = QName;

                    return record.Data;
                }
            }
            return null;
        }

        public override void Add(JCStandardCostCode entity)
        {
            if (_fileNum != 0)
            {
                GenericRecord<JCStandardCostCode> record = new GenericRecord<JCStandardCostCode>(_fileNum, _dataFolder, RecordNum, DataMapper)
                    {Data = entity};
                record.Insert();                             //sets internal keys
                if (!record.FetchEQ(KeyNum, false))
                    throw new DataException(string.Format("Data Conflict: JCStandardCostCode could not be added."));
            }

        }

        public override void Remove(string key)
        {
            if (_fileNum != 0)
            {
                // select the table item record, locking it for delete
                GenericRecord<JCStandardCostCode> record = new GenericRecord<JCStandardCostCode>(_fileNum, _dataFolder, RecordNum, DataMapper)
                    {Data = new JCStandardCostCode {PrimaryKey = key}};
                    // Set primary key to match key passed in to find it.
                    if (record.FetchEQ(KeyNum, true))
                {
                    record.Delete();
                }
            }
        }

        public override void Update(JCStandardCostCode entity)
        {
            if (_fileNum != 0)
            {
                // select the table item record to make sure it has not been updated by another CRE
                GenericRecord<JCStandardCostCode> record = new GenericRecord<JCStandardCostCode>(_fileNum, _dataFolder, RecordNum, DataMapper)
                    {Data = new JCStandardCostCode {PrimaryKey = entity.PrimaryKey}};
                if (record.FetchEQ(KeyNum, true))
                {
                    if (record.Data.DateTimeStamp.Equals(entity.DateTimeStamp))
                    {
                        // update the record with new timestamp - note date fields are kept up both in interface and the repository
                        record.Data = entity;
                        record.Update();
                        record.FetchEQ(KeyNum, false);
                    }
                    else
                    {
                        record.UnlockAllRecords();
                        throw new DataConflictWithObjectException(string.Format("Data Conflict:  JCStandardCostCode has changed."), record.Data);     //raise critical 'record updated by another operator' error
                    }
                }
                else
                {
                    throw new DataConflictWithObjectException(string.Format("Data Conflict:  JCStandardCostCode has changed."), null);     //raise critical 'record updated by another operator' error
                }
            }
        }

        public override string QualifiedName
        {
            get { return QName; }
        }

        private JCStandardCostCodeDataMapper DataMapper
        {
            get { return _dataMapper ?? (_dataMapper = new JCStandardCostCodeDataMapper()); }
        }
    }
}
