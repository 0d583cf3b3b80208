using System;
using Sage.Environment.Verification.ObjectModel;

namespace Sage.Environment.Verification
{
    /// <summary>
    /// Represents the results of an operation performed by an <see cref="IProblemFixer"/>.
    /// </summary>
    [Serializable]
    public class ProblemFixerResult : IProblemFixerResult
    {
        private ProblemFixerStatus status;
        private string messageOverride;

        /// <summary>
        /// Initializes a new instance of <see cref="ProblemFixerResult"/>.
        /// </summary>
        /// <param name="problemFixStatus">
        /// The <see cref="ProblemFixerStatus"/> to be assigned to the <see cref="IProblemFixerResult"/>.
        /// </param>
        public ProblemFixerResult(ProblemFixerStatus problemFixStatus)
        {
            status = problemFixStatus;
        }

        /// <summary>
        /// Initializes a new instance of <see cref="ProblemFixerResult"/>.
        /// </summary>
        /// <param name="problemFixStatus">
        /// The <see cref="ProblemFixerStatus"/> to be assigned to the <see cref="IProblemFixerResult"/>.
        /// </param>
        /// <param name="userMessageOverride">
        /// A specific message about the result of the <see cref="IProblemFixer"/> execution to
        /// be presented to the user. If this is set to an empty string or <code>null</code>
        /// then the default message for the <paramref name="problemFixStatus"/> will be used.
        /// </param>
        public ProblemFixerResult(ProblemFixerStatus problemFixStatus, string userMessageOverride)
            : this(problemFixStatus)
        {
            messageOverride = userMessageOverride;
        }

        /// <summary>
        /// Gets the <see cref="ProblemFixerStatus"/> representing the result of an operation performed by an <see cref="IProblemFixer"/>.
        /// </summary>
        /// <value>
        /// The <see cref="ProblemFixerStatus"/> representing the result of an operation performed by an <see cref="IProblemFixer"/>.
        /// </value>
        /// <remarks>
        /// One of the pre-defined <see cref="ProblemFixerStatus"/> values or an application defined <see cref="ProblemFixerStatus"/> value. 
        /// </remarks>
        public ProblemFixerStatus Status
        {
            get
            {
                return status;
            }
        }

        /// <summary>
        /// Gets the message to be used in place of the normal message associated with the <see cref="ProblemFixerStatus"/>.
        /// </summary>
        public string UserMessageOverride
        {
            get
            {
                return messageOverride;
            }
        }
    }
}
