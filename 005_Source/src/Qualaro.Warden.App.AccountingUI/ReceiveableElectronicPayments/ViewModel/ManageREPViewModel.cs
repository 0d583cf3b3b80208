/*
 * Builds the view model for the electronic payments screen: it creates four page view models and
 * two menu options and wires them together through delegates, so one page can ask another to
 * refresh without holding a reference to it. The constructor rejects any null service before
 * storing the services, then LoadViewModels builds the children in a fixed order that the delegate
 * wiring depends on. One customer list, loaded lazily, is shared by all four pages through
 * GetARCustomerDataSource. Help is resolved either from the selected menu option's HelpTopic or
 * from whichever page view is current.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;

using System.Windows.Input;
using Sage.CRE300.Accounting;
using Sage.CRE300.Accounting.Domain;
using Sage.CRE300.AccountingCore.Interfaces;
using Sage.CRE300.AccountingUI.MvvmInfrastructure;
using Sage.CRE300.AcctgInfrastructure.Interfaces.Service_Interfaces;
using Sage.CRE300.AccountingUI.Properties;
using Sage.CRE300.AccountingUI.ReceiveableElectronicPayments.ViewModel.Helpers;
using Sage.CRE300.AcctgInfrastructure.Interfaces;
using Sage.Business.CRE;

namespace Sage.CRE300.AccountingUI.ReceiveableElectronicPayments.ViewModel
{
    public class ManageREPViewModel : ViewModelBase
    {
	    private readonly ISagePaymentSettingsService _spsSettingsService;
	    private readonly IMessagePresentation _messagePresentation;
	    private readonly ISPSService _spsService;
	    private readonly ITaskSecurityService _securityService;

        private readonly IARDepositService _arDepositService;
	    /// <summary>
	    /// Customer cache for the pages; it is assigned only in GetARCustomerList, so once loaded
	    /// the same list is reused for the life of this instance.
	    /// </summary>
	    private List<ARCustomer> _customers;
        private readonly IARCustomerService _arCustomerService;
	    private readonly ICMBankAccountService _cmBankAccountService;
	    private readonly IREPService _repService;
	    private readonly IARCashReceiptService _arCashReceiptService;
	    private readonly IARContactService _arContactService;
	    private readonly IJCJobDescriptionService _jcJobDescriptionService;
	    private readonly ICNContractDescriptionService _cnContractDescriptionService;
	    private readonly ISPSAndREPHelper _spsAndREPHelper;
        private readonly ICompanyInfo _companyInfo;
	    private readonly IARGLAccountService _arGLAccountService;
	    private UnlinkedREPViewModel _unlinkedREPViewModel;
	    private ManageARDepositItemViewModel _arDepositItemViewModel;
	    private CreateNewREPViewModel _createNewREPViewModel;
	    private ElectronicAccountSettingsViewModel _accountSettingsViewModel;
	    private CustomerPaymentsViewModel _customerPaymentsViewModel;

    	private string _title;
        private ICommand _helpCmd;
		private ICommand _helpCommand;

        private ObservableCollection<ViewModelBase> _menuOptions = new ObservableCollection<ViewModelBase>();
	    private ObservableCollection<ViewModelBase> _pageViews = new ObservableCollection<ViewModelBase>();

        private ViewModelBase _currentMenu;
        //left in the code in slight chance we do provide additional cash receipt type options
        private ObservableCollection<ViewModelBase> _viewContentOptions = new ObservableCollection<ViewModelBase>();
        private ViewModelBase _currentContentView;
        private ViewModelBase _currentPageView;
    	public Action SwitchToContentView;

    	public IManageREPViewModelView View { get; set; }

        /// <summary>
        /// Each service is checked in parameter order, and the first null one throws
        /// ArgumentNullException with its parameter name before any field is assigned, so
        /// LoadViewModels never runs with a missing service.
        /// </summary>
        public ManageREPViewModel(IARDepositService arDepositService, ISagePaymentSettingsService spsSettingsService, IARCustomerService arCustomerService, ICMBankAccountService cmBankAccountService, ISPSService spsService, IREPService repService, ITaskSecurityService securityService, IARCashReceiptService arCashReceiptService, IARContactService arContactService, IJCJobDescriptionService jcJobDescriptionService, ICNContractDescriptionService cnContractDescriptionService, ISPSAndREPHelper spsAndREPHelper, IMessagePresentation messagePresentation, ICompanyInfo companyInfo, IARGLAccountService arGLAccountService)
        {
            if (arDepositService == null)
            {
                throw new ArgumentNullException("arDepositService");
            }
            if (spsSettingsService == null)
            {
                throw new ArgumentNullException("spsSettingsService");
            }
            if (arCustomerService == null)
            {
                throw new ArgumentNullException("arCustomerService");
            }
            if (cmBankAccountService == null)
            {
                throw new ArgumentNullException("cmBankAccountService");
            }
            if (spsService == null)
            {
                throw new ArgumentNullException("spsService");
            }
            if (repService == null)
            {
                throw new ArgumentNullException("repService");
            }
            if (securityService == null)
            {
                throw new ArgumentNullException("securityService");
            }
            if (arCashReceiptService == null)
            {
                throw new ArgumentNullException("arCashReceiptService");
            }
            if (arContactService == null)
            {
                throw new ArgumentNullException("arContactService");
            }
            if (jcJobDescriptionService == null)
            {
                throw new ArgumentNullException("jcJobDescriptionService");
            }
            if (cnContractDescriptionService == null)
            {
                throw new ArgumentNullException("cnContractDescriptionService");
            }
            if (spsAndREPHelper == null)
            {
                throw new ArgumentNullException("spsAndREPHelper");
            }
            if(messagePresentation == null)
            {
                throw new ArgumentNullException("messagePresentation");
            }
            if(companyInfo == null)
            {
                throw new ArgumentNullException("companyInfo");
            }
            if (arGLAccountService == null)
            {
                throw new ArgumentNullException("arGLAccountService");
            }
        	_arDepositService = arDepositService;
		    _spsSettingsService = spsSettingsService;
    	    _arCustomerService = arCustomerService;
    	    _cmBankAccountService = cmBankAccountService;
    	    _spsService = spsService;
    	    _repService = repService;
    	    _securityService = securityService;
    	    _arCashReceiptService = arCashReceiptService;
    	    _arContactService = arContactService;
    	    _jcJobDescriptionService = jcJobDescriptionService;
    	    _cnContractDescriptionService = cnContractDescriptionService;
            _spsAndREPHelper = spsAndREPHelper;
        	_messagePresentation = messagePresentation;
            _companyInfo = companyInfo;
            _arGLAccountService = arGLAccountService;

            // This must come after every field assignment above, because LoadViewModels passes
            // those fields straight into the child view model constructors.
            LoadViewModels();
        }

        #region Initialization

        private void LoadViewModels()
        {
            // Turns the out-parameter call into a tuple so it can be captured in lambdas; each
            // lambda below calls RepTermCodeWrapper.GetCustomList again every time it is invoked,
            // rather than once here.
            Func<int, Tuple<IList<string>, string>> getCustomListFunc = code =>
            {
                string displayDescription;
                IList<string> repTermList = RepTermCodeWrapper.GetCustomList(code, out displayDescription);
                return Tuple.Create(repTermList, displayDescription);
            };

            // The two parameterless lambdas defer the custom list lookups until the child asks for
            // them; the argument order must match the constructor's parameter order exactly.
            _unlinkedREPViewModel = new UnlinkedREPViewModel(_repService, _arCustomerService, _cmBankAccountService, _spsService, 
                                                             _securityService, _messagePresentation, _spsAndREPHelper, _spsSettingsService, _arCashReceiptService,
                                                             _arContactService, _jcJobDescriptionService, _cnContractDescriptionService, 
                                                             () => getCustomListFunc(373),
                                                             () => getCustomListFunc(336),
                                                             _companyInfo, _arDepositService, _arGLAccountService);
            // The handler reads _arDepositItemViewModel only when the event fires, not now, so it
            // relies on the deposit item view model below having been created before any
            // LinkedToDepositItem is raised.
            _unlinkedREPViewModel.LinkedToDepositItem += (uO, uE) => { _arDepositItemViewModel.RefreshData(); };
			_unlinkedREPViewModel.GetARCustomerDataSource = GetARCustomerList;
            
            // Unlike the other pages, this one is given no custom list lambdas.
            _arDepositItemViewModel = new ManageARDepositItemViewModel(_arDepositService, _spsSettingsService, _cmBankAccountService, _arCustomerService, _spsService, _repService, _securityService, _messagePresentation);
            _arDepositItemViewModel.GetARCustomerDataSource = GetARCustomerList;
            // Lets the deposit page refresh the unlinked page by calling back into this class
            // rather than holding a reference to it.
            _arDepositItemViewModel.RefreshUnlinkedDataAction = RefreshUnlinkedData;

		    _createNewREPViewModel = new CreateNewREPViewModel(_spsSettingsService, _arCustomerService, _spsService, _repService, _spsAndREPHelper, _messagePresentation);
            _createNewREPViewModel.GetARCustomerDataSource = GetARCustomerList;
            // The create page gets the same customer source and unlinked refresh callback as the
            // deposit page, so both share one cached customer list.
            _createNewREPViewModel.RefreshUnlinkedDataAction = RefreshUnlinkedData;

            _customerPaymentsViewModel = new CustomerPaymentsViewModel(_spsSettingsService, _cmBankAccountService, _arCashReceiptService, _arContactService, _jcJobDescriptionService, _cnContractDescriptionService, _arCustomerService,
                                                                       _spsService, _repService, _spsAndREPHelper, _messagePresentation, 
                                                                       () => getCustomListFunc(373),
                                                                       () => getCustomListFunc(336),
                                                                       _companyInfo, _securityService, _arGLAccountService);
			_customerPaymentsViewModel.GetARCustomerDataSource = GetARCustomerList;
            _customerPaymentsViewModel.RefreshUnlinkedDataAction = RefreshUnlinkedData;
			// Binds to the RefreshData method of the existing deposit item instance, so this line
			// must follow the creation of _arDepositItemViewModel; if that field were replaced
			// later, this delegate would still target the old instance.
			_customerPaymentsViewModel.RefreshARDepositItems = _arDepositItemViewModel.RefreshData;
            
            // The list is cleared first so the page order is always customer payments, create new,
            // deposit items, unlinked; the current page is set on the field directly, so no
            // CurrentPageView change notification is raised during construction.
            PageViews.Clear();
            PageViews.Add(_customerPaymentsViewModel);
            PageViews.Add(_createNewREPViewModel);
            PageViews.Add(_arDepositItemViewModel); 
            PageViews.Add(_unlinkedREPViewModel);
            _currentPageView = PageViews[0];

            // The settings view model loads its merchants in its own constructor with events
            // suppressed, and it invokes the action assigned here at the end of its save command,
            // both after a successful save and after a handled save error, but not when validation
            // returns early.
            _accountSettingsViewModel = new ElectronicAccountSettingsViewModel(_spsSettingsService, _cmBankAccountService, _spsService, _securityService, _messagePresentation);
		    _accountSettingsViewModel.RefreshBankAccountListOnCreateNewAction = RefreshBankAccountListOnCreateNew;
		    // GetStartedViewModel sits at index 0 and becomes the initial menu; assigning the
		    // field rather than CurrentMenu skips both the menu-selected event and the property
		    // change notification at startup.
		    MenuOptions.Add(new GetStartedViewModel());
            MenuOptions.Add(_accountSettingsViewModel);
            _currentMenu = MenuOptions[0];
        }

        #endregion

        #region General properties

        public string Title
        {
            get
            {
                return this._title;
            }

            set
            {
                if (this._title != value)
                {
                    this._title = value;
                    this.RaisePropertyChanged("Title");
                }
            }
        }

        /// <summary>
        /// Setting a new collection replaces the whole menu and notifies bindings; adding items to
        /// the existing collection relies on ObservableCollection's own change events instead.
        /// </summary>
        public ObservableCollection<ViewModelBase> MenuOptions
        {
            get
            {
                return this._menuOptions;
            }

            set
            {
                if (this._menuOptions != value)
                {
                    this._menuOptions = value;
                    this.RaisePropertyChanged("MenuOptions");
                }
            }
        }

        /// <summary>
        /// Setting an equal reference does nothing; a new value is stored first, so the
        /// menu-selected handler sees the new menu as current, and only then are bindings notified.
        /// </summary>
        public ViewModelBase CurrentMenu
        {
            get
            {
                return this._currentMenu;
            }
            set
            {
                if (this._currentMenu != value)
                {
                     this._currentMenu = value;

                	// Only menu entries that are GenericMenuViewModel get the selected event; any
                	// other entry just changes CurrentMenu.
                	var menuItemViewModel = _currentMenu as GenericMenuViewModel;
                    if (menuItemViewModel != null)
                    {
                        menuItemViewModel.RaiseMenuSelectedEvent();
                    }

                    this.RaisePropertyChanged("CurrentMenu");
                }
            }
        }

        public ObservableCollection<ViewModelBase> ViewContentOptions
        {
            get
            {
                return this._viewContentOptions;
            }

            set
            {
                if (this._viewContentOptions != value)
                {
                    this._viewContentOptions = value;
                    this.RaisePropertyChanged("ViewContentOptions");
                }
            }
        }

        public ViewModelBase CurrentContentView
        {
            get
            {
                return this._currentContentView;
            }
            set
            {
                if (this._currentContentView != value)
                {
                    this._currentContentView = value;
                    this.RaisePropertyChanged("CurrentContentView");
                }
            }
        }

		public ObservableCollection<ViewModelBase> PageViews
		{
			get { return this._pageViews; }
			set
			{
				if (this._pageViews != value)
				{
					this._pageViews = value;
					this.RaisePropertyChanged("PageViews");
				}
			}
		}

		/// <summary>
		/// HelpCommand reads this value through LaunchHelp, so help follows whichever page was last
		/// assigned here.
		/// </summary>
		public ViewModelBase CurrentPageView
		{
			get { return this._currentPageView; }
			set
			{
				if (this._currentPageView != value)
				{
					this._currentPageView = value;
                    this.RaisePropertyChanged("CurrentPageView");
                }
			}
		}

        #endregion

        /// <summary>
        /// Each of these static helpers passes a fixed template to
        /// RepTermCodeWrapper.ReplaceCustomDescriptions and returns its result; the bracketed
        /// tokens are handed through as written.
        /// </summary>
        public static string CustomerCustomDesc()
        {
            return RepTermCodeWrapper.ReplaceCustomDescriptions("[300I]");
        }

        public static string CashReceiptCustomDesc()
        {
            return RepTermCodeWrapper.ReplaceCustomDescriptions("[307I]");
        }

        public static string CashReceiptIDCustomDesc()
        {
            return RepTermCodeWrapper.ReplaceCustomDescriptions("[307I] ID");
        }

        public static string CustomerCashReceiptDateCustomDesc()
        {
            return RepTermCodeWrapper.ReplaceCustomDescriptions("[300I] [307I] Date");
        }

        public static string CustomerBankAccountCodeCustomDesc()
        {
            return RepTermCodeWrapper.ReplaceCustomDescriptions("[300I] Bank Account Code");
        }

	    /// <summary>
	    /// Loads every customer on the first call and returns the same cached list afterwards; each
	    /// page gets this method as a delegate, so no page loads customers until it first asks for
	    /// them.
	    /// </summary>
	    private List<ARCustomer> GetARCustomerList()
	    {
	        if (_customers == null)
	        {
	            _customers = _arCustomerService.GetAllCustomers().ToList();
	        }
	        return _customers;
	    }

	    /// <summary>
	    /// Used as the RefreshUnlinkedDataAction for three of the pages, so any of them can reload
	    /// the unlinked page.
	    /// </summary>
	    private void RefreshUnlinkedData()
	    {
			_unlinkedREPViewModel.RefreshData();
	    }

		/// <summary>
		/// This method is used to call the sub view models to refresh, the method is setup to be passed to the settings 
		/// view model through an action on the main window view model.
		/// </summary>
		private void RefreshBankAccountListOnCreateNew()
		{
			// Called through the settings view model's action after it saves merchants, so the
			// bank account lists on the create page and the customer payments page pick up
			// accounts that were added or changed in the settings.
			_createNewREPViewModel.RefreshBankAccountList();
            _customerPaymentsViewModel.LoadBankAccounts();
		}

		#region HelpCmd

		/// <summary>
		/// Invokes a delegate to show help when the help button is clicked. This executes the 
		/// same code as HelpCommand, but with a more abstracted approach for finding and opening
		/// the correct help topic.
		/// 
		/// Because it called by XAML code, it must be public and the same arguments MUST be maintained.
		/// </summary>
		public ICommand HelpCmd
		{
			get
			{
				// The command is created on first access and cached; it does nothing when no view
				// is attached or when the current menu does not implement IMenuOptionViewModel.
				return _helpCmd ?? (_helpCmd = new RelayCommand(param =>
				{
					if (View != null)
					{
                        var menuOption = CurrentMenu as IMenuOptionViewModel;
		                if (menuOption != null)
						{
							View.ShowHelp(menuOption.HelpTopic);
						}
					}
				}));
			}
		}

        /// <summary>
        /// Invokes a delegate to show help when the help button is clicked and other criteria is met.
        /// This is an old approach.
        /// 
        /// Because it called by XAML code, it must be public and the same arguments MUST be maintained.
        /// </summary>
        public ICommand HelpCommand
        {
            get
            {
                // Unlike HelpCmd, this resolves the help topic from the current page view, not
                // from the current menu.
                return _helpCommand ?? (_helpCommand = new RelayCommand(param =>
				{
					LaunchHelp();
				}));
            }
        }

		/// <summary>
		/// Looks to see which page view is active and loads the help topic that is called explicitly from its ViewModel.
		/// </summary>
		public void LaunchHelp()
		{
			if (View != null)
			{
				// Pages are compared in a fixed order against the four known instances; a current
				// page that matches none of them shows no help.
				if (CurrentPageView.Equals(_createNewREPViewModel))
				{
					View.ShowHelp(_createNewREPViewModel.HelpTopic);
				}
				else if (CurrentPageView.Equals(_arDepositItemViewModel))
				{
					View.ShowHelp(_arDepositItemViewModel.HelpTopic);
				}
				else if (CurrentPageView.Equals(_unlinkedREPViewModel))
				{
					View.ShowHelp(_unlinkedREPViewModel.HelpTopic);
				}
				else if (CurrentPageView.Equals(_customerPaymentsViewModel))
				{
					View.ShowHelp(_customerPaymentsViewModel.HelpTopic);
				}
			}
		}

        #endregion

    }
}
