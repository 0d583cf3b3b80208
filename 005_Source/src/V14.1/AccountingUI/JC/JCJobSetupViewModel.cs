/*
 * Drives the job setup window: one job record is shared by twenty-three page view models, with
 * menu and layout choices built around them. The constructor stores both repositories, then builds
 * every page, menu option and content layout over an initially blank record. Load fetches a record
 * by key and hands that same instance to every page. When nothing is found, it falls back to
 * InitializeModel, which hands every page a fresh blank record. IsLoaded, set by those two paths,
 * decides whether SaveCommand updates or adds; after a save the repository can find, the select
 * list is refreshed and the record reloaded.
 */
namespace Sage.CRE300.AccountingUI.JC
{
    using System.Windows.Input;
    using Sage.CRE300.AccountingCore.Interfaces;
    using Sage.CRE300.AccountingCore.Entities;
    using Sage.CRE300.AccountingUI.Setup;

    /// <summary>
    /// MVVM ViewModel
    /// </summary>
    public class JCJobSetupViewModel : SetupViewModel
    {
        #region Private Members

        // Repositories
        IJobAllFieldsRepository _allFieldsRepository;
        /// <summary>
        /// _listFieldsRepository is only handed to the select-job menu option; this class runs no
        /// queries with it itself.
        /// </summary>
        IJobListFieldsRepository _listFieldsRepository;

        // Properties
        bool _isLoaded;

        // Model
        private JobAllFields _model = new JobAllFields();


        // Page ViewModels
        JCJobSetupGeneralPageViewModel _generalPageViewModel;
        /// <summary>
        /// Each page field is created and added to PageViews in LoadViewModels and re-pointed at
        /// the current record in both InitializeModel and Load, so a new page needs an entry in all
        /// three places.
        /// </summary>
        JCJobSetupStatusPageViewModel _statusPageViewModel;
        JCJobSetupBillingInfoPageViewModel _billingInfoPageViewModel;
        JCJobSetupScopePRandEQPageViewModel _scopePRandEQPageViewModel;
        JCJobSetupAPandGLPageViewModel _aPandGLPageViewModel;
        JCJobSetupJobCompliancePageViewModel _jobCompliancePageViewModel;
        JCJobSetupNoARMPageViewModel _noARMPageViewModel;
        JCJobSetupContractTotalsPageViewModel _contractTotalsPageViewModel;
        JCJobSetupReceivablesPageViewModel _receivablesPageViewModel;
        JCJobSetupEstimateTotalsPageViewModel _estimateTotalsPageViewModel;
        JCJobSetupCostTotalsPageViewModel _costTotalsPageViewModel;
        JCJobSetupAccumulationTotalsPageViewModel _accumulationTotalsPageViewModel;
        JCJobSetupAccumulationPeriodTotalsPageViewModel _accumulationPeriodTotalsPageViewModel;
        JCJobSetupDollarsPaidPageViewModel _dollarsPaidPageViewModel;
        JCJobSetupMWandCustomTotalPageViewModel _mWandCustomTotalPageViewModel;

        /// <summary>
        /// The extras pages get the same treatment as the pages above and follow them in page
        /// order.
        /// </summary>
        JCJobSetupContractTotalsExtrasPageViewModel _contractTotalsExtrasPageViewModel;
        JCJobSetupReceivablesExtrasPageViewModel _receivablesExtrasPageViewModel;
        JCJobSetupEstimateTotalsExtrasPageViewModel _estimateTotalsExtrasPageViewModel;
        JCJobSetupCostTotalsExtrasPageViewModel _costTotalsExtrasPageViewModel;
        JCJobSetupAccumulationTotalsExtrasPageViewModel _accumulationTotalsExtrasPageViewModel;
        JCJobSetupAccumulationPeriodTotalsExtrasPageViewModel _accumulationPeriodTotalsExtrasPageViewModel;
        JCJobSetupDollarsPaidExtrasPageViewModel _dollarsPaidExtrasPageViewModel;
        JCJobSetupMWandCustomTotalExtrasPageViewModel _mWandCustomTotalExtrasPageViewModel;
        
        // Refactored Views
        JCJobSetupSelectJobViewModel _selectViewModel;
        /// <summary>
        /// _newViewModel is only placed in MenuOptions; nothing else in this class reads it.
        /// </summary>
        JCJobSetupNewJobViewModel _newViewModel;
       
        // View Options
        SetupViewOptionsViewModel _viewOptionsViewModel;
        #endregion

        #region Constructors

