/*
 * Validates GL accounts and looks up AR credit accounts through the accounting wrappers, passing
 * the two file numbers given at construction to every call. ARToGLInterfaceActive and
 * GetGLAccounts cache their results per instance, so repeated calls skip the wrapper.
 * ValidateAccountsAgainstDate runs two passes: it checks that each account exists, then gets each
 * account's period status from FutureOrClosedGLPerWarn. GetMessage turns that status into a
 * warning, which lets validation continue, or into a blocking error.
 */
using System;
using Sage.Business.CRE;
using Sage.CRE300.Accounting.ARGLAccountWrapper;
using Sage.CRE300.Accounting.GLValidAccountWrapper;
using Sage.CRE300.AcctgInfrastructure.Interfaces.Service_Interfaces;
using Sage.CRE300.AcctgInfrastructure.Repositories;

namespace Sage.CRE300.AcctgInfrastructure.Services
{
    public class ARGLAccountService : IARGLAccountService
    {
        private int _armFileNum;
        private int _glmFileNum;
        /// <summary>
        /// Key for the one-entry GetGLAccounts cache; null means nothing is cached.
        /// </summary>
        private string _cachedCustomerGLPrefix;
        private string _cachedAccrualCreditAccount = string.Empty;
        private string _cachedCashCreditAccount = string.Empty;
        /// <summary>
        /// Stays null until the first ARToGLInterfaceActive call fills it.
        /// </summary>
        private bool? _arToGLInterfaceActive = null;

        public ARGLAccountService(int armFileNum, int glmFileNum)
        {
            _armFileNum = armFileNum;
            _glmFileNum = glmFileNum;
        }

        #region Auto Generated Methods

/// <summary>
/// Method to validate the specified GL account and determine the current GL period status.
/// </summary>
/// <param name = "acctgDate">Accounting date to check the GL period against.</param>
/// <param name = "accountToValidate">Account Number or Prefix</param>
public short FutureOrClosedGLPerWarn(DateTime acctgDate, string accountToValidate)
        {
            // Month, day and year of the date are passed as separate Int16 values.
            return ARGLAccountWrapper.FutureOrClosedGLPerWarn(_armFileNum,
                      _glmFileNum,
                      (Int16)acctgDate.Month,
                      (Int16)acctgDate.Day,
                      (Int16)acctgDate.Year,
                      accountToValidate);
        }

        #endregion Auto Generated Methods

        public bool ARToGLInterfaceActive()
        {
            // The interface is queried once per instance, so later calls return the first answer
            // even if the setting changes.
            if (!_arToGLInterfaceActive.HasValue)
            {
                AppInterfaceServices interfaceServices = new AppInterfaceServices();
                IAppInterface interfaceInfoObj = null;
                // Only the boolean result is kept; the interface info object is discarded.
                _arToGLInterfaceActive = interfaceServices.GetActiveInterfaceInfo("AR", "GL", out interfaceInfoObj);
            }
            return _arToGLInterfaceActive.Value;
        }

        public bool GetGLAccounts(string customerGLPrefix, ref string accrualCreditAccount, ref string cashCreditAccount)
        {
            // Only a prefix equal to the last successful lookup hits the cache; a null prefix
            // never does, because the cached prefix must be non-null.
            if (_cachedCustomerGLPrefix != null && customerGLPrefix == _cachedCustomerGLPrefix)
            {
                accrualCreditAccount = _cachedAccrualCreditAccount;
                cashCreditAccount = _cachedCashCreditAccount;
                return true;
            }
            bool result = ARGLAccountWrapper.GetGLAccounts(_armFileNum, _glmFileNum, customerGLPrefix, out accrualCreditAccount, out cashCreditAccount);
            // A failed lookup clears the key so the next call retries; the stored account values
            // are then not read until a successful lookup replaces them.
            _cachedCustomerGLPrefix = result ? customerGLPrefix : null;
            _cachedAccrualCreditAccount = accrualCreditAccount;
            _cachedCashCreditAccount = cashCreditAccount;
            return result;
        }

        /// <summary>
        /// Streamlined method to validate a list of accounts against a date, and get the warning/error message.
        /// </summary>
        public bool ValidateAccountsAgainstDate(DateTime acctgDate, string[] accountsToValidate, out string strWarnOrErrorMsg)
        {
            strWarnOrErrorMsg = "";

            // First pass: one invalid account stops validation before any period check. An empty
            // array returns true with an empty message.
            foreach (string account in accountsToValidate)
            {
                bool result;
                result = GLValidAccountWrapper.ValidateGLAccount(_glmFileNum, account);
                if (!result)
                {
                    strWarnOrErrorMsg = String.Format("A GL account is invalid: {0}.", account);
                    return false;
                }
            }

            foreach (string account in accountsToValidate)
            {
                Int16 errorID;
                string errorOrWarnMsg;
                bool result;

                // Second pass: this runs only after every account has passed the first pass.
                errorID = FutureOrClosedGLPerWarn(acctgDate, account);
                errorOrWarnMsg = string.Empty;
                result = GetMessage(errorID, account, out errorOrWarnMsg);
                if (!result)
                {
                    // A blocking status discards any warnings gathered so far and returns only its
                    // own message.
                    strWarnOrErrorMsg = errorOrWarnMsg;
                    return false;
                }
                else
                {
                    if (errorOrWarnMsg != string.Empty)
                    {
                        if (strWarnOrErrorMsg != string.Empty)
                        {
                            // Warnings are joined with a carriage return, so two accounts in
                            // future periods give two lines.
                            strWarnOrErrorMsg += "\r";
                        }
                        strWarnOrErrorMsg += errorOrWarnMsg;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// The numeric values must match the codes that FutureOrClosedGLPerWarn returns, because
        /// GetMessage casts the raw code straight to this enum.
        /// </summary>
        private enum GLPeriodStatusEnum
        {
            Valid = 0,
            ARID_ENTER_PAYMENTS_DEPOSIT_DATE_IS_FOR_FUTURE_YEAR = 1,
            ARID_GLWARN_FUTURE_WARN_SPS = 2,
            GL_PERIOD_CLS_ALLOW = 3,
            GL_PERIOD_CLS_DONT_ALLOW = 4,
        }

        private bool GetMessage(Int16 errorID, string account, out string errorOrWarnMsg)
        {
            errorOrWarnMsg = "";
            bool bValidated = false;

            GLPeriodStatusEnum error = (GLPeriodStatusEnum)errorID;
            switch (error)
            {
                case GLPeriodStatusEnum.Valid:
                    errorOrWarnMsg = "";
                    bValidated = true;
                    break;

                case GLPeriodStatusEnum.GL_PERIOD_CLS_ALLOW:
                    errorOrWarnMsg = string.Format("The deposit date for a GL account is for a closed GL period: {0}.", account);
                    bValidated = true;
                    break;

                case GLPeriodStatusEnum.GL_PERIOD_CLS_DONT_ALLOW:
                    errorOrWarnMsg = string.Format("The deposit date for a GL account is for a closed GL period: {0}. Entry not allowed.", account);
                    bValidated = false;
                    break;

                case GLPeriodStatusEnum.ARID_GLWARN_FUTURE_WARN_SPS:
                    errorOrWarnMsg = string.Format("The deposit date for a GL account is for a future GL period: {0}.", account);
                    bValidated = true;
                    break;

                // Any code without a case, including 1, returns false with an empty message, so
                // ValidateAccountsAgainstDate fails without any text.
                default:
                    errorOrWarnMsg = "";
                    break;
            }
            return bValidated;
        }
    }
}
