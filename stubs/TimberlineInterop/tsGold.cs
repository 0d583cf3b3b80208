// Stand-in for Timberline's gold COM plumbing (Interop.tsDataConnection, Interop.tsGoldDataConnection, Interop.tsGoldSuiteManager,
// Interop.tsObjectFactory): a data connection names a company data folder; the suite manager's object factory creates the
// job server's proxy on that folder.
using System;

namespace Interop.tsDataConnection
{
    /// <summary>
    /// A connection to a company's data.
    /// </summary>
    public interface IDataConnection
    {
        string Database { get; }
    }
}

namespace Interop.tsGoldDataConnection
{
    /// <summary>
    /// The connection to a company data folder.
    /// </summary>
    public class DataConnectionClass : Interop.tsDataConnection.IDataConnection
    {
        public string Database { get; private set; }

        public void Connect(string database)
        {
            Database = database;
        }
    }
}

namespace Interop.tsObjectFactory
{
    /// <summary>
    /// Creates the suite's COM objects by ProgID.
    /// </summary>
    public interface IObjectFactory
    {
        object CreateObject(string progId);
    }
}

namespace Interop.tsGoldSuiteManager
{
    /// <summary>
    /// The suite manager: its factory creates objects on its data connection.
    /// </summary>
    public class SuiteManagerClass
    {
        private sealed class ObjectFactory : Interop.tsObjectFactory.IObjectFactory
        {
            private readonly SuiteManagerClass _manager;

            public ObjectFactory(SuiteManagerClass manager)
            {
                _manager = manager;
            }

            public object CreateObject(string progId)
            {
                if (progId != "Timberline.pjComServer.pjJobProxy")
                {
                    throw new ArgumentException("Unknown ProgID " + progId);
                }
                return new Interop.pjJobServer.pjJobProxy(_manager.DataConnection.Database);
            }
        }

        public Interop.tsDataConnection.IDataConnection DataConnection { get; set; }

        public string DeveloperID { get; set; }

        public object FactoryManager
        {
            get { return new ObjectFactory(this); }
        }
    }
}

namespace Interop.tsMiddleLayer
{
    /// <summary>
    /// The interface by which the middle layer asks an application whether its data can be reached.
    /// </summary>
    [System.Runtime.InteropServices.Guid("6C1E2B6E-3F0A-4C55-9E0B-2F3D7C8A1B44")]
    public interface ICheckDataAccessibility
    {
    }
}
