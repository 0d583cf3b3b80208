/*
 * A window whose code-behind only loads its XAML-defined content.
 */
using System.Windows;
namespace Sage.CRE300.AccountingUI.ReceiveableElectronicPayments
{
    public partial class CreateNewREPWindow : Window
    {
        #region Ctors
        public CreateNewREPWindow()
        {
            this.InitializeComponent();
        }
        #endregion Ctors
    }
}
