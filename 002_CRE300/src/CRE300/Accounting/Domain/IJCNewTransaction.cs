/*
 * Declares the read-write fields of one job cost transaction: job, cost code and category,
 * amounts, the vendor and invoice source, any commitment and change order, and payment details.
 */
using System;

namespace Sage.CRE300.Accounting.Domain
{
    /// <summary>
    /// Job cost transaction (the fields its data mapper reads and writes)
    /// </summary>
    [System.CLSCompliant(false)]
    public interface IJCNewTransaction
    {
        string Job { get; set; }

        string Extra { get; set; }

        string CostCode { get; set; }

        string Category { get; set; }

        short TransactionType { get; set; }

        /// <summary>
        /// Run and Sequence are uint, which is not CLS-compliant, hence the interface's
        /// CLSCompliant(false) marking.
        /// </summary>
        uint Run { get; set; }

        uint Sequence { get; set; }

        /// <summary>
        /// TransactionDate and AccountingDate are nullable and so can be absent, while
        /// DateTimeStamp always carries a value.
        /// </summary>
        DateTime? TransactionDate { get; set; }

        DateTime? AccountingDate { get; set; }

        string Description { get; set; }

        double Units { get; set; }

        double UnitCost { get; set; }

        double Amount { get; set; }

        string Vendor { get; set; }

        string Invoice { get; set; }

        ushort DistSequence { get; set; }

        short CommitmentType { get; set; }

        string Commitment { get; set; }

        ushort CommitmentLineItem { get; set; }

        string ChangeOrder { get; set; }

        string CommitmentCO { get; set; }

        double APPaymentID { get; set; }

        short PaymentType { get; set; }

        string BankAccount { get; set; }

        uint Check { get; set; }

        DateTime DateTimeStamp { get; set; }
    }
}
