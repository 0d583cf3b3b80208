using System;
using System.Globalization;
using System.IO;
using System.Xml;
using System.Xml.Linq;
using Sage.Data.CRE;

namespace Sage.Business.CRE.SetupCentral
{
    /// <summary>
    /// Setup Central's configuration: each wizard's configuration file (<c>&lt;wizard id&gt;.xml</c> beside the program: its page
    /// list, text resources and custom settings) and the data folder's settings.
    /// </summary>
    public class ConfigurationService
    {
        /// <summary>
        /// The folder of Setup Central's supporting files: the program's folder.
        /// </summary>
        public static string SetupCentralSupportingFilesFolder
        {
            get { return AppDomain.CurrentDomain.BaseDirectory; }
        }

        public string GetConfigFilePath(string wizardId)
        {
            return Path.Combine(SetupCentralSupportingFilesFolder, wizardId + ".xml");
        }

        /// <summary>
        /// The configuration of a wizard task (the root of its configuration file), or null when it has none.
        /// </summary>
        public XmlNode GetTaskConfiguration(string taskId)
        {
            string path = GetConfigFilePath(taskId);
            if (!File.Exists(path))
            {
                return null;
            }
            XmlDocument document = new XmlDocument();
            document.XmlResolver = null;
            document.Load(path);
            return document.DocumentElement;
        }

        /// <summary>
        /// The settings of the session's company data folder.
        /// </summary>
        public DataFolderSettings DataFolderSettings
        {
            get { return new DataFolderSettings(CRESessionFactory.GetCRESession().CompanyDataFolder); }
        }
    }

    /// <summary>
    /// The settings kept in a company data folder.
    /// </summary>
    public class DataFolderSettings
    {
        internal DataFolderSettings(string folder)
        {
            DataStore = new SettingsDataStore(Path.Combine(folder, "DataFolderSettings.xml"));
        }

        public SettingsDataStore DataStore { get; private set; }
    }

    /// <summary>
    /// A plain settings file: <c>&lt;Setting Path="PRSetup\TaxUsage" Name="LocalTaxesUsed"&gt;True&lt;/Setting&gt;</c>.
    /// </summary>
    public class SettingsDataStore
    {
        private readonly string _path;

        internal SettingsDataStore(string path)
        {
            _path = path;
        }

        /// <summary>
        /// A setting's value; false when it was never set.
        /// </summary>
        public bool GetBooleanValue(string path, string name)
        {
            XElement setting = Find(Load(), path, name);
            return setting != null && bool.Parse(setting.Value);
        }

        public void SetValue(string path, string name, object value)
        {
            XDocument document = Load();
            XElement setting = Find(document, path, name);
            if (setting == null)
            {
                document.Root.Add(setting = new XElement("Setting", new XAttribute("Path", path), new XAttribute("Name", name)));
            }
            setting.Value = Convert.ToString(value, CultureInfo.InvariantCulture);
            document.Save(_path);
        }

        private XDocument Load()
        {
            return File.Exists(_path) ? XDocument.Load(_path) : new XDocument(new XElement("DataFolderSettings"));
        }

        private static XElement Find(XDocument document, string path, string name)
        {
            foreach (XElement setting in document.Root.Elements("Setting"))
            {
                if ((string)setting.Attribute("Path") == path && (string)setting.Attribute("Name") == name)
                {
                    return setting;
                }
            }
            return null;
        }
    }

    /// <summary>
    /// Writes a wizard's default settings into the client overrides of the data file its <c>File</c> attribute names
    /// (<c>&lt;file&gt;Overrides.xml</c> in the company folder, read by <see cref="FileCreationService.TrialRun"/>).
    /// </summary>
    public class DefaultOverridesXmlCreator
    {
        /// <summary>
        /// Writes the setting, replacing one of the same name, marked with the task that wrote it.
        /// </summary>
        public void WriteSingleNode(string wizardTaskId, XmlNode settingNode)
        {
            string path = Path.Combine(CRESessionFactory.GetCRESession().CompanyDataFolder, settingNode.Attributes["File"].Value + "Overrides.xml");
            XDocument document = File.Exists(path) ? XDocument.Load(path) : new XDocument(new XElement("Overrides"));
            XElement setting = XElement.Parse(settingNode.OuterXml);
            setting.SetAttributeValue("TaskID", wizardTaskId);
            document.Root.SetElementValue(setting.Name, null);
            document.Root.Add(setting);
            document.Save(path);
        }
    }
}
