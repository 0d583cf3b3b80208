using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Sage.AOF;
using Sage.Business.AOF;
using Sage.Data.AOF;
using Sage.Data.CRE.Transactional;

namespace Sage.Business.CRE
{
    /// <summary>
    /// Manages the rows of a table: a new row starts with the empty values of its store columns (<see cref="SourceTableName"/>).
    /// </summary>
    public class RowManagementAgent : Agent
    {
        /// <summary>
        /// What becomes of deleted rows.
        /// </summary>
        public enum RowDeletionManagement
        {
            RemoveAfterSave,
            SetDeletedValueIfRowNotNew,
            DetectAndManage,
            DeleteSourceRowsWhenValueChanges,
            DeleteOnSourceDeletion
        }

        public string SourceTableName { get; set; }

        public string DataSet { get; set; }

        public string TableName { get; set; }

        public RowDeletionManagement ManageRowDeletion { get; set; }

        protected override void OnActivate()
        {
            DataTable table = WorkingSetTables.Find(workingSet, DataSet, TableName);
            TableSchema schema = CompanySchema.Instance.FindTable(SourceTableName);
            if (table == null || schema == null)
            {
                return;
            }
            // As the columns' defaults: a new row takes them without column change events, which other agents' rules would see.
            foreach (ColumnSchema column in schema.Columns.Where(c => table.Columns.Contains(c.Name) && c.Type != typeof(DateTime)))
            {
                if (table.Columns[column.Name].DefaultValue == DBNull.Value && table.Columns[column.Name].DataType == column.Type)
                {
                    table.Columns[column.Name].DefaultValue = column.EmptyValue();
                }
            }
        }
    }

    /// <summary>
    /// Refuses an ID that is already taken: when a column of <see cref="ParameterMap"/> (column -> parameter) changes, it runs
    /// <see cref="Service"/>:<see cref="Command"/> with the row's values and refuses the change when <see cref="ReturnParamName"/> is above 0.
    /// </summary>
    public class UniqueIDValidationAgent : Agent
    {
        private readonly Hashtable _parameterMap = new Hashtable();
        private readonly List<string> _keySegments = new List<string>();
        private readonly List<string> _additionalRequiredKeySegments = new List<string>();

        /// <summary>
        /// The columns that make up the ID.
        /// </summary>
        public List<string> KeySegments
        {
            get { return _keySegments; }
        }

        /// <summary>
        /// The columns a row must have filled to be added.
        /// </summary>
        public List<string> AdditionalRequiredKeySegments
        {
            get { return _additionalRequiredKeySegments; }
        }

        public string DataSetName { get; set; }

        public string DataTableName { get; set; }

        public string Service { get; set; }

        public string Command { get; set; }

        public Hashtable ParameterMap
        {
            get { return _parameterMap; }
        }

        public string ReturnParamName { get; set; }

        public string SourceTableName { get; set; }

        protected override void OnActivate()
        {
            DataTable table = WorkingSetTables.Find(workingSet, DataSetName, DataTableName);
            if (table != null)
            {
                table.ColumnChanging += Table_ColumnChanging;
                table.RowChanging += (sender, e) =>
                {
                    string empty = _additionalRequiredKeySegments.FirstOrDefault(c => e.Action == DataRowAction.Add && Convert.ToString(e.Row[c]).Trim().Length == 0);
                    if (empty != null)
                    {
                        throw new RowColumnException(e.Row, empty, empty + " is required.", DataRowAction.Add);
                    }
                };
            }
        }

        private void Table_ColumnChanging(object sender, DataColumnChangeEventArgs e)
        {
            string column = e.Column.ColumnName;
            if (!_parameterMap.ContainsKey(column) || Convert.ToString(e.ProposedValue).Length == 0 || Equals(e.ProposedValue, e.Row[column]))
            {
                return;
            }
            Hashtable parameters = new Hashtable();
            foreach (DictionaryEntry map in _parameterMap)
            {
                parameters[map.Value] = (string)map.Key == column ? e.ProposedValue : e.Row[(string)map.Key];
            }
            Hashtable results = new EntityService(EntityService.GetDefaultConnection(workingSet)).ExecuteAndReturn(Service + ":" + Command, parameters, new[] { ReturnParamName });
            if (Convert.ToInt32(results[ReturnParamName]) > 0)
            {
                throw new RowColumnException(e.Row, column, string.Format("The ID {0} already exists.", e.ProposedValue), DataRowAction.Change);
            }
        }
    }

    /// <summary>
    /// Checks a table's values against the store's data dictionary (<see cref="SourceTableName"/>): no text longer than its
    /// field, no empty key field (key 0) in an added or changed row.
    /// </summary>
    public class MetaDataTableValidatorAgent : Agent
    {
        public MetaDataTableValidatorAgent()
        {
        }

        public MetaDataTableValidatorAgent(string sourceTableName, string dataSetName, string dataTableName)
        {
            SourceTableName = sourceTableName;
            DataSetName = dataSetName;
            DataTableName = dataTableName;
        }

        public string SourceTableName { get; set; }

        public string DataSetName { get; set; }

        public string DataTableName { get; set; }

        private readonly Hashtable _signedNumericOverrides = new Hashtable();
        private readonly Hashtable _maximumValueOverrides = new Hashtable();
        private readonly System.Collections.Specialized.StringCollection _additionalRequiredFields = new System.Collections.Specialized.StringCollection();

