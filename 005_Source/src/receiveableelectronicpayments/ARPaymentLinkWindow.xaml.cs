/*
 * Code-behind for a WPF window that acts as the view of a payment link view model: when the window
 * loads, it hands itself to the view model found in its DataContext and asks it to read its data.
 * The view model then reports messages through ShowMessage and ends the dialog through CloseView,
 * which records the chosen key for the caller to read. Closing the window saves the application
 * settings.
 */
using Sage.CRE300.AccountingCore.Entities;
using Sage.CRE300.AccountingUI.Properties;
using Sage.CRE300.AccountingUI.ReceiveableElectronicPayments.ViewModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;

namespace Sage.CRE300.AccountingUI.ReceiveableElectronicPayments
{
    public partial class ARPaymentLinkWindow : IARPaymentLinkViewModelView
    {
        public ARPaymentLinkWindow()
        {
            InitializeComponent();
            // Null means no item was chosen, which is what remains when the user cancels.
            ArDepositItemKey = null;
        }

        public ARDepositItemKey ArDepositItemKey { get; set; }

        public void ShowMessage(string message, bool error)
        {
            if(error)
                MessageBox.Show(message, "Unlinked Deposit Items", MessageBoxButton.OK, MessageBoxImage.Error);
            else
                MessageBox.Show(message, "Unlinked Deposit Items", MessageBoxButton.OK, MessageBoxImage.Information);
        }

        public void CloseView(ARDepositItemKey key)
        {
            // Stored before Close so the key is already set when the caller reads it after the
            // window closes.
            ArDepositItemKey = key;
            Close();
        }

        private void OnWindowLoaded(object sender, RoutedEventArgs e)
        {
            var viewModel = DataContext as ARPaymentLinkViewModel;
            if (viewModel != null)
            {
                viewModel.View = this;
                viewModel.ReadData();
            }
        }

        private void OnWindowClosing(object sender, CancelEventArgs e)
        {
            Settings.Default.Save();
        }

        /// <summary>
        /// cancel dialog click event handler
        /// </summary>
        private void OnCancelClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        void OnMouseDoubleClickGrid(object sender, MouseButtonEventArgs e)
        {
            // Double-clicking the grid runs the link button's own command with a null parameter,
            // so both gestures do the same work.
            LinkDepositItemButton.Command.Execute(null);
        }
    }
}
