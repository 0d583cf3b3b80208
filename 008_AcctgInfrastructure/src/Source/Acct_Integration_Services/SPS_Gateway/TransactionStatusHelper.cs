/*
 * Defines the request and response shapes for asking about one transaction's status, and builds
 * the request XML. TransactionStatusQueryHelper.PopulateData copies the merchant ID, key and
 * transaction ID from a TransactionStatusObject into a Request_v1 tree. It serializes that tree
 * with XmlSerializer as indented UTF-16 text, returns the text, and can also pass it to XMLLogger.
 * The Response_v1 classes mirror the reply XML: XmlElement attributes fix element names that
 * differ from property names, and every leaf value is held as a string. TransactionStatusResponse
 * is a flat result whose string fields start empty rather than null.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using Sage.CRE300.AcctgInfrastructure.Resources;
using System.Diagnostics.CodeAnalysis;

namespace Sage.CRE300.AcctgInfrastructure.Services.TransactionStatus
{
    /// <summary>
    /// Resultant object defintions for the status of a transaction when requested.
    /// </summary>
    public class TransactionStatusResponse
    {
        /// <summary>
        /// UnexpectedError defaults to false and StatusCode to 0 as plain field defaults; the
        /// string fields below are set to empty so they can be read without a null check.
        /// </summary>
        public bool UnexpectedError;
        public int StatusCode;
        public string StatusDescription = string.Empty;
        public string ResponseIndicator = string.Empty;
        public string ResponseCode = string.Empty;
        public string ResponseMessage = string.Empty;
        /// <summary>
        /// TransactionType and SettlementType are ints here, while
        /// Response_TransactionSettlementStatus receives the same-named values as strings, so
        /// moving a value from one to the other takes a parse.
        /// </summary>
        public int TransactionType;
        public int SettlementType;
        public string SettlementDate = string.Empty;
        /// <summary>
        /// Named SettlementBatchReference here; the matching reply property is called
        /// BatchReference, so the two are paired by meaning rather than by identical names.
        /// </summary>
        public string SettlementBatchReference = string.Empty;
        public string PaymentTypeID = string.Empty;
    }

    /// <summary>
    /// Object to get the Transaction Status of a given Transaction ID of a merchant.
    /// </summary>
    public class TransactionStatusObject
    {
        /// <summary>
        /// All three start empty, and PopulateData copies them into the request without any checks.
        /// An empty value is written as an empty element, while a value set to null is left out of
        /// the XML.
        /// </summary>
        public string MerchantID = string.Empty;
        public string MerchantKey = string.Empty;
        public string TransactionID = string.Empty;
    }

    // Classes with request format
    public class Request_v1
    {
        /// <summary>
        /// XmlSerializer writes public fields as child elements named after the fields, so this
        /// class produces a Request_v1 root with Application and TransactionStatusQueries children.
        /// Renaming a field changes the XML that is sent.
        /// </summary>
        public Application_ Application;
        public TransactionStatus_Queries TransactionStatusQueries;
    }

    /// <summary>
    /// Shares its name with Application_ in the Services.Void namespace but is a separate type; the
    /// two are told apart only by namespace.
    /// </summary>
    public class Application_
    {
        /// <summary>
        /// Field initializers run on each construction, so every Application_ built by PopulateData
        /// calls Helper.GetApplicationID and reads Resource.LanguageID afresh.
        /// </summary>
        public string ApplicationID = Helper.GetApplicationID();
        public string LanguageID = Resource.LanguageID;
    }

    public class TransactionStatus_Queries
    {
        /// <summary>
        /// The query type sits one level under TransactionStatusQueries, giving the element path
        /// TransactionStatusQueries/TransactionStatusQueryType/Merchant.
        /// </summary>
        public TransactionStatus_QueryType TransactionStatusQueryType;
    }

    public class TransactionStatus_QueryType
    {
        public Merchant_ Merchant;
        /// <summary>
        /// A public field, so it is written as a TransactionID element beside Merchant inside
        /// TransactionStatusQueryType.
        /// </summary>
        public string TransactionID;
    }

    /// <summary>
    /// A separate type from Merchant_ in the Services.Void namespace, with the same two properties;
    /// XmlSerializer writes public properties as elements just as it does fields.
    /// </summary>
    public class Merchant_
    {
        public string MerchantID { get; set; }
        public string MerchantKey { get; set; }
    }
    
    /// <summary>
    /// Queries for a status of a given transaction ID of a merchant.
    /// </summary>
    public class TransactionStatusQueryHelper
    {
        /// <summary>
        /// Builds the status query XML and returns it as a string. CA2202 warns about disposing an
        /// object more than once. Here the StreamReader closes ms when it is disposed, and the
        /// outer using disposes ms again; MemoryStream accepts repeated disposal.
        /// XmlWriterSettings.CloseOutput defaults to false, so disposing the writer does not close
        /// ms. xmlLogPath must not be null; an empty string turns logging off.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2202", Justification = "writer will not destroy ms by default.")]
        public string PopulateData(TransactionStatusObject tso, string xmlLogPath)
        {
            string returnValue = string.Empty;
            // The XmlSerializer(Type) constructor reuses its generated serialization code across
            // calls for the same type, so building one on each call does not regenerate it every
            // time.
            XmlSerializer ser = new XmlSerializer(typeof(Request_v1));
            XmlWriterSettings xws = new XmlWriterSettings();
            xws.Indent = true;
            // Encoding.Unicode is UTF-16 little-endian. The writer emits its byte-order mark and
            // an XML declaration naming utf-16, and the StreamReader below detects that mark to
            // decode the bytes back into text.
            xws.Encoding = Encoding.Unicode;
            using (MemoryStream ms = new MemoryStream())
            {
                // Nested inside the ms using, so the writer is disposed before the stream; all
                // serialized output goes through this writer into ms.
                using (XmlWriter xmlwriter = XmlWriter.Create(ms, xws))
                {
                    // The whole request tree is rebuilt on each call from tso, so no request
                    // object is shared between calls.
                    Request_v1 request = new Request_v1();
                    Application_ a = new Application_();
                    request.Application = a;
                    TransactionStatus_Queries s = new TransactionStatus_Queries();
                    TransactionStatus_QueryType query = new TransactionStatus_QueryType();
                    Merchant_ csm = new Merchant_();
                    // Credentials and the transaction ID are copied as is: for example, MerchantID
                    // "" becomes an empty MerchantID element, not a missing one.
                    csm.MerchantID = tso.MerchantID;
                    csm.MerchantKey = tso.MerchantKey;
                    query.Merchant = csm;
                    query.TransactionID = tso.TransactionID;
                    s.TransactionStatusQueryType = query;

                    // Only after this assignment is the tree complete; a null
                    // TransactionStatusQueries would simply be left out of the serialized XML.
                    request.TransactionStatusQueries = s;

                    // Writes the full Request_v1 tree, starting with the XML declaration that
                    // XmlWriterSettings allows by default.
                    ser.Serialize(xmlwriter, request);

                    // Create a stream reader with the xml writer settings so that the underlying xmlwriter doesn't throw
                    // an exception when Disposed()
                    ms.Position = 0;
                    // The stream is rewound to position 0 first, because after writing, the
                    // position sits at the end and ReadToEnd would return an empty string.
                    using (StreamReader readXMLData = new StreamReader(ms))
                    {
                        // ReadToEnd decodes every byte from the rewound position, skipping the
                        // byte-order mark, and this string is what the method returns.
                        returnValue = readXMLData.ReadToEnd();
                        
                        // Log the request XML if requested by the caller.
                        if (0 < xmlLogPath.Length)
                        {
                            // Reached only when xmlLogPath has at least one character; a null
                            // xmlLogPath throws NullReferenceException at the Length test before
                            // this point.
                            XMLLogger.LogXML(xmlLogPath, ms);
                        }
                   }
               }
           }

           // The returned text still starts with a declaration naming utf-16, even though it is
           // now a .NET string rather than encoded bytes.
           return returnValue;
        }
    }
    
    // Classes with response format
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public partial class Response_v1
    {
        /// <summary>
        /// Root of the reply. XmlRoot with an empty Namespace means the root element, named
        /// Response_v1 after the class, must carry no namespace to be matched. Serializable affects
        /// binary formatters only, not XmlSerializer.
        /// </summary>
        private Response_v1TransactionStatusResponses[] transactionStatusResponseField;

        /// <summary>
        /// XmlElement on an array with no XmlArray attribute makes a flat list: each
        /// TransactionStatusQueryResponses element in the reply becomes one entry, with no wrapper
        /// element. The property name TransactionStatusResponse never appears in the XML.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("TransactionStatusQueryResponses")]
        public Response_v1TransactionStatusResponses[] TransactionStatusResponse
        {
            get
            {
                return this.transactionStatusResponseField;
            }
            set
            {
                this.transactionStatusResponseField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class Response_v1TransactionStatusResponses
    {
        /// <summary>
        /// DebuggerStepThrough makes the debugger step over these accessors, so breakpoints inside
        /// them are passed over during stepping.
        /// </summary>
        private Response_ResponseType transactionStatusResponseTypeField;

        /// <summary>
        /// Maps the TransactionStatusQueryResponseType element onto a property with a different
        /// name; if the element is missing, the property stays null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("TransactionStatusQueryResponseType")]
        public Response_ResponseType TransactionStatusQueryResponse
        {
            get
            {
                return this.transactionStatusResponseTypeField;
            }
            set
            {
                this.transactionStatusResponseTypeField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class Response_ResponseType
    {
        /// <summary>
        /// All six child parts are optional in this mapping. Any element missing from a reply
        /// leaves its field null, so a status reply may fill only some of them, and each must be
        /// tested before use.
        /// </summary>
        private Response_Response responseField;

        private Response_VaultResponse vaultResponseField;

        private Response_RecurringResponse recurringResponseField;

        private Response_TransactionResponse transactionResponseField;

        /// <summary>
        /// The backing field's name differs from the property, but only the XmlElement name
        /// TransactionSettlementStatus decides what element is read.
        /// </summary>
        private Response_TransactionSettlementStatus settlementStatusResponse;

        private Response_Customer customerField;

        [System.Xml.Serialization.XmlElementAttribute("Response")]
        public Response_Response Response
        {
            get
            {
                return this.responseField;
            }
            set
            {
                this.responseField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("VaultResponse")]
        public Response_VaultResponse VaultResponse
        {
            get
            {
                return this.vaultResponseField;
            }
            set
            {
                this.vaultResponseField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("RecurringResponse")]
        public Response_RecurringResponse RecurringResponse
        {
            get
            {
                return this.recurringResponseField;
            }
            set
            {
                this.recurringResponseField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("TransactionResponse")]
        public Response_TransactionResponse TransactionResponse
        {
            get
            {
                return this.transactionResponseField;
            }
            set
            {
                this.transactionResponseField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("TransactionSettlementStatus")]
        public Response_TransactionSettlementStatus TransactionSettlementStatus
        {
            get
            {
                return this.settlementStatusResponse;
            }
            set
            {
                this.settlementStatusResponse = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Customer")]
        public Response_Customer Customer
        {
            get
            {
                return this.customerField;
            }
            set
            {
                this.customerField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class Response_Response
    {
        /// <summary>
        /// Holds the three gateway result strings exactly as they arrive; these classes do not
        /// interpret the indicator or the code.
        /// </summary>
        private string responseIndicatorField;

        private string responseCodeField;

        private string responseMessageField;

        /// <summary>
        /// XmlElement with no name uses the property name, so these properties read
        /// ResponseIndicator, ResponseCode and ResponseMessage elements; renaming a property
        /// changes the XML they expect.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute()]
        public string ResponseIndicator
        {
            get
            {
                return this.responseIndicatorField;
            }
            set
            {
                this.responseIndicatorField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute()]
        public string ResponseCode
        {
            get
            {
                return this.responseCodeField;
            }
            set
            {
                this.responseCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute()]
        public string ResponseMessage
        {
            get
            {
                return this.responseMessageField;
            }
            set
            {
                this.responseMessageField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class Response_VaultResponse
    {
        /// <summary>
        /// Every value, including ExpirationDate, is a string, so deserialization does no date
        /// parsing or format checking; a malformed value is kept as text.
        /// </summary>
        private string guidField;

        private string expirationDateField;

        private string last4Field;

        private string paymentDescriptionField;

        /// <summary>
        /// PaymentTypeID also appears in Response_TransactionResponse and
        /// TransactionStatusResponse, each time as a string, so codes such as "4" or "D" keep their
        /// exact text.
        /// </summary>
        private string paymentTypeIDField;

        [System.Xml.Serialization.XmlElementAttribute()]
        public string GUID
        {
            get
            {
                return this.guidField;
            }
            set
            {
                this.guidField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute()]
        public string ExpirationDate
        {
            get
            {
                return this.expirationDateField;
            }
            set
            {
                this.expirationDateField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute()]
        public string Last4
        {
            get
            {
                return this.last4Field;
            }
            set
            {
                this.last4Field = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute()]
        public string PaymentDescription
        {
            get
            {
                return this.paymentDescriptionField;
            }
            set
            {
                this.paymentDescriptionField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute()]
        public string PaymentTypeID
        {
            get
            {
                return this.paymentTypeIDField;
            }
            set
            {
                this.paymentTypeIDField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class Response_RecurringResponse
    {
        /// <summary>
        /// The only field of RecurringResponse; an empty RecurringResponse element yields an object
        /// whose RecurringID is null.
        /// </summary>
        private string recurringID;

        [System.Xml.Serialization.XmlElementAttribute()]
        public string RecurringID
        {
            get
            {
                return this.recurringID;
            }
            set
            {
                this.recurringID = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class Response_TransactionResponse
    {
        /// <summary>
        /// Eleven string fields. Amount and TransactionDate are strings too, so an amount keeps
        /// whatever decimal form the reply used and is not rounded or parsed here.
        /// </summary>
        private string authCodeField;

        private string aVSResultField;

        private string cVVResultField;

        private string vANReferenceField;

        private string transactionIDField;

        private string last4Field;

        private string paymentDescriptionField;

        private string amountField;

        private string paymentTypeIDField;

        private string reference1Field;

        private string transactionDateField;

        [System.Xml.Serialization.XmlElementAttribute()]
        public string AuthCode
        {
            get
            {
                return this.authCodeField;
            }
            set
            {
                this.authCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute()]
        public string AVSResult
        {
            get
            {
                return this.aVSResultField;
            }
            set
            {
                this.aVSResultField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute()]
        public string CVVResult
        {
            get
            {
                return this.cVVResultField;
            }
            set
            {
                this.cVVResultField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute()]
        public string VANReference
        {
            get
            {
                return this.vANReferenceField;
            }
            set
            {
                this.vANReferenceField = value;
            }
        }

        /// <summary>
        /// This is the reply's TransactionID and is distinct from the TransactionID sent in
        /// TransactionStatus_QueryType; nothing in this file compares the two.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute()]
        public string TransactionID
        {
            get
            {
                return this.transactionIDField;
            }
            set
            {
                this.transactionIDField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute()]
        public string Last4
        {
            get
            {
                return this.last4Field;
            }
            set
            {
                this.last4Field = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute()]
        public string PaymentDescription
        {
            get
            {
                return this.paymentDescriptionField;
            }
            set
            {
                this.paymentDescriptionField = value;
            }
        }

        /// <summary>
        /// For example, an Amount element of "12.500" is stored as the text "12.500", not as the
        /// number 12.5.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute()]
        public string Amount
        {
            get
            {
                return this.amountField;
            }
            set
            {
                this.amountField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute()]
        public string PaymentTypeID
        {
            get
            {
                return this.paymentTypeIDField;
            }
            set
            {
                this.paymentTypeIDField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute()]
        public string Reference1
        {
            get
            {
                return this.reference1Field;
            }
            set
            {
                this.reference1Field = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute()]
        public string TransactionDate
        {
            get
            {
                return this.transactionDateField;
            }
            set
            {
                this.transactionDateField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class Response_TransactionSettlementStatus
    {
        /// <summary>
        /// Carries TransactionType and SettlementType as raw strings; a caller that needs them as
        /// numbers, like TransactionStatusResponse's int fields, must parse them and handle
        /// non-numeric text.
        /// </summary>
        private string transactionTypeField;

        private string settlementTypeField;

        private string settlementDateField;

        private string batchRefField;

        [System.Xml.Serialization.XmlElementAttribute()]
        public string TransactionType
        {
            get
            {
                return this.transactionTypeField;
            }
            set
            {
                this.transactionTypeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute()]
        public string SettlementType
        {
            get
            {
                return this.settlementTypeField;
            }
            set
            {
                this.settlementTypeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute()]
        public string SettlementDate
        {
            get
            {
                return this.settlementDateField;
            }
            set
            {
                this.settlementDateField = value;
            }
        }

        /// <summary>
        /// Reads an element named BatchReference, matching the property name, even though the
        /// backing field is named batchRefField.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute()]
        public string BatchReference
        {
            get
            {
                return this.batchRefField;
            }
            set
            {
                this.batchRefField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class Response_Customer
    {
        /// <summary>
        /// Name and Address are nested structures, while Company holds a single Address string; any
        /// part absent from the reply stays null.
        /// </summary>
        private Response_CustomerName nameField;

        private Response_CustomerAddress addressField;

        private Response_CustomerCompany companyField;

        [System.Xml.Serialization.XmlElementAttribute()]
        public Response_CustomerName Name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute()]
        public Response_CustomerAddress Address
        {
            get
            {
                return this.addressField;
            }
            set
            {
                this.addressField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute()]
        public Response_CustomerCompany Company
        {
            get
            {
                return this.companyField;
            }
            set
            {
                this.companyField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class Response_CustomerName
    {
        /// <summary>
        /// Names arrive as three separate strings, and an absent element leaves its field null
        /// rather than empty, unlike the empty defaults of TransactionStatusResponse.
        /// </summary>
        private string firstNameField;

        private string miField;

        private string lastNameField;

        [System.Xml.Serialization.XmlElementAttribute()]
        public string FirstName
        {
            get
            {
                return this.firstNameField;
            }
            set
            {
                this.firstNameField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute()]
        public string MI
        {
            get
            {
                return this.miField;
            }
            set
            {
                this.miField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute()]
        public string LastName
        {
            get
            {
                return this.lastNameField;
            }
            set
            {
                this.lastNameField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class Response_CustomerAddress
    {
        /// <summary>
        /// The same nine address strings as the request-side CustomerAddress in the Services.Void
        /// namespace, but mapped here for reading the reply.
        /// </summary>
        private string addressLine1Field;

        private string addressLine2Field;

        private string cityField;

        private string stateField;

        private string zipCodeField;

        private string countryField;

        private string emailAddressField;

        private string telephoneField;

        private string faxField;

        [System.Xml.Serialization.XmlElementAttribute()]
        public string AddressLine1
        {
            get
            {
                return this.addressLine1Field;
            }
            set
            {
                this.addressLine1Field = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute()]
        public string AddressLine2
        {
            get
            {
                return this.addressLine2Field;
            }
            set
            {
                this.addressLine2Field = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute()]
        public string City
        {
            get
            {
                return this.cityField;
            }
            set
            {
                this.cityField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute()]
        public string State
        {
            get
            {
                return this.stateField;
            }
            set
            {
                this.stateField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute()]
        public string ZipCode
        {
            get
            {
                return this.zipCodeField;
            }
            set
            {
                this.zipCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute()]
        public string Country
        {
            get
            {
                return this.countryField;
            }
            set
            {
                this.countryField = value;
            }
        }

        /// <summary>
        /// Email, telephone and fax travel inside the address block rather than as separate
        /// customer fields, so they are read from Customer/Address.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute()]
        public string EmailAddress
        {
            get
            {
                return this.emailAddressField;
            }
            set
            {
                this.emailAddressField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute()]
        public string Telephone
        {
            get
            {
                return this.telephoneField;
            }
            set
            {
                this.telephoneField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute()]
        public string Fax
        {
            get
            {
                return this.faxField;
            }
            set
            {
                this.faxField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class Response_CustomerCompany
    {
        /// <summary>
        /// Company carries only an Address text value and no nested structure, so a company name or
        /// other details have no field here.
        /// </summary>
        private string addressField;

        [System.Xml.Serialization.XmlElementAttribute()]
        public string Address
        {
            get
            {
                return this.addressField;
            }
            set
            {
                this.addressField = value;
            }
        }
    }
}
