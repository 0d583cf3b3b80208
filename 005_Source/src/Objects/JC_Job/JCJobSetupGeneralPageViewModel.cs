/*
 * Wraps the general job fields of a JobAllFields model as bindable properties with change
 * notification. The constructor only stores the model. Each wrapper getter reads the matching
 * model member on every call. Each setter writes the model and raises a notification under its own
 * name, but only when the new value differs. Replacing the whole model through JobModel raises
 * JobModel and then every wrapper name listed in RaisePropertyChangedForAllProperties, so bound
 * controls reread from the new model, while Name lives in the view model itself and is untouched
 * when the model changes.
 */
using System;


using System.Windows;

using System.Windows.Controls;

using Sage.CRE300.Accounting;
using Sage.CRE300.AccountingCore;
using Sage.CRE300.AccountingCore.Entities;

using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Input;

using Telerik.Windows.Data;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Controls.Navigation;

namespace Sage.CRE300.AccountingUI.JC
{
    /// <summary>
    /// A view model for JCJobSetupGeneralPage.
    /// </summary>
    public class JCJobSetupGeneralPageViewModel : ViewModelBase
    {

        #region Data Members
        
        // Data members for properties
        private string _name;

        // Model
        private JobAllFields _model;
        #endregion
        
        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="JCJobSetupGeneralPageViewModel"/> class.
        /// </summary>
        public JCJobSetupGeneralPageViewModel(JobAllFields model)
        {
            // Only keeps the model and raises nothing, so controls bound later simply read the
            // current values. Every wrapper property reads a member of _model, so passing null
            // leaves them all throwing on access.
            _model = model;
 
        }
        #endregion


        #region Properties

        
        
        /// <summary>
        /// Gets or sets the name of the JCJobSetupGeneralPage.
        /// </summary>
        public string Name
        {
            // Name is held in its own field rather than in the model, so replacing JobModel keeps
            // its value and raises no Name notification.
            get { return _name; }
            set
            {
                // String != compares contents, so assigning an equal string raises nothing. Null
                // and an empty string count as different, so swapping one for the other does
                // raise.
                if (_name != value)
                {
                    _name = value;
                    RaisePropertyChanged("Name");
                }
            }
        }

        
        #region Model

        /// <summary>
        /// Exposes the backing model itself; wrappers such as Job or City read through whatever
        /// object this holds at the moment of the read.
        /// </summary>
        public JobAllFields JobModel
        {
            get
            {
                return _model;
            }
            set
            {
                // The test uses the equality operator of JobAllFields; assigning the model already
                // held skips the assignment and both notifications.
                if (_model != value)
                {
                    // Stored before any notification so that handlers rereading Job, City and the
                    // other wrappers already get values from the new model.
                    _model = value;

                    RaisePropertyChanged("JobModel"); // model
                    
                    // Raise the change notification for all the model
                    // properties.
                    RaisePropertyChangedForAllProperties();
                }
            }
        }

        /// <summary>
        /// Raises the change nofication indirectly for the model
        /// properties.
        /// </summary>
        private void RaisePropertyChangedForAllProperties()
        {
            // Each string must match a wrapper property name exactly, since handlers receive only
            // the name. A wrapper missing from this list keeps showing the old model's value after
            // JobModel is replaced. The order only decides the sequence in which handlers hear
            // about each name.
            RaisePropertyChanged("Job");
            RaisePropertyChanged("Description");
            RaisePropertyChanged("Address1");
            RaisePropertyChanged("Address2");
            RaisePropertyChanged("City");
            RaisePropertyChanged("State");
            RaisePropertyChanged("ZIPCode");
            RaisePropertyChanged("Type");
            RaisePropertyChanged("Size");
            RaisePropertyChanged("UnitDescription");
            RaisePropertyChanged("SecurityID");
            RaisePropertyChanged("SitePhoneNumber");
            RaisePropertyChanged("FaxPhoneNumber");
            RaisePropertyChanged("MiscPhoneNumber");
            RaisePropertyChanged("ProjectManager");
            RaisePropertyChanged("MiscTitle1");
            RaisePropertyChanged("MiscTitle2");
            RaisePropertyChanged("MiscTitle3");
            RaisePropertyChanged("MiscTitle4");
            RaisePropertyChanged("ProjectManagerEmail");
            RaisePropertyChanged("SuperintendentEmail");
            RaisePropertyChanged("ProjMgrSort");
            RaisePropertyChanged("UserDefKey2");
        }
        
        // Properties
        public string Job
       {
            // Reads the model on every call, so a value changed on the model directly shows up at
            // the next read, though no notification announces it.
            get { return _model.Job; }
            set
            {
                // Example: with "100" in the model, assigning "100" writes nothing and raises
                // nothing; assigning "101" writes it and raises Job once.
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
                // Each setter touches only its own model member; changing Address2 neither reads
                // nor notifies Address1, City or any other field.
                if (value != _model.Address2)
                {
                    _model.Address2 = value;
                    RaisePropertyChanged("Address2");
                }
            }
        }

        public string City
       {
            get { return _model.City; }
            set
            {
                if (value != _model.City)
                {
                    _model.City = value;
                    RaisePropertyChanged("City");
                }
            }
        }

        public string State
       {
            get { return _model.State; }
            set
            {
                if (value != _model.State)
                {
                    _model.State = value;
                    RaisePropertyChanged("State");
                }
            }
        }

