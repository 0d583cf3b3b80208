// Stand-in for the desktop shell's task folder: it reads the task list shipped beside the plug-ins, creates each
// task's policy from its XML and its task-info provider, and shows which tasks the company gets.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Sage.Data.CRE;
using Sage.GoldInterop;
using Sage.UI.AppShell;

namespace Sage.Desktop
{
    /// <summary>
    /// The shell as the plug-ins see it: the signed-in session's values.
    /// </summary>
    internal sealed class DesktopAppShell : IAppShell, IGlobalDataStore
    {
        private readonly Dictionary<string, string> _session = new Dictionary<string, string>();

        public DesktopAppShell(CRESession session)
        {
            _session["DataFolder"] = session.CompanyDataFolder;
            _session["UserID"] = session.UserName;
            _session["Password"] = session.Password;
        }

        public string GetSessionValueOr(string key, string defaultValue = "")
        {
            string value;
            return key != null && _session.TryGetValue(key, out value) ? value : defaultValue;
        }

        public string ID
        {
            get { return ""; }
        }

        public IGlobalDataStore GlobalDataStore
        {
            get { return this; }
        }

        public bool Contains(string key)
        {
            return _session.ContainsKey(key);
        }

        public object GetData(string key)
        {
            return _session[key];
        }
    }

    /// <summary>
    /// The <c>tasks</c> task: the AR task folder for the company.
    /// </summary>
    internal static class TaskFolder
    {
        public const string ListFileName = "ARTasks.xml";

        public static int Show(string dataFolder)
        {
            DesktopAppShell shell = new DesktopAppShell(CRESessionFactory.GetCRESession());
            Console.WriteLine("Company country code: {0}", new tsxCore.tsApplicationInfo("AR").CountryCode());
            XDocument list = XDocument.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ListFileName));
            foreach (XElement task in list.Root.Elements("Task"))
            {
                ITaskInfoProvider provider = (ITaskInfoProvider)Activator.CreateInstance(Type.GetType((string)task.Attribute("Provider"), true));
                provider.Initialize(shell);
                BasicPolicyWithInfo policy = (BasicPolicyWithInfo)Activator.CreateInstance(Type.GetType((string)task.Attribute("Policy"), true));
                policy.DoInitializeFromXml(shell, string.Concat(task.Elements()));
                Console.WriteLine("{0,-6}{1,-22}{2,-8}{3}", (string)task.Attribute("ID"), (string)task.Attribute("Name"),
                    ((ITaskFolderPolicy)policy).ValueForFolder ? "shown" : "hidden", provider.get_InfoChangedMessageId());
                provider.ReleaseResources();
            }
            return 0;
        }
    }
}
