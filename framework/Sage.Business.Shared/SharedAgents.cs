using System;
using System.Collections;
using System.Data;
using System.Linq;
using Sage.AOF;
using Sage.Business.AOF;
using Sage.Messaging.Events;

namespace Sage.Business.Shared
{
    /// <summary>
    /// Runs another service's command ("Service:Command") on a working set of its own: <see cref="InputParams"/> as given,
    /// <see cref="InputParamNames"/> copied from the caller's working set, and <see cref="ReturnParams"/> copied back.
    /// </summary>
    public class ServiceCallerAgent : Agent
    {
        private readonly Hashtable _inputParams = new Hashtable();
        private readonly ArrayList _inputParamNames = new ArrayList();
        private readonly ArrayList _returnParams = new ArrayList();

        public string Service { get; set; }

        public string Command { get; set; }

        public Hashtable InputParams
        {
            get { return _inputParams; }
        }

        public IList InputParamNames
        {
            get { return _inputParamNames; }
        }

        public IList ReturnParams
        {
            get { return _returnParams; }
        }

        /// <summary>
        /// Whether the return params are copied back into the caller's working set (the default).
        /// </summary>
        public bool ExportReturnParams { get; set; } = true;

        protected override void OnActivate()
        {
            Call(workingSet);
        }

        /// <summary>
        /// Runs the command for a caller's working set and returns the values of the return params and of <paramref name="resultKeys"/>.
        /// </summary>
        internal Hashtable Call(WorkingSet caller, params string[] resultKeys)
        {
            Hashtable parameters = new Hashtable(_inputParams);
            foreach (string name in _inputParamNames)
            {
                if (caller.Contains(name))
                {
                    parameters[name] = caller.GetValue(name);
                }
            }
            Hashtable results = new EntityService(EntityService.GetDefaultConnection(caller))
                .ExecuteAndReturn(Service + ":" + Command, parameters, _returnParams.Cast<string>().Concat(resultKeys).ToArray());
            foreach (string name in _returnParams)
            {
                if (ExportReturnParams && results[name] != null)
                {
                    caller.SetValue(name, results[name]);
                }
            }
            return results;
        }
    }

    /// <summary>
    /// Runs its service command, then <see cref="OnSuccess"/> when the result <see cref="ConditionalReturnParamName"/> reads
    /// <see cref="ConditionSuccessValue"/> (ignoring case), else <see cref="OnFailure"/> (each only when it names a service).
    /// </summary>
    public class ConditionalServiceCallerAgent : ServiceCallerAgent
    {
        private readonly ServiceCallerAgent _onSuccess = new ServiceCallerAgent();
        private readonly ServiceCallerAgent _onFailure = new ServiceCallerAgent();

        public string ConditionalReturnParamName { get; set; }

        public string ConditionSuccessValue { get; set; }

        public ServiceCallerAgent OnSuccess
        {
            get { return _onSuccess; }
        }

        public ServiceCallerAgent OnFailure
        {
            get { return _onFailure; }
        }

        protected override void OnActivate()
        {
            object result = Call(workingSet, ConditionalReturnParamName)[ConditionalReturnParamName];
            ServiceCallerAgent next = string.Equals(Convert.ToString(result), ConditionSuccessValue, StringComparison.OrdinalIgnoreCase) ? _onSuccess : _onFailure;
            if (next.Service != null)
            {
                next.Activate(workingSet);
            }
        }
    }

    /// <summary>
    /// Makes columns of a table read-only.
    /// </summary>
    public class ReadOnlyColumnsAgent : Agent
    {
        private readonly ArrayList _readOnlyColumns = new ArrayList();

        public string DataSetWorkingSetName { get; set; }

        public string DataTableName { get; set; }

        public IList ReadOnlyColumns
        {
            get { return _readOnlyColumns; }
        }

        protected override void OnActivate()
        {
            DataTable table = WorkingSetTables.Find(workingSet, DataSetWorkingSetName, DataTableName);
            foreach (string column in _readOnlyColumns)
            {
                if (table != null && table.Columns.Contains(column))
                {
                    table.Columns[column].ReadOnly = true;
                }
            }
        }
    }

    /// <summary>
    /// Copies the first row's values of a source table (a working set value) into the first row of a destination table, by
    /// <see cref="ColumnMappingTable"/> (source column -> destination column), now and whenever a mapped source column changes.
    /// </summary>
    public class TableColumnFieldPropagateAgent : Agent
    {
        private DataTable _destination;

        public string SourceDataTableName { get; set; }

        public string DestinationDataSetWorkingSetName { get; set; }

        public string DestinationDataTableName { get; set; }

        public Hashtable ColumnMappingTable { get; set; }

        protected override void OnActivate()
        {
            DataTable source = WorkingSetTables.Find(workingSet, null, SourceDataTableName);
            _destination = WorkingSetTables.Find(workingSet, DestinationDataSetWorkingSetName, DestinationDataTableName);
            if (source == null || _destination == null)
            {
                return;
            }
            foreach (DictionaryEntry map in ColumnMappingTable)
            {
                if (source.Rows.Count > 0 && source.Columns.Contains((string)map.Key))
                {
                    Propagate((string)map.Key, source.Rows[0][(string)map.Key]);
                }
            }
            source.ColumnChanged += (sender, e) => Propagate(e.Column.ColumnName, e.ProposedValue);
        }

        private void Propagate(string sourceColumn, object value)
        {
            string column = ColumnMappingTable[sourceColumn] as string;
            if (column != null && _destination.Rows.Count > 0 && _destination.Columns.Contains(column))
            {
                _destination.Rows[0][column] = value;
            }
        }
    }

    /// <summary>
    /// Sends a message to a desktop message board (the "EVENT" board).
    /// </summary>
    public class DesktopMessageBoardCommandAgent : Agent
    {
        /// <summary>
        /// How the message travels to the desktop.
        /// </summary>
        public enum MessagingProtocols
        {
            mpMiddleLayer
        }

        public string MessageBoardName { get; set; }

        public string Message { get; set; }

        public MessagingProtocols MessagingProtocol { get; set; }

        protected override void OnActivate()
        {
            DesktopEventBoards.Board(MessageBoardName).PostMessage(Message, null, null);
        }
    }
}
