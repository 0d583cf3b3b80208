using System;
using System.Collections.Generic;
using System.IO;
using Mono.Data.Sqlite;

namespace Sage.Data.CRE.Transactional
{
    /// <summary>
    /// The one store of a company data folder: a SQLite database in the folder, created with every table of
    /// <see cref="CompanySchema"/> on first open. The record API and the SQL API share its one connection per
    /// folder, so that both see the same rows and the same open transaction.
    /// </summary>
    public sealed class CompanyDatabase
    {
        /// <summary>
        /// The name of the store's file inside a company data folder.
        /// </summary>
        public const string FileName = "Company.sqlite";

        private static readonly Dictionary<string, CompanyDatabase> _open = new Dictionary<string, CompanyDatabase>(StringComparer.OrdinalIgnoreCase);

        private CompanyDatabase(string folder)
        {
            Folder = folder;
            Directory.CreateDirectory(folder);
            Connection = new SqliteConnection("Data Source=" + Path.Combine(folder, FileName));
            Connection.Open();
            using (SqliteCommand command = Connection.CreateCommand())
            {
                foreach (TableSchema table in CompanySchema.Instance.Tables)
                {
                    command.CommandText = table.CreateSql();
                    command.ExecuteNonQuery();
                }
            }
        }

        public string Folder { get; private set; }

        public SqliteConnection Connection { get; private set; }

        /// <summary>
        /// The transaction open on this folder, or null.
        /// </summary>
        public SqliteTransaction Transaction { get; set; }

        /// <summary>
        /// The store of a company data folder, opened (and created with the schema) on first use.
        /// </summary>
        public static CompanyDatabase Open(string folder)
        {
            string path = Path.GetFullPath(folder);
            lock (_open)
            {
                CompanyDatabase database;
                if (!_open.TryGetValue(path, out database))
                {
                    database = new CompanyDatabase(path);
                    _open.Add(path, database);
                }
                return database;
            }
        }

        /// <summary>
        /// A command on the folder's connection, enlisted in the open transaction.
        /// </summary>
        public SqliteCommand CreateCommand(string sql)
        {
            SqliteCommand command = Connection.CreateCommand();
            command.CommandText = sql;
            command.Transaction = Transaction;
            return command;
        }
    }
}
