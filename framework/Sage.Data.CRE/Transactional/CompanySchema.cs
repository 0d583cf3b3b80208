using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Sage.Data.CRE.Transactional
{
    /// <summary>
    /// The tables of a company data folder, read from the plain schema file shipped with the framework
    /// (<c>CompanySchema.xml</c>): each table's SQL name, its data file and record number, its columns with
    /// their CLR types, and its key field lists by key number.
    /// </summary>
    public sealed class CompanySchema
    {
        /// <summary>
        /// Lazy builds the schema once, on first use, and guards that first build across threads.
        /// An exception thrown by Load is kept and thrown again on every later access.
        /// </summary>
        private static readonly Lazy<CompanySchema> _instance = new Lazy<CompanySchema>(Load);
        /// <summary>
        /// Table names ignore case, so FindTable("abm_master_company") finds ABM_MASTER_COMPANY.
        /// Two tables whose names differ only in case make Load throw.
        /// </summary>
        private readonly Dictionary<string, TableSchema> _byName = new Dictionary<string, TableSchema>(StringComparer.OrdinalIgnoreCase);

        public static CompanySchema Instance
        {
            get { return _instance.Value; }
        }

        public IEnumerable<TableSchema> Tables
        {
            get { return _byName.Values; }
        }

        /// <summary>
        /// The table of the given SQL name, or null.
        /// </summary>
        public TableSchema FindTable(string name)
        {
            TableSchema table;
            return _byName.TryGetValue(name, out table) ? table : null;
        }

        /// <summary>
        /// The table that holds a record type (or the header) of a data file, named by its type ("ARM" for Master.ARM).
        /// </summary>
        public TableSchema FindRecord(string fileType, int record, bool header)
        {
            // A match needs the file type (in any case), the record number and the header flag, so
            // a header and a record with the same number are different tables. This is a scan of
            // every table on each call.
            TableSchema table = _byName.Values.FirstOrDefault(t => string.Equals(t.FileType, fileType, StringComparison.OrdinalIgnoreCase) && t.Record == record && t.IsHeader == header);
            if (table == null)
            {
                throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, "The schema has no {0} {1} in data file type {2}.", header ? "header" : "record", record, fileType));
            }
            return table;
        }

        private static CompanySchema Load()
        {
            CompanySchema schema = new CompanySchema();
            // The resource name must match exactly. A missing resource gives a null stream, and
            // the load then fails.
            using (Stream stream = typeof(CompanySchema).Assembly.GetManifestResourceStream("CompanySchema.xml"))
            {
                foreach (XElement element in XDocument.Load(stream).Root.Elements("Table"))
                {
                    TableSchema table = new TableSchema(element);
                    // Add throws on a duplicate name, so a schema file that names a table twice
                    // does not load.
                    schema._byName.Add(table.Name, table);
                }
            }
            return schema;
        }
    }

    /// <summary>
    /// One table of the company store: one record type (or the header) of one data file.
    /// </summary>
    public sealed class TableSchema
    {
        private readonly Dictionary<string, ColumnSchema> _columns = new Dictionary<string, ColumnSchema>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<int, string[]> _keys = new Dictionary<int, string[]>();

        internal TableSchema(XElement element)
        {
            Name = (string)element.Attribute("Name");
            FileType = (string)element.Attribute("File");
            // A header is marked by its Header attribute, whose value is also its record number;
            // other tables take the number from Record.
            IsHeader = element.Attribute("Header") != null;
            // An element with neither Record nor Header makes the int cast throw.
            Record = (int)(element.Attribute("Record") ?? element.Attribute("Header"));
            Columns = element.Elements("Column").Select(c => new ColumnSchema((string)c.Attribute("Name"), (string)c.Attribute("Type"))
            {
                Length = (int?)c.Attribute("Length") ?? 0, Items = ((string)c.Attribute("Items") ?? "").Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries)
            }).ToList();
            foreach (ColumnSchema column in Columns)
            {
                // Add throws on a column named twice.
                _columns.Add(column.Name, column);
            }
            foreach (XElement key in element.Elements("Key"))
            {
                // Fields are split on ',' with no trimming, so "A, B" yields " B" with its leading
                // space.
                _keys.Add((int)key.Attribute("Number"), ((string)key.Attribute("Fields")).Split(','));
            }
        }

        public string Name { get; private set; }

        public string FileType { get; private set; }

        public int Record { get; private set; }

        public bool IsHeader { get; private set; }

        public IList<ColumnSchema> Columns { get; private set; }

        /// <summary>
        /// The column of the given name, or null.
        /// </summary>
        public ColumnSchema Column(string name)
        {
            ColumnSchema column;
            return _columns.TryGetValue(name, out column) ? column : null;
        }

        /// <summary>
        /// The fields of a key, in order; an unknown key number throws.
        /// </summary>
        public string[] Key(int keyNumber)
        {
            string[] fields;
            if (!_keys.TryGetValue(keyNumber, out fields))
            {
                throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, "{0} has no key {1}.", Name, keyNumber));
            }
            return fields;
        }

        internal string CreateSql()
        {
            // Text columns get COLLATE NOCASE, so key order and equality of text ignore ASCII
            // case. IF NOT EXISTS leaves an existing table's columns as they are.
            return string.Format(CultureInfo.InvariantCulture, "CREATE TABLE IF NOT EXISTS [{0}] ({1})", Name,
                string.Join(", ", Columns.Select(c => "[" + c.Name + "] " + c.SqlType + (c.Type == typeof(string) ? " COLLATE NOCASE" : ""))));
        }
    }

    /// <summary>
    /// A column of the store, with the CLR type that the product's code casts its values to.
    /// </summary>
    public sealed class ColumnSchema
    {
        /// <summary>
        /// Keys are case-sensitive. A schema type not listed here makes the constructor throw
        /// KeyNotFoundException.
        /// </summary>
        private static readonly Dictionary<string, string> SqlTypes = new Dictionary<string, string>
        {
            { "String", "VARCHAR" }, { "Int16", "SMALLINT" }, { "UInt16", "INTEGER" }, { "Int32", "INT" },
            { "UInt32", "INTEGER" }, { "Int64", "INTEGER" }, { "Double", "DOUBLE" }, { "Decimal", "DECIMAL" },
            { "Boolean", "BIT" }, { "Byte", "TINYINT" }, { "DateTime", "DATETIME" }
        };

        internal ColumnSchema(string name, string typeName)
        {
            Name = name;
            // Type names are short System names such as "Int32"; an unknown one throws here.
            Type = System.Type.GetType("System." + typeName, true);
            SqlType = SqlTypes[typeName];
        }

        public string Name { get; private set; }

        public Type Type { get; private set; }

        public string SqlType { get; private set; }

        /// <summary>
        /// The field's length in the data dictionary (Length="n"), or 0.
        /// </summary>
        public int Length { get; internal set; }

        /// <summary>
        /// The items of a list field (Items="a|b|c"), in order.
        /// </summary>
        public string[] Items { get; internal set; }

        /// <summary>
        /// The value read from the store as this column's CLR type (null stays DBNull).
        /// </summary>
        public object ToClr(object value)
        {
            // Values already of the column's type pass through, and null becomes DBNull.
            if (value == null || value is DBNull || value.GetType() == Type)
            {
                return value ?? DBNull.Value;
            }
            // SQLite returns integers as Int64, so for example 5L becomes (short)5 for an Int16
            // column. An out-of-range value throws OverflowException.
            return Convert.ChangeType(value, Type, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The value that an empty field of this column holds: "", zero, false or DateTime.MinValue.
        /// </summary>
        public object EmptyValue()
        {
            // Other value types get their default: 0, 0m or false.
            return Type == typeof(string) ? string.Empty : Type == typeof(DateTime) ? DateTime.MinValue : Activator.CreateInstance(Type);
        }
    }
}
