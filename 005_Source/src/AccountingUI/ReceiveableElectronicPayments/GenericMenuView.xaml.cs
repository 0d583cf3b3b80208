/*
 * Code-behind for a WPF user control whose content comes only from its XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace Sage.CRE300.AccountingUI.ReceiveableElectronicPayments
{
    public partial class GenericMenuView : UserControl
    {
        public GenericMenuView()
        {
            InitializeComponent();
        }
    }
}
