using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Sage.ELNETIA.CloudConnector.Integration.Interfaces.DataContracts
{
    /// <summary>
    /// Whether the user and password are valid for the company.
    /// </summary>
    [DataContract]
    public class ValidCredentialsResponse : Response
    {
        public ValidCredentialsResponse(IEnumerable<string> traces, bool isValid)
            : base(traces)
        {
            IsValid = isValid;
        }

        public ValidCredentialsResponse(IEnumerable<ErrorInformation> errors, TimeSpan? suggestedRetryInterval, IEnumerable<string> traces)
            : base(errors, suggestedRetryInterval, traces)
        {
        }

        [DataMember]
        public bool IsValid { get; private set; }
    }

    /// <summary>
    /// Whether the user and password are those of an application administrator.
    /// </summary>
    [DataContract]
    public class ValidApplicationAdministratorResponse : Response
    {
        public ValidApplicationAdministratorResponse(IEnumerable<string> traces, bool isValid)
            : base(traces)
        {
            IsValid = isValid;
        }

        public ValidApplicationAdministratorResponse(IEnumerable<ErrorInformation> errors, TimeSpan? suggestedRetryInterval, IEnumerable<string> traces)
            : base(errors, suggestedRetryInterval, traces)
        {
        }

        [DataMember]
        public bool IsValid { get; private set; }
    }

    /// <summary>
    /// Whether the user and password are valid for the company data folder a connection names.
    /// </summary>
    [DataContract]
    public class ValidateConnectionResponse : Response
    {
        public ValidateConnectionResponse(IEnumerable<string> traces, bool isValid)
            : base(traces)
        {
            IsValid = isValid;
        }

        public ValidateConnectionResponse(IEnumerable<ErrorInformation> errors, TimeSpan? suggestedRetryInterval, IEnumerable<string> traces)
            : base(errors, suggestedRetryInterval, traces)
        {
        }

        [DataMember]
        public bool IsValid { get; private set; }
    }

    /// <summary>
    /// The connections (company data folders) the user and password are valid for.
    /// </summary>
    [DataContract]
    public class ValidConnectionsForCredentialsResponse : Response
    {
        public ValidConnectionsForCredentialsResponse(IEnumerable<string> traces, IEnumerable<Connection> connections)
            : base(traces)
        {
            Connections = connections.ToList();
        }

        public ValidConnectionsForCredentialsResponse(IEnumerable<ErrorInformation> errors, TimeSpan? suggestedRetryInterval, IEnumerable<string> traces)
            : base(errors, suggestedRetryInterval, traces)
        {
            Connections = new List<Connection>();
        }

        [DataMember]
        public List<Connection> Connections { get; private set; }
    }
}