        /// <summary>
        /// Construct the job setup view model
        /// </summary>
        public JCJobSetupViewModel(IJobAllFieldsRepository allFieldsRepository, IJobListFieldsRepository listFieldsRepository)
        {
            // Bind the repository
            _allFieldsRepository = allFieldsRepository;
            // Both repositories must be stored before LoadViewModels runs, because it passes
            // _listFieldsRepository to the select-job view model; reversing the order would hand
            // that view model null.
            _listFieldsRepository= listFieldsRepository;


            // Load our view models
            LoadViewModels();
        }

        #endregion

        #region Sidebar Actions

        /// <summary>
        /// Initialize the model
        /// </summary>
        public void InitializeModel()
        {
            // A blank record replaces the shared one, and every page must be given it; a page left
            // out would keep showing and editing the previous job.
            _model = new JobAllFields();
            _generalPageViewModel.JobModel = _model; 
            _statusPageViewModel.JobModel= _model;
            _billingInfoPageViewModel.JobModel= _model;
            _scopePRandEQPageViewModel.JobModel= _model;
            _aPandGLPageViewModel.JobModel= _model;
            _jobCompliancePageViewModel.JobModel= _model;
            _noARMPageViewModel.JobModel= _model;
            _contractTotalsPageViewModel.JobModel= _model;
            _receivablesPageViewModel.JobModel = _model;
            _estimateTotalsPageViewModel.JobModel = _model;
            _costTotalsPageViewModel.JobModel = _model;
            _accumulationTotalsPageViewModel.JobModel = _model;
            _accumulationPeriodTotalsPageViewModel.JobModel = _model;
            _dollarsPaidPageViewModel.JobModel = _model;
            _mWandCustomTotalPageViewModel.JobModel = _model;
            _contractTotalsExtrasPageViewModel.JobModel = _model;
            _receivablesExtrasPageViewModel.JobModel = _model;
            _estimateTotalsExtrasPageViewModel.JobModel = _model;
            _costTotalsExtrasPageViewModel.JobModel = _model;
            _accumulationTotalsExtrasPageViewModel.JobModel = _model;
            _accumulationPeriodTotalsExtrasPageViewModel.JobModel = _model;
            _dollarsPaidExtrasPageViewModel.JobModel = _model;
            _mWandCustomTotalExtrasPageViewModel.JobModel = _model;
           

            // Clearing the flag makes the next save an Add rather than an Update.
            IsLoaded = false;

            // Update title
            SetTitle();
        }


        /// <summary>
        /// Replaces the shared record with the repository's record for key. When Get returns null
        /// for an unknown key, the method falls through to InitializeModel, so the window shows a
        /// blank new job with IsLoaded false and no page is handed null. SaveCommand also calls
        /// this after a save to reread the stored record.
        /// </summary>
        public void Load(string key)
        {
            // Get the model
            _model = _allFieldsRepository.Get(key);
            if (_model == null)
            {
                InitializeModel();
                return;
            }

            // Every page gets the same instance, so edits made on any page land in the object that
            // SaveCommand writes.
            _generalPageViewModel.JobModel = _model;
            _statusPageViewModel.JobModel = _model;
            _billingInfoPageViewModel.JobModel = _model;
            _scopePRandEQPageViewModel.JobModel = _model;
            _aPandGLPageViewModel.JobModel = _model;
            _jobCompliancePageViewModel.JobModel = _model;
            _noARMPageViewModel.JobModel = _model;
            _contractTotalsPageViewModel.JobModel = _model;
            _receivablesPageViewModel.JobModel = _model;
            _estimateTotalsPageViewModel.JobModel = _model;
            _costTotalsPageViewModel.JobModel = _model;
            _accumulationTotalsPageViewModel.JobModel = _model;
            _accumulationPeriodTotalsPageViewModel.JobModel = _model;
            _dollarsPaidPageViewModel.JobModel = _model;
            _mWandCustomTotalPageViewModel.JobModel = _model;
            _contractTotalsExtrasPageViewModel.JobModel = _model;
            _receivablesExtrasPageViewModel.JobModel = _model;
            _estimateTotalsExtrasPageViewModel.JobModel = _model;
            _costTotalsExtrasPageViewModel.JobModel = _model;
            _accumulationTotalsExtrasPageViewModel.JobModel = _model;
            _accumulationPeriodTotalsExtrasPageViewModel.JobModel = _model;
            _dollarsPaidExtrasPageViewModel.JobModel = _model;
            _mWandCustomTotalExtrasPageViewModel.JobModel = _model;

            // Set the flag
            if (_model != null)
                IsLoaded = true;

            // Update title
            SetTitle();
        }

