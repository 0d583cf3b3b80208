/*
 * Presents the unlinked ReceivableElectronicPayment records as a filterable, selectable list and
 * offers commands to view, edit, create, delete, void and link them to deposit items. GetData
 * loads every unlinked payment on a background task into _rawRepList, and FilterData projects that
 * list through the bank account, date range, customer and voided filters into REPList; each filter
 * setter reruns FilterData. Selecting CurrentREP recomputes the edit and void flags and the
 * can-execute state of the cash receipt and link commands. For payments that carry a
 * TransactionID, the SPS service is asked whether the merchant is valid and whether the
 * transaction is voided or settled, before a void and before a delete. Prompts, dialogs and errors
 * go through View, which the owner assigns, and LinkedToDepositItem tells listeners when a payment
 * has been linked.
 */
namespace Sage.CRE300.AccountingUI.ReceiveableElectronicPayments.ViewModel
{
    using Sage.CRE300.AccountingUI.Properties;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;
    using System.Collections.ObjectModel;
    using System.Threading;
    using Sage.CRE300.AccountingCore;
    using Sage.CRE300.AcctgInfrastructure.Services.Void;
    using Sage.Data.CRE;
    using Sage.CRE300.AcctgInfrastructure.Interfaces.Service_Interfaces;
    using System.Windows;
    using System.Windows.Input;
    using Sage.CRE300.Accounting.Domain;
    using Sage.CRE300.AccountingCore.Interfaces;
    using Sage.CRE300.AcctgInfrastructure.Interfaces;
    using Sage.CRE300.AccountingUI.MvvmInfrastructure;
    using Sage.CRE300.AccountingUI.ReceiveableElectronicPayments.ViewModel.Helpers;
    using Sage.CRE300.AccountingCore.Entities;
    using Sage.Business.CRE;

    public class UnlinkedREPViewModel : ViewModelBase
    {
        /// <summary>
        /// Collaborators injected by the constructor, none of them null after construction; some
        /// are used here directly, while several exist only to be handed on to
        /// CustomerPaymentsViewModel when a cash receipt is created.
        /// </summary>
        readonly IREPService _repService;
        readonly IARCustomerService _arCustomerService;
        readonly ICMBankAccountService _cmBankAccountService;
        readonly ISPSService _spsService;
        readonly ITaskSecurityService _securityService;
        readonly IMessagePresentation _messagePresentation;
        readonly ISPSAndREPHelper _spsAndRepHelper;
        readonly ISagePaymentSettingsService _sagePaymentSettingsService;
        readonly IARCashReceiptService _arCashReceiptService;
        readonly IARContactService _arContactService;
        readonly IJCJobDescriptionService _jcJobDescriptionService;
        readonly ICNContractDescriptionService _cnContractDescriptionService;
        /// <summary>
        /// These two list providers are never called here; they are passed unchanged to
        /// CustomerPaymentsViewModel.
        /// </summary>
        readonly CustomerPaymentsViewModel.GetCustomListFunc _getDepositTypesFunc;
        readonly CustomerPaymentsViewModel.GetCustomListFunc _getDepositItemTypesFunc;
        readonly ICompanyInfo _companyInfo;
        readonly IARDepositService _arDepositService;
        readonly IARGLAccountService _arGLAccountService;

        /// <summary>
        /// Created lazily by their properties; the CurrentREP setter reaches them through those
        /// properties, so they exist before RaiseCanExecuteChanged is called on them.
        /// </summary>
        RelayCommand createCashReceiptCommand;
        RelayCommand linkDepositItemCommand;
        /// <summary>
        /// Raised after the cash receipt or link dialog returns a deposit item key, carrying that
        /// key to subscribers.
        /// </summary>
        public event EventHandler<GenericEventArgs<ARDepositItemKey>> LinkedToDepositItem;

