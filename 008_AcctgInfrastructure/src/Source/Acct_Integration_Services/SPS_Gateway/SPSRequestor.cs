/*
 * Talks to the payment gateway over HTTP with XML. SPSRequestor holds the merchant's ID and key,
 * posts one request document per Send and deserializes the reply as Response_v1.
 * SPSResponseHandler builds each request (the sale itself, and status queries and voids through
 * helper classes) and sends it through Ask. Ask reads the first transaction status response in the
 * reply and copies its indicator, code and message into an answer object. Each public method then
 * decides by the indicator "A" or by the settlement fields, and SPSPaymentResponse carries a
 * sale's result back to the caller.
 */
using System;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using Sage.CRE300.AcctgInfrastructure.Interfaces;
using Sage.CRE300.AcctgInfrastructure.Interfaces.Service_Interfaces;
using Sage.CRE300.AcctgInfrastructure.Services.TransactionStatus;
using Sage.CRE300.AcctgInfrastructure.Services.Void;

namespace Sage.CRE300.AcctgInfrastructure.Services
{
    /// <summary>
    /// Sends a merchant's requests to the payment gateway: a Request_v1 XML document posted to <see cref="GatewayUrl"/>,
    /// answered by a Response_v1 XML document.
    /// </summary>
    public class SPSRequestor
    {
        /// <summary>
        /// The handler puts this ID and key into every request it builds from this requestor.
        /// </summary>
        public SPSRequestor(string merchantID, string merchantKey)
        {
            MerchantID = merchantID;
            MerchantKey = merchantKey;
        }

        /// <summary>
        /// The gateway's address: the application setting SPSGatewayUrl, else the gateway stand-in on this machine.
        /// </summary>
        public static string GatewayUrl { get; set; } = ConfigurationManager.AppSettings["SPSGatewayUrl"] ?? "http://127.0.0.1:8732/sps/";

        public string MerchantID { get; private set; }

        public string MerchantKey { get; private set; }

        /// <summary>
        /// Posts a request and returns the gateway's answer.
        /// </summary>
        public Response_v1 Send(string requestXml)
        {
            // Each call uses a new WebClient, disposed afterwards, and UploadString posts the text
            // as UTF-8 with an XML content type. Connection and HTTP errors throw out of Send, as
            // does a reply that does not deserialize, and Ask catches them all.
            using (WebClient client = new WebClient())
            {
                client.Encoding = Encoding.UTF8;
                client.Headers[HttpRequestHeader.ContentType] = "text/xml; charset=utf-8";
                string answer = client.UploadString(GatewayUrl, requestXml);
                using (StringReader reader = new StringReader(answer))
                {
                    return (Response_v1)new XmlSerializer(typeof(Response_v1)).Deserialize(reader);
                }
            }
        }
    }

    /// <summary>
    /// Asks the gateway through a requestor and reads its answers: sales, voids, settlement and void status, merchant checks.
    /// </summary>
    public class SPSResponseHandler
    {
        /// <summary>
        /// The response indicator for approval; sales, voids and status queries all compare against
        /// it.
        /// </summary>
        private const string Approved = "A";

        /// <summary>
        /// Sends a sale; true when the gateway approved it. The response holds what the gateway answered.
        /// </summary>
        public bool IsAcceptedPayment(SPSRequestor requestor, string reference1, decimal amount, string shippingAmount, string taxAmount, IPaymentsObject payment, out IPaymentResponseReturned response, IMessagePresentation messagePresentation)
        {
            // The amount is written with two decimals in the invariant culture, so 1234.5 becomes
            // "1234.50" whatever the local culture. A null transaction ID is sent as empty, and
            // the card is fetched from the gateway vault by the payer's GUID rather than sent.
            Payment_Type type = new Payment_Type
            {
                Merchant = new Void.Merchant_ { MerchantID = requestor.MerchantID, MerchantKey = requestor.MerchantKey },
                TransactionBase = new Transaction_Base { TransactionID = payment.TransactionID ?? string.Empty, TransactionType = "Sale", VANReference = reference1, Amount = amount.ToString("0.00", CultureInfo.InvariantCulture) },
                Customer = new Customer_
                {
                    Name = new CustomerName { FirstName = payment.FirstName, MI = payment.MI, LastName = payment.LastName },
                    Address = new CustomerAddress { AddressLine1 = payment.AddressLine1, AddressLine2 = payment.AddressLine2, City = payment.City, State = payment.State, ZipCode = payment.ZipCode, Country = payment.Country, EmailAddress = payment.EmailAddress, Telephone = payment.Telephone, Fax = payment.Fax }
                },
                VaultStorage = new Vault_Storage { Service = "RETRIEVE", GUID = payment.GUID }
            };
            // The answer is created and handed out before sending, so the caller gets it in every
            // case. It carries the requested amount and reference, and on failure the error that
            // Ask set.
            SPSPaymentResponse answer = new SPSPaymentResponse { Amount = amount, Reference1 = reference1 };
            response = answer;
            Response_ResponseType result;
            // A failed send leaves UnexpectedError and FriendlyMessage set on the answer.
            if (!Ask(requestor, Serialize(new Void.Request_v1 { Application = new Void.Application_(), Payments = new Payments_ { PaymentType = type } }), answer, out result))
            {
                return false;
            }
            // Sale details are copied only when the status response has a transaction part; Ask
            // has already set the indicator, code and message.
            if (result.TransactionResponse != null)
            {
                answer.AuthCode = result.TransactionResponse.AuthCode;
                answer.AVSResult = result.TransactionResponse.AVSResult;
                answer.CVVResult = result.TransactionResponse.CVVResult;
                answer.VANReference = result.TransactionResponse.VANReference;
                answer.TransactionID = result.TransactionResponse.TransactionID;
                answer.Last4 = result.TransactionResponse.Last4;
                answer.PaymentDescription = result.TransactionResponse.PaymentDescription;
                answer.PaymentTypeID = result.TransactionResponse.PaymentTypeID;
                answer.TransactionDate = result.TransactionResponse.TransactionDate;
            }
            // A sale that was sent but declined returns false, with the gateway's code and message
            // in the response.
            return answer.ResponseIndicator == Approved;
        }

