using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Sage.AOF;
using Sage.Data.CRE;

namespace Sage.Presentation.CRE
{
    /// <summary>
    /// The working set of a task: its session (company folder and user).
    /// </summary>
    public class TaskSession : WorkingSet
    {
        public CRESession MainSession
        {
            get { return CRESessionFactory.GetCRESession(); }
        }
    }

    /// <summary>
    /// Runs its table set resolvers: each names the data file of its dictionary that the task works on.
    /// </summary>
    public class ResolverAgent : Agent
    {
        private readonly List<TableSetResolver> _resolvers = new List<TableSetResolver>();

        public List<TableSetResolver> Resolvers
        {
            get { return _resolvers; }
        }

        protected override void OnActivate()
        {
            _resolvers.ForEach(r => r.Resolve());
        }
    }

    /// <summary>
    /// The name of a resolved data file: Name as in "Master.PRM", Prefix of its tables as in "PRM_MASTER_".
    /// </summary>
    public class TableSetName
    {
        public string Name { get; set; }

        public string Prefix { get; set; }
    }

    /// <summary>
    /// Names the data file of a dictionary (PRM, PRS, PRT, ...) by its file code. The company store holds one data file per
    /// dictionary and code: code 0 is the dictionary's universal file, PRT code 2 Current and 4 History.
    /// </summary>
    public class TableSetResolver : IDisposable
    {
        private static readonly Dictionary<string, string> _universalNames = new Dictionary<string, string>
        {
            { "PRM", "Master" }, { "PRS", "System" }, { "PRX", "Tax" }, { "ARM", "Master" }, { "APM", "Master" }, { "JCM", "Master" }
        };

        public int Code { get; set; }

        public string Dictionary { get; set; }

        public bool Creatable { get; set; }

        public bool NoHelp { get; set; }

        public bool Optional { get; set; }

        public bool IsResolved { get; private set; }

        public TableSetName ResolvedName { get; private set; }

        /// <exception cref="TableSetNotAvailableException">No file of the dictionary has that code.</exception>
        public void Resolve()
        {
            string name = Code == 2 ? "Current" : Code == 4 ? "History" : Code == 0 && _universalNames.ContainsKey(Dictionary) ? _universalNames[Dictionary] : null;
            if (name == null)
            {
                if (Optional)
                {
                    return;
                }
                throw new TableSetNotAvailableException(Dictionary + " file " + Code);
            }
            ResolvedName = new TableSetName { Name = name, Prefix = Dictionary + "_" + name.ToUpperInvariant() + "_" };
            IsResolved = true;
        }

        public void Dispose()
        {
        }
    }

    /// <summary>The user cancelled choosing a data file.</summary>
    public class ResolveCancelException : Exception
    {
    }

    /// <summary>The data file a task needs is not in the company folder.</summary>
    public class TableSetNotAvailableException : Exception
    {
        public TableSetNotAvailableException(string message) : base(message)
        {
        }
    }

    /// <summary>
    /// Ensures that the data files a task needs are not in use by another user. The company store is one SQLite file that
    /// this program opens alone, so each file is available.
    /// </summary>
    public class DataFileAccessibilityChecker
    {
        public DataFileAccessibilityChecker(string companyDataFolder, string userName, string password, bool exclusive)
        {
        }

        public bool EnsureSingleFileAccessibility(string dataFilePath)
        {
            return true;
        }

        public void ReleaseFiles()
        {
        }
    }

    /// <summary>
    /// Shows an error of a task to the user under its caption.
    /// </summary>
    public class StandardExceptionHandler
    {
        private readonly string _caption;

        public StandardExceptionHandler(string caption)
        {
            _caption = caption;
        }

        /// <returns>True: the error was shown.</returns>
        public bool HandleException(Exception exception)
        {
            MessageBox.Show(exception.Message, _caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            return true;
        }
    }
}
