/*
 * Lets the user pick one unlinked electronic payment to link to a given deposit item. The
 * constructor captures the deposit item key, customer and amount, then loads every unlinked
 * payment from the service. It keeps only payments whose bank account, customer and amount match
 * and that are not voided, and preselects the first match. The link command sends the selected
 * payment's ID and the deposit key to the service, runs the owner's refresh callback and raises
 * CloseDialog; the cancel command only raises CloseDialog. The owner must assign View,
 * RefreshUnlinkedDataAction and a CloseDialog handler for messages, refresh and closing to reach
 * it.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Sage.CRE300.AccountingCore.Entities;
using Sage.CRE300.AccountingUI.MvvmInfrastructure;
using Sage.CRE300.AccountingUI.ReceiveableElectronicPayments.ViewModel;
using Sage.CRE300.AcctgInfrastructure.Interfaces.Service_Interfaces;
using Sage.Data.CRE;
using ICommand = System.Windows.Input.ICommand;

namespace Sage.CRE300.AccountingUI.ReceiveableElectronicPayments
{
    public class ARDepositItemLinkViewModel:ViewModelBase
    {
        /// <summary>
        /// Taken from the deposit item key and used as the bank-account filter in FilterData.
        /// </summary>
        private readonly string _bankAccount;
        private readonly string _customer;
        private readonly double _amount;
        private readonly IREPService _repService;
        private readonly ARDepositItemKey _depositItemKey;

        public ARDepositItemLinkViewModel(IREPService repService,
            ARDepositItemKey depositItemKey, string customer, double amount)
        {
            _repService = repService;
            _bankAccount = depositItemKey.BankAccount;

            _depositItemKey = depositItemKey;
            _customer = customer;
            _amount = amount;
            // GetData runs before any caller can set View, so a failure here is not reported and
            // REPList stays empty.
            GetData();
        }

        private ObservableCollection<REPViewModel> _repList;

        public ObservableCollection<REPViewModel> REPList
        {
            get { return _repList; }
            set
            {
                if (_repList != value)
                {
                    _repList = value;
                    RaisePropertyChanged("REPList");
                }
            }
        }

        private REPViewModel _currentREP;

        public REPViewModel CurrentREP
        {
            get { return _currentREP; }
            set
            {
                if (_currentREP != value)
                {
                    _currentREP = value;
                    RaisePropertyChanged("CurrentREP");
                }
            }
        }

        private ICommand _linkPaymentCommand;

        public ICommand LinkPaymentCommand
        {
            get
            {
                if (_linkPaymentCommand == null)
                {
                    _linkPaymentCommand = new RelayCommand((param) => LinkPayment());
                }

                return _linkPaymentCommand;
            }
        }

        private ICommand _cancelCommand;

        public ICommand CancelCommand
        {
            get
            {

                if (_cancelCommand == null)
                {
                    _cancelCommand = new RelayCommand((param) => Cancel());
                }
                return _cancelCommand;
            }
        }


        private void LinkPayment()
        {  
            // With nothing selected the service is not called and the dialog just closes.
            if (CurrentREP != null)
            {

                // A data conflict is shown as an error message and any other exception goes to the
                // view's handler; in both cases the refresh below still runs and the dialog still
                // closes.
                try
                {
                    this._repService.LinkDepositItemAndPayment(CurrentREP.ElectronicPaymentID, this._depositItemKey);
                }
                catch (DataConflictWithObjectException dc)
                {
                    ShowMessage(dc.Message);
                }
                catch (Exception ex)
                {
                    if (this.View != null)
                        this.View.HandleException(ex);
                }

                // Runs even after a caught failure, so the owner's list is reloaded whatever the
                // link outcome.
                RefreshUnlinkedData();
            }

            this.OnCloseDialog();
        }



        private void Cancel()
        {
            this.OnCloseDialog();
        }

        /// <summary>
        /// Assigned by the owner after construction; while it is null, errors and messages are
        /// dropped.
        /// </summary>
        public IManageARDepositItemViewModelView View { get; set; }

        private void ShowMessage(string message)
        {
            if (View != null)
                View.ShowErrorMessage(message);
        }

        private void GetData()
        {
            try
            {

                // Fields are assigned directly rather than through the properties, so no
                // PropertyChanged is raised. The list starts empty, so REPList is not null even
                // when the service returns null or throws.
                this._repList = new ObservableCollection<REPViewModel>();
               
                // Fetches all unlinked payments and narrows them locally in FilterData rather than
                // in the service call.
                var unlinkedepList = this._repService.GetAllUnlinkedGTKey(String.Empty, int.MaxValue);
                if (unlinkedepList != null)
                {
                    var repList = unlinkedepList.ToList();
                    if (repList.Count > 0)
                    {
                        _repList = this.FilterData(new List<REPViewModel>(repList.Select(r => new REPViewModel(r))));
                        // REPList now returns the filtered list; with no match CurrentREP stays
                        // null, and linking will only close the dialog.
                        if (REPList.Count > 0)
                            _currentREP = REPList[0];
                    }
                }
            }
            catch (Exception ex)
            {
                if (this.View != null)
                    this.View.HandleException(ex);
            }
        }

        /// <summary>
        /// Keeps a payment only when it meets four conditions. Bank account and customer must match
        /// ignoring case under the current culture, so "acct1" matches "ACCT1". The amount must
        /// equal the captured amount exactly as a double, so 100.10 matches 100.1 but 100.1000001
        /// does not. The payment must not be voided.
        /// </summary>
        private ObservableCollection<REPViewModel> FilterData(IEnumerable<REPViewModel> rawRepList)
        {

            return new ObservableCollection<REPViewModel>(rawRepList.Where(r => r.BankAccount.Equals(_bankAccount, StringComparison.CurrentCultureIgnoreCase) && r.Customer.Equals(_customer, StringComparison.CurrentCultureIgnoreCase) && r.Amount.Equals(_amount) && r.Voided.Equals(false)));
        }

        private Action _refreshUnlinkedData;

        /// <summary>
        /// Callback supplied by the owner to reload its unlinked list; when it is left null,
        /// RefreshUnlinkedData does nothing.
        /// </summary>
        public Action RefreshUnlinkedDataAction
        {
            get { return this._refreshUnlinkedData; }
            set { this._refreshUnlinkedData = value; }
        }

        public void RefreshUnlinkedData()
        {
            if (this._refreshUnlinkedData != null)
                this._refreshUnlinkedData();
        }

        /// <summary>
        /// A public delegate field rather than an event, so outside code can also replace or invoke
        /// it. OnCloseDialog copies it to a local before the null check so that it invokes the same
        /// value it tested.
        /// </summary>
        public EventHandler CloseDialog;
        /// <summary>
        /// Raises the CloseDialog event.
        /// </summary>
        private void OnCloseDialog()
        {
            // Raise the CloseDialog event.
            var handler = CloseDialog;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }
    }
}
