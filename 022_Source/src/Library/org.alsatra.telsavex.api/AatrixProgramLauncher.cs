using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace Sage.STO.AatrixIntegration
{
    public class ProgramLauncher
    {
        private String _aatrixLocation;
        private String _vendorCode;
        public String Key { get; set; }

        public ProgramLauncher(String aatrixLocation, String vendorCode)
        {
            if (String.IsNullOrEmpty(aatrixLocation))
            {
                throw new ArgumentOutOfRangeException("aatrixLocation", "Missing argument: aatrixLocation may not be null or empty.");
            }

            if (String.IsNullOrEmpty(vendorCode))
            {
                throw new ArgumentOutOfRangeException("vendorCode", "Missing argument: vendorCode may not be null or empty.");
            }

            this._aatrixLocation = aatrixLocation;
            this._vendorCode = vendorCode;
        }

        /// <summary>
        /// Launches the Aatrix forms viewer with the specified configuration file.
        /// </summary>
        /// <param name="configurationFile">Path to configuration file.</param>        
        /// <exception cref="FileNotFoundException">AatrixForms.exe not found in the Aatrix location.</exception>        
        public bool LaunchFormsViewer(String configurationFile)
        {
            if (String.IsNullOrEmpty(configurationFile))
            {
                throw new ArgumentOutOfRangeException("configurationFile", "Missing argument: configurationFile may not be null or empty.");
            }

            // Verify that the AatrixForms.exe file exists
            String executablePath = Path.Combine(_aatrixLocation, "AatrixForms.exe");
            this.ValidateExecutablePath(executablePath);

            // Build the command string
            StringBuilder sb = new StringBuilder();
            sb.Append("/v " + _vendorCode + " ");
            sb.Append("/cfg " + "\"" + configurationFile + "\" ");

            if (!String.IsNullOrEmpty(Key))
            {
                sb.Append("/key " + Key);
            }

            // Start the process
            Process process = new Process();
            process.StartInfo.FileName = executablePath;
            process.StartInfo.Arguments = sb.ToString();

            if (process.Start())
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Runs the Aatrix forms program in update-check mode and waits until it has exited. The exit code of the
        /// program is returned as the result of the update check.
        /// </summary>
        /// <exception cref="FileNotFoundException">AatrixForms.exe not found in the Aatrix location.</exception>        
        public eUpdateCheckResult CheckForUpdates()
        {
            // If we are already doing an update check, don't bother coming in here.
            if (checkingForUpdates)
            {
                throw new AatrixErrorException("");
            }

            checkingForUpdates = true;
            eUpdateCheckResult updateResult;

            try
            {
                // Verify that the AatrixForms.exe file exists
                String executablePath = Path.Combine(_aatrixLocation, "AatrixForms.exe");
                this.ValidateExecutablePath(executablePath);

                // Build the command string
                StringBuilder sb = new StringBuilder();
                sb.Append("/v " + _vendorCode + " ");
                sb.Append("/update check");

                // Setup the process
                Process process = new Process();
                process.StartInfo.UseShellExecute = false;
                process.StartInfo.FileName = executablePath;
                process.StartInfo.Arguments = sb.ToString();            
                process.EnableRaisingEvents = true;

                // Start the process
                if (process.Start())
                {
                    // Wait until the process has exited
                    while (!process.HasExited)
                    {
                        Thread.Sleep(50);
                        Application.DoEvents();                    
                    }

                    updateResult = (eUpdateCheckResult)process.ExitCode;
                }
                else
                {
                    updateResult = eUpdateCheckResult.Failure;
                }
            }
            finally
            {
                checkingForUpdates = false;
            }

            return updateResult;
        }

        private static bool checkingForUpdates = false;

        /// <summary>
        /// Starts the Aatrix forms program in update mode without waiting for it to finish.
        /// </summary>
        /// <exception cref="FileNotFoundException">AatrixForms.exe not found in the Aatrix location.</exception>
        public void DoUpdate()
        {
            // Verify that the AatrixForms.exe file exists
            String executablePath = Path.Combine(_aatrixLocation, "AatrixForms.exe");
            this.ValidateExecutablePath(executablePath);

            // Build the command string
            StringBuilder sb = new StringBuilder();
            sb.Append("/v " + _vendorCode + " ");
            sb.Append("/update");            

            Process process = new Process();
            process.StartInfo.UseShellExecute = false;
            process.StartInfo.FileName = executablePath;
            process.StartInfo.Arguments = sb.ToString();

            process.Start();
        }

        private void ValidateExecutablePath(String executablePath)
        {
            // If the file doesn't exist, throw an exception
            if (!File.Exists(executablePath))
            {
                throw new FileNotFoundException(@"AatrixForms.exe not found in " + _aatrixLocation + @" folder.");
            }
        }

        private void ValidateConfigurationFileExists(String configurationFilePath)
        {
            // If the file doesn't exist, throw an exception
            if (!File.Exists(configurationFilePath))
            {
                throw new FileNotFoundException(@"Specified configuration file (" + configurationFilePath + @") not found.");
            }
        }
    }
}
