using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using Sage.AOF;
using Sage.Configuration;
using Sage.Data.AOF;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;

namespace Sage.Business.CRE.SetupCentral
{
    /// <summary>
    /// The settings Setup Central keeps for a data file that is not created yet: the company folder's file
    /// <c>&lt;abbreviation&gt;.config.xml</c>, one element per update id with the fields as attributes.
    /// </summary>
    public abstract class CustomFileConfigAgent : Agent
    {
        public string DataSetName { get; set; }

        public string DataTableName { get; set; }

        public string FileAbbreviation { get; set; }

        public string UpdateID { get; set; }

        public string DomainServiceDataSetName { get; set; }

        public string DomainServiceDataTableName { get; set; }

        protected string ConfigPath
        {
            get
            {
                IConnectionInfo connection = Sage.Business.AOF.EntityService.GetDefaultConnection(workingSet);
                return Path.Combine(connection != null ? connection.CompanyDataFolder : CRESessionFactory.GetCRESession().CompanyDataFolder, FileAbbreviation + ".config.xml");
            }
        }

        protected XDocument LoadConfig()
        {
            return File.Exists(ConfigPath) ? XDocument.Load(ConfigPath) : new XDocument(new XElement("Configuration"));
        }
    }

    /// <summary>
    /// Loads the configured settings of a file not yet created into a one-row table of the store's columns.
    /// </summary>
    public class CustomFileConfigLoaderAgent : CustomFileConfigAgent
    {
        private readonly List<string> _columns = new List<string>();

        public string SourceTableName { get; set; }

        public List<string> Columns
        {
            get { return _columns; }
        }

        protected override void OnActivate()
        {
            TableSchema schema = CompanySchema.Instance.FindTable(SourceTableName);
            XElement settings = LoadConfig().Root.Element(UpdateID);
            DataTable table = new DataTable(DataTableName);
            DataRow row = table.NewRow();
            foreach (string name in _columns)
            {
                ColumnSchema column = schema.Column(name);
                table.Columns.Add(name, column.Type);
                XAttribute value = settings == null ? null : settings.Attribute(name);
                // A setting not configured is empty text, else no value (for the agents that prefill it).
                row[name] = value == null || value.Value.Length == 0 ? (column.Type == typeof(string) ? column.EmptyValue() : DBNull.Value) : column.ToClr(value.Value);
            }
            table.Rows.Add(row);
            table.AcceptChanges();
            DataSet dataSet = WorkingSetTables.DataSet(workingSet, DataSetName);
            if (dataSet.Tables.Contains(DataTableName))
            {
                dataSet.Tables.Remove(DataTableName);
            }
            dataSet.Tables.Add(table);
        }
    }

    /// <summary>
    /// Keeps the settings of a table loaded by <see cref="CustomFileConfigLoaderAgent"/> in the configuration.
    /// </summary>
    public class CustomFileConfigUpdaterAgent : CustomFileConfigAgent
    {
        public string DomainServiceName { get; set; }

        public string GetCommand { get; set; }

        public string UpdateCommand { get; set; }

        protected override void OnActivate()
        {
            DataTable table = WorkingSetTables.Find(workingSet, DataSetName, DataTableName);
            if (table == null || table.Rows.Count == 0)
            {
                return;
            }
            XDocument config = LoadConfig();
            XElement settings = new XElement(UpdateID);
            foreach (DataColumn column in table.Columns)
            {
                settings.SetAttributeValue(column.ColumnName, Convert.ToString(table.Rows[0][column], CultureInfo.InvariantCulture));
            }
            config.Root.SetElementValue(UpdateID, null);
            config.Root.Add(settings);
            config.Save(ConfigPath);
            table.AcceptChanges();
        }
    }

    /// <summary>
    /// Fills the empty account fields of a header table's first row from the general ledger's base accounts (the first row of
    /// the working set table <see cref="GLBaseAccountsDataTableName"/>), by <see cref="DataMapper"/> (base account -> field).
    /// </summary>
    public class PrefillHeaderBaseAccountsAgent : Agent
    {
        public Hashtable DataMapper { get; set; }

        public string DataSetName { get; set; }

        public string DataTableName { get; set; }

        public string DataViewName { get; set; }

        public string GLBaseAccountsDataTableName { get; set; }

        /// <summary>
        /// The same table, by the name of the general ledger's full accounts table.
        /// </summary>
        public string GLFullAccountsDataTableName
        {
            get { return GLBaseAccountsDataTableName; }
            set { GLBaseAccountsDataTableName = value; }
        }

