using System.Collections.Generic;
using System.Linq;
using Sage.CRE300.AccountingCore.Interfaces;
using Sage.CRE300.AcctgInfrastructure.Interfaces.Service_Interfaces;
using Sage.CRE300.AccountingUI.MvvmInfrastructure;
using System.Diagnostics.CodeAnalysis;
using System.Collections.ObjectModel;
using System;
using Sage.CRE300.AccountingCore;
using Sage.CRE300.AcctgInfrastructure.Interfaces;
using Sage.CRE300.AccountingUI.Properties;
using Sage.Data.CRE;
using System.Collections.Specialized;
using Sage.CRE300.AccountingCore.Entities;
using System.Data;

namespace Sage.CRE300.AccountingUI.ReceiveableElectronicPayments.ViewModel
{
    public class ElectronicAccountSettingsViewModel : ViewModelBase, IMenuOptionViewModel
    {
        private readonly ISagePaymentSettingsService _paymentSettingsService;
	    private readonly ISPSService _spsService;
        private readonly ICMBankAccountService _cmBankAccountService;
        private readonly ITaskSecurityService _taskSecurityService;
        private readonly IMessagePresentation _messagePresentation;
        private readonly EntityContainer _entities = new EntityContainer();
        private string _helpTopicName = "SPS/tab_elec_act_settings.htm";
        private string _name = "Electronic Account Settings";
        private string _title = "Electronic Account Settings";
        private List<string> _bankAccounts;
        private RelayCommand _saveCommand;
        private RelayCommand _cancelCommand;
        private object _currentMerchant;
        private ObservableCollection<MerchantAccountViewModel> _merchants = new ObservableCollection<MerchantAccountViewModel>();
        private Action _refreshBankAccountListOnCreateNew;

        [SuppressMessage("Microsoft.Usage", "CA2214", Justification = "GetData specifies raiseEvents:false that prevents a virtual call.")]
        public ElectronicAccountSettingsViewModel(ISagePaymentSettingsService paymentSettingsService, ICMBankAccountService cmBankAccountService, ISPSService spsService, ITaskSecurityService taskSecurityService, IMessagePresentation messagePresentation)
        {
            // Initialize the SPS and bank account services.
            _paymentSettingsService = paymentSettingsService;
            _cmBankAccountService = cmBankAccountService;
            _spsService = spsService;
            _taskSecurityService = taskSecurityService;
            _messagePresentation = messagePresentation;

            // This is called here rather than in LoadViewModels because
            // LoadViewModels could be called by MainWindowViewModel.RefreshData,
            // causing the merchants collection to be reloaded from the DB and
            // thus undoing any changes made to it.
            if (_paymentSettingsService != null)
            {
                const bool raiseEvents = false;
                this.LoadData(raiseEvents);
            }
        }

        /// <summary>
        /// Initializes a new merchant account instance.
        /// </summary>
        /// <param name="vm"></param>
        public void InitializeNewMerchant(MerchantAccountViewModel vm)
        {
            this._paymentSettingsService.InitializeNewMerchant(vm.Model);
        }

        /// <summary>
        /// Adds a new merchant account to the merchant list.
        /// </summary>
        /// <param name="vm"></param>
        public void AddNewMerchant(MerchantAccountViewModel vm)
        {
            // Add the new merchant to the entity container.
            this._entities.AddEntity(vm.Model);
            vm.IsNewItem = false;
	        vm.SPSService = _spsService;
        }

        public List<string> BankAccounts
        {
            get
            {
                if (_bankAccounts == null)
                {
                    var existingAccts = _cmBankAccountService.GetARBankAccountListItems().Select(ba=>ba.BankAccount).ToList();
                    _bankAccounts = existingAccts.Union(Merchants.Select(m=>m.BankAccount).Distinct().ToList()).ToList();
                }
                return _bankAccounts;
            }
            set
            {
                if (_bankAccounts != value)
                {
                    _bankAccounts = value;
                    this.RaisePropertyChanged("BankAccounts");
                }
            }
        }

        /// <summary>
        /// Gets the custom merchant id max length
        /// </summary>
        public Int32 MaxMerchantIdLength
        {
            get { return 12; }
        }

        /// <summary>
        /// Gets the custom merchant key max length
        /// </summary>
        public Int32 MaxMerchantKeyLength
        {
            get { return 12; }
        }
        
        /// <summary>
        /// Returns false if the user does not have access to
        /// Electronic Account Settings; true otherwise.
        /// </summary>
        public bool IsAccessAllowed
        {
            get { return _taskSecurityService.AccessAllowed("AR > Electronic Account Settings"); }
        }

