/*
 * Declares reads of payroll master settings: a nullable current payroll year, the ACA code and
 * status lists, and the ACA defaults.
 */
using System;
using System.Collections.Generic;
using Sage.CRE300.AccountingCore.Entities;

namespace Sage.CRE300.AcctgInfrastructure.Interfaces.Service_Interfaces
{
    public interface IPRMasterSettingsService
    {
        DateTime? GetCurrentPRYear();
        List<string> GetACACoverageCodeList();
        List<string> GetACASafeHarborCodeList();
        List<string> GetACAStatusList();
        PRMasterSettings GetACADefaults();
    }
}
