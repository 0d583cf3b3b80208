/*
 * Code-behind for a user control that shows deposit items in a grid and serves as the view of a
 * ManageARDepositItemViewModel. When the control loads, it attaches itself to that view model and
 * restores the grid's column order and widths from user settings. When it unloads, it writes them
 * back and saves them. The view model calls back through this class to open modal payment and link
 * dialogs, show messages and route exceptions. Typed dates are parsed by DateParser, and customer
 * IDs from the browse dialog or the text box are pushed into the view model.
 */
using Sage.CRE300.AccountingCore.Entities;
using Sage.CRE300.AccountingUI.Properties;
using Sage.CRE300.AccountingUI.ReceiveableElectronicPayments.ViewModel;
using Sage.CRE300.AccountingUI.Utilities;
using Sage.Diagnostics;
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Sage.Windows.Forms.AOF;
using Sage.Windows.Forms.Controls;
using Telerik.Windows.Controls;

namespace Sage.CRE300.AccountingUI.ReceiveableElectronicPayments
{
    public partial class ARDepositItemsView : IManageARDepositItemViewModelView
    {
        #region Contructor
        public ARDepositItemsView()
        {
            InitializeComponent();
            // Both date columns follow the current culture's short date pattern, so under en-US a
            // date shows as M/d/yyyy rather than with a time part.
            this.DepositDateCol.Binding.StringFormat = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
            this.CustCashReceiptDateCustCol.Binding.StringFormat = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
        }
        #endregion

        #region IManageARDepositItemViewModelView Members
        public bool ShowPaymentView(PaymentViewModel viewmodel)
        {
            var viewer = new PaymentWindow(viewmodel);
            // ShowDialog returns a nullable bool; a null result is treated as false, the same as a
            // cancelled dialog.
            return viewer.ShowDialog() ?? false;
        }

        public bool LaunchLinkDialog(ARDepositItemLinkViewModel viewmodel)
        {
            var linkWindow = new ARDepositItemLink { DataContext = viewmodel };
            // Wiring the view model's CloseDialog event to the window lets the view model close
            // the dialog without holding a reference to it.
            viewmodel.CloseDialog += linkWindow.CloseDialog;
            return linkWindow.ShowDialog() ?? false;
        }

        private void radDateTimePicker_ParseDateTimeValue(object sender, ParseDateTimeEventArgs args)
        {
            // The text is lowercased before DateParser sees it. DateTime.MinValue is the failure
            // marker: when it comes back, IsParsingSuccessful stays unset and the picker's own
            // parsing result stands.
            var strDate = args.TextToParse.ToLower();
            var date = DateParser.Parse(strDate);
            if (date != DateTime.MinValue)
            {
                args.Result = date;
                args.IsParsingSuccessful = true;
            }
        }

        private void CustomerBrowse_Click(object sender, RoutedEventArgs e)
        {
            var viewModel = DataContext as ManageARDepositItemViewModel;
            if (viewModel != null)
            {
                var customerId = viewModel.SelectedCustomer;
                // The selector gets the current ID by ref so it can replace it. The value is
                // written back to the view model even if the user made no change.
                ARCustomerSelector.ShowCustomerSelector(viewModel.ARCustomers, ref customerId);
                viewModel.SelectedCustomer = customerId;
            }
        }

