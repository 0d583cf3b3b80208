/*
 * Declares writing one cash-receipt transaction; tranSeq is passed by ref, so the sequence can
 * advance across calls.
 */
using Sage.CRE300.AccountingCore.Entities;

namespace Sage.CRE300.AcctgInfrastructure.Interfaces.Service_Interfaces
{
    public interface IARCashReceiptTransactionService
    {
        void CreateTransactionForCashReceipt(ARDepositItem depositItem, ARStatus invoiceOrCustCR, ARActivity activity, ARDistribution dist, ARBatch batch, uint tranRun, ref uint tranSeq);
    }
}
