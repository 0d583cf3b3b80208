using System;
using System.Collections;
using System.Collections.Specialized;
using System.Data;

namespace Sage.Data.CRE
{
    /// <summary>
    /// The SQL access that the stored procedures run on: scans and inserts/updates of one table of a company data folder.
    /// </summary>
    public interface IDataBridge
    {
        /// <summary>
        /// The rows of <paramref name="tableName"/> (or of the table named by the parameter <c>__paramX</c> it names) that
        /// match <paramref name="whereClause"/>: <c>COL op __paramX</c> or <c>COL op number</c> conditions joined by AND/OR;
        /// "" is every row, <c>_RNF_ = -1,-1</c> no row (the columns only).
        /// </summary>
        DataTable ExecuteScan(string tableName, string whereClause, Hashtable parameters, Hashtable aliases, StringCollection columnNames, Hashtable columnAliases, LockAction lockAction, string orderBy);

        /// <summary>
        /// Inserts a row of <paramref name="columnValues"/>, or sets them on the rows that match <paramref name="whereClause"/> ("" is every row).
        /// </summary>
        void ExecuteNonQuery(string tableName, string whereClause, Hashtable parameters, Hashtable columnValues, QueryType queryType, DataTable result, out int recordsAffected);

        /// <summary>
        /// Creates a data file of the folder: its header records, each with empty fields.
        /// </summary>
        void CreateFile(string fileName, string fileAbbreviation, int options);
    }

    /// <summary>
    /// How a scan locks the records it reads.
    /// </summary>
    public enum LockAction
    {
        None = 0,
        LOCK_NONE = 0,
        Ignore = 0,
        LOCK_AUTO,
        Read,
        READ_NOLOCK,
        LockRecords,
        UnLock
    }

    /// <summary>
    /// What <see cref="IDataBridge.ExecuteNonQuery"/> does.
    /// </summary>
    public enum QueryType
    {
        Insert,
        INSERT = Insert,
        QUERY_INSERT = Insert,
        Update,
        UPDATE = Update,
        QUERY_UPDATE = Update,
        SQLStatement,
        StoredProcedure
    }

    /// <summary>
    /// A stored procedure failed.
    /// </summary>
    [Serializable]
    public class StoredProcedureException : Exception
    {
        public StoredProcedureException(string message)
            : base(message)
        {
        }
    }

    /// <summary>
    /// The SQL text a stored procedure stands for.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public sealed class StoredProcedureOriginalQueryAttribute : Attribute
    {
        public StoredProcedureOriginalQueryAttribute(string query)
        {
            Query = query;
        }

        public string Query { get; private set; }
    }

    /// <summary>
    /// The command that calls a stored procedure; <c>[!Type:Column:Default|Original:@p]</c> binds a parameter to a DataRow column version.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class StoredProcedureCallAttribute : Attribute
    {
        public StoredProcedureCallAttribute(string call)
        {
            Call = call;
        }

        public string Call { get; private set; }
    }

    /// <summary>
    /// The table a stored procedure reads or writes.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class StoredProcedureTableNameAttribute : Attribute
    {
        public StoredProcedureTableNameAttribute(string tableName)
        {
            TableName = tableName;
        }

        public string TableName { get; private set; }
    }

    /// <summary>
    /// The columns a stored procedure returns.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class StoredProcedureColumnsAttribute : Attribute
    {
        public StoredProcedureColumnsAttribute(params string[] columns)
        {
            Columns = columns;
        }

        public string[] Columns { get; private set; }
    }

    /// <summary>
    /// The column and table aliases of a stored procedure's query.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class StoredProcedureAliasInformationAttribute : Attribute
    {
        public StoredProcedureAliasInformationAttribute(string[] columnAliases, string[] columns, string[] tableAliases, string[] tables)
        {
            ColumnAliases = columnAliases;
            Columns = columns;
            TableAliases = tableAliases;
            Tables = tables;
        }

        public string[] ColumnAliases { get; private set; }

        public string[] Columns { get; private set; }

        public string[] TableAliases { get; private set; }

        public string[] Tables { get; private set; }
    }
}
