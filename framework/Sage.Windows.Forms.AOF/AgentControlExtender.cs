using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace Sage.Windows.Forms.AOF
{
    /// <summary>
    /// Gives each control the names the agents bind it by: its column, mapping name, source (physical) table and
    /// working set table; and the working set table the agents read the controls' columns from.
    /// </summary>
    [ProvideProperty("ColumnName", typeof(Control))]
    [ProvideProperty("MappingName", typeof(Control))]
    [ProvideProperty("SourceTableName", typeof(Control))]
    [ProvideProperty("TableName", typeof(Control))]
    public class AgentControlExtender : Component, IExtenderProvider, ISupportInitialize
    {
        private readonly Hashtable _values = new Hashtable();

        /// <summary>
        /// The table the controls show (set by <see cref="UseDataTable"/>).
        /// </summary>
        public DataTable DataTable { get; private set; }

        public bool CanExtend(object extendee)
        {
            return extendee is Control;
        }

        public string GetColumnName(Control control) { return Get(control, "ColumnName"); }

        public void SetColumnName(Control control, string value) { _values[System.Tuple.Create(control, "ColumnName")] = value; }

        public string GetMappingName(Control control) { return Get(control, "MappingName"); }

        public void SetMappingName(Control control, string value) { _values[System.Tuple.Create(control, "MappingName")] = value; }

        public string GetSourceTableName(Control control) { return Get(control, "SourceTableName"); }

        public void SetSourceTableName(Control control, string value) { _values[System.Tuple.Create(control, "SourceTableName")] = value; }

        public string GetTableName(Control control) { return Get(control, "TableName"); }

        public void SetTableName(Control control, string value) { _values[System.Tuple.Create(control, "TableName")] = value; }

        public void UseDataTable(DataTable dataTable)
        {
            DataTable = dataTable;
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        private string Get(Control control, string name)
        {
            return (string)_values[System.Tuple.Create(control, name)];
        }
    }
}
