/*
 * Holds one standard category record: eleven values in a private struct, each exposed by a
 * property that stores the value and then calls OnPropertyChanged with the property name. The
 * category string is the primary key, and PrimaryKey and Category share one field, so they always
 * return the same value. The setters accept any input without checks. Unset fields read as null,
 * 0, false or DateTime.MinValue, depending on their type.
 */
using System;

namespace Sage.CRE300.AccountingCore.Entities
{
    public class JCStandaryCategory : EntityBase<string>
    {
        #region Data
        /// <summary>
        /// _data is a field, so the setters write into the stored struct itself instead of into a
        /// copy.
        /// </summary>
        private JCStandaryCategoryData _data;
        private struct JCStandaryCategoryData
        {
            internal string Category;
            internal string Description;
            internal Int16 AccumulateAs;
            internal string CostAccountA;
            internal string CostAccountB;
            internal string CostAccountC;
            internal string CostUnitDescription;
            internal bool SendCosttoBillings;
            internal string ExemptStatus;
            internal string OperatorStamp;
            internal DateTime DateTimeStamp;
        }
        #endregion

        #region Custom Primary Key
        public override string PrimaryKey
        {
            get
            {
                // Returns the same field the Category property reads.
                return _data.Category;
            }
            set
            {
                _data.Category = value;

                // Notifies only under PrimaryKey, while the Category setter notifies only under
                // Category, so a listener on one name misses changes made through the other.
                OnPropertyChanged("PrimaryKey");
            }
        }
        #endregion

        #region Scalar Properties
        public string Category
        {
            get
            {
                return _data.Category;
            }
            set
            {
                // Assigning here changes the primary key as well.
                _data.Category = value;

                OnPropertyChanged("Category");
            }
        }
        public string Description
        {
            get
            {
                return _data.Description;
            }
            set
            {
                _data.Description = value;
                OnPropertyChanged("Description");
            }
        }
        /// <summary>
        /// Any signed 16-bit value from -32768 to 32767 is stored unchecked; 0 until set.
        /// </summary>
        public Int16 AccumulateAs
        {
            get
            {
                return _data.AccumulateAs;
            }
            set
            {
                _data.AccumulateAs = value;
                OnPropertyChanged("AccumulateAs");
            }
        }
        /// <summary>
        /// CostAccountA, B and C are independent strings; none is validated against the others.
        /// </summary>
        public string CostAccountA
        {
            get
            {
                return _data.CostAccountA;
            }
            set
            {
                _data.CostAccountA = value;
                OnPropertyChanged("CostAccountA");
            }
        }
        public string CostAccountB
        {
            get
            {
                return _data.CostAccountB;
            }
            set
            {
                _data.CostAccountB = value;
                OnPropertyChanged("CostAccountB");
            }
        }
        public string CostAccountC
        {
            get
            {
                return _data.CostAccountC;
            }
            set
            {
                _data.CostAccountC = value;
                OnPropertyChanged("CostAccountC");
            }
        }
        public string CostUnitDescription
        {
            get
            {
                return _data.CostUnitDescription;
            }
            set
            {
                _data.CostUnitDescription = value;
                OnPropertyChanged("CostUnitDescription");
            }
        }
        /// <summary>
        /// False until set, the bool default.
        /// </summary>
        public bool SendCosttoBillings
        {
            get
            {
                return _data.SendCosttoBillings;
            }
            set
            {
                _data.SendCosttoBillings = value;
                OnPropertyChanged("SendCosttoBillings");
            }
        }
        /// <summary>
        /// A free-form string with no enforced list of values.
        /// </summary>
        public string ExemptStatus
        {
            get
            {
                return _data.ExemptStatus;
            }
            set
            {
                _data.ExemptStatus = value;
                OnPropertyChanged("ExemptStatus");
            }
        }
        public string OperatorStamp
        {
            get
            {
                return _data.OperatorStamp;
            }
            set
            {
                _data.OperatorStamp = value;
                OnPropertyChanged("OperatorStamp");
            }
        }
        /// <summary>
        /// A DateTime that cannot be null; before any assignment it reads as DateTime.MinValue.
        /// </summary>
        public DateTime DateTimeStamp
        {
            get
            {
                return _data.DateTimeStamp;
            }
            set
            {
                _data.DateTimeStamp = value;
                OnPropertyChanged("DateTimeStamp");
            }
        }
        #endregion
    }    
}