        public bool IsSettledTransaction(SPSRequestor requestor, string transactionID, IMessagePresentation messagePresentation)
        {
            // Any failure to get an approved status answer counts as not settled.
            Response_ResponseType result = QueryStatus(requestor, transactionID);
            return result != null && result.TransactionSettlementStatus != null && result.TransactionSettlementStatus.SettlementType == "Settled";
        }

        public bool IsVoidedTransaction(SPSRequestor requestor, string transactionID, IMessagePresentation messagePresentation)
        {
            Response_ResponseType result = QueryStatus(requestor, transactionID);
            // Voided means the settlement status reports the transaction type Void; a failed query
            // reads as not voided.
            return result != null && result.TransactionSettlementStatus != null && result.TransactionSettlementStatus.TransactionType == "Void";
        }

        /// <summary>
        /// Whether the gateway knows the merchant: a status query of no transaction that it does not refuse for the merchant.
        /// </summary>
        public bool IsValidMerchant(SPSRequestor requestor, out string message, IMessagePresentation messagePresentation)
        {
            VoidResponseObject answer = new VoidResponseObject();
            Response_ResponseType result;
            // A status query with an empty transaction ID. Its result is not used, only the
            // answer's error flag and code.
            Ask(requestor, new TransactionStatusQueryHelper().PopulateData(new TransactionStatusObject { MerchantID = requestor.MerchantID, MerchantKey = requestor.MerchantKey }, string.Empty), answer, out result);
            message = answer.FriendlyMessage;
            // The merchant is rejected only when the gateway is unreachable or silent, or answers
            // with the code INVALID_MERCHANT. A decline for any other reason still counts as
            // valid.
            return !answer.UnexpectedError && answer.ResponseCode != "INVALID_MERCHANT";
        }

        public bool VoidTransaction(SPSRequestor requestor, string transactionID, string vanReference, out IVoidResponseObject response, IMessagePresentation messagePresentation)
        {
            VoidResponseObject answer = new VoidResponseObject();
            response = answer;
            // The void names the original sale by its transaction ID and VAN reference.
            VoidObject voidObject = new VoidObject { MerchantID = requestor.MerchantID, MerchantKey = requestor.MerchantKey, TransactionID = transactionID, TransactionType = "Void", VANReference = vanReference };
            Response_ResponseType result;
            // True only when the gateway answered and approved the void. Either way, the response
            // carries the gateway's code and message.
            return Ask(requestor, new VoidHelper().PopulateData(voidObject, string.Empty), answer, out result) && answer.ResponseIndicator == Approved;
        }

        private static Response_ResponseType QueryStatus(SPSRequestor requestor, string transactionID)
        {
            Response_ResponseType result;
            string request = new TransactionStatusQueryHelper().PopulateData(new TransactionStatusObject { MerchantID = requestor.MerchantID, MerchantKey = requestor.MerchantKey, TransactionID = transactionID }, string.Empty);
            // The answer object is thrown away here. Callers get the result only when the query
            // was sent, answered and approved, and null otherwise.
            return Ask(requestor, request, new VoidResponseObject(), out result) && result.Response != null && result.Response.ResponseIndicator == Approved ? result : null;
        }

