/*
 * Code-behind for a WPF view that edits merchant accounts in a data grid. It passes grid events to
 * the ElectronicAccountSettingsViewModel held in DataContext: new rows are set up through
 * InitializeNewMerchant, and committed new rows are handed to AddNewMerchant. On load it registers
 * itself as the view model's View, so the view model can call back into the message and exception
 * methods. If DataContext is null or of another type, every handler does nothing.
 */
using Sage.CRE300.AccountingUI.Properties;
using Sage.CRE300.AccountingUI.ReceiveableElectronicPayments.ViewModel;
using Sage.Data.CRE;
using Sage.Diagnostics;
using Sage.Windows.Forms.Controls;

using System;
using System.Windows;
using System.Windows.Controls;

using Sage.AOF;

namespace Sage.CRE300.AccountingUI.ReceiveableElectronicPayments
{
    public partial class ElectronicAccountSettingsView : IElectronicAccountSettingsViewModelView
    {
        public ElectronicAccountSettingsView()
        {
            InitializeComponent();
            // Both exception handlers in HandleException receive this value as their caption.
            this.MessageCaption = "Electronic Account Settings";
        }

        private void DataGrid_InitializingNewItem(object sender, InitializingNewItemEventArgs e)
        {
            var context = DataContext as ElectronicAccountSettingsViewModel;
            if (context != null)
            {
                // e.NewItem is cast directly rather than with as, so a grid item of any other type
                // throws here.
                context.InitializeNewMerchant((MerchantAccountViewModel)e.NewItem);
            }
        }
        
        private void DataGrid_RowEditEnding(object sender, DataGridRowEditEndingEventArgs e)
        {
            // Cancelled edits fall through untouched; only commits report errors or add rows.
            if (e.EditAction == DataGridEditAction.Commit)
            {
                var context = DataContext as ElectronicAccountSettingsViewModel;
                if (context != null)
                {
                    var item = e.Row.Item as MerchantAccountViewModel;
                     // A non-empty Error is shown, but the commit is not stopped, so a new item
                     // with errors is still added below.
                     if (!string.IsNullOrEmpty(item.Error))
                     {
                         ShowErrorMessage(item.Error);
                     }
                     // Only rows the grid created are passed to the view model; committed edits to
                     // existing rows need no call here.
                     if (item.IsNewItem)
                     {
                         context.AddNewMerchant(item);
                     }
                }
            }
        }
        public void ShowErrorMessage(string message)
        {
            MessageBox.Show(message, Properties.Resources.IDS_ERROR_CAPTION, MessageBoxButton.OK, MessageBoxImage.Error);
        }
        
        public void ShowMessage(string message)
        {
            MessageBox.Show(message, Properties.Resources.IDS_INFORMATION_CAPTION, MessageBoxButton.OK, MessageBoxImage.Information);
        }
        
        public string MessageCaption { get; set; }

        public void HandleException(Exception ex)
        {
            // The data-access handler runs first, then the pervasive handler if the first returns
            // false. If both return false, the exception is logged and thrown again.
            bool result = ReportErrorExceptionHandler.HandleException(ex,
                    Constants.DataAccessExceptionHandler,
                    this.MessageCaption,
                    new ReportError(TaskMessageBox.ReportError));
            if (!result)
            {
                ReportErrorExceptionHandler pervasiveExHandler = new PervasiveExceptionHandler();
                result = pervasiveExHandler.HandleException(ex,
                        this.MessageCaption,
                        new ReportError(TaskMessageBox.ReportError));
                if (!result)
                {
                    ErrorTrace.WriteLine(this, "Unexpected exception, {0}. {1}", ex.GetType().ToString(), ex.Message);
                    throw ex;
                }
            }
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            if (DataContext != null)
            {
                var context = DataContext as ElectronicAccountSettingsViewModel;
                if (context != null)
                {
                    // This runs on every Loaded event, and it is what makes the view model's calls
                    // to ShowErrorMessage, ShowMessage and HandleException reach this view.
                    context.View = this;
                }
            }
        }
    }
}
