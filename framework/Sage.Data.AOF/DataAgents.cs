using System;
using System.Data;
using Mono.Data.Sqlite;
using Sage.AOF;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;

namespace Sage.Data.AOF
{
    /// <summary>
    /// A group of commands ("CRE_PR_DbCommands"): the stored procedure call of each command name.
    /// </summary>
    public interface IDbCommands
    {
        string Command(string commandName);
    }

    /// <summary>
    /// The company data folder that a service's agents work on.
    /// </summary>
    public interface IConnectionInfo
    {
        string CompanyDataFolder { get; }
    }

    /// <summary>
    /// The working set keys of the connections.
    /// </summary>
    public static class WorkingSetConnectionKeys
    {
        public const string AccountingConnection = "AccountingConnection";
    }

    /// <summary>
    /// A value of a DataRow column that a rule refuses.
    /// </summary>
    [Serializable]
    public class RowColumnException : Exception
    {
        public RowColumnException(DataRow row, string columnName, string message, DataRowAction action)
            : this(row, columnName, message, action, MessageType.Error)
        {
        }

        public RowColumnException(DataRow row, string columnName, string message, DataRowAction action, MessageType type)
            : base(message)
        {
            Row = row;
            ColumnName = columnName;
            Action = action;
            Type = type;
        }

        /// <summary>
        /// How a refused value is reported.
        /// </summary>
        public enum MessageType
        {
            Error,
            Warning,
            Information,
            Exclamation
        }

        public MessageType Type { get; private set; }

        public DataRow Row { get; private set; }

        public string ColumnName { get; private set; }

        public DataRowAction Action { get; private set; }
    }

    /// <summary>
    /// The base of the data agents: runs the stored procedure that a command group's provider gives for a command, on the
    /// company data folder of the working set's connection (or of the session), in a transaction of its own when one is required and none is open.
    /// </summary>
    public abstract class DataAgent : Agent
    {
        public string CommandGroup { get; set; }

        public string Command { get; set; }

        public string TransactionName { get; set; }

        public bool TransactionRequired { get; set; }

        /// <summary>
        /// The parsed command of <see cref="CommandGroup"/>:<see cref="Command"/>.
        /// </summary>
        protected StoredProcedureCommand GetCommand()
        {
            IDbCommands commands = (IDbCommands)Activator.CreateInstance(ServiceSettings.CommandGroup(CommandGroup));
            return StoredProcedureCommand.Parse(commands.Command(Command));
        }

        /// <summary>
        /// The value of a "[!Type:@name]" parameter: the working set's "@name".
        /// </summary>
        protected object WorkingSetValue(StoredProcedureParameter parameter)
        {
            return workingSet.GetValue("@" + parameter.Name);
        }

        /// <summary>
        /// Runs <paramref name="action"/> on the folder's bridge.
        /// </summary>
        protected T Run<T>(Func<IDataBridge, T> action)
        {
            IConnectionInfo connection = workingSet.GetValue(WorkingSetConnectionKeys.AccountingConnection) as IConnectionInfo;
            CompanyDatabase database = CompanyDatabase.Open(connection != null ? connection.CompanyDataFolder : CRESessionFactory.GetCRESession().CompanyDataFolder);
            IDataBridge bridge = new CompanyDataBridge(database);
            if (!TransactionRequired || database.Transaction != null)
            {
                return action(bridge);
            }
            using (SqliteTransaction transaction = database.Connection.BeginTransaction())
            {
                database.Transaction = transaction;
                try
                {
                    T result = action(bridge);
                    transaction.Commit();
                    return result;
                }
                finally
                {
                    database.Transaction = null;
                }
            }
        }

        /// <summary>
        /// The first table of a procedure's result (a DataSet or a DataTable), or null.
        /// </summary>
        protected static DataTable FirstTable(object result)
        {
            DataSet dataSet = result as DataSet;
            DataTable table = dataSet != null ? (dataSet.Tables.Count > 0 ? dataSet.Tables[0] : null) : result as DataTable;
            if (table != null && table.DataSet != null)
            {
                table.DataSet.Tables.Remove(table);
            }
            return table;
        }
    }

