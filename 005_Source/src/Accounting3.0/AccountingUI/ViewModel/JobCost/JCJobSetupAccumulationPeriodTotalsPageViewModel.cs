/*
 * Binds 36 double totals of a JobAllFields object to the view, one property per model field of the
 * same name, grouped by the JTD, MTD, LM, NM and WTD prefixes. Getters read _model directly, so
 * the view model holds no numbers of its own. Setters write to _model and raise a notification
 * only when the value changes. Assigning JobModel swaps the object behind all 36 properties and
 * then raises each of their names, so bound fields re-read from the new model. Name is a separate
 * string stored here and is left out of that refresh.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Sage.CRE300.AccountingCore.Entities;

namespace Sage.CRE300.AccountingUI.JC
{
    /// <summary>
    /// Gets RaisePropertyChanged from ViewModelBase. All notifications here use literal strings
    /// that the compiler does not check against the property names.
    /// </summary>
    public class JCJobSetupAccumulationPeriodTotalsPageViewModel : ViewModelBase
    {
        
        /// <summary>
        /// Backing field for Name; it stays null until Name is first assigned, because the
        /// constructor leaves it alone.
        /// </summary>
        private string _name;
        /// <summary>
        /// The one object every value property reads and writes. Replacing it through JobModel
        /// changes what all 36 properties report.
        /// </summary>
        private JobAllFields _model;

        /// <summary>
        /// Keeps the model as given, with no null check. A null model makes every value property
        /// throw NullReferenceException on access until JobModel is set.
        /// </summary>
        public JCJobSetupAccumulationPeriodTotalsPageViewModel(JobAllFields model)
		{
            _model = model;
		}


        /// <summary>
        /// Independent of the model. An equal string, compared by value, does not raise a
        /// notification.
        /// </summary>
        public string Name
        {
            get
            {
                return _name;
            }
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
                // If the incoming model compares equal under !=, nothing changes and no refresh is
                // raised.
                if (_model != value)
                {
                    // The assignment comes first, so any handler that reads a total during the
                    // following notifications gets the new model's value.
                    _model = value;
                    RaisePropertyChanged("JobModel");
                    // Required because swapping the model runs none of the value setters. Without
                    // this call, the view would keep the previous model's totals.
                    RaisePropertyChangedForAllProperties();
                }
            }
        }

        /// <summary>
        /// Raises all 36 value property names in declaration order: eight JTD, eight MTD, eight LM,
        /// eight NM, then four WTD. Every string must equal its property name exactly. A property
        /// added to the class needs a matching line here, or it will not refresh when the model is
        /// replaced.
        /// </summary>
        private void RaisePropertyChangedForAllProperties()
        {
            RaisePropertyChanged("JTDLaborCost");
            RaisePropertyChanged("JTDLaborUnits");
            RaisePropertyChanged("JTDMaterialCost");
            RaisePropertyChanged("JTDSubcontractCost");
            RaisePropertyChanged("JTDEquipmentCost");
            RaisePropertyChanged("JTDEquipmentUnits");
            RaisePropertyChanged("JTDOverheadCost");
            RaisePropertyChanged("JTDOtherCost");

            // MTD names, in the same order of kinds as the JTD names above.
            RaisePropertyChanged("MTDLaborCost");
            RaisePropertyChanged("MTDLaborUnits");
            RaisePropertyChanged("MTDMaterialCost");
            RaisePropertyChanged("MTDSubcontractCost");
            RaisePropertyChanged("MTDEquipmentCost");
            RaisePropertyChanged("MTDEquipmentUnits");
            RaisePropertyChanged("MTDOverheadCost");
            RaisePropertyChanged("MTDOtherCost");

            // LM names, same order again.
            RaisePropertyChanged("LMLaborCost");
            RaisePropertyChanged("LMLaborUnits");
            RaisePropertyChanged("LMMaterialCost");
            RaisePropertyChanged("LMSubcontractCost");
            RaisePropertyChanged("LMEquipmentCost");
            RaisePropertyChanged("LMEquipmentUnits");
            RaisePropertyChanged("LMOverheadCost");
            RaisePropertyChanged("LMOtherCost");

            // NM names, the last full set of eight.
            RaisePropertyChanged("NMLaborCost");
            RaisePropertyChanged("NMLaborUnits");
            RaisePropertyChanged("NMMaterialCost");
            RaisePropertyChanged("NMSubcontractCost");
            RaisePropertyChanged("NMEquipmentCost");
            RaisePropertyChanged("NMEquipmentUnits");
            RaisePropertyChanged("NMOverheadCost");
            RaisePropertyChanged("NMOtherCost");

            // Only four WTD names, because only labor and equipment WTD properties exist on this
            // view model.
            RaisePropertyChanged("WTDLaborCost");
            RaisePropertyChanged("WTDLaborUnits");
            RaisePropertyChanged("WTDEquipmentCost");
            RaisePropertyChanged("WTDEquipmentUnits");
        }

        /// <summary>
        /// Pattern for every value property: read the model field, and on set write and notify only
        /// if the value differs. With 500.0 stored, assigning 500.0 is ignored, while assigning
        /// 750.0 is written and raises JTDLaborCost.
        /// </summary>
        public double JTDLaborCost
        {
            get
            {
                return _model.JTDLaborCost;
            }
            set
            {
                // Uses plain double inequality. 0.0 and -0.0 are treated as equal and skipped,
                // while NaN never equals itself, so assigning NaN writes and raises every time.
                if (value != _model.JTDLaborCost)
                {
                    _model.JTDLaborCost = value;
                    RaisePropertyChanged("JTDLaborCost");
                }
            }
        }

        /// <summary>
        /// Set separately from JTDLaborCost; changing one raises no notice for the other.
        /// </summary>
        public double JTDLaborUnits
        {
            get
            {
                return _model.JTDLaborUnits;
            }
            set
            {
                if (value != _model.JTDLaborUnits)
                {
                    _model.JTDLaborUnits = value;
                    RaisePropertyChanged("JTDLaborUnits");
                }
            }
        }

        public double JTDMaterialCost
        {
            get
            {
                return _model.JTDMaterialCost;
            }
            set
            {
                if (value != _model.JTDMaterialCost)
                {
                    _model.JTDMaterialCost = value;
                    RaisePropertyChanged("JTDMaterialCost");
                }
            }
        }

        /// <summary>
        /// The property uses the full Subcontract name, matching the model field it reads and the
        /// string raised for it.
        /// </summary>
        public double JTDSubcontractCost
        {
            get
            {
                return _model.JTDSubcontractCost;
            }
            set
            {
                if (value != _model.JTDSubcontractCost)
                {
                    _model.JTDSubcontractCost = value;
                    RaisePropertyChanged("JTDSubcontractCost");
                }
            }
        }

        public double JTDEquipmentCost
        {
            get
            {
                return _model.JTDEquipmentCost;
            }
            set
            {
                if (value != _model.JTDEquipmentCost)
                {
                    _model.JTDEquipmentCost = value;
                    RaisePropertyChanged("JTDEquipmentCost");
                }
            }
        }

        /// <summary>
        /// No range check is made, so negative or fractional unit counts are stored exactly as
        /// given.
        /// </summary>
        public double JTDEquipmentUnits
        {
            get
            {
                return _model.JTDEquipmentUnits;
            }
            set
            {
                if (value != _model.JTDEquipmentUnits)
                {
                    _model.JTDEquipmentUnits = value;
                    RaisePropertyChanged("JTDEquipmentUnits");
                }
            }
        }

        public double JTDOverheadCost
        {
            get
            {
                return _model.JTDOverheadCost;
            }
            set
            {
                if (value != _model.JTDOverheadCost)
                {
                    _model.JTDOverheadCost = value;
                    RaisePropertyChanged("JTDOverheadCost");
                }
            }
        }

        /// <summary>
        /// Last of the JTD group, matching the eighth JTD entry in the refresh list.
        /// </summary>
        public double JTDOtherCost
        {
            get
            {
                return _model.JTDOtherCost;
            }
            set
            {
                if (value != _model.JTDOtherCost)
                {
                    _model.JTDOtherCost = value;
                    RaisePropertyChanged("JTDOtherCost");
                }
            }
        }

        /// <summary>
        /// Starts the MTD group, which reads and writes separate model fields from the JTD group.
        /// </summary>
        public double MTDLaborCost
        {
            get
            {
                return _model.MTDLaborCost;
            }
            set
            {
                if (value != _model.MTDLaborCost)
                {
                    _model.MTDLaborCost = value;
                    RaisePropertyChanged("MTDLaborCost");
                }
            }
        }

        public double MTDLaborUnits
        {
            get
            {
                return _model.MTDLaborUnits;
            }
            set
            {
                if (value != _model.MTDLaborUnits)
                {
                    _model.MTDLaborUnits = value;
                    RaisePropertyChanged("MTDLaborUnits");
                }
            }
        }

        public double MTDMaterialCost
        {
            get
            {
                return _model.MTDMaterialCost;
            }
            set
            {
                if (value != _model.MTDMaterialCost)
                {
                    _model.MTDMaterialCost = value;
                    RaisePropertyChanged("MTDMaterialCost");
                }
            }
        }

        /// <summary>
        /// Values changed on the model by other code are not announced by this class until JobModel
        /// is assigned again.
        /// </summary>
        public double MTDSubcontractCost
        {
            get
            {
                return _model.MTDSubcontractCost;
            }
            set
            {
                if (value != _model.MTDSubcontractCost)
                {
                    _model.MTDSubcontractCost = value;
                    RaisePropertyChanged("MTDSubcontractCost");
                }
            }
        }

        public double MTDEquipmentCost
        {
            get
            {
                return _model.MTDEquipmentCost;
            }
            set
            {
                if (value != _model.MTDEquipmentCost)
                {
                    _model.MTDEquipmentCost = value;
                    RaisePropertyChanged("MTDEquipmentCost");
                }
            }
        }

        public double MTDEquipmentUnits
        {
            get
            {
                return _model.MTDEquipmentUnits;
            }
            set
            {
                if (value != _model.MTDEquipmentUnits)
                {
                    _model.MTDEquipmentUnits = value;
                    RaisePropertyChanged("MTDEquipmentUnits");
                }
            }
        }

        /// <summary>
        /// No rounding is applied. With 99.99 stored, assigning 99.990001 counts as a change and is
        /// written.
        /// </summary>
        public double MTDOverheadCost
        {
            get
            {
                return _model.MTDOverheadCost;
            }
            set
            {
                if (value != _model.MTDOverheadCost)
                {
                    _model.MTDOverheadCost = value;
                    RaisePropertyChanged("MTDOverheadCost");
                }
            }
        }

        /// <summary>
        /// Ends the MTD group.
        /// </summary>
        public double MTDOtherCost
        {
            get
            {
                return _model.MTDOtherCost;
            }
            set
            {
                if (value != _model.MTDOtherCost)
                {
                    _model.MTDOtherCost = value;
                    RaisePropertyChanged("MTDOtherCost");
                }
            }
        }

        /// <summary>
        /// Starts the LM group of eight, paired name for name with the NM group further down.
        /// </summary>
        public double LMLaborCost
        {
            get
            {
                return _model.LMLaborCost;
            }
            set
            {
                if (value != _model.LMLaborCost)
                {
                    _model.LMLaborCost = value;
                    RaisePropertyChanged("LMLaborCost");
                }
            }
        }

        public double LMLaborUnits
        {
            get
            {
                return _model.LMLaborUnits;
            }
            set
            {
                if (value != _model.LMLaborUnits)
                {
                    _model.LMLaborUnits = value;
                    RaisePropertyChanged("LMLaborUnits");
                }
            }
        }

        public double LMMaterialCost
        {
            get
            {
                return _model.LMMaterialCost;
            }
            set
            {
                if (value != _model.LMMaterialCost)
                {
                    _model.LMMaterialCost = value;
                    RaisePropertyChanged("LMMaterialCost");
                }
            }
        }

        /// <summary>
        /// The string raised must stay in step with the property name; a mismatch would leave
        /// bindings to LMSubcontractCost without updates.
        /// </summary>
        public double LMSubcontractCost
        {
            get
            {
                return _model.LMSubcontractCost;
            }
            set
            {
                if (value != _model.LMSubcontractCost)
                {
                    _model.LMSubcontractCost = value;
                    RaisePropertyChanged("LMSubcontractCost");
                }
            }
        }

        public double LMEquipmentCost
        {
            get
            {
                return _model.LMEquipmentCost;
            }
            set
            {
                if (value != _model.LMEquipmentCost)
                {
                    _model.LMEquipmentCost = value;
                    RaisePropertyChanged("LMEquipmentCost");
                }
            }
        }

        public double LMEquipmentUnits
        {
            get
            {
                return _model.LMEquipmentUnits;
            }
            set
            {
                if (value != _model.LMEquipmentUnits)
                {
                    _model.LMEquipmentUnits = value;
                    RaisePropertyChanged("LMEquipmentUnits");
                }
            }
        }

        public double LMOverheadCost
        {
            get
            {
                return _model.LMOverheadCost;
            }
            set
            {
                if (value != _model.LMOverheadCost)
                {
                    _model.LMOverheadCost = value;
                    RaisePropertyChanged("LMOverheadCost");
                }
            }
        }

        /// <summary>
        /// Ends the LM group.
        /// </summary>
        public double LMOtherCost
        {
            get
            {
                return _model.LMOtherCost;
            }
            set
            {
                if (value != _model.LMOtherCost)
                {
                    _model.LMOtherCost = value;
                    RaisePropertyChanged("LMOtherCost");
                }
            }
        }

        /// <summary>
        /// Starts the NM group, the last group with all eight kinds of total.
        /// </summary>
        public double NMLaborCost
        {
            get
            {
                return _model.NMLaborCost;
            }
            set
            {
                if (value != _model.NMLaborCost)
                {
                    _model.NMLaborCost = value;
                    RaisePropertyChanged("NMLaborCost");
                }
            }
        }

        public double NMLaborUnits
        {
            get
            {
                return _model.NMLaborUnits;
            }
            set
            {
                if (value != _model.NMLaborUnits)
                {
                    _model.NMLaborUnits = value;
                    RaisePropertyChanged("NMLaborUnits");
                }
            }
        }

        public double NMMaterialCost
        {
            get
            {
                return _model.NMMaterialCost;
            }
            set
            {
                if (value != _model.NMMaterialCost)
                {
                    _model.NMMaterialCost = value;
                    RaisePropertyChanged("NMMaterialCost");
                }
            }
        }

        /// <summary>
        /// When _model is null, both the getter and the setter throw NullReferenceException before
        /// anything is raised.
        /// </summary>
        public double NMSubcontractCost
        {
            get
            {
                return _model.NMSubcontractCost;
            }
            set
            {
                if (value != _model.NMSubcontractCost)
                {
                    _model.NMSubcontractCost = value;
                    RaisePropertyChanged("NMSubcontractCost");
                }
            }
        }

        public double NMEquipmentCost
        {
            get
            {
                return _model.NMEquipmentCost;
            }
            set
            {
                if (value != _model.NMEquipmentCost)
                {
                    _model.NMEquipmentCost = value;
                    RaisePropertyChanged("NMEquipmentCost");
                }
            }
        }

        public double NMEquipmentUnits
        {
            get
            {
                return _model.NMEquipmentUnits;
            }
            set
            {
                if (value != _model.NMEquipmentUnits)
                {
                    _model.NMEquipmentUnits = value;
                    RaisePropertyChanged("NMEquipmentUnits");
                }
            }
        }

        public double NMOverheadCost
        {
            get
            {
                return _model.NMOverheadCost;
            }
            set
            {
                if (value != _model.NMOverheadCost)
                {
                    _model.NMOverheadCost = value;
                    RaisePropertyChanged("NMOverheadCost");
                }
            }
        }

        /// <summary>
        /// Ends the NM group; only the four WTD properties follow.
        /// </summary>
        public double NMOtherCost
        {
            get
            {
                return _model.NMOtherCost;
            }
            set
            {
                if (value != _model.NMOtherCost)
                {
                    _model.NMOtherCost = value;
                    RaisePropertyChanged("NMOtherCost");
                }
            }
        }

        /// <summary>
        /// First WTD property. This group has no material, subcontract, overhead or other totals
        /// here.
        /// </summary>
        public double WTDLaborCost
        {
            get
            {
                return _model.WTDLaborCost;
            }
            set
            {
                if (value != _model.WTDLaborCost)
                {
                    _model.WTDLaborCost = value;
                    RaisePropertyChanged("WTDLaborCost");
                }
            }
        }

        public double WTDLaborUnits
        {
            get
            {
                return _model.WTDLaborUnits;
            }
            set
            {
                if (value != _model.WTDLaborUnits)
                {
                    _model.WTDLaborUnits = value;
                    RaisePropertyChanged("WTDLaborUnits");
                }
            }
        }

        public double WTDEquipmentCost
        {
            get
            {
                return _model.WTDEquipmentCost;
            }
            set
            {
                if (value != _model.WTDEquipmentCost)
                {
                    _model.WTDEquipmentCost = value;
                    RaisePropertyChanged("WTDEquipmentCost");
                }
            }
        }

        /// <summary>
        /// Last property and last name in the refresh list. Any value property added after it also
        /// needs its name added to RaisePropertyChangedForAllProperties.
        /// </summary>
        public double WTDEquipmentUnits
        {
            get
            {
                return _model.WTDEquipmentUnits;
            }
            set
            {
                if (value != _model.WTDEquipmentUnits)
                {
                    _model.WTDEquipmentUnits = value;
                    RaisePropertyChanged("WTDEquipmentUnits");
                }
            }
        }
    }
}
