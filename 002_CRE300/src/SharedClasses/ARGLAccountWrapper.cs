/*
 * Declares two cdecl P/Invoke entry points in ARcommon.dll. ar_get_gl_accounts fills prefix and
 * credit account strings from AR and GL file numbers, and ar_gl_period_warn checks an account
 * against an accounting date. StringBuilder buffers need enough capacity before the call.
 */
using System.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;
namespace Sage.CRE300.Accounting.ARGLAccountWrapper
{
    /// <summary>
    /// Skips the runtime's per-call stack walk for unmanaged code permission.
    /// </summary>
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static class SafeNativeMethods
    {
        //--------------v----------------------------structure layout constants
        private const string m_ARDllName = "ARcommon.dll";

        /// <summary>
        /// The bool result marshals as a four-byte Win32 BOOL by default.
        /// </summary>
        [DllImport(
            m_ARDllName
            , CallingConvention = CallingConvention.Cdecl
            , BestFitMapping = false
            , ThrowOnUnmappableChar = true)]
        internal static extern bool ar_get_gl_accounts(
            short armFileNum
            , short glmFileNum
            , StringBuilder customerGLPrefix
            , StringBuilder accrualCreditAccount
            , StringBuilder cashCreditAccount
            );
    
        [DllImport(
            m_ARDllName
            , CallingConvention = CallingConvention.Cdecl
            , BestFitMapping = false
            , ThrowOnUnmappableChar = true)]
        internal static extern short ar_gl_period_warn(
            short armFileNum,
            short glmFileNum,
            short acctgMth,
            short acctgDay,
            short acctgYear,
            StringBuilder sbAaccountToValidate
            );

    }
}
