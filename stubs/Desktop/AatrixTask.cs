// Stand-in for the payroll program's Tax Forms and eFiling tasks: like the payroll host, it sets the COM class's
// AatrixMode (--mode State|Federal|Australia|Canada|HRForms) and calls AatrixFormSelectionUI.LaunchAatrixDialog().
// The Aatrix Forms program it starts is the stand-in built beside this program (stubs/AatrixForms).
using System;
using System.IO;
using PRUtility;
using Sage.STO.AatrixIntegration;

namespace Sage.Desktop
{
    internal static class AatrixTask
    {
        public static int Run(string dataFolder)
        {
            string[] args = System.Environment.GetCommandLineArgs();
            int modeIndex = Array.IndexOf(args, "--mode");
            AatrixMode mode = modeIndex > 0 && modeIndex + 1 < args.Length ? (AatrixMode)Enum.Parse(typeof(AatrixMode), args[modeIndex + 1], true) : AatrixMode.Federal;
            Setup.pathToAatrixApp = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../AatrixForms/bin/Release"));
            new AatrixFormSelectionUI { AatrixMode = mode }.LaunchAatrixDialog();
            return 0;
        }
    }
}