        /// <summary>
        /// Rejects a null for any of the seventeen dependencies with an ArgumentNullException
        /// naming that parameter, stores them, and then starts the first background load through
        /// GetData, so REPList is null until a load completes.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214", Justification = "GetData specifies raiseEvents:false that prevents a virtual call.")]
        public UnlinkedREPViewModel(IREPService repService, 
                                    IARCustomerService arCustomerService, 
                                    ICMBankAccountService cmBankAccountService, 
                                    ISPSService spsService, 
                                    ITaskSecurityService securityService, 
                                    IMessagePresentation messagePresentation,
                                    ISPSAndREPHelper spsAndRepHelper,
                                    ISagePaymentSettingsService sagePaymentSettingsService,
                                    IARCashReceiptService arCashReceiptService,
                                    IARContactService arContactService,
                                    IJCJobDescriptionService jcJobDescriptionService,
                                    ICNContractDescriptionService cnContractDescriptionService,
                                    CustomerPaymentsViewModel.GetCustomListFunc getDepositTypesFunc,
                                    CustomerPaymentsViewModel.GetCustomListFunc getDepositItemTypesFunc,
                                    ICompanyInfo companyInfo,
                                    IARDepositService arDepositService,
                                    IARGLAccountService arGLAccountService)
        {

            if (repService == null)
                throw new ArgumentNullException("repService");
            if (arCustomerService == null)
                throw new ArgumentNullException("arCustomerService");
            if (cmBankAccountService == null)
                throw new ArgumentNullException("cmBankAccountService");
            if (spsService == null)
                throw new ArgumentNullException("spsService");
            if (securityService == null)
                throw new ArgumentNullException("securityService");
            if (messagePresentation == null)
                throw new ArgumentNullException("messagePresentation");
            if (spsAndRepHelper == null)
                throw new ArgumentNullException("spsAndRepHelper");
            if (sagePaymentSettingsService == null)
                throw new ArgumentNullException("sagePaymentSettingsService");
            if (arCashReceiptService == null)
                throw new ArgumentNullException("arCashReceiptService");
            if (arContactService == null)
                throw new ArgumentNullException("arContactService");
            if (jcJobDescriptionService == null)
                throw new ArgumentNullException("jcJobDescriptionService");
            if (cnContractDescriptionService == null)
                throw new ArgumentNullException("cnContractDescriptionService");
            if (getDepositTypesFunc == null)
                throw new ArgumentNullException("getDepositTypesFunc");
            if (getDepositItemTypesFunc == null)
                throw new ArgumentNullException("getDepositItemTypesFunc");
            if (companyInfo == null)
                throw new ArgumentNullException("companyInfo");
            if (arDepositService == null)
                throw new ArgumentNullException("arDepositService");
            if (arGLAccountService == null)
                throw new ArgumentNullException("arGLAccountService");

            _repService = repService;
            _arCustomerService = arCustomerService;
            _cmBankAccountService = cmBankAccountService;
            _spsService = spsService;
            _securityService = securityService;
            _messagePresentation = messagePresentation;
            _spsAndRepHelper = spsAndRepHelper;
            _sagePaymentSettingsService = sagePaymentSettingsService;
            _arCashReceiptService = arCashReceiptService;
            _arContactService = arContactService;
            _jcJobDescriptionService = jcJobDescriptionService;
            _cnContractDescriptionService = cnContractDescriptionService;
            _getDepositTypesFunc = getDepositTypesFunc;
            _getDepositItemTypesFunc = getDepositItemTypesFunc;
            _companyInfo = companyInfo;
            _arDepositService = arDepositService;
            _arGLAccountService = arGLAccountService;

            bool raiseEvents = true;
            GetData(raiseEvents);
        }

        /// <summary>
        /// True while a GetData load is outstanding; SetLoadingData writes it either through
        /// LoadingData, which raises PropertyChanged, or directly without notification.
        /// </summary>
        bool _loadingData;

        public bool LoadingData
        {
            get { return _loadingData; }
            set
            {
                if (_loadingData != value)
                {
                    _loadingData = value;
                    RaisePropertyChanged("LoadingData");
                }
            }
        }

        /// <summary>
        /// Every payment from the most recent successful load, unfiltered; it stays null until the
        /// first load succeeds, and FilterData does nothing while it is null.
        /// </summary>
        List<REPViewModel> _rawRepList;

        /// <summary>
        /// Filtered projection of _rawRepList; FilterData replaces the whole collection instead of
        /// editing it, so bindings receive a new instance on each filter change.
        /// </summary>
        ObservableCollection<REPViewModel> _repList;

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

        REPViewModel _currentREP;

        public REPViewModel CurrentREP
        {
            get { return _currentREP; }
            set
            {
                if (_currentREP != value)
                {
                    _currentREP = value;
                    RaisePropertyChanged("CurrentREP");
                    // Order matters here: UpdateUI recomputes the edit and void flags from the new
                    // selection, then the two RaiseCanExecuteChanged calls make the commands
                    // re-evaluate their CurrentREP != null predicates.
                    UpdateUI();
                    CreateCashReceiptCommand.RaiseCanExecuteChanged();
                    LinkDepositItemCommand.RaiseCanExecuteChanged();
                }
            }
        }

        List<IBankAccountListItem> _bankAccounts;

        public List<IBankAccountListItem> BankAccounts
        {
            get
            {
                // Loaded from the service on first read only; the inserted first entry has an
                // empty BankAccount, which FilterData treats as no bank filter, so choosing it
                // shows payments of every account.
                if (_bankAccounts == null)
                {
                    _bankAccounts = _cmBankAccountService.GetARBankAccountListItems().ToList();
                    _bankAccounts.Insert(0, new BankAccountListItem {BankAccount = "", Description = "Unfiltered"});
                }
                return _bankAccounts;
            }
            // Assigning a list replaces the cached one; assigning null makes the next read reload
            // from the service and insert the Unfiltered entry again.
            set
            {
                if (_bankAccounts != value)
                {
                    _bankAccounts = value;
                    RaisePropertyChanged("BankAccounts");
                }
            }
        }

