/*
 * Holds one standard cost code record: 39 values in a private struct, each exposed by a property
 * whose setter stores the value and then calls OnPropertyChanged with the property name as a
 * string literal. The cost code is the string primary key, and PrimaryKey and CostCode share one
 * field. No setter validates or trims its input, so null, empty or long strings and any Int16 are
 * stored as given. The twelve numbered Category and UnitDescription pairs are separate fields and
 * properties, not a collection.
 */
using System;

namespace Sage.CRE300.AccountingCore.Entities
{
    public class JCStandardCostCode : EntityBase<string>
    {
        #region Data
        /// <summary>
        /// _data must stay a field. If it were a property, assignments such as _data.CostCode =
        /// value would target a returned copy, which C# rejects for struct members.
        /// </summary>
        private JCStandardCostCodeData _data;
        /// <summary>
        /// Values before any set follow the struct defaults: strings are null, both bools are
        /// false, AccumulateAs is 0 and DateTimeStamp is DateTime.MinValue.
        /// </summary>
        private struct JCStandardCostCodeData
        {
            internal string CostCode;
            internal string Description;
            /// <summary>
            /// Boolean here and bool on the property both name System.Boolean, so no conversion
            /// happens between them.
            /// </summary>
            internal Boolean GroupCostCode;
            /// <summary>
            /// A signed 16-bit value, range -32768 to 32767; nothing here limits it to a smaller
            /// set.
            /// </summary>
            internal Int16 AccumulateAs;
            internal string CostAccountA;
            internal string CostAccountB;
            internal string CostAccountC;
            internal string OverheadTable;
            internal string ProductionUnitDesc;
            internal string CostUnitDescription;
            internal bool SendCosttoBillings;
            internal bool UseEmployeeWorkState;
            internal string ExemptStatus;
            /// <summary>
            /// Each Category field pairs with the UnitDescription of the same number by name only;
            /// no code ties the two together.
            /// </summary>
            internal string Category1;
            internal string UnitDescription1;
            internal string Category2;
            internal string UnitDescription2;
            internal string Category3;
            internal string UnitDescription3;
            internal string Category4;
            internal string UnitDescription4;
            internal string Category5;
            internal string UnitDescription5;
            internal string Category6;
            internal string UnitDescription6;
            internal string Category7;
            internal string UnitDescription7;
            internal string Category8;
            internal string UnitDescription8;
            internal string Category9;
            internal string UnitDescription9;
            internal string Category10;
            internal string UnitDescription10;
            internal string Category11;
            internal string UnitDescription11;
            internal string Category12;
            internal string UnitDescription12;
            /// <summary>
            /// Nothing in this class fills in OperatorStamp or DateTimeStamp when other properties
            /// change; they hold whatever was last assigned.
            /// </summary>
            internal string OperatorStamp;
            internal DateTime DateTimeStamp;
        }
        #endregion

        #region Custom Primary Key
        public override string PrimaryKey
        {
            get
            {
                // Reads the same field as CostCode, so the two properties always return the same
                // string.
                return _data.CostCode;
            }
            set
            {
                _data.CostCode = value;

                // Only the name PrimaryKey is notified here, while the CostCode setter notifies
                // only CostCode. A listener that watches one of the names misses changes made
                // through the other.
                OnPropertyChanged("PrimaryKey");
            }
        }
        #endregion