        private void SelectedCustomer_OnKeyDown(object sender, KeyEventArgs e)
        {
            // Only the Enter key commits the typed customer ID; every other key leaves the view
            // model untouched.
            if (e.Key == Key.Return)
            {
                var element = sender as TextBox;
                var viewModel = DataContext as ManageARDepositItemViewModel;

                if ((element != null) && (viewModel != null))
                {
                    viewModel.SelectedCustomer = element.Text;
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

        /// <summary>
        /// Caption passed to both exception handlers below; it is set from outside this class.
        /// </summary>
        public string MessageCaption { get; set; }

        public void HandleException(Exception ex)
        {
            // Exceptions pass through up to three stages, each running only if the one before
            // reports the exception unhandled: first the data access handler, then the Pervasive
            // handler, and finally a trace entry plus a generic error box.
            bool handled = ReportErrorExceptionHandler.HandleException(ex,
                Sage.AOF.Constants.DataAccessExceptionHandler, MessageCaption, TaskMessageBox.ReportError);
            if (!handled)
            {
                Sage.Data.CRE.PervasiveExceptionHandler peh = new Sage.Data.CRE.PervasiveExceptionHandler();
                handled = peh.HandleException(ex, MessageCaption, TaskMessageBox.ReportError);
                if (!handled)
                {
                    Sage.Diagnostics.ErrorTrace.WriteLine(this, "Unexpected exception, {0}. {1}", ex.GetType().ToString(), ex.Message);
                    ShowErrorMessage("Unexpected error: " + ex.Message);
                }
            }
        }
        #endregion

        #region Events
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            if (DataContext != null)
            {
                var viewModel = DataContext as ManageARDepositItemViewModel;
                if (viewModel != null)
                {
                    // The view model needs this reference before it can open dialogs or show
                    // messages through this control.
                    viewModel.View = this;
                }
            }
            // Grid settings are restored even when DataContext is null or of another type.
            RestoreGridSettings();
        }

        private void RestoreGridSettings()
        {
            RestoreColumnOrder();
            RestoreColumnWidth();
        }

        private void RestoreColumnOrder()
        {
            // "Auto" marks that no layout was ever saved. This one setting gates all twelve
            // columns, and every value is read with Convert.ToInt32, so each must hold an integer
            // string as written by PersistColumnOrder.
            if (!Settings.Default.ARCustomerBankAcctDisplayIndex.Equals("Auto"))
            {
                this.CustomerBankAccountCodeCustCol.DisplayIndex = Convert.ToInt32(Settings.Default.ARCustomerBankAcctDisplayIndex);
                this.CustCashReceiptDateCustCol.DisplayIndex = Convert.ToInt32(Settings.Default.ARCustCashReceiptDateCustDisplayIndex);
                this.CashReceiptIdCustCol.DisplayIndex = Convert.ToInt32(Settings.Default.ARCashReceiptIdCustDisplayIndex);
                this.CustDesc.DisplayIndex = Convert.ToInt32(Settings.Default.ARCustDescDisplayIndex);
                this.DescCol.DisplayIndex = Convert.ToInt32(Settings.Default.ARDescDisplayIndex);
                this.DepositDateCol.DisplayIndex = Convert.ToInt32(Settings.Default.ARDepositDateDisplayIndex);
                this.DepositIdCol.DisplayIndex = Convert.ToInt32(Settings.Default.ARDepositIdDisplayIndex);
                this.DepositItemCol.DisplayIndex = Convert.ToInt32(Settings.Default.ARDepositItemDisplayIndex);
                this.DepItemTypeCol.DisplayIndex = Convert.ToInt32(Settings.Default.ARDepositTypeDisplayIndex);
                this.AmountCol.DisplayIndex = Convert.ToInt32(Settings.Default.ARAmountDisplayIndex);
                this.LinkedCol.DisplayIndex = Convert.ToInt32(Settings.Default.ARLinkedDisplayIndex);
                this.RefCol.DisplayIndex = Convert.ToInt32(Settings.Default.ARRefDisplayIndex);	
            }
        }

        private void RestoreColumnWidth()
        {
            var converter = new DataGridLengthConverter();
            // The deposit date width alone decides whether any width is restored. Each stored
            // string is parsed by DataGridLengthConverter, so for example "120" gives a 120-pixel
            // width and "Auto" gives an auto-sized column.
            if (!Settings.Default.ARDepositDateCol.Equals("Auto"))
            {
                this.DepositDateCol.Width = (DataGridLength)converter.ConvertFromString(Settings.Default.ARDepositDateCol);
                this.DepositIdCol.Width = (DataGridLength)converter.ConvertFromString(Settings.Default.ARDepositIdCol);
                this.DepositItemCol.Width = (DataGridLength)converter.ConvertFromString(Settings.Default.ARDepositItemCol);
                this.DepItemTypeCol.Width = (DataGridLength)converter.ConvertFromString(Settings.Default.ARDepItemTypeCol);
                this.CustDesc.Width = (DataGridLength)converter.ConvertFromString(Settings.Default.ARCustDesc);
                this.CashReceiptIdCustCol.Width = (DataGridLength)converter.ConvertFromString(Settings.Default.ARCashReceiptIdCustCol);
                this.AmountCol.Width = (DataGridLength)converter.ConvertFromString(Settings.Default.ARAmountCol);
                this.LinkedCol.Width = (DataGridLength)converter.ConvertFromString(Settings.Default.ARLinkedCol);
                this.RefCol.Width = (DataGridLength)converter.ConvertFromString(Settings.Default.ARRefCol);
                this.DescCol.Width = (DataGridLength)converter.ConvertFromString(Settings.Default.ARDescCol);
                this.CustCashReceiptDateCustCol.Width = (DataGridLength)converter.ConvertFromString(Settings.Default.ARCustCashReceiptDateCustCol);
                this.CustomerBankAccountCodeCustCol.Width = (DataGridLength)converter.ConvertFromString(Settings.Default.ARCustomerBankAccountCodeCustCol);				
            }
        }

        /// <summary>
        /// save the grid columns ordering
        /// </summary>
        private void PersistColumnOrder()
        {
            // Indices are stored as strings, the form RestoreColumnOrder compares against "Auto"
            // and parses back with Convert.ToInt32.
            Settings.Default.ARCustomerBankAcctDisplayIndex = this.CustomerBankAccountCodeCustCol.DisplayIndex.ToString();
            Settings.Default.ARCustCashReceiptDateCustDisplayIndex = this.CustCashReceiptDateCustCol.DisplayIndex.ToString();
            Settings.Default.ARCashReceiptIdCustDisplayIndex = this.CashReceiptIdCustCol.DisplayIndex.ToString();
            Settings.Default.ARCustDescDisplayIndex = this.CustDesc.DisplayIndex.ToString();
            Settings.Default.ARDescDisplayIndex = this.DescCol.DisplayIndex.ToString();
            Settings.Default.ARDepositDateDisplayIndex = this.DepositDateCol.DisplayIndex.ToString();
            Settings.Default.ARDepositIdDisplayIndex = this.DepositIdCol.DisplayIndex.ToString();
            Settings.Default.ARDepositItemDisplayIndex = this.DepositItemCol.DisplayIndex.ToString();
            Settings.Default.ARDepositTypeDisplayIndex = this.DepItemTypeCol.DisplayIndex.ToString();
            Settings.Default.ARAmountDisplayIndex = this.AmountCol.DisplayIndex.ToString();
            Settings.Default.ARLinkedDisplayIndex = this.LinkedCol.DisplayIndex.ToString();
            Settings.Default.ARRefDisplayIndex = this.RefCol.DisplayIndex.ToString();
        }

        private void PersistColumnWidth()
        {
            var converter = new DataGridLengthConverter();
            // ConvertToString produces the text form that ConvertFromString in RestoreColumnWidth
            // reads back, keeping widths such as star or auto sizing intact.
            Settings.Default.ARDepositDateCol = converter.ConvertToString(this.DepositDateCol.Width);
            Settings.Default.ARDepositIdCol = converter.ConvertToString(this.DepositIdCol.Width);
            Settings.Default.ARDepositItemCol = converter.ConvertToString(this.DepositItemCol.Width);
            Settings.Default.ARDepItemTypeCol = converter.ConvertToString(this.DepItemTypeCol.Width);
            Settings.Default.ARCustDesc = converter.ConvertToString(this.CustDesc.Width);
            Settings.Default.ARCashReceiptIdCustCol = converter.ConvertToString(this.CashReceiptIdCustCol.Width);
            Settings.Default.ARAmountCol = converter.ConvertToString(this.AmountCol.Width);
            Settings.Default.ARLinkedCol = converter.ConvertToString(this.LinkedCol.Width);
            Settings.Default.ARRefCol = converter.ConvertToString(this.RefCol.Width);
            Settings.Default.ARDescCol = converter.ConvertToString(this.DescCol.Width);
            Settings.Default.ARCustCashReceiptDateCustCol = converter.ConvertToString(this.CustCashReceiptDateCustCol.Width);
            Settings.Default.ARCustomerBankAccountCodeCustCol = converter.ConvertToString(this.CustomerBankAccountCodeCustCol.Width);
        }

        /// <summary>
        /// Order and widths are written into Settings first and then committed with a single Save;
        /// without that call the changes would stay in memory only.
        /// </summary>
        private void SaveGridSettings()
        {
            PersistColumnOrder();
            PersistColumnWidth();

            Settings.Default.Save();
        }

        private void UserControl_UnLoaded(object sender, RoutedEventArgs e)
        {
            // Unloading the control is the only point where the grid layout is persisted.
            SaveGridSettings();
        }

        #endregion

        void OnDouble_Click_Payment(object sender, MouseButtonEventArgs e)
        {
            var viewModel = DataContext as ManageARDepositItemViewModel;
            // The double-clicked payment opens through the view model's ViewPaymentCommand with a
            // null parameter, the same path the command's other triggers use.
            viewModel.ViewPaymentCommand.Execute(null);
        }

    }

   
}