        public RelayCommand SaveCommand
        {
            get
            {
                return _saveCommand ?? (_saveCommand = new RelayCommand(
                    param =>
                    {
                        if (_paymentSettingsService == null) return;
                        string message;
                        foreach (var merchant in Merchants)
                        {
                            if (string.IsNullOrEmpty(merchant.MerchantId) || string.IsNullOrEmpty(merchant.MerchantKey))
                            {
                                return;
                            }
                            if (!merchant.IsValidMerchant(out message))
                            {
                                if (View != null && View is IElectronicAccountSettingsViewModelView)
                                {
                                    View.ShowErrorMessage(string.Format(Resources.IDS_SETTINGS_MERCHANT_VALIDATION_FAILED, merchant.MerchantId, merchant.MerchantKey, message));
                                }
                                return; // there are one or more invalid mid's with mkey's
                            }
                        }

                        if (Merchants.Select(m => m.BankAccount).Distinct().Count() < Merchants.Count)
                        {
                            if (View != null && View is IElectronicAccountSettingsViewModelView)
                            {
                                View.ShowErrorMessage(Resources.IDS_BANKACCOUNT_USED_MORE_THAN_ONCE);
                            }
                            return; //late entry, the user selected an existing bank account already tied to another merchant account, while this merchant has not been saved yet
                        }

                        try
                        {
                            this._paymentSettingsService.SaveChanges(this._entities.Entities);
                        }
                        catch (DataConflictWithObjectException)
                        {
                            if (View != null && View is IElectronicAccountSettingsViewModelView)
                            {
                                View.ShowErrorMessage(string.Format(Resources.IDS_CONCURRENCY_PLURAL_ERROR, "electronic account settings"));
                            }
                            this.RefreshData();
                        }
                        catch (ConstraintException)
                        {
                            if (View != null && View is IElectronicAccountSettingsViewModelView)
                            {
                                View.ShowErrorMessage(Resources.IDS_BANKACCOUNT_USED_MORE_THAN_ONCE); //late entry, the user selected an existing bank account already tied to another merchant account, while this merchant has not been saved yet
                            }
                        }
                        catch(Exception ex)
                        {
                            if (View != null && View is IElectronicAccountSettingsViewModelView)
                            {
                                View.HandleException(ex);
                            }
                        }
                        this.RefreshBankAccountListOnCreateNew();
                    },
                    param => _entities.HasChanges() && !Merchants.Any(m => !string.IsNullOrEmpty(m.Error))));
            }
        }

        public RelayCommand CancelCommand
        {
            get
            {
                return _cancelCommand ?? (_cancelCommand = new RelayCommand(
                    param =>
                    {
                        this.RefreshData();
                    },
                    param => this._entities.HasChanges()));
            }
        }

        private void RefreshData()
        {
            if (this._paymentSettingsService != null)
            {
                this._entities.Clear();
                this.Merchants.CollectionChanged -= this.Merchants_CollectionChanged;

                const bool raiseEvents = true;
                this.LoadData(raiseEvents);
            }
        }

        private void LoadData(Boolean raiseEvents = true)
        {
            this.Merchants = new ObservableCollection<MerchantAccountViewModel>(_paymentSettingsService.GetAllMerchants().Select(m => new MerchantAccountViewModel(m, _spsService, _messagePresentation)));
            foreach (var merchantViewModel in this.Merchants)
            {
                this._entities.AddEntity(merchantViewModel.Model);
            }

            // This is done here rather than in the constructor because the constructor
            // does not always get called when switching between views.
            this.Merchants.CollectionChanged += this.Merchants_CollectionChanged;

            if (this.Merchants.Count > 0)
            {
                if (raiseEvents)
                {
                    this.CurrentMerchant = this.Merchants[0];
                }
                else
                {
                    _currentMerchant = this.Merchants[0];
                }
            }
        }

        private void Merchants_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Called when the user deletes a merchant.
            if (e.Action == NotifyCollectionChangedAction.Remove)
            {
                foreach (var item in e.OldItems)
                {
                    var merchant = item as MerchantAccountViewModel;
                    if (merchant != null)
                    {
                        if (merchant.Model.EditedState != EditedState.New)
                        {
                            merchant.Model.EditedState = EditedState.Deleted;
                        }
                        else
                        {
                            merchant.Model.EditedState = EditedState.Detached;
                        }
                    }
                }
            }
        }

        public ObservableCollection<MerchantAccountViewModel> Merchants
        {
            get
            {
                return this._merchants;
            }
            private set
            {
                if (this._merchants != value)
                {
                    this._merchants = value;
                    this.RaisePropertyChanged("Merchants");
                }
            }
        }

        public object CurrentMerchant
        {
            get
            {
                return this._currentMerchant;
            }
            set
            {
                if (this._currentMerchant != value)
                {
                    this._currentMerchant = value;
                    this.RaisePropertyChanged("CurrentMerchant");
                }
            }
        }

		/// <summary>
		/// This property is used to set the action in the main view model which raises the event to have the 
		/// Manage REP view model load its bank account list on command. 
		/// </summary>
		public Action RefreshBankAccountListOnCreateNewAction
		{
			get { return _refreshBankAccountListOnCreateNew; }
			set { _refreshBankAccountListOnCreateNew = value; }
		}

		/// <summary>
		/// This is the call which is made to refresh the Manage REP view model's list of bank account
		/// list to ensure the content is up to date.  An action is used to communicate between the main
		/// window view model and the Manage REP module because safe data being passed across modules.
		/// 
		/// When a bank account is 'safed' or edited on the setup, and the data is saved the lookup dialog
		/// is called to refresh its data. 
		/// </summary>
		public void RefreshBankAccountListOnCreateNew()
		{
			if (_refreshBankAccountListOnCreateNew != null)
			{
				_refreshBankAccountListOnCreateNew();
			}
		}
		
        #region IMenuOptionViewModel Members

        public string Name
        {
            get
            {
                return this._name;
            }

            set
            {
                if (this._name != value)
                {
                    this._name = value;
                    this.RaisePropertyChanged("Name");
                }
            }
        }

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

        public IElectronicAccountSettingsViewModelView View { get; set; }

        public string HelpTopic
        {
            get
            {
                return _helpTopicName;
            }
        }

        public Boolean IsHelpAvailable
        {
            get { return true; }
        }

        #endregion
    }
}