        /// <summary>
        /// Sends a request and copies the gateway's response indicator, code and message into the answer; false when the
        /// gateway could not be reached or answered nothing.
        /// </summary>
        private static bool Ask(SPSRequestor requestor, string request, IVoidResponseObject answer, out Response_ResponseType result)
        {
            // Set first so the out value is assigned on every path, including the catch.
            result = null;
            try
            {
                Response_v1 response = requestor.Send(request);
                // Takes only the first transaction status query response, which sale, void and
                // status replies are all read from. A reply without that list gives null.
                result = response.TransactionStatusResponse == null ? null : response.TransactionStatusResponse.Select(r => r.TransactionStatusQueryResponse).FirstOrDefault();
            }
            catch (Exception e)
            {
                // Any exception, whether from the connection, the HTTP status or unreadable XML,
                // becomes an unexpected error whose message includes the exception's text.
                answer.UnexpectedError = true;
                answer.FriendlyMessage = "The payment service could not be reached: " + e.Message;
                return false;
            }
            // A reply with no status response, or one without its Response part, is treated like
            // no reply.
            if (result == null || result.Response == null)
            {
                answer.UnexpectedError = true;
                answer.FriendlyMessage = "The payment service gave no answer.";
                return false;
            }
            answer.ResponseIndicator = result.Response.ResponseIndicator;
            answer.ResponseCode = result.Response.ResponseCode;
            answer.ResponseMessage = result.Response.ResponseMessage;
            // The friendly message shown to users is the gateway's own message text.
            answer.FriendlyMessage = result.Response.ResponseMessage;
            return true;
        }

        private static string Serialize(Void.Request_v1 request)
        {
            using (StringWriter writer = new StringWriter(CultureInfo.InvariantCulture))
            {
                new XmlSerializer(typeof(Void.Request_v1)).Serialize(writer, request);
                return writer.ToString();
            }
        }
    }

    /// <summary>
    /// What the gateway answered to a sale.
    /// </summary>
    public class SPSPaymentResponse : IPaymentResponseReturned, IVoidResponseObject
    {
        /// <summary>
        /// Set by Ask when the gateway could not be reached or gave no answer.
        /// </summary>
        public bool UnexpectedError { get; set; }

        public int StatusCode { get; set; }

        public string StatusDescription { get; set; }

        public string ResponseIndicator { get; set; }

        public string ResponseCode { get; set; }

        public string ResponseMessage { get; set; }

        public string AuthCode { get; set; }

        public string AVSResult { get; set; }

        public string CVVResult { get; set; }

        public string VANReference { get; set; }

        public string TransactionID { get; set; }

        public string Last4 { get; set; }

        public string PaymentDescription { get; set; }

        /// <summary>
        /// The amount that was requested, not one read from the gateway's reply.
        /// </summary>
        public decimal Amount { get; set; }

        public string PaymentTypeID { get; set; }

        /// <summary>
        /// The reference that was sent with the sale as its VAN reference.
        /// </summary>
        public string Reference1 { get; set; }

        public string TransactionDate { get; set; }

        public string Address1 { get; set; }

        public string Address2 { get; set; }

        public string City { get; set; }

        public string Country { get; set; }

        public string EmailAddress { get; set; }

        public string Fax { get; set; }

        public string FirstName { get; set; }

        public string MiddleInitial { get; set; }

        public string LastName { get; set; }

        public string PaymentDate { get; set; }

        public string ShippingAmount { get; set; }

        public string State { get; set; }

        public string TaxAmount { get; set; }

        public string Telephone { get; set; }

        public string Zip { get; set; }

        public string FriendlyMessage { get; set; }
    }

    /// <summary>
    /// A payment to send to the gateway: the merchant, the amount and the payer (the card is in the gateway's vault, by GUID).
    /// </summary>
    public class PaymentsObject : IPaymentsObject
    {
        /// <summary>
        /// IsAcceptedPayment reads the payer, the transaction ID and the GUID from this object. The
        /// merchant comes from the requestor, and the amount and reference come from its own
        /// arguments.
        /// </summary>
        public string MerchantID { get; set; }

        public string MerchantKey { get; set; }

        public string TransactionID { get; set; }

        public string TransactionType { get; set; }

        public string Reference1 { get; set; }

        public string Amount { get; set; }

        public string FirstName { get; set; }

        public string MI { get; set; }

        public string LastName { get; set; }

        public string AddressLine1 { get; set; }

        public string AddressLine2 { get; set; }

        public string City { get; set; }

        public string State { get; set; }

        public string ZipCode { get; set; }

        public string Country { get; set; }

        public string EmailAddress { get; set; }

        public string Telephone { get; set; }

        public string Fax { get; set; }

        /// <summary>
        /// The key under which the gateway's vault holds the card; the sale sends it with the
        /// RETRIEVE service.
        /// </summary>
        public string GUID { get; set; }
    }
}
