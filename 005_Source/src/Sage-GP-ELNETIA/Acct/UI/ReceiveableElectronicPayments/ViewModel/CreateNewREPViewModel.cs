/*
 * Backs a form for entering a new unlinked payment: the user picks a merchant bank account, may
 * name a customer, and enters an amount, and the create command hands these to
 * ISPSAndREPHelper.CreatePayment. Bank accounts are loaded from the payment settings service the
 * first time they are read. The customer list and the refresh of the unlinked-payment data come
 * from delegates that the owner assigns. After a create, the helper's result decides whether the
 * form clears and the unlinked data refreshes, and any message goes to the attached View.
 */
using Sage.CRE300.Accounting.Domain;
using Sage.CRE300.AccountingCore;
using Sage.CRE300.AccountingCore.Entities;
using Sage.CRE300.AccountingCore.Interfaces;
using Sage.CRE300.AccountingUI.MvvmInfrastructure;
using Sage.CRE300.AccountingUI.ReceiveableElectronicPayments.ViewModel.Helpers;
using Sage.CRE300.AcctgInfrastructure.Interfaces;
using Sage.CRE300.AcctgInfrastructure.Interfaces.Service_Interfaces;
using System;
using System.Collections.Generic;
using System.Windows.Input;

namespace Sage.CRE300.AccountingUI.ReceiveableElectronicPayments.ViewModel
{
    public class CreateNewREPViewModel : ViewModelBase
    {
        private ISagePaymentSettingsService _spsSettingsService;
        private IARCustomerService _arCustomerService;
        private ISPSService _spsService;
        private IREPService _repService;
        private ISPSAndREPHelper _spsAndREPHelper;
        private IMessagePresentation _messagePresentation = null;
        private IEnumerable<MerchantAccount> _bankAccounts;
        private MerchantAccount _selectedBankAccount;
        /// <summary>
        /// Supplied by the owner; ARCustomers calls it on every read instead of caching its result.
        /// </summary>
        private Func<object> _getARCustomerDataSource;
        /// <summary>
        /// Invoked by RefreshUnlinkedData after a create that clears the form; it may stay null.
        /// </summary>
        private Action _refreshUnlinkedData;
        private string _name = "New Unlinked Payments";
        private string _helpTopicName = "SPS/tab_new_payments.htm";
        /// <summary>
        /// Starts as an empty string rather than null, and Clear resets it to empty again.
        /// </summary>
        private string _selectedCustomer = "";
        private double _amount;
        private ICommand _createCommand;
        private ICommand _clearCommand;

        /// <summary>
        /// Only stores the services and loads nothing, so the first read of BankAccounts is what
        /// queries the settings service.
        /// </summary>
        public CreateNewREPViewModel(
            ISagePaymentSettingsService spsSettingsService,
            IARCustomerService arCustomerService,
            ISPSService spsService,
            IREPService repService,
            ISPSAndREPHelper spsAndREPHelper,
            IMessagePresentation messagePresentation
            )
        {
            _spsSettingsService = spsSettingsService;
            _arCustomerService = arCustomerService;
            _spsService = spsService;
            _repService = repService;
            _spsAndREPHelper = spsAndREPHelper;
            _messagePresentation = messagePresentation;
        }

        #region Properties

