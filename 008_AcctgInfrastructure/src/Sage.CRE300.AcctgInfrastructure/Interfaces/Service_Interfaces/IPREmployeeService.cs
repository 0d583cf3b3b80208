/*
 * Declares employee queries that take master settings, filtered either by year and terminated
 * status or by ID, plus ACA coverage and safe harbor code lists.
 */
using System.Collections.Generic;
using Sage.CRE300.AccountingCore.Entities;

namespace Sage.CRE300.AcctgInfrastructure.Interfaces.Service_Interfaces
{
    public interface IPREmployeeService
    {
        IEnumerable<PREmployee> GetAllEmployees(PRMasterSettings defaultSettings, int selectedYear, bool includeTerminated);
        IEnumerable<PREmployee> GetEmployee(PRMasterSettings defaultSettings, string employeeID);
        List<string> GetEmployeeACACoverageCodes();
        List<string> GetEmployeeACASafeHarborCodes();
    }
}
