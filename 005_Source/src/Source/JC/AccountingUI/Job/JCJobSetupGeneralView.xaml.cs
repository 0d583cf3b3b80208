/*
 * Code-behind for a partial WPF view class; constructing it loads the XAML-defined controls
 * through InitializeComponent and adds no logic.
 */
#region Usings

using System.Windows;
using Sage.CRE300.AccountingUI.JC;

#endregion

namespace Sage.CRE300.AccountingUI.JC
{
    /// <summary>
    /// Interaction logic for JCJobSetupGeneralView.xaml
    /// </summary>
    public partial class JCJobSetupGeneralView
    {
        public JCJobSetupGeneralView()
        {
            InitializeComponent();
        }
    }
}
