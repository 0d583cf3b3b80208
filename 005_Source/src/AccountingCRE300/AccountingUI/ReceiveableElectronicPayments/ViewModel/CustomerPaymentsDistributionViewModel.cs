/*
 * Wraps one invoice distribution line for a receivable payment screen. It copies the line's job,
 * cost and account fields, and takes the line's amount as the outstanding amount. It then tracks a
 * Pay flag and an applied amount that stay linked: a nonzero applied amount checks Pay, and
 * unchecking Pay clears the amount. After each such change it raises Updated so a subscriber can
 * return an error message in the event args, which is attached to AppliedAmount. Clone and
 * CopyFrom copy every value with validation suppressed and restore the flag afterwards.
 */
namespace Sage.CRE300.AccountingUI.ReceiveableElectronicPayments.ViewModel
{
    using System;
    using MvvmInfrastructure;
    using AccountingCore;
    using AccountingCore.Models;

    public class CustomerPaymentsDistributionViewModel : ValidatableViewModelBase
    {
        #region fields

        /// <summary>
        /// While true, the AppliedAmount setter skips DistributionAmountCheck, and neither setter
        /// attaches the message returned by Updated as an error. Clone and CopyFrom set it only for
        /// the length of their copying.
        /// </summary>
        internal bool _suppressValidationErrors = false;
        private ARInvoiceDistribution _source;
        private bool _pay;
        private short _amountType;
        private string _contractItem;
        private string _job;
        private string _extra;
        private string _costCode;
        private string _creditAccountAccrual;
        private string _creditAccountCash;
        /// <summary>
        /// This is the bound the applied amount is checked against in DistributionAmountCheck, from
        /// either side depending on its sign.
        /// </summary>
        private double _outstandingAmount;
        private double _appliedAmount;

        #endregion


        // This event gives us a chance to communicate with the callers.
        public event EventHandler<CustomerPaymentsUpdateEventArgs> Updated;



        #region ctor
        /// <summary>
        /// Throws on a null distribution. The other fields are filled through their setters, but no
        /// Updated handler can be attached yet, so no caller is notified during construction.
        /// </summary>
        public CustomerPaymentsDistributionViewModel(ARInvoiceDistribution distribution)
        {
            if (distribution == null)
            {
                throw new ArgumentNullException("distribution");
            }

            _source = distribution;

            // Pay already equals the field default, so this assignment changes nothing and raises
            // no notification.
            Pay = false;

            AmountType = this.Source.ARDistribution.AmountType;
            ContractItem = this.Source.ARDistribution.ContractItem;
            Job = this.Source.ARDistribution.Job;
            Extra = this.Source.ARDistribution.Extra;
            CostCode = this.Source.ARDistribution.CostCode;
            CreditAccountAccrual = this.Source.ARDistribution.CreditAccountAccrual;
            CreditAccountCash = this.Source.ARDistribution.CreditAccountCash;
            // The distribution's full amount starts as outstanding, and nothing is applied.
            OutstandingAmount = this.Source.ARDistribution.Amount;
            AppliedAmount = 0.0;
        }
        #endregion
        

        #region properties

		public ARInvoiceDistribution Source
		{
			get { return _source; }
		}

        /// <summary>
        /// Checking the box only sets the flag and does not fill in an amount; unchecking it also
        /// zeroes the applied amount.
        /// </summary>
        public bool Pay
        {
            get { return _pay; }
            set
            {
                if (value != _pay)
                {
                    _pay = value;
                    RaisePropertyChanged("Pay");

                    // The requirement is to clear the amount when user unchecks the box.
                    // However, that will trigger a check for == 0.0 (to determine whether
                    // any additional processing is required), we want to clear any message
                    // that may have just been set in that check.
                    if (!value)
                    {
                        // Writing the field directly, instead of going through AppliedAmount,
                        // keeps that setter's range check and its own Updated raise from running
                        // again.
                        _appliedAmount = 0.0;
                        RaisePropertyChanged("AppliedAmount");
                    }

                    // Raise the updated, handling any message that is returned
                    // because of the updates made by this instance.
                    var msg = this.OnUpdated();
                    // After unchecking, the amount is zero, so any error is cleared. Checking the
                    // box with a zero amount clears it too.
                    if ((AcctgMath.IsNotZero(_appliedAmount)) && (!_suppressValidationErrors))
                    {
                        SetError("AppliedAmount", msg);
                    }
                    else
                    {
                        ClearError("AppliedAmount");
                    }
                }
            }
        }