        IBankAccountListItem _selectedBankAccount;

        public IBankAccountListItem SelectedBankAccount
        {
            get { return _selectedBankAccount; }
            set
            {
                if (_selectedBankAccount != value)
                {
                    _selectedBankAccount = value;
                    RaisePropertyChanged("SelectedBankAccount");
                    FilterData();
                }
            }
        }

        /// <summary>
        /// Fixed help topic path; HelpTopic exposes it read-only.
        /// </summary>
        string _helpTopicName = "SPS/tab_unlinked_payments.htm";

        public string HelpTopic
        {
            get { return _helpTopicName; }
        }

        string _name = "Unlinked Payments";

        public string Name
        {
            get { return _name; }
            set
            {
                if (_name != value)
                {
                    _name = value;
                    RaisePropertyChanged("Name");
                }
            }
        }

        string _customerDesc;

        public string CustomerCustomDesc
        {
            get
            {
                // Fetched from ManageREPViewModel on first read and cached; a null or empty result
                // is fetched again on the next read.
                if (string.IsNullOrEmpty(_customerDesc))
                {
                    _customerDesc = ManageREPViewModel.CustomerCustomDesc();
                }
                return _customerDesc;
            }
        }

        string _customerFilter;
        /// <summary>
        /// FilterData compares this against the whole Customer value, ignoring case, not as a
        /// substring; null or empty turns the customer filter off.
        /// </summary>
        public string CustomerFilter
        {
            get
            {
                return _customerFilter;
            }
            set
            {
                if (_customerFilter != value)
                {
                    _customerFilter = value;
                    RaisePropertyChanged("CustomerFilter");
                    FilterData();
                }
            }
        }

        public IREPService REPService
        {
            get
            {
                return _repService;
            }
        }

        /// <summary>
        /// Assigned by the owner; ShowMessage and the error paths skip their output when it is
        /// null, and the cash receipt and link commands do nothing without it.
        /// </summary>
        public IUnlinkedREPViewModelView View { get; set; }

        DateTime? _fromDate = null;
        public DateTime? FromDate
        {
            get { return _fromDate; }
            set
            {
                if (_fromDate != value)
                {
                    _fromDate = value;
                    RaisePropertyChanged("FromDate");

                    // Keeps the range ordered: if the new FromDate is after ToDate, ToDate is
                    // moved up to match, e.g. ToDate on day 10 and a new FromDate on day 15 gives
                    // ToDate day 15; that nested set filters once itself, then this setter filters
                    // again. A null on either side compares false, so nothing is adjusted.
                    if (_toDate < _fromDate)
                    {
                        ToDate = _fromDate;
                    }

                    FilterData();
                }
            }
        }

        DateTime? _toDate = null;
        public DateTime? ToDate
        {
            get { return _toDate; }
            set
            {
                if (_toDate != value)
                {
                    _toDate = value;
                    RaisePropertyChanged("ToDate");

                    // Mirror of the FromDate rule: a ToDate earlier than FromDate pulls FromDate
                    // back to it, and the nested setter then sees equal values, so the two setters
                    // do not bounce back and forth.
                    if (_fromDate > _toDate)
                    {
                        FromDate = _toDate;
                    }

                    FilterData();
                }
            }
        }

        bool _showVoided;
        /// <summary>
        /// When false, FilterData drops every payment whose Voided flag is set.
        /// </summary>
        public bool ShowVoided
        {
            get { return _showVoided; }
            set
            {
                if (_showVoided != value)
                {
                    _showVoided = value;
                    RaisePropertyChanged("ShowVoided");
                    FilterData();
                }
            }
        }

        public IARCustomerService ARCustomerService
        {
            get
            {
                return _arCustomerService;
            }
        }

        bool _isEditPaymentEnabled;
        /// <summary>
        /// Recomputed by UpdateUI on each selection change: true whenever a payment is selected.
        /// </summary>
        public bool IsEditPaymentEnabled
        {
            get
            {
                return _isEditPaymentEnabled;
            }
            set
            {
                if (value != _isEditPaymentEnabled)
                {
                    _isEditPaymentEnabled = value;
                    RaisePropertyChanged("IsEditPaymentEnabled");
                }
            }
        }

        bool _isVoidPaymentEnabled;
        /// <summary>
        /// Recomputed by UpdateUI on each selection change; see its rule for unvoided payments with
        /// a TransactionID.
        /// </summary>
        public bool IsVoidPaymentEnabled
        {
            get
            {
                return _isVoidPaymentEnabled;
            }
            set
            {
                if (value != _isVoidPaymentEnabled)
                {
                    _isVoidPaymentEnabled = value;
                    RaisePropertyChanged("IsVoidPaymentEnabled");
                }
            }
        }

