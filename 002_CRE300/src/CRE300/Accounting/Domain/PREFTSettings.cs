/*
 * Holds the payroll electronic funds transfer settings as ten read-write properties, declared once
 * as an interface and once as a class of plain auto-properties. The data mapper's SetField and
 * GetField move each property to and from a payroll control field, from EFTORIG through EFTTRACE.
 * Both types are marked not CLS-compliant because several properties use the unsigned uint and
 * ushort types.
 */
namespace Sage.CRE300.Accounting.Domain
{
    /// <summary>
    /// PR electronic funds transfer settings
    /// </summary>
    [System.CLSCompliant(false)]
    public interface IPREFTSettings
    {
        string OriginatorsID { get; set; }

        /// <summary>
        /// The mapper unboxes the EFTDEST value straight to UInt32, so the stored value must
        /// already be a uint; a boxed int would throw InvalidCastException.
        /// </summary>
        uint DestinationDataCentre { get; set; }

        ushort ReturnsInstitutionID { get; set; }

        uint ReturnsBranchRoutingNumber { get; set; }

        string ReturnsAccountNumber { get; set; }

        ushort SettlementInstitutionID { get; set; }

        uint SettlementBranchRoutingNumber { get; set; }

        string SettlementAccountNumber { get; set; }

        bool IncludeOptionalHardReturn { get; set; }

        bool IncludeItemTrace { get; set; }
    }

    /// <summary>
    /// PR electronic funds transfer settings
    /// </summary>
    [System.CLSCompliant(false)]
    public class PREFTSettings : IPREFTSettings
    {
        public string OriginatorsID { get; set; }

        public uint DestinationDataCentre { get; set; }

        public ushort ReturnsInstitutionID { get; set; }

        public uint ReturnsBranchRoutingNumber { get; set; }

        public string ReturnsAccountNumber { get; set; }

        public ushort SettlementInstitutionID { get; set; }

        public uint SettlementBranchRoutingNumber { get; set; }

        public string SettlementAccountNumber { get; set; }

        public bool IncludeOptionalHardReturn { get; set; }

        public bool IncludeItemTrace { get; set; }
    }
}
