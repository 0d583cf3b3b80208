/*
 * Declares the payment response handed back to callers. It holds the transaction outcome (error
 * flag, status, response codes, authorization, AVS and CVV results, transaction ID), the payment's
 * amount and description, and the payer's billing and contact details. Besides UnexpectedError and
 * StatusCode, only Amount is not a string; dates and other amounts are held as text.
 */
namespace Sage.CRE300.AcctgInfrastructure.Interfaces.Service_Interfaces
{
    /// <summary>
    /// Interface used by the SPSManager when returning payment responses.
    /// </summary>
    public interface IPaymentResponseReturned
    {
        bool UnexpectedError { get; set; }
        int StatusCode { get; set; }
        string StatusDescription { get; set; }
        string ResponseIndicator { get; set; }
        string ResponseCode { get; set; }
        string ResponseMessage { get; set; }
        string AuthCode { get; set; }
        string AVSResult { get; set; }
        string CVVResult { get; set; }
        string VANReference { get; set; }
        string TransactionID { get; set; }
        string Last4 { get; set; }
        string PaymentDescription { get; set; }
        /// <summary>
        /// Amount is a decimal here, while ShippingAmount, TaxAmount and IPaymentsObject.Amount are
        /// strings.
        /// </summary>
        decimal Amount { get; set; }
        string PaymentTypeID { get; set; }
        string Reference1 { get; set; }
        string TransactionDate { get; set; }
        string Address1 { get; set; }
        string Address2 { get; set; }
        string City { get; set; }
        string Country { get; set; }
        string EmailAddress { get; set; }
        string Fax { get; set; }
        string FirstName { get; set; }
        /// <summary>
        /// Named MiddleInitial here, where IPaymentsObject uses MI; Zip and Address1/Address2
        /// likewise differ from ZipCode and AddressLine1/AddressLine2 there.
        /// </summary>
        string MiddleInitial { get; set; }
        string LastName { get; set; }
        string PaymentDate { get; set; }
        string ShippingAmount { get; set; }
        string State { get; set; }
        string TaxAmount { get; set; }
        string Telephone { get; set; }
        string Zip { get; set; }
        string FriendlyMessage { get; set; }
    }
}