        /// <summary>
        /// Supplied by the owner and passed on to every payment dialog and to the cash receipt
        /// model; ARCustomers reads it as a list of customers.
        /// </summary>
        Func<object> _getARCustomerDataSource;
        public Func<object> GetARCustomerDataSource
        {
            get { return _getARCustomerDataSource; }
            set { _getARCustomerDataSource = value; }
        }

        public List<ARCustomer> ARCustomers
        {
            get
            {
                // With no source set the result is an empty list; a source returning anything
                // other than a List<ARCustomer> makes the as-cast yield null instead.
                List<ARCustomer> customers = new List<ARCustomer>();
                if (_getARCustomerDataSource != null)
                {
                    customers = _getARCustomerDataSource() as List<ARCustomer>;
                }
                return customers;
            }
        }

        /// <summary>
        /// Owner-supplied callback; RefreshUnlinkedData runs it if set and does nothing otherwise,
        /// unlike RefreshData, which reloads this model's own list.
        /// </summary>
        Action _refreshUnlinkedData;
        public Action RefreshUnlinkedDataAction
        {
            get { return _refreshUnlinkedData; }
            set { _refreshUnlinkedData = value; }
        }

        public void RefreshUnlinkedData()
        {
            if (_refreshUnlinkedData != null)
            {
                _refreshUnlinkedData();
            }
        }

        public void RefreshData()
        {
            // Starts an asynchronous reload with notifications; it returns at once, and REPList is
            // replaced only when the background query finishes.
            GetData();
        }

        RelayCommand _deleteCommand;
        public RelayCommand DeleteCommand
        {
            get
            {
                return _deleteCommand ?? (_deleteCommand = new RelayCommand(
                    param =>
                    {
                        if (_repService == null || _spsService == null)
                        {
                            return;
                        }

                        try
                        {
                            if (CurrentREP != null)
                            {
                                // Stays false unless all SPS checks succeed and show an unvoided,
                                // unsettled transaction; payments without a TransactionID, and
                                // those whose checks throw, are therefore treated as deletable.
                                bool voidableRepFound = false;

                                // Only REP originally created from SPS payment can be validly deleted, other types of REPs have no TransactionID.
                                if (!string.IsNullOrEmpty(CurrentREP.Model.TransactionID))
                                {
                                    try
                                    {
                                        // If this REP references an SPS payment, we need to ensure that it cannot be voided:
                                        // If it can be voided (not voided, but also not settled), then do not allow the delete (and prompt for the user why they cannot delete).
                                        string message = string.Empty;

                                        // First, ensure that we have a valid connection.
                                        if (!_spsService.IsValidMerchant(CurrentREP.MerchantID, CurrentREP.MerchantKey, out message, _messagePresentation))
                                        {
                                            // An invalid merchant stops the delete entirely and
                                            // shows the service's message, in the error style
                                            // because isError defaults to true.
                                            ShowMessage(message);
                                            return;
                                        }

                                        // Second, ensure that the REP is not already voided in SPS.
                                        var isVoidedTransaction = _spsService.IsVoidedTransaction(CurrentREP.MerchantID, CurrentREP.MerchantKey, CurrentREP.Model.TransactionID, _messagePresentation);
                                        if (!isVoidedTransaction)
                                        {
                                            // Then, ensure that the REP is not settled in SPS.
                                            voidableRepFound = !_spsService.IsSettledTransaction(CurrentREP.MerchantID, CurrentREP.MerchantKey, CurrentREP.Model.TransactionID, _messagePresentation);
                                        }
                                    }
                                    catch (Exception)
                                    {
                                        // Ignore any error - just don't display anything relating to this error to the user.
                                    }
                                }

                                // Is this REP still voidable (and so cannot be deleted)?
                                if (voidableRepFound) // Yes.
                                {
                                    ShowMessage(Properties.Resources.IDS_UNABLE_TO_DELETE_VOIDABLE_REP, true);
                                }
                                else // No.
                                {
                                    // Payments without a TransactionID are removed with no
                                    // confirmation; those with one ask the View first and stop if
                                    // the user declines.
                                    bool shouldContinue = true;
                                    if (!string.IsNullOrEmpty(CurrentREP.Model.TransactionID)) // If this is a repository payment, warn them.
                                    {
                                        shouldContinue = View.ShouldContinuePrompt(Properties.Resources.IDS_SHOULD_CONTINUE_DELETE_FOR_VT_TRANSACTION);
                                    }

                                    if (shouldContinue)
                                    {
                                        // Removes the stored record, drops it from the shown list
                                        // at once, then reloads so _rawRepList no longer holds it
                                        // either.
                                        _repService.RemovePayment(CurrentREP.Model);
                                        REPList.Remove(CurrentREP);
                                        RefreshData();
                                    }
                                }
                            }
                        }
                        catch (Sage.Data.CRE.DataConflictWithObjectException)
                        {
                            // Another change reached the stored record first: the conflict is
                            // reported as an error and the list reloaded, but only when a View is
                            // attached.
                            if (View != null)
                            {
                                ShowMessage(string.Format(Properties.Resources.IDS_CONCURRENCY_ERROR, "unlinked payment"), true);
                                RefreshData();
                                // Do not invoke any callback, DELETE does not invalidate the object.
                            }
                        }
                        catch (Exception ex)
                        {
                            if (View != null)
                            {
                                // Any other failure during the checks-free part of the delete goes
                                // to the View's exception handler, if there is one.
                                View.HandleException(ex);
                            }
                        }
                    },
                    obj =>
                    {
                        // Delete is offered only with a selection and the delete permission; the
                        // permission is queried each time the predicate is evaluated.
                        if (CurrentREP == null || !_securityService.AccessAllowed("AR > Delete Electronic Payment"))
                        {
                            return false;
                        }

                        return true;
                    }));
            }
        }