        /// <summary>
        /// Flag: Is the model loaded?
        /// </summary>
        public bool IsLoaded
        {
            get { return _isLoaded; }
            set
            {
                // The notice is raised only on an actual change, so loading one found job after
                // another does not re-notify bound controls.
                if (_isLoaded != value)
                {
                    _isLoaded = value;
                    RaisePropertyChanged("IsLoaded");
                }
            }
        }

        /// <summary>
        /// Helper to set the title
        /// </summary>
        void SetTitle()
        {
            // Must run after _model is assigned, since it reads from the record. Example:
            // Description "Office Build" with Job "1001" gives "Office Build (1001)"; with Job
            // null or empty the title is the description alone.
            string title = _model.Description;

            if (!string.IsNullOrEmpty(_model.Job))
                title += string.Format(" ({0})", _model.Job);

            Title = title;
        }

        /// <summary>
        /// Cached command: it is built on the first read of SaveCommand and reused after that.
        /// </summary>
        ICommand _saveCommand;

        /// <summary>
        /// Saves the job to the JC master file: adds a new job, updates a loaded one, then loads it again.
        /// </summary>
        public ICommand SaveCommand
        {
            get
            {
                return _saveCommand ?? (_saveCommand = new RelayCommand(param =>
                {
                    // IsLoaded is true only after a Load that found its key. A record shown after
                    // InitializeModel or a failed lookup is therefore added, and one fetched by
                    // key is updated.
                    if (IsLoaded)
                        _allFieldsRepository.Update(_model);
                    else
                        _allFieldsRepository.Add(_model);

                    // Add skips a job without an ID: when nothing was added, the window stays on the new job.
                    if (_allFieldsRepository.Get(_model.Job) == null)
                        return;

                    // First refreshes the select-job search results, so a newly added job can
                    // appear there. Then it rereads the saved job by its Job value; Load assigns
                    // what Get returns to every page and sets IsLoaded, so a later save of the
                    // same job takes the Update path.
                    _selectViewModel.PerformAdvancedSearch();
                    Load(_model.Job);
                }));
            }
        }

        #endregion

        #region View Model Initialization

