using System.Collections;
using System.Collections.Generic;
using Sage.Messaging;

namespace Sage.AOF
{
    /// <summary>
    /// The scopes of a working set's message boards.
    /// </summary>
    public enum WorkingSetScope
    {
        Application,
        Instance,
        Request,
        RequestCoherent,
        Shared,
        Session
    }

    /// <summary>
    /// The named values that the agents of one request read and write: parameters ("@employeeID") and results (the DataSet "PRData").
    /// </summary>
    public class WorkingSet
    {
        private readonly Hashtable _values = new Hashtable();
        private static readonly Hashtable _sessionValues = new Hashtable();
        private readonly Dictionary<WorkingSetScope, IMessageBoard> _boards = new Dictionary<WorkingSetScope, IMessageBoard>();
        private static readonly Dictionary<WorkingSetScope, IMessageBoard> _sharedBoards = new Dictionary<WorkingSetScope, IMessageBoard>();

        public bool Contains(string key)
        {
            return _values.ContainsKey(key) || _sessionValues.ContainsKey(key);
        }

        /// <summary>
        /// The value of a key, or null.
        /// </summary>
        public object GetValue(string key)
        {
            return _values.ContainsKey(key) ? _values[key] : _sessionValues[key];
        }

        /// <summary>
        /// Sets a key's value, adding the key if needed.
        /// </summary>
        public void SetValue(string key, object value)
        {
            _values[key] = value;
        }

        /// <summary>
        /// Sets a key's value in a scope: Session, Shared and Application values are seen by every working set of the program.
        /// </summary>
        public void SetValue(string key, object value, WorkingSetScope scope)
        {
            (scope == WorkingSetScope.Session || scope == WorkingSetScope.Shared || scope == WorkingSetScope.Application ? _sessionValues : _values)[key] = value;
        }

        /// <summary>
        /// Adds a key that is not there yet.
        /// </summary>
        public void AddValue(string key, object value)
        {
            _values.Add(key, value);
        }

        /// <summary>
        /// The message board of a scope: one for the whole program for Application, Shared and Session, else this working set's own.
        /// </summary>
        public IMessageBoard MessageBoard(WorkingSetScope scope = WorkingSetScope.Request)
        {
            bool shared = scope == WorkingSetScope.Application || scope == WorkingSetScope.Shared || scope == WorkingSetScope.Session;
            Dictionary<WorkingSetScope, IMessageBoard> boards = shared ? _sharedBoards : _boards;
            lock (boards)
            {
                IMessageBoard board;
                if (!boards.TryGetValue(scope, out board))
                {
                    boards[scope] = board = new Sage.Messaging.MessageBoard();
                }
                return board;
            }
        }
    }
}
