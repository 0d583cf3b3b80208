/*
 * Plain data holders for address book records: contacts, companies, addresses and group members,
 * each deriving from EntityBase with its own key type. Contacts and companies expose their
 * ContactID string directly as PrimaryKey. Addresses and group members build a small key object
 * from two fields on every get and copy those fields back from it on set. Type codes are stored as
 * short on the entities, but ABAddressKey carries the typed AddressTypeEnum, so the key getter and
 * setter cast between the two.
 */
using System;

namespace Sage.CRE300.AccountingCore.Entities
{
    /// <summary>
    /// An address book contact.
    /// </summary>
    public class ABContact : EntityBase<string>
    {
        /// <summary>
        /// Maps the base key straight onto ContactID: both read and write the same auto-property,
        /// so setting either one changes the other.
        /// </summary>
        public override string PrimaryKey
        {
            get { return ContactID; }
            set { ContactID = value; }
        }

        public string ContactID { get; set; }

        public string Contactname { get; set; }

        /// <summary>
        /// Stored as a raw short rather than as ContactTypeEnum, so callers cast; for example,
        /// (short)ContactTypeEnum.Individual gives 2.
        /// </summary>
        public short Type { get; set; }

        public bool Inactive { get; set; }

        /// <summary>
        /// The kinds of contact.
        /// </summary>
        public enum ContactTypeEnum : short { Company = 1, Individual = 2 }

        public string OperatorStamp { get; set; }

        public DateTime DateTimeStamp { get; set; }
    }

    /// <summary>
    /// An address book company.
    /// </summary>
    public class ABCompany : EntityBase<string>
    {
        /// <summary>
        /// Uses the same ID-as-key mapping as ABContact, so PrimaryKey and ContactID share one
        /// stored value.
        /// </summary>
        public override string PrimaryKey
        {
            get { return ContactID; }
            set { ContactID = value; }
        }

        public string ContactID { get; set; }

        public string CompanyName { get; set; }

        public string SortAs { get; set; }

        public string Location { get; set; }

        public string Region { get; set; }

        public string Type { get; set; }

        public bool MBE { get; set; }

        public bool WBE { get; set; }

        public bool SBE { get; set; }

        public bool DBE { get; set; }

        public bool VBE { get; set; }

        /// <summary>
        /// Holds a contact ID as a plain string; this and the three role IDs below are not tied to
        /// ABContact objects within this class.
        /// </summary>
        public string PrimaryContactID { get; set; }

        public string APContactID { get; set; }

        public string EstimatingContactID { get; set; }

        public string BillingContactID { get; set; }

        public string PrimaryPhone { get; set; }

        public string PrimaryFax { get; set; }

        public string CompanyPhone1 { get; set; }

        public string CompanyPhone2 { get; set; }

        public string CompanyPhone3 { get; set; }

        public string EmailAddress { get; set; }

        public string WebAddress { get; set; }

        public short SendVia { get; set; }

        public bool EstimatingVendor { get; set; }

        public bool Inactive { get; set; }

        public uint EstimatingSubNumber { get; set; }

        public ushort MiscCode { get; set; }

        public string SubGroup { get; set; }

        public string Currency { get; set; }

        public string CRMType { get; set; }

        public string OperatorStamp { get; set; }

        public DateTime DateTimeStamp { get; set; }
    }

    /// <summary>
    /// An address of an address book contact.
    /// </summary>
    public class ABAddress : EntityBase<ABAddressKey>
    {
        public string ContactID { get; set; }

        public short AddressType { get; set; }

        public string Address1 { get; set; }

        public string Address2 { get; set; }

        public string Address3 { get; set; }

        public string Address4 { get; set; }

        public string City { get; set; }

        public string State { get; set; }

        public string PostalCode { get; set; }

        public string Country { get; set; }

        public string OperatorStamp { get; set; }

        public DateTime DateTimeStamp { get; set; }

        public override ABAddressKey PrimaryKey
        {
            // Builds a fresh key object on each read, so changing a returned key does not alter
            // this address. The short is cast to AddressTypeEnum, so 3 becomes Shipping, and a
            // value with no enum name, such as 9, still casts without error.
            get { return new ABAddressKey { ContactID = ContactID, AddressType = (AddressTypeEnum)AddressType }; }
            // To change the address identity, assign a whole new key. The value must not be null,
            // because its members are read directly and a null key throws.
            set
            {
                ContactID = value.ContactID;
                AddressType = (short)value.AddressType;
            }
        }

        /// <summary>
        /// The kinds of address a contact has.
        /// </summary>
        public enum AddressTypeEnum : short { Business = 1, Billing = 2, Shipping = 3, Home = 4, Other = 5 }
    }

    /// <summary>
    /// A member of an address book group.
    /// </summary>
    public class ABGroupMember : EntityBase<ABGroupMemberKey>
    {
        public override ABGroupMemberKey PrimaryKey
        {
            // Like ABAddress, returns a new two-part key on each read; the group ID and member ID
            // together identify one membership.
            get { return new ABGroupMemberKey { GroupContactID = GroupContactID, ContactID = ContactID }; }
            // Copies both IDs back from the key; a null key throws on the first member read,
            // before any field changes.
            set
            {
                GroupContactID = value.GroupContactID;
                ContactID = value.ContactID;
            }
        }

        public string GroupContactID { get; set; }

        public string ContactID { get; set; }

        public string ContactName { get; set; }

        public short Type { get; set; }

        public string OperatorStamp { get; set; }

        public DateTime DateTimeStamp { get; set; }
    }

    /// <summary>
    /// The primary key of a <see cref="ABGroupMember"/>.
    /// </summary>
    public class ABGroupMemberKey
    {
        public string GroupContactID { get; set; }

        public string ContactID { get; set; }
    }

    /// <summary>
    /// The primary key of an <see cref="ABAddress"/>.
    /// </summary>
    public class ABAddressKey
    {
        public string ContactID { get; set; }

        /// <summary>
        /// Holds the typed enum rather than the short that ABAddress stores; the PrimaryKey
        /// accessors convert between the two.
        /// </summary>
        public ABAddress.AddressTypeEnum AddressType { get; set; }
    }
}
