/*
 * Reports whether application administrator credentials are required, as a serialized response
 * built either from traces and the flag, or from errors, a suggested retry interval and traces.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Sage.ELNETIA.CloudConnector.Integration.Interfaces.DataContracts
{
    [DataContract]
    public class ApplicationAdministratorCredentialsRequiredResponse : Response
    {
        public ApplicationAdministratorCredentialsRequiredResponse(IEnumerable<string> traces, bool isRequired)
            : base(traces)
        {
            IsRequired = isRequired;
        }

        /// <summary>
        /// IsRequired keeps its default false on this error path.
        /// </summary>
        public ApplicationAdministratorCredentialsRequiredResponse(IEnumerable<ErrorInformation> errors, TimeSpan? suggestedRetryInterval, IEnumerable<string> traces)
            : base(errors, suggestedRetryInterval, traces)
        {
        }

        [DataMember]
        public bool IsRequired { get; private set; }
    }
}
