/*
 * Records a customer cash receipt in AR as one database transaction and also serves the screens
 * around it. CreateCashReceipt, reached through the three public create methods, saves the deposit
 * and deposit item and makes a batch. For each invoice with a non-zero applied amount, it adds an
 * activity, updates the status, and adds distributions and transactions. Any part of the deposit
 * not applied to invoices is booked as a customer cash receipt. It then optionally records an
 * electronic payment and posts the batch. Every transaction in one receipt shares a run number
 * from the general settings and a sequence counter passed by reference, and any exception rolls
 * the whole receipt back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sage.Business.CRE;
using Sage.CRE300.AccountingCore;
using Sage.CRE300.AccountingCore.Entities;
using Sage.CRE300.AccountingCore.Interfaces;
using Sage.CRE300.AccountingCore.Models;
using Sage.CRE300.AcctgInfrastructure.Interfaces.Service_Interfaces;
using Sage.CRE300.AcctgInfrastructure.Resources;

namespace Sage.CRE300.AcctgInfrastructure.Services
{
    /// <summary>
    /// Holds no per-receipt state between calls; every value built while saving a receipt lives in
    /// CreateCashReceipt's locals.
    /// </summary>
    public class ARCashReceiptService : IARCashReceiptService
    {
        #region private variables
        private readonly IARCashReceiptBatchService _arCashReceiptBatchService;
        private readonly IARCashReceiptDistributionService _arCashReceiptDistributionService;
        private readonly IARCashReceiptTransactionService _arCashReceiptTransactionService;
        private readonly IARDepositRepository _arDepositRepository;
        private readonly IARDepositItemRepository _arDepositItemRepository;
        private readonly IARActivityRepository _arActivityRepository;
        private readonly IARStatusRepository _arStatusRepository;
        private readonly IARDistributionRepository _arDistributionRepository;
        private readonly IARTGeneralSettingsRepository _artGeneralSettingsRepository;
        private readonly ICompanyInfo _companyInfo;
        private readonly ICMBankAccountService _cmBankAccountService;
        private readonly IARMSettingsService _armSettingsService;
        private readonly IARGLAccountService _arGLAccountService;
        private readonly IDatabaseTransactionService _databaseTransactionService;
        private readonly IARPostingService _arPostingService;
        /// <summary>
        /// Null when the shorter constructor is used, and the electronic payment step is skipped
        /// whenever it is null.
        /// </summary>
        private readonly IREPService _repService;
        /// <summary>
        /// Only written, through the TaskID setter, which also forwards the value to the batch
        /// service.
        /// </summary>
        private short _taskID;
        #endregion

        #region Constructors
        /// <summary>
        /// Constructor that injects required dependent services.
        /// </summary>
        /// <exception cref="ArgumentNullException">Thrown when any of the required dependent services are null</exception>
        public ARCashReceiptService(IARCashReceiptBatchService arCashReceiptBatchService, IARCashReceiptDistributionService arCashReceiptDistributionService, IARCashReceiptTransactionService arCashReceiptTransactionService, IARDepositRepository arDepositRepository, IARDepositItemRepository arDepositItemRepository, IARStatusRepository arStatusRepository, IARDistributionRepository arDistributionsRepository, IARActivityRepository arActivityRepository, IARTGeneralSettingsRepository artGeneralSettingsRepository, ICompanyInfo companyInfo, ICMBankAccountService cmBankAccountService, IARMSettingsService armSettingsService, IARGLAccountService arGLAccountService, IDatabaseTransactionService databaseTransactionService, IARPostingService arPostingService)
            : this(arCashReceiptBatchService, arCashReceiptDistributionService, arCashReceiptTransactionService, arDepositRepository, arDepositItemRepository, arStatusRepository, arDistributionsRepository, arActivityRepository, artGeneralSettingsRepository, companyInfo, cmBankAccountService, armSettingsService, arGLAccountService, databaseTransactionService, arPostingService, repService: null)
        {
        }

        /// <summary>
        /// Constructor that injects required dependent services.
        /// </summary>
        /// <exception cref="ArgumentNullException">Thrown when any of the required dependent services are null</exception>
        public ARCashReceiptService(IARCashReceiptBatchService arCashReceiptBatchService, IARCashReceiptDistributionService arCashReceiptDistributionService, IARCashReceiptTransactionService arCashReceiptTransactionService, IARDepositRepository arDepositRepository, IARDepositItemRepository arDepositItemRepository,
            IARStatusRepository arStatusRepository, IARDistributionRepository arDistributionsRepository, IARActivityRepository arActivityRepository, IARTGeneralSettingsRepository artGeneralSettingsRepository, ICompanyInfo companyInfo, ICMBankAccountService cmBankAccountService, 
            IARMSettingsService armSettingsService, IARGLAccountService arGLAccountService, IDatabaseTransactionService databaseTransactionService, IARPostingService arPostingService, REPService repService)
        {
            // Only these eight services are checked; the repositories, company info and the REP
            // service are stored as given.
            if (arCashReceiptBatchService == null)
            {
                throw new ArgumentNullException("arCashReceiptBatchService");
            }

            if (arCashReceiptDistributionService == null)
            {
                throw new ArgumentNullException("arCashReceiptDistributionService");
            }

            if (arCashReceiptTransactionService == null)
            {
                throw new ArgumentNullException("arCashReceiptTransactionService");
            }

            if (cmBankAccountService == null)
            {
                throw new ArgumentNullException("cmBankAccountService");
            }

            if (armSettingsService == null)
            {
                throw new ArgumentNullException("armSettingsService");
            }

            if (arGLAccountService == null)
            {
                throw new ArgumentNullException("arGLAccountService");
            }

            if (databaseTransactionService == null)
            {
                throw new ArgumentNullException("databaseTransactionService");
            }

            if (arPostingService == null)
            {
                throw new ArgumentNullException("arPostingService");
            }

            _arCashReceiptBatchService = arCashReceiptBatchService;
            _arCashReceiptDistributionService = arCashReceiptDistributionService;
            _arCashReceiptTransactionService = arCashReceiptTransactionService;
            _arDepositRepository = arDepositRepository;
            _arDepositItemRepository = arDepositItemRepository;
            _arStatusRepository = arStatusRepository;
            _arDistributionRepository = arDistributionsRepository;
            _arActivityRepository = arActivityRepository;
            _artGeneralSettingsRepository = artGeneralSettingsRepository;
            _companyInfo = companyInfo;
            _cmBankAccountService = cmBankAccountService;
            _armSettingsService = armSettingsService;
            _arGLAccountService = arGLAccountService;
            _databaseTransactionService = databaseTransactionService;
            _arPostingService = arPostingService;
            _repService = repService;

            // Must come after the fields are assigned, because the setter forwards the task id to
            // _arCashReceiptBatchService and skips it while that field is still null.
            TaskID = 3206;
        }
        #endregion

        #region Properties

        /// <summary>
        /// Write-only, so callers can change the task id after construction and keep the batch
        /// service in step.
        /// </summary>
        public short TaskID
        {
            set
            {
                _taskID = value;
                if (_arCashReceiptBatchService != null)
                {
                    _arCashReceiptBatchService.TaskID = value;
                }
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// This function is used for Select Payments window. It retrieves all open invoices for a customer
        /// </summary>
        /// <param name="customer">The customer</param>
        /// <returns><see cref="ARCashReceipt"/> The cash receipt group possibly containing open invoices</returns>
        public ARCashReceipt GetCashReceiptForCustomer(string customer)
        {
            // Each open invoice becomes an ARInvoice with an empty distribution list, which the
            // inner loop then fills; with no open invoices the result still has an empty, non-null
            // Invoices list.
            IEnumerable<ARStatus> openInvoices = _arStatusRepository.GetAllOpenInvoicesForCustomer(customer);
            ARCashReceipt cashReceipt = new ARCashReceipt();
            cashReceipt.Invoices = new List<ARInvoice>();

            foreach (ARStatus arInvoice in openInvoices)
            {
                var innerAppliedInvoice = new ARInvoice(arInvoice, new List<ARInvoiceDistribution>());
                // Distributions are found by the invoice's four status key fields.
                var statusKey = new ARStatusKey
                {
                    Customer = arInvoice.Customer,
                    StatusType = arInvoice.StatusType,
                    StatusDate = arInvoice.StatusDate,
                    StatusSeq = arInvoice.StatusSeq
                };

                // Every distribution of the invoice is wrapped, and none are filtered out here.
                IEnumerable<ARDistribution> arDistributions = _arDistributionRepository.GetAllDistributionsForInvoice(statusKey);

                foreach (ARDistribution arDistribution in arDistributions)
                {
                    var innerAppliedDistribution = new ARInvoiceDistribution(arDistribution);
                    innerAppliedInvoice.Distributions.Add(innerAppliedDistribution);
                }

                cashReceipt.Invoices.Add(innerAppliedInvoice);
            }

            return cashReceipt;
        }

        /// <summary>
        /// This function is used for Payment Services. It will instantiate an Invoice Cash Receipt
        /// </summary>
        /// <param name="deposit"><see cref="ARDeposit"/> The deposit.</param>
        /// <param name="depositItem"><see cref="ARDepositItem"/> The deposit item</param>
        /// <param name="cashReceipt"><see cref="ARCashReceipt"/> The Cash receipt object.  The invoice and distributions are set to be posted</param>        
        /// <param name="customerGLPrefix"></param>
        public void CreateSPSCashReceipt(ARDeposit deposit, ARDepositItem depositItem, ARCashReceipt cashReceipt, string customerGLPrefix)
        {
            // Shares the whole save-and-post path with the manual entry method, with no electronic
            // payment record.
            CreateCashReceipt(deposit, depositItem, cashReceipt, customerGLPrefix);
        }

        /// <summary>
        /// This function is used for Cash Receipt Entry window.  It will instantiate a Manual Cash Receipt
        /// </summary>
        /// <param name="deposit"><see cref="ARDeposit"/> The deposit.</param>
        /// <param name="depositItem"><see cref="ARDepositItem"/> The deposit item</param>
        /// <param name="cashReceipt"><see cref="ARCashReceipt"/> The Cash receipt object.  The invoice and distributions are set to be posted</param>        
        /// <param name="customerGLPrefix"></param>
        public void CreateManualCashReceipt(ARDeposit deposit, ARDepositItem depositItem, ARCashReceipt cashReceipt, string customerGLPrefix)
        {
            // Identical in effect to CreateSPSCashReceipt; the two names only separate the calling
            // windows.
            CreateCashReceipt(deposit, depositItem, cashReceipt, customerGLPrefix);
        }

        public void CreateCashReceiptAndElectronicPaymentRecord(ARDeposit deposit, ARDepositItem depositItem, ARCashReceipt cashReceipt, string customerGLPrefix, ReceivableElectronicPayment receivableElectronicPayment)
        {
            // The only entry point that passes an electronic payment, which CreateCashReceipt
            // records only when the REP service was supplied.
            CreateCashReceipt(deposit, depositItem, cashReceipt, customerGLPrefix, receivableElectronicPayment);
        }

        /// <summary>
        /// Increments the last generation run and returns it.
        /// </summary>
        /// <returns>Generation Run</returns>
        public uint IncrementAndReturnLastRun()
        {
            // CreateCashReceipt calls this once per receipt, so all transactions of one receipt
            // share one run.
            return _artGeneralSettingsRepository.IncrementAndReturnLastRun();
        }

        /// <summary>
        /// This function is used to validate the deposit date against the year end and the GL period.
        /// </summary>
        /// <param name="bankAcct">Bank Account. The parameter is passed by value.</param>
        /// <param name="depositDate">The deposit date. The parameter is passed by value.</param>
        /// <param name="customerGLPrefix">Customer GL prefix. The parameter is passed by value.</param>
        /// <param name="errorOrWarnMsg">The error message.</param>
        /// <returns>bool</returns>
        public bool ValidateDepositDateAndGLPeriod(string bankAcct, DateTime depositDate, string customerGLPrefix, out string errorOrWarnMsg)
        {
            // Starts as valid, so a missing year end and an inactive GL interface together return
            // true with an empty message.
            GLPeriodStatusEnum result = GLPeriodStatusEnum.Valid;
            bool isvalid = true;

            // With no year end set, the future-year check is skipped and only the GL period check
            // can fail.
            DateTime? yearEnd = _armSettingsService.GetYearEnd();
            if (yearEnd.HasValue)
            {
                DateTime yearEndDate = yearEnd.Value;
                DateTime futureDate = yearEndDate.AddYears(1);
                // The limit is one year past year end, and only dates strictly after it fail. With
                // year end on 31 December of year Y, a deposit dated 31 December of Y+1 passes and
                // 1 January of Y+2 fails.
                if (depositDate.CompareTo(futureDate) > 0)
                {
                    isvalid = false;
                    result = GLPeriodStatusEnum.ARID_ENTER_PAYMENTS_DEPOSIT_DATE_IS_FOR_FUTURE_YEAR;
                }
            }

            // Runs only when the year check passed, and its answer replaces result, so the GL
            // period status alone decides the message from here on.
            if (isvalid && _arGLAccountService.ARToGLInterfaceActive())
            {
                // The AR bank account is mapped to its GL account before the period check.
                string glBankAccount = _cmBankAccountService.GetARGLAccountByARBank(bankAcct);
                short arGLPerStatus = _arGLAccountService.FutureOrClosedGLPerWarn(depositDate, glBankAccount);
                // The short code is cast directly to GLPeriodStatusEnum, so its values 0 to 4 must
                // match the service's return codes.
                result = (GLPeriodStatusEnum)arGLPerStatus;
            }

            errorOrWarnMsg = "";
            // Warnings for a closed-but-allowed period and for a future period return true with a
            // non-empty message, so callers must show the message even when the result is true.
            switch (result)
            {
                case GLPeriodStatusEnum.Valid:
                    errorOrWarnMsg = ""; //valid
                    isvalid = true;
                    break;

                case GLPeriodStatusEnum.ARID_ENTER_PAYMENTS_DEPOSIT_DATE_IS_FOR_FUTURE_YEAR:
                    errorOrWarnMsg = Resource.IDS_SPS_DEPOSIT_DATE_MORE_THAN_YEAR_BEYOND;
                    isvalid = false;
                    break;

                case GLPeriodStatusEnum.GL_PERIOD_CLS_ALLOW:
                    errorOrWarnMsg = Resource.IDS_SPS_ENTRY_TO_CLOSED_GL_PERIOD;
                    isvalid = true;
                    break;

                case GLPeriodStatusEnum.GL_PERIOD_CLS_DONT_ALLOW:
                    errorOrWarnMsg = Resource.IDS_SPS_CLOSED_PERIOD_NOT_ALLOWED;
                    isvalid = false;
                    break;

                case GLPeriodStatusEnum.ARID_GLWARN_FUTURE_WARN_SPS:
                    errorOrWarnMsg = Resource.IDS_SPS_ENTRY_TO_FUTURE_GL_PERIOD;
                    isvalid = true;
                    break;
                // Only reachable from the GL path, where isvalid is still true, so an unknown code
                // returns true with no message.
                default:
                    errorOrWarnMsg = "";
                    break;
            }
            return isvalid;
        }

        #region ARCashServices
        /// <summary>
        /// Step order matters: the deposit id from the first step keys the deposit item and the
        /// electronic payment link, and the batch feeds every transaction and the final post.
        /// </summary>
        private void CreateCashReceipt(ARDeposit deposit, ARDepositItem depositItem, ARCashReceipt cashReceipt, string customerGLPrefix, ReceivableElectronicPayment receivableElectronicPayment = null)
        {
            // Every write below, including the run number increment, happens inside this
            // transaction, which ends either in Commit or in Rollback followed by a rethrow.
            _databaseTransactionService.Start();

            //Create Tran run from ArTGeneralGeneration.LastRun. Generation Run
            uint tranRun = IncrementAndReturnLastRun();
            // The transaction service adds one before each transaction it writes, so the first
            // transaction of the receipt gets sequence 1. Numbering continues across invoices and
            // the unapplied remainder.
            uint tranSeq = 0;
            try
            {
                //Create Customer Receipt Activity Control
                ARDepositForCashReceiptService arDepositForCashReceiptService = new ARDepositForCashReceiptService(_arDepositRepository);
                // Returns the deposit id under which the deposit was actually stored, and that id
                // is reused for the deposit item.
                string depositID = arDepositForCashReceiptService.CreateDepositForCashReceipt(deposit);
                
                //Create Unallocated Deposit
                ARDepositItemForCashReceiptService arDepositItemForCashReceiptService = new ARDepositItemForCashReceiptService(_arDepositItemRepository);
                // Creates the deposit item under the returned deposit id, not under any id the
                // item object came in with.
                arDepositItemForCashReceiptService.CreateDepositItemForCashReceipt(depositItem, depositID);

                //Create Batch for Cash Receipt
                ARBatch batch = _arCashReceiptBatchService.CreateBatchForCashReceipt(deposit);

                // Sums the applied amounts of the invoices handled below, to find the unapplied
                // remainder after the loop.
                double activityAmt = 0;
             
                //loop for all items in CashReceipt.Invoice
                foreach (ARInvoice invoice in cashReceipt.Invoices)
                {
                    // Invoices with a zero applied amount get no activity, no status change and no
                    // transactions.
                    if (AcctgMath.IsNotZero(invoice.AppliedAmount))
                    {
                        activityAmt += invoice.AppliedAmount;

                        //Create Customer Receipt Activity
                        ARActivityForCashReceiptService arActivityForCashReceiptService = new ARActivityForCashReceiptService(_arActivityRepository);
                        // Activity amounts are stored negated, and the activity's final sequence
                        // number is passed to the status update.
                        var cashReceiptActivityEntity = arActivityForCashReceiptService.CreateActivityForCashReceipt(invoice.Invoice, depositItem, invoice.AppliedAmount);
                        //Change STatus record, Type of the status is Invoice, CRMemo etc.
                        ARStatusForCashReceiptService arStatusForCashReceiptService = new ARStatusForCashReceiptService(_arStatusRepository);                                            
                        // Records the applied amount and the new activity's sequence number
                        // against the invoice's status.
                        arStatusForCashReceiptService.UpdateStatusForInvoiceCashReceipt(invoice.Invoice, cashReceiptActivityEntity.ActvtySeq, invoice.AppliedAmount, false);
                        
                        //For each invoice, we will create distribution and transaction

                        foreach (ARInvoiceDistribution arInvoiceDistribution in invoice.Distributions)
                        {
                            // Zero-amount distributions are skipped, so an invoice can have an
                            // activity without transactions.
                            if (AcctgMath.IsNotZero(arInvoiceDistribution.AppliedAmount))
                            {
                                ARDistribution arDistribution = arInvoiceDistribution.ARDistribution;

                                // The distribution is passed by reference, and the service may
                                // replace it or set it to null; a null result means no transaction
                                // is written for it.
                                _arCashReceiptDistributionService.CreateDistributionForCashReceipt(depositItem, cashReceiptActivityEntity,
                                                                                                   ref arDistribution, arInvoiceDistribution.AppliedAmount,
                                                                                                   customerGLPrefix);

                                if (arDistribution != null)
                                {
                                    //If it is finance charge
                                    if (arDistribution.AmountType == (short)ARDefs.ARDistType1.FinanceCharge)
                                    {
                                        // Finance-charge distributions are added onto the
                                        // invoice's outstanding finance charge. That change is
                                        // kept only because the status is saved after the loop.
                                        invoice.Invoice.OutstandngFincChrgAmnt += arDistribution.Amount;
                                    }
                                    // Create Accounts Transactions Item
                                    _arCashReceiptTransactionService.CreateTransactionForCashReceipt(depositItem, invoice.Invoice, cashReceiptActivityEntity, arDistribution, batch, tranRun, ref tranSeq);
                                }
                            }
                        }
                        // Saves the invoice status once, after all its distributions, so the
                        // finance charge changes above are stored with it.
                        _arStatusRepository.Update(invoice.Invoice);
                    }
                }
                
                // Any difference between the deposit and the applied total becomes a
                // customer-level receipt. A deposit of 500 applied as 300 and 150 leaves 50 here,
                // while 500 applied in full skips this block. If more is applied than deposited,
                // the remainder is negative and still goes through.
                if (AcctgMath.IsNotEqual(activityAmt, deposit.Amount))
                {
                    //Change STatus record, Type of the status is Invoice, CRMemo etc.
                    ARStatusForCashReceiptService arStatusForCashReceiptService = new ARStatusForCashReceiptService(_arStatusRepository);
                    // Creates a new status record for the remainder, which then acts as the
                    // invoice for the activity and the transaction.
                    var statusInvoiceAllocation = arStatusForCashReceiptService.CreateStatusForCustomerCashReceipt(depositItem, deposit.Amount - activityAmt);

                    //Create Customer Receipt Activity
                    ARActivityForCashReceiptService arActivityForCashReceiptService = new ARActivityForCashReceiptService(_arActivityRepository);
                    var cashReceiptActivityEntity = arActivityForCashReceiptService.CreateActivityForCashReceipt(statusInvoiceAllocation, depositItem, deposit.Amount - activityAmt);

                    // Only the amount type is preset; the distribution service fills in the rest
                    // from the deposit item and the activity.
                    ARDistribution arDistribution = new ARDistribution { AmountType = (short)ARDefs.ARDistType1.CustomerTransferOut };
                    //Create Distribution
                    _arCashReceiptDistributionService.CreateDistributionForCashReceipt(depositItem, cashReceiptActivityEntity, ref arDistribution, deposit.Amount - activityAmt, customerGLPrefix);

                    if (arDistribution != null)
                    {
                        // Create Accounts Transactions Item
                        _arCashReceiptTransactionService.CreateTransactionForCashReceipt(depositItem, statusInvoiceAllocation, cashReceiptActivityEntity, arDistribution, batch, tranRun, ref tranSeq);
                    }
                }

                // Runs only when both the REP service and a payment are present. A failed payment
                // throws, which rolls back all the AR records written above.
                if (_repService != null && receivableElectronicPayment != null)
                {
                    var paymentSuccess = _repService.CreatePayment(receivableElectronicPayment);
                    if (!paymentSuccess)
                    {
                        throw new Exception("The ARA Electronic Payment record could not be created.");
                    }

                    // Uses the deposit id generated for this receipt, so the link points at the
                    // deposit item just saved.
                    var depositItemKey = new ARDepositItemKey()
                    {
                        BankAccount = depositItem.BankAccount,
                        DepositDate = depositItem.DepositDate,
                        DepositId = depositID,
                        DepositItem = depositItem.DepositItem
                    };

                    _repService.LinkDepositItemAndPayment(receivableElectronicPayment.ElectronicPaymentID, depositItemKey);
                }

                // Post method
                string postingStatus = string.Empty;
                {
                    // Posting runs inside the same transaction, so a non-zero status rolls back
                    // the receipt along with the failed post. An empty error message is replaced
                    // with a generic one before throwing.
                    int validForPost = _arPostingService.ARPost(batch.Batch, batch.BatchSource, doInterface: true, errorMessage: out postingStatus);
                    if (validForPost != 0)
                    {
                        if (postingStatus == string.Empty)
                        {
                            postingStatus = "There was an error posting the AR cash receipt.";
                        }
                        throw new Exception(postingStatus);
                    }
                }
            }
            catch (Exception)
            {
                // Rolls back first, then rethrows the original exception with its stack trace
                // intact.
                _databaseTransactionService.Rollback();
                throw;
            }
            // Reached only when every step, including posting, succeeded.
            _databaseTransactionService.Commit();
        }
        #endregion
        #endregion

        /// <summary>
        /// Numbers the list entries from 1 in the order the repository returns them, so three
        /// entries get keys 1, 2 and 3.
        /// </summary>
        public IDictionary<int, string> AmountTypeLookups()
        {
            var hash = new Dictionary<int, string>();
            foreach (var s in _arDistributionRepository.GetItemAlphaList("RTYPE"))
            {
                hash.Add(hash.Count + 1, s);
            }
            return hash;
        }

        /// <summary>
        /// Values must match the short codes returned by FutureOrClosedGLPerWarn, since that code
        /// is cast straight to this enum; 1 is also set locally by the year-end check.
        /// </summary>
        public enum GLPeriodStatusEnum
        {
            Valid = 0,
            ARID_ENTER_PAYMENTS_DEPOSIT_DATE_IS_FOR_FUTURE_YEAR = 1,
            ARID_GLWARN_FUTURE_WARN_SPS = 2,
            GL_PERIOD_CLS_ALLOW = 3,
            GL_PERIOD_CLS_DONT_ALLOW = 4
        }
    }
}
