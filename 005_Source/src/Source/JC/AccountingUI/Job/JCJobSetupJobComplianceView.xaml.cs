/*
 * Code-behind for a WPF view; its only behavior is loading the markup-defined layout on
 * construction.
 */
#region Namespace

using System.Windows;
using System.Windows.Controls;

#endregion

namespace Sage.CRE300.AccountingUI.JC
{
    public partial class JCJobSetupJobComplianceView
    {
        public JCJobSetupJobComplianceView()
        {
            InitializeComponent();           
        }
    }
}