        /// <summary>
        /// Routes to the View's error box or plain message box; with no View it shows nothing.
        /// Callers that omit isError get the error style.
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

        RelayCommand _voidCommand;
        public RelayCommand VoidCommand
        {
            get
            {
                return _voidCommand ?? (_voidCommand = new RelayCommand(
                    param =>
                    {
                        // This command has no can-execute predicate; the permission and
                        // transaction checks live in VoidPayment, and IsVoidPaymentEnabled carries
                        // the selection rule.
                        VoidPayment();
                    }));
            }
        }

        private void VoidPayment()
        {
            // Permission is checked when the void runs, not in a predicate, so an unauthorised
            // user sees this message instead of a disabled command.
            if (!_securityService.AccessAllowed("AR > Void Electronic Payment"))
            {
                ShowMessage("Your user account does not have permission to void a payment.", true);
                return;
            }

            // Payments with no TransactionID skip these SPS checks and go straight to building the
            // void request.
            if (!string.IsNullOrEmpty(CurrentREP.Model.TransactionID)) // Voidable REP transaction created by SPS (true for both manual and repository payments).
            {
                try
                {
                    // Ensure that we have a valid connection.
                    var message = string.Empty;
                    if (!_spsService.IsValidMerchant(CurrentREP.MerchantID, CurrentREP.MerchantKey, out message, _messagePresentation))
                    {
                        ShowMessage(message, true);
                        return;
                    }

                    // Ensure that the transaction is not already voided.
                    if (_spsService.IsVoidedTransaction(CurrentREP.MerchantID, CurrentREP.MerchantKey, CurrentREP.Model.TransactionID, _messagePresentation))
                    {
                        ShowMessage("This payment has already been voided.", true);
                        return;
                    }

                    // Ensure that the transaction is not already settled.
                    if (_spsService.IsSettledTransaction(CurrentREP.MerchantID, CurrentREP.MerchantKey, CurrentREP.Model.TransactionID, _messagePresentation))
                    {
                        ShowMessage("This payment cannot be voided because it is settled.", true);
                        return;
                    }
                }
                catch (Exception ex)
                {
                    // The network is down or something else went wrong trying to void the transaction.
                    ShowMessage("This payment cannot be voided. " + ex.Message, true);
                    return;
                }
            }

            IVoidObject voidObject = new VoidObject();
            _SetVoidObjectFromREP(CurrentREP, ref voidObject);

            ISPSStatus status = null;
            try
            {
                // A thrown error from the gateway call shows its message and returns before the
                // local record is touched.
                status = _spsService.VoidTransaction(CurrentREP.MerchantID, CurrentREP.MerchantKey, CurrentREP.TransactionID, CurrentREP.VanReference, _messagePresentation);
            }
            catch (Exception ex)
            {
                ShowMessage(ex.Message, true);
                return;
            }
            
            // Only a status reporting success marks the payment voided and saves it; a failed
            // status shows its message if it has one, while a null status or a failed one without
            // a message shows nothing.
            if (status != null && status.Status)
            {
                try
                {
                    CurrentREP.Voided = true;
                    _repService.UpdatePayment(CurrentREP.Model);
                }
                catch (DataConflictWithObjectException)
                {
                    // Reported when the stored record changed after it was loaded; the list is not
                    // reloaded on this path.
                    ShowMessage(string.Format(Properties.Resources.IDS_CONCURRENCY_ERROR, "unlinked payment"), true);
                }
                catch (Exception ex)
                {
                    if (View != null)
                    {
                        View.HandleException(ex);
                    }
                }
            }
            else if (status != null && !string.IsNullOrEmpty(status.Message))
            {
                ShowMessage(status.Message, true);
            }
        }

        ICommand _viewPaymentCommand;

