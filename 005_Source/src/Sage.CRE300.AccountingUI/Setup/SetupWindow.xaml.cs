using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media.Animation;
using System;

namespace Sage.CRE300.AccountingUI.Setup
{
    [GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
    public partial class SetupWindow : Window, IComponentConnector
    {
        [SuppressMessage("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal Grid LayoutRoot;
        [SuppressMessage("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal ColumnDefinition OptionColumn;
        [SuppressMessage("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal ColumnDefinition OptionContentColumn;
        [SuppressMessage("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal ColumnDefinition MainContentColumn;
        [SuppressMessage("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal Grid FindGrid;
        [SuppressMessage("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal Button FindBackButton;
        [SuppressMessage("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal Grid MainWindow;
        [SuppressMessage("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal Button SearchButton;
        private bool _contentLoaded;
        private double _optionColumnWidth = 125;

        public SetupWindow(SetupViewModel viewModel)
        {
            this.InitializeComponent();
            this.DataContext = viewModel;
            viewModel.SwitchToContentView = SwitchToContentView;
        }

        private void SwitchToContentView()
        {
            CollapseFindColumn();
        }

        private void SearchButton_Click(object sender, RoutedEventArgs e)
        {
            ExpandFindColumn();
        }

        private void ExpandFindColumn()
        {
            // Snap Content Column to 0
            this.MainContentColumn.Width = new GridLength(0, GridUnitType.Star);

            // Animate Option Column to 125
            GridLengthAnimation gridLengthAnimation = new GridLengthAnimation();
            gridLengthAnimation.From = new GridLength(0);
            gridLengthAnimation.To = new GridLength(_optionColumnWidth);
            gridLengthAnimation.Duration = new Duration(new TimeSpan(0, 0, 0, 0, 50));
            this.OptionColumn.BeginAnimation(ColumnDefinition.WidthProperty, gridLengthAnimation);

            // Then set OptionContent Column to *
            this.OptionContentColumn.Width = new GridLength(1, GridUnitType.Star);
        }

        private void CollapseFindColumn()
        {
            // Snap OptionContent Column to 0
            this.OptionContentColumn.Width = new GridLength(0, GridUnitType.Star);

            // Animate Option Column down to 0
            GridLengthAnimation gridLengthAnimation = new GridLengthAnimation();
            gridLengthAnimation.From = new GridLength(0);
            gridLengthAnimation.To = new GridLength(_optionColumnWidth*-1);
            gridLengthAnimation.Duration = new Duration(new TimeSpan(0, 0, 0, 0, 50));
            this.OptionColumn.BeginAnimation(ColumnDefinition.WidthProperty, gridLengthAnimation);

            // Then set Content Column to *
            this.MainContentColumn.Width = new GridLength(1, GridUnitType.Star);
        }

        private void FindBackButton_Click(object sender, RoutedEventArgs e)
        {
            CollapseFindColumn();
        }

        [DebuggerNonUserCode]
        public void InitializeComponent()
        {
            if (this._contentLoaded)
            {
                return;
            }
            this._contentLoaded = true;
            Uri resourceLocator = new Uri("/Sage.CRE300.AccountingUI;component/setup/setupwindow.xaml", UriKind.Relative);
            Application.LoadComponent(this, resourceLocator);
        }
        [DebuggerNonUserCode]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [SuppressMessage("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes"), SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity"), SuppressMessage("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily")]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target)
        {
            switch (connectionId)
            {
                case 1:
                    this.LayoutRoot =  ((Grid)(target));
                    break;
                case 2:
                    this.OptionColumn =  ((ColumnDefinition)(target));
                    break;
                case 3:
                    this.OptionContentColumn =  ((ColumnDefinition)(target));
                    break;
                case 4:
                    this.MainContentColumn =  ((ColumnDefinition)(target));
                    break;
                case 5:
                    this.FindGrid =  ((Grid)(target));
                    break;
                case 6:
                    this.FindBackButton =  ((Button)(target));
                    this.FindBackButton.Click += FindBackButton_Click;
                    break;
                case 7:
                    this.MainWindow =  ((Grid)(target));
                    break;
                case 8:
                    this.SearchButton =  ((Button)(target));
                    this.SearchButton.Click += SearchButton_Click;
                    break;
                default:
                    this._contentLoaded = true;
                    break;
            }
        }
    }
}
