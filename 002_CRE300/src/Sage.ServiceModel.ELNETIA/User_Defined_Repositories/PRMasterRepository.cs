/*
 * Reads the PREFTSettings header from one data file. OpenSession must be called first: it builds
 * the DataFolder and stores the file number that GetPREFTSettings reads through. Until then,
 * GetPREFTSettings returns null without touching any data. The data mapper is created on first use
 * and reused for the life of the instance.
 */
using System;
using Sage.Data.CRE;
using Sage.CRE300.Accounting.Domain;
using Sage.CRE300.Accounting.DAL;
using Sage.Data.CRE.Transactional;

namespace Sage.CRE300.Accounting
{
    public class PRMasterRepository : IPRMasterRepository, IDisposable
    {
        private Sage.Data.CRE.Transactional.DataFolder _dataFolder = null;
        /// <summary>
        /// Zero means no session is open. GetPREFTSettings checks it before any data access.
        /// </summary>
        private int _fileNum = 0;

        // mappers
        private PREFTSettingsDataMapper _prEFTSettingsDataMapper = null;

        #region Public Methods

        /// <summary>
        /// Calling this again replaces both the folder and the file number. Passing 0 leaves the
        /// repository inactive.
        /// </summary>
        public void OpenSession(String dataFolder, int fileNum)
        {
            _dataFolder = new Sage.Data.CRE.Transactional.DataFolder(dataFolder, Sage.Data.CRE.Transactional.CursorMode.NONE, "", "");
            _fileNum = fileNum;
        }

        /// <summary>
        /// PREFTSettingsDataMapper object used to translate DTOs to Conxion physical format
        /// </summary>
        private PREFTSettingsDataMapper PREFTSettingsDataMapper
        {
            get
            {
                if (_prEFTSettingsDataMapper == null)
                {
                    _prEFTSettingsDataMapper = new PREFTSettingsDataMapper();
                }
                return _prEFTSettingsDataMapper;
            }
        }

        /// <summary>
        /// Gets the IPREFTSettings
        /// </summary>
        /// <returns>the IPREFTSettings</returns>
        [CLSCompliant(false)]
        public IPREFTSettings GetPREFTSettings()
        {
            if (_fileNum != 0)
            {
                GenericHeader<PREFTSettings> genericHeader = new GenericHeader<Domain.PREFTSettings>(_fileNum, _dataFolder, 1, this.PREFTSettingsDataMapper);
                genericHeader.Data = new PREFTSettings();

                // A failed fetch falls through to the final null, so callers get the same null
                // whether no session is open or no header record was read.
                bool ok = genericHeader.FetchCurrent(false);

                if (ok) 
                {
                    return genericHeader.Data;
                }
            }
            return null;
        }

        #endregion
        #region IDisposable Members

        public void Dispose()
        {
            // Dispose of our managed resources
            Dispose(true);
            // The GC no longer needs to track this object 
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Empty, so disposing releases nothing held here. Subclasses can override this to add
        /// cleanup.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
        }

        #endregion
    }
}
