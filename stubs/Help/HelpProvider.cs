// Stand-in for the product's CHM help provider (Sage.UI.Help.HelpProvider). Mono has no HTML Help viewer, so showing
// a help page writes the help file and page it would open to the standard output.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Sage.UI.Help
{
    public class HelpProvider : Component
    {
        public HelpProvider()
        {
        }

        public HelpProvider(IContainer container)
        {
            container.Add(this);
        }

        public string FormHelpFile { get; set; }

        public string FormHelpTopicPage { get; set; }

        public Control Parent { get; set; }

        public void SetHelpFile(Control control, string helpFile) { }

        public void SetHelpPage(Control control, string page) { }

        /// <summary>Shows the form's help page: its file and topic.</summary>
        public void ShowFormHelp()
        {
            Console.WriteLine("Help: " + FormHelpFile + "::" + FormHelpTopicPage);
        }

        /// <summary>Shows a page of a help file.</summary>
        public void ShowHelpPage(Control parent, string helpFile, string helpPage)
        {
            Console.WriteLine("Help: " + helpFile + "::" + helpPage);
        }
    }
}
