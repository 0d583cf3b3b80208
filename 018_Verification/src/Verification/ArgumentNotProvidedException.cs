using System;
using System.Runtime.Serialization;

namespace Sage.Environment.Verification
{
/// <summary>
/// Thrown when an <see cref="ObjectModel.ISystemCheck"/> needs an argument that the
/// <see cref="ObjectModel.IArgumentProvider"/> did not provide.
/// </summary>
[Serializable]
public class ArgumentNotProvidedException : Exception
    {
    public ArgumentNotProvidedException()
        { }

    public ArgumentNotProvidedException(string argumentName)
        : base(argumentName)
        { }

    public ArgumentNotProvidedException(string argumentName, Exception innerException)
        : base(argumentName, innerException)
        { }

    protected ArgumentNotProvidedException(SerializationInfo info, StreamingContext context)
        : base(info, context)
        { }
    }
}