        /// <summary>
        /// Numeric columns whose sign the dictionary overrides: false refuses negative values.
        /// </summary>
        public Hashtable SignedNumericOverrides
        {
            get { return _signedNumericOverrides; }
        }

        /// <summary>
        /// The greatest value of numeric columns, where the dictionary's is overridden.
        /// </summary>
        public Hashtable MaximumValueOverrides
        {
            get { return _maximumValueOverrides; }
        }

        /// <summary>
        /// Columns beside the key that an added or changed row must have filled.
        /// </summary>
        public System.Collections.Specialized.StringCollection AdditionalRequiredFields
        {
            get { return _additionalRequiredFields; }
        }

        protected TableSchema Schema
        {
            get { return CompanySchema.Instance.FindTable(SourceTableName); }
        }

        protected override void OnActivate()
        {
            DataTable table = WorkingSetTables.Find(workingSet, DataSetName, DataTableName);
            if (table == null || Schema == null)
            {
                return;
            }
            string[] key = Schema.IsHeader ? new string[0] : Schema.Key(0);
            foreach (DataRow row in table.Rows.Cast<DataRow>().Where(r => r.RowState == DataRowState.Added || r.RowState == DataRowState.Modified))
            {
                foreach (DataColumn column in table.Columns)
                {
                    Validate(row, column.ColumnName, row[column]);
                    if ((key.Contains(column.ColumnName) || _additionalRequiredFields.Contains(column.ColumnName)) && Convert.ToString(row[column]).Trim().Length == 0)
                    {
                        throw new RowColumnException(row, column.ColumnName, column.ColumnName + " is required.", DataRowAction.Change);
                    }
                }
            }
        }

        /// <summary>
        /// Refuses a text longer than the column's dictionary length.
        /// </summary>
        protected void Validate(DataRow row, string columnName, object value)
        {
            ColumnSchema column = Schema.Column(columnName);
            string text = value as string;
            if (column != null && column.Length > 0 && text != null && text.Length > column.Length)
            {
                throw new RowColumnException(row, columnName, string.Format("{0} holds at most {1} characters.", columnName, column.Length), DataRowAction.Change);
            }
            if (value is string || value is bool || value is DateTime || value is DBNull || !(value is IConvertible))
            {
                return;
            }
            double number = Convert.ToDouble(value, System.Globalization.CultureInfo.InvariantCulture);
            if (number < 0 && false.Equals(_signedNumericOverrides[columnName]))
            {
                throw new RowColumnException(row, columnName, string.Format("{0} cannot be negative.", columnName), DataRowAction.Change);
            }
            if (_maximumValueOverrides.ContainsKey(columnName) && number > Convert.ToDouble(_maximumValueOverrides[columnName], System.Globalization.CultureInfo.InvariantCulture))
            {
                throw new RowColumnException(row, columnName, string.Format("{0} cannot be greater than {1}.", columnName, _maximumValueOverrides[columnName]), DataRowAction.Change);
            }
        }
    }

    /// <summary>
    /// Checks each value as it changes against the store's data dictionary (see <see cref="MetaDataTableValidatorAgent"/>).
    /// </summary>
    public class MetaDataTableEventValidatorAgent : MetaDataTableValidatorAgent
    {
        public MetaDataTableEventValidatorAgent()
        {
        }

        public MetaDataTableEventValidatorAgent(string sourceTableName, string dataSetName, string dataTableName)
            : base(sourceTableName, dataSetName, dataTableName)
        {
        }

        protected override void OnActivate()
        {
            DataTable table = WorkingSetTables.Find(workingSet, DataSetName, DataTableName);
            if (table != null && Schema != null)
            {
                table.ColumnChanging += (sender, e) => Validate(e.Row, e.Column.ColumnName, e.ProposedValue);
            }
        }
    }

    /// <summary>
    /// Adds an empty table of the given store columns (typed as the store keeps them) to a working set DataSet.
    /// </summary>
    public class MetaDataTableBuilderAgent : Agent
    {
        private readonly List<string> _columns = new List<string>();

        public string SourceTableName { get; set; }

        public string DataSetName { get; set; }

        public string DataTableName { get; set; }

        public List<string> Columns
        {
            get { return _columns; }
        }

        protected override void OnActivate()
        {
            TableSchema schema = CompanySchema.Instance.FindTable(SourceTableName);
            DataTable table = new DataTable(DataTableName);
            foreach (string column in _columns)
            {
                table.Columns.Add(column, schema.Column(column).Type);
            }
            WorkingSetTables.DataSet(workingSet, DataSetName).Tables.Add(table);
        }
    }

    /// <summary>
    /// Formats field values for display and the user's terms in texts. The company keeps no field masks or terms, so values and
    /// texts read as stored.
    /// </summary>
    public partial class FormattingService
    {
        public string ReplaceDescriptions(string text)
        {
            return text;
        }

        public string FormatText(string tableName, string fieldName, string text)
        {
            return text;
        }

        public string UnformatText(string tableName, string fieldName, string text)
        {
            return text;
        }
    }

    /// <summary>
    /// Formats the values of a table's masked fields; with no field masks in the company it leaves them as stored.
    /// </summary>
    public class FormattingAgent : Agent
    {
        public string SourceTableName { get; set; }

        public string DataSetWorkingSetName { get; set; }

        public string DataTableWorkingSetName { get; set; }
    }
}
