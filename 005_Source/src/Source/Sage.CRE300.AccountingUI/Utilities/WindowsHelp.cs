/*
 * Wraps one help provider created with the instance and opens a named page of a given help file
 * through it, with no owner control.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using Sage.UI.Help;
using HelpProvider = Sage.UI.Help.HelpProvider;

namespace Sage.CRE300.AccountingUI
{
    [SuppressMessage("Microsoft.Design", "CA1001:TypesThatOwnDisposableFieldsShouldBeDisposable", Justification = "TODO: fix this!")]  
    public class WindowsHelp
    {
        private HelpProvider helpProvider;
    
        public WindowsHelp()
        {
            this.helpProvider = new HelpProvider();
        }
        
        public void ShowHelp(string helpFile, string helpPage)
        {
            // The cast on null selects the overload that takes a Control.
            helpProvider.ShowHelpPage((Control)null, helpFile, helpPage);
        }
    }
}
