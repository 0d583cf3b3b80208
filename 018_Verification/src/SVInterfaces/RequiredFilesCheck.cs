using System;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using Sage.Environment.Verification.Internal;
using Sage.Environment.Verification.ObjectModel;

namespace Sage.Environment.Verification
{
    /// <summary>
    /// Defines a specialized <see cref="ISystemCheck"/> that checks for the presence of a given required file.
    /// </summary>
    public abstract class RequiredFilesCheck : SystemCheck
    {
        /// <summary>
        /// Initializes a new instance of <see cref="RequiredFilesCheck"/>.
        /// </summary>
        protected RequiredFilesCheck()
            : base(Strings.RequiredFilesCheckTitle)
        { }

        /// <summary>
        /// Gets the <see cref="IList{T}"/> of strings representing the path and file name of file required by verification.
        /// </summary>
        /// <value>
        /// An <see cref="IList{T}"/> of strings representing the path and file name of file required by verification.
        /// </value>
        /// <remarks>
        /// Each entry is a string of the entire file name and path (the same string that would be passed to methods like File.Exists.)
        ///</remarks>
        protected abstract ReadOnlyCollection<string> RequiredFileNamesAndPaths { get; }

        /// <summary>
        /// Executes the specific operation that was requested.
        /// </summary>
        /// <returns>
        /// The <see cref="ISystemCheckResult"/> that is the result of the operation.
        /// </returns>
        [SuppressMessage("Microsoft.Naming", "CA1720", Justification="We will change the IArgumentProvider to use a SymbolProvider as it's name instead.")]
        protected override ISystemCheckResult DoExecute()
        {
            bool foundOne = false;
            ReadOnlyCollection<string> requiredFiles = this.RequiredFileNamesAndPaths;

            foreach (string eachFile in requiredFiles)
            {
                foundOne = this.CheckForRequiredFile(eachFile) ? foundOne : true;
            }

            SystemCheckResult retVal = null;
            if (foundOne)
            {
                retVal = SystemCheckResult.CreateFailResult(
                    this, 
                    Strings.RequiredFilesCheckFailed, 
                    new SystemCheckFailureInfo(Strings.RequiredFilesFix));
            }
            else
            {
                retVal = SystemCheckResult.CreatePassResult(
                    this, 
                    Strings.RequiredFilesCheckPassed);
            }
            return retVal;
        }

        private bool CheckForRequiredFile(string fileNameAndPath)
        {
            bool fileExists = File.Exists(fileNameAndPath);

            string value = string.Format(
                    CultureInfo.CurrentUICulture,
                    fileExists ? Strings.FileFoundFormat : Strings.FileNotFoundFormat, Path.GetDirectoryName(fileNameAndPath));
            this.AddDetailsNamedValueItem(Path.GetFileName(fileNameAndPath), value);

            return fileExists;
        }
    }
}
