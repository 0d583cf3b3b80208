using System;
using Sage.CRE300.AccountingCore;
using Sage.CRE300.AccountingCore.Entities;
using Sage.CRE300.AccountingCore.Interfaces;
using Sage.CRE300.AcctgInfrastructure.Interfaces.Service_Interfaces;
using ARMSettingsJournalType = Sage.CRE300.Accounting.DAL.ARMasterDefs.ARMSettingsJournalType;
using Sage.CRE300.Accounting.DAL;

namespace Sage.CRE300.AcctgInfrastructure.Services
{
    public class ARCashReceiptTransactionService : IARCashReceiptTransactionService
    {
        #region Private Variables
        private readonly IARTransactionRepository _arTransactionRepository;
        private readonly IARMSettingsService _armSettingsService;
        #endregion

        #region Constructor
        /// <summary>
        /// Constructor that injects all dependent repositories
        /// </summary>
        /// <param name="arTransactionRepository"></param>
        /// <exception cref="ArgumentNullException">Thrown when the required dependent repository is null</exception>
        public ARCashReceiptTransactionService(IARTransactionRepository arTransactionRepository, IARMSettingsService armSettingsService)
        {
            if (armSettingsService == null)
            {
                throw new ArgumentNullException("armSettingsService");
            }
            _arTransactionRepository = arTransactionRepository;
            _armSettingsService = armSettingsService;
        }
        #endregion

        #region Method

        /// <summary>
        /// Creates the AR transaction for a cash receipt distribution.
        /// </summary>
        /// <param name="depositItem">The deposit item. </param>
        /// <param name="invoiceOrCustCR">ARStatus: This may be an Invoice or Customer Cash Receipt</param>
        /// <param name="activity">The cust receipt activity. The parameter is passed by reference.</param>
        /// <param name="dist">The cust receipt distribution. The parameter is passed by reference.</param>
        /// <param name="batch">The batch. The parameter is passed by reference.</param>
        /// <param name="tranRun">The run for a new tran created here. The parameter is passed by value.</param>
        /// <param name="tranSeq">The tran sequence number. The parameter is passed by reference.</param>
        public void CreateTransactionForCashReceipt(ARDepositItem depositItem, ARStatus invoiceOrCustCR, ARActivity activity, ARDistribution dist, ARBatch batch, uint tranRun, ref uint tranSeq)
        {
            //AcctgMath.IsZero needs 0.005 as accuracy, so small write off amounts are skipped too
            if (AcctgMath.IsZero(dist.Amount)) return;

            tranSeq += 1; //increment sequence for sql in a loop
            var transaction = new ARTransaction();

            //From Status
            transaction.Customer = invoiceOrCustCR.Customer;
            transaction.StatusType = invoiceOrCustCR.StatusType;
            transaction.StatusDate = invoiceOrCustCR.StatusDate;
            transaction.StatusSeq = invoiceOrCustCR.StatusSeq;

            //From Distribution
            transaction.ActvtySeq = dist.ActvtySeq;
            transaction.DistSeq = dist.DistSeq;
            transaction.TransactionDate = DateTime.Today;
            transaction.Run = tranRun;
            transaction.Sequence = tranSeq;
            transaction.TransactionType = (short)ARDefs.ARTransType.MiscReceipt; //Typically ARTransType.MiscReceipt. Even in invoice cash receipt.
            transaction.AmountType = dist.AmountType;

            //From Invoice
            transaction.Invoice = invoiceOrCustCR.Invoice;
            transaction.Draw = invoiceOrCustCR.Draw;
            transaction.ReferenceDate = depositItem.DepositDate;
            transaction.DueDate = invoiceOrCustCR.DueDate;
            transaction.DiscountDate = activity.DiscountDate;
            transaction.DepItemType_Number = depositItem.DepItemTypeNumber;
            transaction.DepItemType = depositItem.DepItemType;
            transaction.CashReceiptType = activity.CashReceiptType;
            transaction.CashReceipt = depositItem.CashReceiptId;

            //Deposit Item
            transaction.BankAccount = depositItem.BankAccount;
            transaction.DepositDate = depositItem.DepositDate;
            transaction.DepositId = depositItem.DepositId;
            transaction.DepositItem = depositItem.DepositItem;

            transaction.TypeAdjusted = activity.TypeAdjusted;
            transaction.AdjustmentType_Number = activity.AdjustmentTypeNumber;
            transaction.AdjustmentType = activity.AdjustmentType;
            transaction.Adjustment = activity.Adjustment;
            transaction.EditType = 1; //1 means Normal Entry.
            transaction.Contract = dist.Contract;
            transaction.ContractItem = dist.ContractItem;
            transaction.Job = dist.Job;
            transaction.Extra = dist.Extra;
            transaction.CostCode = dist.CostCode;
            transaction.Category = string.Empty; //Transaction category is no longer used. AR will always store transaction.Category as empty.
            transaction.TaxGroup = dist.TaxGroup;
            transaction.TaxID = dist.TaxID;
            transaction.State = dist.State;
            transaction.ExemptStatus = dist.ExemptStatus;
            transaction.TaxRate = dist.TaxRate;
            transaction.Taxable = dist.Taxable;
            transaction.APInvoice = dist.APInvoice;
            transaction.APDistSeq = dist.APInvoiceDistSeq;

            transaction.Reference = depositItem.Reference;
            transaction.Description = depositItem.Description;
            transaction.DebitAccount_Accrual = dist.DebitAccountAccrual;
            transaction.CreditAccount_Accrual = dist.CreditAccountAccrual;
            transaction.RetainageAccount = dist.RetainageAccount;
            transaction.TaxRetainageAccount = dist.TaxRetainageAccount;
            transaction.DebitAccount_Cash = dist.DebitAccountCash;
            transaction.CreditAccount_Cash = dist.CreditAccountCash;
            transaction.IntercompanyPayable = dist.IntercompanyPayable;
            transaction.IntercompanyReceivable = dist.IntercompanyReceivable;

            //For transaction only
            transaction.AccountingDate = dist.AccountingDate;
            transaction.GLJournal = _armSettingsService.GetJournal(ARMSettingsJournalType.Invoice);
            transaction.Units = dist.Units;
            transaction.Amount = dist.Amount;
            transaction.Retainage = dist.Retainage;

            //Special Fields, These are from Distribution and Status
            transaction.EntryLine = 1; // both

            transaction.RelatedStatusType = dist.RelatedDistStatusType;
            transaction.RelatedStatusDate = dist.RelatedDistStatusDate;
            transaction.RelatedStatusSeq = dist.RelatedDistStatusSeq;
            transaction.RelatedActvtySeq = dist.RelatedDistActvtySeq;
            transaction.RelatedDistSeq = dist.RelatedDistDistSeq;


            transaction.GenerationDate = invoiceOrCustCR.GenerationDate;

            transaction.GenerationSeq = invoiceOrCustCR.GenerationSeq;

            //From Batch
            transaction.ApplicationofOrigin = batch.ApplicationofOrigin;
            transaction.Batch = batch.Batch;
            transaction.BatchSource = batch.BatchSource;

            //defaults
            transaction.DPOriginalLocation = string.Empty;
            transaction.DPRunNumber = 0;
            transaction.DPSequence = 0;

            transaction.SMWorkOrder = dist.SMWorkOrder;
            transaction.SMWorkOrderItem = dist.SMWorkOrderItem;
            transaction.LocationName = dist.LocationName;
            transaction.ChangeCustomer = false;

            //Add Transaction
            _arTransactionRepository.Add(transaction);
        }
        #endregion
    }
}
