/*
 * Backs a customer payment panel: the user picks a customer, bank account and amount mode, spreads
 * the amount over that customer's invoices and their distributions, then either creates an
 * electronic payment through the SPS helper and records a linked cash receipt, or posts a manual
 * cash receipt. Selecting a customer loads a cash receipt and wraps its invoices in view models
 * whose Updated events feed OnInvoiceUpdated, which keeps AppliedAmount and RemainingAmount in
 * step. Before saving, both save commands copy the grid amounts back into the cash receipt, run
 * the up-front checks and ask for confirmation. Every property change re-queries CanExecute on
 * every command.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Resources;
using System.Windows;
using Sage.Business.CRE;
using Sage.CRE300.AccountingUI.ReceiveableElectronicPayments.ViewModel.Helpers;
using Sage.CRE300.AcctgInfrastructure.Interfaces.Service_Interfaces;
using Sage.CRE300.AcctgInfrastructure.Interfaces;
using Sage.CRE300.Accounting;
using Sage.CRE300.Accounting.Domain;
using Sage.CRE300.AccountingCore;
using Sage.CRE300.AccountingCore.Interfaces;
using Sage.CRE300.AccountingCore.Entities;
using Sage.CRE300.AccountingCore.Models;
using Sage.CRE300.AccountingUI.MvvmInfrastructure;
using Sage.CRE300.AccountingUI.Properties;

#endregion

namespace Sage.CRE300.AccountingUI.ReceiveableElectronicPayments.ViewModel
{
    /// <summary>
    ///  ViewModel for the Accounting Interface
    /// </summary>
	[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification="This will only be an issue if more functionality is added.")]
    public class CustomerPaymentsViewModel : ValidatableViewModelBase
    {
        /// <summary>
        /// Every dependency is required, and a null argument throws ArgumentNullException naming
        /// the parameter. The two deposit type delegates are only stored here; they are not called
        /// until DepositTypes or DepositItemTypes is first read.
        /// </summary>
        public CustomerPaymentsViewModel(ISagePaymentSettingsService paymentSettingsService,
            ICMBankAccountService bankAccountService,
            IARCashReceiptService cashReceiptService,
            IARContactService contactService,
            IJCJobDescriptionService jobDescriptionService,
            ICNContractDescriptionService contractDescriptionService,
            IARCustomerService arCustomerService,
            ISPSService spsService,
            IREPService repService,
			ISPSAndREPHelper spsAndREPHelper,
			IMessagePresentation messagePresentation,
            GetCustomListFunc getDepositTypesFunc,
            GetCustomListFunc getDepositItemTypesFunc,
            ICompanyInfo companyInfo,
            ITaskSecurityService securityService,
	        IARGLAccountService arGLAccountService)
        {
            if (paymentSettingsService == null) throw new ArgumentNullException("paymentSettingsService");
            if (bankAccountService == null) throw new ArgumentNullException("bankAccountService");
            if (cashReceiptService == null) throw new ArgumentNullException("cashReceiptService");
            if (contactService == null) throw new ArgumentNullException("contactService");
            if (jobDescriptionService == null) throw new ArgumentNullException("jobDescriptionService");
            if (contractDescriptionService == null) throw new ArgumentNullException("contractDescriptionService");
            if (arCustomerService == null) throw new ArgumentNullException("arCustomerService");
            if (spsService == null) throw new ArgumentNullException("spsService");
            if (repService == null) throw new ArgumentNullException("repService");
	        if (spsAndREPHelper == null) throw new ArgumentNullException("spsAndREPHelper");
			if (messagePresentation == null) throw new ArgumentNullException("messagePresentation");
            if (getDepositTypesFunc == null) throw new ArgumentNullException("getDepositTypesFunc");
            if (getDepositItemTypesFunc == null) throw new ArgumentNullException("getDepositItemTypesFunc");
			if (companyInfo == null) throw new ArgumentNullException("companyInfo");
			if (securityService == null) throw new ArgumentNullException("securityService");
			if (arGLAccountService == null) throw new ArgumentNullException("arGLAccountService");


			_paymentSettingsService = paymentSettingsService;
            _cmBankAccountService = bankAccountService;
            _arCashReceiptService = cashReceiptService;
            _arContactService = contactService;
            _jcJobDescriptionService = jobDescriptionService;
            _cnContractDescriptionService = contractDescriptionService;
            _arCustomerService = arCustomerService;
            _spsService = spsService;
            _repService = repService;
            _spsAndREPHelper = spsAndREPHelper;
			_messagePresentation = messagePresentation;

            // Until the host assigns GetARCustomerDataSource, customer lookups search an empty
            // list, so every typed customer is reported as not found.
            _getARCustomerDataSource = () => new List<ARCustomer>();
            _getDepositTypes = getDepositTypesFunc;
            _getDepositItemTypes = getDepositItemTypesFunc;
			_companyInfo = companyInfo;
			_securityService = securityService;
			_arGLAccountService = arGLAccountService;

			// Reflection reads every public property typed RelayCommand, which runs each lazy
			// getter and so creates all the commands now. This must happen before
			// LoadBankAccounts, because the notifications that call raises go through the
			// overridden RaisePropertyChanged, which walks commandList.
			commandList = GetType().GetProperties().Where(prop => prop.PropertyType == typeof (RelayCommand)).Select(
                                    prop =>
                                    prop.GetValue(this, null) as RelayCommand).ToArray();

            LoadBankAccounts();
        }

        #region constants

        /// <summary>
        /// Numeric codes handed to GetFieldWidth, with section 0, to size the customer and
        /// reference inputs.
        /// </summary>
        private struct FieldCodes
        {
            public const int XK_ENTIRE = 0;
            public const int ArReference = 356;
            public const int ArCustomer = 300;
        }

        /// <summary>
        /// Supplies a list of choices together with the entry to use as the default; DepositTypes
        /// and DepositItemTypes call it once and cache both parts.
        /// </summary>
        public delegate Tuple<IList<string>, string> GetCustomListFunc();

        #endregion


        #region Resource Properties

        // Resource properties for use in the XAML

        public string DisabledAutoAllocateTooltip
        {
            get
            {
                // Each label getter passes its resource text through the helper's
                // ReplaceCustomDescriptions, so the wording shown follows whatever the helper
                // substitutes; the text is rebuilt on every read rather than cached.
                return ReplaceCustomDescriptions(Resources.IDS_SPS_DISABLEDALLOCATE_TOOLTIP);
            }
        }

        public string CustomerPaymentsPanelUseLabel
        {
            get
            {
                return ReplaceCustomDescriptions(Resources.IDS_SPS_TAB_LABEL);
            }
        }

        public string Name
        {
            get
            {
                return ReplaceCustomDescriptions(Resources.IDS_SPS_SELECTOR_LABEL);
            }
        }

        public string CustomerSelectorLabel
        {
            get
            {
                return ReplaceCustomDescriptions(Resources.IDS_SPS_CUSTOMER_SELECTOR_LABEL);
            }
        }

        public int CustomerSelectorMaxLength
        {
            get
            {
                // The maximum length comes from the helper's field width for the customer field
                // code and is read anew on each access.
                return GetFieldWidth(FieldCodes.ArCustomer, 0);
            }
        }

        public string UnappliedReceiptLabel
        {
            get
            {
                return ReplaceCustomDescriptions(Resources.IDS_SPS_UNAPPLIED_RECEIPT_LABEL);
            }
        }

        public string CashReceiptDateLabel
        {
            get
            {
                return ReplaceCustomDescriptions(Resources.IDS_SPS_CASH_RECEIPT_DATE_LABEL);
            }
        }

        public string BankAccountCodeLabel
        {
            get
            {
                return ReplaceCustomDescriptions(Resources.IDS_SPS_BANK_ACCOUNT_CODE_LABEL);
            }
        }

        public string CashReceiptLabel
        {
            get
            {
                return ReplaceCustomDescriptions(Resources.IDS_SPS_CASH_RECEIPT_LABEL);
            }
        }

        public string ReferenceLabel
        {
            get
            {
                return ReplaceCustomDescriptions(Resources.IDS_SPS_AR_REFERENCE_LABEL);
            }
        }

        public int ReferenceMaxLength
        {
            get
            {
                return GetFieldWidth(FieldCodes.ArReference, 0);
            }
        }

        public string PayerCustomerHeader
        {
            get
            {
                return ReplaceCustomDescriptions(Resources.IDS_SPS_PAYER_CUSTOMER_HEADER);
            }
        }

        public string PayerContactHeader
        {
            get
            {
                return ReplaceCustomDescriptions(Resources.IDS_SPS_PAYER_CONTACT_HEADER);
            }
        }

        public string PayerContactNameHeader
        {
            get
            {
                return ReplaceCustomDescriptions(Resources.IDS_SPS_PAYER_CONTACT_NAME_HEADER);
            }
        }

        public string PayerContactTypeHeader
        {
            get
            {
                return ReplaceCustomDescriptions(Resources.IDS_SPS_PAYER_CONTACT_TYPE_HEADER);
            }
        }

        /// <summary>
        /// Raised by OnBusy with true when a command body starts and with false in its finally
        /// block, so a listener sees the busy state end even when the body throws or returns early.
        /// </summary>
        public event EventHandler<GenericEventArgs<bool>> IsBusy;

        #endregion

        #region Private attributes

        /// <summary>
        /// While true, SpecifiedAmount accepts a value below the applied total without a prompt,
        /// DepositDate skips its not-today prompt, and SelectedCustomerError sets no validation
        /// error. Clone, CopyFrom and SpecifiedPaymentSelected set it around their assignments and
        /// clear it afterwards.
        /// </summary>
        internal bool _suppressValidationErrors;

	    /// <summary>
	    /// Snapshot of every public RelayCommand property, taken once in the constructor;
	    /// RaisePropertyChanged walks it so each command re-evaluates CanExecute after any change.
	    /// </summary>
	    private RelayCommand[] commandList;

        private ICustomerPaymentsViewModelView _view;
        private string _defaultDepositType;
        private IList<string> _depositTypes;
        private IList<string> _depositItemTypes;
        private string _defaultDepositItemType;
        private ISagePaymentSettingsService _paymentSettingsService;
        private ICMBankAccountService _cmBankAccountService;
        private IARCashReceiptService _arCashReceiptService;
        private IARContactService _arContactService;
        private IJCJobDescriptionService _jcJobDescriptionService;
        private ICNContractDescriptionService _cnContractDescriptionService;
        private IARCustomerService _arCustomerService;
        private ISPSService _spsService;
        private IREPService _repService;
		private ISPSAndREPHelper _spsAndREPHelper;
		private IMessagePresentation _messagePresentation;

        private string attachmentNotes = string.Empty;
        private ArrayList attachmentLinks = new ArrayList();
        // Help topic
        private string _helpTopicName = "SPS/tab_cust_payments.htm";
        private string _selectedCustomer;
        private string _selectedCustomerName = string.Empty;
		private string _selectedCustomerGLPrefix = string.Empty;
        private ObservableCollection<CustomerPaymentInvoiceViewModel> _selectedCustomerInvoices = new ObservableCollection<CustomerPaymentInvoiceViewModel>();
        private bool _manualProcessing;
        private bool _invoicesPaymentSelected;
        private double _specifiedAmount;
        private double _appliedAmount;
        private double _remainingAmount;

        /// <summary>
        /// Starts true, so the constructor's LoadBankAccounts lists merchant bank accounts rather
        /// than the general AR bank accounts.
        /// </summary>
        private bool _spsProcessing = true;
        private bool _specifiedPaymentSelected = true;
        private ObservableCollection<String> _bankAccounts = new ObservableCollection<string>();
        private Func<IList<ARCustomer>> _getARCustomerDataSource;
        private Action _refreshUnlinkedData;
        private Action _refreshARDepositItems;
        private GetCustomListFunc _getDepositTypes;
        private string _selectedDepositType;
        private GetCustomListFunc _getDepositItemTypes;
        private string _selectedDepositItemType;
        private string _selectedBankAccount;
        private ARContactViewModel _selectedPayer;
        /// <summary>
        /// Holds the current time only until the constructor's LoadBankAccounts replaces it with
        /// today's date at midnight.
        /// </summary>
        private DateTime _depositDate = DateTime.Now;
        private DateTime? _receiptDate = null;
        private string _cashReceiptId = string.Empty;
        private string _reference = string.Empty;
        private string _customerBankAccountCode = string.Empty;
        private string _description = string.Empty;
        private RelayCommand _createPaymentCommand;
        private RelayCommand _postReceiptCommand;
        private RelayCommand _clearAllCommand;
        private RelayCommand _attachmentsCommand;
        private RelayCommand _selectCustomerCommand;
        private RelayCommand _allocatePaymentsCommand;
        private RelayCommand _clearAllocationsCommand;
        private ARCashReceipt _arCashReceipt;
		private ICompanyInfo _companyInfo;
	    private readonly ITaskSecurityService _securityService;
	    private readonly IARGLAccountService _arGLAccountService;

	    #endregion

        #region Public Properties

        /// <summary>
        /// The private setter is reached from customer selection, error handling, clearing, cloning
        /// and copying; it notifies only when the text changes by ordinal comparison, so a change
        /// of letter case alone still notifies.
        /// </summary>
        public string SelectedCustomer
        {
            get { return _selectedCustomer; }
            private set
            {
                if (value != _selectedCustomer)
                {
                    _selectedCustomer = value;
                    RaisePropertyChanged("SelectedCustomer");
                }
            }
        }


		/// <summary>
		/// Gets the ARCustomer objects that have been provided by ARCustomerServices service. Needed for the validteable selected customer
		/// </summary>
	    public List<ARCustomer> ARCustomers
		{
			get
			{
				// Falls back to an empty list when no data source delegate is set, so a customer
				// lookup finds nothing instead of calling a null delegate.
				var customers = new List<ARCustomer>();
				if(_getARCustomerDataSource != null)
				{
					customers = _getARCustomerDataSource() as List<ARCustomer>;
				}
				return customers;
			}
		}

        public ObservableCollection<CustomerPaymentInvoiceViewModel> SelectedCustomerInvoices
        {
            get { return _selectedCustomerInvoices; }
            private set
            {
                if (value != _selectedCustomerInvoices)
                {
                    _selectedCustomerInvoices = value;
                    RaisePropertyChanged("SelectedCustomerInvoices");
                }
            }
        }

        public string SelectedCustomerName
        {
            get { return _selectedCustomerName; }
            private set
            {
                if (value != _selectedCustomerName)
                {
                    _selectedCustomerName = value;
                    RaisePropertyChanged("SelectedCustomerName");
                }
            }
        }

		public string SelectedCustomerGLPrefix
		{
			get { return _selectedCustomerGLPrefix; }
			private set
			{
				if (value != _selectedCustomerGLPrefix)
				{
					_selectedCustomerGLPrefix = value;
					RaisePropertyChanged("SelectedCustomerGLPrefix");
				}
			}
		}

	    /// <summary>
	    /// An auto-property with no change notification of its own; SelectedBankAccount raises the
	    /// notification for it after updating the name.
	    /// </summary>
	    public string SelectedBankAccountName { get; private set; }
        /// <summary>
        /// Switching SPS processing on turns manual processing off and reloads bank accounts from
        /// the merchant list. Switching it off does nothing else, so both flags stay false together
        /// unless something then sets ManualProcessing.
        /// </summary>
        public bool SPSProcessing
        {
            get { return _spsProcessing; }
            set
            {
                if (value != _spsProcessing)
                {
                    _spsProcessing = value;
                    RaisePropertyChanged("SPSProcessing");
                    if (value)
                    {
                        ManualProcessing = false;
                        LoadBankAccounts();
                    }
                }
            }
        }

        /// <summary>
        /// Mirror of SPSProcessing. Turning manual processing on first sets SPSProcessing false,
        /// whose setter sees a false value and stops there; LoadBankAccounts then runs with
        /// _spsProcessing already false and fills the list from the bank account service. Example:
        /// from SPS mode, setting this true leaves _spsProcessing false, _manualProcessing true and
        /// the general AR accounts listed.
        /// </summary>
        public bool ManualProcessing
        {
            get { return _manualProcessing; }
            set
            {
                if (value != _manualProcessing)
                {
                    _manualProcessing = value;
                    RaisePropertyChanged("ManualProcessing");
                    if (value)
                    {
                        SPSProcessing = false;
                        LoadBankAccounts();
                    }
                }
            }
        }

        /// <summary>
        /// Delegate the host assigns to supply AR customers; ARCustomers calls it on every read, so
        /// each customer lookup sees the host's current data.
        /// </summary>
        public Func<IList<ARCustomer>> GetARCustomerDataSource
        {
            get { return _getARCustomerDataSource; }
            set { _getARCustomerDataSource = value; }
        }

        /// <summary>
        /// Optional callback, run only after a payment was created but saving the cash receipt or
        /// linking it then threw.
        /// </summary>
        public Action RefreshUnlinkedDataAction
        {
            get { return _refreshUnlinkedData; }
            set { _refreshUnlinkedData = value; }
        }

        /// <summary>
        /// Optional callback run after a cash receipt has been saved by either save command, so the
        /// host can reload its deposit items.
        /// </summary>
        public Action RefreshARDepositItems
        {
            get { return _refreshARDepositItems; }
            set { _refreshARDepositItems = value; }
        }

        /// <summary>
        /// Loaded lazily: the first read calls the delegate, stores its default in
        /// _defaultDepositType and selects it, then caches the list. Until that first read
        /// _defaultDepositType is null, so LoadBankAccounts and ClearAllCommand, which restore the
        /// default, select nothing.
        /// </summary>
        public IList<string> DepositTypes
        {
            get
            {
                if (_depositTypes == null)
                {
                    var tuple = _getDepositTypes();
                    SelectedDepositType = _defaultDepositType = tuple.Item2;
                    _depositTypes = tuple.Item1;
                }
                return _depositTypes;
            }
        }

        public string SelectedDepositType
        {
            get { return _selectedDepositType; }
            set
            {
                if (value != _selectedDepositType)
                {
                    _selectedDepositType = value;
                    RaisePropertyChanged("SelectedDepositType");
                }
            }
        }

        /// <summary>
        /// Same lazy pattern as DepositTypes, for deposit item types and their default.
        /// </summary>
        public IList<string> DepositItemTypes
        {
            get
            {
                if (_depositItemTypes == null)
                {
                    var tuple = _getDepositItemTypes();
                    SelectedDepositItemType = _defaultDepositItemType = tuple.Item2;
                    _depositItemTypes = tuple.Item1;
                }
                return _depositItemTypes;
            }
        }

        public string SelectedDepositItemType
        {
            get { return _selectedDepositItemType; }
            set
            {
                if (value != _selectedDepositItemType)
                {
                    _selectedDepositItemType = value;
                    RaisePropertyChanged("SelectedDepositItemType");
                }
            }
        }

        /// <summary>
        /// Shared placeholder for no payer, listed first by Payers; SelectedPayer stores it as
        /// null, so a chosen blank row is kept the same as no selection at all.
        /// </summary>
        public static readonly ARContactViewModel BLANKPAYER = new ARContactViewModel(new ARContact());

        public ICustomerPaymentsViewModelView View
        {
            get { return _view; }
            set
            {
                if(value != _view)
                {
                    _view = value;
                    RaisePropertyChanged("View");
                }
            }
        }

        public string HelpTopic 
        { 
            get { return _helpTopicName; } 
        }

        /// <summary>
        /// Choosing specified-amount mode clears invoice mode first, because SpecifiedAmount drops
        /// non-zero values while invoice mode is on. Any amount already applied then becomes the
        /// specified amount with validation suppressed. Example: with 150 applied under invoice
        /// mode, switching gives SpecifiedAmount 150 and RemainingAmount 0.
        /// </summary>
        public bool SpecifiedPaymentSelected
        {
            get { return _specifiedPaymentSelected; }
            set
            {
                if (value != _specifiedPaymentSelected)
                {
                    _specifiedPaymentSelected = value;
                    RaisePropertyChanged("SpecifiedPaymentSelected");
                    if(value)
                    {
                        InvoicesPaymentSelected = false;
						if(AcctgMath.IsNotZero(AppliedAmount))
						{
							_suppressValidationErrors = true;
							SpecifiedAmount = AppliedAmount;
							_suppressValidationErrors = false;
						}

                    }
                }
            }
        }

        /// <summary>
        /// Choosing invoice mode zeroes the specified amount, which also zeroes RemainingAmount
        /// through the setter's zero branch, and then turns specified mode off, so the total comes
        /// only from invoice allocations.
        /// </summary>
        public bool InvoicesPaymentSelected
        {
            get { return _invoicesPaymentSelected; }
            set
            {
                if (value != _invoicesPaymentSelected)
                {
                    _invoicesPaymentSelected = value;
                    RaisePropertyChanged("InvoicesPaymentSelected");
                    if(value)
                    {
                        SpecifiedAmount = 0.0;
                        SpecifiedPaymentSelected = false;
                    }
                }
            }
        }

        public double SpecifiedAmount
        {
            get { return _specifiedAmount; }
            set
            {
                // Non-zero values are dropped in invoice mode. At or above the applied total they
                // are stored and RemainingAmount becomes the difference, e.g. 100 against 40
                // applied leaves 60. Below it they are stored as is while validation is
                // suppressed, and otherwise only after the user accepts a prompt. Zero is always
                // stored and also zeroes RemainingAmount.
                if (AcctgMath.IsNotEqual(value, _specifiedAmount))
                {
	                if (AcctgMath.IsNotZero(value))
	                {

		                if (!InvoicesPaymentSelected)
		                {
							if(AcctgMath.IsGreaterThanOrEqual(value, _appliedAmount))
							{
								_specifiedAmount = value;
								RemainingAmount = _specifiedAmount - _appliedAmount;
							}
			                else if(_suppressValidationErrors)
			                {
								_specifiedAmount = value;
			                }
							else if(ShowMessagePrompt(Resources.IDS_SPS_SPECIFIEDAMOUNT_NOTLESSTHAN_AMOUNTAPPLIED, "Continue?"))
							{
								_specifiedAmount = value;
								// _specifiedAmount is assigned first so that
								// ClearAllocationsCommand, through ResetAllocations, sets
								// RemainingAmount to the new amount while zeroing every invoice.
								ClearAllocationsCommand.Execute(null);
							}
		                }
	                }
	                else
	                {
		                _specifiedAmount = value;
		                RemainingAmount = value;
	                }
	                // Raised on every path, including a dropped value or a declined prompt, so a
	                // bound control re-reads the amount actually kept.
	                RaisePropertyChanged("SpecifiedAmount");
                }
            }
        }

        /// <summary>
        /// Sum of invoice allocations, kept in step by OnInvoiceUpdated, FillDownpayment,
        /// UpdateInvoiceViewModelWithPayment and ResetAllocations rather than computed on read.
        /// </summary>
        public double AppliedAmount
        {
            get { return _appliedAmount; }
            set
            {
                if (AcctgMath.IsNotEqual(value, _appliedAmount))
                {
                    _appliedAmount = value;
                    RaisePropertyChanged("AppliedAmount");
                }
            }
        }

        /// <summary>
        /// What is left of the specified amount after allocations; FillDownpayment and
        /// OnInvoiceUpdated set it to zero in invoice mode. Both save commands use AppliedAmount
        /// plus this value as the deposit amount.
        /// </summary>
        public double RemainingAmount
        {
            get { return _remainingAmount; }
            set
            {
                if (AcctgMath.IsNotEqual(value, _remainingAmount))
                {
                    _remainingAmount = value;
                    RaisePropertyChanged("RemainingAmount");
                }
            }
        }

        /// <summary>
        /// The same collection instance is kept for the object's life and refilled in place by
        /// LoadBankAccounts, so bindings never need a new reference.
        /// </summary>
        public ObservableCollection<string> BankAccounts
        {
            get { return _bankAccounts; }
        }

        /// <summary>
        /// Gets the ARContact objects that have been provided by the ARContact service, 
        /// with a blank payer first.
        /// </summary>
        public IList<ARContactViewModel> Payers
        {
            get
            {
                // Queries the contact service and builds new view models on every read, with
                // BLANKPAYER inserted at index 0; only the placeholder is the same instance
                // between reads.
                var list =  _arContactService.GetAllARContacts().Select(model => new ARContactViewModel(model)).ToList();
                list.Insert(0, BLANKPAYER);
                return list;
            }
		}

        public string SelectedBankAccount
        {
            get { return _selectedBankAccount; }
            set
            {
                if (value != _selectedBankAccount)
                {
                    _selectedBankAccount = value;
                    RaisePropertyChanged("SelectedBankAccount");
                    // Now set descriptions.
					var bankAccountListItem = _cmBankAccountService.GetARBankAccountListItems().SingleOrDefault(b => b.BankAccount.Equals(value));
					if(bankAccountListItem == null)
					{
						SelectedBankAccountName = string.Empty;
					}
					else
					{
						SelectedBankAccountName = bankAccountListItem.Description;
					}
					// Raised by hand because SelectedBankAccountName is an auto-property.
					RaisePropertyChanged("SelectedBankAccountName");
                }
            }
        }

        public ARContactViewModel SelectedPayer
        {
            get { return _selectedPayer; }
			set
			{
				if (value != _selectedPayer)
				{
					// Both null and the BLANKPAYER placeholder are stored as null, which
					// CreateARDepositItem turns into an empty payer.
					_selectedPayer = value == null || value.Equals(BLANKPAYER) ? null : value;
					RaisePropertyChanged("SelectedPayer");
				}
			}
        }       

        public DateTime DepositDate
        {
            get { return _depositDate; }
            set
            {
                if (value != _depositDate)
                {
	                // A date other than today needs confirmation only in SPS mode and while
	                // validation is not suppressed. Declining re-raises the notification with the
	                // old value still stored, so the bound date control shows it again. Today's
	                // date at any time of day never prompts, and with no View attached the prompt
	                // counts as declined.
	                if (value.Date != DateTime.Today.Date && _spsProcessing && !_suppressValidationErrors)
	                {
		                if (!ShowMessagePrompt(Resources.IDS_SPS_DEPOSIT_DATE_WARNING, Resources.IDS_SPS_DEPOSIT_DATE_WARNING_CAPTION))
		                {
							RaisePropertyChanged("DepositDate");
			                return;
		                }
	                }
					_depositDate = value;
                    RaisePropertyChanged("DepositDate");
                }
            }
        }

        public DateTime? ReceiptDate
        {
            get { return _receiptDate; }
            set
            {
                if (value != _receiptDate)
                {
                    _receiptDate = value;
                    RaisePropertyChanged("ReceiptDate");
                }
            }
        }

        public string CashReceiptId
        {
            get { return _cashReceiptId; }
            set
            {
                if (value != _cashReceiptId)
                {
                    _cashReceiptId = value;
                    RaisePropertyChanged("CashReceiptId");
                }
            }
        }

        public string Reference
        {
            get { return _reference; }
            set
            {
                if (value != _reference)
                {
                    _reference = value;
                    RaisePropertyChanged("Reference");
                }
            }
        }

        public string CustomerBankAccountCode
        {
            get { return _customerBankAccountCode; }
            set
            {
                if (value != _customerBankAccountCode)
                {
                    _customerBankAccountCode = value;
                    RaisePropertyChanged("CustomerBankAccountCode");
                }
            }
        }

        public string Description
        {
            get { return _description; }
            set
            {
                if (value != _description)
                {
                    _description = value;
                    RaisePropertyChanged("Description");
                }
            }
        }       

        public string AttachmentNotes
        {
            get { return attachmentNotes; }
            set
            {
                if (value != attachmentNotes)
                {
                    attachmentNotes = value;
                    RaisePropertyChanged("AttachmentNotes");
                }
            }
        }

        public AccountingMethodEnum AccountingMethod
        {
            // Read from the company info on every access; ValidateGLAccounts uses it to choose
            // which GL accounts are required.
            get { return _companyInfo.AccountingMethod; }
        }

        public ArrayList AttachmentLinks
        {
            get { return attachmentLinks; }
            set
            {
                if (value != attachmentLinks)
                {
                    attachmentLinks = value;
                    RaisePropertyChanged("AttachmentLinks");
                }
            }
        }

        
        public RelayCommand CreatePaymentCommand
        {
            get
            {
                // Creates the electronic payment first and only then records the deposit, deposit
                // item and cash receipt and links them to the payment's number. The three flags
                // pick the closing message: a prompt exit shows nothing more, a created payment
                // followed by an exception shows the data-conflict message and runs
                // RefreshUnlinkedDataAction, a created payment without one shows success, and
                // anything else shows a generic failure. CanExecute needs a non-zero applied total
                // in invoice mode, AllowAllocation and no validation errors.
                return _createPaymentCommand ?? (_createPaymentCommand = new RelayCommand(
                                    obj =>
                                        {
                                            var paymentWasCreated = false;
                                            var concurrencyOccurredDuringSave = false;
                                            var concurrencyExceptionMessage = string.Empty;
											var userExitedOperationAtPrompt = false;
                                            try
                                            {

                                                // ReSharper disable AccessToModifiedClosure
                                                OnBusy(true);
                                                // The permission check sits inside the try, so a
                                                // denied user still passes through the finally
                                                // block, which unlocks records and raises IsBusy
                                                // false without adding a second message.
                                                if (!_securityService.AccessAllowed("AR > Create Cash Receipt Payment"))
                                                {
                                                    ShowMessage(Resources.IDS_SPS_NO_PERMISSION_TO_CREATE_CASH_PAYMENT);
													userExitedOperationAtPrompt = true;
                                                    return;
                                                }

                                                // Copies grid amounts into the cash receipt before
                                                // validating, because ValidateGLAccounts reads the
                                                // distributions of _arCashReceipt, not the view
                                                // models.
                                                UpdateARCashReceiptFromViewModels();

												//We are going to do validation needed to prevent database lock situations before we do any updating.
												if (!UpFrontValidation())
												{
													userExitedOperationAtPrompt = true;
													return;
												}

                                                // With no View attached the prompt returns false and
                                                // the command ends here with no further message.
                                                if (!ShowMessagePrompt(ConfirmProcessingMessage, "Confirm Payment?"))
                                                {
													userExitedOperationAtPrompt = true;
                                                    return;
                                                }			
										

												// Reset before the payment attempt; CreateSPSPayment
												// then takes it from the helper status and the catch
												// block forces it true, so the form is cleared only
												// when one of those asks for it.
												DoClear = false;
												var electronicPaymentNumber = string.Empty;
												// The out parameter receives the payment's number
												// from the helper, which the link step below needs
												// to tie the new deposit item to that payment.
												var spsHelperStatus = CreateSPSPayment(out electronicPaymentNumber); //create the payment, and get the Electronic Payment ID from SPS so we can link with that later.
						
                                                // When the helper has already shown its own failure
                                                // message, this flag keeps the finally block from
                                                // adding the generic failure message.
                                                if (!spsHelperStatus.Success && spsHelperStatus.ShowMessageOnFailure)
                                                {
													userExitedOperationAtPrompt = true;
                                                }

                                                // Build the cash receipt
                                                // Build the Deposit
												if (spsHelperStatus.Success)
												{
													// Set before the cash receipt is saved, so an
													// exception from saving or linking is reported as a
													// data conflict on a created payment rather than as
													// a failed payment.
													paymentWasCreated = true;
													var newDeposit = CreateARDeposit();
													var newDepositItem = CreateARDepositItem();
													//create the cash receipt
													_arCashReceiptService.CreateSPSCashReceipt(newDeposit, newDepositItem,_arCashReceipt, SelectedCustomerGLPrefix);

													//now link with the Electronic Payment we created at SPS.
													var key = new ARDepositItemKey
													{
														BankAccount = newDepositItem.BankAccount,
														DepositDate = newDepositItem.DepositDate,
														DepositId = newDepositItem.DepositId,
														DepositItem = newDepositItem.DepositItem
													};
													// The key is assembled from the deposit item's bank
													// account, deposit date, deposit id and item number
													// after CreateSPSCashReceipt has run, and that is
													// what gets linked to the payment number.
													_repService.LinkDepositItemAndPayment(electronicPaymentNumber, key);

													if (RefreshARDepositItems != null) RefreshARDepositItems();
												}

                                            }
                                            catch (Exception ex)
                                            {
                                                // Any exception lands here whether or not the
                                                // payment already exists; paymentWasCreated then
                                                // tells the finally block which message applies, and
                                                // DoClear makes it reset the whole form.
                                                concurrencyOccurredDuringSave = true;
                                                concurrencyExceptionMessage = ex.Message;
												DoClear = true;
                                            }
                                            finally
                                            {
                                                // Runs on every exit path, including the early
                                                // returns at permission, validation and
                                                // confirmation, so UnlockRecords is called however
                                                // the command ends.
                                                _spsAndREPHelper.UnlockRecords();//go ahead and unlock regardless of success or failure
                                                if(!userExitedOperationAtPrompt) //if they cancelled out of an action, we dont want a message about it
                                                {
                                                    if (paymentWasCreated)
                                                    {
                                                        if (concurrencyOccurredDuringSave)
                                                        {
                                                            ShowMessage(string.Format(Resources.IDS_SPS_FAILURE_AR_DATACONFLICT,
                                                                              concurrencyExceptionMessage));
                                                            if (RefreshUnlinkedDataAction != null) RefreshUnlinkedDataAction();
                                                        }
                                                        else
                                                        {
                                                            ShowMessage(Resources.IDS_SPS_SUCCESS_ELECTRONIC_PAYMENT,false);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        ShowMessage(Resources.IDS_SPS_PAYMENT_PROCESS_FAILED);
                                                    }
                                                }
                                                
                                                
                                                if(DoClear)
												{
													// Passes null, which makes ClearAllCommand reset the
													// customer, amounts and mode as well as the entry
													// fields.
													ClearAllCommand.Execute(null);
												}
                                               
                                                OnBusy(false);
                                            }
                                        },
                                        obj => (!InvoicesPaymentSelected || AcctgMath.IsNotZero(AppliedAmount)) &&
                                            AllowAllocation && !HasError)
                                   );
            }
        }

        public RelayCommand PostReceiptCommand
        {
            get
            {
                // Manual counterpart of CreatePaymentCommand with no electronic payment: after
                // validation and confirmation it saves deposit, item and cash receipt in one
                // service call, clears the form, and hands the new item's key to the view's
                // CloseDialog. A failed check or declined prompt returns with no extra message,
                // since each check shows its own. Any exception clears the whole form before the
                // view handles it. CanExecute matches CreatePaymentCommand.
                return _postReceiptCommand ?? (_postReceiptCommand = new RelayCommand(
                                    obj => 
                                        {
                                            try
                                            {
                                                OnBusy(true);
                                                UpdateARCashReceiptFromViewModels();
												if (!UpFrontValidation())
												{
													return;
												}

                                                if (!ShowMessagePrompt(ConfirmProcessingMessage, "Confirm Posting?"))
                                                {
                                                    return;
                                                }
												// Build and save the deposit
                                                var arDeposit = CreateARDeposit();
                                                var arDepositItem = CreateARDepositItem();
                                               
                                                // Grid amounts are copied into the cash receipt once
                                                // more, after the deposit objects are built and just
                                                // before the save.
                                                UpdateARCashReceiptFromViewModels();
                                                _arCashReceiptService.CreateManualCashReceipt(arDeposit, arDepositItem, _arCashReceipt, SelectedCustomerGLPrefix);

												var newArdepositItemKey = arDepositItem.PrimaryKey;
                                                // New Deposit can be posted close this tab
                                                ClearAllCommand.Execute(null);
												if(View != null) View.CloseDialog(newArdepositItemKey);

                                                // Update Deposit Ids.
                                                if (RefreshARDepositItems != null) RefreshARDepositItems();

                                            }
                                            catch (Exception ex)
                                            {
                                                ClearAllCommand.Execute(null);
                                                HandleException(ex);
                                            }
                                            finally
                                            {
                                                OnBusy(false);
                                            }
                                        },
                                        obj => (!InvoicesPaymentSelected || AcctgMath.IsNotZero(AppliedAmount))&& 
                                            AllowAllocation && !HasError)
                                  );
            }
        }

        public RelayCommand ClearAllCommand
        {
            get
            {
                // A null argument resets everything: customer, invoices, SPS mode,
                // specified-amount mode, bank account and amounts, then reloads bank accounts so a
                // lone account is selected again. Any other argument resets only the entry fields
                // below, which run on both paths. CanExecute is always true.
                return _clearAllCommand ?? (_clearAllCommand = new RelayCommand(
                                    obj =>
                                        {
                                        	try
                                        	{
                                        		OnBusy(true);
                                        		// Make sure it wasn't a call to create
                                        		// We only want to clear everything if the Payment Source is still the same
                                        		// If it's not, that means if wasn't triggered by the
                                        		// mechanism.
                                        		// ReSharper disable ConvertIfStatementToNullCoalescingExpression
                                        		if (obj == null)
                                        			// ReSharper restore ConvertIfStatementToNullCoalescingExpression
                                        		{
                                        			SelectedCustomer = string.Empty;
                                        			SelectedCustomerName = string.Empty;
                                        			SelectedCustomerInvoices.Clear();
                                        			SPSProcessing = true;
                                        			ManualProcessing = false;
                                        			SpecifiedPaymentSelected = true;
                                        			SelectedBankAccount = null;
													SelectedBankAccountName = null;
                                        			// Written to the field directly, bypassing the
                                        			// setter's check against the applied total; the
                                        			// notification is then raised by hand.
                                        			_specifiedAmount = 0;
                                        			RaisePropertyChanged("SpecifiedAmount");
                                        			InvoicesPaymentSelected = false;
                                        			AppliedAmount = 0;
                                        			RemainingAmount = 0;
                                        			LoadBankAccounts();
                                        		}
                                        		// Today's date never triggers the DepositDate
                                        		// setter's confirmation prompt, so this reset is
                                        		// silent.
                                        		DepositDate = DateTime.Today;
                                        		CashReceiptId = string.Empty;
                                        		SelectedPayer = null;
                                        		Reference = string.Empty;
                                        		Description = string.Empty;
                                        		// Restores the defaults captured by the first reads
                                        		// of DepositTypes and DepositItemTypes; before those
                                        		// reads both defaults are null.
                                        		SelectedDepositType = _defaultDepositType;
                                        		SelectedDepositItemType = _defaultDepositItemType;
                                        		ReceiptDate = null;
                                        		CustomerBankAccountCode = string.Empty;
                                        		ClearErrors();
                                        	}
                                        	finally
                                        	{
                                        		OnBusy(false);
                                        	}
                                        },
                                        obj => true)
                                    );
            }
        }

        /// <summary>
        /// Launches the attachment window
        /// </summary>
        public RelayCommand AttachmentsCommand
        {
            get
            {
                return _attachmentsCommand ?? (_attachmentsCommand = new RelayCommand(
                                    obj =>
                                        {
                                            // CanExecute requires an attached View, and the body
                                            // checks again because View has a public setter and
                                            // can change between the two calls.
                                            if (View != null) View.LaunchAttachmentWindow();
                                        },
                                    obj => View != null)
                                    );
            }
        }

        /// <summary>
        /// Handling the Customer Selection 
        /// </summary>
        public RelayCommand SelectCustomerCommand
        {
            get
            {
                return _selectCustomerCommand ?? (_selectCustomerCommand = new RelayCommand(
                                    obj =>
                                        {
                                            OnBusy(true);
                                            // Get the selected customer.
                                            // we can't get the selected itemobject itself, because it comes as a string based on databinding
                                            var customer = (obj as string ?? string.Empty).Trim();
                                            try
                                            {
                                                // If no customer and selected customer is nulll, do nothing
                                                // or if we did not change, do nothing
                                                if (
                                                    ((string.IsNullOrEmpty(customer) && _selectedCustomer == null)) ||
                                                        (string.Compare(customer, _selectedCustomer,
                                                                    StringComparison.InvariantCultureIgnoreCase) == 0))
                                                {
                                                    // The comparison ignores case, so retyping the
                                                    // current code in different letters keeps the loaded
                                                    // invoices and their allocations.
                                                    return;
                                                }

                                                // We only need to refresh grid if customer changed
                                                AppliedAmount = 0.0;
                                                // Allocations are zeroed before the lookup, so even
                                                // an unknown customer leaves the totals reset: e.g.
                                                // 100 specified with 40 applied becomes 0 applied
                                                // and 100 remaining.
                                                RemainingAmount = SpecifiedAmount;
                                                // Matching ignores case, and the record's own
                                                // spelling then replaces what was typed.
                                                // SingleOrDefault throws when two customers match,
                                                // which the catch below turns into the same
                                                // not-found error.
                                                var foundCustomer = ARCustomers.SingleOrDefault(
                                                                c => 0 == string.Compare(c.Customer, customer, StringComparison.InvariantCultureIgnoreCase)
                                                                );

                                                if (foundCustomer == null)
                                                {
                                                    SelectedCustomerError(customer);
                                                    return;
                                                }
                                                // Clear any error if the Bank account is selected
                                                ClearError("SelectedCustomer");
                                                SelectedCustomer = foundCustomer.Customer;
                                                SelectedCustomerName = foundCustomer.Name;
	                                            SelectedCustomerGLPrefix = foundCustomer.GLPrefix;

                                                // We need to set the Invoices properly
                                                _arCashReceipt =
                                                    _arCashReceiptService.GetCashReceiptForCustomer(SelectedCustomer);

                                                // A null lookup table from the service is replaced
                                                // by an empty one, so every distribution then falls
                                                // back to its amount type's invariant-culture text.
                                                var amountTypeLookups = _arCashReceiptService.AmountTypeLookups() ??
                                                                        new Dictionary<int, string>();

                                                // One view model per invoice, in the cash receipt's
                                                // order; UpdateARCashReceiptFromViewModels later
                                                // relies on that order to write amounts back by
                                                // index. Each view model's Updated event is wired to
                                                // OnInvoiceUpdated.
                                                SelectedCustomerInvoices =
                                                    new ObservableCollection<CustomerPaymentInvoiceViewModel>(
                                                        _arCashReceipt.Invoices.Select(
                                                                invoice =>
                                                                {
                                                                    var vm =
                                                                        new CustomerPaymentInvoiceViewModel(invoice,
                                                                                                            _jcJobDescriptionService,
                                                                                                            _cnContractDescriptionService);
                                                                    vm.Updated +=
                                                                        OnInvoiceUpdated;
                                                                    foreach (var distribution in vm.Distributions)
                                                                    {
                                                                        distribution.AmountTypeDescription =
                                                                            amountTypeLookups.ContainsKey(
                                                                                (int) distribution.AmountType)
                                                                                ? amountTypeLookups[
                                                                                    (int) distribution.AmountType]
                                                                                : distribution.AmountType.ToString(
                                                                                    CultureInfo.InvariantCulture);
                                                                    }
                                                                    return vm;
                                                                }).ToList() 
                                                    );
                                            }
                                            catch
                                            {
                                                // Any failure while loading, including the service
                                                // calls, reports the typed text as an unknown
                                                // customer and empties the grid.
                                                SelectedCustomerError(customer);
                                            }
                                            finally
                                            {
                                                OnBusy(false);
                                            }
                                        },
                                    obj =>  true));
            }
        }
        
        /// <summary>
        /// Set an error and clear our table of invoices.
        /// </summary>
        /// <param name="customer"></param>
        private void SelectedCustomerError(string customer)
        {
            //we need to set the Selected customer to what was typed
            SelectedCustomer = customer;
            //clear the customer name
            SelectedCustomerName = String.Empty;

            //only error if on GUI and we have validation enabled
            if (!_suppressValidationErrors) SetError("SelectedCustomer", Resources.IDS_SPS_CUSTOMER_DOES_NOT_EXIST);

            // A new empty collection replaces the old one rather than clearing it, so bindings
            // receive a SelectedCustomerInvoices change notification.
            SelectedCustomerInvoices = new ObservableCollection<CustomerPaymentInvoiceViewModel>(/*empty*/);
            AppliedAmount = 0.0;
        }
        
        public RelayCommand AllocatePaymentsCommand
        {
            get
            {
                // Auto-allocation: detaches OnInvoiceUpdated from every invoice so the bulk
                // changes below do not trigger per-invoice recalculation and messages, zeroes all
                // allocations, fills them by the current mode, refreshes the view, then reattaches
                // the handler. CanExecute is AllowAllocation.
                return _allocatePaymentsCommand ?? (_allocatePaymentsCommand = new RelayCommand(
                                    obj =>
                                        {
                                            // Fill Downpayment
                                            // Clear allocations and set a flag to let us know we`re in the process of autoallocating
                                            try
                                            {
                                                OnBusy(true);
                                                foreach (CustomerPaymentInvoiceViewModel vm in 
                                                    SelectedCustomerInvoices)
                                                {
                                                    vm.Updated -= OnInvoiceUpdated;
                                                }
                                                ResetAllocations();
                                                // Because ResetAllocations has just zeroed every
                                                // invoice, invoice mode pays each one in full, and
                                                // specified mode spends RemainingAmount, now equal
                                                // to the specified amount, from the first invoice
                                                // onward.
                                                FillDownpayment();
                                                UpdateViewAllocations();
                                                foreach (CustomerPaymentInvoiceViewModel vm in 
                                                    SelectedCustomerInvoices)
                                                {
                                                    vm.Updated += OnInvoiceUpdated;
                                                }
                                            }
                                            finally
                                            {
                                                OnBusy(false);
                                            }
                                        },
                                    obj => AllowAllocation)
                                    );
            }
        }

        public RelayCommand ClearAllocationsCommand
        {
            get
            {
                // Unticks every invoice with the handler detached, so OnInvoiceUpdated does not
                // react to each Pay change, then zeroes allocations and refreshes the view before
                // reattaching. CanExecute is true only while some invoice is marked Pay; the
                // SpecifiedAmount setter also executes it after its prompt is accepted.
                return _clearAllocationsCommand ?? (_clearAllocationsCommand = new RelayCommand(
                                    obj =>
                                    {
                                        try
                                        {
                                            OnBusy(true);
                                            // Do not sync unless really doing the clear
                                            // ReSharper disable LoopCanBeConvertedToQuery
                                            foreach (CustomerPaymentInvoiceViewModel vm in SelectedCustomerInvoices)
                                            {
                                                vm.Updated -= OnInvoiceUpdated;
                                            }
                                            foreach (CustomerPaymentInvoiceViewModel vm in SelectedCustomerInvoices)
                                            {
                                                vm.Pay = false;
                                            }
                                            
                                            ResetAllocations();

                                            UpdateViewAllocations();
                                            foreach (CustomerPaymentInvoiceViewModel vm in
                                                SelectedCustomerInvoices)
                                            {
                                                vm.Updated += OnInvoiceUpdated;
                                            }
                                        }
                                        finally
                                        {
                                            OnBusy(false);
                                        }
                                    },
                                    obj => SelectedCustomerInvoices.Any(i => i.Pay))
                                    );
            }
        }

        private void OnBusy(bool flag)
        {
            if (IsBusy != null)
                IsBusy(this, new GenericEventArgs<bool>(flag));
        }

        /// <summary>
        /// Builds a new instance over the same services, whose constructor loads its own bank
        /// accounts, then copies state with validation suppressed so the amount and date setters
        /// never prompt. Order matters: processing flags come first because switching modes reloads
        /// accounts and resets date and deposit type, mode flags precede SpecifiedAmount because
        /// invoice mode drops non-zero amounts, and AppliedAmount and RemainingAmount follow
        /// SpecifiedAmount to overwrite the totals it computes. Invoices are cloned one by one.
        /// </summary>
        public CustomerPaymentsViewModel Clone()
        {
            CustomerPaymentsViewModel clone = null;
            try
            {
                clone = new CustomerPaymentsViewModel(_paymentSettingsService,
                                                      _cmBankAccountService,
                                                      _arCashReceiptService,
                                                      _arContactService,
                                                      _jcJobDescriptionService,
                                                      _cnContractDescriptionService,
                                                      _arCustomerService,
                                                      _spsService,
                                                      _repService,
													  _spsAndREPHelper,
													  _messagePresentation,
                                                      _getDepositTypes,
                                                      _getDepositItemTypes,
                                                      _companyInfo,
                                                      _securityService,
													  _arGLAccountService)
                            {
                                _suppressValidationErrors = true,
                                GetARCustomerDataSource = _getARCustomerDataSource,
                                SPSProcessing = SPSProcessing,
                                ManualProcessing = ManualProcessing,
				SelectedBankAccountName = SelectedBankAccountName,
                                SelectedDepositType = SelectedDepositType,
                                SelectedDepositItemType = SelectedDepositItemType,
                                SpecifiedPaymentSelected = SpecifiedPaymentSelected,
                                InvoicesPaymentSelected = InvoicesPaymentSelected,
                                SpecifiedAmount = SpecifiedAmount,
                                AppliedAmount = AppliedAmount,
                                RemainingAmount = RemainingAmount,
                                SelectedBankAccount = SelectedBankAccount,
                                SelectedPayer = SelectedPayer,
                                DepositDate = DepositDate,
                                ReceiptDate = ReceiptDate,
                                CashReceiptId = CashReceiptId,
                                Reference = Reference,
                                CustomerBankAccountCode = CustomerBankAccountCode,
                                Description = Description,
                                AttachmentNotes = AttachmentNotes,
                                AttachmentLinks = new ArrayList(AttachmentLinks),
                                SelectedCustomer = SelectedCustomer,
                                SelectedCustomerName = SelectedCustomerName,
                                SelectedCustomerGLPrefix = SelectedCustomerGLPrefix
                            };
                foreach (CustomerPaymentInvoiceViewModel source in SelectedCustomerInvoices)
                {
                    clone.SelectedCustomerInvoices.Add(source.Clone());
                }
                return clone;
            }
            finally
            {
                // clone stays null if the constructor or an initializer throws, hence the check
                // before clearing the flag.
                if (clone != null) clone._suppressValidationErrors = false;
            }
        }

        /// <summary>
        /// Copies another instance's state into this one with validation suppressed, in the same
        /// order as Clone and for the same reasons. The flag is cleared in finally, so a throwing
        /// setter does not leave prompts disabled.
        /// </summary>
        public void CopyFrom(CustomerPaymentsViewModel src)
        {
            if(src == null) throw new ArgumentNullException("src");
            _suppressValidationErrors = true;
            try
            {
                SPSProcessing = src.SPSProcessing;
                ManualProcessing = src.ManualProcessing;
                SelectedCustomer = src.SelectedCustomer;
                SelectedCustomerName = src.SelectedCustomerName;
                SelectedCustomerGLPrefix = src.SelectedCustomerGLPrefix;
				SelectedBankAccountName = src.SelectedBankAccountName;
                SelectedDepositType = src.SelectedDepositType;
                SelectedDepositItemType = src.SelectedDepositItemType;
                SpecifiedPaymentSelected = src.SpecifiedPaymentSelected;
                InvoicesPaymentSelected = src.InvoicesPaymentSelected;
                SpecifiedAmount = src.SpecifiedAmount;
                AppliedAmount = src.AppliedAmount;
                RemainingAmount = src.RemainingAmount;
                SelectedBankAccount = src.SelectedBankAccount;
                SelectedPayer = src.SelectedPayer;
                DepositDate = src.DepositDate;
                ReceiptDate = src.ReceiptDate;
                CashReceiptId = src.CashReceiptId;
                Reference = src.Reference;
                CustomerBankAccountCode = src.CustomerBankAccountCode;
                Description = src.Description;
                AttachmentNotes = src.AttachmentNotes;
                AttachmentLinks = new ArrayList(src.AttachmentLinks);

                // Different invoice counts replace the collection with clones of the source's
                // invoices, written to the field and announced by hand; equal counts copy each
                // source invoice into the existing view model at the same index, which keeps any
                // handlers already attached. Example: 3 invoices against a source with 3 are
                // updated in place; against 4 they are replaced.
                if(_selectedCustomerInvoices.Count != src._selectedCustomerInvoices.Count)
                {
                    _selectedCustomerInvoices = new ObservableCollection<CustomerPaymentInvoiceViewModel>(src._selectedCustomerInvoices.Select(inv => inv.Clone()).ToList());
                    RaisePropertyChanged("SelectedCustomerInvoices");
                }
                else
                {
                    for (int i = 0; i < _selectedCustomerInvoices.Count; i++)
                    {
                        _selectedCustomerInvoices[i].CopyFrom(src._selectedCustomerInvoices[i]);
                    }
                }

            }
            finally
            {
                _suppressValidationErrors = false;
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// In SPS mode only merchants with both a merchant id and a merchant key supply accounts;
        /// otherwise every AR bank account from the bank account service is listed. Exactly one
        /// entry is auto-selected, and otherwise the previous selection is left as is. The deposit
        /// date is reset to today and the deposit type to its default, which stays null until
        /// DepositTypes has been read.
        /// </summary>
        public void LoadBankAccounts()
        {
            BankAccounts.Clear();
            if (_spsProcessing)
            {
                var merchants = _paymentSettingsService.GetAllMerchants().Where(m => !String.IsNullOrEmpty(m.SPSMerchantID) && ! String.IsNullOrEmpty(m.SPSMerchantKey)).ToList();
                foreach (var merchant in merchants)
                {
                    BankAccounts.Add(merchant.BankAccount);
                }
            }
            else
            {
                var baccounts = _cmBankAccountService.GetARBankAccountListItems().ToList();
                foreach (var b in baccounts)
                {
                    BankAccounts.Add(b.BankAccount);
                }

            }
            if(BankAccounts.Count == 1)
            {
                SelectedBankAccount = BankAccounts[0];
            }
            DepositDate = DateTime.Today;

            SelectedDepositType = _defaultDepositType;
        }

		#region Helper delegation

		/// <summary>
		/// These three pass straight through to the SPS and REP helper, which supplies custom
		/// description text, GL account checks and field widths.
		/// </summary>
		public string ReplaceCustomDescriptions(string source)
		{
			return _spsAndREPHelper.ReplaceCustomDescriptions(source);
		}

		public bool ValidateGLAccount(string glAccount)
		{
			return _spsAndREPHelper.ValidateGLAccount(glAccount);
		}

		public int GetFieldWidth(int fieldCode, int sectionNumber)
		{
			return _spsAndREPHelper.GetFieldWidth(fieldCode, sectionNumber);
		}

		#endregion

		#region Prompts, Dialogs, and User interaction

		/// <summary>
		/// Does nothing without an attached View. isError picks the view's error display; only the
		/// success message after payment creation passes false.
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

		private bool ShowMessagePrompt(string message, string caption)
		{
			// With no View attached this returns false, so every confirmation counts as declined:
			// saves stop at their confirm step, a specified amount below the applied total is
			// rejected unless validation is suppressed, and a non-today SPS deposit date is
			// refused.
			return View != null && View.ShowMessagePrompt(message, caption);
		}
		/// <summary>
		/// Delegate exception handling to the view
		/// </summary>
		/// <param name="ex">The exception to handle</param>
		private void HandleException(Exception ex)
		{
			// Exceptions are dropped when no View is attached.
			if (View != null)
			{
				View.HandleException(ex);
			}
		}

		#endregion

		#region Validtion methods
		/// <summary>
		/// validate wether the selected bank has a valid GL Acct number.
		/// </summary>
		/// <returns></returns>
		private bool ValidateGLAccountOnBankAccount()
		{
			// The bank account's GL account is checked only while the AR-to-GL interface is
			// active; otherwise this passes. Any exception from the services is shown as a message
			// and counts as a failure.
			try
			{
				if (_arGLAccountService.ARToGLInterfaceActive())
				{
					var bankAccountGLAccount = _cmBankAccountService.GetARGLAccountByARBank(SelectedBankAccount);
				
					if (!_spsAndREPHelper.ValidateGLAccount(bankAccountGLAccount))
					{
						ShowMessage(Resources.IDS_SPS_INVALID_GL_ACCOUNT);
						return false;
					}
				}
			}
			catch (Exception ex)
			{
				ShowMessage(ex.Message);
				return false;
			}
			return true;
		}
		/// <summary>
		/// Validates the Database Records we will be inserting aren't locked/trying to be linked.
		/// </summary>
		/// <returns></returns>
		private bool ValidateTestLockRecords()
		{
			string message = string.Empty;
			try
			{
				// The helper returns false with its own explanation in message, which is shown as
				// is.
				if (!_spsAndREPHelper.TestLockRecords(selectedBankAccount: SelectedBankAccount, selectedCustomer: SelectedCustomer, message: out message))
				{
					ShowMessage(message);
					return false;
				}
			}
			catch (Exception ex)
			{
				ShowMessage(ex.Message);
				return false;
			}
			return true;
		}
		/// <summary>
		/// A and V before DataService executed methods.
		/// </summary>
		/// <returns></returns>
		private bool UpFrontValidation()
		{
			//validates deadlock checks quit early and returns false - otherwise goes beyond.
			if (!ValidateTestLockRecords()) return false;
			//validate ar GL Account
			if (!ValidateGLAccountOnBankAccount()) return false;

			if (!ValidateGLAccounts()) return false;

			//Validates a user has entered a valid date within and existing GL period. If they do prompt and exit on no.
			if (!ValidateDepositDateAndGLPeriod()) return false;

			// The four checks above run in a fixed order and stop at the first failure, each
			// showing its own message: record locks, the bank account's GL account, the GL
			// accounts the receipt touches, then the deposit date's GL period. Both save commands
			// call this after copying grid amounts into the cash receipt.
			return true;
		}
		/// <summary>
		/// validates an ARDeposit records Deposit date is within the bounds of an existing GL Period. prompts if it isnt' then allows if user confirms.
		/// </summary>
		/// <returns></returns>
		private bool ValidateDepositDateAndGLPeriod()
		{
			try
			{
				string GLPeriodValidationMessage = "";
				// The service gives three outcomes: false with an error, which is shown and stops;
				// true with a warning, which becomes a Continue prompt; true with no message,
				// which passes.
				var wasValidated = _arCashReceiptService.ValidateDepositDateAndGLPeriod(
					bankAcct: SelectedBankAccount,
					depositDate: DepositDate,
					customerGLPrefix: SelectedCustomerGLPrefix,
					errorOrWarnMsg: out GLPeriodValidationMessage);

				if (!wasValidated)
				{
					ShowMessage(GLPeriodValidationMessage);
					return false;
				}
				if (wasValidated && !String.IsNullOrEmpty(GLPeriodValidationMessage))
				{
					var messageWithProceedString = string.Format(CultureInfo.CurrentCulture, Resources.IDS_SPS_MSG_WITH_PROCEED, GLPeriodValidationMessage);
					if (!ShowMessagePrompt(messageWithProceedString, "Continue?")) return false; //Prompt to continue with just a warning.
				}

			}
			catch (Exception ex)
			{
				ShowMessage(ex.Message);
				return false;
			}

			return true;
		}

		/// <summary>
		/// Cash Receipts may cross and hence require multiple accounts to validate.
		/// 1) Check AR to GL interface activation
		/// 2) Check Accounting method
		/// 3) Not allowed to be blank
		/// 4) Properly formed
		/// 5) Valid (exist)
		/// 6) Gather all accounts in a list to check for distinctness before validating.
		/// </summary>
		/// <returns></returns>
		private bool ValidateGLAccounts()
		{
			// Collects the GL accounts this receipt would post to and checks them all against the
			// deposit date in one call. Nothing is collected while the AR-to-GL interface is
			// inactive, and an empty list passes without a service call.
			var accounts = new List<string>();

			if (_arGLAccountService.ARToGLInterfaceActive())
			{
				// Unapplied money needs the customer's liability and revenue accounts, looked up
				// by GL prefix. Accrual basis requires only the liability account, cash basis only
				// the revenue account, and any other method both; each required account must be
				// non-blank and pass the helper's check.
				if (AcctgMath.IsGreaterThan(RemainingAmount, 0.00))
				{
					//validate remaining liability and revenue
					string liabilityAccount = string.Empty;
					string revenueAccount = string.Empty;
					_arGLAccountService.GetGLAccounts(_selectedCustomerGLPrefix, ref liabilityAccount, ref revenueAccount);

					//Required check (must not be blank).
					if (AccountingMethod != AccountingMethodEnum.CashBasis && liabilityAccount == string.Empty) 
					{
						ShowMessage(ReplaceCustomDescriptions(string.Format(CultureInfo.CurrentCulture,
						                                                    Resources.IDS_SPS_UNAPPL_ACCT_BLANK,
						                                                    Resources.IDS_SPS_LIABILITY)));
						return false;
					}

					if (AccountingMethod != AccountingMethodEnum.AccrualBasis && revenueAccount == string.Empty)
					{
						ShowMessage(ReplaceCustomDescriptions(string.Format(CultureInfo.CurrentCulture,
						                                                    Resources.IDS_SPS_UNAPPL_ACCT_BLANK,
						                                                    Resources.IDS_SPS_REVENUE)));
						return false;
					}
					//all acct necessary in the list for validation
					if (AccountingMethod != AccountingMethodEnum.CashBasis)
					{
						if (!_spsAndREPHelper.ValidateGLAccount(liabilityAccount))
						{
							ShowMessage(ReplaceCustomDescriptions(string.Format(CultureInfo.CurrentCulture,
							                                                    Resources.
							                                                    	IDS_SPS_UNAPPL_ACCT_INVALID,
							                                                    Resources.IDS_SPS_LIABILITY,
							                                                    liabilityAccount)));
							return false;
						}
						else
						{
							accounts.Add(liabilityAccount);
						}
					}
					if (AccountingMethod != AccountingMethodEnum.AccrualBasis)
					{
						if (!_spsAndREPHelper.ValidateGLAccount(revenueAccount))
						{
							ShowMessage(ReplaceCustomDescriptions(string.Format(CultureInfo.CurrentCulture,
																				Resources.
																					IDS_SPS_UNAPPL_ACCT_INVALID,
																				Resources.IDS_SPS_REVENUE,
																				revenueAccount)));
							return false;
						}
						else
						{
							accounts.Add(revenueAccount);
						}
					}
				}
				// Applied money adds the debit accounts of each distribution with a positive
				// applied amount, read from _arCashReceipt, so grid amounts must already be copied
				// there. The accrual debit account is added unless the method is cash basis, the
				// cash one unless it is accrual basis, skipping duplicates. Example: on accrual
				// basis, two distributions on the same debit account plus unapplied money yield
				// two entries, the liability account and that debit account.
				if (AcctgMath.IsGreaterThan(AppliedAmount, 0.0))
				{
					//validate gl account of all distributions to the list
					foreach (ARInvoice invoice in _arCashReceipt.Invoices)
					{
						foreach (ARInvoiceDistribution invDist in invoice.Distributions)
						{
							if (AcctgMath.IsGreaterThan(invDist.AppliedAmount, 0.0))
							{
								string glAcct = string.Empty;
								// We dont want to validate any distribution that has nothing selected, as it will trigger an amount of money validation prompt.
								if (AccountingMethod != AccountingMethodEnum.CashBasis)
								{
									
									glAcct = invDist.ARDistribution.DebitAccountAccrual;
									if (!accounts.Contains(glAcct))
									{
										accounts.Add(glAcct);
									}
								}

								if (AccountingMethod != AccountingMethodEnum.AccrualBasis)
								{
									glAcct = invDist.ARDistribution.DebitAccountCash;
									if (!accounts.Contains(glAcct))
									{
										accounts.Add(glAcct);
									}
								}
							}

						}
					}
				}
			}
			if (accounts.Count == 0) return true;//no validation necessary, skip to end.
			var valid = false;
			try
			{
				string[] acctArray = accounts.ToArray();
				string glCanDepositMessage = string.Empty;
				// Same three outcomes as the period check: an error stops, a warning becomes a
				// Continue prompt, and no message passes.
				valid = _arGLAccountService.ValidateAccountsAgainstDate(DepositDate, acctArray, out glCanDepositMessage);

				if (!valid)
				{
					ShowMessage(glCanDepositMessage);
					return false;
				}
				if (valid && !String.IsNullOrEmpty(glCanDepositMessage))
				{
					//not a valilation failure, but they can proceed with a message. Prompt.
					var messageWithProceedString = string.Format(CultureInfo.CurrentCulture, Resources.IDS_SPS_MSG_WITH_PROCEED, glCanDepositMessage);
					if(!ShowMessagePrompt(messageWithProceedString, "Continue?")) return false;
				}
			}
			catch (Exception ex)
			{
				ShowMessage(ex.Message);
				return false;
			}

			//we're valid, continue
			return valid;
		}

		#endregion
		/// <summary>
		/// Create the Electronic payment and link with SPS
		/// </summary>
		/// <param name="electronicPaymentID"></param>
		/// <returns></returns>
		private SPSAndREPHelperStatus CreateSPSPayment(out string electronicPaymentID)
		{
			// The payment amount is the whole receipt, applied plus remaining, e.g. 80 applied and
			// 20 remaining charge 100. The helper's message is shown whenever its status asks for
			// one, success or not, and DoClear takes the status's clear-and-update flag for
			// CreatePaymentCommand's finally block.
			var createPaymentStatus = _spsAndREPHelper.CreatePayment(bankAccount: SelectedBankAccount, customer: SelectedCustomer,
				amount: AppliedAmount + RemainingAmount, secondEnsureInvoiceCanBeApplied: true, secondaryID: out electronicPaymentID);
			if (createPaymentStatus.ShowMessageOnFailure) ShowMessage(createPaymentStatus.Message);
			DoClear = createPaymentStatus.DoClearAndUpdate;
			return createPaymentStatus;
		}
        
		/// <summary>
		/// Set per payment attempt by CreatePaymentCommand and CreateSPSPayment; true makes the
		/// command's finally block run a full ClearAllCommand.
		/// </summary>
		private bool DoClear { get; set; }

        /// <summary>
        /// Invoice mode pays every invoice still at zero its full outstanding amount and keeps any
        /// amount already set, then sums all invoices into AppliedAmount and zeroes
        /// RemainingAmount; e.g. outstanding 100 and 50 with 20 already on the second gives 120
        /// applied. Specified mode walks invoices in grid order, spending RemainingAmount until it
        /// reaches zero.
        /// </summary>
        private void FillDownpayment()
        {
            if(InvoicesPaymentSelected)
            {
                // Fill amounts and distributions to match invo.ices outstanding
                double appliedAmount = 0.0;
                foreach (var invoice in SelectedCustomerInvoices)
                {
                    if (AcctgMath.IsZero(invoice.AppliedAmount))
                    {

	                    invoice.AppliedAmount = invoice.OutstandingAmount;
	                    UpdateDistributionsWithPayment(invoice);

                    }
                    appliedAmount += invoice.AppliedAmount;
                }
                AppliedAmount = appliedAmount;
                RemainingAmount = 0.0;
            }
            else
            {
                double amountSpecified = SpecifiedAmount;
                foreach (var invoice in SelectedCustomerInvoices)
                {
                    if (AcctgMath.IsZero(RemainingAmount))
                    {
                        break;
                    }
                    UpdateInvoiceViewModelWithPayment(invoice, amountSpecified);
                }
            }
        }
        
        private void UpdateDistributionsWithPayment(CustomerPaymentInvoiceViewModel invoice)
        {
            // Reset all distributions for each invoice            
	        var amount = invoice.AppliedAmount;
	        // Hands the invoice's current applied total to DistributeAmount to spread over its
	        // distributions; callers run this after changing an invoice's applied amount so the
	        // distributions follow the new total.
	        CustomerPaymentsDistributionsViewModel.DistributeAmount(amount, invoice.Distributions);//update distributions.
       }

        /// <summary>
        /// Invoices already applied in full are skipped. Otherwise the invoice gets its open
        /// balance, outstanding minus applied, when RemainingAmount is larger, or else all of
        /// RemainingAmount, which then drops to zero; AppliedAmount moves by the same amount.
        /// Example: 150 remaining over invoices of 100 and 80 puts 100 on the first, then 50 on the
        /// second, leaving 0.
        /// </summary>
        private void UpdateInvoiceViewModelWithPayment(CustomerPaymentInvoiceViewModel paymentInvoiceViewModel, double amountSpecified)
        {
            double amountForInvoice = 0.0;
            if (AcctgMath.IsNotEqual(paymentInvoiceViewModel.AppliedAmount, paymentInvoiceViewModel.OutstandingAmount))
            {
                // how much remains to spend on this invoice
                amountForInvoice = paymentInvoiceViewModel.OutstandingAmount - paymentInvoiceViewModel.AppliedAmount;
                if (AcctgMath.IsGreaterThan(RemainingAmount, amountForInvoice))
                {
                    paymentInvoiceViewModel.AppliedAmount += amountForInvoice; // full amount to be paid from invoice
                    AppliedAmount += amountForInvoice; // account toward application amount
                    RemainingAmount -= amountForInvoice; // reduce amount remaining
                }
                else
                {
                    // Payment is partial for this invoice, so remainder is zero.
                    paymentInvoiceViewModel.AppliedAmount += RemainingAmount;
                    AppliedAmount += RemainingAmount;
                    RemainingAmount = 0.0; // No remaining amount to go on other invoices!
                }
                UpdateDistributionsWithPayment(paymentInvoiceViewModel);
            }
        }
        
        private void UpdateARCashReceiptFromViewModels()
        {
            // Writes grid amounts back by position: the n-th invoice view model updates the n-th
            // invoice of _arCashReceipt, and likewise for distributions, relying on the order
            // SelectCustomerCommand built them in. Only applied amounts are copied; no invoice or
            // distribution is added or removed.
            int idx = 0;
            // Loop thru the number of invoices on the invoice viewmodel (which has been set with cashReceipt initially)
            foreach (var viewModelInvoice in SelectedCustomerInvoices)
            {
                // update the _arcashreceipt invoice from the viewmodel; perform a set on the idx number of the ar cashreceiptinvoice
                _arCashReceipt.Invoices[idx] = UpdateInvoiceFromViewModel(
                    modelInvoice: _arCashReceipt.Invoices[idx],
                    viewModelInvoice: viewModelInvoice);
                idx++;
            }
        }

        private ARInvoice UpdateInvoiceFromViewModel(ARInvoice modelInvoice, CustomerPaymentInvoiceViewModel viewModelInvoice)
        {
            // Update amount applied 
            modelInvoice.AppliedAmount = viewModelInvoice.AppliedAmount;
            return UpdateDistsFromViewModels(modelInvoice, viewModelInvoice.Distributions);
        }

        private ARInvoice UpdateDistsFromViewModels(ARInvoice modelInvoice, IList<CustomerPaymentsDistributionViewModel> vmDists)
        {
            int idx = 0;
            foreach (var viewModelDist in vmDists)
            {
                modelInvoice.Distributions[idx] = UpdateDistFromViewModel(modelInvoice.Distributions[idx], viewModelDist);
                idx++;
            }
            return modelInvoice;
        }

        private ARInvoiceDistribution UpdateDistFromViewModel(ARInvoiceDistribution modelDist, CustomerPaymentsDistributionViewModel viewModelDist)
        {
            // The only update needed is the amount applied for the distribution
            modelDist.AppliedAmount = viewModelDist.AppliedAmount;
            return modelDist;
        }

        /// <summary>
        /// The deposit amount is applied plus remaining, and the type number is the selection's
        /// zero-based position in DepositTypes. Reading DepositTypes here loads the list on first
        /// use, which also selects its default before DepositType is read.
        /// </summary>
        private ARDeposit CreateARDeposit()
        {
            return new ARDeposit
                       {
                           BankAccount = SelectedBankAccount,
                           DepositDate = DepositDate,
                           DepositTypeNumber = (ushort) DepositTypes.IndexOf(SelectedDepositType),
                           DepositType = SelectedDepositType,
                           Amount = AppliedAmount+RemainingAmount
                       };
        }

        /// <summary>
        /// Mirrors CreateARDeposit for the item: the item type number is the selection's position
        /// in DepositItemTypes, a missing payer becomes an empty string, and the amount is applied
        /// plus remaining.
        /// </summary>
        private ARDepositItem CreateARDepositItem()
        {
            return new ARDepositItem
                        {
                            BankAccount = SelectedBankAccount,
                            DepositDate = DepositDate,
                            DepItemTypeNumber = (short)DepositItemTypes.IndexOf(SelectedDepositItemType),
                            DepItemType = SelectedDepositItemType, 
                            Customer = SelectedCustomer,
                            Payer = SelectedPayer == null ? string.Empty:SelectedPayer.Contact,
                            CashReceiptId = CashReceiptId,
                            CustomerCashReceiptDate = ReceiptDate,
                            CustomerBankAccountCode = CustomerBankAccountCode,
                            Reference = Reference,
                            Description = Description,
                            Amount = AppliedAmount+RemainingAmount
                        };
        }                
            
        /// <summary>
        /// Reacts to one invoice's change in three stages: fill in an amount when Pay was just
        /// ticked on an empty invoice, refuse an amount that is too large, then recompute the
        /// totals and re-spread this invoice's distributions. When the event carries
        /// CustomerPaymentsUpdateEventArgs, an over-limit amount is reported through its
        /// ErrorMessage instead of a message box and the entered amount is left in place.
        /// </summary>
        void OnInvoiceUpdated(object sender, EventArgs e)
        {
            CustomerPaymentInvoiceViewModel invoice = sender as CustomerPaymentInvoiceViewModel;
            CustomerPaymentsUpdateEventArgs args = e as CustomerPaymentsUpdateEventArgs;

            if (invoice == null)
                return;


            if (invoice.Pay && AcctgMath.IsZero(invoice.AppliedAmount))
            {
                // Ticking Pay on an empty invoice pays its full outstanding amount in invoice
                // mode; in specified mode it pays the smaller of RemainingAmount and the
                // outstanding amount, e.g. 30 remaining against 100 outstanding applies 30.
                if(InvoicesPaymentSelected)
                {
                    invoice.AppliedAmount = invoice.OutstandingAmount;
                }
                else
                {
                    // Pay Invoice: Apply a portion of the payment amount to this particular invoice as appropriate
                    invoice.AppliedAmount = AcctgMath.Min(RemainingAmount, invoice.OutstandingAmount);

	                // Zero means nothing remains to spend, so Pay is unticked again, the user is
	                // told, and the totals are left untouched.
	                if (AcctgMath.IsZero(invoice.AppliedAmount))
	                {
		                if (args != null)
		                {
							invoice.Pay = false;
			                ShowMessage(Resources.IDS_SPS_APPLIEDAMOUNT_EXCEEDS_REMAINING);
		                }
		                else
		                {
							invoice.Pay = false;
							ShowMessage(Resources.IDS_SPS_APPLIEDAMOUNT_EXCEEDS_REMAINING);
		                }
		                return;
	                }
                }
            }
            else if (AcctgMath.IsNotZero(invoice.AppliedAmount))
            {
                // Show error if amount entered > than amount available for any one invoice
                if (AcctgMath.IsGreaterThan(invoice.AppliedAmount,invoice.OutstandingAmount))
                {
					// An amount above the invoice's outstanding balance is refused; without event
					// args the message is shown and the amount reset to zero, and on both paths
					// the totals stay as they were.
					if (args != null)
					{
						args.ErrorMessage =  Resources.IDS_SPS_NOTENOUGH_REMAININGAMOUNT;
					}
	                else
					{
						ShowMessage(Resources.IDS_SPS_NOTENOUGH_REMAININGAMOUNT);
					    invoice.AppliedAmount = 0;
					}
                	return ;
                
                }

                // Show an error if the customer entered more to distribute among invoices than the sum of the amount provided in specified payment
                if(SpecifiedPaymentSelected)
                {
                    // AppliedAmount plus RemainingAmount is the specified total before this edit.
                    // Example: specified 100 with 60 applied and 40 remaining; raising one invoice
                    // from 20 to 70 makes the invoice sum 110, which exceeds 100 and is refused.
                    var allocationConsumed = AppliedAmount + RemainingAmount;
                    var totalInvoiceAllocations = SelectedCustomerInvoices.Sum(inv => inv.AppliedAmount);
                    if (AcctgMath.IsGreaterThan(totalInvoiceAllocations, allocationConsumed))
                    {
						if (args != null)
						{
							args.ErrorMessage = Resources.IDS_SPS_NOTENOUGH_REMAININGAMOUNT;
						}
						else
						{
							ShowMessage(Resources.IDS_SPS_NOTENOUGH_REMAININGAMOUNT);
							invoice.AppliedAmount = 0;
						}
                    	return;
                    }
                }
            }

            // Totals are recomputed from all invoices rather than adjusted by the change; in
            // invoice mode RemainingAmount is set to zero.
            AppliedAmount = SelectedCustomerInvoices.Sum(inv => inv.AppliedAmount);
            RemainingAmount = SpecifiedPaymentSelected ? SpecifiedAmount - AppliedAmount : 0.0;

            // Update the view, since the invoice may have affected the distribution
            UpdateDistributionsWithPayment(invoice);
            UpdateViewAllocations();
        }

        private void UpdateViewAllocations()
        {
            if(View != null)
            {
                View.UpdateAllocations();
            }
        }

        /// <summary>
        /// Zeroes every invoice and its distributions, then sets AppliedAmount to zero and
        /// RemainingAmount back to SpecifiedAmount.
        /// </summary>
        private void ResetAllocations()
        {
            foreach (CustomerPaymentInvoiceViewModel invoice in
                SelectedCustomerInvoices)
            {
                invoice.AppliedAmount = 0.0;
                UpdateDistributionsWithPayment(invoice);
            }
            AppliedAmount = 0.0;
            RemainingAmount = SpecifiedAmount;
        }

        /// <summary>
        /// Format ConfirmProcessingMessage
        /// </summary>
        private string ConfirmProcessingMessage
        {
            get
            {
                // Uses the wording without a remaining amount when RemainingAmount is zero.
                // Customer name, cash receipt id, applied and remaining amounts fill placeholders
                // 0 to 3 in the current culture, and the result then goes through
                // ReplaceCustomDescriptions.
                var formatString = AcctgMath.IsZero(RemainingAmount) ? Resources.IDS_SPS_CONFIRM_PROCESSING_NOREMAINING : Resources.IDS_SPS_CONFIRM_PROCESSING;
                return ReplaceCustomDescriptions(
                    string.Format(
                    CultureInfo.CurrentCulture,
                    formatString,
                    SelectedCustomerName,
                    CashReceiptId,
                    AppliedAmount,
                    RemainingAmount
                    ));
            }
        }

		/// <summary>
		/// Determines whether this instance allow allocation.
		/// </summary>
		/// <returns>
		///   <c>true</c> if this instance [can make payments]; otherwise, <c>false</c>.
		/// </returns>
		private bool AllowAllocation
		{
			get
			{
				// && binds tighter than ||, so the first part reads as specified mode with a
				// non-zero amount, or invoice mode. A bank account and a customer must also be
				// non-empty. Example: specified mode with an amount of 0 blocks allocation and
				// both save commands.
				return (SpecifiedPaymentSelected && AcctgMath.IsNotZero(SpecifiedAmount) || InvoicesPaymentSelected)
					&&
						!string.IsNullOrEmpty(SelectedBankAccount) &&
							!string.IsNullOrEmpty(SelectedCustomer);
			}
		}
		#endregion

		/// <summary>
		/// Every property notification also refreshes CanExecute on every command in commandList,
		/// so buttons follow state changes without per-property wiring. commandList must exist
		/// before the first notification, which is why the constructor builds it before loading
		/// bank accounts.
		/// </summary>
		protected override void RaisePropertyChanged(string propertyName)
		{
			base.RaisePropertyChanged(propertyName);
			//Loop through array and call notify on each.

			// ReSharper disable LoopCanBeConvertedToQuery
			foreach (var command in commandList)
			// ReSharper restore LoopCanBeConvertedToQuery
			{
				command.RaiseCanExecuteChanged();


			}
		
		}

		/// <summary>
		/// Also check that collection of invoices don't have errors
		/// </summary>
		public override bool HasError
		{
			get
			{
				// Errors on any invoice view model count as well, which disables both save
				// commands through their CanExecute.
				if (base.HasError)
					return true;

				return SelectedCustomerInvoices.Any(inv => inv.HasError);
			}
		}

		#region R/O Props
		/// <summary>
		/// Only used on the Initialize of the ondemand chnage valiation.
		/// </summary>
		public ARCashReceipt ARCashReceipt
		{
			// Write-only; replaces the cash receipt that grid amounts are written back into and
			// that ValidateGLAccounts reads, without rebuilding the invoice view models.
			set { _arCashReceipt = value; }
		}
		#endregion
	}
}
