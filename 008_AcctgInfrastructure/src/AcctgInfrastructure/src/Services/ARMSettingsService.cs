/*
 * Reads AR settings from the repository and returns single values from them: year end date,
 * whether taxes are used, a journal number or a balance sheet account chosen by an enum, and the
 * default GL prefix. Each method fetches the settings again, so no values are cached between
 * calls.
 */
using System;
using Sage.CRE300.Accounting.DAL;
using Sage.CRE300.AccountingCore.Entities;
using Sage.CRE300.AccountingCore.Interfaces;
using Sage.CRE300.AcctgInfrastructure.Interfaces.Service_Interfaces;

namespace Sage.CRE300.AcctgInfrastructure.Services
{
    public class ARMSettingsService : IARMSettingsService
    {
        private IARMSettingsRepository _armSettingsRepository;

        /// <summary>
        /// Constructor of ARMSettingsService.
        /// </summary>
        /// <param name="armSettingsRepository">Required: Instance of an ARMSettingsRepository implementing the IARMSettingsRepository interface</param>
        public ARMSettingsService(IARMSettingsRepository armSettingsRepository)
        {
            // A null repository is rejected at construction rather than on the first getter call.
            if (armSettingsRepository == null)
            {
                throw new ArgumentNullException("armSettingsRepository");
            }
            _armSettingsRepository = armSettingsRepository;
        }

        public DateTime? GetYearEnd()
        {
            // The nullable date lets the caller see a year end that is not set.
            var result = _armSettingsRepository.GetSettings();
            return result.YearEndDate;
        }

        public bool GetUsingTaxes()
        {
            var result = _armSettingsRepository.GetSettings();
            return result.UsingTaxes;
        }

        public byte GetJournal(ARMasterDefs.ARMSettingsJournalType journalType)
        {
            var result = _armSettingsRepository.GetSettings();
            // Each supported journal type maps to its own settings field; the value is returned as
            // stored.
            switch (journalType)
            {
                case ARMasterDefs.ARMSettingsJournalType.EnterCashReceipt:
                    return result.EnterCashReceiptsJournal;
                case ARMasterDefs.ARMSettingsJournalType.AdjustReceivables:
                    return result.AdjustReceivablesJournal;
                case ARMasterDefs.ARMSettingsJournalType.EnterInvoices:
                    return result.EnterInvoicesJournal;
                case ARMasterDefs.ARMSettingsJournalType.FinanceCharge:
                    return result.FinanceChargeJournal;
                case ARMasterDefs.ARMSettingsJournalType.BillRetainage:
                    return result.BillRetainageJournal;
            }
            // Any journal type without a case above, including an undefined cast value, ends here
            // and throws.
            throw new Exception("Journal type not supported.");
        }

        public string GetBalanceSheetAccount(ARMasterDefs.ARMSettingsBalanceSheetAccountType accountType)
        {
            var result = _armSettingsRepository.GetSettings();
            switch (accountType)
            {
                case ARMasterDefs.ARMSettingsBalanceSheetAccountType.AccountsReceivable:
                    return result.BalanceSheetAccounts_AccountsReceivable; 
                case ARMasterDefs.ARMSettingsBalanceSheetAccountType.RetainageReceivable:
                    return result.BalanceSheetAccounts_RetainageReceivable; 
                case ARMasterDefs.ARMSettingsBalanceSheetAccountType.CustomerCashReceipt:
                    return result.BalanceSheetAccounts_CustomerCashReceipt; 
                case ARMasterDefs.ARMSettingsBalanceSheetAccountType.OverbilledRetainage:
                    return result.BalanceSheetAccounts_OverbilledRetainage; 
            }
            // Reached for any account type without a case above.
            throw new Exception("Balane sheet account type not supported.");
        }

        public string GetDefaultGLPrefix()
        {
            var result = _armSettingsRepository.GetSettings();
            return result.DefaultPrefix;
        }

    }
}
