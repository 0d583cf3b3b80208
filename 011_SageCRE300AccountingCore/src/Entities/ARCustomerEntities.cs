/*
 * Plain data holders for AR customers, their contacts, billing invoice formats, and the payment
 * service's fee and payment-type records. Most classes expose a single string property as
 * PrimaryKey through a get/set pair over that property. BLInvoiceFormat instead wraps its one
 * field in a BLInvoiceFormatKey that is built on each read. ARCustomerAddress and
 * ARCustomerFieldsForSPS are two field sets keyed by the same Customer code, and the second adds
 * billing address fields.
 */
using System;

namespace Sage.CRE300.AccountingCore.Entities
{
    /// <summary>
    /// An AR customer with its address and the defaults of a new customer.
    /// </summary>
    public class ARCustomerAddress : EntityBase<string>
    {
        /// <summary>
        /// PrimaryKey and Customer share one stored value, so setting the key changes the customer
        /// code held in this object.
        /// </summary>
        public override string PrimaryKey
        {
            get { return Customer; }
            set { Customer = value; }
        }

        public string Customer { get; set; }

        public string Name { get; set; }

        public string Type { get; set; }

        /// <summary>
        /// Kept as a raw short code; this class defines no enum for it.
        /// </summary>
        public short Status { get; set; }

        public string Address1 { get; set; }

        public string Address2 { get; set; }

        public string City { get; set; }

        public string State { get; set; }

        public string ZIPCode { get; set; }

        public string Telephone { get; set; }

        public string Fax { get; set; }

        public string EmailAddress { get; set; }

        public string ABCompanyID { get; set; }

        public string GLPrefix { get; set; }

        public bool SendStatement { get; set; }

        public DateTime DateEstablished { get; set; }

        public string BillingFreq { get; set; }

        public string CustomerType { get; set; }

        /// <summary>
        /// One exempt-status string per cost kind: total billed here, followed by labor, material,
        /// subcontract, equipment, overhead and other.
        /// </summary>
        public string TotalBilledExemptStats { get; set; }

        public string LaborExemptStatus { get; set; }

        public string MaterialExemptStatus { get; set; }

        public string SubcontractExemptStatus { get; set; }

        public string EquipmentExemptStatus { get; set; }

        public string OverheadExemptStatus { get; set; }

        public string OtherExemptStatus { get; set; }

        public string CreditRating { get; set; }

        public string Trade { get; set; }

        public string AutoText { get; set; }

        public string OperatorStamp { get; set; }

        public DateTime DateTimeStamp { get; set; }
    }

    /// <summary>
    /// The fields of an AR customer that electronic payments use: name, address and billing address.
    /// </summary>
    public class ARCustomerFieldsForSPS : EntityBase<string>
    {
        /// <summary>
        /// Keyed by Customer, like ARCustomerAddress, so both classes can carry a different set of
        /// fields for the same customer code.
        /// </summary>
        public override string PrimaryKey
        {
            get { return Customer; }
            set { Customer = value; }
        }

        public string Customer { get; set; }

        public string Name { get; set; }

        public string Address1 { get; set; }

        public string Address2 { get; set; }

        public string City { get; set; }

        public string State { get; set; }

        public string ZIPCode { get; set; }

        public string Telephone { get; set; }

        public string Fax { get; set; }

        public string EmailAddress { get; set; }

        /// <summary>
        /// The billing fields sit beside the main address fields as separate values, and this class
        /// does not fill one set from the other.
        /// </summary>
        public string BillingAddress1 { get; set; }

        public string BillingAddress2 { get; set; }

        public string BillingCity { get; set; }

        public string BillingState { get; set; }

        public string BillingZIPCode { get; set; }

        public string BillingEmailAddress { get; set; }

        public string GLPrefix { get; set; }

        public string OperatorStamp { get; set; }

        public DateTime DateTimeStamp { get; set; }
    }

    /// <summary>
    /// A contact of an AR customer.
    /// </summary>
    public class ARContact : EntityBase<string>
    {
        public override string PrimaryKey
        {
            get { return Contact; }
            set { Contact = value; }
        }

        public string Contact { get; set; }

        public string ContactName { get; set; }

        public string ContactType { get; set; }

        /// <summary>
        /// Links the contact to a customer by code; the contact's own key is Contact, not this
        /// field.
        /// </summary>
        public string Customer { get; set; }

        public string OperatorStamp { get; set; }

        public DateTime DateTimeStamp { get; set; }
    }

    /// <summary>
    /// A billing invoice format.
    /// </summary>
    public class BLInvoiceFormat : EntityBase<BLInvoiceFormatKey>
    {
        public override BLInvoiceFormatKey PrimaryKey
        {
            // Makes a new BLInvoiceFormatKey on every read, so editing the returned key leaves
            // Format unchanged.
            get { return new BLInvoiceFormatKey { Format = Format }; }
            // Reads Format from the given key; a null key throws NullReferenceException.
            set
            {
                Format = value.Format;
            }
        }

        public string Format { get; set; }

        public string Description { get; set; }

        public string OperatorStamp { get; set; }

        public DateTime DateTimeStamp { get; set; }
    }

    /// <summary>
    /// The primary key of a <see cref="BLInvoiceFormat"/>.
    /// </summary>
    public class BLInvoiceFormatKey
    {
        public string Format { get; set; }
    }

    /// <summary>
    /// A fee of the payment service.
    /// </summary>
    public class SPSFee : EntityBase<string>
    {
        public override string PrimaryKey
        {
            get { return Id; }
            set { Id = value; }
        }

        public string Id { get; set; }

        public string MerchantId { get; set; }

        public string SPSPaymentTypeId { get; set; }

        /// <summary>
        /// FeePercent and FlatFee are stored as separate doubles, and this class does not combine
        /// them into a charge.
        /// </summary>
        public double FeePercent { get; set; }

        public double FlatFee { get; set; }

        public string GLAccount { get; set; }
    }

    /// <summary>
    /// A payment type of the payment service.
    /// </summary>
    public class SPSPaymentType : EntityBase<string>
    {
        public override string PrimaryKey
        {
            get { return Id; }
            set { Id = value; }
        }

        public string Id { get; set; }

        public string PaymentName { get; set; }

        /// <summary>
        /// Held as a string, so leading zeros and letters are kept exactly as given.
        /// </summary>
        public string Number { get; set; }
    }
}
