/*
 * Declares reads of AR master settings: a nullable year end, the taxes flag, and a journal or
 * account chosen by enum.
 */
using System;

namespace Sage.CRE300.AcctgInfrastructure.Interfaces.Service_Interfaces
{
    public interface IARMSettingsService
    {
        DateTime? GetYearEnd();
        bool GetUsingTaxes();
        byte GetJournal(CRE300.Accounting.DAL.ARMasterDefs.ARMSettingsJournalType journalType);
        string GetBalanceSheetAccount(CRE300.Accounting.DAL.ARMasterDefs.ARMSettingsBalanceSheetAccountType accountType);
    }
}
