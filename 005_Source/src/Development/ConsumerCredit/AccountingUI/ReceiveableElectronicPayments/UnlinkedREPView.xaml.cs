/*
 * Code-behind for the unlinked payments grid, acting as the view that its UnlinkedREPViewModel
 * calls back into. On load it registers itself as the view model's View and restores column order
 * and widths from application settings. On unload it writes the current order and widths back and
 * saves them, so the layout carries over between sessions. It also opens the create-cash-receipt
 * and payment-link dialogs modally over the enclosing ManageReceivableElectronicPayWindow, shows
 * message boxes and parses typed dates. Exceptions go through two handlers and are rethrown if
 * neither takes them.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using Sage.CRE300.AccountingCore.Entities;
using Sage.CRE300.AccountingUI.ReceiveableElectronicPayments.ViewModel;
using Sage.CRE300.AccountingUI.Utilities;
using Sage.Windows.Forms.AOF;
using Sage.Windows.Forms.Controls;
using Sage.Diagnostics;
using Sage.AOF;
using Sage.Data.CRE;
using Telerik.Windows.Controls;


namespace Sage.CRE300.AccountingUI.ReceiveableElectronicPayments
{
    /// <summary>
    /// Interaction logic for UnlinkedREPView.xaml
    /// </summary>
    public partial class UnlinkedREPView : IUnlinkedREPViewModelView
    {
        public UnlinkedREPView()
        {
            InitializeComponent();
            MessageCaption = "Unlinked Payments";
            // Payment dates are displayed in the current culture's short date pattern rather than
            // in a fixed format.
            PaymentDateCol.Binding.StringFormat = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
        }

        private void CustomerBrowse_Click(object sender, RoutedEventArgs e)
        {
            var vm = DataContext as UnlinkedREPViewModel;

            if (vm != null)
            {
                // The filter goes in by ref, and whatever value the selector leaves in id is
                // written back to the view model.
                var id = vm.CustomerFilter;

                ARCustomerSelector.ShowCustomerSelector(vm.ARCustomers, ref id);

                vm.CustomerFilter = id;
            }
        }

        private void radDateTimePicker_ParseDateTimeValue(object sender, Telerik.Windows.Controls.ParseDateTimeEventArgs args)
        {
            // The text is lowercased before it reaches DateParser. A DateTime.MinValue result is
            // treated as failure and leaves the args untouched; any other result is accepted as
            // the parsed date.
            string s = args.TextToParse.ToLower();
            DateTime dt = DateParser.Parse(s);

            if (dt != DateTime.MinValue)
            {
                args.Result = dt;
                args.IsParsingSuccessful = true;
            }
                
        }


        public string MessageCaption { get; set; }
  
        public ARDepositItemKey LaunchCashPaymentsDialog(CreateCashPaymentViewModel viewModel)
        {
            // The title falls back to a fixed text when the button's content is not a string.
            var win = new CreateCashPaymentWindow
            {
                Owner = this.ParentOfType<ManageReceivableElectronicPayWindow>(),
                DataContext = viewModel,
                Title = btnCreateCashReceipt.Content as String ?? "Create Cash Receipt"
            };

            // A false or null dialog result returns null instead of the window's key.
            if (!win.ShowDialog().GetValueOrDefault()) return null;

            return win.ArDepositItemKey;
        }

        public ARDepositItemKey LaunchARPaymentLinkDialog(ARPaymentLinkViewModel viewModel)
        {
            var win = new ARPaymentLinkWindow
            {
                Owner = this.ParentOfType<ManageReceivableElectronicPayWindow>(),
                DataContext = viewModel,
            };

            // Unlike the cash dialog, the dialog result is ignored here; the key is read straight
            // from the window.
            win.ShowDialog();

            // May return null
            return win.ArDepositItemKey;
        }

        #region datagrid settings
        void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            if (this.DataContext != null)
            {
                // Registering as View lets the view model show messages and pass exceptions back
                // here; a DataContext of any other type is left unregistered.
                UnlinkedREPViewModel viewModel = this.DataContext as UnlinkedREPViewModel;
                if (viewModel != null) viewModel.View = this; // provide binding properties to IView
            }

            // Restoring runs on every load, after registration.
            this.RestoreGridSettings();
        }

        private void RestoreGridSettings()
        {
            this.RestoreColumnOrder();
            this.RestoreColumnWidth();
        }

        private void RestoreColumnOrder()
        {
            // The value "Auto" in the bank account setting marks that no order has been saved.
            // Only that one setting is checked before all eight are converted to integers.
            if (!Properties.Settings.Default.UnLinkedBankAccountDisplayIndex.Equals("Auto"))
            {
                BankAccountCol.DisplayIndex = Convert.ToInt32(Properties.Settings.Default.UnLinkedBankAccountDisplayIndex);
                PaymentDateCol.DisplayIndex = Convert.ToInt32(Properties.Settings.Default.UnLinkedPaymentDateDisplayIndex);
                PayerCol.DisplayIndex = Convert.ToInt32(Properties.Settings.Default.UnLinkedPayerDisplayIndex);
                Reference1Col.DisplayIndex = Convert.ToInt32(Properties.Settings.Default.UnLinkedRef1DisplayIndex);
                AmountCol.DisplayIndex = Convert.ToInt32(Properties.Settings.Default.UnLinkedAmountDisplayIndex);
                VoidedCol.DisplayIndex = Convert.ToInt32(Properties.Settings.Default.UnLinkedVoidedDisplayIndex);
                PaymentTypeCol.DisplayIndex = Convert.ToInt32(Properties.Settings.Default.unLinkedPaymentTypeDisplayIndex);
                CustomerCol.DisplayIndex = Convert.ToInt32(Properties.Settings.Default.UnLinkedCustomerDisplayIndex);
            }
        }

        private void RestoreColumnWidth()
        {
            // DataGridLengthConverter turns strings such as "Auto", "120" or "2*" back into column
            // widths, the same form that PersistColumnWidth writes.
            var cvt = new DataGridLengthConverter();
            // As with order, only the bank account width is checked for "Auto". PaymentTypeCol's
            // width is neither restored here nor saved in PersistColumnWidth.
            if (!Properties.Settings.Default.unLinkbankAccountCol.Equals("Auto"))
            {
                BankAccountCol.Width = (DataGridLength)cvt.ConvertFromString(Properties.Settings.Default.unLinkbankAccountCol);
                PaymentDateCol.Width = (DataGridLength)cvt.ConvertFromString(Properties.Settings.Default.unLinkpayDateCol);
                CustomerCol.Width = (DataGridLength)cvt.ConvertFromString(Properties.Settings.Default.unLinkCustCol);
                PayerCol.Width = (DataGridLength)cvt.ConvertFromString(Properties.Settings.Default.unLinkPayerCol);
                Reference1Col.Width = (DataGridLength)cvt.ConvertFromString(Properties.Settings.Default.unLinkRef1Col);
                VoidedCol.Width = (DataGridLength)cvt.ConvertFromString(Properties.Settings.Default.unLinkVoidedCol);
                AmountCol.Width = (DataGridLength)cvt.ConvertFromString(Properties.Settings.Default.unLinkAmountCol);
            }
        }

        private void PersistColumnOrder()
        {
            // Each DisplayIndex is stored as a string so RestoreColumnOrder can read it back with
            // Convert.ToInt32; a column dragged to the third position stores "2".
            Properties.Settings.Default.UnLinkedBankAccountDisplayIndex = BankAccountCol.DisplayIndex.ToString();
            Properties.Settings.Default.UnLinkedPaymentDateDisplayIndex = PaymentDateCol.DisplayIndex.ToString();
            Properties.Settings.Default.UnLinkedPayerDisplayIndex = PayerCol.DisplayIndex.ToString();
            Properties.Settings.Default.UnLinkedRef1DisplayIndex = Reference1Col.DisplayIndex.ToString();
            Properties.Settings.Default.UnLinkedAmountDisplayIndex = AmountCol.DisplayIndex.ToString();
            Properties.Settings.Default.UnLinkedVoidedDisplayIndex = VoidedCol.DisplayIndex.ToString();
            Properties.Settings.Default.unLinkedPaymentTypeDisplayIndex = PaymentTypeCol.DisplayIndex.ToString();
            Properties.Settings.Default.UnLinkedCustomerDisplayIndex = CustomerCol.DisplayIndex.ToString();

        }

        private void PersistColumnWidth()
        {
            var cvt = new DataGridLengthConverter();
            // Widths are stored in converter string form; a star column of weight 2 becomes "2*".
            Properties.Settings.Default.unLinkbankAccountCol = cvt.ConvertToString(BankAccountCol.Width);
            Properties.Settings.Default.unLinkpayDateCol = cvt.ConvertToString(PaymentDateCol.Width);
            Properties.Settings.Default.unLinkCustCol = cvt.ConvertToString(CustomerCol.Width);
            Properties.Settings.Default.unLinkPayerCol = cvt.ConvertToString(PayerCol.Width);
            Properties.Settings.Default.unLinkRef1Col = cvt.ConvertToString(Reference1Col.Width);
            Properties.Settings.Default.unLinkVoidedCol = cvt.ConvertToString(VoidedCol.Width);
            Properties.Settings.Default.unLinkAmountCol = cvt.ConvertToString(AmountCol.Width);
        }

        private void PersistGridSettings()
        {
            this.PersistColumnOrder();
            this.PersistColumnWidth();
            // The order and width steps above only change the in-memory settings; this single Save
            // persists both.
            Properties.Settings.Default.Save();
        }

        #endregion

        #region '-----------------IUnlinkedREPViewModelView ----------------'

        ///You can only call this from the UI thread.
        public void ShowErrorMessage(string message)
        {
            // Uses the error caption resource rather than MessageCaption.
            MessageBox.Show(message, Properties.Resources.IDS_ERROR_CAPTION, MessageBoxButton.OK, MessageBoxImage.Error);
        }

        ///You can only call this from the UI thread.
        public void ShowMessage(string message)
        {
            MessageBox.Show(message, Properties.Resources.IDS_INFORMATION_CAPTION, MessageBoxButton.OK, MessageBoxImage.Information);
        }

        ///You can only call this from the UI thread.
        public bool ShouldContinuePrompt(string message)
        {
            // Uses MessageCaption as the title; only a Yes answer returns true.
            MessageBoxResult msgResult = MessageBox.Show(message,
                               MessageCaption, MessageBoxButton.YesNo, MessageBoxImage.Question);

            return msgResult == MessageBoxResult.Yes;
        }

        public void HandleException(Exception ex)
        {
            // The data-access handler gets the first chance, and each handler reports whether it
            // dealt with the exception.
            bool handled = ReportErrorExceptionHandler.HandleException(ex,
               Constants.DataAccessExceptionHandler,MessageCaption,TaskMessageBox.ReportError);

            if (!handled)
            {
                // This second handler is tried only when the first one declined.
                PervasiveExceptionHandler peh = new PervasiveExceptionHandler();
                handled = peh.HandleException(ex,  MessageCaption, TaskMessageBox.ReportError);
                if (!handled)
                {
                    // When neither handler takes the exception, it is traced with its type and
                    // message and then rethrown to the caller.
                    ErrorTrace.WriteLine(this, "Unexpected exception, {0}. {1}", ex.GetType().ToString(), ex.Message);
                    throw ex;
                }
            }
        }
        #endregion

        void UserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            // Counterpart of RestoreGridSettings in UserControl_Loaded; the layout is saved each
            // time the control unloads.
            this.PersistGridSettings();
        }

        private void OnUnLinkedREPDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // A double-click on a row runs the view model's ViewPaymentCommand with a null
            // parameter.
            UnlinkedREPViewModel vm = this.DataContext as UnlinkedREPViewModel;

            vm.ViewPaymentCommand.Execute(null);
        }
        
    }
}
