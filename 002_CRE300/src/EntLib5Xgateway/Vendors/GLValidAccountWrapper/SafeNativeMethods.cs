/*
 * Binds one function from the native GLcommon.dll: it takes a 16-bit file number and an ANSI
 * string buffer, and returns a bool.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;
using System.Text;

namespace Sage.CRE300.Accounting.GLValidAccountWrapper
{
    /// <summary>
    /// Skips the runtime's unmanaged-code permission check on each call.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    internal static class SafeNativeMethods
    {
        private const String m_GLDllName = "GLcommon.dll";

        /// <summary>
        /// With best-fit mapping off, a character that has no ANSI equivalent throws instead of
        /// being silently substituted.
        /// </summary>
        [DllImport(m_GLDllName, SetLastError = false, ThrowOnUnmappableChar = true, CharSet = CharSet.Ansi, BestFitMapping = false)]

        internal static extern bool gl_valid_account_sps(Int16 fileNum, [MarshalAs(UnmanagedType.LPStr)]StringBuilder glAccount);
    }
}