        public string ZIPCode
       {
            get { return _model.ZIPCode; }
            set
            {
                // This setter applies no format or length check; whatever string arrives, null
                // included, is handed to the model as it is.
                if (value != _model.ZIPCode)
                {
                    _model.ZIPCode = value;
                    RaisePropertyChanged("ZIPCode");
                }
            }
        }

        public string Type
       {
            get { return _model.Type; }
            set
            {
                if (value != _model.Type)
                {
                    _model.Type = value;
                    RaisePropertyChanged("Type");
                }
            }
        }

        /// <summary>
        /// Size is uint, so only 0 through 4294967295 can reach this setter.
        /// </summary>
        public uint Size
       {
            get { return _model.Size; }
            set
            {
                // The comparison is by value, so setting 5 over 5 raises nothing, while 6 over 5
                // writes and raises Size once.
                if (value != _model.Size)
                {
                    _model.Size = value;
                    RaisePropertyChanged("Size");
                }
            }
        }

        public string UnitDescription
       {
            get { return _model.UnitDescription; }
            set
            {
                if (value != _model.UnitDescription)
                {
                    _model.UnitDescription = value;
                    RaisePropertyChanged("UnitDescription");
                }
            }
        }

        /// <summary>
        /// SecurityID is passed through like any other string; nothing in this setter checks it
        /// against other data before it reaches the model.
        /// </summary>
        public string SecurityID
       {
            get { return _model.SecurityID; }
            set
            {
                if (value != _model.SecurityID)
                {
                    _model.SecurityID = value;
                    RaisePropertyChanged("SecurityID");
                }
            }
        }

        public string SitePhoneNumber
       {
            get { return _model.SitePhoneNumber; }
            set
            {
                if (value != _model.SitePhoneNumber)
                {
                    _model.SitePhoneNumber = value;
                    RaisePropertyChanged("SitePhoneNumber");
                }
            }
        }

        public string FaxPhoneNumber
       {
            get { return _model.FaxPhoneNumber; }
            set
            {
                if (value != _model.FaxPhoneNumber)
                {
                    _model.FaxPhoneNumber = value;
                    RaisePropertyChanged("FaxPhoneNumber");
                }
            }
        }

        public string MiscPhoneNumber
       {
            get { return _model.MiscPhoneNumber; }
            set
            {
                if (value != _model.MiscPhoneNumber)
                {
                    _model.MiscPhoneNumber = value;
                    RaisePropertyChanged("MiscPhoneNumber");
                }
            }
        }

        public string ProjectManager
       {
            get { return _model.ProjectManager; }
            set
            {
                // ProjectManager, ProjectManagerEmail and ProjMgrSort are separate model members;
                // setting one here neither updates nor notifies the others.
                if (value != _model.ProjectManager)
                {
                    _model.ProjectManager = value;
                    RaisePropertyChanged("ProjectManager");
                }
            }
        }

        public string MiscTitle1
       {
            get { return _model.MiscTitle1; }
            set
            {
                if (value != _model.MiscTitle1)
                {
                    _model.MiscTitle1 = value;
                    RaisePropertyChanged("MiscTitle1");
                }
            }
        }

        public string MiscTitle2
       {
            get { return _model.MiscTitle2; }
            set
            {
                if (value != _model.MiscTitle2)
                {
                    _model.MiscTitle2 = value;
                    RaisePropertyChanged("MiscTitle2");
                }
            }
        }

        public string MiscTitle3
       {
            get { return _model.MiscTitle3; }
            set
            {
                if (value != _model.MiscTitle3)
                {
                    _model.MiscTitle3 = value;
                    RaisePropertyChanged("MiscTitle3");
                }
            }
        }

        public string MiscTitle4
       {
            get { return _model.MiscTitle4; }
            set
            {
                if (value != _model.MiscTitle4)
                {
                    _model.MiscTitle4 = value;
                    RaisePropertyChanged("MiscTitle4");
                }
            }
        }

        public string ProjectManagerEmail
       {
            get { return _model.ProjectManagerEmail; }
            set
            {
                if (value != _model.ProjectManagerEmail)
                {
                    _model.ProjectManagerEmail = value;
                    RaisePropertyChanged("ProjectManagerEmail");
                }
            }
        }

        /// <summary>
        /// Neither email setter checks the form of the text; any string, including an empty one, is
        /// written when it differs from the stored value.
        /// </summary>
        public string SuperintendentEmail
       {
            get { return _model.SuperintendentEmail; }
            set
            {
                if (value != _model.SuperintendentEmail)
                {
                    _model.SuperintendentEmail = value;
                    RaisePropertyChanged("SuperintendentEmail");
                }
            }
        }

        public string ProjMgrSort
       {
            get { return _model.ProjMgrSort; }
            set
            {
                if (value != _model.ProjMgrSort)
                {
                    _model.ProjMgrSort = value;
                    RaisePropertyChanged("ProjMgrSort");
                }
            }
        }

        public string UserDefKey2
       {
            get { return _model.UserDefKey2; }
            set
            {
                // UserDefKey2 is the last name in RaisePropertyChangedForAllProperties. A wrapper
                // added after it needs a matching line there, or a model swap will leave that
                // wrapper stale.
                if (value != _model.UserDefKey2)
                {
                    _model.UserDefKey2 = value;
                    RaisePropertyChanged("UserDefKey2");
                }
            }
        }

        #endregion
        #endregion


    }
}
