using System;

namespace Sage.Data.CRE.Transactional
{
    /// <summary>
    /// How a folder's records are to be read; a hint only, the store reads every way alike.
    /// </summary>
    public enum CursorMode
    {
        NONE,
        FKCounted,
        ReadOnly,
        ReadWrite,
        ForwardOnly,
        Buffered
    }

    /// <summary>
    /// A company data folder as the record API opens it; its store is created on first use.
    /// </summary>
    public class DataFolder
    {
        public DataFolder(string path)
            : this(path, CursorMode.NONE, string.Empty, string.Empty)
        {
        }

        public DataFolder(string path, CursorMode mode)
            : this(path, mode, string.Empty, string.Empty)
        {
        }

        public DataFolder(string path, CursorMode mode, string userName, string password)
        {
            Path = path;
            Mode = mode;
            Database = CompanyDatabase.Open(path);
        }

        public string Path { get; private set; }

        public CursorMode Mode { get; private set; }

        internal CompanyDatabase Database { get; private set; }
    }

    /// <summary>
    /// The one transaction of a company folder: the records written until Commit or Rollback are kept or dropped together.
    /// </summary>
    public class XioTransaction
    {
        private readonly CompanyDatabase _database;

        /// <summary>
        /// Opens the folder's transaction; throws while another is open on the folder.
        /// </summary>
        public XioTransaction(int flags, DataFolder folder)
        {
            _database = folder.Database;
            if (_database.Transaction != null)
            {
                throw new InvalidOperationException("A transaction is already open on " + folder.Path + ".");
            }
            _database.Transaction = _database.Connection.BeginTransaction();
        }

        public void Commit()
        {
            End().Commit();
        }

        public void Rollback()
        {
            End().Rollback();
        }

        private Mono.Data.Sqlite.SqliteTransaction End()
        {
            Mono.Data.Sqlite.SqliteTransaction transaction = _database.Transaction;
            if (transaction == null)
            {
                throw new InvalidOperationException("The transaction has ended.");
            }
            _database.Transaction = null;
            return transaction;
        }
    }
}
