namespace Sage.CRE300.AccountingUI.AffordableCareAct.ViewModel
{
    using System;
    using System.Collections.Generic;
    using Sage.CRE300.AccountingCore.Entities;

    /// <summary>
    ///   Defines the EmployeeInformationViewModel class.
    /// </summary>
    public class EmployeeInformationViewModel : ViewModelBase
    {
        #region Fields
        private EmployeeInformationType informationType;               // The view model's information type
        private AffordableCareActHourAllocationsViewModel mainViewModel;
        private AffordableCareActHourAllocationViewModel allocationViewModel;
        #endregion

        #region Constructors & Destructor
        /// <summary>
        ///   Initializes an instance of the EmployeeInformationViewModel class.
        /// </summary>
        /// <param name="informationType">The information type</param>
        /// <param name="mainViewModel">The main ACA codes view model</param>
        /// <param name="allocationViewModel">The allocation to manage</param>
        public EmployeeInformationViewModel(EmployeeInformationType informationType, AffordableCareActHourAllocationsViewModel mainViewModel, AffordableCareActHourAllocationViewModel allocationViewModel)
        {
            if (mainViewModel == null)
                throw new ArgumentNullException("mainViewModel");

            if (allocationViewModel == null)
                throw new ArgumentNullException("allocationViewModel");

            this.informationType = informationType;
            this.mainViewModel = mainViewModel;
            this.allocationViewModel = allocationViewModel;

            // Get the list object to be used
            IList<String> list = new List<String>();

            switch (informationType)
            {
                case EmployeeInformationType.ACAStatus:
                    list = this.mainViewModel.StatusCodes;
                    break;

                case EmployeeInformationType.ACASafeHarbor:
                    list = this.mainViewModel.SafeHarborCodes;
                    break;

                case ViewModel.EmployeeInformationType.ACACoverage:
                    list = this.mainViewModel.CoverageCodes;
                    break;

            }

            // Get the oh so important source allocation
            PREmpAllocatedHours sourceAllocatedHours = this.allocationViewModel.SourceHours;

            if (sourceAllocatedHours != null)
            {
                switch (informationType)
                {
                    case EmployeeInformationType.ACAStatus:
                        this.January = new EmployeeInformationMonthViewModel(informationType, list, sourceAllocatedHours.JanExemptCode - 1, 0.0);
                        this.February = new EmployeeInformationMonthViewModel(informationType, list, sourceAllocatedHours.FebExemptCode - 1, 0.0);
                        this.March = new EmployeeInformationMonthViewModel(informationType, list, sourceAllocatedHours.MarExemptCode - 1, 0.0);
                        this.April = new EmployeeInformationMonthViewModel(informationType, list, sourceAllocatedHours.AprExemptCode - 1, 0.0);
                        this.May = new EmployeeInformationMonthViewModel(informationType, list, sourceAllocatedHours.MayExemptCode - 1, 0.0);
                        this.June = new EmployeeInformationMonthViewModel(informationType, list, sourceAllocatedHours.JunExemptCode - 1, 0.0);
                        this.July = new EmployeeInformationMonthViewModel(informationType, list, sourceAllocatedHours.JulExemptCode - 1, 0.0);
                        this.August = new EmployeeInformationMonthViewModel(informationType, list, sourceAllocatedHours.AugExemptCode - 1, 0.0);
                        this.September = new EmployeeInformationMonthViewModel(informationType, list, sourceAllocatedHours.SepExemptCode - 1, 0.0);
                        this.October = new EmployeeInformationMonthViewModel(informationType, list, sourceAllocatedHours.OctExemptCode - 1, 0.0);
                        this.November = new EmployeeInformationMonthViewModel(informationType, list, sourceAllocatedHours.NovExemptCode - 1, 0.0);
                        this.December = new EmployeeInformationMonthViewModel(informationType, list, sourceAllocatedHours.DecExemptCode - 1, 0.0);
                        break;

                    case EmployeeInformationType.ACASafeHarbor:
                        this.January = new EmployeeInformationMonthViewModel(informationType, list, sourceAllocatedHours.JanSafeHarborCode - 1, 0.0);
                        this.February = new EmployeeInformationMonthViewModel(informationType, list, sourceAllocatedHours.FebSafeHarborCode - 1, 0.0);
                        this.March = new EmployeeInformationMonthViewModel(informationType, list, sourceAllocatedHours.MarSafeHarborCode - 1, 0.0);
                        this.April = new EmployeeInformationMonthViewModel(informationType, list, sourceAllocatedHours.AprSafeHarborCode - 1, 0.0);
                        this.May = new EmployeeInformationMonthViewModel(informationType, list, sourceAllocatedHours.MaySafeHarborCode - 1, 0.0);
                        this.June = new EmployeeInformationMonthViewModel(informationType, list, sourceAllocatedHours.JunSafeHarborCode - 1, 0.0);
                        this.July = new EmployeeInformationMonthViewModel(informationType, list, sourceAllocatedHours.JulSafeHarborCode - 1, 0.0);
                        this.August = new EmployeeInformationMonthViewModel(informationType, list, sourceAllocatedHours.AugSafeHarborCode - 1, 0.0);
                        this.September = new EmployeeInformationMonthViewModel(informationType, list, sourceAllocatedHours.SepSafeHarborCode - 1, 0.0);
                        this.October = new EmployeeInformationMonthViewModel(informationType, list, sourceAllocatedHours.OctSafeHarborCode - 1, 0.0);
                        this.November = new EmployeeInformationMonthViewModel(informationType, list, sourceAllocatedHours.NovSafeHarborCode - 1, 0.0);
                        this.December = new EmployeeInformationMonthViewModel(informationType, list, sourceAllocatedHours.DecSafeHarborCode - 1, 0.0);
                        break;

                    case EmployeeInformationType.ACACoverage:
                        this.January = new EmployeeInformationMonthViewModel(informationType, list, sourceAllocatedHours.JanCoverageCode - 1, 0.0);
                        this.February = new EmployeeInformationMonthViewModel(informationType, list, sourceAllocatedHours.FebCoverageCode - 1, 0.0);
                        this.March = new EmployeeInformationMonthViewModel(informationType, list, sourceAllocatedHours.MarCoverageCode - 1, 0.0);
                        this.April = new EmployeeInformationMonthViewModel(informationType, list, sourceAllocatedHours.AprCoverageCode - 1, 0.0);
                        this.May = new EmployeeInformationMonthViewModel(informationType, list, sourceAllocatedHours.MayCoverageCode - 1, 0.0);
                        this.June = new EmployeeInformationMonthViewModel(informationType, list, sourceAllocatedHours.JunCoverageCode - 1, 0.0);
                        this.July = new EmployeeInformationMonthViewModel(informationType, list, sourceAllocatedHours.JulCoverageCode - 1, 0.0);
                        this.August = new EmployeeInformationMonthViewModel(informationType, list, sourceAllocatedHours.AugCoverageCode - 1, 0.0);
                        this.September = new EmployeeInformationMonthViewModel(informationType, list, sourceAllocatedHours.SepCoverageCode - 1, 0.0);
                        this.October = new EmployeeInformationMonthViewModel(informationType, list, sourceAllocatedHours.OctCoverageCode - 1, 0.0);
                        this.November = new EmployeeInformationMonthViewModel(informationType, list, sourceAllocatedHours.NovCoverageCode - 1, 0.0);
                        this.December = new EmployeeInformationMonthViewModel(informationType, list, sourceAllocatedHours.DecCoverageCode - 1, 0.0);
                        break;

                    case EmployeeInformationType.ACAPremiumShare:
                        this.January = new EmployeeInformationMonthViewModel(informationType, list, -1, sourceAllocatedHours.JanPremiumShare);
                        this.February = new EmployeeInformationMonthViewModel(informationType, list, -1, sourceAllocatedHours.FebPremiumShare);
                        this.March = new EmployeeInformationMonthViewModel(informationType, list, -1, sourceAllocatedHours.MarPremiumShare);
                        this.April = new EmployeeInformationMonthViewModel(informationType, list, -1, sourceAllocatedHours.AprPremiumShare);
                        this.May = new EmployeeInformationMonthViewModel(informationType, list, -1, sourceAllocatedHours.MayPremiumShare);
                        this.June = new EmployeeInformationMonthViewModel(informationType, list, -1, sourceAllocatedHours.JunPremiumShare);
                        this.July = new EmployeeInformationMonthViewModel(informationType, list, -1, sourceAllocatedHours.JulPremiumShare);
                        this.August = new EmployeeInformationMonthViewModel(informationType, list, -1, sourceAllocatedHours.AugPremiumShare);
                        this.September = new EmployeeInformationMonthViewModel(informationType, list, -1, sourceAllocatedHours.SepPremiumShare);
                        this.October = new EmployeeInformationMonthViewModel(informationType, list, -1, sourceAllocatedHours.OctPremiumShare);
                        this.November = new EmployeeInformationMonthViewModel(informationType, list, -1, sourceAllocatedHours.NovPremiumShare);
                        this.December = new EmployeeInformationMonthViewModel(informationType, list, -1, sourceAllocatedHours.DecPremiumShare);
                        break;
                }
            }
            else
            {
                // Get the information the view model needs to display
                int listIndex = -1;
                Double presetValue = 0.0;

                switch (informationType)
                {
                    case EmployeeInformationType.ACAStatus:
                        listIndex = this.allocationViewModel.ACAExemptIndex;
                        break;

                    case EmployeeInformationType.ACASafeHarbor:
                        listIndex = this.allocationViewModel.ACASafeHarborCodeIndex;
                        break;

                    case EmployeeInformationType.ACACoverage:
                        listIndex = this.allocationViewModel.ACACoverageCodeIndex;
                        break;

                    case EmployeeInformationType.ACAPremiumShare:
                        presetValue = this.allocationViewModel.ACAPremiumShare;
                        break; 
                }
        
                this.January = new EmployeeInformationMonthViewModel(informationType, list, listIndex, presetValue);
                this.February = new EmployeeInformationMonthViewModel(informationType, list, listIndex, presetValue);
                this.March = new EmployeeInformationMonthViewModel(informationType, list, listIndex, presetValue);
                this.April = new EmployeeInformationMonthViewModel(informationType, list, listIndex, presetValue);
                this.May = new EmployeeInformationMonthViewModel(informationType, list, listIndex, presetValue);
                this.June = new EmployeeInformationMonthViewModel(informationType, list, listIndex, presetValue);
                this.July = new EmployeeInformationMonthViewModel(informationType, list, listIndex, presetValue);
                this.August = new EmployeeInformationMonthViewModel(informationType, list, listIndex, presetValue);
                this.September = new EmployeeInformationMonthViewModel(informationType, list, listIndex, presetValue);
                this.October = new EmployeeInformationMonthViewModel(informationType, list, listIndex, presetValue);
                this.November = new EmployeeInformationMonthViewModel(informationType, list, listIndex, presetValue);
                this.December = new EmployeeInformationMonthViewModel(informationType, list, listIndex, presetValue);
            }

            Action<EmployeeInformationMonthViewModel, EmployeeInformationMonthViewModel> chainUtility = (a, b) =>
            {
                a.PropertyChanged += (pO, pE) =>
                                            {
                                                if (pE.PropertyName == "ItemValue")
                                                {
                                                    b.Chaining = true;
                                                    b.ItemValue = a.ItemValue;
                                                    b.Chaining = false;
                                                }
                                                else if (pE.PropertyName == "ItemListIndex")
                                                {
                                                    b.Chaining = true;
                                                    b.ItemListIndex = a.ItemListIndex;
                                                    b.Chaining = false;
                                                }
                                            };
            };

            chainUtility.Invoke(this.January, this.February);
            chainUtility.Invoke(this.February, this.March);
            chainUtility.Invoke(this.March, this.April);
            chainUtility.Invoke(this.April, this.May);
            chainUtility.Invoke(this.May, this.June);
            chainUtility.Invoke(this.June, this.July);
            chainUtility.Invoke(this.July, this.August);
            chainUtility.Invoke(this.August, this.September);
            chainUtility.Invoke(this.September, this.October);
            chainUtility.Invoke(this.October, this.November);
            chainUtility.Invoke(this.November, this.December);
        }
        #endregion

