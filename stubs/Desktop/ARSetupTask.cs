// Stand-in for Setup Central hosting the AR setup wizard: the wizard class is not in this source, so its host control
// shows the pages of its page list (ARSetupWizard.xml, shipped beside 012's pages) in Setup Central's content window,
// with the working set keys Setup Central sets; the tasks its pages start go to the desktop (TaskElementLauncher).
using System;
using System.Drawing;
using System.Windows.Forms;
using Sage.Data.CRE;
using Sage.Windows.Forms.CRE.SetupCentral;

namespace Sage.Desktop
{
    /// <summary>
    /// The <c>arsetup</c> task: the AR setup wizard's pages.
    /// </summary>
    internal static class ARSetupTask
    {
        public static int Run(string dataFolder)
        {
            CRESession session = CRESessionFactory.GetCRESession();
            WizardHostControl host = new WizardHostControl { WizardID = "ARSetupWizard", Dock = DockStyle.Fill };
            host.WorkingSet.SetValue("AppShell", new DesktopAppShell(session));
            host.WorkingSet.SetValue("ChecklistTaskLauncher", new TaskElementLauncher());
            host.WorkingSet.SetValue("AccountingConnection", new CREPervasiveConnectionInfo(session.CompanyDataFolder));
            host.WorkingSet.SetValue("PreviewMode", false);
            Form window = new Form { Text = "Setup Central - Accounts Receivable Setup", ClientSize = new Size(720, 560), StartPosition = FormStartPosition.CenterScreen };
            window.Controls.Add(host);
            bool finished = false;
            host.Finish += delegate { finished = true; window.Close(); };
            host.Close += delegate { window.Close(); };
            window.FormClosed += delegate { host.OnContentWindowClose(); };
            Application.Run(window);
            Console.WriteLine("Accounts Receivable Setup: {0}.", finished ? "finished" : "closed");
            return 0;
        }
    }
}
