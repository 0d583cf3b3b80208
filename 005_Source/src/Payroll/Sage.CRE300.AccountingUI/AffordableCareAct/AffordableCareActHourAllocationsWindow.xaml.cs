using System;
using System.Windows;
using System.ComponentModel;
using System.Windows.Input;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Sage.Data.CRE;
using Sage.Diagnostics;
using Sage.CRE300.AccountingUI.MvvmInfrastructure;
using Sage.CRE300.AccountingUI.AffordableCareAct.ViewModel;
using Sage.CRE300.AccountingUI.Interfaces;

namespace Sage.CRE300.AccountingUI.AffordableCareAct
{
    /// <summary>
    /// Interaction logic for AffordableCareActHourAllocationsWindow.xaml
    /// </summary>
    public partial class AffordableCareActHourAllocationsWindow : Window, IAffordableCareActHourAllocationsViewModelView
    {
        #region constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public AffordableCareActHourAllocationsWindow(
            AffordableCareActHourAllocationsViewModel mainViewModel, IEndTaskNotifier endTaskNotifier)
        {
            if (mainViewModel == null)
            {
                throw new ArgumentNullException("mainViewModel");
            }

            if (endTaskNotifier == null)
            {
                throw new ArgumentNullException("endTaskNotifier");
            }
            _endTaskNotifier = endTaskNotifier;

            this.DataContext = mainViewModel;
            mainViewModel.View = this;
            mainViewModel.IsBusy += (o, e) => SetBusy(e.Value);
            InitializeComponent();
        }

        #endregion //constructor

        #region private fields

        /// <summary>
        /// Notifies a module when calls to EndTask occur.
        /// </summary>
        IEndTaskNotifier _endTaskNotifier;

        #endregion private fields

        #region interface IAffordableCareActHourAllocationsViewModelView

        public void ShowMessage(string message)
        {
            MessageBox.Show(this, message, this.Title, MessageBoxButton.OK,
                MessageBoxImage.Asterisk);
        }

        public bool ShowConfirmation(string message, string caption)
        {
            if (String.IsNullOrEmpty(message) || String.IsNullOrEmpty(caption))
            {
                return true;
            }

            return (MessageBoxResult.Yes == MessageBox.Show(this, message, caption,
                MessageBoxButton.YesNo, MessageBoxImage.Question));
        }

        public void ShowError(string message)
        {
            MessageBox.Show(this, message, this.Title, MessageBoxButton.OK,
                MessageBoxImage.Exclamation);
        }

        public void HandleException(Exception ex)
        {
            if (ex == null)
            {
                return;
            }

            bool handled = Sage.Diagnostics.ReportErrorExceptionHandler.HandleException(ex,
                Sage.AOF.Constants.DataAccessExceptionHandler, this.Title,
                new Sage.Diagnostics.ReportError(Sage.Windows.Forms.Controls.TaskMessageBox.ReportError));
            if (!handled)
            {
                PervasiveExceptionHandler handler = new PervasiveExceptionHandler();
                handled = handler.HandleException(ex, this.Title,
                    new Sage.Diagnostics.ReportError(Sage.Windows.Forms.Controls.TaskMessageBox.ReportError));
                if (!handled)
                {
                    ErrorTrace.WriteLine(this, "Unexpected exception, {0}. {1}", ex.GetType().ToString(), ex.Message);
                    ShowError(ex.Message);
                } 
            }
        }

        public void LogExceptionAndStackTrace(Exception ex)
        {
            if (ex != null)
            {
                ErrorTrace.WriteLine(this, "Unexpected exception, {0}. {1}", ex.GetType().ToString(), ex.ToString());
            }
        }

        public void ShowHelp(string helpTopic)
        {
            WindowsHelp windowsHelp = new WindowsHelp();
            windowsHelp.ShowHelp(Properties.Resources.IDS_PR_HELP_FILE, helpTopic);
        }

        #endregion interface IAffordableCareActHourAllocationsViewModelView

        #region private methods

