/*
 * Takes a payment through the payment service and records it as a receivable electronic payment.
 * It also locks and unlocks the bank account and customer a payment works on, and passes GL
 * account checks, field widths and custom descriptions to the native wrappers. CreatePayment runs
 * its steps in a fixed order: find the merchant for the bank account, load the customer, run the
 * sale, then record it. The first step that fails stops the rest and returns a status whose
 * Message gives the reason. UnlockRecords releases what TestLockRecords took, and GLFileNum must
 * be set before ValidateGLAccount is used.
 */
namespace Sage.CRE300.AccountingUI.ReceiveableElectronicPayments.ViewModel.Helpers
{
    using System.Linq;
    using Sage.CRE300.AccountingCore.Entities;
    using Sage.CRE300.AccountingCore.Interfaces;
    using Sage.CRE300.AccountingUI.Properties;
    using Sage.CRE300.Accounting;
    using Sage.CRE300.AcctgInfrastructure.Interfaces;
    using Sage.CRE300.AcctgInfrastructure.Interfaces.Service_Interfaces;
    using Sage.CRE300.AcctgInfrastructure.Services;

    /// <summary>
    /// The outcome of <see cref="ISPSAndREPHelper.CreatePayment(string, string, double, bool)"/>.
    /// </summary>
    public class SPSAndREPHelperStatus
    {
        /// <summary>
        /// True only when the sale went through and was recorded.
        /// </summary>
        public bool Success { get; set; }
        public string Message { get; set; }
        /// <summary>
        /// Starts true and is set false only on success, so every failure status asks the caller to
        /// show Message.
        /// </summary>
        public bool ShowMessageOnFailure { get; set; }
        /// <summary>
        /// Set as soon as the sale succeeds and before the record is written, so it is true on
        /// success and also when recording fails after the charge.
        /// </summary>
        public bool DoClearAndUpdate { get; set; }
    }

    /// <summary>
    /// What the electronic payment pages share: taking a payment through the payment service and recording it,
    /// the record locks of a payment, GL account checks and the custom descriptions.
    /// </summary>
    public interface ISPSAndREPHelper
    {
        SPSAndREPHelperStatus CreatePayment(string bankAccount, string customer, double amount, bool secondEnsureInvoiceCanBeApplied);
        SPSAndREPHelperStatus CreatePayment(string bankAccount, string customer, double amount, bool secondEnsureInvoiceCanBeApplied, out string secondaryID);
        /// <summary>
        /// On false, any bank account lock taken by this call has already been released.
        /// </summary>
        bool TestLockRecords(string selectedBankAccount, string selectedCustomer, out string message);
        void UnlockRecords();
        bool ValidateGLAccount(string glAccount);
        int GetFieldWidth(int fieldCode, int sectionNumber);
        string ReplaceCustomDescriptions(string source);
    }

    public class SPSAndREPHelper : ISPSAndREPHelper
    {
        readonly ISagePaymentSettingsService _sagePaymentSettingsService;
        readonly ISPSService _spsService;
        readonly IREPService _repService;
        readonly ICMBankAccountService _cmBankAccountService;
        readonly IARCustomerService _arCustomerService;
        /// <summary>
        /// Passed to the payment service with each sale request.
        /// </summary>
        readonly IMessagePresentation _messagePresentation;

        public SPSAndREPHelper(ISagePaymentSettingsService sagePaymentSettingsService, ISPSService spsService, IREPService repService,
                               ICMBankAccountService cmBankAccountService, IARCustomerService arCustomerService, IMessagePresentation messagePresentation)
        {
            _sagePaymentSettingsService = sagePaymentSettingsService;
            _spsService = spsService;
            _repService = repService;
            _cmBankAccountService = cmBankAccountService;
            _arCustomerService = arCustomerService;
            _messagePresentation = messagePresentation;
        }

        /// <summary>
        /// The GL master file the GL accounts are checked against.
        /// </summary>
        public int GLFileNum { get; set; }

        /// <summary>
        /// Overload for callers that do not need the new payment's ID.
        /// </summary>
        public SPSAndREPHelperStatus CreatePayment(string bankAccount, string customer, double amount, bool secondEnsureInvoiceCanBeApplied)
        {
            string secondaryID;
            return CreatePayment(bankAccount, customer, amount, secondEnsureInvoiceCanBeApplied, out secondaryID);
        }

