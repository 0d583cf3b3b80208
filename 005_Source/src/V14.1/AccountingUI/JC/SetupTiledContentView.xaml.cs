/*
 * Code-behind for the tiled setup content view. Its only work is loading the XAML layout through
 * InitializeComponent when it is constructed.
 */
namespace Sage.CRE300.AccountingUI.JC
{
    using System.Diagnostics.CodeAnalysis;
    using System.Windows.Controls;

    /// <summary>
    /// Interaction logic for SetupTiledContentView.xaml
    /// </summary>
    public partial class SetupTiledContentView : UserControl
    {
        #region Constructors
        public SetupTiledContentView()
        {
            InitializeComponent();
        }

        #endregion
    }
}
