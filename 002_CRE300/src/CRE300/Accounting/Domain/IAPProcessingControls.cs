/*
 * Holds AP last-used values: the run as a uint, the batch and electronic payment reference as
 * strings, and payment, credit card, lien waiver and vendor misc IDs as doubles.
 */
using System;

namespace Sage.CRE300.Accounting.Domain
{
    /// <summary>
    /// AP processing controls
    /// </summary>
    [System.CLSCompliant(false)]
    public interface IAPProcessingControls
    {
        [System.CLSCompliant(false)]
        uint LastRun { get; set; }

        string LastBatch { get; set; }

        double LastPaymentID { get; set; }

        double LastCreditCardID { get; set; }

        double LastLienWaiverID { get; set; }

        double LastVendorMiscID { get; set; }

        string LastElectronicPmtRef { get; set; }
    }
}
