using System.Collections;

namespace Sage.AOF
{
    /// <summary>
    /// Keeps a user's screen settings (grid column widths and order, window places) by name for as long as the program runs.
    /// </summary>
    public class SettingsCoordinator
    {
        private readonly Hashtable _settings = new Hashtable();

        /// <summary>
        /// The setting of a name, or null.
        /// </summary>
        public object GetValue(string name)
        {
            return _settings[name];
        }

        public void SetValue(string name, object value)
        {
            _settings[name] = value;
        }
    }
}
