/*
 * Declares ar_fg_post_for_sps in ARcommon.dll, a cdecl native call for a batch. It takes the batch
 * ID, source and task, an init flag, and short arguments named for AR, CM, GL, JC and TX files,
 * and it returns an int.
 */
using System.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;
namespace Sage.CRE300.Accounting.ARPostingWrapper
{
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static class SafeNativeMethods
    {
        //--------------v----------------------------structure layout constants
        private const string m_ARDllName = "ARcommon.dll";

        /// <summary>
        /// sbMessage receives text from the native side, so its capacity should be at least
        /// messageLength; a smaller buffer lets the native code write past it.
        /// </summary>
        [DllImport(
            m_ARDllName
            , CallingConvention = CallingConvention.Cdecl
            , BestFitMapping = false
            , ThrowOnUnmappableChar = true)]
        internal static extern int ar_fg_post_for_sps(
            StringBuilder batchID
            , short batchSource
            , short taskID
            , bool bInit
            , short currentARA
            , short masterARM
            , short newART
            , short currentART
            , short masterCMM
            , short registerCMT
            , short activeCNT
            , short masterGLM
            , short newGLT
            , short currentGLT
            , short masterJCM
            , short newJCT
            , short currentJCT
            , short masterTXM
            , StringBuilder sbMessage
            , int messageLength
            );

    }

}
