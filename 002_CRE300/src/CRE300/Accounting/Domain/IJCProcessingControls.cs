using System;

namespace Sage.CRE300.Accounting.Domain
{
    /// <summary>
    /// Job cost processing controls (the fields its data mapper reads and writes)
    /// </summary>
    [System.CLSCompliant(false)]
    public interface IJCProcessingControls
    {
        string LastBatch { get; set; }

        uint LastAdjustmentID { get; set; }

        double NextDocID { get; set; }

        double LastLienWaiver { get; set; }

        double LastCertifiedReport { get; set; }

        double LastJobMiscCompliance { get; set; }

        double LastSecondaryVendor { get; set; }
    }
}
