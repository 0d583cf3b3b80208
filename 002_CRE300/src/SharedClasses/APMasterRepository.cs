/*
 * Declares accounts payable data access: compliance and EFT settings, vendor combo lists, vendor
 * insurance, vendor details and misc records, invoices, credit cards, payment ID lookups, open and
 * paid distributions, and removal of a lien waiver ID from an invoice. Insurance comes back either
 * flat for one vendor or grouped in a VendorInsuranceMgr for a vendor or a job. Payment lookups
 * return a double payment ID.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Sage.ELNETIA.CRESTO.Interfaces; //For STOSession type
using Sage.BCM.DataTypes; //For AssemblyLocation type
using Sage.BCM.Security.SecurityManager;
using Sage.CRE300.Accounting.Domain;
using Sage.Data.CRE.Transactional;
using Sage.Data.CRE.Interfaces;
using Sage.Data.CRE.Marshal;
using Sage.CRE300.Accounting.DAL;
using Sage.CRE300.Accounting.DAL.HelperEntitites;
using Utils = Sage.CRE300.Accounting.Tools.Utils;

namespace Sage.CRE300.Accounting
{
    /// <summary>
    /// Interface used for creating an Account Payable Repository
    /// </summary>
    [System.CLSCompliant(false)]
    public interface IAPMasterRepository
    {
        //******** AP Compliance Settings ******
        IAPComplianceSettings GetAPComplianceSettings();

        //******** AP EFT Settings ******
        IAPEFTSettings GetAPEFTSettings();

        //******** Vendor Insurance ********
        
        IEnumerable<IVendorComboItem> GetVendorComboItems();

        IVendorComboItem GetVendorComboItemByVendor(string vendor);
        
        int Update(IVendorInsuranceFlat vif);

        /// <summary>
        /// Takes an int file number alongside the job, while the by-vendor lookup below needs only
        /// the vendor code.
        /// </summary>
        VendorInsuranceMgr GetVendorInsuranceForJob(string job, int jcmFileNum);

        VendorInsuranceMgr GetVendorInsuranceMgrByVendor(string vendor);

        IVendorInsuranceFlat GetVendorInsuranceByVendor(string vendor);

        short GetVendorType(string vendor);

        /// <summary>
        /// Returns both emails through out parameters, which the implementation must assign before
        /// any normal return.
        /// </summary>
        void GetVendorContactEmails(
            string vendor,
            out string email1,
            out string email2);

        string GetVendorABGUID(string vendor);

        bool LockVendor(string vendor);

        /// <summary>
        /// Vendor misc records are fetched by double ID or listed by vendor, with the same
        /// Initialize, Remove, Update and Add set as other entities.
        /// </summary>
        IVendorMiscFlat GetVendorMiscByID(double id);
        IEnumerable<IVendorMiscFlat> GetVendorMiscByVendor(string vendor);
        void Initialize(IVendorMiscFlat vm);
        void Remove(IVendorMiscFlat vm);
        int Update(IVendorMiscFlat vm);
        void Add(IVendorMiscFlat vm);


        //******** Payables (Invoices Details) ********
        IAPInvoice GetAPInvoice(string vendor, string invoice);

        IEnumerable<IAPInvoice> GetAPInvoicesByDate(DateTime cutoffDate);

        //******** Credit Cards *********************
        IEnumerable<ICreditCardListItem> GetCreditCardListItems();

        ICreditCardListItem GetCreditCardListItemByCreditCardId(double creditCardId);

        ICreditCardListItem GetCreditCardListItemByCreditCard(string creditCard);

        //******** Payment ********

        [System.CLSCompliant(false)]
        double GetPaymentIdForBankAccountAndCheck(string bankAccount, uint check);

        /// <summary>
        /// Unlike the check lookup above, whose uint check number makes it not CLS compliant, these
        /// two lookups find the payment by a string reference.
        /// </summary>
        double GetPaymentIdForCreditCardPaymentByCreditCardIdAndReference(double creditCardId, string reference);

        double GetPaymentIdForElectronicPaymentByBankAccountAndReference(string bankAccount, string reference);
     
        //******** Distributions ********

        IEnumerable<IOpenDistribution> GetOpenDistributions(string vendor, string invoice);

        /// <summary>
        /// Open and paid distributions come from separate calls on the same vendor and invoice
        /// pair.
        /// </summary>
        IEnumerable<IPaidDistribution> GetPaidDistributions(string vendor, string invoice);
   
        //******** Lien Waiver Quick Receive ********
       void RemoveLienWaiverIdFromInvoice(string invoice, string vendor, double lienWaiverId);
    }
}
