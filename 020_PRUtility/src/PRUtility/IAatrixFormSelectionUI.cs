using System;
using System.CodeDom.Compiler;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Windows.Forms;

namespace PRUtility
{
    /// <summary>
    /// COM interface definition for classes to display the Aatrix form selection dialog in Payroll
    /// </summary>
    [Guid("AFE77917-8ADD-4A2B-B783-D57D4EC7B9AA")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [AutomationProxy(true)]
    public interface IAatrixFormSelectionUI
    {
        /// <summary>
        ///  Show the dialog for aatrix window
        /// </summary>
        void LaunchAatrixDialog();

        AatrixMode AatrixMode { get; set; } //Define property in interface

    }
}
