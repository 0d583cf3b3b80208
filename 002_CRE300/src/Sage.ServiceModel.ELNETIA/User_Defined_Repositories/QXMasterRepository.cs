/*
 * Counts the security users and the displayed security roles held in one data file opened by
 * OpenSession. Both counts read through the same DataFolder and file number. Users are read via
 * record number 1 and roles via record number 4, each scanned from first to last on key 0. While
 * no session is open, both methods return 0. Each data mapper is created on first use and cached
 * per instance.
 */
using System;
using Sage.CRE300.Accounting.Domain;
using Sage.CRE300.Accounting.DAL;
using Sage.Data.CRE.Transactional;

namespace Sage.CRE300.Accounting
{
    public class QXMasterRepository : IQXMasterRepository, IDisposable
    {
        private Sage.Data.CRE.Transactional.DataFolder _dataFolder = null;
        /// <summary>
        /// Zero until OpenSession sets it. Both count methods skip the scan and return 0 while it
        /// is zero.
        /// </summary>
        private int _fileNum = 0;

        // mappers
        private SecurityUserDataMapper _securityUserDataMapper = null;
        /// <summary>
        /// Stays null until the SecurityRoleDataMapper property first builds it.
        /// </summary>
        private SecurityRoleDataMapper _securityRoleDataMapper = null;

        #region Public Methods

        public void OpenSession(String dataFolder, int fileNum)
        {
            _dataFolder = new Sage.Data.CRE.Transactional.DataFolder(dataFolder, Sage.Data.CRE.Transactional.CursorMode.NONE, "", "");
            _fileNum = fileNum;
        }

        /// <summary>
        /// SecurityUserDataMapper object used to translate DTOs to Conxion physical format
        /// </summary>
        private SecurityUserDataMapper SecurityUserDataMapper
        {
            get
            {
                if (_securityUserDataMapper == null)
                {
                    _securityUserDataMapper = new SecurityUserDataMapper();
                }
                return _securityUserDataMapper;
            }
        }

        /// <summary>
        /// Gets the user count
        /// </summary>
        /// <returns>the user count</returns>
        public int GetUserCount()
        {
            int count = 0;

            if (_fileNum != 0)
            {
                GenericRecord<SecurityUser> secUserRec = new GenericRecord<SecurityUser>(_fileNum,
                    _dataFolder, 1, this.SecurityUserDataMapper);
                
                // The fetches fill this Data object in place. The loop below only counts records,
                // so the same instance is reused for every fetch.
                secUserRec.Data = new SecurityUser();

                // Each successful fetch adds one, so an empty file yields 0. Example: with three
                // users, FetchFirst and two FetchNext calls succeed, the third FetchNext fails,
                // and count ends at 3.
                bool ok = secUserRec.FetchFirst(0, false);
                while (ok)
                {
                    count++;
                    ok = secUserRec.FetchNext(0, false);
                }
            }
            return count;
        }

       /// <summary>
        /// SecurityRoleDataMapper object used to translate DTOs to Conxion physical format
        /// </summary>
        private SecurityRoleDataMapper SecurityRoleDataMapper
        {
            get
            {
                if (_securityRoleDataMapper == null)
                {
                    _securityRoleDataMapper = new SecurityRoleDataMapper();
                }
                return _securityRoleDataMapper;
            }
        }

        /// <summary>
        /// Gets the role count
        /// </summary>
        /// <returns>the role count</returns>
        public int GetRoleCount()
        {
            int count = 0;

            if (_fileNum != 0)
            {
                // Uses record number 4 of the same file whose record number 1 GetUserCount reads,
                // so both counts depend on the one file number passed to OpenSession.
                GenericRecord<SecurityRole> secRoleRec = new GenericRecord<SecurityRole>(_fileNum,
                    _dataFolder, 4, this.SecurityRoleDataMapper);

                secRoleRec.Data = new SecurityRole();

                bool ok = secRoleRec.FetchFirst(0, false);
                while (ok)
                {
                    // Records that are not displayed still advance the scan but add nothing.
                    // Example: five roles with two not displayed gives 3.
                    if (secRoleRec.Data.Displayed)//excluded hidden and reserved names
                        count++;
                    ok = secRoleRec.FetchNext(0, false);
                }
            }
            return count;
        }

        #endregion
        #region IDisposable Members
        
        /// <summary>
        /// Calls the empty virtual Dispose(bool), so nothing held by this class is freed here.
        /// </summary>
        public void Dispose()
        {
            // Dispose of our managed resources
            Dispose(true);
            // The GC no longer needs to track this object 
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
        }

        #endregion
    }
}
