using System;
using System.Collections;
using Sage.AOF;
using Sage.Data.AOF;

namespace Sage.Business.AOF
{
    /// <summary>
    /// Runs a service's job ("PR_Entity_Commands:GetAllEmployeeData"): the agent that the service's factory (named in
    /// Services.xml) gives for the command, activated on a working set holding the parameters and the connection.
    /// </summary>
    public class EntityService
    {
        private readonly IConnectionInfo _connection;

        public EntityService(IConnectionInfo connection)
        {
            _connection = connection;
        }

        /// <summary>
        /// The connection that a working set holds, or null.
        /// </summary>
        public static IConnectionInfo GetDefaultConnection(WorkingSet workingSet)
        {
            return workingSet.GetValue(WorkingSetConnectionKeys.AccountingConnection) as IConnectionInfo;
        }

        /// <summary>
        /// Runs "Service:Command" with the given parameters and returns the working set value of one result key.
        /// </summary>
        public Hashtable ExecuteAndReturn(string serviceCommand, Hashtable parameters, string resultKey)
        {
            return ExecuteAndReturn(serviceCommand, parameters, new[] { resultKey });
        }

        /// <summary>
        /// Runs "Service:Command" with the given parameters and returns the working set values of the result keys.
        /// </summary>
        public Hashtable ExecuteAndReturn(string serviceCommand, Hashtable parameters, string[] resultKeys)
        {
            string[] parts = serviceCommand.Split(':');
            IAgentFactory factory = (IAgentFactory)Activator.CreateInstance(ServiceSettings.Service(parts[0]));
            IAgent agent = factory.GetAgent(parts[1]);
            if (agent == null)
            {
                throw new ArgumentException("Unknown command " + serviceCommand);
            }
            WorkingSet workingSet = new WorkingSet();
            workingSet.SetValue(WorkingSetConnectionKeys.AccountingConnection, _connection);
            foreach (DictionaryEntry entry in parameters ?? new Hashtable())
            {
                workingSet.SetValue((string)entry.Key, entry.Value);
            }
            agent.Activate(workingSet);
            Hashtable results = new Hashtable();
            foreach (string key in resultKeys)
            {
                results[key] = workingSet.GetValue(key);
            }
            return results;
        }
    }
}