        public string HelpTopic
        {
            get
            {
                return _helpTopicName;
            }
        }
        /// <summary>
        /// Assigned from outside; while it is null, ShowMessage drops every message without showing
        /// it.
        /// </summary>
        public ICreateNewREPViewModelView View { get; set; }

        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                if (_name != value)
                {
                    _name = value;
                    RaisePropertyChanged("Name");
                }
            }
        }

        /// <summary>
        /// Loads the merchant list on first read and caches it, so later reads return the same
        /// sequence until the setter or RefreshBankAccountList replaces it.
        /// </summary>
        public IEnumerable<MerchantAccount> BankAccounts
        {
            get
            {
                if (_bankAccounts == null)
                {
                    _bankAccounts = _spsSettingsService.GetAllMerchantsInBankAccountOrder();
                }
                return _bankAccounts;
            }
            set
            {
                if (_bankAccounts != value)
                {
                    _bankAccounts = value;
                    RaisePropertyChanged("BankAccounts");
                }
            }
        }

        public void RefreshBankAccountList()
        {
           // Goes through the setter so bindings are notified, and the notice fires only when the
           // new sequence is a different object from the cached one. SelectedBankAccount is left
           // as it was.
           this.BankAccounts =  _spsSettingsService.GetAllMerchantsInBankAccountOrder();
        }

        public MerchantAccount SelectedBankAccount
        {
            get
            {
                return _selectedBankAccount;
            }
            set
            {
                if (_selectedBankAccount != value)
                {
                    _selectedBankAccount = value;
                    RaisePropertyChanged("SelectedBankAccount");
                }
            }
        }
        /// <summary>
        /// Gives the selected account's BankAccount text, or an empty string when nothing is
        /// selected; Create passes this text to CreatePayment.
        /// </summary>
        public string SelectedBankAccountText
        {
            get
            {
                if (SelectedBankAccount != null)
                {
                    return _selectedBankAccount.BankAccount;
                }
                else
                {
                    return "";
                }
            }
        }
      
        public string SelectedCustomer
        {
            get
            {
                return _selectedCustomer;
            }
            set
            {
                if (_selectedCustomer != value)
                {
                    _selectedCustomer = value;
                    RaisePropertyChanged("SelectedCustomer");
                }
            }
        }
        public Func<object> GetARCustomerDataSource
        {
            get
            {
                return _getARCustomerDataSource;
            }
            set
            {
                _getARCustomerDataSource = value;
            }
        }
        /// <summary>
        /// Builds the list on every read by calling the delegate. With no delegate the result is a
        /// new empty list; if the delegate returns anything other than a List&lt;ARCustomer&gt;,
        /// the as cast yields null.
        /// </summary>
        public List<ARCustomer> ARCustomers
        {
            get
            {
                List<ARCustomer> customerList = new List<ARCustomer>();
                if (_getARCustomerDataSource != null)
                {
                    customerList = _getARCustomerDataSource() as List<ARCustomer>;
                }
                return customerList;
            }
        }

        public Action RefreshUnlinkedDataAction
        {
            get
            {
                return _refreshUnlinkedData;
            }
            set
            {
                _refreshUnlinkedData = value;
            }
        }
        /// <summary>
        /// Does nothing when no action has been assigned.
        /// </summary>
        public void RefreshUnlinkedData()
        {
            if (_refreshUnlinkedData != null)
            {
                _refreshUnlinkedData();
            }
        }
      

        public double Amount
        {
            get
            {
                return _amount;
            }
            set
            {
                // Compared through AcctgMath rather than with !=, so whether a change notice fires
                // depends on that helper's test of two doubles.
                if (AcctgMath.IsNotEqual(_amount, value))
                {
                    _amount = value;
                    RaisePropertyChanged("Amount");
                }
            }
        }

        #endregion
        #region Commands
        public ICommand CreateCommand
        {
            get
            {
                // Created on first read and cached, pairing Create with CanCreate as its enable
                // check.
                return _createCommand ?? (_createCommand = new RelayCommand(param => Create(), param => CanCreate()));
            }
        }
        /// <summary>
        /// Requires a positive amount and a selected account; the customer may be blank. For
        /// example, Amount 0 or -5 with an account gives false, 12.5 with no account gives false,
        /// and 12.5 with an account gives true.
        /// </summary>
        private bool CanCreate()
        {
            if (AcctgMath.IsLessThanOrEqual(Amount, 0) || SelectedBankAccount == null)
            {
                return false;
            }
            return true;
        }
        private void Create()
        {
            // The customer key goes to GetCustomerForSPSByKey by reference. When it returns true,
            // whatever it wrote back replaces SelectedCustomer before the payment is created; when
            // it returns false, the typed text is used as is.
            string customer = this.SelectedCustomer;
            if (_arCustomerService.GetCustomerForSPSByKey(ref customer, null))
            {
                this.SelectedCustomer = customer;
            }
            var result = _spsAndREPHelper.CreatePayment(this.SelectedBankAccountText, this.SelectedCustomer, this.Amount, false);
            // Clearing runs before the refresh and resets only Amount and SelectedCustomer, so the
            // bank account stays selected for the next payment.
            if (result.DoClearAndUpdate)
            {
                Clear();
                RefreshUnlinkedData();
            }
            // The message is shown whether or not the form was cleared: as an error when the
            // result failed, and as a plain message when it succeeded.
            if (!string.IsNullOrEmpty(result.Message))
            {
                ShowMessage(result.Message, !result.Success);
            }
        }

        /// <summary>
        /// Callers that omit isError get the error display.
        /// </summary>
        private void ShowMessage(string message, bool isError = true)
        {
            if (View != null)
            {
                if (isError)
                {
                    View.ShowErrorMessage(message);
                }
                else
                {
                    View.ShowMessage(message);
                }
            }
        }

        public ICommand ClearCommand
        {
            get
            {
                return _clearCommand ?? (_clearCommand = new RelayCommand(param => Clear(), param => CanClear()));
            }
        }
        private bool CanClear()
        {
            return true;
        }

        /// <summary>
        /// Public so the owner can reset the form; it leaves SelectedBankAccount alone, and setting
        /// Amount to 0 also makes CanCreate return false.
        /// </summary>
        public void Clear()
        {
            Amount = 0;
            this.SelectedCustomer = "";
        }

        #endregion
    }

    
}
