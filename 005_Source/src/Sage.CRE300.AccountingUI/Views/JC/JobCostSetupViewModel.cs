/*
 * Runs a job setup screen around one job record, which is fetched by key through the full-fields
 * repository and handed to the General page. The constructor builds three pages, three menu
 * options and three content layouts, and selects the first of each. LoadJob replaces the record,
 * sets JobIsLoaded to whether a job was found, and rebuilds the title. InitializeModel rebinds the
 * current record, clears the loaded flag and rebuilds the title. The list-fields repository is
 * used only by the select-job menu option.
 */
using System;
using Sage.CRE300.AccountingCore.Entities;
using Sage.CRE300.AccountingUI.Setup;
using Sage.CRE300.AccountingCore.Interfaces;

namespace Sage.CRE300.AccountingUI.JC
{
    /// <summary>
    /// Setup view model for job cost jobs.
    /// </summary>
    public class JobCostSetupViewModel : SetupViewModel
    {
        /// <summary>
        /// Starts as an empty record, so the General page built in the constructor and SetTitle
        /// have a non-null model before any job is loaded.
        /// </summary>
        private Sage.CRE300.AccountingCore.Entities.JobAllFields _model = new Sage.CRE300.AccountingCore.Entities.JobAllFields();
        private IJobAllFieldsRepository _jobAllFieldsRepository;
        private IJobListFieldsRepository _jobListFieldsRepository;
        private bool _jobIsLoaded;

        private JobCostSetupGeneralPageViewModel _generalPageViewModel;
        private JobCostSetupStatusPageViewModel _statusPageViewModel;
        private JobCostSetupBillingInfoPageViewModel _billingInfoPageViewModel;
        private JobCostSetupSelectJobViewModel _selectJobViewModel;
        private JobCostNewJobViewModel _newJobViewModel;
        private JobCostSetupViewOptionsViewModel _viewOptionsViewModel;


        /// <summary>
        /// Construct my Setup View Model
        /// </summary>
        public JobCostSetupViewModel(IJobAllFieldsRepository jobAllFieldRepository,
            IJobListFieldsRepository jobListFieldRepository)
        {
            _jobAllFieldsRepository = jobAllFieldRepository;
            _jobListFieldsRepository = jobListFieldRepository;

            // Both repositories must be assigned before this call, because the select-job menu
            // option is given _jobListFieldsRepository here.
            LoadViewModels();
        }

        public void InitializeModel()
        {
            _generalPageViewModel.JobModel = _model;
            // Clears the flag even if a job was loaded before; the record itself is kept.
            JobIsLoaded = false;
            SetTitle();
        }

        public void LoadJob(string job)
        {
            _model = _jobAllFieldsRepository.Get(job);
            // The flag is taken before a null result is replaced. For an unknown key, Get
            // returning null gives JobIsLoaded false and a blank record on the pages.
            JobIsLoaded = _model != null;
            if (_model == null)
                _model = new Sage.CRE300.AccountingCore.Entities.JobAllFields();
            // The General page got the earlier instance at construction, so it must be pointed at
            // the new record.
            _generalPageViewModel.JobModel = _model;
            SetTitle();
        }

        public bool JobIsLoaded
        {
            get { return _jobIsLoaded; }
            set
            {
                // Raises the change notification only on an actual change, so setting the same
                // value twice notifies once.
                if (_jobIsLoaded != value)
                {
                    _jobIsLoaded = value;
                    this.RaisePropertyChanged("JobIsLoaded");
                }
            }
        }

        private void SetTitle()
        {
            string title = _model.Description;
            // For example, Description "Main St" and Job "1001" give "Main St (1001)"; an empty
            // job key leaves just the description.
            if (!String.IsNullOrEmpty(_model.Job))
                title += String.Format(" ({0})", _model.Job);
            this.Title = title;
        }

        private void LoadViewModels()
        {
            PageViews.Clear();
            _generalPageViewModel = new JobCostSetupGeneralPageViewModel(_model);
            _generalPageViewModel.Name = "General";
            _statusPageViewModel = new JobCostSetupStatusPageViewModel();
            _statusPageViewModel.Name = "Status";
            _billingInfoPageViewModel = new JobCostSetupBillingInfoPageViewModel();
            _billingInfoPageViewModel.Name = "Billing Info";

            PageViews.Add(_generalPageViewModel);
            PageViews.Add(_statusPageViewModel);
            PageViews.Add(_billingInfoPageViewModel);

            // Index 0 is the General page because it was added first; the menu and content view
            // below pick their first entries the same way.
            this.CurrentPageView = PageViews[0];

            //create the menu option instances.
            MenuOptions.Clear();
            _selectJobViewModel = new JobCostSetupSelectJobViewModel(_jobListFieldsRepository, this);
            _newJobViewModel = new JobCostNewJobViewModel();
            _viewOptionsViewModel = new JobCostSetupViewOptionsViewModel(this);
            
            MenuOptions.Add(_selectJobViewModel);
            MenuOptions.Add(_newJobViewModel);
            MenuOptions.Add(_viewOptionsViewModel);
            
            this.CurrentMenu = MenuOptions[0];

            //create the view content option instances.
            ViewContentOptions.Clear();
            ViewContentOptions.Add(new SetupTabbedContentViewModel(this) { Name = "Tabbed" });
            ViewContentOptions.Add(new SetupTiledContentViewModel(this) { Name = "Tiled" });
            ViewContentOptions.Add(new SetupExpanderContentViewModel(this) { Name = "Expander" });
            this.CurrentContentView = ViewContentOptions[0];
        }
    }
}
