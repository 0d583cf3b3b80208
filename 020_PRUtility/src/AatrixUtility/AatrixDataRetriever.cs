using System;
using System.Collections;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;
using Sage.AOF;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;

namespace AatrixUtility
{
    /// <summary>
    /// Base of the Aatrix query managers: <see cref="PervasiveData"/> reads and writes the payroll data of the session's company.
    /// </summary>
    public class AatrixDataRetriever
    {
        /// <summary>
        /// The payroll data of the session's company: stored procedure calls ("call ...;sp [!Type:@p]", parameters from the
        /// working set) and plain SQL as the payroll programs write it (Pervasive date literals #date#).
        /// </summary>
        protected static class PervasiveData
        {
            private static CompanyDatabase Database
            {
                // Read on every use from the current session's data folder, so the database
                // follows the session's company.
                get { return CompanyDatabase.Open(CRESessionFactory.GetCRESession().CompanyDataFolder); }
            }

            public static DataTable GetDataTable(string command)
            {
                return GetDataTable(command, new WorkingSet());
            }

            public static DataTable GetDataTable(string command, WorkingSet ws)
            {
                object result = Execute(command, ws);
                DataSet dataSet = result as DataSet;
                // A DataSet result gives its first table, or null when it has none. Any other
                // result is taken as a DataTable, or null.
                DataTable table = dataSet != null ? (dataSet.Tables.Count > 0 ? dataSet.Tables[0] : null) : result as DataTable;
                // Pervasive reads an empty date (kept here as DateTime.MinValue) as null, as the generators expect.
                foreach (DataColumn column in table == null ? new DataColumn[0] : table.Columns.Cast<DataColumn>().Where(c => c.DataType == typeof(DateTime)).ToArray())
                {
                    // The column must be writable and accept DBNull before a MinValue is replaced;
                    // otherwise the assignment throws.
                    column.ReadOnly = false;
                    column.AllowDBNull = true;
                    foreach (DataRow row in table.Rows.Cast<DataRow>().Where(r => r[column] is DateTime && (DateTime)r[column] == DateTime.MinValue))
                    {
                        row[column] = DBNull.Value;
                    }
                }
                // AcceptChanges marks the replaced dates as unchanged, so the table reads as
                // freshly loaded. The null check covers a command that yields no table.
                table?.AcceptChanges();
                return table;
            }

            public static object ExecuteScalarCommand(string command)
            {
                return ExecuteScalarCommand(command, new WorkingSet());
            }

            public static object ExecuteScalarCommand(string command, WorkingSet ws)
            {
                DataTable table = GetDataTable(command, ws);
                object value = table != null && table.Rows.Count > 0 ? table.Rows[0][0] : null;
                // Counts come back from SQLite as long and are returned as int. A value beyond int
                // range, such as 3000000000, throws OverflowException.
                return value is long ? Convert.ToInt32(value) : value;
            }

            public static void ExecuteNonQueryCommand(string command)
            {
                Execute(command, new WorkingSet());
            }

            /// <summary>
            /// Inserts the rows of <paramref name="table"/> with "INSERT INTO table (columns)", the columns taken from the rows in order.
            /// </summary>
            public static void UpdateFromDataTable(string command, DataTable table)
            {
                // For "INSERT INTO T (A, B) VALUES ...", group 1 is "T" and group 2 is "A, B".
                // Text after the closing parenthesis is ignored, and a command with no column list
                // is refused.
                Match insert = Regex.Match(command, @"^\s*INSERT\s+INTO\s+(\S+)\s*\(([^)]*)\)", RegexOptions.IgnoreCase);
                if (!insert.Success)
                {
                    throw new NotSupportedException(command);
                }
                string[] columns = insert.Groups[2].Value.Split(',').Select(c => c.Trim()).ToArray();
                foreach (DataRow row in table.Rows)
                {
                    // One command runs per row, so an empty table inserts nothing.
                    using (SqliteCommand sql = Database.CreateCommand(null))
                    {
                        sql.CommandText = "INSERT INTO " + insert.Groups[1].Value + " (" + string.Join(", ", columns) + ") VALUES (" + string.Join(", ", columns.Select((c, i) => "@p" + i)) + ")";
                        for (int i = 0; i < columns.Length; i++)
                        {
                            // Values bind by position: column i takes row[i]. The table's column
                            // order must therefore follow the listed columns.
                            sql.Parameters.AddWithValue("@p" + i, row[i]);
                        }
                        sql.ExecuteNonQuery();
                    }
                }
            }

            /// <summary>
            /// Runs the SQL of the "UpdateCmd" parameter; the table's rows are then unchanged.
            /// </summary>
            public static void UpdateFromDataTable(Hashtable parameters, DataTable table, WorkingSet ws)
            {
                // No row of the table is written; only UpdateCmd runs. AcceptChanges then clears
                // the rows' pending state.
                Execute((string)parameters["UpdateCmd"], ws);
                table.AcceptChanges();
            }

            public static void BeginTransaction()
            {
                Database.Transaction = Database.Connection.BeginTransaction();
            }

            public static void CommitTransaction()
            {
                Database.Transaction.Commit();
                Database.Transaction = null;
            }

            public static void RollbackTransaction()
            {
                Database.Transaction.Rollback();
                Database.Transaction = null;
            }

            private static object Execute(string command, WorkingSet ws)
            {
                // A "call ..." command runs as a stored procedure. Each parameter is read from the
                // working set under its name prefixed with "@".
                if (command.TrimStart().StartsWith("call ", StringComparison.OrdinalIgnoreCase))
                {
                    int count;
                    return StoredProcedureCommand.Parse(command).Execute(new CompanyDataBridge(Database), p => ws.GetValue("@" + p.Name), out count);
                }
                // A Pervasive literal between # signs is parsed in the current culture and becomes
                // a quoted 'yyyy-MM-dd HH:mm:ss' string. The literal must therefore follow that
                // culture's date order.
                string text = Regex.Replace(command, "#([^#]+)#", m => "'" + DateTime.Parse(m.Groups[1].Value, CultureInfo.CurrentCulture).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "'");
                // "DELETE T WHERE ..." becomes "DELETE FROM T WHERE ...", as SQLite requires FROM.
                // A command that already has FROM is left as it is.
                text = Regex.Replace(text, @"^\s*DELETE\s+(?!FROM\b)", "DELETE FROM ", RegexOptions.IgnoreCase);
                // A date written as text ('5/22/2026 12:00:00 AM', the ROE date) is stored as the store keeps dates.
                text = Regex.Replace(text, @"'(\d{1,2}/\d{1,2}/\d{4})(?: 12:00:00 AM| 00:00:00)?'", m => "'" + DateTime.Parse(m.Groups[1].Value, CultureInfo.CurrentCulture).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "'");
                // A statement with no result set yields an empty table.
                using (SqliteCommand sql = Database.CreateCommand(text))
                {
                    DataTable table = new DataTable();
                    using (SqliteDataReader reader = sql.ExecuteReader())
                    {
                        table.Load(reader);
                    }
                    return table;
                }
            }
        }
    }
}

namespace PRUtility
{
    /// <summary>
    /// String helpers of the Aatrix generators.
    /// </summary>
    public static class StringExtensions
    {
        /// <summary>Doubles the single quotes of a value put in a SQL or DataTable expression.</summary>
        public static string MakeStringSafeForSQL(this string value)
        {
            return Sage.STO.AatrixIntegration.Setup.MakeStringSafeForSQL(value);
        }
    }
}
