/*
 * Exposes a fixed set of double values held on one JobAllFields object as bindable properties.
 * Each getter reads the model member of the same name, and each setter writes it back and raises a
 * change notification for that one name. The model reference comes in through the constructor and
 * can later be swapped through JobModel, which re-announces every listed value so bound views
 * re-read them from the new object. Name is a separate string kept only in this class. No value is
 * calculated, checked or converted on the way through.
 */
using Sage.CRE300.AccountingCore.Entities;

namespace Sage.CRE300.AccountingUI.JC
{
    public class JCJobSetupContractTotalsExtrasPageViewModel : ViewModelBase
    {
        /// <summary>
        /// Name's backing value starts as null and never touches the model, so swapping JobModel
        /// leaves it unchanged and does not re-announce it.
        /// </summary>
        string _name = null;
        /// <summary>
        /// This is the only store behind the amount properties. Because nothing here checks for
        /// null, a null model makes every amount getter and setter throw NullReferenceException.
        /// </summary>
        private Sage.CRE300.AccountingCore.Entities.JobAllFields _model;

        /// <summary>
        /// The reference is kept as given, without a copy or null check, and no notification is
        /// raised. A view that binds before JobModel is set reads straight from this instance.
        /// </summary>
        public JCJobSetupContractTotalsExtrasPageViewModel(JobAllFields model)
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
                // String != compares contents, so assigning equal text raises nothing. Null and an
                // empty string count as different, so switching between them does raise Name.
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
                // The != here decides whether anything happens. Assigning the object that is
                // already held raises no notifications, even if its values were changed elsewhere
                // in the meantime.
                if (_model != value)
                {
                    _model = value;
                    RaisePropertyChanged("JobModel");
                    // JobModel is announced first, then each amount name. Without this second
                    // step, bound amount fields would keep showing the old object's values,
                    // because their own setters never ran.
                    RaisePropertyChangedForAllProperties();
                }
            }
        }

        /// <summary>
        /// These strings are the only link between the notifications and the properties below, so
        /// each must match a property name exactly. A property added later but left out of this
        /// list will not refresh when the model is swapped.
        /// </summary>
        private void RaisePropertyChangedForAllProperties()
        {
            RaisePropertyChanged("ExtrasOrigContractAmnt");
            RaisePropertyChanged("ExtrsPotntlCntrctChngs");
            RaisePropertyChanged("ExtrsSbmttdCntrctChngs");
            RaisePropertyChanged("ExtrsVrblOkyCntrctChn");
            RaisePropertyChanged("ExtrsJTDAprvdCntrcChg");
            RaisePropertyChanged("ExtrasRevisedCntrctAmt");
            RaisePropertyChanged("ExtrsYTDAprvdCntrcChg");
            RaisePropertyChanged("ExtrsQTDAprvdCntrcChg");
            RaisePropertyChanged("ExtrsMTDAprvdCntrcChg");
            RaisePropertyChanged("ExtrsLMAprvdCntrcChgs");
            RaisePropertyChanged("ExtrsNMAprvdCntrcChgs");
        }

        public double ExtrasOrigContractAmnt
        {
            get { return _model.ExtrasOrigContractAmnt; }
            set
            {
                // Double != decides whether the write happens. Setting -0.0 over a stored 0.0 does
                // nothing, because they compare equal. NaN never equals itself, so assigning NaN
                // always writes and raises the notification, even when NaN is already stored.
                if (value != _model.ExtrasOrigContractAmnt)
                {
                    _model.ExtrasOrigContractAmnt = value;
                    RaisePropertyChanged("ExtrasOrigContractAmnt");
                }
            }
        }

        public double ExtrsPotntlCntrctChngs
        {
            get { return _model.ExtrsPotntlCntrctChngs; }
            set
            {
                if (value != _model.ExtrsPotntlCntrctChngs)
                {
                    _model.ExtrsPotntlCntrctChngs = value;
                    RaisePropertyChanged("ExtrsPotntlCntrctChngs");
                }
            }
        }

        public double ExtrsSbmttdCntrctChngs
        {
            get { return _model.ExtrsSbmttdCntrctChngs; }
            set
            {
                if (value != _model.ExtrsSbmttdCntrctChngs)
                {
                    _model.ExtrsSbmttdCntrctChngs = value;
                    RaisePropertyChanged("ExtrsSbmttdCntrctChngs");
                }
            }
        }

        public double ExtrsVrblOkyCntrctChn
        {
            get { return _model.ExtrsVrblOkyCntrctChn; }
            set
            {
                if (value != _model.ExtrsVrblOkyCntrctChn)
                {
                    _model.ExtrsVrblOkyCntrctChn = value;
                    RaisePropertyChanged("ExtrsVrblOkyCntrctChn");
                }
            }
        }

        public double ExtrsJTDAprvdCntrcChg
        {
            get { return _model.ExtrsJTDAprvdCntrcChg; }
            set
            {
                if (value != _model.ExtrsJTDAprvdCntrcChg)
                {
                    _model.ExtrsJTDAprvdCntrcChg = value;
                    RaisePropertyChanged("ExtrsJTDAprvdCntrcChg");
                }
            }
        }

        public double ExtrasRevisedCntrctAmt
        {
            get { return _model.ExtrasRevisedCntrctAmt; }
            set
            {
                if (value != _model.ExtrasRevisedCntrctAmt)
                {
                    // Only this member is written and only its own name is raised. No other amount
                    // in this class is recomputed or re-announced from the new value.
                    _model.ExtrasRevisedCntrctAmt = value;
                    RaisePropertyChanged("ExtrasRevisedCntrctAmt");
                }
            }
        }

        public double ExtrsYTDAprvdCntrcChg
        {
            get { return _model.ExtrsYTDAprvdCntrcChg; }
            set
            {
                if (value != _model.ExtrsYTDAprvdCntrcChg)
                {
                    _model.ExtrsYTDAprvdCntrcChg = value;
                    RaisePropertyChanged("ExtrsYTDAprvdCntrcChg");
                }
            }
        }

        public double ExtrsQTDAprvdCntrcChg
        {
            get { return _model.ExtrsQTDAprvdCntrcChg; }
            set
            {
                if (value != _model.ExtrsQTDAprvdCntrcChg)
                {
                    _model.ExtrsQTDAprvdCntrcChg = value;
                    RaisePropertyChanged("ExtrsQTDAprvdCntrcChg");
                }
            }
        }

        public double ExtrsMTDAprvdCntrcChg
        {
            get { return _model.ExtrsMTDAprvdCntrcChg; }
            set
            {
                if (value != _model.ExtrsMTDAprvdCntrcChg)
                {
                    _model.ExtrsMTDAprvdCntrcChg = value;
                    RaisePropertyChanged("ExtrsMTDAprvdCntrcChg");
                }
            }
        }

        public double ExtrsLMAprvdCntrcChgs
        {
            get { return _model.ExtrsLMAprvdCntrcChgs; }
            set
            {
                if (value != _model.ExtrsLMAprvdCntrcChgs)
                {
                    _model.ExtrsLMAprvdCntrcChgs = value;
                    RaisePropertyChanged("ExtrsLMAprvdCntrcChgs");
                }
            }
        }

        public double ExtrsNMAprvdCntrcChgs
        {
            get { return _model.ExtrsNMAprvdCntrcChgs; }
            set
            {
                // Writes go straight into the shared model object. If the same instance was also
                // given to another view model, that one is not notified of this change.
                if (value != _model.ExtrsNMAprvdCntrcChgs)
                {
                    _model.ExtrsNMAprvdCntrcChgs = value;
                    RaisePropertyChanged("ExtrsNMAprvdCntrcChgs");
                }
            }
        }
    }
}
