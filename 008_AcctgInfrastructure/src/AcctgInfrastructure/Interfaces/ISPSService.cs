namespace Sage.CRE300.AcctgInfrastructure.Interfaces.Service_Interfaces
{
    /// <summary>
    /// Business responsibilities applied in the SPS Service. This service wraps any calls to the SPS module, does some
    /// validation of transaction info and calls the SPS module for certain actions.
    /// </summary>
    public interface ISPSService
    {
        /// <summary>
        /// Process a sale transaction request.
        /// </summary>
        /// <param name="amount">Transaction amount.</param>
        /// <param name="reference1">Reference associated with the sale.</param>
        /// <param name="payment">Payment object.</param>
        /// <param name="messagePresentation">Message presentation object.</param>
        /// <returns>An SPS status object.</returns>
        ISPSStatus ProcessSaleRequest(decimal amount,
                                      string reference1,
                                      IPaymentsObject payment,
                                      IMessagePresentation messagePresentation);
        bool IsSettledTransaction(string merchantID, string merchantKey, string transactionID, IMessagePresentation messagePresentation);
        bool IsVoidedTransaction(string merchantID, string merchantKey, string transactionID, IMessagePresentation messagePresentation);
        bool IsValidMerchant(string merchantID, string merchantKey, out string message, IMessagePresentation messagePresentation);

        /// <summary>
        /// Process a void transaction request.
        /// </summary>
        /// <param name="merchantID">Merchant ID.</param>
        /// <param name="merchantKey">Merchant Key.</param>
        /// <param name="transactionID">Transaction ID.</param>
        /// <param name="vanReference">van reference</param>
        /// <param name="messagePresentation">Message presentation.</param>
        /// <returns>An SPS status object.</returns>
        ISPSStatus VoidTransaction(string merchantID,
                                   string merchantKey,
                                   string transactionID,
                                   string vanReference,
                                   IMessagePresentation messagePresentation);
    }
}
