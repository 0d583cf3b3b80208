/*
 * Opens company data files through DataFileHandles and records each attempt's outcome in status,
 * error and file-number properties, read right after OpenDataFile. Each opened number is kept
 * until ReleaseFiles closes them all.
 */
using System;
using System.Collections.Generic;
using Sage.Data.CRE.Transactional;

namespace Sage.Business.CRE
{
    /// <summary>
    /// The outcome of the last <see cref="PervasiveFileOpener.OpenDataFile"/>.
    /// </summary>
    public enum PervasiveFileOpenerStatus
    {
        NONE = 0,
        /// <summary>
        /// NONE and Success share 0, so a new opener's default status already reads as Success.
        /// </summary>
        Success = 0,
        Error = 1
    }

    /// <summary>
    /// Opens data files of a company folder by file name ("Master.ARM") and keeps their file numbers until released.
    /// </summary>
    public class PervasiveFileOpener
    {
        private readonly string _folder;
        private readonly List<short> _opened = new List<short>();

        public PervasiveFileOpener(string companyDataFolder, string userName, string password, bool shared)
        {
            _folder = companyDataFolder;
        }

        public PervasiveFileOpenerStatus GetStatus { get; private set; }

        public string GetError { get; private set; }

        public short GetFileNumber { get; private set; }

        public void OpenDataFile(string fileName, bool required)
        {
            try
            {
                GetFileNumber = DataFileHandles.Open(_folder, fileName);
                _opened.Add(GetFileNumber);
                GetStatus = PervasiveFileOpenerStatus.Success;
                GetError = null;
            }
            catch (Exception e)
            {
                // A failed open adds nothing to the list, so ReleaseFiles closes only files that
                // opened.
                GetFileNumber = 0;
                GetStatus = PervasiveFileOpenerStatus.Error;
                GetError = e.Message;
            }
        }

        public void ReleaseFiles()
        {
            _opened.ForEach(n => DataFileHandles.Close(n));
            // Clearing makes a second ReleaseFiles close nothing again.
            _opened.Clear();
        }
    }
}
