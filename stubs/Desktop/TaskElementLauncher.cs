// Stand-in for the desktop shell's launch of a task that a wizard page starts: the shell finds the task's element in its
// registry (DesktopTasks.xml) and, before it starts the task's program, evaluates the task's policies: the shell's
// FileExistsPolicy (the file must be installed) and the desktop's TaskSecurityPolicy (the user must have the feature).
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Sage.Business.Security;
using Sage.Configuration;
using Sage.Windows.Forms.CRE.SetupCentral;

namespace Sage.Desktop
{
    /// <summary>
    /// Starts a registered task's program when its policies allow it, and says what it did.
    /// </summary>
    internal sealed class TaskElementLauncher : IChecklistTaskLauncher
    {
        public void LaunchTask(string taskId, string provider)
        {
            XElement info = XDocument.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DesktopTasks.xml")).Descendants("TaskInfo").FirstOrDefault(t => (string)t.Attribute("ID") == taskId);
            if (info == null)
            {
                Console.WriteLine("Desktop: no task {0} ({1}) is registered.", taskId, provider);
                return;
            }
            string name = (string)info.Attribute("LongName");
            foreach (XElement policy in info.Descendants("TaskPolicy"))
            {
                XElement file = policy.Descendants("FileExistsInfo").FirstOrDefault();
                XElement security = policy.Descendants("SecurityInfo").FirstOrDefault();
                if (file != null && !File.Exists(PathRegistrar.ResolveUrl((string)file.Attribute("FileSpec"))))
                {
                    Console.WriteLine("Desktop: task '{0}' not started: its {1} finds no {2} (the program is not installed here).", name, (string)policy.Attribute("Type"), (string)file.Attribute("FileSpec"));
                    return;
                }
                if (security != null && !SecurityServices.AccessAllowed((string)security.Attribute("Solution") + " > " + (string)security.Attribute("FeatureID")))
                {
                    Console.WriteLine("Desktop: task '{0}' not started: its {1} refuses the user feature {2} of {3}.", name, (string)policy.Attribute("Type"), (string)security.Attribute("FeatureID"), (string)security.Attribute("Solution"));
                    return;
                }
            }
            Console.WriteLine("Desktop: task '{0}' started.", name);
            Process.Start(PathRegistrar.ResolveUrl((string)info.Attribute("Application")), (string)info.Attribute("Arguments"));
        }
    }
}
