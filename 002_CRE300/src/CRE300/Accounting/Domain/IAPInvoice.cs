/*
 * Holds one AP invoice as get/set properties, looked up by vendor and invoice code through
 * IAPMasterRepository.GetAPInvoice. The groups cover invoiced amounts, amounts paid, taken or
 * held, dates, batch, run and origin details, approval and hold state, a summary payee address,
 * and Pmt-prefixed payment amounts next to IncludedforPmt. Every date except DateTimeStamp is
 * nullable, so an unset date reads as null rather than DateTime.MinValue.
 */
using System;

namespace Sage.CRE300.Accounting.Domain
{
    /// <summary>
    /// AP invoice
    /// </summary>
    [System.CLSCompliant(false)]
    public interface IAPInvoice
    {
        string Vendor { get; set; }

        string Invoice { get; set; }

        string Description { get; set; }

        short Status { get; set; }

        /// <summary>
        /// Money values are double, so sums and differences such as Amount minus AmountPaid are
        /// binary floating point and can show small rounding errors when compared for equality.
        /// </summary>
        double Amount { get; set; }

        double Tax { get; set; }

        double DiscountOffered { get; set; }

        double Retainage { get; set; }

        double WorkersComp { get; set; }

        double AmountPaid { get; set; }

        double TaxPaid { get; set; }

        double DiscountTaken { get; set; }

        double DiscountLost { get; set; }

        double RetainageHeld { get; set; }

        double RetainagePaid { get; set; }

        double WorkersCompApplied { get; set; }

        double MiscDeduction2Deducted { get; set; }

        DateTime? InvoiceDate { get; set; }

        DateTime? DateReceived { get; set; }

        DateTime? DiscountDate { get; set; }

        DateTime? PaymentDate { get; set; }

        DateTime? AccountingDate { get; set; }

        string Createdby { get; set; }

        string ApplofOrigin { get; set; }

        string Batch { get; set; }

        short BatchSource { get; set; }

        string DPLocation { get; set; }

        string DPMapID { get; set; }

        /// <summary>
        /// Run and Sequence are uint, which is not CLS compliant, so each carries its own
        /// CLSCompliant(false) mark beside the one on the interface.
        /// </summary>
        [System.CLSCompliant(false)]
        uint Run { get; set; }

        [System.CLSCompliant(false)]
        uint Sequence { get; set; }

        bool PendingInvoice { get; set; }

        string Session { get; set; }

        DateTime? DueBackDate { get; set; }

        bool Completed { get; set; }

        bool Approved { get; set; }

        string InvoiceCode1 { get; set; }

        string InvoiceCode2 { get; set; }

        byte Journal { get; set; }

        string SmryPayeeName { get; set; }

        string SmryPayeeAddress1 { get; set; }

        string SmryPayeeAddress2 { get; set; }

        string SmryPayeeCity { get; set; }

        string SmryPayeeState { get; set; }

        string SmryPayeeZIP { get; set; }

        DateTime? GenerateDate { get; set; }

        byte OnholdStatus { get; set; }

        bool IncludedforPmt { get; set; }

        double PmtAmount { get; set; }

        double PmtRetainagetoPay { get; set; }

        double PmtDisctoApply { get; set; }

        double PmtRetainagetoHold { get; set; }

        double PmtWorkersCompDeduct { get; set; }

        string PaymentMemo { get; set; }

        bool SkipAmountVerifications { get; set; }

        string OperatorStamp { get; set; }

        DateTime DateTimeStamp { get; set; }
    }
}
