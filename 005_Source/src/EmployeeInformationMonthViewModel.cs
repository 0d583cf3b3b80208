namespace Sage.CRE300.AccountingUI.AffordableCareAct.ViewModel
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Globalization;
    using Sage.CRE300.AccountingCore;

    /// <summary>
    ///   Defines the EmployeeInformationMonthViewModel class.
    /// </summary>
    public class EmployeeInformationMonthViewModel : ViewModelBase
    {
        #region Fields
        private EmployeeInformationType itemType;       // Information type
        private IList<String> itemList;                 // List used when not numeric
        private int itemListIndex;                      // Index into the list
        private Double itemValue;                       // The actual numeric value
        #endregion

        #region Constructors & Destructor 
        /// <summary>
        ///   Initializes an instance of the EmployeeInformationMonthViewModel class.
        /// </summary>
        /// <param name="itemInformationTypeType">Information type</param>
        /// <param name="list">List of information codes</param>
        /// <param name="listIndex">Index into the list of information codes</param>
        /// <param name="value">The item's value</param>
        public EmployeeInformationMonthViewModel(EmployeeInformationType itemInformationTypeType, IList<String> list, int listIndex, Double value)
        {
            if (list == null)
                throw new ArgumentNullException("list");

            // -1 is allowed and means no list entry is selected; ItemDisplayValue then shows an
            // empty string.
            if (listIndex < -1 || listIndex >= list.Count)
                throw new ArgumentOutOfRangeException("listIndex");

            this.itemType = itemInformationTypeType;
            this.itemList = list;
            this.itemListIndex = listIndex;
            this.itemValue = value;

            // Disable property changing
            this.Chaining = false;
        }
        #endregion

        #region Properties

        /// <summary>
        ///   Gets the item's list of values
        /// </summary>
        public IList<String> ItemList
        {
            get { return this.itemList; }
        }

        /// <summary>
        ///   Gets or sets the list index of the item's value
        /// </summary>
        public int ItemListIndex
        {
            get
            {
                return this.itemListIndex;
            }

            set
            {
                // Chaining forces both notifications even when the value is unchanged; otherwise
                // they fire only on a real change.
                if (this.Chaining || value != this.itemListIndex)
                {
                    // Out-of-range values are silently ignored here, unlike the constructor, which
                    // throws for them.
                    if (value < -1 || value >= this.itemList.Count)
                        return;

                    this.itemListIndex = value;
                    this.RaisePropertyChanged("ItemListIndex");
                    // ItemDisplayValue depends on the index, so bound views must refresh it too.
                    this.RaisePropertyChanged("ItemDisplayValue");
                }
            }
        }

        /// <summary>
        ///   Gets or sets the value of the item
        /// </summary>
        public Double ItemValue
        {
            get
            {
                return this.itemValue;
            }

            set
            {
                // Compares through AcctgMath instead of != on the raw doubles.
                if (this.Chaining || AcctgMath.IsNotEqual(value, this.itemValue))
                {
                    this.itemValue = value;
                    this.RaisePropertyChanged("ItemValue");
                    // ItemDisplayValue depends on the value for premium share, so it is refreshed
                    // too.
                    this.RaisePropertyChanged("ItemDisplayValue");
                }
            }
        }

        /// <summary>
        ///   Gets the value of the item displayed
        /// </summary>
        public String ItemDisplayValue
        {
            get
            {
                if (this.itemType == EmployeeInformationType.ACAPremiumShare)
                {
                    // Premium share shows the numeric value instead of a list entry, with two
                    // decimals in invariant culture, e.g. 12.5 gives "12.50".
                    return String.Format(CultureInfo.InvariantCulture, "{0:f2}", this.itemValue);
                }
                else
                {
                    // Non-numeric types ignore itemValue and show the selected list code, or an
                    // empty string when the index is -1.
                    return this.ItemListIndex < 0 ? String.Empty : this.ItemList[this.ItemListIndex];
                }
            }
        }

        /// <summary>
        ///   Enables / disables property changing
        /// </summary>
        public Boolean Chaining { get; set; }
        #endregion
    }
}
