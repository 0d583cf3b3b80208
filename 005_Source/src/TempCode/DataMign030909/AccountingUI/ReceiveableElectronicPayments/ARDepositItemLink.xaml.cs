/*
 * A window with an eight-column grid that restores each column's display position and width from
 * user settings when loaded, and writes both back and saves them when unloaded. Positions and
 * widths live in separate string settings, with "Auto" marking values that have never been saved.
 * Double-clicking the grid runs the link button's command, and CloseDialog closes the window from
 * any event.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Sage.CRE300.AccountingUI.ReceiveableElectronicPayments
{
    public partial class ARDepositItemLink : Window
    {
        public ARDepositItemLink()
        {
            InitializeComponent();
            // The short date pattern is read once here, so a culture change after construction
            // does not reformat the column.
            PaymentDateCol.Binding.StringFormat = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
        }

        private void RestoreGridSettings()
        {
            // Order and width read separate settings, so either step could run alone.
            RestoreColumnOrder();
            RestoreColumnWidth();
        }

        private void RestoreColumnOrder()
        {
            // Only the bank account setting is tested for "Auto"; the other seven must hold
            // integers, or Convert.ToInt32 throws a FormatException.
            if (!Properties.Settings.Default.ARREPBankAccountDisplayIndex.Equals("Auto"))
            {
                // The DataGrid shifts other columns whenever one DisplayIndex changes, so the
                // stored set gives the saved layout only because all eight values were saved
                // together as one consistent permutation.
                BankAccountCol.DisplayIndex = Convert.ToInt32(Properties.Settings.Default.ARREPBankAccountDisplayIndex);
                PaymentDateCol.DisplayIndex = Convert.ToInt32(Properties.Settings.Default.ARREPPaymentDateDisplayIndex);
                CustomerCol.DisplayIndex = Convert.ToInt32(Properties.Settings.Default.ARREPCustomerDisplayIndex);
                PayerCol.DisplayIndex = Convert.ToInt32(Properties.Settings.Default.ARREPPayerDisplayIndex);
                Reference1Col.DisplayIndex = Convert.ToInt32(Properties.Settings.Default.ARREPRef1DisplayIndex);
                AmountCol.DisplayIndex = Convert.ToInt32(Properties.Settings.Default.ARREPAmountDisplayIndex);
                VoidedCol.DisplayIndex = Convert.ToInt32(Properties.Settings.Default.ARREPVoidedDisplayIndex);
                PaymentTypeCol.DisplayIndex = Convert.ToInt32(Properties.Settings.Default.ARREPPaymentTypeDisplayIndex);
            }
        }

        private void RestoreColumnWidth()
        {
            // The converter parses the text that ConvertToString wrote in PersistColumnWidth, such
            // as "Auto", "*", "2*" or a plain pixel number.
            DataGridLengthConverter converter = new DataGridLengthConverter();
            // If the bank account column's real width is Auto, it is saved as "Auto", and then
            // none of the eight widths are restored on the next load.
            if (!Properties.Settings.Default.ARREPBankAccountCol.Equals("Auto"))
            {
                BankAccountCol.Width = (DataGridLength)converter.ConvertFromString(Properties.Settings.Default.ARREPBankAccountCol);
                PaymentDateCol.Width = (DataGridLength)converter.ConvertFromString(Properties.Settings.Default.ARREPPaymentDateCol);
                CustomerCol.Width = (DataGridLength)converter.ConvertFromString(Properties.Settings.Default.ARREPCustomerCol);
                PayerCol.Width = (DataGridLength)converter.ConvertFromString(Properties.Settings.Default.ARREPPayerCol);
                Reference1Col.Width = (DataGridLength)converter.ConvertFromString(Properties.Settings.Default.ARREPRef1Col);
                AmountCol.Width = (DataGridLength)converter.ConvertFromString(Properties.Settings.Default.ARREPAmountCol);
                VoidedCol.Width = (DataGridLength)converter.ConvertFromString(Properties.Settings.Default.ARREPVoidedCol);
                PaymentTypeCol.Width = (DataGridLength)converter.ConvertFromString(Properties.Settings.Default.ARREPPaymentTypeCol);
            }
        }

        private void PersistColumnOrder()
        {
            // Indexes are stored as strings, so the "Auto" sentinel and a number can share one
            // setting.
            Properties.Settings.Default.ARREPBankAccountDisplayIndex = BankAccountCol.DisplayIndex.ToString();
            Properties.Settings.Default.ARREPPaymentDateDisplayIndex = PaymentDateCol.DisplayIndex.ToString();
            Properties.Settings.Default.ARREPCustomerDisplayIndex = CustomerCol.DisplayIndex.ToString();
            Properties.Settings.Default.ARREPPayerDisplayIndex = PayerCol.DisplayIndex.ToString();
            Properties.Settings.Default.ARREPRef1DisplayIndex = Reference1Col.DisplayIndex.ToString();
            Properties.Settings.Default.ARREPAmountDisplayIndex = AmountCol.DisplayIndex.ToString();
            Properties.Settings.Default.ARREPVoidedDisplayIndex = VoidedCol.DisplayIndex.ToString();
            Properties.Settings.Default.ARREPPaymentTypeDisplayIndex = PaymentTypeCol.DisplayIndex.ToString();
        }

        private void PersistColumnWidth()
        {
            DataGridLengthConverter converter = new DataGridLengthConverter();
            Properties.Settings.Default.ARREPBankAccountCol = converter.ConvertToString(BankAccountCol.Width);
            Properties.Settings.Default.ARREPPaymentDateCol = converter.ConvertToString(PaymentDateCol.Width);
            Properties.Settings.Default.ARREPCustomerCol = converter.ConvertToString(CustomerCol.Width);
            Properties.Settings.Default.ARREPPayerCol = converter.ConvertToString(PayerCol.Width);
            Properties.Settings.Default.ARREPRef1Col = converter.ConvertToString(Reference1Col.Width);
            Properties.Settings.Default.ARREPAmountCol = converter.ConvertToString(AmountCol.Width);
            Properties.Settings.Default.ARREPVoidedCol = converter.ConvertToString(VoidedCol.Width);
            Properties.Settings.Default.ARREPPaymentTypeCol = converter.ConvertToString(PaymentTypeCol.Width);
        }

        private void PersistGridSettings()
        {
            PersistColumnOrder();
            PersistColumnWidth();
            // Until Save runs, the assignments above exist only in memory and are lost when the
            // process ends.
            Properties.Settings.Default.Save();
        }

        public void CloseDialog(object sender, EventArgs eventArgs)
        {
            Close();
        }

        private void REPItemsGrid_OnMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // ICommand.Execute does not consult CanExecute, so this runs even when the button
            // itself would be disabled.
            LinkPaymentButton.Command.Execute(null);
        }

        private void On_Loaded(object sender, RoutedEventArgs e)
        {
            // Restoring on Loaded rather than in the constructor applies the saved layout after
            // the window's content is loaded.
            RestoreGridSettings();
        }

        private void On_UnLoaded(object sender, RoutedEventArgs e)
        {
            // Unloaded captures any reordering or resizing the user did while the window was open.
            PersistGridSettings();
        }
    }
}
