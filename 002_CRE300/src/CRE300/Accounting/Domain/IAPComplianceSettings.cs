/*
 * Holds AP compliance settings as plain get/set properties. Short properties carry numeric
 * settings for the CR compliance cutoff and for LW generation, final amounts and through dates,
 * and four strings carry the LW formats.
 */
namespace Sage.CRE300.Accounting.Domain
{
    /// <summary>
    /// AP compliance settings
    /// </summary>
    public interface IAPComplianceSettings
    {
        short CRComplianceCutoffDate { get; set; }

        bool OverrideVendorLW { get; set; }

        short GenerateCondLW { get; set; }

        short FinalCondLWAmt { get; set; }

        short ConditionalLWThruDate { get; set; }

        short GenerateUncondLW { get; set; }

        short FinalUncondLWAmt { get; set; }

        short UncondLWThruDate { get; set; }

        string ConditionalPartialFormat { get; set; }

        string ConditionalFinalFormat { get; set; }

        string UnconditionalPartialFormat { get; set; }

        string UnconditionalFinalFormat { get; set; }

        /// <summary>
        /// These twelve flags form a grid of four areas (LW, CR, Ins and Misc) by three
        /// checkpoints: warn at invoice entry, warn at select to pay, and error at payment.
        /// </summary>
        bool WarnLWAtInvoiceEntry { get; set; }

        bool WarnLWAtSelectToPay { get; set; }

        bool ErrorLWAtPayment { get; set; }

        bool WarnCRAtInvoiceEntry { get; set; }

        bool WarnCRAtSelectToPay { get; set; }

        bool ErrorCRAtPayment { get; set; }

        bool WarnInsAtInvoiceEntry { get; set; }

        bool WarnInsAtSelectToPay { get; set; }

        bool ErrorInsAtPayment { get; set; }

        bool WarnMiscAtInvoiceEntry { get; set; }

        bool WarnMiscAtSelectToPay { get; set; }

        bool ErrorMiscAtPayment { get; set; }
    }
}