        #region Properties
        /// <summary>
        ///   Gets the description to be displayed
        /// </summary>
        public String Description
        {
            get 
            {
                switch (this.informationType)
                {
                    case EmployeeInformationType.ACACoverage:
                        return "Offer of Coverage";

                    case EmployeeInformationType.ACAPremiumShare:
                        return "Employee Share of Premium";

                    case EmployeeInformationType.ACASafeHarbor:
                        return "Applicable Safe Harbor";

                    case EmployeeInformationType.ACAStatus:
                        return "ACA Exemption Status";

                    default:
                        return String.Empty;
                }
            }
        }

        /// <summary>
        ///   Gets the type of employee information
        /// </summary>
        public EmployeeInformationType EmployeeInformationType
        {
            get { return this.informationType; }
        }

        /// <summary>
        ///   Gets or sets the January view model of the monthly information
        /// </summary>
        public EmployeeInformationMonthViewModel January { get; set; }

        /// <summary>
        ///   Gets if the January control should be a numeric box or combobox
        /// </summary>
        public Boolean JanuaryDisplayValueNumeric
        {
            get { return this.informationType == EmployeeInformationType.ACAPremiumShare; }
        }

        /// <summary>
        ///   Gets or sets the February view model of the monthly information
        /// </summary>
        public EmployeeInformationMonthViewModel February { get; set; }

