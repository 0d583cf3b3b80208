/*
 * Code-behind whose constructor just loads this view's XAML layout.
 */
namespace Sage.CRE300.AccountingUI.JC
{
    public partial class JCJobSetupReceivablesView
    {
        public JCJobSetupReceivablesView()
        {
            InitializeComponent();
        }
    }
}
