using System;
using System.Collections.ObjectModel;


namespace Sage.Environment.Verification.ObjectModel
{
public interface IAssemblyCandidateProvider
    {
    /// <summary>
    /// Gets a list of the assemblies which could contain system checks.
    /// </summary>
    /// <returns>A list of the assemblies which could contain system checks.</returns>
    ReadOnlyCollection<string> GetAssemblyCandidates();
    }
}
