using System;
using System.Text;

namespace Sage.CRE300.Accounting.ARGLAccountWrapper
{
    public class ARGLAccountWrapper
    {
        /// <summary>
        /// Wrapping the ar_get_gl_accounts native method
        /// </summary>
        /// <param name="armFileNum">File number of ARM file</param>
        /// <param name="glmFileNum">File number of GLM file</param>
        /// <param name="customerGLPrefix">The flag to indicate the current GL account prefix</param>
        /// <param name="accrualCreditAccount">[out] the detail account where accrual credit should be posted</param>
        /// <param name="cashCreditAccount">[out] the detail account where cash credit should be posted</param>
        /// <returns>TRUE if it is successful; otherwise, FALSE if access is denied, or the file is corrupt</returns>
        public static bool GetGLAccounts(int armFileNum, int glmFileNum, String customerGLPrefix, out String accrualCreditAccount, out String cashCreditAccount)
        {
            accrualCreditAccount = String.Empty;
            cashCreditAccount = String.Empty;
            int AccountCharsAllowed = 26;
            StringBuilder customerGLPrefixBuilder = new StringBuilder(customerGLPrefix);
            StringBuilder accrualCreditAccountBuilder = new StringBuilder(AccountCharsAllowed);
            StringBuilder cashCreditAccountBuilder = new StringBuilder(AccountCharsAllowed);

            
            bool ok = SafeNativeMethods.ar_get_gl_accounts((Int16)armFileNum, (Int16)glmFileNum, customerGLPrefixBuilder, accrualCreditAccountBuilder, cashCreditAccountBuilder);
            accrualCreditAccount = accrualCreditAccountBuilder.ToString();
            cashCreditAccount = cashCreditAccountBuilder.ToString();
            return ok;
        }

        /// <summary>
        /// Checks if LLC.CSC path can be resolved 
        /// Checks if ARM file is opened for read, if not then opens them for read
        /// Checks if there is a GLM record exists for given GL
        /// If multiple occurrences of GLM record exist for given GL, it will return error
        /// If no GLM record exists for given GL, it will return error
        /// If single occurrences of GLM record exist for given GL, 
        ///     If GLM account is status 1, it will return 1
        ///     If GLM account is status 2, it will return 2
        ///     If GLM account is status 3, it will return 3
        ///     If GLM account is status 4, it will return 4
        /// Important Note: CENTRE Database scripting with timeout protection is implemented within this method 
        /// </summary>
        /// <param name="armFileNum">File number of ARM file</param>
        /// <param name="glmFileNum">File number of GLM file</param>
        /// <param name="acctgMth">the accounting month</param>
        /// <param name="acctgDay">the accounting day</param>
        /// <param name="acctgYear">the accounting year</param>
        /// <param name="accountToValidate">the account to validate</param>
        /// <returns>Returns 1 if the GLM status is 1; 2 if the GLP status is 2; 3 if GL file error; 4 GLM status 4</returns>
        public static short FutureOrClosedGLPerWarn(int armFileNum, int glmFileNum, short acctgMth, short acctgDay, short acctgYear, String accountToValidate)
        {
            StringBuilder accountToValidateBuilder = new StringBuilder(accountToValidate);
            short returnCode = SafeNativeMethods.ar_gl_period_warn((Int16)armFileNum, (Int16)glmFileNum, acctgMth, acctgDay, acctgYear, accountToValidateBuilder);
            return returnCode;
        }
    }
}
