/*
 * Declares the data exchanged when a payment is voided, plus a nested request tree for a payment
 * call. VoidObject holds the merchant credentials and the transaction identifiers of a void.
 * VoidResponseObject holds the status, codes and messages that come back. Both constructors set
 * every string to empty, so an unset value is "" rather than null. Request_v1 groups an
 * Application_ block with a Payments_ block, whose Payment_Type joins merchant, transaction,
 * customer and vault parts; these types hold data only and need no call order.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Sage.CRE300.AcctgInfrastructure.Interfaces;
using Sage.CRE300.AcctgInfrastructure.Interfaces.Service_Interfaces;
using Sage.CRE300.AcctgInfrastructure.Resources;
using Sage.CRE300.AcctgInfrastructure.Services.TransactionStatus;

namespace Sage.CRE300.AcctgInfrastructure.Services.Void
{
    public class VoidObject : IVoidObject
    {
        /// <summary>
        /// Every string starts empty instead of null, so code that reads a field before it is set
        /// gets "" and a Length test does not throw.
        /// </summary>
        public VoidObject()
        {
            this.MerchantID = string.Empty;
            this.MerchantKey = string.Empty;
            this.TransactionID = string.Empty;
            this.TransactionType = string.Empty;
            this.VANReference = string.Empty;
        }

        public string MerchantID { get; set; }
        
        public string MerchantKey { get; set; }
        
        public string TransactionID { get; set; }
        
        public string TransactionType { get; set; }
        
        public string VANReference {get; set;}
    }

    public class VoidResponseObject : IVoidResponseObject
    {
        /// <summary>
        /// Setting UnexpectedError to false and StatusCode to 0 only repeats the C# defaults; the
        /// assignments that change anything are the five strings, which become empty instead of
        /// null.
        /// </summary>
        public VoidResponseObject()
        {
            this.UnexpectedError = false;
            this.StatusCode = 0;
            this.StatusDescription = string.Empty;
            this.ResponseIndicator = string.Empty;
            this.ResponseCode = string.Empty;
            this.ResponseMessage = string.Empty;
            this.FriendlyMessage = string.Empty;
        }
        public bool UnexpectedError { get; set; }
        
        public int StatusCode { get; set; }
        
        public string StatusDescription { get; set; }
        
        public string ResponseIndicator { get; set; }

        public string ResponseCode { get; set; }

        public string ResponseMessage { get; set; }

        /// <summary>
        /// SPSService.VoidTransaction copies this value into the Message of the status it returns,
        /// so it is the text a caller is most likely to show.
        /// </summary>
        public string FriendlyMessage { get; set; }
    }

    /// <summary>
    /// Shares its name with Request_v1 in the imported TransactionStatus namespace; inside this
    /// namespace the local type takes precedence, so Request_v1 here always means this class.
    /// </summary>
    public class Request_v1
    {
        public Application_ Application;
        public Payments_ Payments;
    }

    public class Application_
    {
        /// <summary>
        /// Field initializers run on each construction, so every new Application_ calls
        /// Helper.GetApplicationID and reads Resource.LanguageID at the moment it is created.
        /// </summary>
        public string ApplicationID = Helper.GetApplicationID();
        public string LanguageID = Resource.LanguageID;
    }

    public class Payments_
    {
        public Payment_Type PaymentType;
    }

    public class Payment_Type
    {
        public Merchant_ Merchant;
        public Transaction_Base TransactionBase;
        public Customer_ Customer;
        public Vault_Storage VaultStorage;
    }

    public class Merchant_
    {
        public string MerchantID {get;set;}
        public string MerchantKey { get; set; }
    }

    public class Transaction_Base
    {
        public string TransactionID { get; set; }
        public string TransactionType { get; set; }
        public string VANReference { get; set; }
        /// <summary>
        /// Amount is a string, so it carries whatever text the caller puts in; no numeric format or
        /// precision is enforced by this type.
        /// </summary>
        public string Amount { get; set; }
    }

    public class Customer_
    {
        public CustomerName Name;
        public CustomerAddress Address;
    }

    public class CustomerName
    {
        public string FirstName { get; set; }
        public string MI { get; set; }
        public string LastName { get; set; }
    }

    public class CustomerAddress
    {
        public string AddressLine1 { get; set; }
        public string AddressLine2 { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string ZipCode { get; set; }
        public string Country { get; set; }
        public string EmailAddress { get; set; }
        public string Telephone { get; set; }
        public string Fax { get; set; }
    }

    public class Vault_Storage
    {
        public string Service { get; set; }
        public string GUID { get; set; }
    }
}
