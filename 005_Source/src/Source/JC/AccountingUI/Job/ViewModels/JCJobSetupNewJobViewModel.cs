using System.Windows.Input;
using Sage.CRE300.AccountingCore.Entities;

namespace Sage.CRE300.AccountingUI.JC
{
    /// <summary>
    /// A view model for JCJobSetupNewJobView: the job it shows.
    /// </summary>
    public class JCJobSetupNewJobViewModel : ViewModelBase
    {
        #region Data Members

        private string _name;

        // Model
        private JobAllFields _model;

        private readonly JCJobSetupViewModel _setupViewModel;
        private ICommand _newJobCommand;
        #endregion

        #region Constructor
        public JCJobSetupNewJobViewModel(JCJobSetupViewModel setupViewModel)
        {
            _setupViewModel = setupViewModel;
        }
        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the name of the page.
        /// </summary>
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

        public JobAllFields JobModel
        {
            get
            {
                return _model;
            }
            set
            {
                if (_model != value)
                {
                    _model = value;
                    RaisePropertyChanged("JobModel");
                }
            }
        }

        /// <summary>
        /// Starts a new job in the job setup: a blank job on every page, saved as a new job.
        /// </summary>
        public ICommand NewJobCommand
        {
            get { return _newJobCommand ?? (_newJobCommand = new RelayCommand(p => _setupViewModel.InitializeModel())); }
        }
        #endregion
    }
}
