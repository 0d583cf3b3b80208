/*
 * Exposes 36 double "Extras" totals held on a JobAllFields object as bindable properties, one per
 * model field, grouped by the JTD, MTD, LM, NM and WTD prefixes. Every getter reads straight from
 * _model, so the view model keeps no copy of the numbers. Every setter writes back to _model and
 * raises a change notification under the property's own name, but only when the value differs.
 * Replacing the model through JobModel raises JobModel and then each of the 36 value property
 * names, so bound controls re-read every total from the new object. Name is a separate string kept
 * on the view model itself and is not refreshed with the model.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Sage.CRE300.AccountingCore.Entities;

namespace Sage.CRE300.AccountingUI.JC
{
    /// <summary>
    /// Derives from ViewModelBase, which supplies the RaisePropertyChanged calls used throughout.
    /// Every notification passes a literal string, so renaming a property without changing its
    /// string leaves listeners waiting on the old name.
    /// </summary>
    public class JCJobSetupAccumulationPeriodTotalsExtrasPageViewModel : ViewModelBase
    {
        
        /// <summary>
        /// Backing field for Name; the constructor does not assign it, so it is null until Name is
        /// set.
        /// </summary>
        private string _name;
        /// <summary>
        /// Source and target of every value property. All reads and writes of totals go through
        /// this one field, so swapping it via JobModel redirects all of them at once.
        /// </summary>
        private JobAllFields _model;

        /// <summary>
        /// Stores the given model without checking it. If null is passed, reading or writing any
        /// value property throws NullReferenceException until JobModel is given a non-null object.
        /// Nothing is raised here, since no listener can be attached before construction finishes.
        /// </summary>
        public JCJobSetupAccumulationPeriodTotalsExtrasPageViewModel(JobAllFields model)
		{
            _model = model;
		}


        /// <summary>
        /// A plain view-model property not backed by _model. String != compares by value, so
        /// assigning an equal string raises nothing.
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

        /// <summary>
        /// Replaces the object that every value property reads from and writes to.
        /// </summary>
        public JobAllFields JobModel
        {
            get
            {
                return _model;
            }
            set
            {
                // When the new value compares equal under !=, nothing is raised, so reassigning
                // the current model does not force a refresh.
                if (_model != value)
                {
                    // The field is updated before any notification, so handlers that re-read
                    // totals during RaisePropertyChanged already see the new model.
                    _model = value;
                    RaisePropertyChanged("JobModel");
                    // Needed because swapping the model calls none of the value setters. Without
                    // it, bound controls would keep showing the old model's numbers.
                    RaisePropertyChangedForAllProperties();
                }
            }
        }

        /// <summary>
        /// Raises a notification for each of the 36 double properties, in the same JTD, MTD, LM,
        /// NM, WTD order as they are declared. Each string must match its property name exactly as
        /// spelled in the declaration, including the Unts and Units endings of the equipment unit
        /// properties. A value property added below needs its name added here as well.
        /// </summary>
        private void RaisePropertyChangedForAllProperties()
        {
            RaisePropertyChanged("ExtrasJTDLaborCost");
            RaisePropertyChanged("ExtrasJTDLaborUnits");
            RaisePropertyChanged("ExtrasJTDMaterialCost");
            RaisePropertyChanged("ExtrasJTDSubCost");
            RaisePropertyChanged("ExtrasJTDEquipmentCost");
            RaisePropertyChanged("ExtrasJTDEquipmentUnts");
            RaisePropertyChanged("ExtrasJTDOverheadCost");
            RaisePropertyChanged("ExtrasJTDOtherCost");

            // Second block of eight, the MTD names, in the same cost-and-units order as the JTD
            // block above.
            RaisePropertyChanged("ExtrasMTDLaborCost");
            RaisePropertyChanged("ExtrasMTDLaborUnits");
            RaisePropertyChanged("ExtrasMTDMaterialCost");
            RaisePropertyChanged("ExtrasMTDSubCost");
            RaisePropertyChanged("ExtrasMTDEquipmentCost");
            RaisePropertyChanged("ExtrasMTDEquipmentUnts");
            RaisePropertyChanged("ExtrasMTDOverheadCost");
            RaisePropertyChanged("ExtrasMTDOtherCost");

            // LM block, the same eight kinds of total again.
            RaisePropertyChanged("ExtrasLMLaborCost");
            RaisePropertyChanged("ExtrasLMLaborUnits");
            RaisePropertyChanged("ExtrasLMMaterialCost");
            RaisePropertyChanged("ExtrasLMSubCost");
            RaisePropertyChanged("ExtrasLMEquipmentCost");
            RaisePropertyChanged("ExtrasLMEquipmentUnits");
            RaisePropertyChanged("ExtrasLMOverheadCost");
            RaisePropertyChanged("ExtrasLMOtherCost");

            // NM block, the last full group of eight.
            RaisePropertyChanged("ExtrasNMLaborCost");
            RaisePropertyChanged("ExtrasNMLaborUnits");
            RaisePropertyChanged("ExtrasNMMaterialCost");
            RaisePropertyChanged("ExtrasNMSubCost");
            RaisePropertyChanged("ExtrasNMEquipmentCost");
            RaisePropertyChanged("ExtrasNMEquipmentUnits");
            RaisePropertyChanged("ExtrasNMOverheadCost");
            RaisePropertyChanged("ExtrasNMOtherCost");

            // The WTD group has four entries only, matching the four WTD properties declared at
            // the end of the class.
            RaisePropertyChanged("ExtrasWTDLaborCost");
            RaisePropertyChanged("ExtrasWTDLaborUnits");
            RaisePropertyChanged("ExtrasWTDEquipmentCost");
            RaisePropertyChanged("ExtrasWTDEquipmentUnts");
        }

        /// <summary>
        /// Every value property follows this pattern: the getter returns the model's field, and the
        /// setter writes and notifies only on a real change. For example, with 1250.0 stored,
        /// assigning 1250.0 does nothing, while assigning 1300.0 writes the new value and raises
        /// ExtrasJTDLaborCost.
        /// </summary>
        public double ExtrasJTDLaborCost
        {
            get
            {
                return _model.ExtrasJTDLaborCost;
            }
            set
            {
                // This is a plain double comparison. 0.0 and -0.0 count as equal, so no write
                // happens between them. NaN never equals itself, so assigning NaN writes and
                // raises every time.
                if (value != _model.ExtrasJTDLaborCost)
                {
                    _model.ExtrasJTDLaborCost = value;
                    RaisePropertyChanged("ExtrasJTDLaborCost");
                }
            }
        }

        /// <summary>
        /// Independent of ExtrasJTDLaborCost: setting one raises no notification for the other, so
        /// a view showing both must bind to both.
        /// </summary>
        public double ExtrasJTDLaborUnits
        {
            get
            {
                return _model.ExtrasJTDLaborUnits;
            }
            set
            {
                if (value != _model.ExtrasJTDLaborUnits)
                {
                    _model.ExtrasJTDLaborUnits = value;
                    RaisePropertyChanged("ExtrasJTDLaborUnits");
                }
            }
        }

        public double ExtrasJTDMaterialCost
        {
            get
            {
                return _model.ExtrasJTDMaterialCost;
            }
            set
            {
                if (value != _model.ExtrasJTDMaterialCost)
                {
                    _model.ExtrasJTDMaterialCost = value;
                    RaisePropertyChanged("ExtrasJTDMaterialCost");
                }
            }
        }

        /// <summary>
        /// Changes made to this field on the model object outside this class are not announced by
        /// this class until the next JobModel assignment.
        /// </summary>
        public double ExtrasJTDSubCost
        {
            get
            {
                return _model.ExtrasJTDSubCost;
            }
            set
            {
                if (value != _model.ExtrasJTDSubCost)
                {
                    _model.ExtrasJTDSubCost = value;
                    RaisePropertyChanged("ExtrasJTDSubCost");
                }
            }
        }

        public double ExtrasJTDEquipmentCost
        {
            get
            {
                return _model.ExtrasJTDEquipmentCost;
            }
            set
            {
                if (value != _model.ExtrasJTDEquipmentCost)
                {
                    _model.ExtrasJTDEquipmentCost = value;
                    RaisePropertyChanged("ExtrasJTDEquipmentCost");
                }
            }
        }

        /// <summary>
        /// The name ends in Unts, and the same spelling is used in the setter and in the refresh
        /// list, so bindings must use it too.
        /// </summary>
        public double ExtrasJTDEquipmentUnts
        {
            get
            {
                return _model.ExtrasJTDEquipmentUnts;
            }
            set
            {
                if (value != _model.ExtrasJTDEquipmentUnts)
                {
                    _model.ExtrasJTDEquipmentUnts = value;
                    RaisePropertyChanged("ExtrasJTDEquipmentUnts");
                }
            }
        }

        public double ExtrasJTDOverheadCost
        {
            get
            {
                return _model.ExtrasJTDOverheadCost;
            }
            set
            {
                if (value != _model.ExtrasJTDOverheadCost)
                {
                    _model.ExtrasJTDOverheadCost = value;
                    RaisePropertyChanged("ExtrasJTDOverheadCost");
                }
            }
        }

        /// <summary>
        /// Last of the JTD block; its name is the eighth JTD entry raised by
        /// RaisePropertyChangedForAllProperties.
        /// </summary>
        public double ExtrasJTDOtherCost
        {
            get
            {
                return _model.ExtrasJTDOtherCost;
            }
            set
            {
                if (value != _model.ExtrasJTDOtherCost)
                {
                    _model.ExtrasJTDOtherCost = value;
                    RaisePropertyChanged("ExtrasJTDOtherCost");
                }
            }
        }

        /// <summary>
        /// First of the MTD block. It mirrors the JTD block field for field but reads and writes
        /// separate model fields.
        /// </summary>
        public double ExtrasMTDLaborCost
        {
            get
            {
                return _model.ExtrasMTDLaborCost;
            }
            set
            {
                if (value != _model.ExtrasMTDLaborCost)
                {
                    _model.ExtrasMTDLaborCost = value;
                    RaisePropertyChanged("ExtrasMTDLaborCost");
                }
            }
        }

        public double ExtrasMTDLaborUnits
        {
            get
            {
                return _model.ExtrasMTDLaborUnits;
            }
            set
            {
                if (value != _model.ExtrasMTDLaborUnits)
                {
                    _model.ExtrasMTDLaborUnits = value;
                    RaisePropertyChanged("ExtrasMTDLaborUnits");
                }
            }
        }

        /// <summary>
        /// With -0.0 stored, assigning 0.0 counts as no change, so the model keeps -0.0 and nothing
        /// is raised.
        /// </summary>
        public double ExtrasMTDMaterialCost
        {
            get
            {
                return _model.ExtrasMTDMaterialCost;
            }
            set
            {
                if (value != _model.ExtrasMTDMaterialCost)
                {
                    _model.ExtrasMTDMaterialCost = value;
                    RaisePropertyChanged("ExtrasMTDMaterialCost");
                }
            }
        }

        public double ExtrasMTDSubCost
        {
            get
            {
                return _model.ExtrasMTDSubCost;
            }
            set
            {
                if (value != _model.ExtrasMTDSubCost)
                {
                    _model.ExtrasMTDSubCost = value;
                    RaisePropertyChanged("ExtrasMTDSubCost");
                }
            }
        }

        public double ExtrasMTDEquipmentCost
        {
            get
            {
                return _model.ExtrasMTDEquipmentCost;
            }
            set
            {
                if (value != _model.ExtrasMTDEquipmentCost)
                {
                    _model.ExtrasMTDEquipmentCost = value;
                    RaisePropertyChanged("ExtrasMTDEquipmentCost");
                }
            }
        }

        /// <summary>
        /// Spelled Unts, like its JTD and WTD counterparts; the LM and NM equivalents use Units.
        /// </summary>
        public double ExtrasMTDEquipmentUnts
        {
            get
            {
                return _model.ExtrasMTDEquipmentUnts;
            }
            set
            {
                if (value != _model.ExtrasMTDEquipmentUnts)
                {
                    _model.ExtrasMTDEquipmentUnts = value;
                    RaisePropertyChanged("ExtrasMTDEquipmentUnts");
                }
            }
        }

        public double ExtrasMTDOverheadCost
        {
            get
            {
                return _model.ExtrasMTDOverheadCost;
            }
            set
            {
                if (value != _model.ExtrasMTDOverheadCost)
                {
                    _model.ExtrasMTDOverheadCost = value;
                    RaisePropertyChanged("ExtrasMTDOverheadCost");
                }
            }
        }

        /// <summary>
        /// Ends the MTD block. No rounding is applied, so with 10.0 stored, assigning 10.004 counts
        /// as a change and is written.
        /// </summary>
        public double ExtrasMTDOtherCost
        {
            get
            {
                return _model.ExtrasMTDOtherCost;
            }
            set
            {
                if (value != _model.ExtrasMTDOtherCost)
                {
                    _model.ExtrasMTDOtherCost = value;
                    RaisePropertyChanged("ExtrasMTDOtherCost");
                }
            }
        }

        /// <summary>
        /// Starts the LM block. Like every setter here, it neither validates nor clamps, so
        /// negative amounts are stored as given.
        /// </summary>
        public double ExtrasLMLaborCost
        {
            get
            {
                return _model.ExtrasLMLaborCost;
            }
            set
            {
                if (value != _model.ExtrasLMLaborCost)
                {
                    _model.ExtrasLMLaborCost = value;
                    RaisePropertyChanged("ExtrasLMLaborCost");
                }
            }
        }

        public double ExtrasLMLaborUnits
        {
            get
            {
                return _model.ExtrasLMLaborUnits;
            }
            set
            {
                if (value != _model.ExtrasLMLaborUnits)
                {
                    _model.ExtrasLMLaborUnits = value;
                    RaisePropertyChanged("ExtrasLMLaborUnits");
                }
            }
        }

        public double ExtrasLMMaterialCost
        {
            get
            {
                return _model.ExtrasLMMaterialCost;
            }
            set
            {
                if (value != _model.ExtrasLMMaterialCost)
                {
                    _model.ExtrasLMMaterialCost = value;
                    RaisePropertyChanged("ExtrasLMMaterialCost");
                }
            }
        }

        /// <summary>
        /// The property name matches the model's ExtrasLMSubCost field, and the notification string
        /// must stay identical to the property name.
        /// </summary>
        public double ExtrasLMSubCost
        {
            get
            {
                return _model.ExtrasLMSubCost;
            }
            set
            {
                if (value != _model.ExtrasLMSubCost)
                {
                    _model.ExtrasLMSubCost = value;
                    RaisePropertyChanged("ExtrasLMSubCost");
                }
            }
        }

        public double ExtrasLMEquipmentCost
        {
            get
            {
                return _model.ExtrasLMEquipmentCost;
            }
            set
            {
                if (value != _model.ExtrasLMEquipmentCost)
                {
                    _model.ExtrasLMEquipmentCost = value;
                    RaisePropertyChanged("ExtrasLMEquipmentCost");
                }
            }
        }

        /// <summary>
        /// Uses the Units spelling, unlike the JTD, MTD and WTD equipment unit properties.
        /// </summary>
        public double ExtrasLMEquipmentUnits
        {
            get
            {
                return _model.ExtrasLMEquipmentUnits;
            }
            set
            {
                if (value != _model.ExtrasLMEquipmentUnits)
                {
                    _model.ExtrasLMEquipmentUnits = value;
                    RaisePropertyChanged("ExtrasLMEquipmentUnits");
                }
            }
        }

        public double ExtrasLMOverheadCost
        {
            get
            {
                return _model.ExtrasLMOverheadCost;
            }
            set
            {
                if (value != _model.ExtrasLMOverheadCost)
                {
                    _model.ExtrasLMOverheadCost = value;
                    RaisePropertyChanged("ExtrasLMOverheadCost");
                }
            }
        }

        /// <summary>
        /// Ends the LM block. A NaN assigned here always counts as a change and raises each time.
        /// </summary>
        public double ExtrasLMOtherCost
        {
            get
            {
                return _model.ExtrasLMOtherCost;
            }
            set
            {
                if (value != _model.ExtrasLMOtherCost)
                {
                    _model.ExtrasLMOtherCost = value;
                    RaisePropertyChanged("ExtrasLMOtherCost");
                }
            }
        }

        /// <summary>
        /// Starts the NM block, whose eight names follow the LM block one for one.
        /// </summary>
        public double ExtrasNMLaborCost
        {
            get
            {
                return _model.ExtrasNMLaborCost;
            }
            set
            {
                if (value != _model.ExtrasNMLaborCost)
                {
                    _model.ExtrasNMLaborCost = value;
                    RaisePropertyChanged("ExtrasNMLaborCost");
                }
            }
        }

        public double ExtrasNMLaborUnits
        {
            get
            {
                return _model.ExtrasNMLaborUnits;
            }
            set
            {
                if (value != _model.ExtrasNMLaborUnits)
                {
                    _model.ExtrasNMLaborUnits = value;
                    RaisePropertyChanged("ExtrasNMLaborUnits");
                }
            }
        }

        public double ExtrasNMMaterialCost
        {
            get
            {
                return _model.ExtrasNMMaterialCost;
            }
            set
            {
                if (value != _model.ExtrasNMMaterialCost)
                {
                    _model.ExtrasNMMaterialCost = value;
                    RaisePropertyChanged("ExtrasNMMaterialCost");
                }
            }
        }

        /// <summary>
        /// If _model is null, both the getter and the setter throw NullReferenceException before
        /// any notification is raised.
        /// </summary>
        public double ExtrasNMSubCost
        {
            get
            {
                return _model.ExtrasNMSubCost;
            }
            set
            {
                if (value != _model.ExtrasNMSubCost)
                {
                    _model.ExtrasNMSubCost = value;
                    RaisePropertyChanged("ExtrasNMSubCost");
                }
            }
        }

        public double ExtrasNMEquipmentCost
        {
            get
            {
                return _model.ExtrasNMEquipmentCost;
            }
            set
            {
                if (value != _model.ExtrasNMEquipmentCost)
                {
                    _model.ExtrasNMEquipmentCost = value;
                    RaisePropertyChanged("ExtrasNMEquipmentCost");
                }
            }
        }

        /// <summary>
        /// Spelled Units, matching the string raised for it in the refresh list.
        /// </summary>
        public double ExtrasNMEquipmentUnits
        {
            get
            {
                return _model.ExtrasNMEquipmentUnits;
            }
            set
            {
                if (value != _model.ExtrasNMEquipmentUnits)
                {
                    _model.ExtrasNMEquipmentUnits = value;
                    RaisePropertyChanged("ExtrasNMEquipmentUnits");
                }
            }
        }

        public double ExtrasNMOverheadCost
        {
            get
            {
                return _model.ExtrasNMOverheadCost;
            }
            set
            {
                if (value != _model.ExtrasNMOverheadCost)
                {
                    _model.ExtrasNMOverheadCost = value;
                    RaisePropertyChanged("ExtrasNMOverheadCost");
                }
            }
        }

        /// <summary>
        /// Ends the NM block; only the four WTD properties follow it.
        /// </summary>
        public double ExtrasNMOtherCost
        {
            get
            {
                return _model.ExtrasNMOtherCost;
            }
            set
            {
                if (value != _model.ExtrasNMOtherCost)
                {
                    _model.ExtrasNMOtherCost = value;
                    RaisePropertyChanged("ExtrasNMOtherCost");
                }
            }
        }

        /// <summary>
        /// First of the WTD block, which has no material, sub, overhead or other entries on this
        /// view model.
        /// </summary>
        public double ExtrasWTDLaborCost
        {
            get
            {
                return _model.ExtrasWTDLaborCost;
            }
            set
            {
                if (value != _model.ExtrasWTDLaborCost)
                {
                    _model.ExtrasWTDLaborCost = value;
                    RaisePropertyChanged("ExtrasWTDLaborCost");
                }
            }
        }

        public double ExtrasWTDLaborUnits
        {
            get
            {
                return _model.ExtrasWTDLaborUnits;
            }
            set
            {
                if (value != _model.ExtrasWTDLaborUnits)
                {
                    _model.ExtrasWTDLaborUnits = value;
                    RaisePropertyChanged("ExtrasWTDLaborUnits");
                }
            }
        }

        public double ExtrasWTDEquipmentCost
        {
            get
            {
                return _model.ExtrasWTDEquipmentCost;
            }
            set
            {
                if (value != _model.ExtrasWTDEquipmentCost)
                {
                    _model.ExtrasWTDEquipmentCost = value;
                    RaisePropertyChanged("ExtrasWTDEquipmentCost");
                }
            }
        }

        /// <summary>
        /// Last property and last name in the refresh list. Any further value property needs its
        /// name added there too, or it will not refresh on a model swap.
        /// </summary>
        public double ExtrasWTDEquipmentUnts
        {
            get
            {
                return _model.ExtrasWTDEquipmentUnts;
            }
            set
            {
                if (value != _model.ExtrasWTDEquipmentUnts)
                {
                    _model.ExtrasWTDEquipmentUnts = value;
                    RaisePropertyChanged("ExtrasWTDEquipmentUnts");
                }
            }
        }
    }
}
