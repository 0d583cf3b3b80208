using System.Collections.ObjectModel;
using Sage.CRE300.AccountingCore.Entities;
using Sage.CRE300.AccountingCore.Interfaces;

namespace Sage.CRE300.AccountingUI.JC
{
    /// <summary>
    /// A view model for JCJobSetupSelectJobView: the open jobs, the one to load into the job setup.
    /// </summary>
    public class JCJobSetupSelectJobViewModel : ViewModelBase
    {
        #region Data Members

        private readonly IJobListFieldsRepository _repository;
        private readonly JCJobSetupViewModel _setupViewModel;
        private string _name = "Select";
        private bool _groupByType;
        private JobListFields _selectedJob;
        private ObservableCollection<JobListFields> _jobs;
        #endregion

        #region Constructor
        public JCJobSetupSelectJobViewModel(IJobListFieldsRepository repository, JCJobSetupViewModel setupViewModel)
        {
            _repository = repository;
            _setupViewModel = setupViewModel;
        }
        #endregion

        #region Properties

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

        /// <summary>
        /// The open jobs (read on first use and by the advanced search).
        /// </summary>
        public ObservableCollection<JobListFields> Jobs
        {
            get { return _jobs ?? (_jobs = new ObservableCollection<JobListFields>(_repository.GetAllOpenJobs())); }
        }

        public JobListFields SelectedJob
        {
            get { return _selectedJob; }
            set
            {
                if (_selectedJob != value)
                {
                    _selectedJob = value;
                    RaisePropertyChanged("SelectedJob");
                }
            }
        }

        /// <summary>
        /// Whether the advanced search groups the jobs by type.
        /// </summary>
        public bool GroupByType
        {
            get { return _groupByType; }
            set
            {
                if (_groupByType != value)
                {
                    _groupByType = value;
                    RaisePropertyChanged("GroupByType");
                }
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Loads the selected job into the job setup.
        /// </summary>
        public void ChangeToSelectedJob()
        {
            if (_selectedJob != null)
            {
                _setupViewModel.Load(_selectedJob.Job);
                if (_setupViewModel.SwitchToContentView != null)
                    _setupViewModel.SwitchToContentView();
            }
        }

        /// <summary>
        /// Reads the open jobs again.
        /// </summary>
        public void PerformAdvancedSearch()
        {
            _jobs = null;
            RaisePropertyChanged("Jobs");
        }
        #endregion
    }
}
