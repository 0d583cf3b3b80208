/*
 * Code-behind for a WPF start page with two hyperlinks. One opens its own URI outside the
 * application, and the other opens a topic in the AR help file.
 */
using Sage.CRE300.AccountingUI.Properties;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;
using System.Diagnostics;

namespace Sage.CRE300.AccountingUI.ReceiveableElectronicPayments 
{
    public partial class GetStartedView : UserControl
    {
        readonly string _helpTopic = "SPS/pr_electronic_payments.htm";

        public GetStartedView()
        {
            InitializeComponent();
        }

        private void SPSHyperlink_OnRequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            var url = SPSHyperlink.NavigateUri.ToString();
            // The link's NavigateUri is started as a process rather than navigated inside the
            // control. Marking the event handled stops it from routing further.
            Process.Start(new ProcessStartInfo(url));

            e.Handled = true;
        }

        private void ManageElectronicPaymentsHyperlink_OnRequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            WindowsHelp helpViewer = new WindowsHelp();
            // Shows _helpTopic from the help file named by IDS_AR_HELP_FILE.
            helpViewer.ShowHelp(Properties.Resources.IDS_AR_HELP_FILE, _helpTopic);

            e.Handled = true;
        }
    }
}
