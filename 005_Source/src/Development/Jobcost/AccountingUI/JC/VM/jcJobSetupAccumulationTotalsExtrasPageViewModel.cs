/*
 * Exposes twenty double fields of a job record, the ones whose names start with Extra or Extr, as
 * properties for one setup page. Getters read straight from the held JobAllFields, and setters
 * write to it only when the value changes, then pass the property's name to RaisePropertyChanged.
 * Assigning JobModel replaces the record and raises all twenty names, so every figure on the page
 * reflects the new record.
 */
using Sage.CRE300.AccountingCore.Entities;

namespace Sage.CRE300.AccountingUI.JC
{
    public class JCJobSetupAccumulationTotalsExtrasPageViewModel : ViewModelBase
    {
       /// <summary>
       /// Page title kept by the view model, not by the record; it is the only property whose value
       /// survives a JobModel swap unchanged.
       /// </summary>
       private string _name;
       /// <summary>
       /// Record behind all twenty numeric properties; it must be non-null before any of them is
       /// read, since each getter dereferences it without a check.
       /// </summary>
       private JobAllFields _model;

       #region INIT
       /// <summary>
       /// Keeps the given record without validating it or raising any names; nothing is read from
       /// it until a property getter runs.
       /// </summary>
       public JCJobSetupAccumulationTotalsExtrasPageViewModel(JobAllFields model)
       {
          _model = model;
       }
       #endregion INIT

       #region INPUTPROPERTIES
       public string Name
       {
          get
          {
             return _name;
          }
          set
          {
             // Ordinal comparison: assigning identical text leaves the field alone and raises
             // nothing.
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
             // Replacing the record is the only way to point the numeric properties at different
             // data, and only an unequal value does so.
             if (_model != value)
             {
                _model = value;
                RaisePropertyChanged("JobModel");
                // Runs after the new record is stored, so each raised name refers to a getter that
                // already returns the new record's value.
                RaisePropertyChangedForAllProperties();
             }
          }
       }

       /// <summary>
       /// Raises the 20 numeric property names, in the same order as the properties below. Each
       /// string has to match its property name character for character, including the abbreviated
       /// spellings; a misspelled entry raises a name that no property has, and that property is
       /// not announced when the record is swapped.
       /// </summary>
       private void RaisePropertyChangedForAllProperties()
       {
          RaisePropertyChanged("ExtrasTotalLaborEstimt");
          RaisePropertyChanged("ExtrasTotlLabrUntsEst");
          RaisePropertyChanged("ExtrasTotalMaterialEst");
          RaisePropertyChanged("ExtraTotalSubEstimate");
          RaisePropertyChanged("ExtraTotalEqpmentEstmt");
          RaisePropertyChanged("ExtrTotlEqpmntUntsEst");
          RaisePropertyChanged("ExtraTotalOverheadEst");
          RaisePropertyChanged("ExtraTotalOtherEstimat");
          RaisePropertyChanged("ExtraTotalLabrCommtmnt");
          RaisePropertyChanged("ExtraTotalMatCommitmnt");
          RaisePropertyChanged("ExtraTotalSubCommitmnt");
          RaisePropertyChanged("ExtrTotlEqpmntCommtmnt");
          RaisePropertyChanged("ExtraTotlOvrhdCommtmnt");
          RaisePropertyChanged("ExtraTotalOthrCommtmnt");
          RaisePropertyChanged("ExtraCommtmntInvLabr");
          RaisePropertyChanged("ExtrCommtmntInvMatrl");
          RaisePropertyChanged("ExtraCommitmntInvSub");
          RaisePropertyChanged("ExtrCommtmntInvEqpmn");
          RaisePropertyChanged("ExtrCommtmntInvOvrhd");
          RaisePropertyChanged("ExtraCommtmntInvOthr");
       }

       public double ExtrasTotalLaborEstimt
       {
          get
          {
             return _model.ExtrasTotalLaborEstimt;
          }

          set
          {
             // Exact double equality: with 1250.5 stored, assigning 1250.5 raises nothing while
             // 1250.5000001 writes and raises. 0.0 and -0.0 compare equal, so moving between them
             // writes nothing; NaN never equals itself, so assigning NaN always writes and raises.
             if (value != _model.ExtrasTotalLaborEstimt)
             {
                _model.ExtrasTotalLaborEstimt = value;
                RaisePropertyChanged("ExtrasTotalLaborEstimt");
             }
          }
       }