        /// <summary>
        ///   Gets if the February control should be a numeric box or combobox
        /// </summary>
        public Boolean FebruaryDisplayValueNumeric
        {
            get { return this.informationType == EmployeeInformationType.ACAPremiumShare; }
        }

        /// <summary>
        ///   Gets or sets the March view model of the monthly information
        /// </summary>
        public EmployeeInformationMonthViewModel March { get; set; }

        /// <summary>
        ///   Gets if the March control should be a numeric box or combobox
        /// </summary>
        public Boolean MarchDisplayValueNumeric
        {
            get { return this.informationType == EmployeeInformationType.ACAPremiumShare; }
        }

        /// <summary>
        ///   Gets or sets the April view model of the monthly information
        /// </summary>
        public EmployeeInformationMonthViewModel April { get; set; }

        /// <summary>
        ///   Gets if the April control should be a numeric box or combobox
        /// </summary>
        public Boolean AprilDisplayValueNumeric
        {
            get { return this.informationType == EmployeeInformationType.ACAPremiumShare; }
        }

        /// <summary>
        ///   Gets or sets the May view model of the monthly information
        /// </summary>
        public EmployeeInformationMonthViewModel May { get; set; }

        /// <summary>
        ///   Gets if the May control should be a numeric box or combobox
        /// </summary>
        public Boolean MayDisplayValueNumeric
        {
            get { return this.informationType == EmployeeInformationType.ACAPremiumShare; }
        }

