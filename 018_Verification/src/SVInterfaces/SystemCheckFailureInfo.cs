using System;
using Sage.Environment.Verification.Internal;
using Sage.Environment.Verification.ObjectModel;

namespace Sage.Environment.Verification
{
    /// <summary>
    /// A simple class representing a <see cref="ISystemCheckFailureInfo"/>.
    /// </summary>
    [Serializable]
    public sealed class SystemCheckFailureInfo : ISystemCheckFailureInfo
    {
        #region Private variables
        private readonly string _howToFixProblem;
        private readonly IProblemFixerInfo _problemFixerInfo;
        #endregion

        #region Constructors
        /// <summary>
        /// Initializes a new instance of <see cref="SystemCheckFailureInfo"/> with the given <paramref name="howToFixProblem"/>.
        /// </summary>
        /// <param name="howToFixProblem">
        /// Specifies the resolution to be shown to the user for how they should change their environment to resolve the system configuration
        /// error. For example: Make the file a R/W access by opening Windows Explorer, right click the file, Properties, General Tab...
        /// </param>
        public SystemCheckFailureInfo(string howToFixProblem)
            : this(howToFixProblem, null)
        { }

        /// <summary>
        /// Initializes a new instance of <see cref="SystemCheckFailureInfo"/> with the given
        /// <paramref name="problemFixerInfo"/>.
        /// </summary>
        /// <param name="problemFixerInfo">
        /// The <see cref="IProblemFixerInfo"/> item to be included in the <see cref="SystemCheckFailureInfo"/>.
        /// </param>
        public SystemCheckFailureInfo(IProblemFixerInfo problemFixerInfo)
            : this(Strings.FixIsAvailable, problemFixerInfo)
        { }

        /// <summary>
        /// Initializes a new instance of <see cref="SystemCheckFailureInfo"/> with the given <paramref name="howToFixProblem"/> and
        /// <paramref name="problemFixerInfo"/>.
        /// </summary>
        /// <param name="howToFixProblem">
        /// Specifies the resolution to be shown to the user for how they should change their environment to
        /// resolve the system configuration
        /// error. For example: Make the file a R/W access by opening Windows Explorer, right click the file,
        /// Properties, General Tab...
        /// </param>
        /// <param name="problemFixerInfo">
        /// The <see cref="IProblemFixerInfo"/> item to be included in the <see cref="SystemCheckFailureInfo"/>.
        /// </param>
        public SystemCheckFailureInfo(string howToFixProblem, IProblemFixerInfo problemFixerInfo)
        {
            if (string.IsNullOrEmpty(howToFixProblem))
            {
                throw new ArgumentException(
                    string.Format(
                        System.Threading.Thread.CurrentThread.CurrentCulture,
                        Internal.Strings.EmptyStringErrorFormat, "howToFixProblem", typeof(SystemCheckResult).FullName + "..ctor"), "howToFixProblem");
            }
            _howToFixProblem = howToFixProblem;
            _problemFixerInfo = problemFixerInfo;
        }

        #endregion


        #region Implement the 'ISystemCheckFailureInfo' interface

        /// <summary>
        /// The value representing how to fix the problem.
        /// </summary>
        public string HowToFixProblem
        {
            get { return _howToFixProblem; }
        }

        /// <summary>
        /// Gets the 'how to fix the problem via SSV' bundle.
        /// </summary>
        /// <value>
        /// The sytem verifier bundle value.
        /// </value>
        public IProblemFixerInfo ProblemFixerInfo
        {
            get { return _problemFixerInfo; }
        }
        #endregion
    }
}
