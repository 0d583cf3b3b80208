using System;
using System.IO;

namespace Sage.STO.AatrixIntegration
{
    /// <summary>
    /// Opens the Aatrix Forms program.
    /// </summary>
    public static class Run
    {
        /// <summary>
        /// Writes the configuration file for a form (the AUF of the mode, the form, the FEIN, the operation mode and
        /// history filter) in the company's Aatrix folder and starts the Aatrix Forms program on it.
        /// </summary>
        public static bool LaunchFormsViewer(String fein, String formName, String mode, String folder,
            eOperationMode operationMode, eHistoryFilter historyFilter, bool nonUS)
        {
            String configurationFile = Path.Combine(folder, mode + ".cfg");
            File.WriteAllLines(configurationFile, new[]
            {
                "AUF=" + Setup.GetOutputFullFilePath(mode, folder), "Form=" + formName, "FEIN=" + fein,
                "OperationMode=" + operationMode, "HistoryFilter=" + historyFilter, "NonUS=" + nonUS,
            });
            ProgramLauncher launcher = new ProgramLauncher(Setup.pathToAatrixApp, Setup.VendorCode) { Key = Setup.Key };
            return launcher.LaunchFormsViewer(configurationFile);
        }
    }
}
