using System.Collections;
using System.Collections.Specialized;
using System.Data;
using System.Linq;
using System.Text;
using Mono.Data.Sqlite;
using Sage.AOF;
using Sage.Business.AOF;
using Sage.Data.AOF;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;
using Sage.Diagnostics;
using Sage.Logging;

namespace Sage.Business.CRE
{
    /// <summary>
    /// Runs its sub agents in one transaction of the company folder: all their writes are kept, or none when one fails.
    /// Inside a transaction already open, they join it.
    /// </summary>
    public class CompositeTranWrapperAgent : CompositeAgent
    {
        public string TransactionName { get; set; }

        protected override void OnActivate()
        {
            IConnectionInfo connection = EntityService.GetDefaultConnection(workingSet);
            CompanyDatabase database = CompanyDatabase.Open(connection != null ? connection.CompanyDataFolder : CRESessionFactory.GetCRESession().CompanyDataFolder);
            if (database.Transaction != null)
            {
                base.OnActivate();
                return;
            }
            using (SqliteTransaction transaction = database.Connection.BeginTransaction())
            {
                database.Transaction = transaction;
                try
                {
                    base.OnActivate();
                    transaction.Commit();
                }
                finally
                {
                    database.Transaction = null;
                }
            }
        }
    }

    /// <summary>
    /// Sets working set values when activated.
    /// </summary>
    public class WorkingSetManipulatorAgent : Agent
    {
        private readonly Hashtable _values = new Hashtable();

        public void SetWorkingSetValueOnActivate(string key, object value)
        {
            _values[key] = value;
        }

        protected override void OnActivate()
        {
            foreach (DictionaryEntry entry in _values)
            {
                workingSet.SetValue((string)entry.Key, entry.Value);
            }
        }
    }

    /// <summary>
    /// Before changes are written, describes them: for each changed row of the table, its heading columns and each of
    /// <see cref="Columns"/> whose value changed, old and new. The summary goes to <see cref="ReturnParamName"/>, the lines to
    /// <see cref="ReturnParamNameDetail"/> (nothing when nothing changed).
    /// </summary>
    public class TableChangeLogBuilderAgent : Agent
    {
        private readonly StringCollection _rowHeadingColumns = new StringCollection();
        private readonly StringCollection _columns = new StringCollection();

        public TableChangeLogBuilderAgent(string instanceName)
        {
            InstanceName = instanceName;
        }

        public string DataSetName { get; set; }

        public string DataTableName { get; set; }

        public StringCollection RowHeadingColumns
        {
            get { return _rowHeadingColumns; }
        }

        public StringCollection Columns
        {
            get { return _columns; }
        }

        public string SourceTableName { get; set; }

        public string Description { get; set; }

        public string ReturnParamName { get; set; }

        public string ReturnParamNameDetail { get; set; }

        public string ReturnParamNameDetailStyleSheetId { get; set; }

        protected override void OnActivate()
        {
            DataTable table = WorkingSetTables.Find(workingSet, DataSetName, DataTableName);
            StringBuilder detail = new StringBuilder();
            int rows = 0;
            foreach (DataRow row in table == null ? new DataRow[0] : table.Select(null, null, DataViewRowState.ModifiedCurrent))
            {
                string[] changed = Columns.Cast<string>().Where(c => table.Columns.Contains(c) && !Equals(row[c, DataRowVersion.Original], row[c])).ToArray();
                if (changed.Length == 0)
                {
                    continue;
                }
                rows++;
                detail.AppendLine(string.Join(" ", RowHeadingColumns.Cast<string>().Select(c => row[c].ToString())) + ": " +
                    string.Join(", ", changed.Select(c => c + " " + row[c, DataRowVersion.Original] + " -> " + row[c])));
            }
            workingSet.SetValue(ReturnParamName, rows == 0 ? null : Description + ": " + rows + " changed");
            workingSet.SetValue(ReturnParamNameDetail, rows == 0 ? null : detail.ToString());
            workingSet.SetValue(ReturnParamNameDetailStyleSheetId, null);
        }
    }

    /// <summary>
    /// Writes the log entry that an earlier agent left in the working set (<see cref="LogWorkingSetKey"/> and its detail) to the product's event log.
    /// </summary>
    public class TimberlineLogWriterAgent : Agent
    {
        public TimberlineLogWriterAgent(string instanceName)
        {
            InstanceName = instanceName;
        }

        public string LogWorkingSetKey { get; set; }

        public string LogDetailWorkingSetKey { get; set; }

        public string LogDetailStyleSheetWorkingSetKey { get; set; }

        public LogType LogType { get; set; }

        public LogSeverity LogSeverity { get; set; }

        protected override void OnActivate()
        {
            string log = workingSet.GetValue(LogWorkingSetKey) as string;
            if (!string.IsNullOrEmpty(log))
            {
                EventLogger.WriteMessage(InstanceName, log + "\n" + workingSet.GetValue(LogDetailWorkingSetKey), LogSeverity == LogSeverity.Error ? MessageType.Error : MessageType.Information);
            }
        }
    }
}
