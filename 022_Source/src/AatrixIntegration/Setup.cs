using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Sage.Data.CRE;

namespace Sage.STO.AatrixIntegration
{
    /// <summary>
    /// Where the Aatrix Forms program and the company's Aatrix files are, and the steps before a form is opened.
    /// </summary>
    public static class Setup
    {
        #region Properties

        /// <summary>The vendor code the Aatrix Forms program is started with.</summary>
        public const String VendorCode = "STO";

        /// <summary>The title of the task's windows and messages.</summary>
        public static String TaskTitle { get; set; }

        /// <summary>The Aatrix licence key handed to the Aatrix Forms program; none is issued here.</summary>
        public static String Key { get; set; }

        /// <summary>The folder of the Aatrix Forms program.</summary>
        public static String pathToAatrixApp = Path.Combine(
            System.Environment.GetFolderPath(System.Environment.SpecialFolder.ProgramFiles), "Aatrix Software", "Aatrix Forms");

        /// <summary>The company data folder of the session, ending with a separator.</summary>
        public static String DataFolderPath
        {
            get { return CRESessionFactory.GetCRESession().CompanyDataFolder.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar; }
        }

        #endregion

        #region Methods

        /// <summary>Doubles the single quotes of a value put in a SQL or DataTable expression.</summary>
        public static String MakeStringSafeForSQL(String value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Returns the company's Aatrix folder for a federal id: Aatrix/&lt;application&gt;/&lt;module&gt;/&lt;id digits&gt;
        /// in the data folder, created unless it is asked for history.
        /// </summary>
        public static String GetOutputFileGUIDFedIDDirectory(String application, String module, String fedID, bool nonUS, bool history)
        {
            String folder = Path.Combine(DataFolderPath, "Aatrix", application, module, new String((fedID ?? "").Where(Char.IsLetterOrDigit).ToArray()));
            if (!history)
            {
                Directory.CreateDirectory(folder);
            }
            return folder;
        }

        /// <summary>Returns the path of the AUF a mode (PR, HR) writes in a company's Aatrix folder.</summary>
        public static String GetOutputFullFilePath(String mode, String folder)
        {
            return Path.Combine(folder, mode + ".auf");
        }

        /// <summary>Returns the federal ids that have an Aatrix folder holding a file, each with its folder.</summary>
        public static Dictionary<String, String> GetFedIDHistoryList(String application, String module, bool nonUS)
        {
            String root = Path.Combine(DataFolderPath, "Aatrix", application, module);
            if (!Directory.Exists(root))
            {
                return new Dictionary<String, String>();
            }
            return Directory.GetDirectories(root).Where(d => Directory.GetFiles(d, "*.auf").Length > 0)
                .ToDictionary(d => Path.GetFileName(d), d => d);
        }

        /// <summary>Registers the company with Aatrix: its federal id and name, in its Aatrix folder.</summary>
        public static void RegisterAatrix(String fedID, String companyName, String folder)
        {
            Directory.CreateDirectory(folder);
            File.WriteAllLines(Path.Combine(folder, "Company.cfg"), new[] { "FEIN=" + fedID, "Name=" + companyName });
        }

        /// <summary>Asks the Aatrix Forms program whether it has an update, and starts the update when it has.</summary>
        /// <exception cref="AatrixLogOnlyException">The update check failed.</exception>
        public static void UpdateAatrixIfNecessary()
        {
            ProgramLauncher launcher = new ProgramLauncher(pathToAatrixApp, VendorCode);
            eUpdateCheckResult result = launcher.CheckForUpdates();
            if (result == eUpdateCheckResult.Failure)
            {
                throw new AatrixLogOnlyException("The Aatrix update check failed.");
            }
            if (result != eUpdateCheckResult.NoUpdateAvailable)
            {
                launcher.DoUpdate();
            }
        }

        #endregion

        #region Nested types

        /// <summary>Shows the wait cursor until disposed.</summary>
        public class WaitCursor : IDisposable
        {
            public WaitCursor() { Cursor.Current = Cursors.WaitCursor; }

            public void Dispose() { Cursor.Current = Cursors.Default; }
        }

        /// <summary>Reads the form list of the Aatrix Forms program (FormList.txt, one <see cref="AatrixForm"/> a line).</summary>
        public static class FormReader
        {
            public static List<AatrixForm> GetFederalPayrollForms() { return Read("FED"); }

            public static List<AatrixForm> GetStatePayrollForms(String state) { return Read(state); }

            public static List<AatrixForm> GetCanadianPayrollForms() { return Read("CAN"); }

            private static List<AatrixForm> Read(String jurisdiction)
            {
                return File.ReadAllLines(Path.Combine(pathToAatrixApp, "FormList.txt")).Where(l => l.Length > 0)
                    .Select(l => new AatrixForm(l)).Where(f => f.Jurisdiction == jurisdiction).ToList();
            }
        }

        #endregion
    }
}