        public ICommand ViewPaymentCommand
        {
            get
            {
                return _viewPaymentCommand ?? (_viewPaymentCommand = new RelayCommand((param) =>
                {
                    ViewPayment();
                }));
            }
        }

        void ViewPayment()
        {
            // Opens the selected payment's own Model in a read-only modal window; nothing is
            // reloaded when it closes.
            if (CurrentREP == null)
                return;

            PaymentViewModel paymentVM = new PaymentViewModel(CurrentREP.Model, _repService, _arCustomerService, _cmBankAccountService);
            paymentVM.PresentationMode = PaymentViewModel.Mode.View;
            paymentVM.GetARCustomerDataSource = GetARCustomerDataSource;

            PaymentWindow paymentWindow = new PaymentWindow(paymentVM);
            paymentWindow.ShowDialog();

        }

        ICommand _EditPaymentCommand;

        public ICommand EditPaymentCommand
        {
            get
            {
                return _EditPaymentCommand ?? (_EditPaymentCommand = new RelayCommand((param) =>
                {
                    EditPayment();
                }));
            }
        }

        void EditPayment()
        {
            if (CurrentREP == null)
                return;

            // Re-reads the payment by ElectronicPaymentID instead of editing the listed Model, and
            // quits silently when no stored record is found.
            var rep = _repService.GetPayment(CurrentREP.ElectronicPaymentID);
            if (rep == null)
                return;

            var paymentVM = new PaymentViewModel(rep, _repService, _arCustomerService, _cmBankAccountService);
            if (string.IsNullOrEmpty(rep.TransactionID)) // Not voidable.
            {
                paymentVM.PresentationMode = PaymentViewModel.Mode.EditManual;
            }
            else // Voidable.
            {
                paymentVM.PresentationMode = PaymentViewModel.Mode.Edit;
            }

            paymentVM.GetARCustomerDataSource = GetARCustomerDataSource;

            PaymentWindow paymentWindow = new PaymentWindow(paymentVM);
            // Clears the edit flag after the view model and window have been built around rep and
            // before the dialog opens.
            rep.EditedState = EditedState.NotEdited;
            // Only a confirmed dialog (true) triggers a reload; RefreshData returns before the
            // data arrives, so FilterData here reapplies the filters to the old list and the
            // load's continuation filters again when the new rows come in.
            if (paymentWindow.ShowDialog() == true)
            {
                RefreshData();
                FilterData();
            }
        }

        ICommand _createManualPaymentCommand;

        public ICommand CreateManualPaymentCommand
        {
            get
            {
                return _createManualPaymentCommand ?? (_createManualPaymentCommand = new RelayCommand((param) =>
                {
                    CreateManualPayment();
                }));
            }
        }

        public string CreateCashReceiptButtonText
        {
            // Resource text with custom descriptions substituted by the helper, computed again on
            // every read.
            get { return _spsAndRepHelper.ReplaceCustomDescriptions(Properties.Resources.IDS_SPS_UNLINKEDPAYMENTS_CREATECASHRECEIPTBUTTON); }
        }

        public RelayCommand CreateCashReceiptCommand
        {
            get
            {
                return createCashReceiptCommand ?? (createCashReceiptCommand = new RelayCommand((obj) =>
                {
                    if (View != null && CurrentREP != null)
                    {
                        // Permission and the Voided flag are checked at run time; the can-execute
                        // predicate only requires a selection.
                        if (!_securityService.AccessAllowed("AR > Create Cash Receipt Payment"))
                        {
                            ShowMessage(Properties.Resources.IDS_SPS_NO_PERMISSION_TO_CREATE_CASH_PAYMENT, true);
                            return;
                        }

                        if (CurrentREP.Voided)
                        {
                            ShowMessage(_spsAndRepHelper.ReplaceCustomDescriptions(Properties.Resources.IDS_CANT_CREATE_CASH_RECEIPT_FOR_VOIDED), true);
                            return;
                        }

                        // Builds the cash payment model from this model's own services; the
                        // customer source is wrapped in a cast to IList<ARCustomer>, which throws
                        // when invoked if the owner's source returns some other type.
                        var customerPaymentsViewModel = new CustomerPaymentsViewModel(
                            _sagePaymentSettingsService,
                            _cmBankAccountService,
                            _arCashReceiptService,
                            _arContactService,
                            _jcJobDescriptionService,
                            _cnContractDescriptionService,
                            _arCustomerService,
                            _spsService,
                            _repService,
                            _spsAndRepHelper,
                            _messagePresentation,
                            _getDepositTypesFunc,
                            _getDepositItemTypesFunc,
                            _companyInfo,
                            _securityService,
                            _arGLAccountService) {GetARCustomerDataSource = () => (IList<ARCustomer>)GetARCustomerDataSource()};

                        // Configure in manual mode.
                        customerPaymentsViewModel.ManualProcessing = true;

                        // Pass in the info from the REP.
                        customerPaymentsViewModel.SpecifiedAmount = CurrentREP.Amount;
                        // Bank account, reference and amount are copied from the selected payment
                        // so the receipt starts pre-filled.
                        customerPaymentsViewModel.SelectedBankAccount = CurrentREP.BankAccount;
                        customerPaymentsViewModel.Reference = CurrentREP.Reference1;
                        // A payment with no PaymentDate gets today's date as its deposit date.
                        customerPaymentsViewModel.DepositDate = (CurrentREP.PaymentDate != null) ? (DateTime) (CurrentREP.PaymentDate) : DateTime.Today;

                        // The customer is selected by executing the model's SelectCustomerCommand
                        // with the payment's Customer value.
                        customerPaymentsViewModel.SelectCustomerCommand.Execute(CurrentREP.Customer);
                        var paymentVM = new CreateCashPaymentViewModel(customerPaymentsViewModel);
                        
                        // The dialog returns the new deposit item's key, or null when nothing was
                        // created, in which case the payment stays unlinked and the list is not
                        // reloaded.
                        var linkedDepositItemKey = View.LaunchCashPaymentsDialog(paymentVM);
                        if (linkedDepositItemKey != null)
                        {
                            // Links the payment to that item, clears the selection (which turns
                            // off edit and void and re-evaluates both commands) before reloading,
                            // then tells listeners through LinkedToDepositItem.
                            _repService.LinkDepositItemAndPayment(CurrentREP.ElectronicPaymentID, linkedDepositItemKey);
                            CurrentREP = null;
                            RefreshData();
                            OnLinkedToDepositItem(linkedDepositItemKey);
                        }
                    }
                }, obj =>
                {
                    return CurrentREP != null;
                }));
            }
        }

