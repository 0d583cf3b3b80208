using System;

namespace Sage.CRE300.AcctgInfrastructure.Interfaces.Service_Interfaces
{
    public interface IARGLAccountService
    {
        bool ARToGLInterfaceActive();
        bool GetGLAccounts(string customerGLPrefix, ref string accrualCreditAccount, ref string cashCreditAccount);
        short FutureOrClosedGLPerWarn(DateTime acctgDate, string accountToValidate);

        /// <summary>
        /// validating GL accounts and defaults against GL Acctg Date
        /// It will also populate the Warning Message
        /// </summary>
        /// <param name="acctgDate">accounting date to validate against</param>
        /// <param name="accountsToValidate">array of accounts to be validated against the acctg date</param>
        /// <param name="strWarnOrErrorMsg">Warning Message</param>
        /// <returns>true or false based on the last validation</returns>
        bool ValidateAccountsAgainstDate(DateTime acctgDate,
                                                        string[] accountsToValidate,
                                                        out string strWarnOrErrorMsg);
    }
}
