// Stand-in for the desktop shell, Setup Central and the native task hosts that launch this product.
// It opens the company data folder named by --data and starts the task named by its first argument by
// creating the product's own classes, as the real hosts do. Sign-in is a stand-in: the session's user is the
// account that runs the program.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;

namespace Sage.Desktop
{
    /// <summary>
    /// The program's start: <c>Desktop.exe &lt;task&gt; --data &lt;folder&gt;</c>.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// A task the desktop can start: what it is, and how it runs on a company data folder.
        /// </summary>
        private sealed class DesktopTask
        {
            public string Description;
            public Func<string, int> Run;
        }

        /// <summary>
        /// The tasks by name; each job that a host starts adds its task here.
        /// </summary>
        private static readonly SortedDictionary<string, DesktopTask> Tasks = new SortedDictionary<string, DesktopTask>(StringComparer.OrdinalIgnoreCase)
        {
            { "aatrix", new DesktopTask { Description = "Aatrix payroll forms (--mode State|Federal|Australia|Canada|HRForms): choose a form, its AUF goes to Aatrix", Run = AatrixTask.Run } },
            { "arsetup", new DesktopTask { Description = "the AR setup wizard's pages (customers, billable items), as Setup Central hosts them", Run = ARSetupTask.Run } },
            { "tasks", new DesktopTask { Description = "the AR desktop tasks and whether the company's country shows them", Run = TaskFolder.Show } },
            { "prsetup", new DesktopTask { Description = "the payroll setup wizard, as Setup Central hosts it ('prsetup preview': preview mode)", Run = SetupCentral.RunPayrollSetup } },
            { "task", new DesktopTask { Description = "'task <id> <provider>': a task a wizard page starts; says which task it was asked for", Run = SetupCentral.SayTask } },
        };

        [STAThread]
        public static int Main(string[] args)
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");

            string taskName = null;
            string dataFolder = null;
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--data" && i + 1 < args.Length)
                {
                    dataFolder = args[++i];
                }
                else if (taskName == null)
                {
                    taskName = args[i];
                }
            }

            if (dataFolder != null)
            {
                CompanyDatabase.Open(dataFolder);
                CRESessionFactory.SetCRESession(new CRESession(Path.GetFullPath(dataFolder), System.Environment.UserName, string.Empty));
            }

            DesktopTask task;
            if (taskName == null || !Tasks.TryGetValue(taskName, out task))
            {
                if (taskName != null)
                {
                    Console.Error.WriteLine("Unknown task '{0}'.", taskName);
                }
                PrintUsage();
                return taskName == null ? 0 : 2;
            }
            if (dataFolder == null)
            {
                Console.Error.WriteLine("The task '{0}' needs a company data folder: --data <folder>.", taskName);
                return 2;
            }
            return task.Run(dataFolder);
        }

        private static void PrintUsage()
        {
            Console.WriteLine("Usage: mono Desktop.exe <task> --data <company data folder>");
            Console.WriteLine("Tasks:");
            if (Tasks.Count == 0)
            {
                Console.WriteLine("  (none yet)");
            }
            foreach (KeyValuePair<string, DesktopTask> entry in Tasks)
            {
                Console.WriteLine("  {0,-16}{1}", entry.Key, entry.Value.Description);
            }
        }
    }
}
