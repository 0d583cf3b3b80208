/*
 * Hosts a view model in a window and swaps the main content for an options panel, animating the
 * options column between zero and a fixed width over 50 ms. The Options button opens the panel,
 * and the back button or Escape closes it. On closing, settings are saved first, and then an
 * optional end-task notifier can veto the close before it is told to end its task. The view model
 * reaches the window through the view interface to close it or show help.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Sage.CRE300.AccountingUI.Interfaces;
using Sage.CRE300.AccountingUI.ReceiveableElectronicPayments.ViewModel;
using Sage.CRE300.AccountingUI.Properties;

namespace Sage.CRE300.AccountingUI.ReceiveableElectronicPayments
{
    public partial class ManageReceivableElectronicPayWindow : IManageREPViewModelView
    {
        /// <summary>
        /// May be null, in which case Window_Closing skips the veto and end-task steps.
        /// </summary>
        private IEndTaskNotifier _endTaskNotifier; 
        /// <summary>
        /// The width the options column animates to when it opens and from when it closes.
        /// </summary>
        private readonly double _optionColumnWidth = 215;

        public ManageReceivableElectronicPayWindow(ManageREPViewModel viewModel, IEndTaskNotifier endTaskNotifier)
        {
            InitializeComponent();
            AccessKeyManager.Register("m", OptionsButton);
            DataContext = viewModel;
            _endTaskNotifier = endTaskNotifier;
        }

        private void OnLoaded(object sender, RoutedEventArgs e)
        {    
        }

        private void OptionButton_Click(object sender, RoutedEventArgs e)
        {
            ExpandOptionColumn();
        }

        private void ExpandOptionColumn()
        {
            // A star width of 0 gives all remaining space to the options side while the main
            // content is hidden.
            MainContentColumn.Width = new GridLength(0, GridUnitType.Star);
            MainWindow.Visibility = Visibility.Hidden;

            // Animates OptionColumn's width from 0 to 215 over 50 ms, so the panel appears to
            // slide in.
            GridLengthAnimation animation = new GridLengthAnimation();
            animation.From = new GridLength(0);
            animation.To = new System.Windows.GridLength(_optionColumnWidth);
            animation.Duration = new System.TimeSpan(0, 0, 0, 0, 50);
            this.OptionColumn.BeginAnimation(ColumnDefinition.WidthProperty, animation);

            OptionGrid.Visibility = Visibility.Visible;

            OptionContentColumn.Width = new GridLength(1, GridUnitType.Star);
            OptionContentGrid.Visibility = Visibility.Visible;
        }

        private void CollapseOptionColumn()
        {
            // Undoes ExpandOptionColumn in mirror order: options content first, then the column
            // shrinks from 215 to 0, then the main content returns.
            OptionContentColumn.Width = new GridLength(0, GridUnitType.Star);
            OptionContentGrid.Visibility = Visibility.Hidden;

            GridLengthAnimation animation = new GridLengthAnimation();
            animation.From = new GridLength(_optionColumnWidth);
            animation.To = new GridLength(0);
            animation.Duration = new System.TimeSpan(0, 0, 0, 0, 50);
            this.OptionColumn.BeginAnimation(ColumnDefinition.WidthProperty, animation);
                        
            OptionGrid.Visibility = Visibility.Hidden;

            MainContentColumn.Width = new GridLength(1, GridUnitType.Star);
            MainWindow.Visibility = Visibility.Visible;
        }

        private void OptionsBackButton_Click(object sender, RoutedEventArgs e)
        {
            CollapseOptionColumn();
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            // Runs before the veto check, so settings are saved even when the close is then
            // cancelled.
            Settings.Default.Save();

            if (_endTaskNotifier != null)
            {
                // A false result cancels the close, leaving the window open and EndTask uncalled.
                bool isOkToEndTask = _endTaskNotifier.BeforeEndTask();
                if (isOkToEndTask == false)
                {
                    e.Cancel = true;
                    return;
                }

                _endTaskNotifier.EndTask();
            }
        }

        #region IManageREPViewModelView Members
        public void CloseWindow()
        {
            Close();
        }

        public void ShowHelp(string helpTopic)
        {
            WindowsHelp helpViewer = new WindowsHelp();
            // Shows the given topic from the help file named by the IDS_AR_HELP_FILE resource.
            helpViewer.ShowHelp(Properties.Resources.IDS_AR_HELP_FILE, helpTopic);
        }
        #endregion

        private void HelpButton_Click(object sender, RoutedEventArgs e)
        {      
        }

        private void OnKeyDown(object sender, KeyEventArgs e)
        {
            // Escape only acts while the options panel is visible, so it never collapses a panel
            // that is already closed.
            if (e.Key == Key.Escape  && this.OptionGrid.Visibility == Visibility.Visible)
            {
                CollapseOptionColumn();
            }
        }
    }
}