        public short AmountType
        {
            get { return _amountType; }
            set
            {
                if (value != _amountType)
                {
                    _amountType = value;
                    RaisePropertyChanged("AmountType");
                }
            }
        }

        /// <summary>
        /// This plain auto-property raises no change notification; only Clone and CopyFrom carry it
        /// over.
        /// </summary>
        public string AmountTypeDescription { get; set; }

        public string ContractItem
        {
            get { return _contractItem; }
            set
            {
                if (value != _contractItem)
                {
                    _contractItem = value;
                    RaisePropertyChanged("ContractItem");
                }
            }
        }

        public string Job
        {
            get { return _job; }
            set
            {
                if (value != _job)
                {
                    _job = value;
                    RaisePropertyChanged("Job");
                }
            }
        }

        public string Extra
        {
            get { return _extra; }
            set
            {
                if (value != _extra)
                {
                    _extra = value;
                    RaisePropertyChanged("Extra");
                }
            }
        }

        public string CostCode
        {
            get { return _costCode;  }
            set
            {
                if (value != _costCode)
                {
                    _costCode = value;
                    RaisePropertyChanged("CostCode");
                }
            }
        }

        public string CreditAccountCash
        {
            get { return _creditAccountCash; }
            set
            {
                if (value != _creditAccountCash)
                {
                    _creditAccountCash = value;
                    RaisePropertyChanged("CreditAccountCash");
                }
            }
        }

        public string CreditAccountAccrual
        {
            get { return _creditAccountAccrual; }
            set
            {
                if (value != _creditAccountAccrual)
                {
                    _creditAccountAccrual = value;
                    RaisePropertyChanged("CreditAccountAccrual");
                }
            }
        }

        /// <summary>
        /// Uses the AcctgMath comparison, so a value it treats as equal to the current one raises
        /// no notification.
        /// </summary>
        public double OutstandingAmount
        {
            get { return _outstandingAmount; }
            set
            {
                if (AcctgMath.IsNotEqual(value, _outstandingAmount))
                {
                    _outstandingAmount = value;
                    RaisePropertyChanged("OutstandingAmount");
                }
            }
        }

        /// <summary>
        /// A change updates Pay to match, re-validates against OutstandingAmount, and notifies
        /// Updated only when the amount is in range.
        /// </summary>
        public double AppliedAmount
        {
            get { return _appliedAmount; }
            set
            {
                if (AcctgMath.IsNotEqual(value, _appliedAmount))
                {
                    _appliedAmount = value;
                    RaisePropertyChanged("AppliedAmount");

                    // Pay follows the amount: nonzero checks it and zero unchecks it. The field is
                    // set directly so the Pay setter's clearing and second Updated raise are
                    // skipped.
                    _pay = AcctgMath.IsNotZero(value);
                    RaisePropertyChanged("Pay");

                    // Removes the previous error before the new check, because
                    // DistributionAmountCheck only ever sets errors.
                    ClearError("AppliedAmount");

                    string msg;
                    if (!_suppressValidationErrors)
                    {
                        msg = this.DistributionAmountCheck();
                        if (!String.IsNullOrEmpty(msg))
                        {
                            // An out-of-range amount already has its error set by the check, and
                            // returning here keeps Updated subscribers from hearing about it.
                            return;
                        }
                    }
                    
                    // Raise the updated, handling any message that is returned
                    // because of the updates made by this instance.
                    msg = this.OnUpdated();
                    // A zero amount leaves the error cleared from above, even if a subscriber
                    // returned a message.
                    if ((AcctgMath.IsNotZero(_appliedAmount)) && (!_suppressValidationErrors))
                    {
                        SetError("AppliedAmount", msg);
                    }
                }
            }
        }
        #endregion


        #region methods

