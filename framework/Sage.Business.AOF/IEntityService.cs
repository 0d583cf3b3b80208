using System.Collections;
using System.Data;
using System.Xml.Linq;
using Sage.AOF;
using Sage.Data.AOF;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;

namespace Sage.Business.AOF
{
    /// <summary>
    /// Gets an entity's data by entity and method name ("PRData", "GetAllPRDesc").
    /// </summary>
    public interface IEntityService
    {
        DataSet GetEntity(string entityName, string methodName, Hashtable inputParams);

        object GetScalarInfo(string entityName, string methodName, Hashtable inputParams);
    }

    /// <summary>
    /// Hands out the entity service of a session: it serves each entity method from what Services.xml names for it, a
    /// command of a command group (a stored procedure) or a scan of a table.
    /// </summary>
    public static class EntityServiceFactory
    {
        public static IEntityService Create(CRESession session)
        {
            return new SessionEntityService(session);
        }

        /// <summary>
        /// Runs the command that Services.xml names for an entity method on the session's company folder, with the input parameters in the working set.
        /// </summary>
        private class SessionEntityService : IEntityService, IConnectionInfo
        {
            private readonly CRESession _session;

            public SessionEntityService(CRESession session)
            {
                _session = session;
            }

            public string CompanyDataFolder
            {
                get { return _session.CompanyDataFolder; }
            }

            public DataSet GetEntity(string entityName, string methodName, Hashtable inputParams)
            {
                XElement entry = ServiceSettings.Entity(entityName, methodName);
                if (entry.Attribute("Table") != null)
                {
                    Hashtable parameters = new Hashtable();
                    foreach (DictionaryEntry p in inputParams ?? new Hashtable())
                    {
                        parameters["__param" + ((string)p.Key).TrimStart('@')] = p.Value;
                    }
                    DataSet result = new DataSet(entityName);
                    result.Tables.Add(new CompanyDataBridge(CompanyDatabase.Open(CompanyDataFolder)).ExecuteScan((string)entry.Attribute("Table"), (string)entry.Attribute("Where") ?? "", parameters, null, null, null, LockAction.None, (string)entry.Attribute("OrderBy")));
                    return result;
                }
                WorkingSet workingSet = Run(new GetDataAgent { ParentDataSetName = entityName, ResultingTableName = methodName }, entityName, methodName, inputParams);
                return (DataSet)workingSet.GetValue(entityName);
            }

            public object GetScalarInfo(string entityName, string methodName, Hashtable inputParams)
            {
                return Run(new GetScalarDataAgent { ResultingObjectName = methodName }, entityName, methodName, inputParams).GetValue(methodName);
            }

            private WorkingSet Run(DataAgent agent, string entityName, string methodName, Hashtable inputParams)
            {
                string[] command = ((string)ServiceSettings.Entity(entityName, methodName).Attribute("Command")).Split(':');
                agent.CommandGroup = command[0];
                agent.Command = command[1];
                WorkingSet workingSet = new WorkingSet();
                workingSet.SetValue(WorkingSetConnectionKeys.AccountingConnection, this);
                foreach (DictionaryEntry entry in inputParams ?? new Hashtable())
                {
                    workingSet.SetValue((string)entry.Key, entry.Value);
                }
                agent.Activate(workingSet);
                return workingSet;
            }
        }
    }
}
