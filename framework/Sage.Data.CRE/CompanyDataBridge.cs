/*
 * Turns the stored procedures' table scans and writes into SQL on the folder's SQLite store.
 * ExecuteScan and ExecuteNonQuery first resolve the table through Table, then build their SQL
 * text. Where rewrites each simple comparison into either a bound parameter on the same command or
 * an IS NULL test. Every command comes from CompanyDatabase.CreateCommand, so it runs in whatever
 * transaction the store holds at that moment. CreateFile reuses ExecuteNonQuery to give each empty
 * header table of a file type one row of empty values.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;
using Sage.Data.CRE.Transactional;

namespace Sage.Data.CRE
{
    /// <summary>
    /// The <see cref="IDataBridge"/> of a company data folder: runs the stored procedures' scans and updates on the
    /// folder's store (<see cref="CompanyDatabase"/>), inside its open transaction. No record locks are kept
    /// (<see cref="LockAction"/> is accepted as given): the store has one connection per folder.
    /// </summary>
    public class CompanyDataBridge : IDataBridge
    {
        private const string ParameterPrefix = "__param";
        /// <summary>
        /// Matches one comparison: a column, an operator, then a __param key or a number literal;
        /// AND, OR and parentheses between matches stay as written. Two-character operators come
        /// first in the alternation, so "A&lt;&gt;B" is read as &lt;&gt; rather than &lt;. For
        /// example, "EMPNO = __param1 AND RATE &gt; 2.5" gives two matches.
        /// </summary>
        private static readonly Regex Condition = new Regex(@"(\w+)\s*(<>|>=|<=|=|<|>)\s*(__param\w+|-?\d+(?:\.\d+)?)");
        private readonly CompanyDatabase _database;

        public CompanyDataBridge(CompanyDatabase database)
        {
            _database = database;
        }

        public DataTable ExecuteScan(string tableName, string whereClause, Hashtable parameters, Hashtable aliases, StringCollection columnNames, Hashtable columnAliases, LockAction lockAction, string orderBy)
        {
            TableSchema table = Table(tableName, parameters);
            // With no column list, every schema column is returned in schema order. A named column
            // goes through Column, so an unknown name throws before any SQL runs.
            List<ColumnSchema> columns = columnNames == null || columnNames.Count == 0 ? table.Columns.ToList() : columnNames.Cast<string>().Select(c => Column(table, c)).ToList();
            DataTable result = new DataTable(table.Name);
            foreach (ColumnSchema column in columns)
            {
                result.Columns.Add(column.Name, column.Type);
            }
            // The _RNF_ clause asks for no rows: the caller gets the empty table with its columns,
            // and the store is not read.
            if (whereClause.Trim().StartsWith("_RNF_", StringComparison.Ordinal))
            {
                return result;
            }
            using (SqliteCommand command = _database.CreateCommand(null))
            {
                // Where runs while the text is built, so its @w values are bound on this command
                // before it executes; orderBy is used as a single bracketed column name.
                command.CommandText = string.Format(CultureInfo.InvariantCulture, "SELECT {0} FROM [{1}]{2}{3}",
                    string.Join(", ", columns.Select(c => "[" + c.Name + "]")), table.Name, Where(table, whereClause, parameters, command),
                    string.IsNullOrEmpty(orderBy) ? "" : " ORDER BY [" + orderBy.Trim() + "]");
                using (SqliteDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // Reader ordinal i matches columns[i] because the SELECT lists the columns
                        // in that order; ToClr converts each stored value to its column's type.
                        result.Rows.Add(columns.Select((c, i) => c.ToClr(reader.GetValue(i))).ToArray());
                    }
                }
            }
            // Marks the loaded rows Unchanged, so a caller's later edits show as Modified while
            // the Original version keeps the values read here.
            result.AcceptChanges();
            return result;
        }

        /// <summary>
        /// Insert or Update as asked; SQLStatement and StoredProcedure insert with an empty where clause and update with one.
        /// </summary>
        public void ExecuteNonQuery(string tableName, string whereClause, Hashtable parameters, Hashtable columnValues, QueryType queryType, DataTable result, out int recordsAffected)
        {
            TableSchema table = Table(tableName, parameters);
            // For example, SQLStatement with a blank where clause inserts, StoredProcedure with
            // "ID = __param1" updates, and Update with "" updates every row.
            bool insert = queryType == QueryType.Insert || (queryType != QueryType.Update && string.IsNullOrWhiteSpace(whereClause));
            using (SqliteCommand command = _database.CreateCommand(null))
            {
                if (insert)
                {
                    // An insert writes every schema column: a column missing from columnValues
                    // gets its EmptyValue, and a null value becomes DBNull through Value.
                    command.CommandText = string.Format(CultureInfo.InvariantCulture, "INSERT INTO [{0}] ({1}) VALUES ({2})", table.Name,
                        string.Join(", ", table.Columns.Select(c => "[" + c.Name + "]")), string.Join(", ", table.Columns.Select((c, i) => "@c" + i)));
                    for (int i = 0; i < table.Columns.Count; i++)
                    {
                        ColumnSchema column = table.Columns[i];
                        command.Parameters.AddWithValue("@c" + i, columnValues.ContainsKey(column.Name) ? Value(columnValues[column.Name]) : column.EmptyValue());
                    }
                }
                else
                {
                    // An update sets only the given keys. Its @c parameters are added before Where
                    // runs, so Where's @w names, taken from the parameter count, never collide
                    // with them: two values give @c0 and @c1, and the first where value gets @w2.
                    List<string> names = columnValues.Keys.Cast<string>().ToList();
                    for (int i = 0; i < names.Count; i++)
                    {
                        command.Parameters.AddWithValue("@c" + i, Value(columnValues[names[i]]));
                    }
                    command.CommandText = string.Format(CultureInfo.InvariantCulture, "UPDATE [{0}] SET {1}{2}", table.Name,
                        string.Join(", ", names.Select((n, i) => "[" + Column(table, n).Name + "] = @c" + i)), Where(table, whereClause, parameters, command));
                }
                recordsAffected = command.ExecuteNonQuery();
            }
        }

        public void CreateFile(string fileName, string fileAbbreviation, int options)
        {
            // Header tables of the file type are matched case-insensitively. A table that already
            // holds rows is skipped, so calling CreateFile again adds nothing.
            foreach (TableSchema table in CompanySchema.Instance.Tables.Where(t => t.IsHeader && string.Equals(t.FileType, fileAbbreviation, StringComparison.OrdinalIgnoreCase)))
            {
                using (SqliteCommand command = _database.CreateCommand("SELECT COUNT(*) FROM [" + table.Name + "]"))
                {
                    if (Convert.ToInt64(command.ExecuteScalar(), CultureInfo.InvariantCulture) > 0)
                    {
                        continue;
                    }
                }
                int count;
                ExecuteNonQuery(table.Name, "", null, new Hashtable(), QueryType.Insert, null, out count);
            }
        }

        private static TableSchema Table(string tableName, Hashtable parameters)
        {
            // A name beginning with __param is a key into parameters, whose value is the real
            // table name.
            string name = tableName.StartsWith(ParameterPrefix, StringComparison.Ordinal) ? (string)parameters[tableName] : tableName;
            TableSchema table = CompanySchema.Instance.FindTable(name);
            if (table == null)
            {
                throw new StoredProcedureException("Unknown table " + name);
            }
            return table;
        }

        private static ColumnSchema Column(TableSchema table, string name)
        {
            ColumnSchema column = table.Column(name);
            if (column == null)
            {
                throw new StoredProcedureException("Unknown column " + table.Name + "." + name);
            }
            return column;
        }

        private static object Value(object value)
        {
            return value ?? DBNull.Value;
        }

        /// <summary>
        /// The SQL where clause of a procedure's one, its <c>__paramX</c> values bound on the command; a comparison with a null value tests for NULL.
        /// A date passed as text (as the payroll procedures pass it, in the current culture) is compared as a date.
        /// </summary>
        private static string Where(TableSchema table, string whereClause, Hashtable parameters, SqliteCommand command)
        {
            if (string.IsNullOrWhiteSpace(whereClause))
            {
                return "";
            }
            string where = Condition.Replace(whereClause, match =>
            {
                string column = "[" + match.Groups[1].Value + "]", op = match.Groups[2].Value, operand = match.Groups[3].Value;
                // A number literal stays in the SQL text as written.
                if (!operand.StartsWith(ParameterPrefix, StringComparison.Ordinal))
                {
                    return column + " " + op + " " + operand;
                }
                object value = parameters[operand];
                // A null or DBNull value turns the comparison into a NULL test: "<>" becomes IS
                // NOT NULL, and every other operator becomes IS NULL.
                if (value == null || value is DBNull)
                {
                    return column + (op == "<>" ? " IS NOT NULL" : " IS NULL");
                }
                // The name is taken from the command's current parameter count, so it is unique on
                // this command.
                string name = "@w" + command.Parameters.Count;
                ColumnSchema compared = table.Column(match.Groups[1].Value);
                // A column the schema lacks leaves compared null, and the value is bound as given;
                // a string that does not parse as a date makes DateTime.Parse throw.
                if (compared != null && compared.Type == typeof(DateTime) && value is string)
                {
                    value = DateTime.Parse((string)value, CultureInfo.CurrentCulture);
                }
                command.Parameters.AddWithValue(name, value);
                return column + " " + op + " " + name;
            });
            return " WHERE " + where;
        }
    }
}
