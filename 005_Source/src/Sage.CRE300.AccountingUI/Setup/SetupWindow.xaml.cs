/*
 * Code-behind for the setup window, where the search button opens a find panel beside the main
 * content and the find-back button closes it. SwitchToContentView is also given to the view model,
 * so it can close the panel. Opening sets MainContentColumn to 0*, animates OptionColumn from 0 to
 * its pixel width, and sets OptionContentColumn to 1*. Closing does the same steps in mirror
 * order. Both directions use GridLengthAnimation over 50 ms.
 */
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
    public partial class SetupWindow : Window
    {
        /// <summary>
        /// Shared end point of both animations. Changing it resizes the open option column and the
        /// start of the collapse alike.
        /// </summary>
        private double _optionColumnWidth = 125;

        public SetupWindow(SetupViewModel viewModel)
        {
            this.InitializeComponent();
            this.DataContext = viewModel;
            // Setting this after DataContext gives the view model a way to collapse the find panel
            // without referencing the window's controls.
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
            // BeginAnimation replaces any running Width animation on this column, so repeated
            // clicks restart the slide rather than stacking.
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
            gridLengthAnimation.From = new GridLength(_optionColumnWidth);
            gridLengthAnimation.To = new GridLength(0);
            gridLengthAnimation.Duration = new Duration(new TimeSpan(0, 0, 0, 0, 50));
            this.OptionColumn.BeginAnimation(ColumnDefinition.WidthProperty, gridLengthAnimation);

            // Then set Content Column to *
            this.MainContentColumn.Width = new GridLength(1, GridUnitType.Star);
        }

        private void FindBackButton_Click(object sender, RoutedEventArgs e)
        {
            CollapseFindColumn();
        }
    }
}
