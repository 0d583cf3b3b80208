/*
 * Defines two serializable exception types that add no members beyond the standard Exception
 * constructors, so a catch block can tell the two cases apart by type alone.
 */
using System;

namespace Sage.STO.AatrixIntegration
{
    [Serializable()]
    public class AatrixErrorException : Exception
    {
        public AatrixErrorException() { }
        public AatrixErrorException(string message) : base(message) { }
        public AatrixErrorException(string message, Exception innerException) : base(message, innerException) { }
        /// <summary>
        /// The protected serialization constructor lets this [Serializable] exception be rebuilt
        /// from SerializationInfo when an instance is deserialized.
        /// </summary>
        protected AatrixErrorException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
    }

    [Serializable()]
    public class AatrixLogOnlyException : Exception
    {
        public AatrixLogOnlyException() { }
        public AatrixLogOnlyException(string message) : base(message) { }
        public AatrixLogOnlyException(string message, Exception innerException) : base(message, innerException) { }
        protected AatrixLogOnlyException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
    }
}
