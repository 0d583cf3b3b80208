/*
 * Holds the cash-payment dialog around an embedded CustomerPaymentsView control. On load it
 * registers itself as the View of its CreateCashPaymentViewModel and gives the embedded control
 * that view model's CustomerPaymentsViewModel. When the control raises its close event, the window
 * keeps the carried key in ArDepositItemKey and closes. User settings are saved on every close.
 */
using System.ComponentModel;
using System.Windows;
using Sage.CRE300.AccountingCore.Entities;
using Sage.CRE300.AccountingUI.ReceiveableElectronicPayments.ViewModel;

namespace Sage.CRE300.AccountingUI.ReceiveableElectronicPayments
{
    public partial class CreateCashPaymentWindow : Window, ICreateCashPaymentViewModelView
    {
        #region Ctors
        public CreateCashPaymentWindow()
        {
            this.InitializeComponent();
        }
        #endregion Ctors

        #region Properties
        public ARDepositItemKey ArDepositItemKey { get; set; }


        #endregion Properties

        #region Internal Methods

        void OnWindowLoaded(object sender, RoutedEventArgs e)
        {
            CreateCashPaymentViewModel viewModel = this.DataContext as CreateCashPaymentViewModel;
            if (viewModel == null)
            {
                return;
            }
            viewModel.View = this;
            this.CustomerPaymentsView.DataContext = viewModel.CustomerPaymentsViewModel;
        }

        void OnWindowClosing(object sender, CancelEventArgs e)
        {
            Properties.Settings.Default.Save();
        }

        void CustomerPaymentsView_OnCloseDialog(object sender, MvvmInfrastructure.GenericEventArgs<ARDepositItemKey> e)
        {
            // The key is stored first, then tested. A non-null key gives DialogResult true, and a
            // null key gives false.
            DialogResult = (null != (this.ArDepositItemKey = e.Value));
            Close();
        }
        #endregion Internal Methods
    }
}
