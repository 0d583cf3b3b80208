using System;

namespace Sage.CRE300.Accounting.Domain
{
    /// <summary>
    /// Represents a flat Vendor Misc Compliance data object containing properties that map directly to the fields of the table
    /// </summary>
    public interface IVendorMiscFlat
    {
        #region Data Fields
        #region Property - Class Properties Above

        /// <summary>
        /// Miscellaneous Compliance Globally Unique ID
        /// </summary>
        double VMId { get; set; }

        /// <summary>
        /// Miscellaneous Compliance Vendor (part of composite key)
        /// </summary>
        string VMVendor { get; set; }

        /// <summary>
        /// Miscellaneous Compliance Required option
        /// </summary>
        bool VMRequired { get; set; }

        /// <summary>
        /// Miscellaneous Compliance Received option
        /// </summary>
        bool VMReceived { get; set; }

        /// <summary>
        /// Miscellaneous Compliance ReceivedBy
        /// </summary>
        string VMReceivedBy { get; set; }

        /// <summary>
        /// Miscellaneous Compliance Override option
        /// </summary>
        bool VMOverride { get; set; }

        /// <summary>
        /// Miscellaneous Compliance RequiredOnJob option
        /// </summary>
        bool VMRequiredOnJob { get; set; }

        /// <summary>
        /// Miscellaneous Compliance RequiredForFinalCompliance option
        /// </summary>
        bool VMRequiredForFinalCompliance { get; set; }

        /// <summary>
        /// Miscellaneous Compliance CertificateNumber
        /// </summary>
        string VMCertificateNumber { get; set; }

        /// <summary>
        /// Miscellaneous Compliance Description
        /// </summary>
        string VMDescription { get; set; }

        /// <summary>
        /// 99 = Other
        /// </summary>
        string VMComplianceType { get; set; }

        /// <summary>
        /// Miscellaneous Compliance Jurisdiction
        /// </summary>
        string VMJurisdiction { get; set; }

        /// <summary>
        /// Miscellaneous Compliance Effective Date
        /// </summary>
        DateTime? VMEffectiveDate { get; set; }

        /// <summary>
        /// Miscellaneous Compliance Date Received
        /// </summary>
        DateTime? VMDateReceived { get; set; }

        /// <summary>
        /// Miscellaneous Compliance Date Expired
        /// </summary>
        DateTime? VMDateExpired { get; set; }

        #endregion
        #region Property - Script Functions Above

        /// <summary>
        /// Operator Stamp
        /// </summary>
        string OperatorStamp { get; set; }

        /// <summary>
        /// Date/Time Stamp of when the record was stamped by the system
        /// </summary>
        DateTime DateTimeStamp { get; set; }

        /// <summary>
        /// used for cMyWorks logic to link attachments
        /// </summary>
        System.Collections.ArrayList Links { get; set; }

        /// <summary>
        /// Notes
        /// </summary>
        string Notes { get; set; }

        #endregion
        #endregion
    }
}
