namespace Sage.CRE300.AcctgInfrastructure.Interfaces.Service_Interfaces
{
    /// <summary>
    /// Interface that will be used by the SPSManager when returning results from
    /// various processing calls.
    /// </summary>
    public interface ISPSStatus
    {
        /// <summary>
        /// Boolean representing success (true) or failure(false)
        /// </summary>
        bool Status { get; set; }

        /// <summary>
        /// Text message to be shown to the end user based on what happened with processing
        /// </summary>
        string Message { get; set; }

        /// <summary>
        /// Interface containing a return from an SPS payment
        /// </summary>
        IPaymentResponseReturned SPSPaymentResponse { get; set; }

        /// <summary>
        /// Interface containing a return from an SPS void 
        /// </summary>
        IVoidResponseObject SPSVoidResponse { get; set; }
    }
}
