/*
 * Code-behind for a WPF view; construction only calls InitializeComponent on its XAML.
 */
#region Namespace

using System.Windows.Controls;

#endregion

namespace Sage.CRE300.AccountingUI.JC
{
    public partial class JCJobSetupScopePRandEQView
    {
        public JCJobSetupScopePRandEQView()
        {
            InitializeComponent();
        }
    }
}
