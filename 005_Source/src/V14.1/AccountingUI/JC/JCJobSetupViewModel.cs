namespace Sage.CRE300.AccountingUI.JC
{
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
        IJobListFieldsRepository _listFieldsRepository;

        // Properties
        bool _isLoaded;

        // Model
        private JobAllFields _model = new JobAllFields();


        // Page ViewModels
        JCJobSetupGeneralPageViewModel _generalPageViewModel;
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
           

            IsLoaded = false;

            // Update title
            SetTitle();
        }


        public void Load(string key)
        {
            // Get the model
            _model = _allFieldsRepository.Get(key);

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
            string title = _model.Description;

            if (!string.IsNullOrEmpty(_model.Job))
                title += string.Format(" ({0})", _model.Job);

            Title = title;
        }

        #endregion

        #region View Model Initialization

        void LoadViewModels()
        {
        }

        #endregion
    }
}