        protected override void OnActivate()
        {
            DataTable table = WorkingSetTables.Find(workingSet, DataSetName, DataTableName);
            DataTable baseAccounts = WorkingSetTables.Find(workingSet, DataSetName, GLBaseAccountsDataTableName);
            if (table == null || baseAccounts == null || table.Rows.Count == 0 || baseAccounts.Rows.Count == 0)
            {
                return;
            }
            foreach (DictionaryEntry map in DataMapper)
            {
                string field = (string)map.Value;
                if (baseAccounts.Columns.Contains((string)map.Key) && table.Columns.Contains(field) && Convert.ToString(table.Rows[0][field]).Length == 0)
                {
                    table.Rows[0][field] = baseAccounts.Rows[0][(string)map.Key];
                }
            }
        }
    }

    /// <summary>
    /// The levels of the file creation overrides.
    /// </summary>
    public enum OverrideLevels
    {
        OverRideClient,
        OverRideServer
    }

    /// <summary>
    /// What creating a data file would use: the overrides of each level.
    /// </summary>
    public class TrialRunInfo
    {
        private readonly Dictionary<OverrideLevels, string> _paths = new Dictionary<OverrideLevels, string>();

        internal TrialRunInfo(string clientPath, string serverPath)
        {
            _paths[OverrideLevels.OverRideClient] = clientPath;
            _paths[OverrideLevels.OverRideServer] = serverPath;
        }

        /// <summary>
        /// The override file of a level, or null when that level overrides nothing.
        /// </summary>
        public XmlDocument GetOverridesForLevel(OverrideLevels level)
        {
            if (!File.Exists(_paths[level]))
            {
                return null;
            }
            XmlDocument document = new XmlDocument();
            document.XmlResolver = null;
            document.Load(_paths[level]);
            return document;
        }
    }

    /// <summary>
    /// Setup Central's creation of data files. The overrides of file <c>ABR</c> are <c>ABROverrides.xml</c>: the client's in the
    /// company folder, the server's in the installation's shared folder.
    /// </summary>
    public class FileCreationService
    {
        private readonly IConnectionInfo _connection;

        public FileCreationService(IConnectionInfo connection)
        {
            _connection = connection;
        }

        public TrialRunInfo TrialRun(string fileAbbreviation)
        {
            string folder = _connection != null ? _connection.CompanyDataFolder : CRESessionFactory.GetCRESession().CompanyDataFolder;
            return new TrialRunInfo(Path.Combine(folder, fileAbbreviation + "Overrides.xml"), PathRegistrar.ResolveUrl("tsPath://Shared/" + fileAbbreviation + "Overrides.xml"));
        }

        /// <summary>
        /// Creates the company's data file of a type: a file that holds no record yet gets its header records, empty but for the
        /// fields that Setup Central configured for it before it existed (<see cref="CustomFileConfigAgent"/>).
        /// </summary>
        public void CreateFile(string fileAbbreviation)
        {
            string folder = _connection != null ? _connection.CompanyDataFolder : CRESessionFactory.GetCRESession().CompanyDataFolder;
            CompanyDatabase database = CompanyDatabase.Open(folder);
            string configPath = Path.Combine(folder, fileAbbreviation + ".config.xml");
            List<XAttribute> configured = File.Exists(configPath) ? XDocument.Load(configPath).Root.Elements().Attributes().ToList() : new List<XAttribute>();
            List<TableSchema> tables = CompanySchema.Instance.Tables.Where(t => string.Equals(t.FileType, fileAbbreviation, StringComparison.OrdinalIgnoreCase)).ToList();
            if (tables.Count == 0 || tables.Any(t => DataFolderConfigurationService.Count(database, "SELECT COUNT(*) FROM [" + t.Name + "]") > 0))
            {
                return;
            }
            foreach (TableSchema header in tables.Where(t => t.IsHeader))
            {
                using (Mono.Data.Sqlite.SqliteCommand command = database.CreateCommand("INSERT INTO [" + header.Name + "] (" + string.Join(", ", header.Columns.Select(c => "[" + c.Name + "]")) + ") VALUES (" + string.Join(", ", header.Columns.Select(c => "@" + c.Name)) + ")"))
                {
                    foreach (ColumnSchema column in header.Columns)
                    {
                        XAttribute value = configured.LastOrDefault(a => a.Name.LocalName == column.Name);
                        command.Parameters.AddWithValue("@" + column.Name, value == null || value.Value.Length == 0 ? column.EmptyValue() : column.ToClr(value.Value));
                    }
                    command.ExecuteNonQuery();
                }
            }
        }
    }
}
