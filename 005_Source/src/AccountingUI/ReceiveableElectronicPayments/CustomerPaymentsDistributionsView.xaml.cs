/*
 * Acts as the dialog view for a CustomerPaymentsDistributionsViewModel. On Loaded it registers
 * itself as the view model's View and follows its IsBusy event. Through the view interface it
 * offers message boxes, a yes/no prompt, grid aggregate recalculation and closing with a result.
 * Exceptions pass through two handlers in turn. If neither handles one, it is logged and shown
 * instead of rethrown. User settings are saved on every close, and Enter in a currency cell
 * commits the grid edit.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using Sage.CRE300.AccountingUI.MvvmInfrastructure;
using Sage.CRE300.AccountingUI.ReceiveableElectronicPayments.ViewModel;
using Sage.Data.CRE;
using Sage.Diagnostics;
using Telerik.Windows.Controls;

namespace Sage.CRE300.AccountingUI.ReceiveableElectronicPayments
{
    public partial class CustomerPaymentsDistributionsView : Window, ICustomerPaymentsDistributionsViewModelView
    {
        #region Ctors
        public CustomerPaymentsDistributionsView()
        {
            InitializeComponent();
        }
        #endregion Ctors

        #region ICustomerPaymentsDistributionsViewModelView Members
        public void ShowErrorMessage(string message)
        {
            MessageBox.Show(message, Properties.Resources.IDS_ERROR_CAPTION, MessageBoxButton.OK, MessageBoxImage.Error);
        }
        public void ShowMessage(string message)
        {
            MessageBox.Show(message, Properties.Resources.IDS_INFORMATION_CAPTION, MessageBoxButton.OK, MessageBoxImage.Asterisk);
        }

        public bool ShowMessagePrompt(string message, string caption)
        {
            MessageBoxResult result = MessageBox.Show(message, caption, MessageBoxButton.YesNo, MessageBoxImage.Question);
            // Only a Yes answer returns true.
            return result == MessageBoxResult.Yes;
        }

        public string MessageCaption { get; set; }

        public void HandleException(Exception ex)
        {
            // Returns whether the data-access handler dealt with the exception.
            bool exceptionHandled = ReportErrorExceptionHandler.HandleException(ex, AOF.Constants.DataAccessExceptionHandler, MessageCaption, Windows.Forms.Controls.TaskMessageBox.ReportError);
            if (!exceptionHandled)
            {
                PervasiveExceptionHandler pervasiveExceptionHandler = new PervasiveExceptionHandler();
                // Tried only when the first handler declines.
                exceptionHandled = pervasiveExceptionHandler.HandleException(ex, MessageCaption, Windows.Forms.Controls.TaskMessageBox.ReportError);
                if (!exceptionHandled)
                {
                    // Log out any un-handled exceptions and show them to the user
                    ErrorTrace.WriteLine(this, "Unexpected exception, {0}. {1}", ex.GetType().ToString(), ex.Message);
                    // The exception is not rethrown, so the caller carries on after
                    // HandleException returns.
                    ShowErrorMessage("Unexpected error: " + ex.Message);
                }
            }
        }
        #endregion

        #region Internal Methods
        private void OnCancelClick(object sender, RoutedEventArgs e)
        {
            // No DialogResult is set, so a modal ShowDialog returns false.
            Close();
        }

        public void UpdateAllocations()
        {
            // This will cause all of the columns which use an aggregate to get recalculated.
            this.gridDistributions.CalculateAggregates();
        }

        public void CloseDialog(bool success)
        {
            // The success flag becomes the value ShowDialog returns.
            DialogResult = success;
            Close();
        }

        void OnLoaded(object sender, RoutedEventArgs e)
        {
            CustomerPaymentsDistributionsViewModel viewModel = this.DataContext as CustomerPaymentsDistributionsViewModel;
            if (viewModel == null)
            {
                // Without the expected view model nothing is wired, and IsBusy has no effect on
                // the window.
                return;
            }
            viewModel.View = this;

            viewModel.IsBusy += (object o, GenericEventArgs<bool> busyArgs) =>
                {
                    // While busy, a wait cursor shows and the window ignores input. A null cursor
                    // restores the inherited one.
                    Cursor = (busyArgs.Value) ? Cursors.Wait : null;
                    IsEnabled = !busyArgs.Value;
                };
        }

        void OnClosing(object sender, CancelEventArgs e)
        {
            Properties.Settings.Default.Save();
        }

        void OnRadMaskedCurrencyInputPreviewKeyDown(object sender, KeyEventArgs e)
        {
            RadMaskedCurrencyInput mci = sender as RadMaskedCurrencyInput;
            if ((null != mci) && (e.Key == Key.Return))
            {
                // Marking Enter handled keeps it from further processing, and the grid's current
                // edit is committed instead.
                e.Handled = true;
                this.gridDistributions.CommitEdit();
            }
        }
        #endregion Internal Methods
    }
}
