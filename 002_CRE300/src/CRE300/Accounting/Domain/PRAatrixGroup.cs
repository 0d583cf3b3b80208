namespace Sage.CRE300.Accounting.Domain
{
    /// <summary>
    /// PR Aatrix group: the tax forms group a set of payroll items reports under
    /// </summary>
    [System.CLSCompliant(false)]
    public interface IPRAatrixGroup
    {
        string AatrixGroupId { get; set; }

        string GroupDescription { get; set; }

        string State { get; set; }

        ushort AatrixTaxCode { get; set; }

        string EmployerId { get; set; }

        string W2Description { get; set; }

        short UseSubjectTo { get; set; }

        bool GroupIsActive { get; set; }
    }

    /// <summary>
    /// PR Aatrix group
    /// </summary>
    [System.CLSCompliant(false)]
    public class PRAatrixGroup : IPRAatrixGroup
    {
        public string AatrixGroupId { get; set; }

        public string GroupDescription { get; set; }

        public string State { get; set; }

        public ushort AatrixTaxCode { get; set; }

        public string EmployerId { get; set; }

        public string W2Description { get; set; }

        public short UseSubjectTo { get; set; }

        public bool GroupIsActive { get; set; }
    }

    /// <summary>
    /// PR Aatrix group item: a payroll item in an Aatrix group
    /// </summary>
    public interface IPRAatrixGroupItem
    {
        string AatrixGroupId { get; set; }

        string PRItemId { get; set; }

        short TaxLevel { get; set; }
    }

    /// <summary>
    /// PR Aatrix group item
    /// </summary>
    public class PRAatrixGroupItem : IPRAatrixGroupItem
    {
        public string AatrixGroupId { get; set; }

        public string PRItemId { get; set; }

        public short TaxLevel { get; set; }
    }
}
