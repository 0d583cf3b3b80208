/*
 * Wraps one ReceivableElectronicPayment record for a data-bound form and exposes its fields as
 * properties that write straight into the model and raise change notifications. Setting
 * PresentationMode recomputes a group of read-only and enabled flags that decide which fields the
 * form lets the user change. Customer choices come from a delegate the caller supplies. Bank
 * accounts are loaded once from the bank account service and matched against the model's bank
 * account code. On close, OnClose asks the attached view whether to save, and SaveOnClose
 * validates the payment and customer before updating or creating it through the payment service,
 * reporting any failure to the view and returning false.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;
using Sage.CRE300.Accounting;
using Sage.CRE300.Accounting.Domain;
using Sage.CRE300.AccountingCore;
using Sage.CRE300.AcctgInfrastructure;
using Sage.CRE300.AccountingCore.Entities;
using Sage.CRE300.AccountingCore.Interfaces;
using Sage.CRE300.AcctgInfrastructure.Interfaces;
using Sage.CRE300.AcctgInfrastructure.Interfaces.Service_Interfaces;
using Sage.CRE300.AccountingUI.MvvmInfrastructure;
using Sage.CRE300.AccountingUI.ReceiveableElectronicPayments.ViewModel;
using Telerik.Windows.Data;


namespace Sage.CRE300.AccountingUI.ReceiveableElectronicPayments
{
    /// <summary>
    /// ViewModel for editing Electronic Payments.
    /// </summary>
    public class PaymentViewModel : ViewModelBase
    {
        #region Constructor

        /// <summary>
        /// Default Constructor
        /// </summary>
        /// <param name="repService"></param>
        /// <param name="repModel"></param>
        /// <param name="arCustomerService"></param>
        public PaymentViewModel(ReceivableElectronicPayment repModel, IREPService repService, IARCustomerService arCustomerService, ICMBankAccountService cmBankAccountService)
        {
            // A null model leaves every field unset, including the services, so callers must pass
            // a model before any model-backed property is read.
            if (repModel != null)
            {
                // The model must be stored before BankAccount is set a few lines below, because
                // that setter writes into _repModel.
                _repModel = repModel;
                _repService = repService;
                _arCustomerService = arCustomerService;
                // SelectedCustomer only holds the code for the customer picker; it is separate
                // from the model's Customer, which IsCustomerEntryValid may rewrite.
                SelectedCustomer = repModel.Customer;
                // Goes through the BankAccount setter, which writes the same value back to the
                // model and raises a BankAccount change notification.
                BankAccount = repModel.BankAccount;
                // Must be assigned before BankAccounts is first read, since that getter loads its
                // list through this service.
                _cmBankAccountService = cmBankAccountService;
            }
        }

        /// <summary>
        /// Prepares the model for a new payment, and only in Insert mode: it wraps the model in a
        /// REPViewModel, then blanks each text field, zeroes the amounts, empties the links and
        /// stamps the dates with the current local time.
        /// </summary>
        private void InitializeRepView()
        {
            if (this.PresentationMode == Mode.Insert)
            {
                this.CurrentREP = new REPViewModel(_repModel);
                _repModel.BankAccount = String.Empty;
                _repModel.FirstName = String.Empty;
                _repModel.LastName = String.Empty;
                _repModel.MiddleInitial = String.Empty;
                // DateTime.Now is local time; PaymentDate and DateTimeStamp each take their own
                // reading, so the two can differ slightly.
                _repModel.PaymentDate = DateTime.Now;
                _repModel.PaymentType = String.Empty;
                _repModel.PaymentTypeID = String.Empty;
                _repModel.Reference1 = String.Empty;
                _repModel.ShippingAmount = 0;
                _repModel.TaxAmount = 0;

                _repModel.AccountLastFour = String.Empty;
                _repModel.Address1 = String.Empty;
                _repModel.Address2 = String.Empty;
                _repModel.Amount = 0;
                _repModel.AuthCode = String.Empty;
                _repModel.AVSResult = String.Empty;
                _repModel.City = String.Empty;
                _repModel.Country = String.Empty;
                _repModel.Customer = String.Empty;
                _repModel.CVVResult = String.Empty;
                _repModel.ElectronicPaymentID = String.Empty;
                _repModel.EmailAddress = String.Empty;
                _repModel.PaymentDescription = String.Empty;
                _repModel.State = String.Empty;
                _repModel.Telephone = String.Empty;
                _repModel.TransactionID = String.Empty;
                _repModel.VANReference = String.Empty;
                _repModel.Zip = String.Empty;

                _repModel.Fax = String.Empty;
                _repModel.Linked = false;
                // Gives a new payment an empty, non-null Links list.
                _repModel.Links = new System.Collections.ArrayList();
                _repModel.Notes = String.Empty;

                _repModel.Customer = string.Empty;
                _repModel.CVVResult = String.Empty;
                _repModel.MerchantID = String.Empty;
                _repModel.MerchantKey = String.Empty;
                _repModel.DateTimeStamp = DateTime.Now;
                _repModel.OperatorStamp = String.Empty;
            }
        }
        #endregion
       
        #region Private Fields

        /// <summary>
        /// The payment record that every pass-through property reads and writes, and the object
        /// handed to the payment service when saving.
        /// </summary>
        private ReceivableElectronicPayment _repModel;
        private IREPService _repService;
        private IARCustomerService _arCustomerService;
        /// <summary>
        /// Used only by the BankAccounts getter to load the AR bank account list.
        /// </summary>
        private readonly ICMBankAccountService _cmBankAccountService;
        /// <summary>
        /// Backing field for PresentationMode; until the setter runs it holds Edit, the first enum
        /// member, and all the flags below stay false because SetReadOnlyProperties has not run.
        /// </summary>
        private Mode _presentationMode;

        /// <summary>
        /// Backing store for CustomerFilter; this class only stores it and raises a change
        /// notification.
        /// </summary>
        private string _customerFilter;
        /// <summary>
        /// Cached text for CustomerCustomDesc, filled on first read.
        /// </summary>
        private string _customerDesc;
        /// <summary>
        /// Customer code shown by the picker, seeded from the model in the constructor.
        /// </summary>
        private string _selectedCustomer;
        /// <summary>
        /// Caller-supplied delegate that ARCustomers invokes on each read.
        /// </summary>
        private Func<object> _getARCustomerDataSource;
        /// <summary>
        /// Cache filled by GetARCustomerList on its first call.
        /// </summary>
        private List<ARCustomer> _customers;
        /// <summary>
        /// Cache for the BankAccounts getter; null means the list has not been loaded yet.
        /// </summary>
        private List<IBankAccountListItem> _bankAccounts;
        /// <summary>
        /// Current bank account choice, set either by the BankAccounts getter when it loads or by
        /// the SelectedBankAccount setter.
        /// </summary>
        private IBankAccountListItem _selectedBankAccount;

        private REPViewModel _currentREP;
        /// <summary>
        /// Plain flags with no change notification; IsSaveChosen is reset to false by both
        /// SaveOnClose and OnClose.
        /// </summary>
        private bool _isSaveSuccess;
        private bool _isSaveChosen;
        /// <summary>
        /// Editability flags, one per form field, assigned as a group by SetReadOnlyProperties each
        /// time PresentationMode is set.
        /// </summary>
        private bool _isCustomerSelectEnabled;
        private bool _isCustomerReadOnly;
        private bool _isPayerNameReadOnly;  
        private bool _isAccountLastFourReadOnly; 
        private bool _isPaymentTypeReadOnly; 
        private bool _isBankAccountReadOnly; 
        private bool _isEmailReadOnly; 
        /// <summary>
        /// Backing field for IsPhoneReadOnly.
        /// </summary>
        private bool _1sPhoneReadOnly; 
        private bool _isAddress1ReadOnly; 
        private bool _isAddress2ReadOnly; 
        private bool _isCityReadOnly; 
        private bool _isStateReadOnly; 
        private bool _isZipReadOnly; 
        private bool _isCountryReadOnly; 
        private bool _isDescriptionReadOnly; 
        private bool _isPaymentDateEnabled; 
        private bool _isAmountReadOnly; 
        private bool _isTaxAmountReadOnly; 
        private bool _isShipAmountReadOnly; 
        private bool _isAuthCodeReadOnly; 
        private bool _isAVSResultReadOnly; 
        
        private bool _isCVVResultReadOnly; 
        private bool _isVANReferenceReadOnly; 
        private bool _isReference1ReadOnly;
        /// <summary>
        /// Created on the first read of CancelCommand and reused afterwards.
        /// </summary>
        private RelayCommand _cancelCommand;
        /// <summary>
        /// Topic passed along with the AR help file name when ShowHelp opens help.
        /// </summary>
        private string _helpTopic = "SPS/win_payment.htm";
        private ICommand _helpCommand;
        /// <summary>
        /// Window title text, readable and changeable through Name.
        /// </summary>
        private string _name = "Edit Payments";
        #endregion Private Fields

        #region Public Properites
        
        /// <summary>
        /// Represents Recievable electronic payment model object
        /// </summary>
        public ReceivableElectronicPayment Model
        {
            get { return _repModel; }
        }

        /// <summary>
        /// Represents Recievable Accounts Customer Service 
        /// </summary>
        public IARCustomerService ARCustomerService
        {
            get { return _arCustomerService; }
        }

        /// <summary>
        /// Represents R.E.P. Service
        /// </summary>
        public IREPService REPService
        {
            get { return _repService; }
        }

        /// <summary>
        /// Represents PaymentViewModelView
        /// </summary>
        public IPaymentViewModelView View { get; set; }

        /// <summary>
        /// Represents Presentation Mode
        /// </summary>
        public Mode PresentationMode 
        {
            get { return _presentationMode; }
            set
            {
                // The value is stored first because SetReadOnlyProperties reads PresentationMode
                // to choose its branch; the flags are reassigned on every set, even when the mode
                // does not change.
                _presentationMode = value;
                //If PresentationMode is set, we need to determine which controls can be edited in the UI.
                SetReadOnlyProperties();
            }
        }

        /// <summary>
        /// Help topic for when accessing the Help feature.
        /// </summary>
        public string HelpTopic
        {
            get { return _helpTopic; }
        }

        /// <summary>
        /// Determines which controls in the UI are Read-Only based on the PresentationMode.
        /// </summary>
        private void SetReadOnlyProperties()
        {            //This PresentationMode represents editing an Elec Payments already created (electronic).
            // Edit leaves the customer editable and selectable and locks every other field, so on
            // an existing electronic payment only the customer can be changed.
            if (this.PresentationMode == Mode.Edit)
            {
                this.IsCustomerReadOnly = false;
                this.IsCustomerSelectEnabled = true;
                this.IsPayerNameReadOnly = true;
                this.IsAddress1ReadOnly = true;
                this.IsAddress2ReadOnly = true;
                this.IsCityReadOnly = true;
                this.IsStateReadOnly = true;
                this.IsZipReadOnly = true;
                this.IsCountryReadOnly = true;
                this.IsEmailReadOnly = true;
                this.IsPhoneReadOnly = true;
                this.IsAmountReadOnly = true;
                this.IsPaymentTypeReadOnly = true;
                this.IsDescriptionReadOnly = true;
                this.IsPaymentDateEnabled = false;
                this.IsTaxAmountReadOnly = true;
                this.IsShipAmountReadOnly = true;
                this.IsAccountLastFourReadOnly = true;
                this.IsAuthCodeReadOnly = true;
                this.IsAVSResultReadOnly = true;
                this.IsCVVResultReadOnly = true;
                this.IsVANReferenceReadOnly = true;
                this.IsReference1ReadOnly = true;
                this.IsBankAccountReadOnly = true;
            }
                //This PresentationMode represents viewing an Elec Payments already created (electronic).
                //We want everything view only.
            else if (this.PresentationMode == Mode.View)
            {
                // Same as Edit, except that the customer is locked and its picker is disabled.
                this.IsCustomerReadOnly = true;
                this.IsCustomerSelectEnabled = false;
                this.IsPayerNameReadOnly = true;
                this.IsAddress1ReadOnly = true;
                this.IsAddress2ReadOnly = true;
                this.IsCityReadOnly = true;
                this.IsStateReadOnly = true;
                this.IsZipReadOnly = true;
                this.IsCountryReadOnly = true;
                this.IsEmailReadOnly = true;
                this.IsPhoneReadOnly = true;
                this.IsAmountReadOnly = true;
                this.IsPaymentTypeReadOnly = true;
                this.IsDescriptionReadOnly = true;
                this.IsPaymentDateEnabled = false;
                this.IsTaxAmountReadOnly = true;
                this.IsShipAmountReadOnly = true;
                this.IsAccountLastFourReadOnly = true;
                this.IsAuthCodeReadOnly = true;
                this.IsAVSResultReadOnly = true;
                this.IsCVVResultReadOnly = true;
                this.IsVANReferenceReadOnly = true;
                this.IsReference1ReadOnly = true;
                this.IsBankAccountReadOnly = true;
            }

                //This PresentationMode represents creating a manual payment. So most
                //controls need to be input-able.
            else if (this.PresentationMode == Mode.Insert)
            {
                // Insert and EditManual set identical values: every field is editable and the
                // payment date is enabled.
                this.IsCustomerReadOnly = false;
                this.IsCustomerSelectEnabled = true;
                this.IsPayerNameReadOnly = false;
                this.IsAddress1ReadOnly = false;
                this.IsAddress2ReadOnly = false;
                this.IsCityReadOnly = false;
                this.IsStateReadOnly = false;
                this.IsZipReadOnly = false;
                this.IsCountryReadOnly = false;
                this.IsEmailReadOnly = false;
                this.IsPhoneReadOnly = false;
                this.IsAmountReadOnly = false;
                this.IsPaymentTypeReadOnly = false;
                this.IsDescriptionReadOnly = false;
                this.IsPaymentDateEnabled = true;
                this.IsTaxAmountReadOnly = false;
                this.IsShipAmountReadOnly = false;
                this.IsAccountLastFourReadOnly = false;
                this.IsAuthCodeReadOnly = false;
                this.IsAVSResultReadOnly = false;
                this.IsCVVResultReadOnly = false;
                this.IsVANReferenceReadOnly = false;
                this.IsReference1ReadOnly = false;
                this.IsBankAccountReadOnly = false;
            }
            else if (this.PresentationMode == Mode.EditManual)
            {
                // Same flags as Insert, applied when changing a payment that was entered by hand.
                this.IsCustomerReadOnly = false;
                this.IsCustomerSelectEnabled = true;
                this.IsPayerNameReadOnly = false;
                this.IsAddress1ReadOnly = false;
                this.IsAddress2ReadOnly = false;
                this.IsCityReadOnly = false;
                this.IsStateReadOnly = false;
                this.IsZipReadOnly = false;
                this.IsCountryReadOnly = false;
                this.IsEmailReadOnly = false;
                this.IsPhoneReadOnly = false;
                this.IsAmountReadOnly = false;
                this.IsPaymentTypeReadOnly = false;
                this.IsDescriptionReadOnly = false;
                this.IsPaymentDateEnabled = true;
                this.IsTaxAmountReadOnly = false;
                this.IsShipAmountReadOnly = false;
                this.IsAccountLastFourReadOnly = false;
                this.IsAuthCodeReadOnly = false;
                this.IsAVSResultReadOnly = false;
                this.IsCVVResultReadOnly = false;
                this.IsVANReferenceReadOnly = false;
                this.IsReference1ReadOnly = false;
                this.IsBankAccountReadOnly = false;
            }
        }
        
        /// <summary>
        /// Raises a notification only when the text actually changes, so repeated identical
        /// assignments from the view cause no extra events.
        /// </summary>
        public string CustomerFilter
        {
            get { return _customerFilter; }
            set
            {
                if (_customerFilter != value)
                {
                    _customerFilter = value;
                    RaisePropertyChanged("CustomerFilter");
                }
            }
        }

        public string CustomerCustomDesc
        {
            get
            {
                // An empty result is not kept as final: if the lookup returns null or empty, the
                // next read calls it again.
                if (string.IsNullOrEmpty(_customerDesc))
                {
                    // Static lookup on ManageREPViewModel; only the first non-empty result is
                    // kept.
                    _customerDesc = ManageREPViewModel.CustomerCustomDesc();
                }

                return _customerDesc;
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
                // Same changed-value guard as CustomerFilter; this does not touch the model's
                // Customer.
                if (_selectedCustomer != value)
                {
                    _selectedCustomer = value;
                    RaisePropertyChanged("SelectedCustomer");                    
                }
            }
        }

        /// <summary>
        /// Set by the owner of this view model; while it is null, ARCustomers returns an empty
        /// list.
        /// </summary>
        public Func<object> GetARCustomerDataSource
        {
            get { return _getARCustomerDataSource; }
            set { _getARCustomerDataSource = value; }
        }

        public List<ARCustomer> ARCustomers
        {
            get
            {
                // Starts as an empty list, so the property returns an empty, non-null list when no
                // delegate has been set.
                var newARcustomers = new List<ARCustomer>();

                if (_getARCustomerDataSource != null)
                {
                    // The delegate runs on every read with no caching; because of the as cast, a
                    // result that is not a List<ARCustomer> makes the property return null.
                    newARcustomers = _getARCustomerDataSource.Invoke() as List<ARCustomer>;
                }

                return newARcustomers;

            }
        }

        /// <summary>
        /// Loads all customers from the customer service once and keeps them in _customers; later
        /// calls return that same list.
        /// </summary>
        private List<ARCustomer> GetARCustomerList()
        {
            if (_customers == null)
            {
                // ToList materializes the service result, so the cache holds a fixed list.
                _customers = _arCustomerService.GetAllCustomers().ToList();
            }
            return _customers;
        }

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

        public List<IBankAccountListItem> BankAccounts
        {
            get
            {
                // Loads only once. After the first read the cached list is returned as it is, and
                // the selection logic below runs again only if the setter has assigned null.
                if (_bankAccounts == null)
                {
                    // The service is read here, so _cmBankAccountService must have been supplied
                    // through the constructor.
                    _bankAccounts = _cmBankAccountService.GetARBankAccountListItems().ToList();

                    // In Insert mode, or when the service returns no accounts, nothing is
                    // preselected and SelectedBankAccount keeps its current value.
                    if (_bankAccounts.Any() && this.PresentationMode != Mode.Insert)
                    {
                        //Initially the selected bank account becomes the first one in the list of bank accounts  
                        _selectedBankAccount = this.BankAccounts[0];

                        //but if the Bank Account has been set, then we need to select that one currently
                        if (string.IsNullOrEmpty(this.BankAccount))
                        {
                            // A model with no bank account takes the first account's code, so the
                            // loop below then matches that same first item. Example: with accounts
                            // A and B and an empty model value, BankAccount becomes A and A stays
                            // selected.
                            this.BankAccount = this._selectedBankAccount.BankAccount;
                        }
                        // return the Bank description for the current Bank account.
                        foreach (var bankAccount in BankAccounts)
                        {
                            // Exact string comparison of codes; if codes repeat, the last match
                            // wins. Example: with accounts A and B and a model value of B, the
                            // selection starts at A and ends at B. If nothing matches, the first
                            // account stays selected while the model keeps its own code.
                            if (bankAccount.BankAccount.Equals(this.BankAccount))
                            {
                                // Assigns the backing field rather than the property, so the
                                // getter raises no SelectedBankAccount notification.
                                _selectedBankAccount = bankAccount;
                            }
                        }
                    }
                }

                return _bankAccounts;

            }
            set
            {
                // Compares list references, so assigning the same list instance raises nothing.
                if (_bankAccounts != value)
                {
                    _bankAccounts = value;
                    RaisePropertyChanged("BankAccounts");
                }
            }
        }


        public IBankAccountListItem SelectedBankAccount
        {
            get { return _selectedBankAccount; }
            set
            {
                // The guard compares references, so picking the same item again does nothing.
                if (_selectedBankAccount != value)
                {
                    _selectedBankAccount = value;
                    RaisePropertyChanged("SelectedBankAccount");

                    // Copies the chosen account's code into the model through BankAccount, and
                    // that code is what gets saved; the new value must not be null, since its
                    // BankAccount is read here.
                    this.BankAccount = _selectedBankAccount.BankAccount;
                }
            }
        }

        public string PrimaryKey
        {
            // PrimaryKey and ElectronicPaymentID read and write the same model field, but each
            // raises only its own name, so a binding on one is not notified when the other is set.
            get { return _repModel.ElectronicPaymentID; }
            set { _repModel.ElectronicPaymentID = value; RaisePropertyChanged("PrimaryKey"); }
        }

        /// <summary>
        /// A view model that contains the sales receipt during creation
        /// </summary>
        public REPViewModel CurrentREP
        {
            get { return _currentREP ; }
            set
            {
                if (_currentREP != value)
                {
                    _currentREP = value;
                    RaisePropertyChanged("Current Payment");
                }
            } 
        }
	
        #region Receivable Payments Fields
        
        /// <summary>
        /// Represents Electronic Payment ID
        /// </summary>
        public string ElectronicPaymentID
        {
            // From here on, the pass-through properties write the value straight into _repModel
            // and raise PropertyChanged on every set, even when the value is unchanged.
            get { return _repModel.ElectronicPaymentID; }
            set
            {
                _repModel.ElectronicPaymentID = value;
                RaisePropertyChanged("ElectronicPaymentID");
            }
        }

        /// <summary>
        /// Represents linked or catched state
        /// </summary>
        public bool Linked
        {
            get { return _repModel.Linked; }
            set
            {
                _repModel.Linked = value;
                RaisePropertyChanged("Linked");
            }
        }

        /// <summary>
        /// Represents if payment has been voided
        /// </summary>
        public bool Voided
        {
            get { return _repModel.Voided; }
            set
            {
                _repModel.Voided = value;
                RaisePropertyChanged("Voided");
            }
        }

        /// <summary>
        /// Represents Bank account
        /// </summary>
        public string BankAccount
        {
            // Set by the constructor, by the BankAccounts getter and by SelectedBankAccount;
            // IsPaymentDataValid checks it before any save.
            get { return _repModel.BankAccount; }
            set
            {
                _repModel.BankAccount = value;
                RaisePropertyChanged("BankAccount");
            }
        }

        /// <summary>
        /// Represents Customer
        /// </summary>
        public string Customer
        {
            // This is the model field that IsCustomerEntryValid validates and may rewrite with the
            // name returned by the customer service.
            get { return _repModel.Customer; }
            set
            {
                _repModel.Customer = value;
                RaisePropertyChanged("Customer");
            }
        }

        /// <summary>
        /// Represents First Name
        /// </summary>
        public string FirstName
        {
            get { return _repModel.FirstName; }
            set
            {
                _repModel.FirstName = value;
                RaisePropertyChanged("FirstName");
            }
        }

        /// <summary>
        /// Represents Last Name
        /// </summary>
        public string LastName
        {
            get { return _repModel.LastName; }
            set
            {
                _repModel.LastName = value;
                RaisePropertyChanged("LastName");
            }
        }

        /// <summary>
        /// Represents Middle Name Initial
        /// </summary>
        public string MiddleInitial
        {
            get { return _repModel.MiddleInitial; }
            set
            {
                _repModel.MiddleInitial = value;
                RaisePropertyChanged("MiddleInitial");
            }
        }

        /// <summary>
        /// Represents Payer Name
        /// </summary>
        public string PayerName
        {
            get { return _repModel.PayerName; }
            set
            {
                _repModel.PayerName = value;
                RaisePropertyChanged("PayerName");
            }
        }

        /// <summary>
        /// Represents Payment Date
        /// </summary>
        public DateTime? PaymentDate
        {
            // Nullable here; in Insert mode InitializeRepView sets it to the current local time.
            get { return _repModel.PaymentDate; }
            set
            {
                _repModel.PaymentDate = value;
                RaisePropertyChanged("PaymentDate");
            }
        }

        /// <summary>
        /// Represents Payment Time
        /// </summary>
        public DateTime? PaymentTime
        {
            get { return _repModel.PaymentTime; }
            set
            {
                _repModel.PaymentTime = value;
                RaisePropertyChanged("PaymentTime");
            }
        }

        /// <summary>
        /// Represents Merchant ID
        /// </summary>
        public string MerchantID
        {
            get { return _repModel.MerchantID; }
            set
            {
                _repModel.MerchantID = value;
                RaisePropertyChanged("MerchantID");
            }
        }

        /// <summary>
        /// Represents Merchant Key
        /// </summary>
        public string MerchantKey
        {
            get { return _repModel.MerchantKey; }
            set
            {
                _repModel.MerchantKey = value;
                RaisePropertyChanged("MerchantKey");
            }
        }

        /// <summary>
        /// Represents Auth Code
        /// </summary>
        public string AuthCode
        {
            get { return _repModel.AuthCode; }
            set
            {
                _repModel.AuthCode = value;
                RaisePropertyChanged("AuthCode");
            }
        }

        /// <summary>
        /// Represents AVS Result
        /// </summary>
        public string AVSResult
        {
            get { return _repModel.AVSResult; }
            set
            {
                _repModel.AVSResult = value;
                RaisePropertyChanged("AVSResult");
            }
        }

        /// <summary>
        /// Represents CVV Result
        /// </summary>
        public string CVVResult
        {
            get { return _repModel.CVVResult; }
            set
            {
                _repModel.CVVResult = value;
                RaisePropertyChanged("CVVResult");
            }
        }

        /// <summary>
        /// Represents VAN Reference
        /// </summary>
        public string VANReference
        {
            get { return _repModel.VANReference; }
            set
            {
                _repModel.VANReference = value;
                RaisePropertyChanged("VANReference");
            }
        }

        /// <summary>
        /// Represents Transaction ID
        /// </summary>
        public string TransactionID
        {
            get { return _repModel.TransactionID; }

            set
            {
                RaisePropertyChanged("TransactionID");
            }
        }

        /// <summary>
        /// Represents Account Last Four
        /// </summary>
        public string AccountLastFour
        {
            get { return _repModel.AccountLastFour; }
            set
            {
                _repModel.AccountLastFour = value;
                RaisePropertyChanged("AccountLastFour");
            }
        }

        /// <summary>
        /// Represents Payment Description
        /// </summary>
        public string PaymentDescription
        {
            get { return _repModel.PaymentDescription; }
            set
            {
                _repModel.PaymentDescription = value;
                RaisePropertyChanged("PaymentDescription");
            }
        }

        /// <summary>
        /// Represents Payment Amount
        /// </summary>
        public double Amount
        {
            // Checked with AcctgMath.IsZero by IsPaymentDataValid, so a zero amount blocks saving.
            get { return _repModel.Amount; }
            set
            {
                _repModel.Amount = value;
                RaisePropertyChanged("Amount");
            }
        }

        /// <summary>
        /// Represents Payment Type ID
        /// </summary>
        public string PaymentTypeID
        {
            get { return _repModel.PaymentTypeID; }
            set
            {
                _repModel.PaymentTypeID = value;
                RaisePropertyChanged("PaymentTypeID");
            }
        }

        /// <summary>
        /// Represents Payment Type
        /// </summary>
        public string PaymentType
        {
            get { return _repModel.PaymentType; }
            set
            {
                _repModel.PaymentType = value;
                RaisePropertyChanged("PaymentType");
            }
        }

        /// <summary>
        /// Represents Tax Amount
        /// </summary>
        public double TaxAmount
        {
            get { return _repModel.TaxAmount; }
            set
            {
                _repModel.TaxAmount = value;
                RaisePropertyChanged("TaxAmount");
            }
        }

        /// <summary>
        /// Represents Shipping Amount
        /// </summary>
        public double ShippingAmount
        {
            get { return _repModel.ShippingAmount; }
            set
            {
                _repModel.ShippingAmount = value;
                RaisePropertyChanged("ShippingAmount");
            }
        }

        /// <summary>
        /// Represents Reference 1.
        /// </summary>
        public string Reference1
        {
            get { return _repModel.Reference1; }
            set
            {
                _repModel.Reference1 = value;
                RaisePropertyChanged("Reference1");
            }
        }

        /// <summary>
        /// Represents Address 1
        /// </summary>
        public string Address1
        {
            get { return _repModel.Address1; }
            set
            {
                _repModel.Address1 = value;
                RaisePropertyChanged("Address1");
            }
        }

        /// <summary>
        /// Represents Address
        /// </summary>
        public string Address2
        {
            get { return _repModel.Address2; }
            set
            {
                _repModel.Address2 = value;
                RaisePropertyChanged("Address2");
            }
        }

        /// <summary>
        /// Represents City
        /// </summary>
        public string City
        {
            get { return _repModel.City; }
            set
            {
                _repModel.City = value;
                RaisePropertyChanged("City");
            }
        }

        /// <summary>
        /// Represents State
        /// </summary>
        public string State
        {
            get { return _repModel.State; }
            set
            {
                _repModel.State = value;
                RaisePropertyChanged("State");
            }
        }

        /// <summary>
        /// Represents Zip
        /// </summary>
        public string Zip
        {
            get { return _repModel.Zip; }
            set
            {
                _repModel.Zip = value;
                RaisePropertyChanged("Zip");
            }
        }

        /// <summary>
        /// Represents Country
        /// </summary>
        public string Country
        {
            get { return _repModel.Country; }
            set
            {
                _repModel.Country = value;
                RaisePropertyChanged("Country");
            }
        }

        /// <summary>
        /// Represents Email Address
        /// </summary>
        public string EmailAddress
        {
            get { return _repModel.EmailAddress; }
            set
            {
                _repModel.EmailAddress = value;
                RaisePropertyChanged("EmailAddress");
            }
        }

        /// <summary>
        /// Represents Telephone
        /// </summary>
        public string Telephone
        {
            get { return _repModel.Telephone; }
            set
            {
                _repModel.Telephone = value;
                RaisePropertyChanged("Telephone");
            }
        }

        /// <summary>
        /// Represents Fax
        /// </summary>
        public string Fax
        {
            get { return _repModel.Fax; }
            set
            {
                _repModel.Fax = value;
                RaisePropertyChanged("Fax");
            }
        }
		
        /// <summary>
        /// ID of the operator who is currently working on the record.
        /// </summary>
        public string OperatorStamp
        {
            get { return _repModel.OperatorStamp; }
            set
            {
                _repModel.OperatorStamp = value;
                RaisePropertyChanged("OperatorStamp");
            }
        }

        /// <summary>
        /// Represents Date Time Stamp
        /// </summary>
        public DateTime DateTimeStamp
        {
            get { return _repModel.DateTimeStamp; }
            set
            {
                _repModel.DateTimeStamp = value;
                RaisePropertyChanged("DateTimeStamp");
            }
        }

        /// <summary>
        /// Represents Notes
        /// </summary>
        public string Notes
        {
            get { return _repModel.Notes; }
            set
            {
                _repModel.Notes = value;
                RaisePropertyChanged("Notes");
            }
        }

        /// <summary>
        /// Represents Links
        /// </summary>
        public System.Collections.ArrayList Links
        {
            get { return _repModel.Links; }
            set
            {
                _repModel.Links = value;
                RaisePropertyChanged("Links");
            }
        }        
	
	
        #endregion

        #endregion

        #region Binding Properites

        /// <summary>
        /// None of the flag setters in this region raise PropertyChanged, so a bound control picks
        /// up a new value only when it reads the property again; PresentationMode should therefore
        /// be set before the view binds.
        /// </summary>
        public bool IsSaveSuccess
        {
            get { return _isSaveSuccess; }
            set
            {
                _isSaveSuccess = value;
            }
        }

        public bool IsSaveChosen
        {
            get { return _isSaveChosen; }
            set
            {
                _isSaveChosen = value;
            }
        }

        public bool IsCustomerSelectEnabled
        {
            get { return _isCustomerSelectEnabled; }
            set
            {
                _isCustomerSelectEnabled = value;
            }
        }

        public bool IsCustomerReadOnly
        {
            get { return _isCustomerReadOnly; }
            set
            {
                _isCustomerReadOnly = value;
            }
        }

        public bool IsPayerNameReadOnly
        {
            get { return _isPayerNameReadOnly; }
            set
            {
                _isPayerNameReadOnly = value;
            }
        }

        public bool IsAccountLastFourReadOnly
        {
            get { return _isAccountLastFourReadOnly; }
            set
            {
                _isAccountLastFourReadOnly = value;
            }
        }

        public bool IsPaymentTypeReadOnly
        {
            get { return _isPaymentTypeReadOnly; }
            set
            {
                _isPaymentTypeReadOnly = value;
            }
        }

        public bool IsBankAccountReadOnly
        {
            get { return _isBankAccountReadOnly; }
            set
            {
                _isBankAccountReadOnly = value;
            }
        }

        public bool IsEmailReadOnly
        {
            get { return _isEmailReadOnly; }
            set
            {
                _isEmailReadOnly = value;
            }
        }

        public bool IsPhoneReadOnly
        {
            // Backed by _1sPhoneReadOnly.
            get { return _1sPhoneReadOnly; }
            set
            {
                _1sPhoneReadOnly = value;
            }
        }

        public bool IsAddress1ReadOnly
        {
            get { return _isAddress1ReadOnly; }
            set
            {
                _isAddress1ReadOnly = value;
            }
        }

        public bool IsAddress2ReadOnly
        {
            get { return _isAddress2ReadOnly; }
            set
            {
                _isAddress2ReadOnly = value;
            }
        }

        public bool IsCityReadOnly
        {
            get { return _isCityReadOnly; }
            set
            {
                _isCityReadOnly = value;
            }
        }

        public bool IsStateReadOnly
        {
            get { return _isStateReadOnly; }
            set
            {
                _isStateReadOnly = value;
            }
        }

        public bool IsZipReadOnly
        {
            get { return _isZipReadOnly; }
            set
            {
                _isZipReadOnly = value;
            }
        }

        public bool IsCountryReadOnly
        {
            get { return _isCountryReadOnly; }
            set
            {
                _isCountryReadOnly = value;
            }
        }

        public bool IsDescriptionReadOnly
        {
            get { return _isDescriptionReadOnly; }
            set
            {
                _isDescriptionReadOnly = value;
            }
        }

        public bool IsPaymentDateEnabled
        {
            get { return _isPaymentDateEnabled; }
            set
            {
                _isPaymentDateEnabled = value;
            }
        }

        public bool IsAmountReadOnly
        {
            get { return _isAmountReadOnly; }
            set
            {
                _isAmountReadOnly = value;
            }
        }

        public bool IsTaxAmountReadOnly
        {
            get { return _isTaxAmountReadOnly; }
            set
            {
                _isTaxAmountReadOnly = value;
            }
        }

        public bool IsShipAmountReadOnly
        {
            get { return _isShipAmountReadOnly; }
            set
            {
                _isShipAmountReadOnly = value;
            }
        }

        public bool IsAuthCodeReadOnly
        {
            get { return _isAuthCodeReadOnly; }
            set
            {
                _isAuthCodeReadOnly = value;
            }
        }

        public bool IsAVSResultReadOnly
        {
            get { return _isAVSResultReadOnly; }
            set
            {
                _isAVSResultReadOnly = value;
            }
        }

        public bool IsCVVResultReadOnly
        {
            get { return _isCVVResultReadOnly; }
            set
            {
                _isCVVResultReadOnly = value;
            }
        }

        public bool IsVANReferenceReadOnly
        {
            get { return _isVANReferenceReadOnly; }
            set
            {
                _isVANReferenceReadOnly = value;
            }
        }

        public bool IsReference1ReadOnly
        {
            get { return _isReference1ReadOnly; }
            set
            {
                _isReference1ReadOnly = value;
            }
        }

        #endregion Binding Properites

        private void LoadPaymentData()
        {
            
        }

        private void RefreshData()
        {
        }

        /// <summary>
        /// Runs both checks even when the first one fails, so the user can see two messages in a
        /// row; it returns true only when both pass.
        /// </summary>
        public bool IsPaymentDataValid()
        {
            var returnVal = true;


            // Tests only for null.
            if (this.BankAccount == null)
            {
                // The format argument fills the resource text's placeholder with the action name.
                this.View.ShowErrorMessage(string.Format(Sage.CRE300.AccountingUI.Properties.Resources.IDS_BANKACCOUNT_EMPTY, "Create Payment"));
                returnVal = false;
            }

            // Example: an Amount of 0 fails here and shows the empty-amount message.
            if (AcctgMath.IsZero(this.Amount))
            {
                this.View.ShowErrorMessage(string.Format(Sage.CRE300.AccountingUI.Properties.Resources.IDS_AMOUNT_EMPTY, "Create Payment"));
                returnVal = false;
            }

            return returnVal;
        }

        #region Commands
        public RelayCommand CancelCommand
        {
            // Created once and then reused; its can-execute test always returns true, and running
            // it calls RefreshData.
            get { return _cancelCommand ?? (_cancelCommand = new RelayCommand(obj => this.RefreshData(), obj => true)); }
        }

        public ICommand HelpCommand
        {
            get
            {
                // Created lazily like CancelCommand, but with no can-execute test.
                return _helpCommand ?? (_helpCommand = new RelayCommand(param => this.ShowHelp()));
            }
        }

        /// <summary>
        /// Opens the AR help file at _helpTopic through WindowsHelp.
        /// </summary>
        private void ShowHelp()
        {
            WindowsHelp wh = new WindowsHelp();
            wh.ShowHelp(Sage.CRE300.AccountingUI.Properties.Resources.IDS_AR_HELP_FILE, _helpTopic);//invoke help command by passing help file name and topic id
        }

        /// <summary>
        /// Returns true when the payment was saved or when the mode saves nothing, and false when
        /// validation fails or the service throws; in View mode every branch is skipped and the
        /// method returns true.
        /// </summary>
        public bool SaveOnClose()
        {
            try
            {
                // Reset first, so the flag is false whichever path returns.
                IsSaveChosen = false;
                
                // In both edit modes the customer is checked before the payment data, so an
                // invalid customer shows only the customer message.
                if (this.PresentationMode == Mode.Edit || this.PresentationMode == Mode.EditManual)//conditions to decide whether to display error message or save                                                   
                {
                    // This call also writes the resolved customer name into the model, which is
                    // why it has to run before UpdatePayment sends the model.
                    if (IsCustomerEntryValid())
                    {              
                        if (this.IsPaymentDataValid())
                        {        
                            // Updates the existing record with the model as it now stands,
                            // including any customer name rewritten by the check above.
                            _repService.UpdatePayment(_repModel);
                        }
                        else { return false; }
                    }
                    else
                    {
                        this.View.ShowMessage(Sage.CRE300.AccountingUI.Properties.Resources.IDS_INVALID_CUSTOMER);
                        return false;
                    }
                }
                else if (this.PresentationMode == Mode.Insert)
                {// Save when is in insert state
                        // Insert checks the payment data first, so the bank account and amount
                        // messages appear before the customer is checked at all.
                        if (this.IsPaymentDataValid())
                        {
                            if (IsCustomerEntryValid())
                            {            
                                // InitializeNewPayment runs on the same model immediately before
                                // CreatePayment.
                                _repService.InitializeNewPayment(_repModel);
                                _repService.CreatePayment(_repModel);
                            }
                            else
                            {
                                this.View.ShowMessage(Sage.CRE300.AccountingUI.Properties.Resources.IDS_INVALID_CUSTOMER);
                                return false;
                            }
                        }
                        else
                        { return false; }
                }              
            }
            catch (Sage.Data.CRE.DataConflictWithObjectException)
            {
                //display error message if save conflict and refresh the data and do not close the window
                if (this.View != null)
                {
                    // Only Edit gets the "Edit Payment" wording; EditManual and Insert both get
                    // "Create Manual Payment".
                    if (this.PresentationMode == Mode.Edit)
                    {
                        this.View.ShowErrorMessage(
                            string.Format(
                                Sage.CRE300.AccountingUI.Properties.Resources.IDS_CONCURRENCY_PLURAL_ERROR,
                                "Edit Payment"));
                    }
                    else
                    {
                        this.View.ShowErrorMessage(
                            string.Format(
                                Sage.CRE300.AccountingUI.Properties.Resources.IDS_CONCURRENCY_PLURAL_ERROR,
                                "Create Manual Payment"));
                    }
                    // Runs only when a view is attached; the method still returns false, so the
                    // form stays open.
                    this.RefreshData();
                }
                return false;
            }
            catch (Exception e)
            {
                // Any other exception is handed to the view; with no view attached it is dropped
                // and the method returns false.
                if (this.View != null)
                {
                    this.View.HandleException(e);
                }
                return false;
            }

            return true;
        }

        /// <summary>
        /// Handles data saving on closing the Alter Payment form.
        /// </summary>
        /// <param name="customer">Customer to save with payment</param>
        /// <param name="attachFlg">If PrimaryKey for payment must be assigned.</param>
        /// <returns>If data save was success</returns>
        public bool OnClose(string customer, bool attachFlg)
        {
            // Stays true unless SaveOnClose is reached, so closing without saving is reported as
            // success. The prompt below appears only when the model's EditedState is not None and
            // the mode is not View.
            var returnVal = true;

            // Check if edited state is edited.  If not, then we can continue.
            if ((_repModel.EditedState != EditedState.None) && !(PresentationMode == Mode.View))
            {
                if (string.IsNullOrEmpty(customer))
                {
                    customer = string.Empty;
                }

                // A yes answer returns SaveOnClose's result, so a failed save keeps the form open;
                // a no answer falls through and closes without saving. Example: for an edited
                // record where the user answers no, the method returns true.
                if (View.ShowMessageWithResult(Sage.CRE300.AccountingUI.Properties.Resources.IDS_PROMPT_FOR_SAVE))
                {
                    return SaveOnClose();

                }
            }

            // Clears the flag on every path that does not save.
            _isSaveChosen = false;

            return returnVal;
        }

        #endregion  Commands

        #region Private Methods

        /// <summary>
        /// Checks if customer is a valid customer.
        /// </summary>
        /// <returns>True if the customer is a valid customer, false if not.</returns>
        public bool IsCustomerEntryValid()
        {
            //returns boolean to see if it doesn't exist in the ARCustomers list.
            //Checks if ARCustomers list is empty or not.
            var returnValue = false;
            // Copied into a local because DoesCustomerExist takes it by ref and may replace it
            // with the name it resolves; the candidates come from ARCustomers, which invokes the
            // caller's delegate afresh.
            var customerName = this.Customer;

            //check if it exists.
            if (_arCustomerService.DoesCustomerExist(this.ARCustomers, ref customerName))
            {
                returnValue = true;
            }


            //if there is no value to check.
            if (!string.IsNullOrEmpty(Customer)) {}
            else
            {
                // An empty or null Customer counts as valid whatever the lookup returned, and is
                // normalized to an empty string. Example: a null Customer leaves the model with an
                // empty string.
                returnValue = true;
                customerName = string.Empty;
            }

            if (returnValue)
            {
                // Writes the field directly instead of using the Customer setter, so no Customer
                // notification is raised. Example: an entry "ACME" that is not found leaves
                // returnValue false and the model untouched.
                _repModel.Customer = customerName;
            }


            //does not exist, it is not a valid customer.
            return returnValue;


            }

        #endregion

        /// <summary>
        /// Represent the mode of the presentation for edit
        /// </summary>
        public enum Mode
        {
            /// <summary>
            /// Default value of a Mode field, so a view model whose PresentationMode was never set
            /// reads as Edit.
            /// </summary>
            Edit,

            /// <summary>
            /// Changing a payment entered by hand; every field is editable, the same as in Insert.
            /// </summary>
            EditManual,

            /// <summary>
            /// Creating a new manual payment; in this mode SaveOnClose creates the record instead
            /// of updating it.
            /// </summary>
            Insert,

            //For viewing a receeivable electronic payment.
            View
        }


    }
}
