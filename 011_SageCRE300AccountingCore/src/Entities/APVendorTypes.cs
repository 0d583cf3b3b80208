namespace Sage.CRE300.AccountingCore.Entities
{
    public partial class APVendor
    {
        /// <summary>
        /// The kinds of vendor (field Type).
        /// </summary>
        public enum VendorType : short { Individual = 1, Company = 2, BothCompanyAndIndividual = 3, Other = 4 }
    }

    /// <summary>
    /// The applications whose fields the custom lists and field widths name.
    /// </summary>
    public enum Controller : short { AR = 1, AP = 2 }

    /// <summary>
    /// The fields of the AP master file named in field width and capitals lookups.
    /// </summary>
    public enum AP : short { CVENDOR = 1 }
}
