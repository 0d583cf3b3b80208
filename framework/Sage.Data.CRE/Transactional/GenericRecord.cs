using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using Mono.Data.Sqlite;

namespace Sage.Data.CRE.Transactional
{
    /// <summary>
    /// One record type of an open data file, read and written through a mapper: the fetches fill <see cref="Data"/>,
    /// the seeks take their key values from it, and Update and Delete act on the row fetched last.
    /// </summary>
    public class GenericRecord<T>
    {
        private readonly RecordTable _record;

        public GenericRecord(int fileNum, DataFolder dataFolder, int recNum, IDataMapper mapper)
        {
            // The table is chosen by the open file's type and the record number; an unknown pair
            // throws here, at construction.
            _record = new RecordTable(dataFolder, CompanySchema.Instance.FindRecord(DataFileHandles.Get(fileNum).FileType, recNum, false), mapper);
            Dictionary = new XioDictionary(dataFolder, fileNum);
        }

        public T Data { get; set; }

        public XioDictionary Dictionary { get; private set; }

        public bool FetchEQ(int keyNum, bool lockRecord = false)
        {
            return Seek(keyNum, "=");
        }

        public bool FetchGE(int keyNum, bool lockRecord = false)
        {
            return Seek(keyNum, ">=");
        }

        public bool FetchGT(int keyNum, bool lockRecord = false)
        {
            return Seek(keyNum, ">");
        }

        public bool FetchFirst(int keyNum, bool lockRecord = false)
        {
            // With no condition this is the first row in the order of the key.
            return _record.Fetch(Data, keyNum, null, null);
        }

        /// <summary>
        /// The row after the one fetched last, in the order of the key.
        /// </summary>
        public bool FetchNext(int keyNum, bool lockRecord = false)
        {
            return _record.FetchNext(Data, keyNum);
        }

        /// <summary>
        /// Writes <see cref="Data"/> as a new row; a row with the same key 0 is refused with <see cref="ConstraintException"/>.
        /// </summary>
        public void Insert()
        {
            _record.Insert(Data);
        }

        public void Update()
        {
            _record.Update(Data);
        }

        public void Delete()
        {
            _record.Delete();
        }

        /// <summary>
        /// Releases the locks of this record; the store keeps none outside a transaction.
        /// </summary>
        public void UnlockAllRecords()
        {
        }

        private bool Seek(int keyNum, string op)
        {
            string[] fields = _record.KeyFields(keyNum);
            // The key values come from Data through the mapper. Rowid is not compared, so ">"
            // skips every row that has an equal key.
            return _record.Fetch(Data, keyNum, RecordTable.Compare(fields, op, false), fields.Select(f => _record.FieldValue(Data, f)).ToArray());
        }
    }

    /// <summary>
    /// The header record of an open data file, read and written through a mapper.
    /// </summary>
    public class GenericHeader<T>
    {
        private readonly RecordTable _record;

        public GenericHeader(int fileNum, DataFolder dataFolder, int recNum, IDataMapper mapper)
        {
            _record = new RecordTable(dataFolder, CompanySchema.Instance.FindRecord(DataFileHandles.Get(fileNum).FileType, recNum, true), mapper);
        }

        public T Data { get; set; }

        public bool FetchCurrent(bool lockRecord = false)
        {
            // Unless the mapper or schema knows a key -1, the key is empty and the order is rowid
            // alone, so the header is the table's first row.
            return _record.Fetch(Data, -1, null, null);
        }

        /// <summary>
        /// Writes <see cref="Data"/> as the header (the first write of a new folder's header adds it).
        /// </summary>
        public void Update()
        {
            // If nothing has been fetched, LocateFirst makes the first row current. If the table
            // is empty, the header is inserted, which checks key 0 like any insert.
            if (_record.RowId == null && !_record.LocateFirst())
            {
                _record.Insert(Data);
            }
            else
            {
                _record.Update(Data);
            }
        }

        public void ReleaseCurrent()
        {
        }
    }

    /// <summary>
    /// The SQL behind a record type: fetches in key order, inserts, updates and deletes of one table.
    /// </summary>
    internal sealed class RecordTable
    {
        /// <summary>
        /// Fields ending in these are set on every insert and update. The O endings take the user
        /// name; the others take the time.
        /// </summary>
        private static readonly string[] StampEndings = { "DSTMP", "TSTMP", "OSTMP", "DSTAMP", "TSTAMP", "OSTAMP" };
        private readonly CompanyDatabase _database;
        private readonly TableSchema _table;
        private readonly IDataMapper _mapper;
        /// <summary>
        /// Raw column values of the current row, by name in any case. FetchNext resumes from them,
        /// with RowId breaking ties.
        /// </summary>
        private Dictionary<string, object> _current;

        internal RecordTable(DataFolder folder, TableSchema table, IDataMapper mapper)
        {
            _database = folder.Database;
            _table = table;
            _mapper = mapper;
        }

