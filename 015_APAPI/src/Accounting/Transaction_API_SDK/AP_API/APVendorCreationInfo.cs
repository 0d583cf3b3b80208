using System;

namespace Sage.CRE300.AP_API
{
    /// <summary>
    /// This class represents an AP vendor object to be added to the Company's Accounts Payable vendor list.
    /// </summary>
    public sealed class APVendorCreationInfo
    {
        /// <summary>
        /// Constructor is internal so that users of the API will create an APVendor only via <see cref="APVendorCreator.InitializeVendorCreationInfo()"/>.
        /// </summary>
        /// <param name="abCompanyID"></param>
        internal APVendorCreationInfo(string abCompanyID)
        {
            this.ABCompanyID = abCompanyID;
        }

        /// <summary>Unique ID for APVendor.  All Vendor IDs must have the same length as defined in the Accounting Basic Setup Code lengths.</summary>
        public string Vendor { get; set; }
        /// <summary>Type of vendor</summary>
        public VendorTypeEnum VendorType { get; set; } 
        /// <summary>Name of vendor</summary>
        public string Name { get; set; } 
        /// <summary>Address 1 line</summary>
        public string Address1 { get; set; }
        /// <summary>Address 2 line</summary>
        public string Address2 { get; set; }
        /// <summary>City of vendor</summary>
        public string City { get; set; }
        /// <summary>State of vendor</summary>
        public string State { get; set; }
        /// <summary>Zip Code of vendor</summary>
        public string Zip { get; set; }
        /// <summary>Phone number of vendor</summary>
        public string Telephone { get; set; }
        /// <summary>Fax number of vendor</summary>
        public string FaxNumber { get; set; }
        /// <summary>Account number of this company with this vendor</summary>
        public string CustomerNumber { get; set; }


        /// <summary>Types of vendor lists used by USBO APVendor</summary>
        public enum VendorTypeEnum { None = 0x00, VendorType_1 = 0x01, VendorType_2 = 0x02, VendorType_3 = 0x03, Summary = 0x04, VendorType_4 = 0x05, CreditCardVendor = 0x06 }
        


        /// <summary>ABCompany link provided by <see cref="Sage.CRE300.AP_API.APVendorCreator.InitializeVendorCreationInfo(System.Guid)"/>.</summary>
        public string ABCompanyID { get; private set; }
    }
}