        /// <summary>
        /// Shows the Hour Allocation details dialog.
        /// </summary>
        /// <param name="sender">The control receiving focus.</param>
        /// <param name="e">Data related to the event.</param>
        private void OnShowAllocationDetails(object sender, RoutedEventArgs e)
        {
            Button button = sender as Button;
            if (button == null)
            {
                return;
            }

            AffordableCareActHourAllocationsViewModel hourAlocationsViewModel =
                this.DataContext as AffordableCareActHourAllocationsViewModel;
            if (hourAlocationsViewModel == null)
            {
                return;
            }

            AffordableCareActHourAllocationViewModel hourAlocationViewModel = 
                button.DataContext as AffordableCareActHourAllocationViewModel;
            if (hourAlocationViewModel == null)
            {
                return;
            }
            this.gridHourAllocations.CommitEdit();

            // Create hour allocation details view model and give to a new window.
            AffordableCareActHourAllocationDetailsViewModel detailsViewModel =
                new AffordableCareActHourAllocationDetailsViewModel(
                    hourAlocationsViewModel, hourAlocationViewModel);

            AffordableCareActHourAllocationDetailsWindow detailsWindow =
                new AffordableCareActHourAllocationDetailsWindow(detailsViewModel);
            detailsWindow.Owner = this;
            detailsWindow.ShowDialog();
        }

        /// <summary>
        /// Called after our AffordableCareActHourAllocationsWindow is loaded to 
        /// initialize our employees and hour allocations lists.
        /// </summary>
        /// <param name="sender">The control receiving focus.</param>
        /// <param name="e">Data related to the event.</param>
        private void OnWindowLoaded(object sender, RoutedEventArgs e)
        {
            AffordableCareActHourAllocationsViewModel hourAlocationsViewModel =
                this.DataContext as AffordableCareActHourAllocationsViewModel;
            if (hourAlocationsViewModel == null)
            {
                return;
            }
            hourAlocationsViewModel.LoadDataCommandAsync.ExecuteAsync(null);
        }

        /// <summary>
        /// Called when our AffordableCareActHourAllocationsWindow is closing.  Causes our task to end.
        /// </summary>
        /// <param name="sender">The control receiving focus.</param>
        /// <param name="e">Data related to the event.</param>
        private void OnWindowClosing(object sender, CancelEventArgs e)
        {
            // Don't let the cancel button close us if we are in the middle of a save.
            if (this.Cursor == Cursors.Wait)
            {
                this.ShowMessage(Properties.Resources.IDS_ACA_NO_CLOSE_WHEN_SAVING);
                e.Cancel = true;
                return;
            }

            Sage.CRE300.AccountingUI.Properties.Settings.Default.Save();
            if (_endTaskNotifier != null)
            {
                bool canExit = _endTaskNotifier.BeforeEndTask();
                if (canExit == false)
                {
                    e.Cancel = true;
                    return;
                }
                
                _endTaskNotifier.EndTask();
            }
        }

        /// <summary>
        /// Called when a key is pressed within our radMaskedCurrencyInputs.
        /// When the RETURN key is pressed, we want to commit our edits.
        /// </summary>
        /// <param name="sender">The control receiving focus.</param>
        /// <param name="e">Data related to the event.</param>
        private void OnRadMaskedCurrencyInputPreviewKeyDown(object sender, KeyEventArgs e)
        {
            RadMaskedCurrencyInput input = sender as RadMaskedCurrencyInput;
            if ((input != null) && (e.Key == Key.Return))
            {
                RadGridView grid = input.ParentOfType<RadGridView>();
                if (grid != null)
                {
                    e.Handled = true;
                    grid.CommitEdit();
                }
            }
        }

