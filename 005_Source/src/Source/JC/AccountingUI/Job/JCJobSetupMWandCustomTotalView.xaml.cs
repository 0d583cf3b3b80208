/*
 * Code-behind for a WPF view that adds nothing beyond loading its XAML layout.
 */
#region Namespace

using System.Windows.Controls;


#endregion 

namespace Sage.CRE300.AccountingUI.JC
{
    public partial class JCJobSetupMWandCustomTotalView
    {
        public JCJobSetupMWandCustomTotalView()
        {
            InitializeComponent();
        }
    }
}
