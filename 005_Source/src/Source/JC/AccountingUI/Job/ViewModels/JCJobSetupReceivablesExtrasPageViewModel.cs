/*
 * Holds the job shown on the job setup's receivables extras page and the page's name, and raises a
 * property change when either is replaced.
 */
using Sage.CRE300.AccountingCore.Entities;

namespace Sage.CRE300.AccountingUI.JC
{
    /// <summary>
    /// A view model for JCJobSetupReceivablesExtrasView: the job it shows.
    /// </summary>
    public class JCJobSetupReceivablesExtrasPageViewModel : ViewModelBase
    {
        #region Data Members

        private string _name;

        // Model
        private JobAllFields _model;
        #endregion

        #region Constructor
        /// <summary>
        /// The job comes from whoever builds the page; the JobModel setter can replace it later.
        /// </summary>
        public JCJobSetupReceivablesExtrasPageViewModel(JobAllFields model)
        {
            _model = model;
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
                // Notifies only on a change, so bound views refresh when another job object is
                // assigned.
                if (_model != value)
                {
                    _model = value;
                    RaisePropertyChanged("JobModel");
                }
            }
        }
        #endregion
    }
}