       /// <summary>
       /// Held as a double with no rounding, so a fractional value such as 12.5 reaches the record
       /// unchanged.
       /// </summary>
       public double ExtrasTotlLabrUntsEst
       {
          get
          {
             return _model.ExtrasTotlLabrUntsEst;
          }

          set
          {
             if (value != _model.ExtrasTotlLabrUntsEst)
             {
                _model.ExtrasTotlLabrUntsEst = value;
                RaisePropertyChanged("ExtrasTotlLabrUntsEst");
             }
          }
       }

       public double ExtrasTotalMaterialEst
       {
          get
          {
             return _model.ExtrasTotalMaterialEst;
          }

          set
          {
             if (value != _model.ExtrasTotalMaterialEst)
             {
                _model.ExtrasTotalMaterialEst = value;
                RaisePropertyChanged("ExtrasTotalMaterialEst");
             }
          }
       }

       public double ExtraTotalSubEstimate
       {
          get
          {
             return _model.ExtraTotalSubEstimate;
          }

          set
          {
             if (value != _model.ExtraTotalSubEstimate)
             {
                _model.ExtraTotalSubEstimate = value;
                RaisePropertyChanged("ExtraTotalSubEstimate");
             }
          }
       }

       public double ExtraTotalEqpmentEstmt
       {
          get
          {
             return _model.ExtraTotalEqpmentEstmt;
          }

          set
          {
             if (value != _model.ExtraTotalEqpmentEstmt)
             {
                _model.ExtraTotalEqpmentEstmt = value;
                RaisePropertyChanged("ExtraTotalEqpmentEstmt");
             }
          }
       }

       public double ExtrTotlEqpmntUntsEst
       {
          get
          {
             return _model.ExtrTotlEqpmntUntsEst;
          }

          set
          {
             if (value != _model.ExtrTotlEqpmntUntsEst)
             {
                _model.ExtrTotlEqpmntUntsEst = value;
                RaisePropertyChanged("ExtrTotlEqpmntUntsEst");
             }
          }
       }

       public double ExtraTotalOverheadEst
       {
          get
          {
             return _model.ExtraTotalOverheadEst;
          }

          set
          {
             if (value != _model.ExtraTotalOverheadEst)
             {
                _model.ExtraTotalOverheadEst = value;
                RaisePropertyChanged("ExtraTotalOverheadEst");
             }
          }
       }

       /// <summary>
       /// Last of the eight Estimat-style properties; the commitment group that follows uses the
       /// same compare, write and raise steps.
       /// </summary>
       public double ExtraTotalOtherEstimat
       {
          get
          {
             return _model.ExtraTotalOtherEstimat;
          }

          set
          {
             if (value != _model.ExtraTotalOtherEstimat)
             {
                _model.ExtraTotalOtherEstimat = value;
                RaisePropertyChanged("ExtraTotalOtherEstimat");
             }
          }
       }

       /// <summary>
       /// First of six commitment properties, each keyed to one record field of the same name and
       /// raised under that name only.
       /// </summary>
       public double ExtraTotalLabrCommtmnt
       {
          get
          {
             return _model.ExtraTotalLabrCommtmnt;
          }

          set
          {
             if (value != _model.ExtraTotalLabrCommtmnt)
             {
                _model.ExtraTotalLabrCommtmnt = value;
                RaisePropertyChanged("ExtraTotalLabrCommtmnt");
             }
          }
       }

       public double ExtraTotalMatCommitmnt
       {
          get
          {
             return _model.ExtraTotalMatCommitmnt;
          }

          set
          {
             if (value != _model.ExtraTotalMatCommitmnt)
             {
                _model.ExtraTotalMatCommitmnt = value;
                RaisePropertyChanged("ExtraTotalMatCommitmnt");
             }
          }
       }

