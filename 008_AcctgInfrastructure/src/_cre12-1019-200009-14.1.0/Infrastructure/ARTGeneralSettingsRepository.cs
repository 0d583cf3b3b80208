using System.Data;
using Sage.Data.CRE.Transactional;
using Sage.CRE300.AccountingCore.Entities;
using Sage.CRE300.AccountingCore.Interfaces;
using Sage.CRE300.AcctgInfrastructure.DataMappers;

namespace Sage.CRE300.AcctgInfrastructure.Repositories
{
    /// <summary>
    /// Repository for accessing ARTGeneral Settings.
    /// </summary>
    public class ARTGeneralSettingsRepository : RepositoryBase<ARTGeneralSettings, short>, IARTGeneralSettingsRepository
    {
        #region Private Fields
        /// <summary>
        /// The string containing the fully-qualified name of the repository
        /// </summary>
        private const string _qualifiedName = "Sage.CRE300.AcctgInfrastructure.Repositories.ARTGeneralSettingsRepository";

        /// <summary>
        /// Data mapper for translating between a data folder and a data transfer object
        /// </summary>
        private ARTGeneralSettingsDataMapper _dataMapper;
        #endregion

        #region IARTGeneralSettingsRepository Members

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
        private ARTGeneralSettingsDataMapper DataMapper
        {
            get
            {
                if (_dataMapper == null)
                {
                    _dataMapper = new ARTGeneralSettingsDataMapper();
                }
                return _dataMapper;
            }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Increments the current last run and returns it.
        /// </summary>
        public uint IncrementAndReturnLastRun()
        {
            uint lastRun = 0;

            if (_fileNum != 0)
            {
                GenericHeader<ARTGeneralSettings> dbObj = new GenericHeader<ARTGeneralSettings>(_fileNum, _dataFolder, 1, DataMapper);
                dbObj.Data = new ARTGeneralSettings();

                if (dbObj.FetchCurrent(true))
                {
                    if( dbObj.Data.LastRun >= 999999999 )
                    {
                        dbObj.Data.LastRun = 0;
                    }
                    dbObj.Data.LastRun += 1;
                    lastRun = dbObj.Data.LastRun;
                    dbObj.Update();
                    dbObj.ReleaseCurrent();
                }
                else
                {
                    throw new DataException("Data Conflict:  Cannot retrieve last run.");
                }
            }

            return lastRun;
        }
        #endregion

        #region RepositoryBase<ARTGeneralSettings,Short> Members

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
