/*
 * Reads payroll master settings from a numbered data file once OpenSession has set the data folder
 * and file number, which are fields that the other methods read. GetSettings reads the settings as
 * a header record, and Get reads them as a keyed record. The three ACA lists are fixed lists built
 * in memory. Entities returned by Get carry this repository's qualified name, so a unit of work
 * can route saves back here.
 */
using System.Collections.Generic;
using Sage.CRE300.AccountingCore.Entities;
using Sage.CRE300.AccountingCore.Interfaces;
using Sage.CRE300.AcctgInfrastructure.DataMappers;
using Sage.Data.CRE.Transactional;
using DataFolder = Sage.Data.CRE.Transactional.DataFolder;

namespace Sage.CRE300.AcctgInfrastructure.Repositories
{
    public class PRMasterSettingsRepository : RepositoryBase<PRMasterSettings, short>, IPRMasterSettingsRepository
    {
        private const string QName = "Sage.CRE300.AcctgInfrastructure.Repositories.PRMasterSettingsRepository";
        /// <summary>
        /// Both reads pass this value as the record number.
        /// </summary>
        private const int RecordNum = 1;
        private PRMasterSettingsDataMapper _dataMapper;

        private PRMasterSettingsDataMapper DataMapper
        {
            // Created on first use and then reused for every read.
            get { return _dataMapper ?? (_dataMapper = new PRMasterSettingsDataMapper()); }
        }

        #region IPRMasterSettingsRepository Members

        /// <summary>
        /// Must run before GetSettings or Get, because both return null while the stored file
        /// number is 0.
        /// </summary>
        public void OpenSession(string dataFolder, int fileNum)
        {
            _dataFolder = new DataFolder(dataFolder);
            _fileNum = fileNum;
        }


        public PRMasterSettings GetSettings()
        {
            // A file number of 0 means no session is open, so the method returns null instead of
            // throwing.
            if (_fileNum != 0)
            {
                var recSettings = new GenericHeader<PRMasterSettings>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new PRMasterSettings() };
                // A failed fetch is treated as a conflict and throws DataException rather than
                // returning null.
                if (recSettings.FetchCurrent(false))
                {
                    var res = recSettings.Data;
                    // Releases the current record before its Data object is returned.
                    recSettings.ReleaseCurrent();
                    return res;
                }
                throw new System.Data.DataException("Data Conflict:  Cannot retrieve PR Master Settings.");
            }
            return null;
        }

        public override PRMasterSettings Get(short key)
        {
            if (_fileNum != 0)
            {
                // Unlike GetSettings, a record that is not found here gives null rather than an
                // exception.
                var recSettings = new GenericRecord<PRMasterSettings>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new PRMasterSettings() { PrimaryKey = key } };
                if (recSettings.FetchEQ(0, false))
                {
                    // Stamps the name that RepositoryUnitOfWork.Save uses to find this repository
                    // again.
                    recSettings.Data.RepositoryQualifiedName = QName;
                    return recSettings.Data;
                }
            }
            return null;
        }

        public List<string> GetMasterACACoverageCodes()
        {
            // Entry 0 is the "Value not set" placeholder, so a real code's index is one more than
            // its position after the placeholder.
            return new List<string> { "Value not set", "1A", "1B", "1C", "1D", "1E", "1F", "1G", "1H", "1I" };
        }

        public List<string> GetMasterACASafeHarborCodes()
        {
            return new List<string> { "Value not set", "2A", "2B", "2C", "2D", "2E", "2F", "2G", "2H", "2I" };
        }

        public List<string> GetMasterACAStatusList()
        {
            return new List<string>
        {
            "Full-time",
            "Not exempt",
            "Exempt: employer",
            "Exempt: relative",
            "Exempt: seasonal",
            "Not working"
        };
        }

        #endregion

        #region IRepository Members

        /// <summary>
        /// The same string is stamped onto fetched entities, and it is the key under which a unit
        /// of work registers this repository.
        /// </summary>
        public override string QualifiedName
        {
            get
            {
                return QName;
            }
        }

        #endregion

    }
}