    /// <summary>
    /// Puts the table that a command returns into the working set: as <see cref="ResultingTableName"/> in the DataSet
    /// <see cref="ParentDataSetName"/> (created when missing; a table of that name is replaced), or as a value of its own.
    /// </summary>
    public class GetDataAgent : DataAgent
    {
        public string ParentDataSetName { get; set; }

        public string ResultingTableName { get; set; }

        protected override void OnActivate()
        {
            StoredProcedureCommand command = GetCommand();
            int count;
            DataTable table = FirstTable(Run(bridge => command.Execute(bridge, WorkingSetValue, out count))) ?? new DataTable();
            table.TableName = ResultingTableName;
            if (string.IsNullOrEmpty(ParentDataSetName))
            {
                workingSet.SetValue(ResultingTableName, table);
                return;
            }
            DataSet dataSet = workingSet.GetValue(ParentDataSetName) as DataSet;
            if (dataSet == null)
            {
                dataSet = new DataSet(ParentDataSetName);
                workingSet.SetValue(ParentDataSetName, dataSet);
            }
            if (dataSet.Tables.Contains(ResultingTableName))
            {
                dataSet.Tables.Remove(ResultingTableName);
            }
            dataSet.Tables.Add(table);
        }
    }

    /// <summary>
    /// Puts the first value of the first row that a command returns into the working set as <see cref="ResultingObjectName"/> (null for no row).
    /// </summary>
    public class GetScalarDataAgent : DataAgent
    {
        public string ResultingObjectName { get; set; }

        protected override void OnActivate()
        {
            StoredProcedureCommand command = GetCommand();
            int count;
            DataTable table = FirstTable(Run(bridge => command.Execute(bridge, WorkingSetValue, out count)));
            workingSet.SetValue(ResultingObjectName, table != null && table.Rows.Count > 0 && table.Columns.Count > 0 ? table.Rows[0][0] : null);
        }
    }

    /// <summary>
    /// Runs a command for its effect.
    /// </summary>
    public class ExecuteNonQueryCommandAgent : DataAgent
    {
        protected override void OnActivate()
        {
            StoredProcedureCommand command = GetCommand();
            int count;
            Run(bridge => command.Execute(bridge, WorkingSetValue, out count));
        }
    }

    /// <summary>
    /// Writes the changed rows of the table <see cref="DataTableName"/> (in the DataSet <see cref="DataSetName"/>, or a value
    /// of its own): per added row the command's procedure + "_INSERT", per modified row + "_UPDATE", their parameters bound
    /// from the rows' current and original column values; then accepts the changes.
    /// </summary>
    public class UpdateFromDataTableAgent : DataAgent
    {
        public string DataSetName { get; set; }

        public string DataTableName { get; set; }

        protected override void OnActivate()
        {
            DataSet dataSet = string.IsNullOrEmpty(DataSetName) ? null : workingSet.GetValue(DataSetName) as DataSet;
            DataTable table = dataSet != null && dataSet.Tables.Contains(DataTableName) ? dataSet.Tables[DataTableName] : workingSet.GetValue(DataTableName) as DataTable;
            if (table == null)
            {
                return;
            }
            StoredProcedureCommand command = GetCommand();
            StoredProcedureCommand insert = command.Sibling(command.ProcedureName + "_INSERT");
            StoredProcedureCommand update = command.Sibling(command.ProcedureName + "_UPDATE");
            Run(bridge =>
            {
                foreach (DataRow row in table.Rows)
                {
                    StoredProcedureCommand rowCommand = row.RowState == DataRowState.Added ? insert : row.RowState == DataRowState.Modified ? update : null;
                    if (rowCommand == null)
                    {
                        continue;
                    }
                    int count;
                    rowCommand.Execute(bridge, p => p.Column.Length == 0 ? WorkingSetValue(p) : row[p.Column, p.Original ? DataRowVersion.Original : DataRowVersion.Current], out count);
                }
                return 0;
            });
            table.AcceptChanges();
        }
    }
}
