/*
 * Code-behind for the tabbed setup content view. Its only work is loading the XAML-defined layout
 * through InitializeComponent when it is constructed.
 */
namespace Sage.CRE300.AccountingUI.JC
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media.Animation;

    /// <summary>
    /// Interaction logic for SetupTabbedContentView.xaml
    /// </summary>
    public partial class SetupTabbedContentView : UserControl
    {
        #region Constructors
        public SetupTabbedContentView()
        {
            InitializeComponent();
        }

        #endregion
    }
}
