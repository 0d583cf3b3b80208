using System.Runtime.InteropServices;
using System.Text;

namespace Sage.CRE300.Accounting
{
    /// This attribute is used to declare that
    /// callers of all methods on the class will be checked at runtime to ensure
    /// that they have permission to call unmanaged code
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static class SafeNativeMethods
    {

        //--------------v----------------------------structure layout constants
        private const string m_tclDllName = "tcl.dll";    //the name of the native c++ dll

        [DllImport(
            m_tclDllName
            , CallingConvention = CallingConvention.Cdecl
            , BestFitMapping = false
            , ThrowOnUnmappableChar = true)]
        internal static extern int tclPInvokeWrapperRepTermCode(
            int maxCharsAllowed, //the description to replace with a max allowable backup for error checking
            [MarshalAs(UnmanagedType.LPStr)] StringBuilder inoutDescToReplace //the description to replace in, and the dest of the replacement


            );

        [DllImport(
            m_tclDllName
            , CallingConvention = CallingConvention.Cdecl
            , BestFitMapping = false
            , ThrowOnUnmappableChar = true)]
        internal static extern int tclPInvokeWrapperGetCustomList(
            int intMaxCharsAllowed, //the description to replace with a max allowable backup for error checking
            int fieldCode, //the field (i.e. ClientRef) to get a list for
            [MarshalAs(UnmanagedType.LPStr)] StringBuilder outCustomListCommaDelimited,     //the list of description terms that are in the appropriate section corresponding to the field code
            [MarshalAs(UnmanagedType.LPStr)] StringBuilder out50CharDefaultValue   //the operator stamp to validate the default value against in case it needs replacing due to "operator control"


            );

        [DllImport(
            m_tclDllName
            , CallingConvention = CallingConvention.Cdecl
            , BestFitMapping = false
            , ThrowOnUnmappableChar = true)]
        internal static extern int tclPInvokeWrapperGetFieldWidth( 
            int fieldCode,      //the field code to get the fieldwidth for
            int sectionNumber   //the section to map the field code definition against to get the custom field width
            ); 
      
        [DllImport(
            m_tclDllName
            , CallingConvention = CallingConvention.Cdecl
            , BestFitMapping = false
            , ThrowOnUnmappableChar = true)]
        internal static extern int tclPInvokeWrapperGetCapitals( 
            int fieldCode,      //the field code to get the fieldwidth for
            int sectionNumber   //the section to map the field code definition against to get the custom field width
            ); 



       
    }
}
