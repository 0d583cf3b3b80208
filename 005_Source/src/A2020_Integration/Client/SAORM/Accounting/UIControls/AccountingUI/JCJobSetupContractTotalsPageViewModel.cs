/*
 * Presents the contract code, the item and a set of contract amounts from one JobAllFields object
 * as bindable properties. Each property passes straight through to the model member of the same
 * name, and each setter raises a notification only when the new value differs. When the model is
 * swapped through JobModel, every model-backed property is re-announced so bound controls re-read
 * from the new object. Name is a local display string, unrelated to the model.
 */
using Sage.CRE300.AccountingCore.Entities;

namespace Sage.CRE300.AccountingUI.JC
{
    public class JCJobSetupContractTotalsPageViewModel : ViewModelBase
    {
        /// <summary>
        /// Name is kept only here. It starts as null, survives a model swap, and is missing from
        /// the re-announce list below.
        /// </summary>
        string _name = null;
        /// <summary>
        /// The view model holds this reference rather than a copy, so every setter edits the
        /// caller's JobAllFields object in place. A null reference makes each model-backed getter
        /// and setter throw NullReferenceException.
        /// </summary>
        private Sage.CRE300.AccountingCore.Entities.JobAllFields _model;

        /// <summary>
        /// Stores the model without raising anything, so controls that bind afterwards simply read
        /// its current values.
        /// </summary>
        public JCJobSetupContractTotalsPageViewModel(JobAllFields model)
        {
            _model = model;
        }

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
                // With no overloaded operator, != compares references here. Reassigning the
                // current object is a no-op, so changes made to that object elsewhere are not
                // pushed to the view this way.
                if (_model != value)
                {
                    _model = value;
                    RaisePropertyChanged("JobModel");
                    // The per-property names are raised after JobModel. These properties have no
                    // fields of their own, so the model swap only reaches bound controls through
                    // these notifications.
                    RaisePropertyChangedForAllProperties();
                }
            }
        }

        /// <summary>
        /// The list holds the two string properties and the eleven amount properties, and must stay
        /// in step with them. A misspelt or missing name means that control keeps its old value
        /// after a model swap.
        /// </summary>
        private void RaisePropertyChangedForAllProperties()
        {
            RaisePropertyChanged("Contract");
            RaisePropertyChanged("Item");
            RaisePropertyChanged("OriginalContractAmount");
            RaisePropertyChanged("PotentialContractChangs");
            RaisePropertyChanged("SubmittedContractChangs");
            RaisePropertyChanged("VerbalOkayContrctChngs");
            RaisePropertyChanged("JTDAprvdContractChgs");
            RaisePropertyChanged("RevisedContractAmount");
            RaisePropertyChanged("YTDAprvdContractChgs");
            RaisePropertyChanged("QTDAprvdContractChgs");
            RaisePropertyChanged("MTDAprvdContractChgs");
            RaisePropertyChanged("LMAprvdContractChgs");
            RaisePropertyChanged("NMAprvdContractChgs");
        }

        public string Contract
        {
            get { return _model.Contract; }
            set
            {
                // The comparison is on string contents, so assigning the same code again raises
                // nothing. Assigning null when the model holds an empty string counts as a change.
                if (value != _model.Contract)
                {
                    _model.Contract = value;
                    RaisePropertyChanged("Contract");
                }
            }
        }

        public string Item
        {
            get { return _model.Item; }
            set
            {
                // The same content comparison applies to Item. The value is stored as given, with
                // no trimming, length check or validation.
                if (value != _model.Item)
                {
                    _model.Item = value;
                    RaisePropertyChanged("Item");
                }
            }
        }

        public double OriginalContractAmount
        {
            get { return _model.OriginalContractAmount; }
            set
            {
                // Double comparison: 0.0 and -0.0 count as equal, so switching between them writes
                // nothing. NaN never equals itself, so assigning NaN always writes and raises.
                if (value != _model.OriginalContractAmount)
                {
                    _model.OriginalContractAmount = value;
                    RaisePropertyChanged("OriginalContractAmount");
                }
            }
        }

        public double PotentialContractChangs
        {
            get { return _model.PotentialContractChangs; }
            set
            {
                if (value != _model.PotentialContractChangs)
                {
                    _model.PotentialContractChangs = value;
                    RaisePropertyChanged("PotentialContractChangs");
                }
            }
        }

        public double SubmittedContractChangs
        {
            get { return _model.SubmittedContractChangs; }
            set
            {
                if (value != _model.SubmittedContractChangs)
                {
                    _model.SubmittedContractChangs = value;
                    RaisePropertyChanged("SubmittedContractChangs");
                }
            }
        }

        public double VerbalOkayContrctChngs
        {
            get { return _model.VerbalOkayContrctChngs; }
            set
            {
                if (value != _model.VerbalOkayContrctChngs)
                {
                    _model.VerbalOkayContrctChngs = value;
                    RaisePropertyChanged("VerbalOkayContrctChngs");
                }
            }
        }

        public double JTDAprvdContractChgs
        {
            get { return _model.JTDAprvdContractChgs; }
            set
            {
                if (value != _model.JTDAprvdContractChgs)
                {
                    _model.JTDAprvdContractChgs = value;
                    RaisePropertyChanged("JTDAprvdContractChgs");
                }
            }
        }

        public double RevisedContractAmount
        {
            get { return _model.RevisedContractAmount; }
            set
            {
                // Setting this amount does not touch the original amount or any change totals, and
                // raises no other name. Any relation between those figures is not kept by this
                // class.
                if (value != _model.RevisedContractAmount)
                {
                    _model.RevisedContractAmount = value;
                    RaisePropertyChanged("RevisedContractAmount");
                }
            }
        }

        public double YTDAprvdContractChgs
        {
            get { return _model.YTDAprvdContractChgs; }
            set
            {
                if (value != _model.YTDAprvdContractChgs)
                {
                    _model.YTDAprvdContractChgs = value;
                    RaisePropertyChanged("YTDAprvdContractChgs");
                }
            }
        }

        public double QTDAprvdContractChgs
        {
            get { return _model.QTDAprvdContractChgs; }
            set
            {
                if (value != _model.QTDAprvdContractChgs)
                {
                    _model.QTDAprvdContractChgs = value;
                    RaisePropertyChanged("QTDAprvdContractChgs");
                }
            }
        }

        public double MTDAprvdContractChgs
        {
            get { return _model.MTDAprvdContractChgs; }
            set
            {
                if (value != _model.MTDAprvdContractChgs)
                {
                    _model.MTDAprvdContractChgs = value;
                    RaisePropertyChanged("MTDAprvdContractChgs");
                }
            }
        }

        public double LMAprvdContractChgs
        {
            get { return _model.LMAprvdContractChgs; }
            set
            {
                if (value != _model.LMAprvdContractChgs)
                {
                    _model.LMAprvdContractChgs = value;
                    RaisePropertyChanged("LMAprvdContractChgs");
                }
            }
        }

        public double NMAprvdContractChgs
        {
            get { return _model.NMAprvdContractChgs; }
            set
            {
                // This is the last amount in the re-announce list. A new property added after it
                // needs its own entry in RaisePropertyChangedForAllProperties to refresh on a
                // model swap.
                if (value != _model.NMAprvdContractChgs)
                {
                    _model.NMAprvdContractChgs = value;
                    RaisePropertyChanged("NMAprvdContractChgs");
                }
            }
        }
    }
}
