/*
 * Exposes the payment gateway operations: a sale, a void, checks of whether a transaction is
 * settled or voided, and merchant validation. Each operation first passes the merchant ID and key
 * to _CheckMerchantAccountNotEmptyOrNull. It then builds a new SPSRequestor from those credentials
 * and a new SPSResponseHandler, and calls the handler method with the matching name, so the class
 * keeps no state between calls. Sale and void wrap the handler's boolean result, its returned
 * response and that response's FriendlyMessage in an SPSStatus. GetDescriptionForPaymentTypeID is
 * a standalone static lookup from a payment type code to a display name.
 */
using System;
using Sage.CRE300.AcctgInfrastructure.Interfaces;
using Sage.CRE300.AcctgInfrastructure.Interfaces.Service_Interfaces;
using Sage.CRE300.AcctgInfrastructure.Resources;

namespace Sage.CRE300.AcctgInfrastructure.Services
{
    /// <summary>
    /// Payment gateway service for sales, voids, settlement checks and merchant validation.
    /// </summary>
    public class SPSService : ISPSService
    {
        /// <summary>
        /// Process sale request.
        /// Throws Null reference exception when Merchant account is not available.
        /// </summary>
        /// <param name="amount">3 decimal precision</param>
        /// <param name="reference1">Source ledger for transaction.</param>
        /// <param name="paymentObject">Payment object with necessary payment data.</param>
        /// <param name="messagePresentation">Message callback to be used for status updates.</param>
        /// <returns>ISPSStatus object.</returns>
        public ISPSStatus ProcessSaleRequest(decimal amount, string reference1, IPaymentsObject paymentObject, IMessagePresentation messagePresentation)
        {
            // Runs before any gateway object exists, so when the guard throws, no requestor or
            // handler is ever created.
            this._CheckMerchantAccountNotEmptyOrNull(paymentObject.MerchantID, paymentObject.MerchantKey);

            ISPSStatus returnValue = new SPSStatus();
            SPSRequestor requestor = new SPSRequestor(paymentObject.MerchantID, paymentObject.MerchantKey);
            SPSResponseHandler spr = new SPSResponseHandler();

            // Starts null and is filled by the handler through its out parameter; the next lines
            // read it straight after the call.
            IPaymentResponseReturned returnedResponse = null;

            // Status is the handler's boolean verdict on the sale; amount, reference1 and
            // paymentObject are passed to it unchanged.
            returnValue.Status = spr.IsAcceptedPayment(requestor, reference1, amount, string.Empty, string.Empty, paymentObject, out returnedResponse, messagePresentation);
            returnValue.SPSPaymentResponse = returnedResponse;
            // Copies FriendlyMessage up to the status, so callers can show Message without opening
            // SPSPaymentResponse.
            returnValue.Message = returnedResponse.FriendlyMessage;

            return returnValue;
        }

        public bool IsSettledTransaction(string merchantID, string merchantKey, string transactionID, IMessagePresentation messagePresentation)
        {
                this._CheckMerchantAccountNotEmptyOrNull(merchantID, merchantKey);

                SPSRequestor requestor = new SPSRequestor(merchantID, merchantKey);
                SPSResponseHandler spr = new SPSResponseHandler();
                // The result is whatever SPSResponseHandler.IsSettledTransaction returns for this
                // transaction ID under a requestor built from these credentials.
                return spr.IsSettledTransaction(requestor, transactionID, messagePresentation);
        }

        public bool IsVoidedTransaction(string merchantID, string merchantKey, string transactionID, IMessagePresentation messagePresentation)
        {
                this._CheckMerchantAccountNotEmptyOrNull(merchantID, merchantKey);

                SPSRequestor requestor = new SPSRequestor(merchantID, merchantKey);
                SPSResponseHandler spr = new SPSResponseHandler();
                return spr.IsVoidedTransaction(requestor, transactionID, messagePresentation);
         }

        public bool IsValidMerchant(string merchantID, string merchantKey, out string message, IMessagePresentation messagePresentation)
        {
                this._CheckMerchantAccountNotEmptyOrNull(merchantID, merchantKey);

                SPSRequestor requestor = new SPSRequestor(merchantID, merchantKey);
                SPSResponseHandler spr = new SPSResponseHandler();
                // message is filled by the handler through the out parameter, so it returns the
                // handler's text alongside the boolean result.
                return spr.IsValidMerchant(requestor, out message, messagePresentation);
        }

        /// <summary>
        /// Same shape as ProcessSaleRequest: the handler fills an IVoidResponseObject, which is
        /// stored as SPSVoidResponse, and its FriendlyMessage becomes Message.
        /// </summary>
        public ISPSStatus VoidTransaction(string merchantID, string merchantKey, string transactionID, string vanReference, IMessagePresentation messagePresentation)
        {
            this._CheckMerchantAccountNotEmptyOrNull(merchantID, merchantKey);
            ISPSStatus returnValue = new SPSStatus();

            SPSRequestor requestor = new SPSRequestor(merchantID, merchantKey);
            SPSResponseHandler spr = new SPSResponseHandler();

            IVoidResponseObject returnResponse = null;

            returnValue.Status = spr.VoidTransaction(requestor, transactionID, vanReference, out returnResponse, messagePresentation);
            returnValue.SPSVoidResponse = returnResponse;
            returnValue.Message = returnResponse.FriendlyMessage;

            return returnValue;
        }

        /// <summary>
        /// Guard shared by all five gateway operations; it reports failure only by throwing
        /// NullReferenceException with a fixed message and has no return value.
        /// </summary>
        private void _CheckMerchantAccountNotEmptyOrNull(string merchantID, string merchantKey)
        {
            // Throw an NullReferenceException exception if the merchant account is empty or null.
            if (string.IsNullOrEmpty(merchantID) || string.IsNullOrEmpty(merchantID))
            {
                throw new NullReferenceException("Merchant account info invalid.");
            }
        }

        /// <summary>
        /// Utility method used to convert the Payment type ID into the descriptive text.
        /// </summary>
        /// <param name="pmtTypeID">The payment type ID.</param>
        /// <returns>The Description for the payment type ID</returns>
        public static string GetDescriptionForPaymentTypeID(string pmtTypeID)
        {
            string strDescription = ""; // will be the description of the payment type

            // Matching is exact. Digits match as written, and each of the three letter codes
            // accepts upper or lower case, so "d" and "D" both give "Debit Card".
            switch (pmtTypeID)
            {
                case "3":
                    strDescription = "American Express";
                    break;
                case "4":
                    strDescription = "Visa";
                    break;
                case "5":
                    strDescription = "MasterCard";
                    break;
                case "6":
                    strDescription = "Discover";
                    break;
                case "7":
                    strDescription = "JCB";
                    break;
                case "D":
                case "d":
                    strDescription = "Debit Card";
                    break;
                case "O":
                case "o":
                    strDescription = "Other";
                    break;
                case "C":
                case "c":
                    strDescription = "ACH";
                    break;
                // Any code not listed falls here, including an empty string and null, because a
                // switch on a null string reaches default instead of throwing.
                default:
                    strDescription = "Not defined";
                    break;
            }

           return strDescription;
        }
    }

    /// <summary>
    /// Result holder for ProcessSaleRequest and VoidTransaction; each fills only the response
    /// property for its own operation and leaves the other null.
    /// </summary>
    internal class SPSStatus : ISPSStatus
    {
        public bool Status { get; set; }
        
        public string Message { get; set; }
        
        public IPaymentResponseReturned SPSPaymentResponse { get; set; }
        
        public IVoidResponseObject SPSVoidResponse { get; set; }
    }

}