        /// <summary>
        /// The new instance shares the same source distribution. Because no Updated subscriber is
        /// attached to it yet, copying notifies nobody. The finally block restores validation even
        /// if a setter throws, and it runs before the caller receives the clone.
        /// </summary>
        public CustomerPaymentsDistributionViewModel Clone()
        {
            CustomerPaymentsDistributionViewModel clone = null;
            try
            {
                clone = new CustomerPaymentsDistributionViewModel(_source);

                clone._suppressValidationErrors = true;
                
                // Pay is copied before AppliedAmount. If this instance has Pay true and an amount
                // of 0, the amount setter sees no change and the clone keeps Pay true.
                clone.Pay = this.Pay;
                clone.AmountType = this.AmountType;
                clone.AmountTypeDescription = this.AmountTypeDescription;
                clone.ContractItem = this.ContractItem;
                clone.Job = this.Job;
                clone.Extra = this.Extra;
                clone.CostCode = this.CostCode;
                clone.CreditAccountCash = this.CreditAccountCash;
                clone.CreditAccountAccrual = this.CreditAccountAccrual;
                clone.OutstandingAmount = this.OutstandingAmount;
                clone.AppliedAmount = this.AppliedAmount;

                return clone;
            }
            finally
            {
                if (clone != null)
                {
                    clone._suppressValidationErrors = false;
                }
            }
        }

        /// <summary>
        /// Unlike Clone, this instance may have Updated subscribers, and they are still raised
        /// during the copy. Their messages are not attached as errors, and the range check is
        /// skipped.
        /// </summary>
        public void CopyFrom(CustomerPaymentsDistributionViewModel src)
        {
            if (src == null)
            {
                throw new ArgumentNullException("src");
            }

            
            try
            {
                this._suppressValidationErrors = true;
                
                this.Pay = src.Pay;
                this.AmountType = src.AmountType;
                this.AmountTypeDescription = src.AmountTypeDescription;
                this.ContractItem = src.ContractItem;
                this.Job = src.Job;
                this.Extra = src.Extra;
                this.CostCode = src.CostCode;
                this.CreditAccountCash = src.CreditAccountCash;
                this.CreditAccountAccrual = src.CreditAccountAccrual;
                this.OutstandingAmount = src.OutstandingAmount;
                this.AppliedAmount = src.AppliedAmount;
            }
            finally
            {
                // Restored even if a setter or a handler throws, so later edits are validated
                // again.
                this._suppressValidationErrors = false;
            }
            
        }
        #endregion

        #region private methods

        /// <summary>
        /// The delegate is copied to a local before the null test. Every subscriber receives the
        /// same args object, so the message left by the last one to set it is returned. With no
        /// subscribers, an empty string is returned.
        /// </summary>
        private string OnUpdated()
        {
            var handler = this.Updated;
            if (handler != null)
            {
                var args = new CustomerPaymentsUpdateEventArgs();
                handler(this, args);
                return args.ErrorMessage;
            }
            return String.Empty;
        }

        #endregion


        #region Validation Methods

        /// <summary>
        /// For a negative outstanding amount, the applied amount must lie between it and zero. For
        /// example, with outstanding -50, an applied amount of -20 passes, but -60 or 10 fails.
        /// Otherwise it must lie between zero and the outstanding amount: with outstanding 100, 120
        /// or -5 fails. The method returns the message, or an empty string when the amount is
        /// valid.
        /// </summary>
        public string DistributionAmountCheck()
        {
            string msg = String.Empty;

            if (AcctgMath.IsLessThan(OutstandingAmount, 0.0))
            {
                if (AcctgMath.IsLessThan(AppliedAmount, OutstandingAmount)
                    || (AcctgMath.IsGreaterThan(AppliedAmount, 0.0)))
                {
                    msg = String.Format(Properties.Resources.IDS_SPS_APPLIED_INVALID_COMPARED_TO_OUTSTANDING, OutstandingAmount);
                }
            }
            else
            {
                if (AcctgMath.IsGreaterThan(AppliedAmount, OutstandingAmount))
                {
                    msg = String.Format(Properties.Resources.IDS_SPS_APPLIED_EXCEEDS_OUTSTANDING, OutstandingAmount);
                }

                // With a non-negative outstanding amount, this and the test above cannot both be
                // true, so the message is never overwritten.
                if (AcctgMath.IsLessThan(AppliedAmount, 0.0))
                {
                    msg = msg = String.Format(Properties.Resources.IDS_SPS_APPLIED_INVALID_COMPARED_TO_OUTSTANDING, OutstandingAmount);
                }
            }

            
            // Only failures set an error here; the caller is responsible for clearing an old one.
            if (!String.IsNullOrEmpty(msg))
            {
                SetError("AppliedAmount", msg);
            }

            return msg;
        }

        #endregion
    }
}
