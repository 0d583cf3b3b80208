/*
 * Exposes the job number, description and two address lines of one JobAllFields record as bindable
 * properties for a new-job form. Each setter writes straight into the record and raises a change
 * notice only when the text differs. Swapping the record raises notices for all four properties so
 * bound fields re-read.
 */
namespace Sage.CRE300.AccountingUI.JC
{
    using System.Windows;
    using Sage.CRE300.AccountingCore.Entities;

    /// <summary>
    ///     Provides new job user control movel
    /// </summary>
    public class JobCostNewJobViewModel : ViewModelBase
    {
        #region Private member

        // Properties
        string _name = "New";                
        /// <summary>
        /// Starts as a blank record, so the getters below have an object to read before JobModel is
        /// ever assigned. It must not be set to null, because every getter dereferences it.
        /// </summary>
        private JobAllFields _model = new JobAllFields();

        #endregion

        #region // Constructor
        public JobCostNewJobViewModel()
        {

        }
        #endregion 

        #region Public Properties 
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
            get { return _model; }
            set
            {
                // On a different record, notices go out for JobModel and for each of the four
                // wrapped properties, since their values now come from another object. A property
                // added below needs its name added here as well.
                if (_model != value)
                {
                    _model = value;
                    RaisePropertyChanged("JobModel");
                    RaisePropertyChanged("Job");
                    RaisePropertyChanged("Description");
                    RaisePropertyChanged("Address1");
                    RaisePropertyChanged("Address2");
                }
            }
        }

        public string Job
        {
            get { return _model.Job; }
            set
            {
                // Comparing against the stored text keeps an unchanged value from raising a
                // notice. A new value is written directly onto the record itself.
                if (value != _model.Job)
                {
                    _model.Job = value;
                    RaisePropertyChanged("Job");
                }
            }
        }

        public string Description
        {
            get { return _model.Description; }
            set
            {
                if (value != _model.Description)
                {
                    _model.Description = value;
                    RaisePropertyChanged("Description");
                }
            }
        }

        public string Address1
        {
            get { return _model.Address1; }
            set
            {
                if (value != _model.Address1)
                {
                    _model.Address1 = value;
                    RaisePropertyChanged("Address1");
                }
            }
        }

        public string Address2
        {
            get { return _model.Address2; }
            set
            {
                if (value != _model.Address2)
                {
                    _model.Address2 = value;
                    RaisePropertyChanged("Address2");
                }
            }
        }

        #endregion
    }
}
