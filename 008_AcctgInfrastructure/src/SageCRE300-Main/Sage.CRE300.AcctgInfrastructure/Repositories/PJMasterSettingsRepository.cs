/*
 * Reads the single settings record held by the data file that OpenSession points at, and returns
 * it as a read-only entity. OpenSession must run first: it stores the folder, opened ForwardOnly,
 * and the file number that Get then uses. While the file number is 0, Get returns null. Get
 * ignores its key, reads through a GenericHeader, and tags the result with the repository's
 * qualified name.
 */
using System.Linq;
using Sage.Data.CRE.Transactional;
using Sage.CRE300.AccountingCore.Interfaces;
using Sage.CRE300.AccountingCore.Entities;
using DataMappers = Sage.CRE300.AcctgInfrastructure.DataMappers;

namespace Sage.CRE300.AcctgInfrastructure.Repositories
{
    public class PJMasterSettingsRepository : RepositoryBase<PJMasterSettings, short>,
                                        IPJMasterSettingsRepository
    {
        #region Auto-Generated

        private const string _qualifiedName = "Sage.CRE300.AcctgInfrastructure.Repositories.PJMasterSettingsRepository";

        public void OpenSession(string dataFolder, int fileNum)
        {
            _dataFolder = new DataFolder(dataFolder, CursorMode.ForwardOnly);
            _fileNum = fileNum;
        }

        #endregion

        private DataMappers.PJMasterSettingsDataMapper _dataMapper;

        /// <summary>
        /// Creates the mapper on first use and reuses it on later calls within this repository.
        /// </summary>
        private DataMappers.PJMasterSettingsDataMapper DataMapper
        {
            get
            {
                if (_dataMapper == null)
                {
                    _dataMapper = new DataMappers.PJMasterSettingsDataMapper();
                }
                return _dataMapper;
            }
        }

        /// <summary>
        /// This fetches a specific record from the database as a read-only object.
        /// This is not an actual database locked record.
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public override PJMasterSettings Get(short key)
        {
            if (_fileNum != 0)
            {
                // The key argument plays no part here: the header is read with the fixed value 1,
                // into a fresh entity for the fetch to fill.
                var masterSettings = new GenericHeader<PJMasterSettings>(_fileNum, _dataFolder, 1, DataMapper);
                masterSettings.Data = new PJMasterSettings();
                if (masterSettings.FetchCurrent())
                {
                    masterSettings.Data.RepositoryQualifiedName = _qualifiedName;
                    return masterSettings.Data;
                }
            }
            return null;
        }

        public override string QualifiedName
        {
            get
            {
                return _qualifiedName;
            }
        }
    }
}
