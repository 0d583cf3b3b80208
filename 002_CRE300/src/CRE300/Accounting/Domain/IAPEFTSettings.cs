/*
 * Declares a read-write settings contract for accounts payable electronic funds transfers,
 * covering originator identity, returns and settlement bank details, and two output flags.
 */
using System;

namespace Sage.CRE300.Accounting.Domain
{
    /// <summary>
    /// AP electronic funds transfer settings
    /// </summary>
    [System.CLSCompliant(false)]
    public interface IAPEFTSettings
    {
        string CompanyName { get; set; }

        string OriginatorsID { get; set; }

        /// <summary>
        /// Unsigned properties like this one are not CLS-compliant, which is why the interface
        /// carries CLSCompliant(false).
        /// </summary>
        uint DestinationDataCentre { get; set; }

        /// <summary>
        /// Being a ushort, this value can only range from 0 to 65535.
        /// </summary>
        ushort ReturnsInstitutionID { get; set; }

        uint ReturnsBranchRoutingNumber { get; set; }

        string ReturnsAccountNumber { get; set; }

        ushort SettlementInstitutionID { get; set; }

        uint SettlementBranchRoutingNumber { get; set; }

        string SettlementAccountNumber { get; set; }

        bool IncludeOptionalHardReturn { get; set; }

        bool IncludeItemTrace { get; set; }
    }
}
