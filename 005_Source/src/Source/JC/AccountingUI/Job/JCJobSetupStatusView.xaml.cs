/*
 * Code-behind for a WPF view; the constructor only builds the XAML-defined controls.
 */
#region Using Statements

using System.Windows.Controls;

#endregion

namespace Sage.CRE300.AccountingUI.JC
{
    public partial class JCJobSetupStatusView
    {
        public JCJobSetupStatusView()
        {
            InitializeComponent();            
        }
    }
}