        /// <summary>
        /// The row fetched last, or null.
        /// </summary>
        internal long? RowId { get; private set; }

        /// <summary>
        /// The key's fields as the mapper names them, else as the schema does; a key neither knows is no order at all.
        /// </summary>
        internal string[] KeyFields(int keyNum)
        {
            try
            {
                // Any exception from the mapper falls back to the schema's key list.
                return _mapper.GetKeyFields(keyNum).ToArray();
            }
            catch (Exception)
            {
                try
                {
                    return _table.Key(keyNum);
                }
                catch (ArgumentException)
                {
                    // An empty key matches every row and orders by rowid alone.
                    return new string[0];
                }
            }
        }

        /// <summary>
        /// A comparison of the fields (and the row id last, when asked) with parameters @p0..: "=", "&gt;=" or "&gt;" in key order.
        /// </summary>
        internal static string Compare(string[] fields, string op, bool withRowId)
        {
            List<string> names = fields.Select(f => "[" + f + "]").ToList();
            if (withRowId)
            {
                names.Add("rowid");
            }
            if (op == "=" || names.Count == 0)
            {
                // IS rather than = makes NULL match NULL. With no names the condition is "1",
                // which matches every row.
                return names.Count == 0 ? "1" : string.Join(" AND ", names.Select((n, i) => n + " IS @p" + i));
            }
            List<string> terms = new List<string>();
            // The comparison is lexicographic. Fields A,B with ">=" give ([A] > @p0) OR ([A] IS
            // @p0 AND [B] >= @p1).
            for (int i = 0; i < names.Count; i++)
            {
                string last = i == names.Count - 1 ? op : ">";
                terms.Add("(" + string.Join(" AND ", names.Take(i).Select((n, j) => n + " IS @p" + j).Concat(new[] { names[i] + " " + last + " @p" + i })) + ")");
            }
            return string.Join(" OR ", terms);
        }

        /// <summary>
        /// A field of the object as the store keeps it: empty as its column's empty value, an empty date as null.
        /// </summary>
        internal object FieldValue(object data, string field)
        {
            ColumnSchema column = Column(field);
            object value = _mapper.GetField(data, field);
            // Empty values are stored as "", 0 or false, but an empty date is stored as NULL; Load
            // reverses this.
            return value == null || value is DBNull ? (column.Type == typeof(DateTime) ? DBNull.Value : column.EmptyValue()) : column.ToClr(value);
        }

        internal bool Fetch(object data, int keyNum, string where, object[] values)
        {
            string[] order = KeyFields(keyNum);
            string sql = "SELECT rowid, * FROM [" + _table.Name + "]" + (where == null ? "" : " WHERE " + where)
                + " ORDER BY " + string.Join(", ", order.Select(f => "[" + f + "]").Concat(new[] { "rowid" })) + " LIMIT 1";
            using (SqliteCommand command = _database.CreateCommand(sql))
            {
                for (int i = 0; values != null && i < values.Length; i++)
                {
                    command.Parameters.AddWithValue("@p" + i, values[i]);
                }
                using (SqliteDataReader reader = command.ExecuteReader())
                {
                    if (!reader.Read())
                    {
                        return false;
                    }
                    // Column 0 is rowid, so the row's own columns start at 1.
                    _current = Enumerable.Range(1, reader.FieldCount - 1).ToDictionary(i => reader.GetName(i), i => reader.GetValue(i), StringComparer.OrdinalIgnoreCase);
                    // A miss returns before this line, so the row fetched earlier stays current
                    // for Update and Delete.
                    RowId = Convert.ToInt64(reader.GetValue(0), CultureInfo.InvariantCulture);
                    Load(data, reader);
                    return true;
                }
            }
        }

        internal bool FetchNext(object data, int keyNum)
        {
            if (_current == null)
            {
                // With nothing fetched yet, FetchNext acts as FetchFirst.
                return Fetch(data, keyNum, null, null);
            }
            string[] fields = KeyFields(keyNum);
            // The position is taken from the row as stored, not from Data, so edits to Data do not
            // move it. A key field that is not a column throws KeyNotFoundException.
            List<object> values = fields.Select(f => _current[f]).ToList();
            // Rowid is the last parameter, matching Compare with withRowId.
            values.Add(RowId);
            return Fetch(data, keyNum, Compare(fields, ">", true), values.ToArray());
        }

