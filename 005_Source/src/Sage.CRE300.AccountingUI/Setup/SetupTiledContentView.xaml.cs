using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System;
using Telerik.Windows.Controls;

namespace Sage.CRE300.AccountingUI.Setup
{
    /// <summary>
    /// Interaction logic for SetupTiledContentView.xaml
    /// </summary>
    [GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
    public partial class SetupTiledContentView : UserControl, IComponentConnector
    {
        [SuppressMessage("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal RadTileView MyRadTileView;
        private bool _contentLoaded;
        public SetupTiledContentView()
        {
            this.InitializeComponent();
        }
        [DebuggerNonUserCode]
        public void InitializeComponent()
        {
            if (this._contentLoaded)
            {
                return;
            }
            this._contentLoaded = true;
            Uri resourceLocator = new Uri("/Sage.CRE300.AccountingUI;component/setup/setuptiledcontentview.xaml", UriKind.Relative);
            Application.LoadComponent(this, resourceLocator);
        }
        [DebuggerNonUserCode]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [SuppressMessage("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes"), SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity"), SuppressMessage("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily")]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target)
        {
            int i = connectionId;
            if (i == 1)
            {
                this.MyRadTileView =  ((RadTileView)(target));
                return;
            }
            this._contentLoaded = true;
        }
    }
}
