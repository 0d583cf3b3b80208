/*
 * Records and reads the version for which system verification last completed, keyed by the value
 * name in m_regName. HasCompletedMachineLevelSSV compares that value under the local-machine cache
 * key with the caller's version. PutSSVSettings takes one of two paths by execution context.
 * PostProductInstall writes a one-line settings text file into the first configured data directory
 * it finds. Every other context stores the value under the same cache key path in the current-user
 * hive.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using Microsoft.Win32;
using Sage.Diagnostics;
using Sage.LinkedSourceCodeFiles;
using Sage.Environment.Verification.Internal;

namespace Sage.Environment.Verification
{
    /// <summary>
    /// Refactor out of the STO Registry stuff
    /// </summary>
    public static class SVRegistry
    {
        public static string RegistryKey
        {
            get
            {
                // The invariant culture keeps the key path free of culture-specific formatting,
                // giving LibraryRegistryKeyName followed by "System Verifier\Cache".
                return string.Format(CultureInfo.InvariantCulture, @"{0}\{1}\Cache", LibraryConstants.LibraryRegistryKeyName, "System Verifier");
            }
        }

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        [SuppressMessage("Microsoft.Design", "CA1047:DoNotDeclareProtectedMembersInSealedTypes")]
        public static bool HasCompletedMachineLevelSSV(string currentVersion)
        {
            try
            {
                using (RegistryKey regKey = Registry.LocalMachine.OpenSubKey(RegistryKey, false))
                {
                    if (regKey != null)
                    {
                        // Convert.ToString turns a missing value into an empty string, so an
                        // absent value never equals a non-empty version.
                        return Convert.ToString(regKey.GetValue(m_regName)) == currentVersion;
                    }
                }
            }
            catch
            {
                //not eventlogging this because we should be eventlogging this elsewhere on failure, nothing to really eventlog
            }
            // Reached when the key does not exist or when any exception was swallowed above.
            return false;
        }

        /// <summary>
        /// Puts the STO SSV Settings that are needed at this point.
        /// </summary>
        public static void PutSSVSettings(ExecutionContext ssvType, string currentVersion)
        {
            string settingsFile = string.Empty;

            //PostProductInstall installation writes to a file
            if (ssvType == ExecutionContext.PostProductInstall)
            {
                // Each data-directory value read below comes from this key; if the key is absent,
                // settingsFile stays empty.
                RegistryKey regRootKey = Registry.LocalMachine.OpenSubKey(@"Software\Solvinor\General");
                if (regRootKey != null)
                {
                    // Depending on how the setup was run, the values may not be the same.  We'll check them in priority order.
                    settingsFile = regRootKey.GetValue("Local Application Data Directory", string.Empty) + Strings.SSVSettingsFile;
                    // GetValue falls back to an empty string, so the sum equals the bare settings
                    // file name only when the directory value is missing or empty. In that case
                    // the next value in priority order is tried.
                    if (settingsFile == Strings.SSVSettingsFile)
                    {
                        settingsFile = regRootKey.GetValue("Workstation App Data Directory", string.Empty) + Strings.SSVSettingsFile;
                    }
                    if (settingsFile == Strings.SSVSettingsFile)
                    {
                        settingsFile = regRootKey.GetValue("Application Data Directory", string.Empty) + Strings.SSVSettingsFile;
                    }
                }

                // With settingsFile still empty, the StreamWriter constructor throws and the catch
                // below swallows it, so nothing is written.
                try
                {
                    // Passing false overwrites any existing file rather than appending to it.
                    StreamWriter textfileWriter = new StreamWriter(settingsFile, false);
                    // The file holds a single key=value line, for example "CurrentSTOVersion="
                    // followed by currentVersion.
                    string settingToWrite = "CurrentSTOVersion=" + currentVersion;
                    textfileWriter.WriteLine(settingToWrite);
                    textfileWriter.Flush();
                    textfileWriter.Close();
                }
                catch (Exception)
                {
                }
            }
            else 
            {
                try
                {
                    // The key is opened writable and created when missing, so the first run for a
                    // user still gets a key.
                    RegistryKey machKey = Registry.CurrentUser.OpenSubKey(RegistryKey, true);
                    if (machKey == null)
                    {
                        machKey = Registry.CurrentUser.CreateSubKey(RegistryKey);
                    }
                    // This is the same value name that HasCompletedMachineLevelSSV reads, though
                    // that method reads the local-machine hive.
                    machKey.SetValue(m_regName, currentVersion);
                    EventLogger.WriteMessage("Sage", string.Format("Setting the SSV {0} flag to '{1}' for user '{2}'.", "CurrentSTOVersion", currentVersion, System.Environment.UserName), MessageType.Information);
                }
                catch
                {
                    //not eventlogging this because we should be eventlogging this elsewhere on failure, nothing to really eventlog
                }
            }
        }

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        [SuppressMessage("Microsoft.Design", "CA1047:DoNotDeclareProtectedMembersInSealedTypes")]
        public static bool HasCompletedAppStartup(string currentVersion)
        {
            return false;
        }

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        [SuppressMessage("Microsoft.Design", "CA1047:DoNotDeclareProtectedMembersInSealedTypes")]
        public static void SetCurrentSTOVersion(string currentVersion)
        {
        }

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        [SuppressMessage("Microsoft.Design", "CA1047:DoNotDeclareProtectedMembersInSealedTypes")]
        public static bool HasCompletedPostInstallSSV(string currentVersion)
        {
            return false;
        }

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        [SuppressMessage("Microsoft.Design", "CA1047:DoNotDeclareProtectedMembersInSealedTypes")]
        public static void SetPostInstallVersion(string currentVersion)
        {
        }

        /// <summary>
        /// The value name is shared by the registry read and write paths.
        /// </summary>
        private static string m_regName = "CurrentSTOVersion";
    }
}
