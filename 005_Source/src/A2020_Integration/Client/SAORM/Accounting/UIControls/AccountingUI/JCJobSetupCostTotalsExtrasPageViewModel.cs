/*
 * Binds a large set of double amounts held on one JobAllFields object to a page: commitment
 * figures, costs, tax on costs, amounts paid, tax on amounts paid, and a total tax amount. Every
 * property is a pass-through: the getter reads the model member of the same name, and the setter
 * writes it and raises that one name when the value differs. Replacing the model through JobModel
 * re-announces all thirty-eight amount names, so bound controls refresh from the new object. Name
 * is an unrelated string kept only in this class. Nothing here totals, derives or validates a
 * value; the model holds whatever is written.
 */
using Sage.CRE300.AccountingCore.Entities;

namespace Sage.CRE300.AccountingUI.JC
{
    public class JCJobSetupCostTotalsExtrasPageViewModel : ViewModelBase
    {
        /// <summary>
        /// Name's value lives only in this field, starting at null. It is not part of the model and
        /// is not raised when the model changes.
        /// </summary>
        string _name = null;
        /// <summary>
        /// This is the single backing object for all amount properties. The reference is used as
        /// is, so edits land in the caller's instance. A null reference makes every amount getter
        /// and setter throw NullReferenceException.
        /// </summary>
        private Sage.CRE300.AccountingCore.Entities.JobAllFields _model;

