using System.Linq;
using Sage.Data.CRE.Transactional;

namespace Sage.Data.MetaData
{
    /// <summary>
    /// A field of a record's data dictionary.
    /// </summary>
    public interface IDataField
    {
        int ColumnSize { get; }
    }

    /// <summary>
    /// The data dictionary of one record type: its fields by code.
    /// </summary>
    public interface IMetaDataTable
    {
        /// <summary>
        /// The field of a code, or null.
        /// </summary>
        IDataField this[string fieldCode] { get; }
    }

    /// <summary>
    /// Reads the data dictionary of a record type from the company schema.
    /// </summary>
    public class MetaDataLoader
    {
        /// <summary>
        /// The application whose data a record belongs to.
        /// </summary>
        public enum ConnectionType
        {
            Accounting,
            Payroll
        }

        /// <summary>
        /// The dictionary of a table, or null for a table the schema does not hold.
        /// </summary>
        public IMetaDataTable GetMetaData(string tableName, ConnectionType connectionType)
        {
            TableSchema table = CompanySchema.Instance.FindTable(tableName);
            return table == null ? null : new MetaDataTable(table);
        }

        private sealed class MetaDataTable : IMetaDataTable
        {
            private readonly TableSchema _table;

            public MetaDataTable(TableSchema table)
            {
                _table = table;
            }

            public IDataField this[string fieldCode]
            {
                get
                {
                    ColumnSchema column = _table.Column(fieldCode);
                    return column == null ? null : new DataField(column.Length);
                }
            }
        }

        private sealed class DataField : IDataField
        {
            public DataField(int columnSize)
            {
                ColumnSize = columnSize;
            }

            public int ColumnSize { get; private set; }
        }
    }
}
