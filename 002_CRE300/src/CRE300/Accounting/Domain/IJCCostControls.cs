/*
 * Declares the job cost control fields as read-write properties. Each design string is paired with
 * a short property of the same name plus Type, and nothing here enforces a link between the two.
 */
using System;

namespace Sage.CRE300.Accounting.Domain
{
    /// <summary>
    /// Job cost controls (the fields its data mapper reads and writes)
    /// </summary>
    public interface IJCCostControls
    {
        bool ProbhibClosedJob { get; set; }

        string SubcontractDesign { get; set; }

        short SubcontractDesignType { get; set; }

        string PurchaseOrderDesign { get; set; }

        short PurchaseOrderDesignType { get; set; }

        string SubcontractCommitmentCODesign { get; set; }

        short SubcontractCommitmentCODesignType { get; set; }

        string PurchaseOrderCommitmentCODesign { get; set; }

        short PurchaseOrderCommitmentCODesignType { get; set; }

        string ChangeOrderDesign { get; set; }

        short ChangeOrderDesignType { get; set; }
    }
}
