/*
 * A view model that wraps one AR invoice within a customer payment. The constructor copies the
 * invoice's display values, looks up the contract and job names through the two description
 * services, and builds one distribution view model for each source distribution. Pay and
 * AppliedAmount are linked: clearing Pay zeroes the amount, and any change to the amount resets
 * Pay to match it. After a change, the Updated event lets a listener return an error message,
 * which is stored on AppliedAmount unless _suppressValidationErrors is set. Clone and CopyFrom set
 * that flag while they copy values, and HasError also counts errors on the distribution lines.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sage.CRE300.AccountingCore.Entities;
using Sage.CRE300.AccountingCore.Models;
using Sage.CRE300.AcctgInfrastructure.Interfaces.Service_Interfaces;
using Sage.CRE300.AccountingUI.MvvmInfrastructure;
using Sage.CRE300.AccountingUI.Properties;
using Sage.CRE300.AccountingCore;

namespace Sage.CRE300.AccountingUI.ReceiveableElectronicPayments.ViewModel 
{
    public class CustomerPaymentInvoiceViewModel : ValidatableViewModelBase
    {
        /// <summary>
        /// While true, the Pay and AppliedAmount setters clear the AppliedAmount error instead of
        /// setting it, including the over-outstanding check. Clone and CopyFrom turn it on while
        /// they replay values and turn it off again in their finally blocks.
        /// </summary>
        internal bool _suppressValidationErrors;
        #region Fields

        private ARInvoice _source;
        private IJCJobDescriptionService _jcJobDescriptionService;
        private ICNContractDescriptionService _cnContractDescriptionService;
        private bool _pay;
        private string _invoice;
        private string _draw;
        private string _contract;
        private string _contractName;
        private string _job;
        private string _jobName;
        private string _status;
        private double _retainage;
        private double _financeCharge;        
        private double _outstandingAmount;
        private double _appliedAmount;        

        public event EventHandler<CustomerPaymentsUpdateEventArgs> Updated;
        /// <summary>
        /// Holds the value AppliedAmount had just before its last change through the AppliedAmount
        /// setter. Zeroing the amount through the Pay setter writes _appliedAmount directly and
        /// leaves this value unchanged.
        /// </summary>
        private double _appliedAmt;
        #endregion Fields

        #region Constructor
        /// <summary>
        /// ViewModel for a customer payment invoice
        /// </summary>
        /// <param name="invoice">Invoice model of the view model</param>
        /// <param name="jcJobDescriptionService"></param>
        /// <param name="cnContractDescriptionService"></param>
        
        public CustomerPaymentInvoiceViewModel(ARInvoice invoice, IJCJobDescriptionService jcJobDescriptionService, ICNContractDescriptionService cnContractDescriptionService) 
        {
            if (invoice == null)
            {
                throw new ArgumentNullException("invoice");
            }

            if (jcJobDescriptionService == null)
            {
                throw new ArgumentNullException("jcJobDescriptionService");
            }

            if (cnContractDescriptionService == null)
            {
                throw new ArgumentNullException("cnContractDescriptionService");
            }

            _source = invoice;
            _jcJobDescriptionService = jcJobDescriptionService;
            _cnContractDescriptionService = cnContractDescriptionService;

            // _pay already starts false, so this assignment does not enter the setter body and
            // raises no Updated event during construction.
            Pay = false;
            // Casts the stored numeric status to the enum and uses the member name as the display
            // text; a number with no matching member would show as its digits.
            var status = ((ARStatus.StatusValues)invoice.Invoice.Status).ToString();
            Invoice = invoice.Invoice.Invoice;
            Draw = invoice.Invoice.Draw;
            Contract = invoice.Invoice.Contract;
            // Only an exactly empty contract skips the description lookup; a null contract fails
            // this check and is passed to the service.
            ContractName = Contract == string.Empty ? string.Empty : cnContractDescriptionService.GetContractDescriptionByContract(Contract);
            Job = invoice.Invoice.Job;
            JobName = Job == string.Empty ? string.Empty : jcJobDescriptionService.GetJobDescriptionByJob(Job);
            Status = status;
            // The raw signed value is stored here, and the Retainage getter reports its magnitude.
            Retainage = invoice.Invoice.RetainageHeld;
            FinanceCharge = invoice.Invoice.FinanceCharge;
            OutstandingAmount = invoice.Invoice.OutstandingAmount;
            AppliedAmount = 0.0;
            // Builds one line view model for each source distribution, in the source's order, so
            // CopyFrom can later match lines by index.
            Distributions = invoice.Distributions.Select(dist => new CustomerPaymentsDistributionViewModel(dist)).ToList();
        }

        #endregion

        #region Getters & Setters
        /// <summary>
        /// Invoice backing this viewmodel
        /// </summary>
        public ARInvoice Source
        {
            get
            {
                return _source;
            }
        }

        /// <summary>
        /// If this invoice be payed by the payment that contains it
        /// </summary>
        public bool Pay
        {
            get
            {
                return _pay;
            }
            set
            {
                if (value != _pay)
                {
                    _pay = value;
                    RaisePropertyChanged("Pay");

                    // Unchecking Pay writes the field directly, so AppliedAmt keeps its old value
                    // and the outstanding-amount check does not run.
                    if (!value)
                    {
                        _appliedAmount = 0;
                        RaisePropertyChanged("AppliedAmount");   
                    }

                    // Updated is raised on every change of Pay. After an uncheck, the amount is
                    // zero and the error is always cleared. When the handler leaves no message, or
                    // there is no handler, the error text is the empty string.
                    var updatedResult = OnUpdated();                                        
                    if (AcctgMath.IsNotZero(_appliedAmount) && (_suppressValidationErrors == false))
                    {
                        SetError("AppliedAmount", updatedResult);
                    }
                    else
                    {
                        ClearError("AppliedAmount");
                    }
                }
            }
        }

        /// <summary>
        /// Invoice
        /// </summary>
        public string Invoice
        {
            get
            {
                return _invoice;
            }
            set
            {
                if (value != _invoice)
                {
                    _invoice = value;
                    RaisePropertyChanged("Invoice");
                }
            }
        }

        /// <summary>
        /// Draw
        /// </summary>
        public string Draw
        {
            get
            {
                return _draw;
            }
            set
            {
                if (value != _draw)
                {
                    _draw = value;
                    RaisePropertyChanged("Draw");
                }
            }
        }

        /// <summary>
        /// Contract
        /// </summary>
        public string Contract
        {
            get
            {
                return _contract;
            }
            set
            {
                if (value != _contract)
                {
                    _contract = value;
                    RaisePropertyChanged("Contract");
                }
            }
        }

        /// <summary>
        /// Contract Name
        /// </summary>
        public string ContractName
        {
            get
            {
                return _contractName;
            }
            set
            {
                if (value != _contractName)
                {
                    _contractName = value;
                    RaisePropertyChanged("ContractName");
                }
            }
        }

        /// <summary>
        /// Job
        /// </summary>
        public string Job
        {
            get
            {
                return _job;
            }
            set
            {
                if (value != _job)
                {
                    _job = value;
                    RaisePropertyChanged("Job");
                }
            }
        }

        /// <summary>
        /// Job Name
        /// </summary>
        public string JobName
        {
            get
            {
                return _jobName;
            }
            set
            {
                if (value != _jobName)
                {
                    _jobName = value;
                    RaisePropertyChanged("JobName");
                }
            }
        }
        /// <summary>
        /// Status
        /// </summary>
        public string Status 
        {
            get
            {
                return _status;
            }
            set
            {
                if (value != _status)
                {
                    _status = value;
                    RaisePropertyChanged("Status");
                }
            }
        }

        /// <summary>
        /// Retainage
        /// </summary>
        public double Retainage 
        {
            get
            {
                // The sign is dropped on read, but the setter compares against the signed field.
                // So copying through this property, as Clone and CopyFrom do, stores the
                // magnitude: a stored -150 is written to the copy as 150.
                return Math.Abs(_retainage);
            }
            set
            {
                if (AcctgMath.IsNotEqual(value, _retainage))
                {
                    _retainage = value;
                    RaisePropertyChanged("Retainage");
                }
            }
        }

        /// <summary>
        /// Finance Charge
        /// </summary>
        public double FinanceCharge
        {
            get
            {
                return _financeCharge;
            }
            set
            {
                if (AcctgMath.IsNotEqual(value, _financeCharge))
                {
                    _financeCharge = value;
                    RaisePropertyChanged("FinanceCharge");
                }
            }
        }      

        /// <summary>
        /// Outstanding Amount
        /// </summary>
        public double OutstandingAmount
        {
            get
            {
                return _outstandingAmount;
            }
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
        /// Exposes the previous applied amount kept in _appliedAmt; writing it does not raise a
        /// change notification.
        /// </summary>
        public double AppliedAmt
        {
            get { return _appliedAmt; }
            set { _appliedAmt = value; }
        }

        /// <summary>
        /// Total Applied Amount
        /// </summary>
        public double AppliedAmount
        {
            get
            {
                return _appliedAmount;
            }
            set
            {
                if (AcctgMath.IsNotEqual(value, _appliedAmount))
                {
                    // Saves the old amount before overwriting it: changing 100 to 250 leaves
                    // AppliedAmt at 100.
                    _appliedAmt = _appliedAmount;
                    _appliedAmount = value;
                    RaisePropertyChanged("AppliedAmount");
                    // Pay follows the amount, so any nonzero amount checks it and zero unchecks
                    // it. The field is written directly, so the Pay setter's zeroing and its own
                    // Updated call do not run.
                    _pay = AcctgMath.IsNotZero(value);
                    RaisePropertyChanged("Pay");

                    // Example: with 500 outstanding, an amount of 600 stores an error naming 500,
                    // and Updated is not raised. The amount still stays 600, and Pay stays true.
                    if (AcctgMath.IsGreaterThan(value, _outstandingAmount) && (_suppressValidationErrors == false))
                    {
                        SetError("AppliedAmount", string.Format(Resources.IDS_SPS_APPLIED_EXCEEDS_OUTSTANDING, _outstandingAmount));
                    }
                    else
                    {
                        // Within the outstanding amount, the error is cleared first, then the
                        // listener is asked. Its message becomes the error only when the amount is
                        // nonzero, so a zero amount always ends with no error.
                        ClearError("AppliedAmount");
                        var result = OnUpdated();
                        if (AcctgMath.IsNotZero(_appliedAmount) && (_suppressValidationErrors == false))
                        {
                            SetError("AppliedAmount", result);
                        }
                    }
                }
            }
        }
        #endregion Getters & Setters

        /// <summary>
        /// Distribution lines for the invoice, aligned to the source's distribution collection
        /// </summary>
        List<CustomerPaymentsDistributionViewModel> _distributions = new List<CustomerPaymentsDistributionViewModel>();
        /// <summary>
        /// The private setter is used by the constructor, Clone and CopyFrom. Replacing the list
        /// raises no property change notification.
        /// </summary>
        public List<CustomerPaymentsDistributionViewModel> Distributions
        {
            get 
            { 
                return _distributions; 
            }
            private set
            {
                _distributions = value;
            }
        }

        /// <summary>
        /// Creates a clone of this view model.
        /// </summary>
        /// <returns></returns>
        public CustomerPaymentInvoiceViewModel Clone()
        {
            CustomerPaymentInvoiceViewModel clone = null;
            try
            {
                // The constructor first repeats the description lookups, then the initializer
                // overwrites every value in the order written. Because _suppressValidationErrors
                // comes first, the later Pay and AppliedAmount assignments record no errors. The
                // new object has no Updated subscribers yet, so OnUpdated returns an empty
                // message. Each distribution is copied through its own Clone.
                clone = new CustomerPaymentInvoiceViewModel(this._source, this._jcJobDescriptionService, this._cnContractDescriptionService)
                {
                    _suppressValidationErrors = true,
                    Pay = this.Pay,
                    Invoice = this.Invoice,
                    Draw = this.Draw,
                    Contract = this.Contract,
                    ContractName = this.ContractName,
                    Job = this.Job,
                    JobName = this.JobName,
                    Status = this.Status,
                    Retainage = this.Retainage,
                    FinanceCharge = this.FinanceCharge,
                    OutstandingAmount = this.OutstandingAmount,
                    AppliedAmount = this.AppliedAmount,
                    Distributions = Distributions.Select(d => d.Clone()).ToList()
                };

                return clone;
            }
            finally
            {
                // With an object initializer, clone is assigned only after the constructor and
                // every initializer succeed, so if any of them throws, clone is still null and
                // there is no flag to reset.
                if (clone != null)
                    clone._suppressValidationErrors = false;
            }
        }

        /// <summary>
        /// Copies properties from the specified View Model back to this view model.
        /// </summary>
        /// <param name="src"></param>
        /// <remarks>Used with nested view models</remarks>
        public void CopyFrom(CustomerPaymentInvoiceViewModel src)
        {
            if (src == null) 
            { 
                throw new ArgumentNullException("src"); 
            }

            try
            {
                // Only errors are suppressed. Unlike a fresh clone, this instance may have Updated
                // subscribers, and they are still called by the Pay and AppliedAmount assignments
                // below. If src.Pay is false, the amount is zeroed first, and the AppliedAmount
                // assignment then sets both the amount and Pay from src.
                _suppressValidationErrors = true;

                this.Pay = src.Pay;
                this.Invoice = src.Invoice;
                this.Draw = src.Draw;
                this.Contract = src.Contract;
                this.ContractName = src.ContractName;
                this.Job = src.Job;
                this.JobName = src.JobName;
                this.Status = src.Status;
                this.Retainage = src.Retainage;
                this.FinanceCharge = src.FinanceCharge;
                this.OutstandingAmount = src.OutstandingAmount;
                this.AppliedAmount = src.AppliedAmount;

                // When the line counts differ, for example 3 here and 4 in src, the list is
                // replaced with 4 clones. When the counts match, each existing line object is kept
                // and updated by index, so anything holding those objects sees the new values.
                if (Distributions.Count != src.Distributions.Count)
                {
                    this.Distributions = src.Distributions.Select(d => d.Clone()).ToList();
                }
                else                   
                {
                    for(int i = 0; i < Distributions.Count; i++)
                        Distributions[i].CopyFrom(src.Distributions[i]);
                }
            }
            finally
            {
                // Runs even if a copy step throws, so the instance never stays in suppressed mode.
                _suppressValidationErrors = false;
            }            
        }

        public override bool HasError
        {
            get
            {                                     
                // With no distribution lines, only this view model's own errors count.
                return base.HasError || Distributions.Any(dist => dist.HasError);
            }
        }
       
        /// <summary>
        /// Raises the Updated event
        /// </summary>
        /// <returns></returns>
        private string OnUpdated()
        {
            // Copies the delegate into a local so that an unsubscribe between the null check and
            // the call cannot make the invocation use null.
            var handler = Updated;
            if (handler != null)
            {
                // A fresh args object is made on each call, and handlers report back through
                // ErrorMessage. With several subscribers, each writes the same object, so the
                // message left by the last one invoked is returned.
                var evArgs = new CustomerPaymentsUpdateEventArgs();
                handler(this, evArgs);  
                return evArgs.ErrorMessage;
            }
            return string.Empty;
        }

    }
}
