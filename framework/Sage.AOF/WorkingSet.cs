using System.Collections;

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
    }
}