        internal void Insert(object data)
        {
            string[] key = KeyFields(0);
            // Only key 0 is checked. A table with no key 0 accepts duplicates.
            if (key.Length > 0 && Exists(Compare(key, "=", false), key.Select(f => FieldValue(data, f)).ToArray()))
            {
                throw new ConstraintException(string.Format(CultureInfo.InvariantCulture, "{0} already holds a record with this key.", _table.Name));
            }
            List<string> fields = Stamp(data);
            Execute("INSERT INTO [" + _table.Name + "] (" + string.Join(", ", fields.Select(f => "[" + f + "]")) + ") VALUES ("
                + string.Join(", ", fields.Select((f, i) => "@p" + i)) + ")", data, fields);
            using (SqliteCommand command = _database.CreateCommand("SELECT last_insert_rowid()"))
            {
                // last_insert_rowid is per connection, so this is the row just written unless
                // another insert ran on the connection in between.
                RowId = Convert.ToInt64(command.ExecuteScalar(), CultureInfo.InvariantCulture);
            }
            using (SqliteCommand command = _database.CreateCommand("SELECT * FROM [" + _table.Name + "] WHERE rowid = " + RowId))
            using (SqliteDataReader reader = command.ExecuteReader())
            {
                // Reloading the row makes FetchNext continue after the inserted row. No rowid is
                // selected here, so the range starts at 0.
                _current = reader.Read() ? Enumerable.Range(0, reader.FieldCount).ToDictionary(i => reader.GetName(i), i => reader.GetValue(i), StringComparer.OrdinalIgnoreCase) : null;
            }
        }

        internal void Update(object data)
        {
            if (RowId == null)
            {
                throw new InvalidOperationException("No record of " + _table.Name + " has been fetched.");
            }
            List<string> fields = Stamp(data);
            // Every mapper field is written, not only the changed ones.
            Execute("UPDATE [" + _table.Name + "] SET " + string.Join(", ", fields.Select((f, i) => "[" + f + "] = @p" + i)) + " WHERE rowid = " + RowId, data, fields);
        }

        internal void Delete()
        {
            if (RowId == null)
            {
                throw new InvalidOperationException("No record of " + _table.Name + " has been fetched.");
            }
            using (SqliteCommand command = _database.CreateCommand("DELETE FROM [" + _table.Name + "] WHERE rowid = " + RowId))
            {
                command.ExecuteNonQuery();
            }
        }

        private ColumnSchema Column(string field)
        {
            ColumnSchema column = _table.Column(field);
            if (column == null)
            {
                throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, "{0} has no field {1}.", _table.Name, field));
            }
            return column;
        }

        private void Load(object data, SqliteDataReader reader)
        {
            _mapper.BeginLoadData(data);
            foreach (string field in _mapper.GetFields())
            {
                ColumnSchema column = Column(field);
                object value = column.ToClr(reader[column.Name]);
                // An empty date stays DBNull; other empty fields become their column's empty
                // value.
                _mapper.SetField(data, field, value is DBNull && column.Type != typeof(DateTime) ? column.EmptyValue() : value);
            }
            _mapper.EndLoadData(data);
        }

        /// <summary>
        /// Sets the date, time and operator stamp fields of the object to now and the session's user; returns the fields to write.
        /// </summary>
        private List<string> Stamp(object data)
        {
            List<string> fields = _mapper.GetFields().ToList();
            DateTime now = DateTime.Now;
            // Sub-second time is dropped, so 10:15:30.742 is stamped as 10:15:30.
            now = new DateTime(now.Year, now.Month, now.Day, now.Hour, now.Minute, now.Second);
            CRESession session = CRESessionFactory.GetCRESession();
            foreach (string field in fields.Where(f => StampEndings.Any(e => f.EndsWith(e, StringComparison.OrdinalIgnoreCase))))
            {
                // With no session the operator stamp is "". A null user name is stored as "" by
                // FieldValue.
                _mapper.SetField(data, field, (field.EndsWith("OSTMP", StringComparison.OrdinalIgnoreCase) || field.EndsWith("OSTAMP", StringComparison.OrdinalIgnoreCase)) ? (object)(session == null ? string.Empty : session.UserName) : now);
            }
            return fields;
        }

        private void Execute(string sql, object data, List<string> fields)
        {
            using (SqliteCommand command = _database.CreateCommand(sql))
            {
                for (int i = 0; i < fields.Count; i++)
                {
                    // Parameter @pN takes the Nth field, matching the order used to build the SQL.
                    command.Parameters.AddWithValue("@p" + i, FieldValue(data, fields[i]));
                }
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Makes the table's first row the current one; false when the table is empty.
        /// </summary>
        internal bool LocateFirst()
        {
            using (SqliteCommand command = _database.CreateCommand("SELECT rowid FROM [" + _table.Name + "] ORDER BY rowid LIMIT 1"))
            {
                object rowId = command.ExecuteScalar();
                // ExecuteScalar gives null when the table has no row.
                RowId = rowId == null ? (long?)null : Convert.ToInt64(rowId, CultureInfo.InvariantCulture);
                return RowId != null;
            }
        }

        private bool Exists(string where, object[] values)
        {
            using (SqliteCommand command = _database.CreateCommand("SELECT COUNT(*) FROM [" + _table.Name + "] WHERE " + where))
            {
                for (int i = 0; i < values.Length; i++)
                {
                    command.Parameters.AddWithValue("@p" + i, values[i]);
                }
                return Convert.ToInt64(command.ExecuteScalar(), CultureInfo.InvariantCulture) > 0;
            }
        }
    }
}
