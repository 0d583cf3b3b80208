using System.Data;
using Sage.Data.CRE.Transactional;
using Sage.CRE300.AccountingCore.Entities;
using Sage.CRE300.AccountingCore.Interfaces;
using Sage.CRE300.AcctgInfrastructure.DataMappers;

namespace Sage.CRE300.AcctgInfrastructure.Repositories
{
    /// <summary>
    /// Repository for accessing ARM Settings.
    /// </summary>
    public class ARMSettingsRepository : RepositoryBase<ARMSettings, short>, IARMSettingsRepository
    {
        #region Private Fields
        /// <summary>
        /// The string containing the fully-qualified name of the repository
        /// </summary>
        private const string _qualifiedName = "Sage.CRE300.AcctgInfrastructure.Repositories.ARMSettingsRepository";

        /// <summary>
        /// Data mapper for translating between a data folder and a data transfer object
        /// </summary>
        private ARMSettingsDataMapper _dataMapper;
        #endregion

        #region IARMSettingsRepository Members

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
        private ARMSettingsDataMapper DataMapper
        {
            get
            {
                if (_dataMapper == null)
                {
                    _dataMapper = new ARMSettingsDataMapper();
                }
                return _dataMapper;
            }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Populate an entity object from the database values.
        /// </summary>
        public ARMSettings GetSettings()
        {
            if (_fileNum != 0)
            {
                GenericHeader<ARMSettings> dbObj = new GenericHeader<ARMSettings>(_fileNum, _dataFolder, 2, DataMapper);
                dbObj.Data = new ARMSettings();

                if (dbObj.FetchCurrent())
                {
                    ARMSettings settings = dbObj.Data;
                    dbObj.ReleaseCurrent();
                    return settings;
                }
                else
                {
                    throw new DataException("Data Conflict:  Cannot retrieve ARM Settings.");
                }
            }

            return null;
        }
        #endregion

        #region RepositoryBase<ARMSettings,Short> Members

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