        public RelayCommand LinkDepositItemCommand
        {
            get
            {
                return linkDepositItemCommand ?? (linkDepositItemCommand = new RelayCommand((obj) =>
                {
                    if (View != null && CurrentREP != null)
                    {
                        if (CurrentREP.Voided)
                        {
                            // Voided payments cannot be linked; the check runs before the dialog
                            // is opened.
                            ShowMessage(Properties.Resources.IDS_CANT_LINK_TO_DEPOSIT_ITEM_FOR_VOIDED, true);
                            return;
                        }

                        // Unlike CreateCashReceiptCommand, this command does not call
                        // LinkDepositItemAndPayment itself; the dialog's model receives the
                        // services and the payment, and a non-null returned key only triggers the
                        // reload and the event.
                        var linkedDepositItemKey = View.LaunchARPaymentLinkDialog(new ARPaymentLinkViewModel(_arDepositService, _repService, CurrentREP));

                        if (linkedDepositItemKey != null)
                        {
                            RefreshData();
                            OnLinkedToDepositItem(linkedDepositItemKey);
                        }
                    }
                }, obj =>
                {
                    return CurrentREP != null;
                }));
            }
        }

        void CreateManualPayment()
        {
            // Starts from an empty record in Insert mode; on confirmation the new record is
            // wrapped, appended to the shown list and selected so it appears at once, then a
            // reload and filter follow as in EditPayment.
            ReceivableElectronicPayment rep = new ReceivableElectronicPayment();
            PaymentViewModel paymentVM = new PaymentViewModel(rep, _repService, _arCustomerService, _cmBankAccountService);
            paymentVM.PresentationMode = PaymentViewModel.Mode.Insert;
            paymentVM.GetARCustomerDataSource = GetARCustomerDataSource;

            PaymentWindow paymentWindow = new PaymentWindow(paymentVM);
            rep.EditedState = EditedState.NotEdited;
            if (paymentWindow.ShowDialog() == true)
            {
                paymentVM.CurrentREP = new REPViewModel(rep);
                REPList.Add(paymentVM.CurrentREP);
                CurrentREP = paymentVM.CurrentREP;
                RefreshData();
                FilterData();
            }
        }

        private void _SetVoidObjectFromREP(REPViewModel rep, ref IVoidObject voidObject)
        {
            // Copies the merchant credentials, transaction ID and VanReference of rep into
            // voidObject and sets the void transaction type.
            voidObject.MerchantID = rep.MerchantID;
            voidObject.MerchantKey = rep.MerchantKey;
            voidObject.TransactionID = rep.TransactionID;
            voidObject.VANReference = rep.VanReference;
            voidObject.TransactionType = "4"; // VOID, per docs.
        }

        void SetLoadingData(bool raiseEvents, bool loadingData)
        {
            // With raiseEvents false the field is written without PropertyChanged; GetData's
            // continuation always passes true, so clearing the flag always notifies.
            if (raiseEvents)
            {
                LoadingData = loadingData;
            }
            else
            {
                _loadingData = loadingData;
            }
        }