        #region Scalar Properties
        /// <summary>
        /// Setting this also changes the primary key, because both properties use _data.CostCode.
        /// </summary>
        public string CostCode
        {
            get
            {
                return _data.CostCode;
            }
            set
            {
                _data.CostCode = value;
                OnPropertyChanged("CostCode");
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
        /// Stored as given; the class does not link this flag to the category slots or to any other
        /// property.
        /// </summary>
        public bool GroupCostCode
        {
            get
            {
                return _data.GroupCostCode;
            }
            set
            {
                _data.GroupCostCode = value;
                OnPropertyChanged("GroupCostCode");
            }
        }
        /// <summary>
        /// Accepts any Int16, including negative values and 0, which is also the value before any
        /// set.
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
        /// CostAccountA, B and C are three independent strings; setting one neither checks nor
        /// changes the other two.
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
        /// <summary>
        /// Kept as a plain string; the class does not look anything up from it.
        /// </summary>
        public string OverheadTable
        {
            get
            {
                return _data.OverheadTable;
            }
            set
            {
                _data.OverheadTable = value;
                OnPropertyChanged("OverheadTable");
            }
        }
        /// <summary>
        /// ProductionUnitDesc and CostUnitDescription are separate fields, and no code relates them
        /// to the numbered UnitDescription properties.
        /// </summary>
        public string ProductionUnitDesc
        {
            get
            {
                return _data.ProductionUnitDesc;
            }
            set
            {
                _data.ProductionUnitDesc = value;
                OnPropertyChanged("ProductionUnitDesc");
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
        /// Reads false until set, as the bool default.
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
        /// Independent of SendCosttoBillings; each flag has its own field and notification name.
        /// </summary>
        public bool UseEmployeeWorkState
        {
            get
            {
                return _data.UseEmployeeWorkState;
            }
            set
            {
                _data.UseEmployeeWorkState = value;
                OnPropertyChanged("UseEmployeeWorkState");
            }
        }
        /// <summary>
        /// A free-form string; no set of allowed values is enforced here.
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
        /// <summary>
        /// This property and every Category or UnitDescription property down to number 12 store the
        /// value and then notify with a literal name. Renaming one means changing its
        /// OnPropertyChanged string too, or listeners keep receiving the old name.
        /// </summary>
        public string Category1
        {
            get
            {
                return _data.Category1;
            }
            set
            {
                _data.Category1 = value;
                OnPropertyChanged("Category1");
            }
        }
        /// <summary>
        /// Linked to Category1 only by its number.
        /// </summary>
        public string UnitDescription1
        {
            get
            {
                return _data.UnitDescription1;
            }
            set
            {
                _data.UnitDescription1 = value;
                OnPropertyChanged("UnitDescription1");
            }
        }
        public string Category2
        {
            get
            {
                return _data.Category2;
            }
            set
            {
                _data.Category2 = value;
                OnPropertyChanged("Category2");
            }
        }
        public string UnitDescription2
        {
            get
            {
                return _data.UnitDescription2;
            }
            set
            {
                _data.UnitDescription2 = value;
                OnPropertyChanged("UnitDescription2");
            }
        }
        public string Category3
        {
            get
            {
                return _data.Category3;
            }
            set
            {
                _data.Category3 = value;
                OnPropertyChanged("Category3");
            }
        }
        public string UnitDescription3
        {
            get
            {
                return _data.UnitDescription3;
            }
            set
            {
                _data.UnitDescription3 = value;
                OnPropertyChanged("UnitDescription3");
            }
        }
        public string Category4
        {
            get
            {
                return _data.Category4;
            }
            set
            {
                _data.Category4 = value;
                OnPropertyChanged("Category4");
            }
        }
        public string UnitDescription4
        {
            get
            {
                return _data.UnitDescription4;
            }
            set
            {
                _data.UnitDescription4 = value;
                OnPropertyChanged("UnitDescription4");
            }
        }
        /// <summary>
        /// The numbered slots do not depend on each other in code, so Category5 can be set while
        /// Categories 1 to 4 stay null.
        /// </summary>
        public string Category5
        {
            get
            {
                return _data.Category5;
            }
            set
            {
                _data.Category5 = value;
                OnPropertyChanged("Category5");
            }
        }
        public string UnitDescription5
        {
            get
            {
                return _data.UnitDescription5;
            }
            set
            {
                _data.UnitDescription5 = value;
                OnPropertyChanged("UnitDescription5");
            }
        }
        public string Category6
        {
            get
            {
                return _data.Category6;
            }
            set
            {
                _data.Category6 = value;
                OnPropertyChanged("Category6");
            }
        }
        public string UnitDescription6
        {
            get
            {
                return _data.UnitDescription6;
            }
            set
            {
                _data.UnitDescription6 = value;
                OnPropertyChanged("UnitDescription6");
            }
        }
        public string Category7
        {
            get
            {
                return _data.Category7;
            }
            set
            {
                _data.Category7 = value;
                OnPropertyChanged("Category7");
            }
        }
        public string UnitDescription7
        {
            get
            {
                return _data.UnitDescription7;
            }
            set
            {
                _data.UnitDescription7 = value;
                OnPropertyChanged("UnitDescription7");
            }
        }
        public string Category8
        {
            get
            {
                return _data.Category8;
            }
            set
            {
                _data.Category8 = value;
                OnPropertyChanged("Category8");
            }
        }
        public string UnitDescription8
        {
            get
            {
                return _data.UnitDescription8;
            }
            set
            {
                _data.UnitDescription8 = value;
                OnPropertyChanged("UnitDescription8");
            }
        }
        public string Category9
        {
            get
            {
                return _data.Category9;
            }
            set
            {
                _data.Category9 = value;
                OnPropertyChanged("Category9");
            }
        }
        public string UnitDescription9
        {
            get
            {
                return _data.UnitDescription9;
            }
            set
            {
                _data.UnitDescription9 = value;
                OnPropertyChanged("UnitDescription9");
            }
        }
        /// <summary>
        /// Two-digit slots follow the same pattern; the number is part of the field name, not an
        /// index.
        /// </summary>
        public string Category10
        {
            get
            {
                return _data.Category10;
            }
            set
            {
                _data.Category10 = value;
                OnPropertyChanged("Category10");
            }
        }
        public string UnitDescription10
        {
            get
            {
                return _data.UnitDescription10;
            }
            set
            {
                _data.UnitDescription10 = value;
                OnPropertyChanged("UnitDescription10");
            }
        }
        public string Category11
        {
            get
            {
                return _data.Category11;
            }
            set
            {
                _data.Category11 = value;
                OnPropertyChanged("Category11");
            }
        }
        public string UnitDescription11
        {
            get
            {
                return _data.UnitDescription11;
            }
            set
            {
                _data.UnitDescription11 = value;
                OnPropertyChanged("UnitDescription11");
            }
        }
        /// <summary>
        /// Twelve is a fixed upper bound. A thirteenth pair would need a new struct field and a new
        /// property, because there is no indexed access.
        /// </summary>
        public string Category12
        {
            get
            {
                return _data.Category12;
            }
            set
            {
                _data.Category12 = value;
                OnPropertyChanged("Category12");
            }
        }
        public string UnitDescription12
        {
            get
            {
                return _data.UnitDescription12;
            }
            set
            {
                _data.UnitDescription12 = value;
                OnPropertyChanged("UnitDescription12");
            }
        }
        /// <summary>
        /// Accepts null like the other string setters, and the getter then returns null unchanged.
        /// </summary>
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
        /// An unset stamp reads as DateTime.MinValue, the struct default, because DateTime here
        /// cannot be null.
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
