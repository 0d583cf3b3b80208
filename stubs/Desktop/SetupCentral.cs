// Stand-in for Setup Central: it hosts a wizard in its content window with the working set keys Setup Central sets
// ("AppShell", "ChecklistTaskLauncher", "AccountingConnection"), and its checklist task launcher starts the tasks that
// wizard pages ask for as the desktop does, here by starting this program's "task" task, which says which task it was asked for.
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Sage.AOF;
using Sage.Data.CRE;
using Sage.Windows.Forms.CRE.Payroll.SetupWizard;
using Sage.Windows.Forms.CRE.SetupCentral;

namespace Sage.Desktop
{
    /// <summary>
    /// Starts a desktop task as <c>Desktop.exe task &lt;id&gt; &lt;provider&gt; --data &lt;folder&gt;</c>.
    /// </summary>
    internal sealed class ChecklistTaskLauncher : IChecklistTaskLauncher
    {
        private readonly string _dataFolder;

        public ChecklistTaskLauncher(string dataFolder)
        {
            _dataFolder = dataFolder;
        }

        public void LaunchTask(string taskId, string provider)
        {
            Process.Start(new ProcessStartInfo(typeof(Program).Assembly.Location, string.Format("task \"{0}\" \"{1}\" --data \"{2}\"", taskId, provider, _dataFolder)) { UseShellExecute = false });
        }
    }

    /// <summary>
    /// The wizards Setup Central hosts.
    /// </summary>
    internal static class SetupCentral
    {
        /// <summary>
        /// The <c>prsetup</c> task: the payroll setup wizard.
        /// </summary>
        public static int RunPayrollSetup(string dataFolder)
        {
            return Run(new PRSetupWizard(), "PRSetupWizard", "Payroll Setup", dataFolder);
        }

        /// <summary>
        /// The <c>task</c> task: the desktop was asked for a task that it does not hold.
        /// </summary>
        public static int SayTask(string dataFolder)
        {
            string[] args = System.Environment.GetCommandLineArgs();
            int taskIndex = Array.IndexOf(args, "task");
            Console.WriteLine("Desktop: asked for task {0} ({1}).", args[taskIndex + 1], args[taskIndex + 2]);
            return 0;
        }

        private static int Run(IWizard wizard, string wizardId, string title, string dataFolder)
        {
            CRESession session = CRESessionFactory.GetCRESession();
            WorkingSet workingSet = new WorkingSet();
            workingSet.AddValue("AppShell", new DesktopAppShell(session));
            workingSet.AddValue("ChecklistTaskLauncher", new ChecklistTaskLauncher(session.CompanyDataFolder));
            workingSet.AddValue("AccountingConnection", new CREPervasiveConnectionInfo(session.CompanyDataFolder));
            ((IRequireWorkingSet)wizard).WorkingSet = workingSet;
            wizard.WizardID = wizardId;
            wizard.PreviewMode = wizard.HasPreviewMode && Array.IndexOf(System.Environment.GetCommandLineArgs(), "preview") > 0;
            if (!wizard.CheckPreconditions())
            {
                Console.WriteLine("{0}: the preconditions refuse to start.", title);
                return 1;
            }
            bool finished = false;
            Form window = new Form { Text = "Setup Central - " + title, ClientSize = new Size(560, 540), StartPosition = FormStartPosition.CenterScreen };
            Control host = wizard.HostControl;
            host.Dock = DockStyle.Fill;
            window.Controls.Add(host);
            wizard.Finish += delegate { finished = true; window.Close(); };
            wizard.Close += delegate { window.Close(); };
            window.FormClosing += delegate(object sender, FormClosingEventArgs e) { e.Cancel = !wizard.CanClose(); };
            window.FormClosed += delegate { wizard.OnContentWindowClose(); };
            Application.Run(window);
            Console.WriteLine("{0}: {1}.", title, finished ? "finished" : "closed");
            return 0;
        }
    }
}
