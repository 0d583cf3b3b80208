using System;
using System.Data;
using Sage.Data.CRE.Transactional;
using Sage.CRE300.AccountingCore.Entities;
using Sage.CRE300.AccountingCore.Interfaces;
using Sage.CRE300.AcctgInfrastructure.DataMappers;

namespace Sage.CRE300.AcctgInfrastructure.Repositories
{
    /// <summary>
    /// Repository for accessing ARM Processing Settings.
    /// </summary>
    public class ARMProcessingSettingsRepository : RepositoryBase<ARMProcessingSettings, short>, IARMProcessingSettingsRepository
    {
        #region Private Fields
        /// <summary>
        /// The string containing the fully-qualified name of the repository
        /// </summary>
        private const string _qualifiedName = "Sage.CRE300.AcctgInfrastructure.Repositories.ARMProcessingSettingsRepository";

        /// <summary>
        /// Data mapper for translating between a data folder and a data transfer object
        /// </summary>
        private ARMProcessingSettingsDataMapper _dataMapper;
        #endregion

        #region IARMProcessingSettingsRepository Members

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

        #region Private Methods
        /// <summary>
        /// Data mapper for translating between a data folder and a data transfer object
        /// </summary>
        private ARMProcessingSettingsDataMapper DataMapper
        {
            get
            {
                if (_dataMapper == null)
                {
                    _dataMapper = new ARMProcessingSettingsDataMapper();
                }
                return _dataMapper;
            }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Increments the current last batch and returns it.
        /// </summary>
        public string IncrementAndReturnLastBatch()
        {
            string lastBatch = string.Empty;

            if (_fileNum != 0)
            {
                GenericHeader<ARMProcessingSettings> dbObj = new GenericHeader<ARMProcessingSettings>(_fileNum, _dataFolder, 1, DataMapper);
                dbObj.Data = new ARMProcessingSettings();

                if (dbObj.FetchCurrent(true))
                {
                    ulong batch = System.Convert.ToUInt64(dbObj.Data.LastBatch);
                    batch++;
                    dbObj.Data.LastBatch = batch.ToString();
                    lastBatch = dbObj.Data.LastBatch;
                    dbObj.Update();
                    dbObj.ReleaseCurrent();
                }
                else
                {
                    throw new DataException("Data Conflict:  Cannot retrieve last batch.");
                }
            }

            return lastBatch;
        }
        #endregion

        #region RepositoryBase<ARMProcessingSettings,Short> Members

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
    }
}
