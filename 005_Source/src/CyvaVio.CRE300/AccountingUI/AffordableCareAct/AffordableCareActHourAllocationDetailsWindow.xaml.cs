/*
 * Hosts the WPF window for the hour-allocation details view model, sending user actions to its
 * commands and giving it a way to talk back. The constructor makes the view model the DataContext
 * and also sets itself as the view model's View, so the view model can call ShowMessage,
 * ShowPromptMessage, HandleException and ShowHelp. Loading starts the dependents load, and Save
 * starts the save-and-refresh command. While the view model reports busy, the main grid is
 * disabled and the wait cursor is shown, and OnWindowClosing reads that cursor to refuse closing.
 * Grid handlers turn key presses into edit commits and send dependent inserts and deletes through
 * the view model.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Sage.CRE300.AccountingUI.AffordableCareAct.ViewModel;
using Sage.CRE300.AccountingUI.MvvmInfrastructure;
using Sage.CRE300.AccountingUI.Properties;
using Sage.Data.CRE;
using Sage.Diagnostics;
using Sage.Windows.Forms.AOF;
using Sage.Windows.Forms.Controls;
using Telerik.Windows.Controls;

namespace Sage.CRE300.AccountingUI.AffordableCareAct
{
    public partial class AffordableCareActHourAllocationDetailsWindow : Window, IAffordableCareActHourAllocationDetailsViewModelView
    {
        #region Constructor

        public AffordableCareActHourAllocationDetailsWindow(AffordableCareActHourAllocationDetailsViewModel viewModel)
        {
            // DataContext is set even when viewModel is null; every handler below re-reads it with
            // an as-cast and does nothing when it is not this view model type.
            DataContext = viewModel;

            if (viewModel != null)
            {
                viewModel.View = this;

                //Busy cursor
                viewModel.IsBusy += (o, e) =>
                    {
                        // The cursor set here doubles as the busy flag, because OnWindowClosing
                        // compares Cursor to Cursors.Wait to decide whether closing is allowed, so
                        // both branches must keep the cursor in step with the event value.
                        if(e.Value)
                        {
                            grdMain.IsEnabled = false;
                            Cursor = Cursors.Wait;
                        }
                        else
                        {
                            grdMain.IsEnabled = true;
                            Cursor = null;
                        }
                    };
            }

            // The IsBusy handler above uses grdMain, which is created by this call; that works
            // because the handler body runs only when the event is raised, not when it is
            // attached.
            InitializeComponent();
        }

        #endregion - Constructor

        #region Methods

        public void ShowHelp(string helpTopic)
        {
            var help = new WindowsHelp();
            help.ShowHelp(Properties.Resources.IDS_PR_HELP_FILE, helpTopic);
        }

        #endregion

        #region Event Handlers

        private void OnSaveClick(object sender, RoutedEventArgs e)
        {
            AffordableCareActHourAllocationDetailsViewModel viewModel = DataContext as AffordableCareActHourAllocationDetailsViewModel;
            if (viewModel != null)
            {
                // The returned task is not awaited, so the click handler returns at once while the
                // command runs.
                viewModel.SaveAndRefreshDataCommandAsync.ExecuteAsync(null);
            }
        }

        private void OnCancelClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void OnWindowLoaded(object sender, RoutedEventArgs e)
        {
            AffordableCareActHourAllocationDetailsViewModel viewModel = DataContext as AffordableCareActHourAllocationDetailsViewModel;
            if (viewModel != null)
            {
                // The dependents load is started from Loaded rather than from the constructor, and
                // its task is not awaited either.
                viewModel.LoadDepdendentsCommandAsync.ExecuteAsync(null);
            }
        }

        private void OnWindowClosing(object sender, CancelEventArgs e)
        {
            
            //Can't close window during save
            if(Cursor == Cursors.Wait)
            {
                this.ShowMessage(Properties.Resources.IDS_ACA_NO_CLOSE_WHEN_SAVING);
                e.Cancel = true;
            }
            else
            {
                // Application settings are saved only on a close that goes through, that is, when
                // the wait cursor was not showing.
                Settings.Default.Save();
            }
        }

        public void ShowMessage(string message)
        {
            MessageBox.Show(this, message, this.Title, MessageBoxButton.OK, MessageBoxImage.Asterisk);
        }

        public void ShowError(string message)
        {
            MessageBox.Show(this, message, this.Title, MessageBoxButton.OK, MessageBoxImage.Warning);
        }

        public bool ShowPromptMessage(string message)
        {
            MessageBoxResult result = MessageBox.Show(this, message, this.Title, MessageBoxButton.YesNo, MessageBoxImage.Question);
            // Returns true only for Yes, so callers treat No as declining.
            return result == MessageBoxResult.Yes;
        }

        /// <summary>
        /// Report and handle the given exception.
        /// </summary>
        /// <param name="ex">Exception to log</param>
        public void HandleException(Exception ex)
        {
            // Handlers are tried in turn, and each one ends the chain by returning true: first the
            // AOF data-access handler, then the Pervasive handler. Only when neither claims the
            // exception is it traced and its message shown with ShowError. A null exception is
            // ignored.
            if (ex != null)
            {
                //Check if it is an AOF exception
                bool handled = ReportErrorExceptionHandler.HandleException(ex, Sage.AOF.Constants.DataAccessExceptionHandler, Title, TaskMessageBox.ReportError);

                if (!handled)
                {
                    // Check if it is a Pervasive exception
                    PervasiveExceptionHandler perv = new PervasiveExceptionHandler();
                    handled = perv.HandleException(ex, Title, TaskMessageBox.ReportError);

                    if (!handled)
                    {
                        ErrorTrace.WriteLine(this, "Unexpected exception, {0}. {1}", ex.GetType().ToString(), ex.Message);
                        ShowError(ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Log the given exception and the stack trace.
        /// </summary>
        /// <param name="ex">Exception to report</param>
        public void LogExceptionAndStackTrace(Exception ex)
        {
            if (ex != null)
            {
                // Unlike HandleException, this only traces and shows nothing to the user, and
                // ex.ToString() carries the stack trace where HandleException logs just the
                // message.
                ErrorTrace.WriteLine(this, "Unexpected exception, {0}. {1}", ex.GetType().ToString(), ex.ToString());
            }
        }

        private void OnRadMaskedTextInputPreviewKeyDown(object sender, KeyEventArgs e)
        {
            RadMaskedTextInput input = sender as RadMaskedTextInput;
            // Enter inside a masked text cell commits the edit of the enclosing RadGridView, and
            // the key is marked handled so its routing ends here. Inputs outside a grid are left
            // alone.
            if ((input != null) && (e.Key == Key.Return))
            {
                RadGridView grid = input.ParentOfType<RadGridView>();
                if(grid != null)
                {
                    e.Handled = true;
                    grid.CommitEdit();
                }
            }
        }

        private void OnRadMaskedCurrencyInputPreviewKeyDown(object sender, KeyEventArgs e)
        {
            RadMaskedCurrencyInput input = sender as RadMaskedCurrencyInput;
            // Applies the same Enter-to-commit rule as the masked text handler, for currency
            // cells.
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

        private void OnParseDOB(object sender, ParseDateTimeEventArgs args)
        {
            string input = args.TextToParse.ToLowerInvariant();
            var result = DateParser.Parse(input);
            // DateParser signals failure with DateTime.MinValue. On failure the args are left as
            // they came, so IsParsingSuccessful is not set by this handler.
            if (result != DateTime.MinValue)
            {
                args.Result = result;
                args.IsParsingSuccessful = true;
            }
        }

        private void OnAddingDependentToGrid(object sender, Telerik.Windows.Controls.GridView.GridViewAddingNewEventArgs e)
        {
            AffordableCareActHourAllocationDetailsViewModel viewModel = DataContext as AffordableCareActHourAllocationDetailsViewModel;
            if (viewModel != null)
            {
                EmployeeDependentViewModel dependentVm = viewModel.CreateNewDependentForInsert();

                // The dependent returned by the view model is scrolled to, made current with the
                // name column selected, and put into edit mode, so typing starts in its name cell.
                grdDependents.ScrollIntoView(dependentVm);
                grdDependents.CurrentItem = dependentVm;
                grdDependents.CurrentColumn = NameColumn;
                grdDependents.BeginEdit();
            }

            // This cancel runs even without a view model, so the grid never adds its own new item,
            // and new rows come only from CreateNewDependentForInsert.
            e.Cancel = true;
        }

        private void OnRemovingDependentFromGrid(object sender, Telerik.Windows.Controls.GridViewDeletingEventArgs e)
        {
            // Only the first item in e.Items is considered, and it is the only one passed to
            // RemoveDependentAsync.
            EmployeeDependentViewModel dependentVm = e.Items.FirstOrDefault() as EmployeeDependentViewModel;
            AffordableCareActHourAllocationDetailsViewModel viewModel = DataContext as AffordableCareActHourAllocationDetailsViewModel;

            // When there is no view model, or the first item is not a dependent, no prompt is
            // shown and the delete is not cancelled.
            if ((viewModel != null) && (dependentVm != null))
            {
                MessageBoxResult result = MessageBox.Show(this,
                                                  Properties.Resources.IDS_CONFIRM_DELETE_DEPENDENT_MESSAGE,
                                                  Properties.Resources.IDS_CONFIRM_DELETE_DEPENDENT_TITLE,
                                                  MessageBoxButton.YesNo,
                                                  MessageBoxImage.Question);
                if (MessageBoxResult.No == result)
                {
                    //User cancelled the delete
                    e.Cancel = true;
                }
                else
                {
                    // Answering Yes leaves e.Cancel false, so the grid's delete continues
                    // alongside the view model removal, whose task is not awaited.
                    viewModel.RemoveDependentAsync(dependentVm);
                }
            }
        }

        private void OnRadDateTimePickerPreviewKeyDown(object sender, KeyEventArgs e)
        {
            RadDateTimePicker input = sender as RadDateTimePicker;
            if ((input != null))
            {
                // Tab commits here as well as Enter, and either key is then marked handled.
                if((e.Key == Key.Return) || (e.Key == Key.Tab))
                {
                    RadGridView grid = input.ParentOfType<RadGridView>();
                    if (grid != null)
                    {
                        e.Handled = true;
                        grid.CommitEdit();
                    }
                }
            }
        }

        private void OnInfoGridComboLoaded(object sender, RoutedEventArgs e)
        {
            ComboBox combo = sender as ComboBox;
            if(combo != null)
            {
                //Load the dropdown.
                combo.IsDropDownOpen= true;
            }
        }

        private void OnInfoGridComboClosed(object sender, EventArgs e)
        {
            //Grid is a combo column so has a problem when the dropdown closes because it is waiting for a commit or cancel edit.
            grdEmployeeInfo.CommitEdit();
        }

        #endregion - Event Handlers
    }
}