        /// <summary>
        ///   Gets or sets the June view model of the monthly information
        /// </summary>
        public EmployeeInformationMonthViewModel June { get; set; }

        /// <summary>
        ///   Gets if the June control should be a numeric box or combobox
        /// </summary>
        public Boolean JuneDisplayValueNumeric
        {
            get { return this.informationType == EmployeeInformationType.ACAPremiumShare; }
        }


        /// <summary>
        ///   Gets or sets the July view model of the monthly information
        /// </summary>
        public EmployeeInformationMonthViewModel July { get; set; }

        /// <summary>
        ///   Gets if the July control should be a numeric box or combobox
        /// </summary>
        public Boolean JulyDisplayValueNumeric
        {
            get { return this.informationType == EmployeeInformationType.ACAPremiumShare; }
        }

        /// <summary>
        ///   Gets or sets the August view model of the monthly information
        /// </summary>
        public EmployeeInformationMonthViewModel August { get; set; }

        /// <summary>
        ///   Gets if the August control should be a numeric box or combobox
        /// </summary>
        public Boolean AugustDisplayValueNumeric
        {
            get { return this.informationType == EmployeeInformationType.ACAPremiumShare; }
        }
               
        /// <summary>
        ///   Gets or sets the September view model of the monthly information
        /// </summary>
        public EmployeeInformationMonthViewModel September { get; set; }

        /// <summary>
        ///   Gets if the September control should be a numeric box or combobox
        /// </summary>
        public Boolean SeptemberDisplayValueNumeric
        {
            get { return this.informationType == EmployeeInformationType.ACAPremiumShare; }
        }

        /// <summary>
        ///   Gets or sets the October view model of the monthly information
        /// </summary>
        public EmployeeInformationMonthViewModel October { get; set; }

        /// <summary>
        ///   Gets if the October control should be a numeric box or combobox
        /// </summary>
        public Boolean OctoberDisplayValueNumeric
        {
            get { return this.informationType == EmployeeInformationType.ACAPremiumShare; }
        }

        /// <summary>
        ///   Gets or sets the November view model of the monthly information
        /// </summary>
        public EmployeeInformationMonthViewModel November { get; set; }

        /// <summary>
        ///   Gets if the November control should be a numeric box or combobox
        /// </summary>
        public Boolean NovemberDisplayValueNumeric
        {
            get { return this.informationType == EmployeeInformationType.ACAPremiumShare; }
        }

        /// <summary>
        ///   Gets or sets the December view model of the monthly information
        /// </summary>
        public EmployeeInformationMonthViewModel December { get; set; }

        /// <summary>
        ///   Gets if the December control should be a numeric box or combobox
        /// </summary>
        public Boolean DecemberDisplayValueNumeric
        {
            get { return this.informationType == EmployeeInformationType.ACAPremiumShare; }
        }
        #endregion
    }
}