        // spawn a thread to do data get.
        void GetData(bool raiseEvents = true)
        {
            // TaskScheduler.FromCurrentSynchronizationContext throws when no context is current,
            // so a plain one is installed for the call and the finally restores whatever was
            // current before, including null. With a UI context present the continuation runs on
            // the UI thread; with the plain one it runs on a pool thread.
            SynchronizationContext originalContext = SynchronizationContext.Current;
            if (originalContext == null)
            {
                SynchronizationContext.SetSynchronizationContext(new SynchronizationContext());
            }

            try
            {
                // Set before the task starts so LoadingData is true for the whole query.
                SetLoadingData(raiseEvents, true);

                // The query and ToList both run on a pool thread, so the full result is
                // materialised off the caller's thread.
                var task = System.Threading.Tasks.Task.Factory.StartNew(() => _repService.GetAllUnlinkedGTKey("", 0).ToList());

                task.ContinueWith(antecedent =>
                {
                    // A failed query clears LoadingData and reports the innermost exception;
                    // _rawRepList and REPList keep their previous contents.
                    if (antecedent.IsFaulted)
                    {
                        SetLoadingData(true, false);
                        if (View != null)
                            View.HandleException(antecedent.Exception.GetBaseException());
                        return;
                    }
                    // Wraps every returned row, filters with the caller's raiseEvents choice, and
                    // clears LoadingData last.
                    _rawRepList = new List<REPViewModel>(antecedent.Result.Select(r => new REPViewModel(r)));
                    FilterData(raiseEvents);
                    SetLoadingData(true, false);
                }, System.Threading.Tasks.TaskScheduler.FromCurrentSynchronizationContext());
            }
            catch (Exception e)
            {
                // Catches only failures while starting the task or attaching the continuation;
                // errors inside the query arrive through the faulted branch instead.
                if(View != null)
                    View.HandleException(e);
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(originalContext);
            }

        }

        void UpdateUI()
        {
            // With a selection, editing is always enabled and voiding needs an unvoided payment
            // with a TransactionID, e.g. a voided SPS payment gives edit on and void off; with no
            // selection both are off.
            if (CurrentREP != null)
            {
                IsEditPaymentEnabled = true;
                IsVoidPaymentEnabled = !CurrentREP.Model.Voided && !string.IsNullOrEmpty(CurrentREP.TransactionID); // Not voided yet and has a valid SPS transaction ID that was voidable.
                return;
            }
            IsEditPaymentEnabled = false;
            IsVoidPaymentEnabled = false;
        }

        void FilterData(bool raiseEvents = true)
        {
            // Nothing to filter before the first successful load.
            if (_rawRepList == null)
                return;

            // The date range applies only when both ends are set; one open end means no date
            // filtering at all.
            bool doDateFilter = (ToDate.HasValue && FromDate.HasValue);
            // An empty BankAccount, as on the Unfiltered entry, disables the bank filter just like
            // no selection.
            bool doBankAccountFilter = ((SelectedBankAccount != null) && !string.IsNullOrEmpty(SelectedBankAccount.BankAccount));

            // A payment is kept when it passes every active filter: same bank account ignoring
            // case, PaymentDate within FromDate and ToDate inclusive, exact customer match
            // ignoring case, and not voided unless ShowVoided. Example: with CustomerFilter
            // "C100", a payment for "c100" passes and one for "C1001" fails. A payment with no
            // PaymentDate fails any date range, since comparisons with a null value are false.
            var data = new ObservableCollection<REPViewModel>(_rawRepList.Where(r =>
            {
                if (!doBankAccountFilter || r.BankAccount.Equals(SelectedBankAccount.BankAccount, StringComparison.CurrentCultureIgnoreCase))
                {
                    if (doDateFilter)
                    {
                        if (r.PaymentDate >= FromDate && r.PaymentDate <= ToDate)
                        {
                            if (string.IsNullOrEmpty(CustomerFilter) ||
                                r.Customer.Equals(CustomerFilter, StringComparison.CurrentCultureIgnoreCase))
                            {
                                return (ShowVoided || !r.Voided);
                            }
                        }
                    }
                    else if (string.IsNullOrEmpty(CustomerFilter) || r.Customer.Equals(CustomerFilter, StringComparison.CurrentCultureIgnoreCase))
                    {
                        return (ShowVoided || !r.Voided);
                    }
                }

                return false;
            }));

            if (raiseEvents)
            {
                // Assigning through the property raises PropertyChanged for REPList.
                REPList = data;
            }
            else
            {
                // Writes the field silently, for loads started with raiseEvents false.
                _repList = data;
            }
        }

        void OnLinkedToDepositItem(ARDepositItemKey linkedDepositItemKey)
        {
            // Raises LinkedToDepositItem with the linked key only when something has subscribed.
            if (LinkedToDepositItem != null)
            {
                LinkedToDepositItem(this, new GenericEventArgs<ARDepositItemKey>(linkedDepositItemKey));
            }
        }
    }
}
