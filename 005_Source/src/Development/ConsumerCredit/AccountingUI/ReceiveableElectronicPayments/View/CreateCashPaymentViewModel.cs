/*
 * Wraps a required CustomerPaymentsViewModel for the create-cash-receipt dialog and holds an
 * optional view reference. It raises a change notification only when a different view object is
 * assigned.
 */
using System;
using Sage.CRE300.AccountingUI.MvvmInfrastructure;
using Sage.CRE300.AccountingCore.Entities;

namespace Sage.CRE300.AccountingUI.ReceiveableElectronicPayments.ViewModel
{
    public class CreateCashPaymentViewModel : ViewModelBase
    {
        private ICreateCashPaymentViewModelView view;

        private CustomerPaymentsViewModel customerPaymentsViewModel;

        public CreateCashPaymentViewModel(CustomerPaymentsViewModel customerPaymentsViewModel)
        {
            // A null argument fails here, so CustomerPaymentsViewModel is never null afterwards.
            if (customerPaymentsViewModel == null)
                throw new ArgumentNullException("customerPaymentsViewModel");

            this.customerPaymentsViewModel = customerPaymentsViewModel;
        }

        public ICreateCashPaymentViewModelView View
        {
            get
            {
                return this.view;
            }

            set
            {
                if (value != this.view)
                {
                    this.view = value;
                    RaisePropertyChanged("View");
                }
            }
        }

        /// <summary>
        /// Read-only; the wrapped model stays fixed for this instance's lifetime.
        /// </summary>
        public CustomerPaymentsViewModel CustomerPaymentsViewModel
        {
            get
            {
                return this.customerPaymentsViewModel;
            }
        }
    }
}
