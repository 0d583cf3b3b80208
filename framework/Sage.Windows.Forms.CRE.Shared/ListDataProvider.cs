using System;
using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using Sage.Business.AOF;
using Sage.Data.CRE;
using Sage.Windows.Forms.CRE.Controls;
using Sage.Windows.Forms.SyncfusionExtensions;

namespace Sage.Windows.Forms.CRE.Shared
{
    /// <summary>
    /// The list of a combo box, got by its command: "Service:Command" runs through the service (the table
    /// <see cref="ReturnTableName"/> of its result), "Entity,Method" through the entity service.
    /// </summary>
    public class ListDataProvider : Component, IListDataProvider
    {
        private readonly Hashtable _inputParams = new Hashtable();
        private readonly StringCollection _hiddenColumns = new StringCollection();
        private DataTable _table;

        public virtual event EventHandler DataSourceRequeried;

        public string Command { get; set; }

        public string ValueMember { get; set; }

        /// <summary>
        /// The column shown; the value column when not set.
        /// </summary>
        public string DisplayMember { get; set; }

        public string SourceTableName { get; set; }

        public string ReturnTableName { get; set; }

        public Hashtable InputParams
        {
            get { return _inputParams; }
        }

        /// <summary>
        /// Columns of the list that the drop-down does not show.
        /// </summary>
        public StringCollection HiddenColumns
        {
            get { return _hiddenColumns; }
        }

        /// <summary>
        /// The list (got on first use).
        /// </summary>
        [Browsable(false)]
        public virtual DataTable GridDataSource
        {
            get { return _table ?? (_table = GetData(Command, InputParams)); }
        }

        /// <summary>
        /// Gets the list again and tells the listeners.
        /// </summary>
        public virtual void Requery()
        {
            _table = GetData(Command, InputParams);
            if (DataSourceRequeried != null)
            {
                DataSourceRequeried(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Sets (or adds) an input parameter.
        /// </summary>
        public void SetInputParam(string name, object value)
        {
            _inputParams[name] = value;
        }

        /// <summary>
        /// The value a typed text stands for (the text as typed).
        /// </summary>
        public virtual string Format(string text)
        {
            return text;
        }

        /// <summary>
        /// Refuses (cancels) a typed text that is no item of the list.
        /// </summary>
        public virtual void Validate(object sender, CancelEventArgs e)
        {
            string text = ((ComboBoxExt1)sender).TextBox.Text;
            if (!e.Cancel && text.Length > 0 && !FindExactDisplayMember(text))
            {
                e.Cancel = true;
            }
        }

        public bool FindExactDisplayMember(string text)
        {
            return Find(DisplayMember ?? ValueMember, text);
        }

        public bool FindExactValueMember(string value)
        {
            return Find(ValueMember, value);
        }

        /// <summary>
        /// The command of the list of all items, unfiltered (the list's own command unless a provider says otherwise).
        /// </summary>
        protected virtual string UnfilteredDataCommand
        {
            get { return Command; }
            set { }
        }

        protected virtual Hashtable UnfilteredDataInputParams
        {
            get { return InputParams; }
        }

        protected virtual DataTable UnfilteredGridDataSource
        {
            get { return GetUnfilteredData(); }
        }

        protected DataTable GetUnfilteredData()
        {
            return GetData(UnfilteredDataCommand, UnfilteredDataInputParams);
        }

        private bool Find(string column, string text)
        {
            DataTable table = GridDataSource;
            if (table == null || !table.Columns.Contains(column))
            {
                return false;
            }
            foreach (DataRow row in table.Rows)
            {
                if (row.RowState != DataRowState.Deleted && string.Equals(Convert.ToString(row[column]).TrimEnd(), text.TrimEnd(), StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
            }
            return false;
        }

        private DataTable GetData(string command, Hashtable inputParams)
        {
            if (string.IsNullOrEmpty(command))
            {
                return null;
            }
            if (command.IndexOf(':') < 0)
            {
                string[] entity = command.Split(',');
                return EntityServiceFactory.Create(CRESessionFactory.GetCRESession()).GetEntity(entity[0], entity[1], inputParams).Tables[0];
            }
            string returnName = string.IsNullOrEmpty(ReturnTableName) ? "Result" : ReturnTableName;
            Hashtable results = new EntityService(null).ExecuteAndReturn(command, inputParams, new[] { returnName, "PRData" });
            DataSet dataSet = results["PRData"] as DataSet;
            return results[returnName] as DataTable ?? (dataSet != null ? dataSet.Tables[returnName] : null);
        }
    }
}