        /// <summary>
        /// No notification is raised at construction. Controls bound afterwards read the model's
        /// current values directly.
        /// </summary>
        public JCJobSetupCostTotalsExtrasPageViewModel(JobAllFields model)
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
                // String != compares text, so an equal string is ignored, while null and an empty
                // string count as different values.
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
                // An unchanged reference raises nothing. Reassigning the same instance after
                // editing it elsewhere will not refresh the page; a different object is needed to
                // trigger the full re-announce.
                if (_model != value)
                {
                    _model = value;
                    RaisePropertyChanged("JobModel");
                    // This must follow the field assignment, so that listeners reading the
                    // properties in response see the new model's values rather than the old one's.
                    RaisePropertyChangedForAllProperties();
                }
            }
        }

        /// <summary>
        /// There are thirty-eight names here, one for each amount property below, grouped the same
        /// way: five commitment figures, then eight values in each of the cost, tax-on-cost and
        /// paid groups, six tax-paid values, two more tax-paid values, and the total tax. Each
        /// string must match its property name exactly. A new amount added below needs a line here,
        /// or it will show stale data after a model swap.
        /// </summary>
        private void RaisePropertyChangedForAllProperties()
        {
            RaisePropertyChanged("ExtraOriginalCommitment");
            RaisePropertyChanged("ExtrPndngCommtmntChngs");
            RaisePropertyChanged("ExtrApprvdCommtmntChng");
            RaisePropertyChanged("ExtraRevisedCommitment");
            RaisePropertyChanged("ExtraCommitmentInvoiced");
            RaisePropertyChanged("ExtrasJTDCost");
            RaisePropertyChanged("ExtrasYTDCost");
            RaisePropertyChanged("ExtrasQTDCost");
            RaisePropertyChanged("ExtrasMTDCst");
            RaisePropertyChanged("ExtrasLMCost");
            RaisePropertyChanged("ExtrasNMCost");
            RaisePropertyChanged("ExtrasWTDCost");
            RaisePropertyChanged("ExtrasLWCost");
            RaisePropertyChanged("TaxonExtrasJTDCost");
            RaisePropertyChanged("TaxonExtrasYTDCost");
            RaisePropertyChanged("TaxonExtrasQTDCost");
            RaisePropertyChanged("TaxonExtrasMTDCst");
            RaisePropertyChanged("TaxonExtrasLMCost");
            RaisePropertyChanged("TaxonExtrasNMCost");
            RaisePropertyChanged("TaxonExtrasWTDCost");
            RaisePropertyChanged("TaxonExtrasLWCost");
            RaisePropertyChanged("ExtrasJTDDollarsPaid");
            RaisePropertyChanged("ExtrasYTDDollarsPaid");
            RaisePropertyChanged("ExtrasQTDDollarsPaid");
            RaisePropertyChanged("ExtrasMTDDollarsPaid");
            RaisePropertyChanged("ExtrasLMDollarsPaid");
            RaisePropertyChanged("ExtrasNMDollarsPaid");
            RaisePropertyChanged("ExtrasWTDDollarsPaid");
            RaisePropertyChanged("ExtrasLWDollarsPaid");
            RaisePropertyChanged("TaxExtrasJTDDollrsPd");
            RaisePropertyChanged("TaxExtrasYTDDollrsPd");
            RaisePropertyChanged("TaxExtrasQTDDollrsPd");
            RaisePropertyChanged("TaxExtrasMTDDollrsPd");
            RaisePropertyChanged("TaxExtrasLMDollrsPd");
            RaisePropertyChanged("TaxExtrasNMDollrsPd");
            // These two names follow a different pattern from the six tax-paid names above them,
            // but they match the properties declared below exactly. The strings must stay
            // identical to the property names.
            RaisePropertyChanged("TaxonExtrasWTDDP");
            RaisePropertyChanged("TaxonExtrasLWDP");
            // The total tax is re-announced like the others, but nothing here recomputes it from
            // the tax amounts above. It shows only what the model holds.
            RaisePropertyChanged("ExtrasTotalTaxAmount");
        }
        public double ExtraOriginalCommitment
        {
            get { return _model.ExtraOriginalCommitment; }
            set
            {
                // Double != gates the write. 0.0 and -0.0 compare equal, so one does not replace
                // the other. NaN never equals itself, so assigning NaN always writes and raises,
                // even when NaN is already stored.
                if (value != _model.ExtraOriginalCommitment)
                {
                    _model.ExtraOriginalCommitment = value;
                    RaisePropertyChanged("ExtraOriginalCommitment");
                }
            }
        }

        public double ExtrPndngCommtmntChngs
        {
            get { return _model.ExtrPndngCommtmntChngs; }
            set
            {
                if (value != _model.ExtrPndngCommtmntChngs)
                {
                    _model.ExtrPndngCommtmntChngs = value;
                    RaisePropertyChanged("ExtrPndngCommtmntChngs");
                }
            }
        }

        public double ExtrApprvdCommtmntChng
        {
            get { return _model.ExtrApprvdCommtmntChng; }
            set
            {
                if (value != _model.ExtrApprvdCommtmntChng)
                {
                    _model.ExtrApprvdCommtmntChng = value;
                    RaisePropertyChanged("ExtrApprvdCommtmntChng");
                }
            }
        }

        public double ExtraRevisedCommitment
        {
            get { return _model.ExtraRevisedCommitment; }
            set
            {
                if (value != _model.ExtraRevisedCommitment)
                {
                    _model.ExtraRevisedCommitment = value;
                    // Changing the original commitment or its change figures does not update this
                    // value. Each setter writes and announces only its own member.
                    RaisePropertyChanged("ExtraRevisedCommitment");
                }
            }
        }

        public double ExtraCommitmentInvoiced
        {
            get { return _model.ExtraCommitmentInvoiced; }
            set
            {
                // No check ties this amount to the commitment figures above. A value larger than
                // the revised commitment is stored and shown unchanged.
                if (value != _model.ExtraCommitmentInvoiced)
                {
                    _model.ExtraCommitmentInvoiced = value;
                    RaisePropertyChanged("ExtraCommitmentInvoiced");
                }
            }
        }

        public double ExtrasJTDCost
        {
            get { return _model.ExtrasJTDCost; }
            set
            {
                // The cost group works member by member. Writing one period's cost does not carry
                // into any other period's cost, or into the tax-on-cost values.
                if (value != _model.ExtrasJTDCost)
                {
                    _model.ExtrasJTDCost = value;
                    RaisePropertyChanged("ExtrasJTDCost");
                }
            }
        }

        public double ExtrasYTDCost
        {
            get { return _model.ExtrasYTDCost; }
            set
            {
                if (value != _model.ExtrasYTDCost)
                {
                    _model.ExtrasYTDCost = value;
                    RaisePropertyChanged("ExtrasYTDCost");
                }
            }
        }

        public double ExtrasQTDCost
        {
            get { return _model.ExtrasQTDCost; }
            set
            {
                if (value != _model.ExtrasQTDCost)
                {
                    _model.ExtrasQTDCost = value;
                    RaisePropertyChanged("ExtrasQTDCost");
                }
            }
        }

        public double ExtrasMTDCst
        {
            get { return _model.ExtrasMTDCst; }
            set
            {
                if (value != _model.ExtrasMTDCst)
                {
                    _model.ExtrasMTDCst = value;
                    RaisePropertyChanged("ExtrasMTDCst");
                }
            }
        }

        public double ExtrasLMCost
        {
            get { return _model.ExtrasLMCost; }
            set
            {
                if (value != _model.ExtrasLMCost)
                {
                    // As with the other amounts, the value is stored exactly as given: negative
                    // numbers, zero and very large doubles all pass through unchanged.
                    _model.ExtrasLMCost = value;
                    RaisePropertyChanged("ExtrasLMCost");
                }
            }
        }

        public double ExtrasNMCost
        {
            get { return _model.ExtrasNMCost; }
            set
            {
                if (value != _model.ExtrasNMCost)
                {
                    _model.ExtrasNMCost = value;
                    RaisePropertyChanged("ExtrasNMCost");
                }
            }
        }

        public double ExtrasWTDCost
        {
            get { return _model.ExtrasWTDCost; }
            set
            {
                if (value != _model.ExtrasWTDCost)
                {
                    _model.ExtrasWTDCost = value;
                    RaisePropertyChanged("ExtrasWTDCost");
                }
            }
        }

        public double ExtrasLWCost
        {
            get { return _model.ExtrasLWCost; }
            set
            {
                if (value != _model.ExtrasLWCost)
                {
                    // This is the last cost value in the group. The tax-on-cost group that follows
                    // mirrors its eight members name by name, but none is computed from its
                    // counterpart here.
                    _model.ExtrasLWCost = value;
                    RaisePropertyChanged("ExtrasLWCost");
                }
            }
        }

        public double TaxonExtrasJTDCost
        {
            get { return _model.TaxonExtrasJTDCost; }
            set
            {
                if (value != _model.TaxonExtrasJTDCost)
                {
                    // Tax on cost is an independent model member. Editing ExtrasJTDCost leaves
                    // this value unchanged, and this setter does not raise the cost name either.
                    _model.TaxonExtrasJTDCost = value;
                    RaisePropertyChanged("TaxonExtrasJTDCost");
                }
            }
        }

        public double TaxonExtrasYTDCost
        {
            get { return _model.TaxonExtrasYTDCost; }
            set
            {
                if (value != _model.TaxonExtrasYTDCost)
                {
                    _model.TaxonExtrasYTDCost = value;
                    RaisePropertyChanged("TaxonExtrasYTDCost");
                }
            }
        }

        public double TaxonExtrasQTDCost
        {
            get { return _model.TaxonExtrasQTDCost; }
            set
            {
                if (value != _model.TaxonExtrasQTDCost)
                {
                    _model.TaxonExtrasQTDCost = value;
                    RaisePropertyChanged("TaxonExtrasQTDCost");
                }
            }
        }

        public double TaxonExtrasMTDCst
        {
            get { return _model.TaxonExtrasMTDCst; }
            set
            {
                if (value != _model.TaxonExtrasMTDCst)
                {
                    // The property name here ends in Cst, like ExtrasMTDCst, and matches the model
                    // member and the re-announce entry. Renaming it means changing all three
                    // places together.
                    _model.TaxonExtrasMTDCst = value;
                    RaisePropertyChanged("TaxonExtrasMTDCst");
                }
            }
        }

        public double TaxonExtrasLMCost
        {
            get { return _model.TaxonExtrasLMCost; }
            set
            {
                if (value != _model.TaxonExtrasLMCost)
                {
                    _model.TaxonExtrasLMCost = value;
                    RaisePropertyChanged("TaxonExtrasLMCost");
                }
            }
        }

        public double TaxonExtrasNMCost
        {
            get { return _model.TaxonExtrasNMCost; }
            set
            {
                if (value != _model.TaxonExtrasNMCost)
                {
                    _model.TaxonExtrasNMCost = value;
                    RaisePropertyChanged("TaxonExtrasNMCost");
                }
            }
        }

        public double TaxonExtrasWTDCost
        {
            get { return _model.TaxonExtrasWTDCost; }
            set
            {
                if (value != _model.TaxonExtrasWTDCost)
                {
                    _model.TaxonExtrasWTDCost = value;
                    RaisePropertyChanged("TaxonExtrasWTDCost");
                }
            }
        }

        public double TaxonExtrasLWCost
        {
            get { return _model.TaxonExtrasLWCost; }
            set
            {
                if (value != _model.TaxonExtrasLWCost)
                {
                    // Last of the tax-on-cost group. After a model swap this value refreshes only
                    // through its entry in RaisePropertyChangedForAllProperties.
                    _model.TaxonExtrasLWCost = value;
                    RaisePropertyChanged("TaxonExtrasLWCost");
                }
            }
        }

        public double ExtrasJTDDollarsPaid
        {
            get { return _model.ExtrasJTDDollarsPaid; }
            set
            {
                if (value != _model.ExtrasJTDDollarsPaid)
                {
                    // The paid group starts here. Its values are stored apart from the cost group,
                    // so no relation between cost and paid amounts is kept by this class.
                    _model.ExtrasJTDDollarsPaid = value;
                    RaisePropertyChanged("ExtrasJTDDollarsPaid");
                }
            }
        }

        public double ExtrasYTDDollarsPaid
        {
            get { return _model.ExtrasYTDDollarsPaid; }
            set
            {
                if (value != _model.ExtrasYTDDollarsPaid)
                {
                    _model.ExtrasYTDDollarsPaid = value;
                    RaisePropertyChanged("ExtrasYTDDollarsPaid");
                }
            }
        }

        public double ExtrasQTDDollarsPaid
        {
            get { return _model.ExtrasQTDDollarsPaid; }
            set
            {
                if (value != _model.ExtrasQTDDollarsPaid)
                {
                    _model.ExtrasQTDDollarsPaid = value;
                    RaisePropertyChanged("ExtrasQTDDollarsPaid");
                }
            }
        }

        public double ExtrasMTDDollarsPaid
        {
            get { return _model.ExtrasMTDDollarsPaid; }
            set
            {
                if (value != _model.ExtrasMTDDollarsPaid)
                {
                    _model.ExtrasMTDDollarsPaid = value;
                    RaisePropertyChanged("ExtrasMTDDollarsPaid");
                }
            }
        }

        public double ExtrasLMDollarsPaid
        {
            get { return _model.ExtrasLMDollarsPaid; }
            set
            {
                if (value != _model.ExtrasLMDollarsPaid)
                {
                    // An equal value skips both the write and the notification. Bound controls
                    // that push back the value they already show cause no extra events.
                    _model.ExtrasLMDollarsPaid = value;
                    RaisePropertyChanged("ExtrasLMDollarsPaid");
                }
            }
        }

        public double ExtrasNMDollarsPaid
        {
            get { return _model.ExtrasNMDollarsPaid; }
            set
            {
                if (value != _model.ExtrasNMDollarsPaid)
                {
                    _model.ExtrasNMDollarsPaid = value;
                    RaisePropertyChanged("ExtrasNMDollarsPaid");
                }
            }
        }

        public double ExtrasWTDDollarsPaid
        {
            get { return _model.ExtrasWTDDollarsPaid; }
            set
            {
                if (value != _model.ExtrasWTDDollarsPaid)
                {
                    _model.ExtrasWTDDollarsPaid = value;
                    RaisePropertyChanged("ExtrasWTDDollarsPaid");
                }
            }
        }

        public double ExtrasLWDollarsPaid
        {
            get { return _model.ExtrasLWDollarsPaid; }
            set
            {
                if (value != _model.ExtrasLWDollarsPaid)
                {
                    // This is the last paid value in the group. The tax-paid values after it are
                    // separate members and are not derived from these.
                    _model.ExtrasLWDollarsPaid = value;
                    RaisePropertyChanged("ExtrasLWDollarsPaid");
                }
            }
        }

        public double TaxExtrasJTDDollrsPd
        {
            get { return _model.TaxExtrasJTDDollrsPd; }
            set
            {
                if (value != _model.TaxExtrasJTDDollrsPd)
                {
                    // The tax-paid group repeats the pass-through pattern with its own member
                    // names. They must match both the model member and the re-announce list
                    // exactly, or the value either fails to build or fails to refresh on a swap.
                    _model.TaxExtrasJTDDollrsPd = value;
                    RaisePropertyChanged("TaxExtrasJTDDollrsPd");
                }
            }
        }

        public double TaxExtrasYTDDollrsPd
        {
            get { return _model.TaxExtrasYTDDollrsPd; }
            set
            {
                if (value != _model.TaxExtrasYTDDollrsPd)
                {
                    _model.TaxExtrasYTDDollrsPd = value;
                    RaisePropertyChanged("TaxExtrasYTDDollrsPd");
                }
            }
        }

        public double TaxExtrasQTDDollrsPd
        {
            get { return _model.TaxExtrasQTDDollrsPd; }
            set
            {
                if (value != _model.TaxExtrasQTDDollrsPd)
                {
                    _model.TaxExtrasQTDDollrsPd = value;
                    RaisePropertyChanged("TaxExtrasQTDDollrsPd");
                }
            }
        }

        public double TaxExtrasMTDDollrsPd
        {
            get { return _model.TaxExtrasMTDDollrsPd; }
            set
            {
                if (value != _model.TaxExtrasMTDDollrsPd)
                {
                    _model.TaxExtrasMTDDollrsPd = value;
                    RaisePropertyChanged("TaxExtrasMTDDollrsPd");
                }
            }
        }

        public double TaxExtrasLMDollrsPd
        {
            get { return _model.TaxExtrasLMDollrsPd; }
            set
            {
                if (value != _model.TaxExtrasLMDollrsPd)
                {
                    _model.TaxExtrasLMDollrsPd = value;
                    RaisePropertyChanged("TaxExtrasLMDollrsPd");
                }
            }
        }

        public double TaxExtrasNMDollrsPd
        {
            get { return _model.TaxExtrasNMDollrsPd; }
            set
            {
                if (value != _model.TaxExtrasNMDollrsPd)
                {
                    _model.TaxExtrasNMDollrsPd = value;
                    RaisePropertyChanged("TaxExtrasNMDollrsPd");
                }
            }
        }

        public double TaxonExtrasWTDDP
        {
            get { return _model.TaxonExtrasWTDDP; }
            set
            {
                if (value != _model.TaxonExtrasWTDDP)
                {
                    // These two tax-paid values use different names from the six above, but they
                    // follow the same pattern: read the model member, and write and raise only on
                    // a change.
                    _model.TaxonExtrasWTDDP = value;
                    RaisePropertyChanged("TaxonExtrasWTDDP");
                }
            }
        }

        public double TaxonExtrasLWDP
        {
            get { return _model.TaxonExtrasLWDP; }
            set
            {
                if (value != _model.TaxonExtrasLWDP)
                {
                    // Writing this value goes straight into the shared model object. If the same
                    // instance also backs another view model, that one is not told about the
                    // change.
                    _model.TaxonExtrasLWDP = value;
                    RaisePropertyChanged("TaxonExtrasLWDP");
                }
            }
        }
        public double ExtrasTotalTaxAmount
        {
            get { return _model.ExtrasTotalTaxAmount; }
            set
            {
                // This value is not kept in step with any of the tax amounts above. Setting it, or
                // setting those amounts, changes only the member named in each setter.
                if (value != _model.ExtrasTotalTaxAmount)
                {
                    _model.ExtrasTotalTaxAmount = value;
                    RaisePropertyChanged("ExtrasTotalTaxAmount");
                }
            }
        }

    }
}
