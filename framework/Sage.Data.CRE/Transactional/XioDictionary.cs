using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Sage.Data.CRE.Transactional
{
    /// <summary>
    /// The data dictionary of an open data file: its fields numbered from 1 over its record types in schema order.
    /// </summary>
    public class XioDictionary
    {
        private readonly List<ColumnSchema> _fields;

        public XioDictionary(DataFolder dataFolder, int fileNum)
        {
            string fileType = DataFileHandles.Get(fileNum).FileType;
            _fields = CompanySchema.Instance.Tables.Where(t => string.Equals(t.FileType, fileType, StringComparison.OrdinalIgnoreCase)).SelectMany(t => t.Columns).ToList();
        }

        /// <summary>
        /// The number of a field; an unknown name throws.
        /// </summary>
        public int GetFieldNum(string fieldName)
        {
            int index = _fields.FindIndex(c => string.Equals(c.Name, fieldName, StringComparison.OrdinalIgnoreCase));
            if (index < 0)
            {
                throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, "The dictionary has no field {0}.", fieldName));
            }
            return index + 1;
        }

        public FieldDef GetFieldDef(int fieldNum)
        {
            return new FieldDef(_fields[fieldNum - 1]);
        }

        /// <summary>
        /// An item (1-based) of a list field.
        /// </summary>
        public ItemAlpha GetItemAlpha(int fieldNum, int item)
        {
            return new ItemAlpha { ItemDesc = _fields[fieldNum - 1].Items[item - 1] };
        }
    }

    /// <summary>
    /// A field's definition: its type ("X_LIST" for a field with list items), its item count and its length.
    /// </summary>
    public class FieldDef
    {
        internal FieldDef(ColumnSchema column)
        {
            FieldType = column.Items.Length > 0 ? "X_LIST" : "X_" + column.Type.Name.ToUpperInvariant();
            NumItems = column.Items.Length;
            FieldLength = column.Length;
        }

        public string FieldType { get; private set; }

        public int NumItems { get; private set; }

        public int FieldLength { get; private set; }
    }

    /// <summary>
    /// One item of a list field.
    /// </summary>
    public class ItemAlpha
    {
        public string ItemDesc { get; set; }
    }

    /// <summary>
    /// A record type of an open data file as the engine's record object.
    /// </summary>
    public class XioRecord
    {
        public XioRecord(DataFolder dataFolder, int fileNum, int recNum, XioDictionary dictionary)
        {
        }

        /// <summary>
        /// Turns on record-level security for the listed files; the store keeps no record-level security, so there is nothing to turn on.
        /// </summary>
        public void EnableRLS(ArrayList listOfFileAndAuthNumbers)
        {
        }

        /// <summary>
        /// Turns off record-level security for the listed files; see <see cref="EnableRLS"/>.
        /// </summary>
        public void DisableRLS(ArrayList listOfFileAndAuthNumbers)
        {
        }
    }
}