        /// <summary>
        /// Called from the constructor. Each collection from the base class is cleared before it is
        /// filled, so it holds only the entries created here. Each current selection is set to the
        /// first entry only after the adds, since indexing an empty collection would throw.
        /// </summary>
        void LoadViewModels()
        {
            // Create the page view model instances.
            PageViews.Clear();
            // Every page is constructed with the blank record from the field initializer, so all
            // pages share one object before any Load or InitializeModel.
            _generalPageViewModel = new JCJobSetupGeneralPageViewModel(_model) { Name = "General" };
            _statusPageViewModel = new JCJobSetupStatusPageViewModel(_model) { Name = "Status" };
            _billingInfoPageViewModel = new JCJobSetupBillingInfoPageViewModel(_model) { Name = "Billing Info" };
            _scopePRandEQPageViewModel = new JCJobSetupScopePRandEQPageViewModel(_model) { Name = "Scope, PR and EQ" };
            _aPandGLPageViewModel = new JCJobSetupAPandGLPageViewModel(_model) { Name = "AP and GL" };
            _jobCompliancePageViewModel = new JCJobSetupJobCompliancePageViewModel(_model) { Name = "Job Compliance" };
            _noARMPageViewModel = new JCJobSetupNoARMPageViewModel(_model) { Name = "No AR" };
            _contractTotalsPageViewModel = new JCJobSetupContractTotalsPageViewModel(_model) { Name = "Contract Totals" };
            _receivablesPageViewModel = new JCJobSetupReceivablesPageViewModel(_model) { Name = "Receivables" };
            _estimateTotalsPageViewModel = new JCJobSetupEstimateTotalsPageViewModel(_model) { Name = "Estimate Totals" };
            _costTotalsPageViewModel = new JCJobSetupCostTotalsPageViewModel(_model) { Name = "Cost Totals" };
            _accumulationTotalsPageViewModel = new JCJobSetupAccumulationTotalsPageViewModel(_model) { Name = "Accumulation Totals" };
            _accumulationPeriodTotalsPageViewModel = new JCJobSetupAccumulationPeriodTotalsPageViewModel(_model) { Name = "Accumulation Period Totals" };
            _dollarsPaidPageViewModel = new JCJobSetupDollarsPaidPageViewModel(_model) { Name = "Dollars Paid" };
            _mWandCustomTotalPageViewModel = new JCJobSetupMWandCustomTotalPageViewModel(_model) { Name = "MW and Custom Total" };
            _contractTotalsExtrasPageViewModel = new JCJobSetupContractTotalsExtrasPageViewModel(_model) { Name = "Contract Totals Extras" };
            _receivablesExtrasPageViewModel = new JCJobSetupReceivablesExtrasPageViewModel(_model) { Name = "Receivables Extras" };
            _estimateTotalsExtrasPageViewModel = new JCJobSetupEstimateTotalsExtrasPageViewModel(_model) { Name = "Estimate Totals Extras" };
            _costTotalsExtrasPageViewModel = new JCJobSetupCostTotalsExtrasPageViewModel(_model) { Name = "Cost Totals Extras" };
            _accumulationTotalsExtrasPageViewModel = new JCJobSetupAccumulationTotalsExtrasPageViewModel(_model) { Name = "Accumulation Totals Extras" };
            _accumulationPeriodTotalsExtrasPageViewModel = new JCJobSetupAccumulationPeriodTotalsExtrasPageViewModel(_model) { Name = "Accumulation Period Totals Extras" };
            _dollarsPaidExtrasPageViewModel = new JCJobSetupDollarsPaidExtrasPageViewModel(_model) { Name = "Dollars Paid Extras" };
            _mWandCustomTotalExtrasPageViewModel = new JCJobSetupMWandCustomTotalExtrasPageViewModel(_model) { Name = "MW and Custom Total Extras" };

            // Insertion order sets the page order: General first, with the extras pages after all
            // the standard pages.
            PageViews.Add(_generalPageViewModel);
            PageViews.Add(_statusPageViewModel);
            PageViews.Add(_billingInfoPageViewModel);
            PageViews.Add(_scopePRandEQPageViewModel);
            PageViews.Add(_aPandGLPageViewModel);
            PageViews.Add(_jobCompliancePageViewModel);
            PageViews.Add(_noARMPageViewModel);
            PageViews.Add(_contractTotalsPageViewModel);
            PageViews.Add(_receivablesPageViewModel);
            PageViews.Add(_estimateTotalsPageViewModel);
            PageViews.Add(_costTotalsPageViewModel);
            PageViews.Add(_accumulationTotalsPageViewModel);
            PageViews.Add(_accumulationPeriodTotalsPageViewModel);
            PageViews.Add(_dollarsPaidPageViewModel);
            PageViews.Add(_mWandCustomTotalPageViewModel);
            PageViews.Add(_contractTotalsExtrasPageViewModel);
            PageViews.Add(_receivablesExtrasPageViewModel);
            PageViews.Add(_estimateTotalsExtrasPageViewModel);
            PageViews.Add(_costTotalsExtrasPageViewModel);
            PageViews.Add(_accumulationTotalsExtrasPageViewModel);
            PageViews.Add(_accumulationPeriodTotalsExtrasPageViewModel);
            PageViews.Add(_dollarsPaidExtrasPageViewModel);
            PageViews.Add(_mWandCustomTotalExtrasPageViewModel);

            // The window opens on the General page, the first one added.
            this.CurrentPageView = PageViews[0];

            // Create the menu option instances.
            MenuOptions.Clear();
            // The select-job and new-job options receive this view model. The select option also
            // gets the list repository, and SaveCommand later calls its PerformAdvancedSearch.
            _selectViewModel = new JCJobSetupSelectJobViewModel(_listFieldsRepository, this);
            _newViewModel = new JCJobSetupNewJobViewModel(this) { Name = "New" };
            _viewOptionsViewModel = new SetupViewOptionsViewModel(this);

            MenuOptions.Add(_selectViewModel);
            MenuOptions.Add(_newViewModel);
            MenuOptions.Add(_viewOptionsViewModel);

            // Select-job, the first option added, is the initial menu.
            this.CurrentMenu = MenuOptions[0];

            // Create the view content option instances.
            ViewContentOptions.Clear();
            ViewContentOptions.Add(new SetupTabbedContentViewModel(this) { Name = "Tabbed" });
            ViewContentOptions.Add(new SetupTiledContentViewModel(this) { Name = "Tiled" });
            ViewContentOptions.Add(new SetupExpanderContentViewModel(this) { Name = "Expander" });
            // Tabbed, the first content option added, is the initial layout.
            this.CurrentContentView = ViewContentOptions[0];
        }

        #endregion
    }
}