        /// <summary>
        /// Exits the window without making changes.
        /// </summary>
        /// <param name="sender">The control receiving focus.</param>
        /// <param name="e">Data related to the event.</param>
        private void OnCancel(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Updates the footer totals based on the units entered.
        /// </summary>
        public void UpdateFooterTotals()
        {
            gridHourAllocations.CalculateAggregates();
        }        

        /// <summary>
        /// Updates the UI to reflect the busy state.
        /// </summary>
        /// <param name="busy">Indicates if we should be busy.</param>
        private void SetBusy(bool busy)
        {
            if (busy)
            {
                this.Cursor = Cursors.Wait;
                grdMain.IsEnabled = false;
            }
            else
            {
                grdMain.IsEnabled = true;
                this.Cursor = null;
            }
        }

        /// <summary>
        /// Saves our hour allocations to the database.
        /// </summary>
        /// <param name="sender">The control receiving focus.</param>
        /// <param name="e">Data related to the event.</param>
        private void OnSaveClick(object sender, RoutedEventArgs e)
        {
            AffordableCareActHourAllocationsViewModel hourAlocationsViewModel =
                this.DataContext as AffordableCareActHourAllocationsViewModel;
            if (hourAlocationsViewModel != null)
            {
                hourAlocationsViewModel.SaveDataCommandAsync.ExecuteAsync(null);
            }
        }        

        /// <summary>
        /// Checks if a cell should be enabled for editing.
        /// </summary>
        /// <param name="sender">The control receiving focus.</param>
        /// <param name="e">Data related to the event.</param>
        private void OnAllocationsBeginEditCell(object sender, GridViewBeginningEditRoutedEventArgs e)
        {
            RadGridView grid = sender as RadGridView;
            if (grid == null)
            {
                return;
            }

            AffordableCareActHourAllocationViewModel hourAlocationsViewModel =
                e.Cell.DataContext as AffordableCareActHourAllocationViewModel;
            if (hourAlocationsViewModel == null)
            {
                return;
            }

            switch (e.Cell.Column.Header as string)
            {
                case "Jan":
                    e.Cancel = !hourAlocationsViewModel.JanuaryUnitsEnabled;
                    break;
                case "Feb":
                    e.Cancel = !hourAlocationsViewModel.FebruaryUnitsEnabled;
                    break;
                case "Mar":
                    e.Cancel = !hourAlocationsViewModel.MarchUnitsEnabled;
                    break;
                case "Apr":
                    e.Cancel = !hourAlocationsViewModel.AprilUnitsEnabled;
                    break;
                case "May":
                    e.Cancel = !hourAlocationsViewModel.MayUnitsEnabled;
                    break;
                case "Jun":
                    e.Cancel = !hourAlocationsViewModel.JuneUnitsEnabled;
                    break;
                case "Jul":
                    e.Cancel = !hourAlocationsViewModel.JulyUnitsEnabled;
                    break;
                case "Aug":
                    e.Cancel = !hourAlocationsViewModel.AugustUnitsEnabled;
                    break;
                case "Sep":
                    e.Cancel = !hourAlocationsViewModel.SeptemberUnitsEnabled;
                    break;
                case "Oct":
                    e.Cancel = !hourAlocationsViewModel.OctoberUnitsEnabled;
                    break;
                case "Nov":
                    e.Cancel = !hourAlocationsViewModel.NovemberUnitsEnabled;
                    break;
                case "Dec":
                    e.Cancel = !hourAlocationsViewModel.DecemberUnitsEnabled;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Called when the checkbox for including terminated employees changes states.
        /// </summary>
        /// <param name="sender">The control receiving focus.</param>
        /// <param name="e">Data related to the event.</param>
        private void OnIncludeTerminatedChanged(object sender, RoutedEventArgs e)
        {
            CheckBox check = sender as CheckBox;
            AffordableCareActHourAllocationsViewModel hourAlocationsViewModel =
                this.DataContext as AffordableCareActHourAllocationsViewModel;

            if (hourAlocationsViewModel != null && check != null)
            {
                hourAlocationsViewModel.ChangeIncludeTerminatedAsync(check.IsChecked.GetValueOrDefault(false));
            }
        }

        /// <summary>
        /// Called when the selected year combo box changes.
        /// </summary>
        /// <param name="sender">The control receiving focus.</param>
        /// <param name="e">Data related to the event.</param>
        private void OnSelectedYearChanged(object sender, SelectionChangedEventArgs e)
        {
            ComboBox combo = sender as ComboBox;
            AffordableCareActHourAllocationsViewModel hourAlocationsViewModel =
                this.DataContext as AffordableCareActHourAllocationsViewModel;

            if (hourAlocationsViewModel != null && combo != null)
            {
                hourAlocationsViewModel.ChangeSelectedYearIndexAsync(combo.SelectedIndex);
            }
        }
        #endregion private methods
    }
}