       public double ExtraTotalSubCommitmnt
       {
          get
          {
             return _model.ExtraTotalSubCommitmnt;
          }

          set
          {
             if (value != _model.ExtraTotalSubCommitmnt)
             {
                _model.ExtraTotalSubCommitmnt = value;
                RaisePropertyChanged("ExtraTotalSubCommitmnt");
             }
          }
       }

       public double ExtrTotlEqpmntCommtmnt
       {
          get
          {
             return _model.ExtrTotlEqpmntCommtmnt;
          }

          set
          {
             if (value != _model.ExtrTotlEqpmntCommtmnt)
             {
                _model.ExtrTotlEqpmntCommtmnt = value;
                RaisePropertyChanged("ExtrTotlEqpmntCommtmnt");
             }
          }
       }

       public double ExtraTotlOvrhdCommtmnt
       {
          get
          {
             return _model.ExtraTotlOvrhdCommtmnt;
          }

          set
          {
             if (value != _model.ExtraTotlOvrhdCommtmnt)
             {
                _model.ExtraTotlOvrhdCommtmnt = value;
                RaisePropertyChanged("ExtraTotlOvrhdCommtmnt");
             }
          }
       }

       public double ExtraTotalOthrCommtmnt
       {
          get
          {
             return _model.ExtraTotalOthrCommtmnt;
          }

          set
          {
             if (value != _model.ExtraTotalOthrCommtmnt)
             {
                _model.ExtraTotalOthrCommtmnt = value;
                RaisePropertyChanged("ExtraTotalOthrCommtmnt");
             }
          }
       }

       /// <summary>
       /// First of six properties whose names contain Inv; they follow the same pattern but keep
       /// the opening brace on the if line.
       /// </summary>
       public double ExtraCommtmntInvLabr
       {
          get
          {
             return _model.ExtraCommtmntInvLabr;
          }

          set
          {
             // Only an unequal double is written, so repeated assignments of the same amount raise
             // the name at most once.
             if (value != _model.ExtraCommtmntInvLabr) {
                _model.ExtraCommtmntInvLabr = value;
                RaisePropertyChanged("ExtraCommtmntInvLabr");
             }
          }
       }

       public double ExtrCommtmntInvMatrl
       {
          get
          {
             return _model.ExtrCommtmntInvMatrl;
          }
          set
          {
             if (value != _model.ExtrCommtmntInvMatrl) {
                _model.ExtrCommtmntInvMatrl = value;
                RaisePropertyChanged("ExtrCommtmntInvMatrl");
             }
          }
       }

       public double ExtraCommitmntInvSub
       {
          get
          {
             return _model.ExtraCommitmntInvSub;
          }
          set
          {
             if (value != _model.ExtraCommitmntInvSub) {
                _model.ExtraCommitmntInvSub = value;
                RaisePropertyChanged("ExtraCommitmntInvSub");
             }
          }
       }

       public double ExtrCommtmntInvEqpmn
       {
          get
          {
             return _model.ExtrCommtmntInvEqpmn;
          }
          set
          {
             if (value != _model.ExtrCommtmntInvEqpmn) {
                _model.ExtrCommtmntInvEqpmn = value;
                RaisePropertyChanged("ExtrCommtmntInvEqpmn");
             }
          }
       }

       public double ExtrCommtmntInvOvrhd
       {
          get
          {
             return _model.ExtrCommtmntInvOvrhd;
          }
          set
          {
             if (value != _model.ExtrCommtmntInvOvrhd) {
                _model.ExtrCommtmntInvOvrhd = value;
                RaisePropertyChanged("ExtrCommtmntInvOvrhd");
             }
          }
       }

       /// <summary>
       /// Last of the twenty names in RaisePropertyChangedForAllProperties; any property added
       /// after it needs a matching entry there to be raised on a record swap.
       /// </summary>
       public double ExtraCommtmntInvOthr
       {
          get
          {
             return _model.ExtraCommtmntInvOthr;
          }
          set
          {
             // The record is written before the name is raised, so anything that reads the
             // property while handling the change sees the new amount.
             if (value != _model.ExtraCommtmntInvOthr) {
                _model.ExtraCommtmntInvOthr = value;
                RaisePropertyChanged("ExtraCommtmntInvOthr");
             }
          }
       }
       #endregion INPUTPROPERTIES
    }
}
