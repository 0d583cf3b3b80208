using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace Sage.Data.CRE.Transactional
{
    /// <summary>
    /// An open data file of a company folder, as the file number the engine hands out stands for it.
    /// </summary>
    public sealed class DataFileHandle
    {
        internal DataFileHandle(string folder, string fileName)
        {
            Folder = folder;
            FileName = fileName;
            FileType = Path.GetExtension(fileName).TrimStart('.').ToUpperInvariant();
        }

        public string Folder { get; private set; }

        public string FileName { get; private set; }

        /// <summary>
        /// The data file's type, its extension ("ARM" for Master.ARM), which names its tables in the schema.
        /// </summary>
        public string FileType { get; private set; }
    }

    /// <summary>
    /// The file numbers of the open data files: a number is handed out when a file is opened and stands for it until released.
    /// </summary>
    public static class DataFileHandles
    {
        private static readonly Dictionary<int, DataFileHandle> _handles = new Dictionary<int, DataFileHandle>();
        private static short _last;

        /// <summary>
        /// Opens a data file of a company folder (its store is created on first use) and returns its file number.
        /// </summary>
        public static short Open(string folder, string fileName)
        {
            CompanyDatabase.Open(folder);
            lock (_handles)
            {
                _handles.Add(++_last, new DataFileHandle(Path.GetFullPath(folder), fileName));
                return _last;
            }
        }

        /// <summary>
        /// The open data file a file number stands for.
        /// </summary>
        public static DataFileHandle Get(int fileNum)
        {
            lock (_handles)
            {
                DataFileHandle handle;
                if (!_handles.TryGetValue(fileNum, out handle))
                {
                    throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, "File number {0} is not open.", fileNum));
                }
                return handle;
            }
        }

        /// <summary>
        /// Releases a file number.
        /// </summary>
        public static void Close(int fileNum)
        {
            lock (_handles)
            {
                _handles.Remove(fileNum);
            }
        }
    }
}
