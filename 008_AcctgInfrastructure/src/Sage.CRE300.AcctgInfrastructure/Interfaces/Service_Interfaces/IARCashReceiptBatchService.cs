using Sage.CRE300.AccountingCore.Entities;

namespace Sage.CRE300.AcctgInfrastructure.Interfaces.Service_Interfaces
{
    /// <summary>
    /// Creates a batch for use in handling the posting of AR documents
    /// </summary>
    public interface IARCashReceiptBatchService
    {
        /// <summary>
        /// Reporting task ID supplied by the SPS parent application
        /// </summary>
        short TaskID { get; set; }

        /// <summary>
        /// Create a batch to be used in the posting routine of the SPS payment
        /// </summary>
        /// <param name="deposit">ARDeposit containing the base information for the AR batch</param>
        /// <returns>Batch entity containing all relevant fields for ARDistributions and ARTransactions</returns>
        ARBatch CreateBatchForCashReceipt(ARDeposit deposit);
    }
}
