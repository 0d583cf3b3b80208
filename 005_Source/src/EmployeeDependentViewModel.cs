namespace Sage.CRE300.AccountingUI.AffordableCareAct.ViewModel
{
    using System;
    using System.Globalization;
    using Sage.CRE300.AccountingCore.Entities;
    using Sage.CRE300.AccountingUI.MvvmInfrastructure;
    using Sage.CRE300.AccountingUI.Properties;


    /// <summary>
    ///   Defines the EmployeeDependentViewModel class.
    /// </summary>
    public class EmployeeDependentViewModel : ValidatableViewModelBase
    {
        #region Fields
        private PREmpDependents         sourceDependent;    // The source dependent to wrap
        private String                  name;               // The dependent's name
        private DateTime?               dob;                // The dependent's date of birth
        private Boolean                 _janCoverage;       // Jan coverage flag
        private Boolean                 _febCoverage;       // Feb coverage flag
        private Boolean                 _marCoverage;       // Mar coverage flag
        private Boolean                 _aprCoverage;       // Apr coverage flag
        private Boolean                 _mayCoverage;       // May coverage flag
        private Boolean                 _junCoverage;       // Jun coverage flag
        private Boolean                 _julCoverage;       // Jul coverage flag
        private Boolean                 _augCoverage;       // Aug coverage flag
        private Boolean                 _sepCoverage;       // Sep coverage flag
        private Boolean                 _octCoverage;       // Oct coverage flag
        private Boolean                 _novCoverage;       // Nov coverage flag
        private Boolean                 _decCoverage;       // Dec coverage flag
        private UInt16                  _nameLength;        // Maximum name length
        #endregion

        #region Constructors & Destructor
        /// <summary>
        ///   Initializes an instance of the EmployeeDependentViewModel class.
        /// </summary>
        public EmployeeDependentViewModel()
        {
        }

        /// <summary>
        ///   Initializes an instance of the EmployeeDependentViewModel class.
        /// </summary>
        /// <param name="dependent">The dependent</param>
        /// <param name="nameLength">Maximum name length</param>
        public EmployeeDependentViewModel(PREmpDependents dependent, UInt16 nameLength)
        {
            if (dependent == null)
                throw new ArgumentNullException("dependent");

            this.sourceDependent = dependent;
            this.Name = dependent.DependentName;
            this.SSN = dependent.DependentSSN.ToString(CultureInfo.InvariantCulture);
            this.DOB = dependent.DependentDateOfBirth;
            this.January = dependent.JanCoverage;
            this.February = dependent.FebCoverage;
            this.March = dependent.MarCoverage;
            this.April = dependent.AprCoverage;
            this.May = dependent.MayCoverage;
            this.June = dependent.JunCoverage;
            this.July = dependent.JulCoverage;
            this.August = dependent.AugCoverage;
            this.September = dependent.SepCoverage;
            this.October = dependent.OctCoverage;
            this.November = dependent.NovCoverage;
            this.December = dependent.DecCoverage;
            this.NameLength = nameLength;
        }
        #endregion

        #region Properties
        /// <summary>
        ///   Gets the source dependent
        /// </summary>
        public PREmpDependents Source
        {
            get { return this.sourceDependent; }
        }

        /// <summary>
        ///   Gets or sets the dependent's name
        /// </summary>
        public String Name
        {
            get { return this.name; }

            set
            {
                if (value != this.name)
                {
                    this.name = value;

                    if (String.IsNullOrEmpty(value))
                        this.SetError("Name", Resources.IDS_DEPENDENT_NAME_EMPTY);
                    else
                        this.ClearError("Name");
                    
                    this.RaisePropertyChanged("Name");
                }
            }
        }

        /// <summary>
        ///   Gets or sets the dependent's SSN
        /// </summary>
        public String SSN { get; set; }

        /// <summary>
        ///   Gets or sets the dependent's date of birth
        /// </summary>
        public DateTime? DOB
        {
            get { return this.dob; }

            set
            {
                if (value != this.dob)
                {
                    this.dob = value;
                    this.RaisePropertyChanged("DOB");
                }
            }
        }

        /// <summary>
        ///   January coverage flag
        /// </summary>
        public Boolean January
        {
            get
            {
                return this._janCoverage;
            }

            set
            {
                if (value != this._janCoverage)
                {
                    this._janCoverage = value;

                    // Raise property changed event
                    this.RaisePropertyChanged("January");

                    // Set next month's coverage flag
                    this.February = value;
                }
            }
        }

        /// <summary>
        ///   February coverage flag
        /// </summary>
        public Boolean February
        {
            get
            {
                return this._febCoverage;
            }

            set
            {
                if (value != this._febCoverage)
                {
                    this._febCoverage = value;

                    // Raise property changed event
                    this.RaisePropertyChanged("February");

                    // Set next month's coverage flag
                    this.March = value;
                }
            }
        }

        /// <summary>
        ///   March coverage flag
        /// </summary>
        public Boolean March
        {
            get
            {
                return this._marCoverage;
            }

            set
            {
                if (value != this._marCoverage)
                {
                    this._marCoverage = value;

                    // Raise property changed event
                    this.RaisePropertyChanged("March");

                    // Set next month's coverage flag
                    this.April = value;
                }
            }
        }

        /// <summary>
        ///   April coverage flag
        /// </summary>
        public Boolean April
        {
            get
            {
                return this._aprCoverage;
            }

            set
            {
                if (value != this._aprCoverage)
                {
                    this._aprCoverage = value;

                    // Raise property changed event
                    this.RaisePropertyChanged("April");

                    // Set next month's coverage flag
                    this.May = value;
                }
            }
        }

        /// <summary>
        ///   May coverage flag
        /// </summary>
        public Boolean May
        {
            get
            {
                return this._mayCoverage;
            }

            set
            {
                if (value != this._mayCoverage)
                {
                    this._mayCoverage = value;

                    // Raise property changed event
                    this.RaisePropertyChanged("May");

                    // Set next month's coverage flag
                    this.June = value;
                }
            }
        }

        /// <summary>
        ///   June coverage flag
        /// </summary>
        public Boolean June
        {
            get
            {
                return this._junCoverage;
            }

            set
            {
                if (value != this._junCoverage)
                {
                    this._junCoverage = value;

                    // Raise property changed event
                    this.RaisePropertyChanged("June");

                    // Set next month's coverage flag
                    this.July = value;
                }
            }
        }

        /// <summary>
        ///   July coverage flag
        /// </summary>
        public Boolean July
        {
            get
            {
                return this._julCoverage;
            }

            set
            {
                if (value != this._julCoverage)
                {
                    this._julCoverage = value;

                    // Raise property changed event
                    this.RaisePropertyChanged("July");

                    // Set next month's coverage flag
                    this.August = value;
                }
            }
        }

        /// <summary>
        ///   August coverage flag
        /// </summary>
        public Boolean August
        {
            get
            {
                return this._augCoverage;
            }

            set
            {
                if (value != this._augCoverage)
                {
                    this._augCoverage = value;

                    // Raise property changed event
                    this.RaisePropertyChanged("August");

                    // Set next month's coverage flag
                    this.September = value;
                }
            }
        }

        /// <summary>
        ///   September coverage flag
        /// </summary>
        public Boolean September
        {
            get
            {
                return this._sepCoverage;
            }

            set
            {
                if (value != this._sepCoverage)
                {
                    this._sepCoverage = value;

                    // Raise property changed event
                    this.RaisePropertyChanged("September");

                    // Set next month's coverage flag
                    this.October = value;
                }
            }
        }

        /// <summary>
        ///   October coverage flag
        /// </summary>
        public Boolean October
        {
            get
            {
                return this._octCoverage;
            }

            set
            {
                if (value != this._octCoverage)
                {
                    this._octCoverage = value;

                    // Raise property changed event
                    this.RaisePropertyChanged("October");

                    // Set next month's coverage flag
                    this.November = value;
                }
            }
        }

        /// <summary>
        ///   November coverage flag
        /// </summary>
        public Boolean November
        {
            get
            {
                return this._novCoverage;
            }

            set
            {
                if (value != this._novCoverage)
                {
                    this._novCoverage = value;

                    // Raise property changed event
                    this.RaisePropertyChanged("November");

                    // Set next month's coverage flag
                    this.December = value;
                }
            }
        }

        /// <summary>
        ///   December coverage flag
        /// </summary>
        public Boolean December
        {
            get
            {
                return this._decCoverage;
            }

            set
            {
                if (value != this._decCoverage)
                {
                    this._decCoverage = value;

                    // Raise property changed event
                    this.RaisePropertyChanged("December");
                }
            }
        }

        /// <summary>
        ///   Gets or sets the maximum dependent's name length
        /// </summary>
        public UInt16 NameLength
        {
            get { return this._nameLength; }

            set
            {
                if (value != this._nameLength)
                {
                    this._nameLength = value;
                    this.RaisePropertyChanged("NameLength");
                }
            }
        }
        #endregion
    }
}
