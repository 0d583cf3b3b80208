/*
 * Exposes the compliance settings of a JobAllFields model as 30 bindable bool, double, byte, short
 * and string properties with change notification. Twenty-four of them form four groups of six, one
 * each for subcontractor, supplier, other and Eqp supplier. Each group has a Produce flag, a Use
 * flag, two Min amounts and two Req flags, and six single settings follow the groups. Every getter
 * reads straight from the stored model, and every setter writes there and raises its own name only
 * when the value changes. Assigning a different model through JobModel raises JobModel and then
 * all 30 names, so bindings reread the new model.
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
    /// A view model for JCJobSetupJobCompliancePage.
    /// </summary>
    public class JCJobSetupJobCompliancePageViewModel : ViewModelBase
    {

        #region Data Members
        
        // Data members for properties
        private string _name;

        // Model
        private JobAllFields _model;
        #endregion
        
        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="JCJobSetupJobCompliancePageViewModel"/> class.
        /// </summary>
        public JCJobSetupJobCompliancePageViewModel(JobAllFields model)
        {
            // Stores the model without raising anything. A null model leaves all 30 wrappers
            // throwing when first read, since each one reads a member of _model.
            _model = model;
 
        }
        #endregion


        #region Properties

        
        
        /// <summary>
        /// Gets or sets the name of the JCJobSetupJobCompliancePage.
        /// </summary>
        public string Name
        {
            // Name is kept outside the model, so it keeps its value across a JobModel swap and is
            // not in the list of names raised then.
            get { return _name; }
            set
            {
                // Strings compare by content here, so reassigning the same text raises nothing,
                // while null and an empty string count as different.
                if (_name != value)
                {
                    _name = value;
                    RaisePropertyChanged("Name");
                }
            }
        }

        
        #region Model

        /// <summary>
        /// Returns the model object itself, so code holding it can change fields without any
        /// notification reaching the page's bindings.
        /// </summary>
        public JobAllFields JobModel
        {
            get
            {
                return _model;
            }
            set
            {
                // Compared with the equality operator of JobAllFields; handing back the model
                // already held raises neither JobModel nor the 30 property names.
                if (_model != value)
                {
                    // Assigned first so that every handler reacting to the names raised next reads
                    // from the new model, not the old one.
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
            // Each string must equal a wrapper property name in the same spelling, such as
            // ProduceSubcntrctrLnWvr. A misspelt or missing name leaves that field's binding
            // showing the old model's value after a swap.
            RaisePropertyChanged("ProduceSubcntrctrLnWvr");
            RaisePropertyChanged("UseSbcntrctrCommLWAmn");
            RaisePropertyChanged("MinSbcntrctrCommLWAmn");
            RaisePropertyChanged("MinSubcontractorLWAmnt");
            RaisePropertyChanged("ReqSubcntrctrCrtfdRpts");
            RaisePropertyChanged("ReqSbcntrctrMstrApprvl");
            RaisePropertyChanged("ProduceSupplierLienWvr");
            RaisePropertyChanged("UseSupplrCommtmnLWAmn");
            RaisePropertyChanged("MinSupplrCommtmnLWAmn");
            RaisePropertyChanged("MinSupplierLWAmount");
            RaisePropertyChanged("ReqSupplierCertifdRpts");
            RaisePropertyChanged("ReqSupplierMastrApprvl");
            RaisePropertyChanged("ProduceOtherLienWaiver");
            RaisePropertyChanged("UseOthrCommtmntLWAmnt");
            RaisePropertyChanged("MinOthrCommtmntLWAmnt");
            RaisePropertyChanged("MinOtherLWAmount");
            RaisePropertyChanged("ReqOtherCertifiedRpts");
            RaisePropertyChanged("ReqOtherMasterApproval");
            RaisePropertyChanged("ProduceEqpSupplrLnWvr");
            RaisePropertyChanged("UseEqpSupplrComLWAmn");
            RaisePropertyChanged("MinEqpSupplrComLWAmn");
            RaisePropertyChanged("MinEquipSupplrLWAmunt");
            RaisePropertyChanged("ReqEqpSupplrCrtfdRpts");
            RaisePropertyChanged("ReqEqpSupplrMstrApprv");
            // The six single settings follow the four groups; their order here matters only for
            // the sequence in which handlers see the names.
            RaisePropertyChanged("LastDayofMonth");
            RaisePropertyChanged("LWConditionalThruDate");
            RaisePropertyChanged("LWUncondThruDate");
            RaisePropertyChanged("Jurisdiction");
            RaisePropertyChanged("CertRptWeekEndingDay");
            RaisePropertyChanged("MasterCmplncTolerance");
        }
        
        // Properties
        public bool ProduceSubcntrctrLnWvr
       {
            // Getters read the model on each call, so a change made on the model directly appears
            // at the next read but is announced to no one.
            get { return _model.ProduceSubcntrctrLnWvr; }
            set
            {
                // For a bool the test is simple: assigning true over true writes nothing, while
                // assigning false over true writes and raises once.
                if (value != _model.ProduceSubcntrctrLnWvr)
                {
                    _model.ProduceSubcntrctrLnWvr = value;
                    RaisePropertyChanged("ProduceSubcntrctrLnWvr");
                }
            }
        }

        public bool UseSbcntrctrCommLWAmn
       {
            get { return _model.UseSbcntrctrCommLWAmn; }
            set
            {
                if (value != _model.UseSbcntrctrCommLWAmn)
                {
                    // Setting a Use flag changes nothing else; the Min amounts beside it keep
                    // their values and raise no notification.
                    _model.UseSbcntrctrCommLWAmn = value;
                    RaisePropertyChanged("UseSbcntrctrCommLWAmn");
                }
            }
        }

        public double MinSbcntrctrCommLWAmn
       {
            get { return _model.MinSbcntrctrCommLWAmn; }
            set
            {
                // Double != compares exact values: 500 over 500 raises nothing and 500.01 over 500
                // raises once. Double.NaN always counts as a change, because NaN never equals
                // itself.
                if (value != _model.MinSbcntrctrCommLWAmn)
                {
                    _model.MinSbcntrctrCommLWAmn = value;
                    RaisePropertyChanged("MinSbcntrctrCommLWAmn");
                }
            }
        }

        public double MinSubcontractorLWAmnt
       {
            get { return _model.MinSubcontractorLWAmnt; }
            set
            {
                if (value != _model.MinSubcontractorLWAmnt)
                {
                    // No lower bound is applied in this setter; a negative amount is passed to the
                    // model as given.
                    _model.MinSubcontractorLWAmnt = value;
                    RaisePropertyChanged("MinSubcontractorLWAmnt");
                }
            }
        }

        public bool ReqSubcntrctrCrtfdRpts
       {
            get { return _model.ReqSubcntrctrCrtfdRpts; }
            set
            {
                // Req flags are stored as given; setting ReqSubcntrctrCrtfdRpts does not depend on
                // ProduceSubcntrctrLnWvr being true.
                if (value != _model.ReqSubcntrctrCrtfdRpts)
                {
                    _model.ReqSubcntrctrCrtfdRpts = value;
                    RaisePropertyChanged("ReqSubcntrctrCrtfdRpts");
                }
            }
        }

        public bool ReqSbcntrctrMstrApprvl
       {
            get { return _model.ReqSbcntrctrMstrApprvl; }
            set
            {
                if (value != _model.ReqSbcntrctrMstrApprvl)
                {
                    _model.ReqSbcntrctrMstrApprvl = value;
                    RaisePropertyChanged("ReqSbcntrctrMstrApprvl");
                }
            }
        }

        public bool ProduceSupplierLienWvr
       {
            get { return _model.ProduceSupplierLienWvr; }
            set
            {
                if (value != _model.ProduceSupplierLienWvr)
                {
                    // Turning ProduceSupplierLienWvr off does not clear MinSupplierLWAmount or the
                    // Req flags; each setter in the group stands alone.
                    _model.ProduceSupplierLienWvr = value;
                    RaisePropertyChanged("ProduceSupplierLienWvr");
                }
            }
        }

        public bool UseSupplrCommtmnLWAmn
       {
            get { return _model.UseSupplrCommtmnLWAmn; }
            set
            {
                if (value != _model.UseSupplrCommtmnLWAmn)
                {
                    _model.UseSupplrCommtmnLWAmn = value;
                    RaisePropertyChanged("UseSupplrCommtmnLWAmn");
                }
            }
        }

        public double MinSupplrCommtmnLWAmn
       {
            get { return _model.MinSupplrCommtmnLWAmn; }
            set
            {
                if (value != _model.MinSupplrCommtmnLWAmn)
                {
                    _model.MinSupplrCommtmnLWAmn = value;
                    RaisePropertyChanged("MinSupplrCommtmnLWAmn");
                }
            }
        }

        public double MinSupplierLWAmount
       {
            get { return _model.MinSupplierLWAmount; }
            set
            {
                if (value != _model.MinSupplierLWAmount)
                {
                    // MinSupplierLWAmount and MinSupplrCommtmnLWAmn are separate members, and
                    // neither setter compares one against the other.
                    _model.MinSupplierLWAmount = value;
                    RaisePropertyChanged("MinSupplierLWAmount");
                }
            }
        }

        public bool ReqSupplierCertifdRpts
       {
            get { return _model.ReqSupplierCertifdRpts; }
            set
            {
                if (value != _model.ReqSupplierCertifdRpts)
                {
                    _model.ReqSupplierCertifdRpts = value;
                    RaisePropertyChanged("ReqSupplierCertifdRpts");
                }
            }
        }

        public bool ReqSupplierMastrApprvl
       {
            get { return _model.ReqSupplierMastrApprvl; }
            set
            {
                if (value != _model.ReqSupplierMastrApprvl)
                {
                    _model.ReqSupplierMastrApprvl = value;
                    RaisePropertyChanged("ReqSupplierMastrApprvl");
                }
            }
        }

        public bool ProduceOtherLienWaiver
       {
            get { return _model.ProduceOtherLienWaiver; }
            set
            {
                if (value != _model.ProduceOtherLienWaiver)
                {
                    _model.ProduceOtherLienWaiver = value;
                    RaisePropertyChanged("ProduceOtherLienWaiver");
                }
            }
        }

        public bool UseOthrCommtmntLWAmnt
       {
            get { return _model.UseOthrCommtmntLWAmnt; }
            set
            {
                if (value != _model.UseOthrCommtmntLWAmnt)
                {
                    // The Other group follows the same six-member shape as the subcontractor and
                    // supplier groups. Its setters share no code with theirs, so any change in how
                    // a setter compares or notifies must be repeated in each.
                    _model.UseOthrCommtmntLWAmnt = value;
                    RaisePropertyChanged("UseOthrCommtmntLWAmnt");
                }
            }
        }

        public double MinOthrCommtmntLWAmnt
       {
            get { return _model.MinOthrCommtmntLWAmnt; }
            set
            {
                if (value != _model.MinOthrCommtmntLWAmnt)
                {
                    _model.MinOthrCommtmntLWAmnt = value;
                    RaisePropertyChanged("MinOthrCommtmntLWAmnt");
                }
            }
        }

        public double MinOtherLWAmount
       {
            get { return _model.MinOtherLWAmount; }
            set
            {
                if (value != _model.MinOtherLWAmount)
                {
                    // Example: with MinOtherLWAmount at 0, assigning -0.0 raises nothing, because
                    // 0 and -0 compare equal as doubles.
                    _model.MinOtherLWAmount = value;
                    RaisePropertyChanged("MinOtherLWAmount");
                }
            }
        }

        public bool ReqOtherCertifiedRpts
       {
            get { return _model.ReqOtherCertifiedRpts; }
            set
            {
                if (value != _model.ReqOtherCertifiedRpts)
                {
                    _model.ReqOtherCertifiedRpts = value;
                    RaisePropertyChanged("ReqOtherCertifiedRpts");
                }
            }
        }

        public bool ReqOtherMasterApproval
       {
            get { return _model.ReqOtherMasterApproval; }
            set
            {
                if (value != _model.ReqOtherMasterApproval)
                {
                    _model.ReqOtherMasterApproval = value;
                    RaisePropertyChanged("ReqOtherMasterApproval");
                }
            }
        }

        public bool ProduceEqpSupplrLnWvr
       {
            get { return _model.ProduceEqpSupplrLnWvr; }
            set
            {
                if (value != _model.ProduceEqpSupplrLnWvr)
                {
                    _model.ProduceEqpSupplrLnWvr = value;
                    RaisePropertyChanged("ProduceEqpSupplrLnWvr");
                }
            }
        }

        public bool UseEqpSupplrComLWAmn
       {
            get { return _model.UseEqpSupplrComLWAmn; }
            set
            {
                if (value != _model.UseEqpSupplrComLWAmn)
                {
                    // The Eqp supplier setters write only their own model members; none of them
                    // reads or notifies the supplier group's fields.
                    _model.UseEqpSupplrComLWAmn = value;
                    RaisePropertyChanged("UseEqpSupplrComLWAmn");
                }
            }
        }

        public double MinEqpSupplrComLWAmn
       {
            get { return _model.MinEqpSupplrComLWAmn; }
            set
            {
                if (value != _model.MinEqpSupplrComLWAmn)
                {
                    // MinEqpSupplrComLWAmn is stored as given, with the same exact double
                    // comparison as the other Min amounts.
                    _model.MinEqpSupplrComLWAmn = value;
                    RaisePropertyChanged("MinEqpSupplrComLWAmn");
                }
            }
        }

        public double MinEquipSupplrLWAmunt
       {
            get { return _model.MinEquipSupplrLWAmunt; }
            set
            {
                if (value != _model.MinEquipSupplrLWAmunt)
                {
                    _model.MinEquipSupplrLWAmunt = value;
                    RaisePropertyChanged("MinEquipSupplrLWAmunt");
                }
            }
        }

        public bool ReqEqpSupplrCrtfdRpts
       {
            get { return _model.ReqEqpSupplrCrtfdRpts; }
            set
            {
                if (value != _model.ReqEqpSupplrCrtfdRpts)
                {
                    _model.ReqEqpSupplrCrtfdRpts = value;
                    RaisePropertyChanged("ReqEqpSupplrCrtfdRpts");
                }
            }
        }

        public bool ReqEqpSupplrMstrApprv
       {
            get { return _model.ReqEqpSupplrMstrApprv; }
            set
            {
                if (value != _model.ReqEqpSupplrMstrApprv)
                {
                    _model.ReqEqpSupplrMstrApprv = value;
                    RaisePropertyChanged("ReqEqpSupplrMstrApprv");
                }
            }
        }

        /// <summary>
        /// LastDayofMonth is a byte, so the setter accepts any value from 0 through 255 and stores
        /// it without a range check.
        /// </summary>
        public byte LastDayofMonth
       {
            get { return _model.LastDayofMonth; }
            set
            {
                if (value != _model.LastDayofMonth)
                {
                    _model.LastDayofMonth = value;
                    RaisePropertyChanged("LastDayofMonth");
                }
            }
        }

        /// <summary>
        /// The ThruDate values are shorts, from -32768 through 32767; this layer passes them on
        /// without converting or checking them.
        /// </summary>
        public short LWConditionalThruDate
       {
            get { return _model.LWConditionalThruDate; }
            set
            {
                if (value != _model.LWConditionalThruDate)
                {
                    _model.LWConditionalThruDate = value;
                    RaisePropertyChanged("LWConditionalThruDate");
                }
            }
        }

        public short LWUncondThruDate
       {
            get { return _model.LWUncondThruDate; }
            set
            {
                // LWUncondThruDate is independent of LWConditionalThruDate; no setter here keeps
                // the two in any order against each other.
                if (value != _model.LWUncondThruDate)
                {
                    _model.LWUncondThruDate = value;
                    RaisePropertyChanged("LWUncondThruDate");
                }
            }
        }

        public string Jurisdiction
       {
            get { return _model.Jurisdiction; }
            set
            {
                // Jurisdiction is the only string among the compliance settings; null and an empty
                // string compare as different, and each raises a notification.
                if (value != _model.Jurisdiction)
                {
                    _model.Jurisdiction = value;
                    RaisePropertyChanged("Jurisdiction");
                }
            }
        }

        public short CertRptWeekEndingDay
       {
            get { return _model.CertRptWeekEndingDay; }
            set
            {
                // CertRptWeekEndingDay is a short like the ThruDate values; 7 over 7 raises
                // nothing, while 6 over 7 raises once.
                if (value != _model.CertRptWeekEndingDay)
                {
                    _model.CertRptWeekEndingDay = value;
                    RaisePropertyChanged("CertRptWeekEndingDay");
                }
            }
        }

        public double MasterCmplncTolerance
       {
            get { return _model.MasterCmplncTolerance; }
            set
            {
                // Uses the same exact double test as the Min amounts. MasterCmplncTolerance is the
                // last name in RaisePropertyChangedForAllProperties, so a new wrapper needs a line
                // added there too.
                if (value != _model.MasterCmplncTolerance)
                {
                    _model.MasterCmplncTolerance = value;
                    RaisePropertyChanged("MasterCmplncTolerance");
                }
            }
        }

        #endregion
        #endregion


    }
}
