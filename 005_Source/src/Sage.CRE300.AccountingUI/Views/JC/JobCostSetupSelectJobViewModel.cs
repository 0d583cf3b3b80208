/*
 * Lists the open jobs for the job cost setup's Select menu and loads a job into the setup as soon
 * as one is picked. The list is read from the repository on first access and kept. Picking a job
 * calls LoadJob on the owning setup view model, then switches the setup to its content view when a
 * handler is set.
 */
using System.Collections.ObjectModel;
using Sage.CRE300.AccountingCore.Entities;
using Sage.CRE300.AccountingCore.Interfaces;

namespace Sage.CRE300.AccountingUI.JC
{
    /// <summary>
    /// The Select menu of the job cost setup: the open jobs, the one to load.
    /// </summary>
    public class JobCostSetupSelectJobViewModel : ViewModelBase
    {
        private readonly IJobListFieldsRepository _repository;
        private readonly JobCostSetupViewModel _setupViewModel;
        private string _name = "Select";
        private JobListFields _selectedJob;
        private ObservableCollection<JobListFields> _jobs;

        public JobCostSetupSelectJobViewModel(IJobListFieldsRepository repository, JobCostSetupViewModel setupViewModel)
        {
            _repository = repository;
            _setupViewModel = setupViewModel;
        }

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

        public ObservableCollection<JobListFields> Jobs
        {
            // Read once and cached, since nothing resets _jobs; jobs opened or closed afterwards
            // appear only in a new instance.
            get { return _jobs ?? (_jobs = new ObservableCollection<JobListFields>(_repository.GetAllOpenJobs())); }
        }

        /// <summary>
        /// The job picked in the list: setting it loads it into the setup.
        /// </summary>
        public JobListFields SelectedJob
        {
            get { return _selectedJob; }
            set
            {
                if (_selectedJob != value)
                {
                    _selectedJob = value;
                    RaisePropertyChanged("SelectedJob");
                    // Clearing the selection raises the change but loads nothing.
                    if (_selectedJob != null)
                    {
                        // The job loads before the switch, so the content view opens on the chosen
                        // job. Picking the current job again does nothing because the setter
                        // returns early.
                        _setupViewModel.LoadJob(_selectedJob.Job);
                        if (_setupViewModel.SwitchToContentView != null)
                            _setupViewModel.SwitchToContentView();
                    }
                }
            }
        }
    }
}
