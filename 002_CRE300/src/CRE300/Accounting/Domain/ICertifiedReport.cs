/*
 * Holds one certified report: its double ID, the primary vendor as a code and the secondary vendor
 * as a double ID, the job and commitment, receipt details, status flags and the week ending date.
 */
using System;
using System.Collections;

namespace Sage.CRE300.Accounting.Domain
{
    /// <summary>
    /// Certified report
    /// </summary>
    public interface ICertifiedReport
    {
        double CertifiedReportId { get; set; }

        string PrimaryVendor { get; set; }

        double SecondaryVendorId { get; set; }

        string SecondaryVendorRelationship { get; set; }

        string Job { get; set; }

        string Commitment { get; set; }

        short VendorLevel { get; set; }

        bool Received { get; set; }

        DateTime? DateReceived { get; set; }

        string ReceivedBy { get; set; }

        bool Override { get; set; }

        bool NoWork { get; set; }

        bool Compliant { get; set; }

        bool Final { get; set; }

        DateTime? WeekEndingDate { get; set; }

        string OperatorStamp { get; set; }

        DateTime DateTimeStamp { get; set; }

        /// <summary>
        /// Links is an untyped ArrayList, so each element must be cast when it is read.
        /// </summary>
        ArrayList Links { get; set; }

        string Notes { get; set; }
    }
}
