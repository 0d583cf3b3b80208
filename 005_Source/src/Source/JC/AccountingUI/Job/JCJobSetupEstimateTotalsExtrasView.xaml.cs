/*
 * Code-behind for a WPF view whose constructor only loads the layout defined in its XAML.
 */
#region Using Statements

using System.Windows;

#endregion

namespace Sage.CRE300.AccountingUI.JC
{
    public partial class JCJobSetupEstimateTotalsExtrasView
    {
        public JCJobSetupEstimateTotalsExtrasView()
        {
            InitializeComponent();           
        }
    }
}
