/*
 * Code-behind for the expander-style setup content view. Its only work is loading the XAML-defined
 * layout through InitializeComponent when it is constructed.
 */
namespace Sage.CRE300.AccountingUI.JC
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media.Animation;

    /// <summary>
    /// Interaction logic for SetupExpanderContentView.xaml
    /// </summary>
    public partial class SetupExpanderContentView : UserControl
    {
        #region Constructors
        public SetupExpanderContentView()
        {
            InitializeComponent();
        }

        #endregion
    }
}
