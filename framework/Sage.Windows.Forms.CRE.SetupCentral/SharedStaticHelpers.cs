using System.IO;
using System.Windows.Forms;
using System.Xml;
using Sage.AOF;
using Sage.Business.CRE.SetupCentral;
using Sage.Data.AOF;

namespace Sage.Windows.Forms.CRE.SetupCentral
{
    /// <summary>
    /// What Setup Central hands a wizard under the working set key "ChecklistTaskLauncher": it starts the desktop's tasks.
    /// </summary>
    public interface IChecklistTaskLauncher
    {
        /// <summary>
        /// Starts a task by its ID, from a task provider file (e.g. "PRProvider.acx") or program.
        /// </summary>
        void LaunchTask(string taskId, string provider);
    }

    /// <summary>
    /// Helpers of Setup Central's wizard pages.
    /// </summary>
    public static class SharedStaticHelpers
    {
        public static IConnectionInfo GetAccountingConnection(WorkingSet workingSet)
        {
            return workingSet.GetValue(WorkingSetConnectionKeys.AccountingConnection) as IConnectionInfo;
        }

        /// <summary>
        /// Starts the task a desktop task element names (<c>&lt;TaskElement&gt;&lt;TaskInfo ID=".." Application=".."/&gt;</c>)
        /// through the working set's task launcher. The desktop hosts every task alike, so <paramref name="hosted"/> changes nothing.
        /// </summary>
        public static void InvokeTaskFromXml(WorkingSet workingSet, string taskXml, bool hosted)
        {
            XmlDocument task = new XmlDocument();
            task.LoadXml(taskXml);
            XmlElement info = (XmlElement)task.SelectSingleNode("//TaskInfo");
            ((IChecklistTaskLauncher)workingSet.GetValue("ChecklistTaskLauncher")).LaunchTask(info.GetAttribute("ID"), info.GetAttribute("Application"));
        }

        /// <summary>
        /// Where a page of a CHM help file is: the file's folder (named after it) beside the program.
        /// </summary>
        public static string GetPathFromChm(WorkingSet workingSet, string chmName, string page)
        {
            return Path.Combine(ConfigurationService.SetupCentralSupportingFilesFolder, Path.GetFileNameWithoutExtension(chmName), page);
        }

        public static string GetPageUrlWithoutPath(WorkingSet workingSet, string page)
        {
            return page;
        }

        /// <summary>
        /// The desktop task element of a report, from the <c>ReportTasks</c> of the wizard's configuration; null when it has none.
        /// </summary>
        public static string GetTaskXML(WorkingSet workingSet, string reportName)
        {
            XmlNode configuration = new ConfigurationService().GetTaskConfiguration((string)workingSet.GetValue("WizTaskID"));
            XmlNode task = configuration == null ? null : configuration.SelectSingleNode("ReportTasks/TaskElement[@Name='" + reportName + "']");
            return task == null ? null : task.OuterXml;
        }
    }

    /// <summary>
    /// Tells how grid rows are cut, copied and pasted.
    /// </summary>
    public class CutCopyPasteInfoControl : Sage.Windows.Forms.CompositeControls.DataEntryTipControl
    {
        public CutCopyPasteInfoControl()
        {
            SetHoverTipText("Select whole rows to cut (Ctrl+X), copy (Ctrl+C) and paste (Ctrl+V) them.");
        }
    }
}
