using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Sage.ELNETIA.CloudConnector.Integration.Interfaces.DataContracts
{
    /// <summary>
    /// The answer to a cloud connector request: its result (in the derived response), or the errors that kept it
    /// from one and when to try again; the traces either way.
    /// </summary>
    [DataContract]
    public abstract class Response
    {
        protected Response(IEnumerable<string> traces)
        {
            Errors = new List<ErrorInformation>();
            Traces = (traces ?? Enumerable.Empty<string>()).ToList();
        }

        protected Response(IEnumerable<ErrorInformation> errors, TimeSpan? suggestedRetryInterval, IEnumerable<string> traces)
            : this(traces)
        {
            Errors = errors.ToList();
            SuggestedRetryInterval = suggestedRetryInterval;
        }

        [DataMember]
        public List<ErrorInformation> Errors { get; private set; }

        [DataMember]
        public TimeSpan? SuggestedRetryInterval { get; private set; }

        [DataMember]
        public List<string> Traces { get; private set; }
    }

    /// <summary>
    /// An error that kept a request from its result.
    /// </summary>
    [DataContract]
    public class ErrorInformation
    {
        public ErrorInformation(string message)
        {
            Message = message;
        }

        [DataMember]
        public string Message { get; private set; }
    }

    /// <summary>
    /// The kind of entity a report parameter refers to (none when null).
    /// </summary>
    [DataContract]
    public class EntityTypeTag
    {
    }
}
