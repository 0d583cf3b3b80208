using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Sage.AOF
{
    /// <summary>
    /// The plain settings file shipped with the framework (<c>Services.xml</c>): the agent factory of each service name and
    /// the command provider of each command group, as assembly-qualified type names.
    /// </summary>
    internal static class ServiceSettings
    {
        private static readonly Lazy<XElement> _settings = new Lazy<XElement>(() =>
        {
            using (Stream stream = typeof(ServiceSettings).Assembly.GetManifestResourceStream("Services.xml"))
            {
                return XDocument.Load(stream).Root;
            }
        });

        /// <summary>
        /// The agent factory type of a service; an unknown service throws.
        /// </summary>
        public static Type Service(string name)
        {
            return Find("Service", name);
        }

        /// <summary>
        /// The command provider type of a command group; an unknown group throws.
        /// </summary>
        public static Type CommandGroup(string name)
        {
            return Find("CommandGroup", name);
        }

        /// <summary>
        /// The entry that serves an entity's method ("PRData", "GetAllPRDesc"): a Command ("CommandGroup:Command"), or a Table
        /// scanned with a Where clause; an unknown one throws.
        /// </summary>
        public static XElement Entity(string name, string method)
        {
            XElement entry = _settings.Value.Elements("Entity").FirstOrDefault(e => (string)e.Attribute("Name") == name && (string)e.Attribute("Method") == method);
            if (entry == null)
            {
                throw new ArgumentException(string.Format("No entity {0},{1} in Services.xml.", name, method));
            }
            return entry;
        }

        private static Type Find(string kind, string name)
        {
            XElement entry = _settings.Value.Elements(kind).FirstOrDefault(e => (string)e.Attribute("Name") == name);
            if (entry == null)
            {
                throw new ArgumentException(string.Format("No {0} named {1} in Services.xml.", kind, name));
            }
            return Type.GetType((string)entry.Attribute("Type"), true);
        }
    }
}