        /// <summary>
        /// Charges the customer through the merchant account of the bank account and records the electronic payment;
        /// secondaryID is the new payment's ID.
        /// </summary>
        public SPSAndREPHelperStatus CreatePayment(string bankAccount, string customer, double amount, bool secondEnsureInvoiceCanBeApplied, out string secondaryID)
        {
            // secondaryID stays null on every failure path.
            secondaryID = null;
            var status = new SPSAndREPHelperStatus { ShowMessageOnFailure = true };
            // Compares bank accounts exactly (case-sensitive); if several merchants share one, the
            // first wins.
            var merchant = _sagePaymentSettingsService.GetAllMerchants().FirstOrDefault(m => m.BankAccount == bankAccount);
            if (merchant == null)
            {
                status.Message = Resources.IDS_SPS_BANK_NOT_SETUP_IN_MEP_SETTINGS;
                return status;
            }

            var payment = new PaymentsObject { MerchantID = merchant.SPSMerchantID, MerchantKey = merchant.SPSMerchantKey };
            // customer goes by ref, so the key stored on the payment below is whatever this call
            // leaves in it; false stops before any charge.
            if (!_arCustomerService.GetCustomerForSPSByKey(ref customer, payment))
            {
                status.Message = Resources.IDS_SPS_CUSTOMER_INVALID;
                return status;
            }

            ISPSStatus sale = _spsService.ProcessSaleRequest((decimal)amount, customer, payment, _messagePresentation);
            if (sale == null || !sale.Status)
            {
                // A failed sale with no message of its own, or no status at all, gets the generic
                // failure text.
                status.Message = sale == null || string.IsNullOrEmpty(sale.Message) ? Resources.IDS_SPS_PAYMENT_PROCESS_FAILED : sale.Message;
                return status;
            }

            var rep = new ReceivableElectronicPayment { Customer = customer, BankAccount = bankAccount, MerchantID = merchant.SPSMerchantID, MerchantKey = merchant.SPSMerchantKey };
            _repService.InitializeNewPayment(rep);
            // From this point the customer has been charged, so the caller is asked to clear and
            // refresh even if recording fails.
            status.DoClearAndUpdate = true;
            // A false result here leaves a completed sale with no record, reported by its own
            // message instead of the generic failure.
            if (!_repService.CreatePayment(sale.SPSPaymentResponse, rep))
            {
                status.Message = Resources.IDS_SPS_PAYMENT_SUCCESS_BUT_DATABASE_ERROR;
                return status;
            }

            // Read from rep only after it has been recorded.
            secondaryID = rep.ElectronicPaymentID;
            status.Success = true;
            status.ShowMessageOnFailure = false;
            status.Message = Resources.IDS_SPS_PAYMENT_SUCCESSFULLY_PROCESSED;
            return status;
        }

        /// <summary>
        /// Locks the bank account and the customer for a payment; false, with the reason, when another user holds one.
        /// </summary>
        public bool TestLockRecords(string selectedBankAccount, string selectedCustomer, out string message)
        {
            message = null;
            // The bank account is locked first; the customer lock is tried only once that lock is
            // held.
            if (!_cmBankAccountService.LockBankAccount(selectedBankAccount))
            {
                message = "Bank account " + selectedBankAccount + " is in use.";
                return false;
            }
            if (!_arCustomerService.LockCustomer(selectedCustomer))
            {
                _cmBankAccountService.UnlockBankAccount();
                // The customer text passes through ReplaceCustomDescriptions, unlike the bank
                // account text.
                message = ReplaceCustomDescriptions("[300I] " + selectedCustomer + " is in use.");
                return false;
            }
            return true;
        }

        public void UnlockRecords()
        {
            // Releases the locks in the reverse of their locking order.
            _arCustomerService.UnlockCustomer();
            _cmBankAccountService.UnlockBankAccount();
        }

        public bool ValidateGLAccount(string glAccount)
        {
            // Checks against GLFileNum, which is 0 until a caller sets it.
            return Sage.CRE300.Accounting.GLValidAccountWrapper.GLValidAccountWrapper.ValidateGLAccount(GLFileNum, glAccount);
        }

        public int GetFieldWidth(int fieldCode, int sectionNumber)
        {
            return RepTermCodeWrapper.GetFieldWidth(fieldCode, sectionNumber);
        }

        public string ReplaceCustomDescriptions(string source)
        {
            return RepTermCodeWrapper.ReplaceCustomDescriptions(source);
        }
    }
}
