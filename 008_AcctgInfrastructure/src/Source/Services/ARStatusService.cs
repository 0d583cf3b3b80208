/*
 * Updates and creates AR status records for cash receipts. An invoice receipt lowers the invoice's
 * outstanding and cash receipt amounts and can leave saving to the caller. A customer receipt
 * creates a new record carrying negated amounts, trying status sequence numbers from 1 up until
 * the repository accepts one.
 */
using System;
using Sage.CRE300.AccountingCore.Entities;
using Sage.CRE300.AccountingCore.Interfaces;
using System.Data;

namespace Sage.CRE300.AcctgInfrastructure.Services
{
    /// <summary>
    /// Class provides methods for updating an invoice status for Invoice cash receipts.
    /// </summary>
    internal class ARStatusForCashReceiptService
    {
        private readonly IARStatusRepository _arStatusRepository;

        public ARStatusForCashReceiptService(IARStatusRepository arStatusRepository)
        {
            _arStatusRepository = arStatusRepository;
        }

        /// <summary>
        /// Method provides reproduction of the ARStatusRepository.UpdateStatusForInvoiceCashReceiptWrapper 
        /// </summary>
        public void UpdateStatusForInvoiceCashReceipt(ARStatus invoiceStatusEntity, ushort activitySeq, double invoiceAppliedAmt, bool bCommitToDB)
        {
            // Example: OutstandingAmount 500 and CashReceipt 0 with 200 applied become 300 and
            // -200.
            invoiceStatusEntity.OutstandingAmount -= invoiceAppliedAmt;
            invoiceStatusEntity.CashReceipt -= invoiceAppliedAmt;
            invoiceStatusEntity.Status = 1;
            invoiceStatusEntity.LastActvtySeq = activitySeq; // apply the last item seq value for each invoice       
            // When false, the changes stay only on the passed entity and the caller must save it.
            if (bCommitToDB)
            {
                _arStatusRepository.Update(invoiceStatusEntity);
            }
        }

        /// <summary>
        /// Method provides reproduction of the ARStatusRepository.CreateStatusForCustomerCashReceipt and ARStatusRepositoryPartial.GetNextOpenStatusSequential methods.
        /// </summary>
        public ARStatus CreateStatusForCustomerCashReceipt(ARDepositItem cashReceiptDepositItemEntity, double customerCRAmt)
        {
            ARStatus customerStatusEntity = new ARStatus();

            customerStatusEntity.Customer = cashReceiptDepositItemEntity.Customer;
            customerStatusEntity.StatusType = 4;
            customerStatusEntity.StatusDate = cashReceiptDepositItemEntity.DepositDate;
            customerStatusEntity.LastActvtySeq = (ushort)1;
            customerStatusEntity.LastDistSeq = (ushort)1;
            customerStatusEntity.DueDate = cashReceiptDepositItemEntity.DepositDate;
            // Both amounts are stored as negatives: a receipt of 150 gives -150 for each.
            customerStatusEntity.CashReceipt = -customerCRAmt;
            customerStatusEntity.OutstandingAmount = -customerCRAmt;

            customerStatusEntity.Status = 1;
            customerStatusEntity.StatusSeq = 0;

            bool bCreated = false;
            // StatusSeq starts at 0 and is incremented before each Add, so the first try uses 1. A
            // ConstraintException retries with the next number, for example 2 if 1 exists; any
            // other exception is rethrown. The returned entity carries the sequence that was
            // accepted.
            while (!bCreated)
            {
                customerStatusEntity.StatusSeq += 1;
                try
                {
                    _arStatusRepository.Add(customerStatusEntity);
                    bCreated = true;
                }
                catch (ConstraintException)
                {
                    //Entity exists - increment StatusSeq and retry
                }
                catch (Exception)
                {
                    throw;
                }
            }

            return customerStatusEntity;
        }
    }
}
