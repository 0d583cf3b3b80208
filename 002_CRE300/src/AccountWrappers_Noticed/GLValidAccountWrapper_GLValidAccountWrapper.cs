using System;
using System.Text;

namespace Sage.CRE300.Accounting.GLValidAccountWrapper
{
    /// <summary>
    /// Wrapper for SageERP300 CRE Embedded Dll
    /// </summary>
    public class GLValidAccountWrapper
    {
        /// <summary>
        /// Wrapping the gl_valid_account_sps native method, used for Account Validation, Account Alias conversion
        /// </summary>
        /// <param name="fileNum">the file number of GL master</param>
        /// <param name="glAccount">Account to validate/convert</param>
        /// <returns>true or false
        /// For example, Alias set at "TT-AAAA"
        /// if Alias Account 1234-T, this function will return false
        /// else if master Account 1234-01, it will return true
        /// </returns>
        public static bool ValidateGLAccount(int fileNum, String glAccount)
        {
            int AccountCharsAllowed = glAccount.Length * 2 + 100;

            StringBuilder glBuilder = new StringBuilder(glAccount, 0, glAccount.Length, AccountCharsAllowed);

            bool ok = SafeNativeMethods.gl_valid_account_sps((Int16)fileNum, glBuilder);

            return ok;
        }       
    }
}
