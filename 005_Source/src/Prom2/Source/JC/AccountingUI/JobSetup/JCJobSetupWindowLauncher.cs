#region The code of AOF pickup (2014.03.05)

using System;
using System.Runtime.InteropServices;
using System.Windows;

namespace Sage.CRE300.AccountingUI.JC
{
    /// <summary>
    /// Summary description for JCJobSetupWindowLauncher.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisibleAttribute(true)]
    [ProgId("JCJobSetupWindowLauncher")]
    [Guid("b2a2c245-43a5-4ede-b364-991a75e3ad14")]
    public class JCJobSetupWindowLauncher : IJCJobSetupWindowLauncher
    {
        public void LaunchSetupWindow(int fileNum)
        {
        }

        //Default constructor for COM ("Type.GetType(progId, true)" fail if missing)
        public JCJobSetupWindowLauncher()
        {
        }
    }
}

#endregion
