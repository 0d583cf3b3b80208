namespace Sage.CRE300.AR_API
{
    /// <summary>
    /// The structure for containing the information that will allow a AR Customer to be created.
    /// </summary>
    public class ARCustomerCreationInfo
    {
        internal ARCustomerCreationInfo(string abCompanyID)
        {
            ABCompanyID = abCompanyID;
        }

        /// <summary>
        /// Gets or sets the Customer
        /// </summary>
        /// <value>The Customer ID.</value>
        public string Customer { get; set; }

        /// <summary>
        /// Gets or sets the Customer Type.
        /// </summary>
        /// <value>The Customer Type.</value>
        public string Type { get; set; }

        /// <summary>
        /// Gets or sets the Customer Name.
        /// </summary>
        /// <value>The Name.</value>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the Customer Address1.
        /// </summary>
        /// <value>The Address1.</value>
        public string Address1 { get; set; }

        /// <summary>
        /// Gets or sets the Customer Address2.
        /// </summary>
        /// <value>The Address2.</value>
        public string Address2 { get; set; }

        /// <summary>
        /// Gets or sets the Customer City.
        /// </summary>
        /// <value>The City.</value>
        public string City { get; set; }

        /// <summary>
        /// Gets or sets the State.
        /// </summary>
        /// <value>The State.</value>
        public string State { get; set; }

        /// <summary>
        /// Gets or sets the Customer ZipCode.
        /// </summary>
        /// <value>The ZIP Code.</value>
        public string ZIPCode { get; set; }

        /// <summary>
        /// Gets or sets the Customer Telephone.
        /// </summary>
        /// <value>The Telephone.</value>
        public string Telephone { get; set; }

        /// <summary>
        /// Gets or sets the Customer Fax.
        /// </summary>
        /// <value>The Fax.</value>
        public string Fax { get; set; }

        /// <summary>
        /// Gets or sets the Customer Email.
        /// </summary>
        /// <value>The E-Mail.</value>
        public string EmailAddress { get; set; }

        /// <summary>
        /// Gets ABCompany that this Customer is linked to
        /// </summary>
        /// <value>The ABCompanyID (GUID)</value>
        public string ABCompanyID { get; private set; }
    }
}
