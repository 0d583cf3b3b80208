/*
 * Exposes a set of extra amounts and custom totals held on a JobAllFields model, plus
 * OperatorStamp, as 20 bindable properties with change notification. Every value except
 * OperatorStamp is a double read directly from the model on each get. A set writes the model and
 * raises that property's name only when the new value differs by exact comparison. Replacing the
 * model through JobModel raises JobModel and then all 20 names, so bindings refresh against it. No
 * property here computes one value from another; totals and amounts are stored exactly as
 * assigned.
 */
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
    /// A view model for JCJobSetupMWandCustomTotalExtrasPage.
    /// </summary>
    public class JCJobSetupMWandCustomTotalExtrasPageViewModel : ViewModelBase
    {

        #region Data Members
        
        // Data members for properties
        private string _name;

        // Model
        private JobAllFields _model;
        #endregion
        
        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="JCJobSetupMWandCustomTotalExtrasPageViewModel"/> class.
        /// </summary>
        public JCJobSetupMWandCustomTotalExtrasPageViewModel(JobAllFields model)
        {
            // Keeps the given model without raising notifications; a null model makes every
            // wrapper getter throw when read.
            _model = model;
 
        }
        #endregion


        #region Properties

        
        
        /// <summary>
        /// Gets or sets the name of the JCJobSetupMWandCustomTotalExtrasPage.
        /// </summary>
        public string Name
        {
            // Name is stored here, not in the model, so it survives a JobModel swap and is not
            // among the names raised then.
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

        
        #region Model

        /// <summary>
        /// Returns the model object itself; edits made through it bypass this view model's setters
        /// and raise nothing.
        /// </summary>
        public JobAllFields JobModel
        {
            get
            {
                return _model;
            }
            set
            {
                // Uses the equality operator of JobAllFields; setting the current model again
                // skips all 21 notifications that follow.
                if (_model != value)
                {
                    // Assigned before notifying, so handlers rereading MscExtraAmt1 and the rest
                    // see values from the new model.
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
            // These 20 strings must match the wrapper names exactly; a wrapper added without a
            // matching line here keeps its old value on screen after JobModel is replaced.
            RaisePropertyChanged("MscExtraAmt1");
            RaisePropertyChanged("MscExtraAmt2");
            RaisePropertyChanged("MscExtraAmt3");
            RaisePropertyChanged("ExtrasStoredMaterial");
            RaisePropertyChanged("ExtrasCostAtComp");
            RaisePropertyChanged("ExtrasCostToComp");
            RaisePropertyChanged("ExtrasLabHrsToComp");
            RaisePropertyChanged("ExtrasMscCCAmt5");
            RaisePropertyChanged("ExtrasMscCCAmt6");
            RaisePropertyChanged("ExtrasMscCatAmt1");
            RaisePropertyChanged("ExtrasMscCatAmt2");
            RaisePropertyChanged("ExtrasMscCatAmt3");
            RaisePropertyChanged("ExtrasMscCatAmt4");
            // The six custom totals are raised like plain fields; nothing here recomputes them
            // from the Msc or Cat amounts.
            RaisePropertyChanged("ExtrasCustomTotl1Totl");
            RaisePropertyChanged("ExtrasCustomTotl2Totl");
            RaisePropertyChanged("ExtrasCustomTotl3Totl");
            RaisePropertyChanged("ExtrasCustomTotl4Totl");
            RaisePropertyChanged("ExtrasCustomTotl5Totl");
            RaisePropertyChanged("ExtrasCustomTotl6Totl");
            RaisePropertyChanged("OperatorStamp");
        }
        
        // Properties
        public double MscExtraAmt1
       {
            // Every get goes to the model, so a change made on the model directly is read next
            // time but not announced.
            get { return _model.MscExtraAmt1; }
            set
            {
                // Exact double comparison: 1250 over 1250 raises nothing. But 0.1 + 0.2, which
                // gives 0.30000000000000004, counts as a change over 0.3 and raises once.
                if (value != _model.MscExtraAmt1)
                {
                    _model.MscExtraAmt1 = value;
                    RaisePropertyChanged("MscExtraAmt1");
                }
            }
        }

        public double MscExtraAmt2
       {
            get { return _model.MscExtraAmt2; }
            set
            {
                if (value != _model.MscExtraAmt2)
                {
                    _model.MscExtraAmt2 = value;
                    RaisePropertyChanged("MscExtraAmt2");
                }
            }
        }

        public double MscExtraAmt3
       {
            get { return _model.MscExtraAmt3; }
            set
            {
                if (value != _model.MscExtraAmt3)
                {
                    // MscExtraAmt3 closes the three Msc extra amounts; none of them depends on the
                    // others.
                    _model.MscExtraAmt3 = value;
                    RaisePropertyChanged("MscExtraAmt3");
                }
            }
        }

        public double ExtrasStoredMaterial
       {
            get { return _model.ExtrasStoredMaterial; }
            set
            {
                if (value != _model.ExtrasStoredMaterial)
                {
                    // ExtrasStoredMaterial is stored as assigned; no sign or range check happens
                    // in this setter.
                    _model.ExtrasStoredMaterial = value;
                    RaisePropertyChanged("ExtrasStoredMaterial");
                }
            }
        }

        public double ExtrasCostAtComp
       {
            get { return _model.ExtrasCostAtComp; }
            set
            {
                if (value != _model.ExtrasCostAtComp)
                {
                    // ExtrasCostAtComp and ExtrasCostToComp are separate members; setting one does
                    // not change or notify the other.
                    _model.ExtrasCostAtComp = value;
                    RaisePropertyChanged("ExtrasCostAtComp");
                }
            }
        }

        public double ExtrasCostToComp
       {
            get { return _model.ExtrasCostToComp; }
            set
            {
                if (value != _model.ExtrasCostToComp)
                {
                    _model.ExtrasCostToComp = value;
                    RaisePropertyChanged("ExtrasCostToComp");
                }
            }
        }

        public double ExtrasLabHrsToComp
       {
            get { return _model.ExtrasLabHrsToComp; }
            set
            {
                if (value != _model.ExtrasLabHrsToComp)
                {
                    // ExtrasLabHrsToComp is a double like the cost values, so fractional values
                    // such as 7.5 are kept as given.
                    _model.ExtrasLabHrsToComp = value;
                    RaisePropertyChanged("ExtrasLabHrsToComp");
                }
            }
        }

        public double ExtrasMscCCAmt5
       {
            get { return _model.ExtrasMscCCAmt5; }
            set
            {
                if (value != _model.ExtrasMscCCAmt5)
                {
                    _model.ExtrasMscCCAmt5 = value;
                    RaisePropertyChanged("ExtrasMscCCAmt5");
                }
            }
        }

        public double ExtrasMscCCAmt6
       {
            get { return _model.ExtrasMscCCAmt6; }
            set
            {
                if (value != _model.ExtrasMscCCAmt6)
                {
                    _model.ExtrasMscCCAmt6 = value;
                    RaisePropertyChanged("ExtrasMscCCAmt6");
                }
            }
        }

        public double ExtrasMscCatAmt1
       {
            get { return _model.ExtrasMscCatAmt1; }
            set
            {
                if (value != _model.ExtrasMscCatAmt1)
                {
                    // Each Cat amount writes only its own model member; ExtrasMscCatAmt1 through
                    // ExtrasMscCatAmt4 are not kept in any relation to each other.
                    _model.ExtrasMscCatAmt1 = value;
                    RaisePropertyChanged("ExtrasMscCatAmt1");
                }
            }
        }

        public double ExtrasMscCatAmt2
       {
            get { return _model.ExtrasMscCatAmt2; }
            set
            {
                if (value != _model.ExtrasMscCatAmt2)
                {
                    _model.ExtrasMscCatAmt2 = value;
                    RaisePropertyChanged("ExtrasMscCatAmt2");
                }
            }
        }

        public double ExtrasMscCatAmt3
       {
            get { return _model.ExtrasMscCatAmt3; }
            set
            {
                if (value != _model.ExtrasMscCatAmt3)
                {
                    _model.ExtrasMscCatAmt3 = value;
                    RaisePropertyChanged("ExtrasMscCatAmt3");
                }
            }
        }

        public double ExtrasMscCatAmt4
       {
            get { return _model.ExtrasMscCatAmt4; }
            set
            {
                if (value != _model.ExtrasMscCatAmt4)
                {
                    _model.ExtrasMscCatAmt4 = value;
                    RaisePropertyChanged("ExtrasMscCatAmt4");
                }
            }
        }

        public double ExtrasCustomTotl1Totl
       {
            get { return _model.ExtrasCustomTotl1Totl; }
            set
            {
                // A custom total is written like any input field. Double.NaN here always counts as
                // a change, since NaN never equals itself, so it is stored and raised each time.
                if (value != _model.ExtrasCustomTotl1Totl)
                {
                    _model.ExtrasCustomTotl1Totl = value;
                    RaisePropertyChanged("ExtrasCustomTotl1Totl");
                }
            }
        }

        public double ExtrasCustomTotl2Totl
       {
            get { return _model.ExtrasCustomTotl2Totl; }
            set
            {
                if (value != _model.ExtrasCustomTotl2Totl)
                {
                    _model.ExtrasCustomTotl2Totl = value;
                    RaisePropertyChanged("ExtrasCustomTotl2Totl");
                }
            }
        }

        public double ExtrasCustomTotl3Totl
       {
            get { return _model.ExtrasCustomTotl3Totl; }
            set
            {
                if (value != _model.ExtrasCustomTotl3Totl)
                {
                    _model.ExtrasCustomTotl3Totl = value;
                    RaisePropertyChanged("ExtrasCustomTotl3Totl");
                }
            }
        }

        public double ExtrasCustomTotl4Totl
       {
            get { return _model.ExtrasCustomTotl4Totl; }
            set
            {
                if (value != _model.ExtrasCustomTotl4Totl)
                {
                    _model.ExtrasCustomTotl4Totl = value;
                    // Custom totals 1 through 6 follow one identical pattern, so any change to how
                    // a setter compares or notifies must be repeated in each.
                    RaisePropertyChanged("ExtrasCustomTotl4Totl");
                }
            }
        }

        public double ExtrasCustomTotl5Totl
       {
            get { return _model.ExtrasCustomTotl5Totl; }
            set
            {
                if (value != _model.ExtrasCustomTotl5Totl)
                {
                    _model.ExtrasCustomTotl5Totl = value;
                    RaisePropertyChanged("ExtrasCustomTotl5Totl");
                }
            }
        }

        public double ExtrasCustomTotl6Totl
       {
            get { return _model.ExtrasCustomTotl6Totl; }
            set
            {
                // ExtrasCustomTotl6Totl is the last double; a wrapper added after it needs its
                // name added to RaisePropertyChangedForAllProperties as well.
                if (value != _model.ExtrasCustomTotl6Totl)
                {
                    _model.ExtrasCustomTotl6Totl = value;
                    RaisePropertyChanged("ExtrasCustomTotl6Totl");
                }
            }
        }

        /// <summary>
        /// OperatorStamp is the only string here and is compared by content. The same text raises
        /// nothing, while null replacing an empty string raises once.
        /// </summary>
        public string OperatorStamp
       {
            get { return _model.OperatorStamp; }
            set
            {
                if (value != _model.OperatorStamp)
                {
                    // Written straight through like the other fields; this setter does not fill in
                    // or alter the stamp itself.
                    _model.OperatorStamp = value;
                    RaisePropertyChanged("OperatorStamp");
                }
            }
        }

        #endregion
        #endregion


    }
}
