/*
 * Builds the grid of deposit items on the AR bank accounts by walking each account's deposits in
 * the chosen date range, then each deposit's items, and keeping those of the selected customer, or
 * all items when none is selected, each labelled with its customer's name. The list loads lazily
 * on the first read of DepositItems, and after that any change to StartDate, EndDate or
 * SelectedCustomer rebuilds it. The host sets View, the customer source and the unlinked-data
 * refresh action, and the commands go through View to show a payment, open the link dialog or
 * report errors. After a link or unlink, both this grid and the unlinked-payments data are
 * reloaded.
 */
namespace Sage.CRE300.AccountingUI.ReceiveableElectronicPayments.ViewModel
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Windows.Input;
    using Sage.CRE300.Accounting.Domain;
    using Sage.CRE300.AccountingCore.Entities;
    using Sage.CRE300.AccountingCore.Interfaces;
    using Sage.CRE300.AccountingUI.Properties;
    using Sage.CRE300.AcctgInfrastructure.Interfaces;
    using Sage.CRE300.AcctgInfrastructure.Interfaces.Service_Interfaces;

    /// <summary>
    /// The AR Deposit Items page: the deposit items of the AR bank accounts in a date range, for one customer or all;
    /// view the payment linked to one, link one to an unlinked payment or unlink it.
    /// </summary>
    public class ManageARDepositItemViewModel : ViewModelBase
    {
        readonly IARDepositService _arDepositService;
        readonly ISagePaymentSettingsService _spsSettingsService;
        readonly ICMBankAccountService _cmBankAccountService;
        readonly IARCustomerService _arCustomerService;
        readonly ISPSService _spsService;
        readonly IREPService _repService;
        readonly ITaskSecurityService _securityService;
        readonly IMessagePresentation _messagePresentation;

        /// <summary>
        /// Four of the services are checked for null here; the other four are stored as given, null
        /// included.
        /// </summary>
        public ManageARDepositItemViewModel(IARDepositService arDepositService, ISagePaymentSettingsService spsSettingsService,
                                            ICMBankAccountService cmBankAccountService, IARCustomerService arCustomerService,
                                            ISPSService spsService, IREPService repService, ITaskSecurityService securityService,
                                            IMessagePresentation messagePresentation)
        {
            if (arDepositService == null)
                throw new ArgumentNullException("arDepositService");
            if (cmBankAccountService == null)
                throw new ArgumentNullException("cmBankAccountService");
            if (repService == null)
                throw new ArgumentNullException("repService");
            if (securityService == null)
                throw new ArgumentNullException("securityService");

            _arDepositService = arDepositService;
            _spsSettingsService = spsSettingsService;
            _cmBankAccountService = cmBankAccountService;
            _arCustomerService = arCustomerService;
            _spsService = spsService;
            _repService = repService;
            _securityService = securityService;
            _messagePresentation = messagePresentation;
        }

        /// <summary>
        /// Both commands return without acting while this is null, and GetData reports an exception
        /// only when it is set.
        /// </summary>
        public IManageARDepositItemViewModelView View { get; set; }

        public string Name
        {
            get { return "AR Deposit Items"; }
        }

        public string HelpTopic
        {
            get { return "SPS/tab_ar_deposit_items.htm"; }
        }

        ObservableCollection<ARDepositItemRow> _depositItems;
        /// <summary>
        /// Reading this the first time runs GetData, which always leaves the field non-null, even
        /// after a failure, so later reads never query again; only RefreshData does.
        /// </summary>
        public ObservableCollection<ARDepositItemRow> DepositItems
        {
            get
            {
                if (_depositItems == null)
                    GetData();
                return _depositItems;
            }
            private set
            {
                _depositItems = value;
                RaisePropertyChanged("DepositItems");
            }
        }

        ARDepositItemRow _selectedDepositItem;
        public ARDepositItemRow SelectedDepositItem
        {
            get { return _selectedDepositItem; }
            set
            {
                if (_selectedDepositItem != value)
                {
                    _selectedDepositItem = value;
                    RaisePropertyChanged("SelectedDepositItem");
                    // The command's CanExecute depends on the selection, so the grid's button
                    // state is re-evaluated here; the field is null until LinkOrUnlinkCommand is
                    // first read.
                    if (_linkOrUnlinkCommand != null)
                        _linkOrUnlinkCommand.RaiseCanExecuteChanged();
                }
            }
        }

        DateTime? _startDate;
        public DateTime? StartDate
        {
            get { return _startDate; }
            set
            {
                if (_startDate != value)
                {
                    _startDate = value;
                    RaisePropertyChanged("StartDate");
                    // RefreshData does nothing before the first load, so setting the filters while
                    // the page is being set up runs no query.
                    RefreshData();
                }
            }
        }

        DateTime? _endDate;
        public DateTime? EndDate
        {
            get { return _endDate; }
            set
            {
                if (_endDate != value)
                {
                    _endDate = value;
                    RaisePropertyChanged("EndDate");
                    RefreshData();
                }
            }
        }

        string _selectedCustomer;
        public string SelectedCustomer
        {
            get { return _selectedCustomer; }
            set
            {
                if (_selectedCustomer != value)
                {
                    _selectedCustomer = value;
                    RaisePropertyChanged("SelectedCustomer");
                    RefreshData();
                }
            }
        }

        public Func<object> GetARCustomerDataSource { get; set; }

        public List<ARCustomer> ARCustomers
        {
            get
            {
                // The "as" cast gives null when the source returns anything but a
                // List<ARCustomer>, and then an empty list is used, so rows show only the customer
                // code.
                var customers = GetARCustomerDataSource == null ? null : GetARCustomerDataSource() as List<ARCustomer>;
                return customers ?? new List<ARCustomer>();
            }
        }

        public Action RefreshUnlinkedDataAction { get; set; }

        /// <summary>
        /// Reads the deposit items again.
        /// </summary>
        public void RefreshData()
        {
            // Guarded so that a refresh never forces the first load; the lazy DepositItems getter
            // owns that.
            if (_depositItems != null)
                GetData();
        }

        void GetData()
        {
            try
            {
                // Grouping first keeps ToDictionary from throwing on a customer code that appears
                // twice; the first record's name wins.
                var names = ARCustomers.GroupBy(c => c.Customer).ToDictionary(g => g.Key, g => g.First().Name);
                var rows = new List<ARDepositItemRow>();
                foreach (var bankAccount in _cmBankAccountService.GetARBankAccountListItems())
                {
                    // A missing date opens that end of the range, so with only EndDate set every
                    // deposit up to it is read, and with neither set every deposit is.
                    foreach (var deposit in _arDepositService.GetDeposits(bankAccount.BankAccount, _startDate ?? DateTime.MinValue, _endDate ?? DateTime.MaxValue))
                    {
                        foreach (var item in _repService.GetARDepositItemsForDeposit(deposit.PrimaryKey))
                        {
                            // A null or empty customer keeps every item; otherwise the match is
                            // exact and case-sensitive.
                            if (string.IsNullOrEmpty(_selectedCustomer) || item.Customer == _selectedCustomer)
                            {
                                string name;
                                // A null customer is looked up as an empty string because
                                // Dictionary lookups throw on a null key; a miss leaves name null.
                                names.TryGetValue(item.Customer ?? string.Empty, out name);
                                rows.Add(new ARDepositItemRow(item, name));
                            }
                        }
                    }
                }
                // Assigning a new collection, not filling the old one, raises PropertyChanged so
                // the grid rebinds; SelectedDepositItem is not cleared.
                DepositItems = new ObservableCollection<ARDepositItemRow>(rows);
            }
            catch (Exception ex)
            {
                // The grid is left empty rather than stale, and because the field is now non-null
                // the getter will not retry; RefreshData will.
                DepositItems = new ObservableCollection<ARDepositItemRow>();
                if (View != null)
                    View.HandleException(ex);
            }
        }

        ICommand _viewPaymentCommand;
        /// <summary>
        /// Shows the payment linked to the selected deposit item.
        /// </summary>
        public ICommand ViewPaymentCommand
        {
            get
            {
                // Built once and cached so the binding always sees the same command instance.
                return _viewPaymentCommand ?? (_viewPaymentCommand = new RelayCommand(param =>
                {
                    // Only a linked row carries a payment ID; an unlinked row, or a payment the
                    // service no longer returns, makes the command do nothing.
                    if (View == null || SelectedDepositItem == null || !SelectedDepositItem.Linked)
                        return;
                    var rep = _repService.GetPayment(SelectedDepositItem.Model.ElectronicPaymentID);
                    if (rep == null)
                        return;
                    var paymentVM = new PaymentViewModel(rep, _repService, _arCustomerService, _cmBankAccountService);
                    // The payment opens read-only and shares this page's customer source.
                    paymentVM.PresentationMode = PaymentViewModel.Mode.View;
                    paymentVM.GetARCustomerDataSource = GetARCustomerDataSource;
                    View.ShowPaymentView(paymentVM);
                }));
            }
        }

        RelayCommand _linkOrUnlinkCommand;
        /// <summary>
        /// Unlinks the selected deposit item from its payment, or links it to one of the customer's unlinked payments of its amount.
        /// </summary>
        public RelayCommand LinkOrUnlinkCommand
        {
            get
            {
                // CanExecute tests only for a selection; the permission for the chosen action is
                // checked when the command runs.
                return _linkOrUnlinkCommand ?? (_linkOrUnlinkCommand = new RelayCommand(param =>
                {
                    var row = SelectedDepositItem;
                    if (row == null || View == null)
                        return;
                    try
                    {
                        if (row.Linked)
                        {
                            // A refusal shows a message and returns before the refresh below, so
                            // nothing is reloaded.
                            if (!_securityService.AccessAllowed("AR > Unlink Deposit Item"))
                            {
                                View.ShowErrorMessage(Resources.IDS_SPS_NO_PERMISSION_TO_UNLINK_A_DEPOSIT_ITEM);
                                return;
                            }
                            _repService.UnlinkDepositItem(row.Model.PrimaryKey);
                        }
                        else
                        {
                            if (!_securityService.AccessAllowed("AR > Link Deposit Item"))
                            {
                                View.ShowErrorMessage(Resources.IDS_SPS_NO_PERMISSION_TO_LINK_TO_DEPOSIT_ITEM);
                                return;
                            }
                            // The dialog gets the item's key, customer and amount, plus this
                            // page's View and unlinked-data refresh action.
                            var linkViewModel = new ARDepositItemLinkViewModel(_repService, row.Model.PrimaryKey, row.Model.Customer, row.Amount);
                            linkViewModel.View = View;
                            linkViewModel.RefreshUnlinkedDataAction = RefreshUnlinkedDataAction;
                            View.LaunchLinkDialog(linkViewModel);
                        }
                    }
                    catch (Exception ex)
                    {
                        View.HandleException(ex);
                    }
                    // Reached after a link dialog, an unlink, or a caught exception, so the grid
                    // and the unlinked list are reloaded whenever something may have changed.
                    RefreshData();
                    if (RefreshUnlinkedDataAction != null)
                        RefreshUnlinkedDataAction();
                }, obj => SelectedDepositItem != null));
            }
        }

        /// <summary>
        /// A row of the deposit items grid.
        /// </summary>
        public class ARDepositItemRow
        {
            public ARDepositItemRow(ARDepositItem model, string customerName)
            {
                Model = model;
                // Customer C100 with name Main Office gives "C100 - Main Office"; with no name
                // found it is just "C100".
                CustomerDescription = string.IsNullOrEmpty(customerName) ? model.Customer : model.Customer + " - " + customerName;
            }

            public ARDepositItem Model { get; private set; }
            public DateTime DepositDate { get { return Model.DepositDate; } }
            public string DepositId { get { return Model.DepositId; } }
            public ushort DepositItem { get { return Model.DepositItem; } }
            public string DepositItemType { get { return Model.DepItemType; } }
            public string CustomerDescription { get; private set; }
            public string CashReceiptId { get { return Model.CashReceiptId; } }
            public double Amount { get { return Model.Amount; } }
            /// <summary>
            /// A row counts as linked when it has a non-empty electronic payment ID; this picks
            /// between unlink and link and allows ViewPayment.
            /// </summary>
            public bool Linked { get { return !string.IsNullOrEmpty(Model.ElectronicPaymentID); } }
            public string Reference { get { return Model.Reference; } }
            public string Description { get { return Model.Description; } }
        }
    }
}
