/*
 * Holds constant command-name strings for payroll services covering GL accounts, accounting
 * periods and intercompany accounts. Each group pairs a get and an update command for one source
 * with a matching pair for Config, and two groups add a read-only command. Callers refer to these
 * constants instead of repeating the literals, so changing a value here changes the command every
 * caller requests.
 */
using Sage.Data.AOF;
namespace Sage.Business.CRE.Payroll
{
	/// <summary>
	/// Internal command name constants for payroll services.
	/// </summary>
    internal class InternalPRServiceConstants
    {
        #region Constructor

        /// <summary>
        /// The private constructor stops instances from being created; every member is a const used
        /// through the class name.
        /// </summary>
        private InternalPRServiceConstants()
        {
        }

        #endregion Constructor

        #region Fields

        #region PRGLAccounts Commands

        //PRGLAccounts Service
        public const string PRGLAccounts_FromPRS_GetCommand = "GetPRGLAccounts_FromPRS";
        /// <summary>
        /// Each value keeps the constant's name with its verb moved to the front, for example
        /// PRGLAccounts_FromConfig_GetCommand becomes "GetPRGLAccounts_FromConfig".
        /// </summary>
        public const string PRGLAccounts_FromConfig_GetCommand = "GetPRGLAccounts_FromConfig";
        public const string PRGLAccounts_InPRS_UpdateCommand = "UpdatePRGLAccounts_InPRS";
        public const string PRGLAccounts_InConfig_UpdateCommand = "UpdatePRGLAccounts_InConfig";
        #endregion

        #region PRAccountingPeriods Commands

        //PRAccountingPeriods Service
        public const string PRAccountingPeriods_FromPRM_GetCommand = "GetPRAccountingPeriods_FromPRM";
        public const string PRAccountingPeriods_FromConfig_GetCommand = "GetPRAccountingPeriods_FromConfig";
        public const string PRAccountingPeriods_InPRM_UpdateCommand = "UpdatePRAccountingPeriods_InPRM";
        public const string PRAccountingPeriods_InConfig_UpdateCommand = "UpdatePRAccountingPeriods_InConfig";
        /// <summary>
        /// This is the only accounting-period command outside the get/update pairs.
        /// </summary>
        public const string PRAccountingPeriods_ReadOnlyPeriodsCommand = "ReadOnlyPRAccountingPeriods";
        #endregion

        #region Intercompany Commands
        public const string PRIntercompanyAccounts_ReadOnlyIntercompanyCommand = "ReadOnlyPRIntercompanyAccounts";
        public const string PRIntercompanyAccounts_FromPRS_GetCommand = "GetPRIntercompanyAccounts_FromPRS";
        public const string PRIntercompanyAccounts_FromConfig_GetCommand = "GetPRIntercompanyAccounts_FromConfig";
        public const string PRIntercompanyAccounts_InPRS_UpdateCommand = "UpdatePRIntercompanyAccounts_InPRS";
        public const string PRIntercompanyAccounts_InConfig_UpdateCommand = "UpdatePRIntercompanyAccounts_InConfig";
        #endregion

        #endregion
    }
}
