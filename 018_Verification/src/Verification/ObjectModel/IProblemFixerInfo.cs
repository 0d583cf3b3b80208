using System;
using System.Collections.ObjectModel;


namespace Sage.Environment.Verification.ObjectModel
{
/// <summary>
/// A type of object that describes the problem fixer to be used for a failed system check.
/// </summary>
public interface IProblemFixerInfo
    {
    string                      TypeName                { get; }
    ReadOnlyCollection<string>  Arguments               { get; }
    ElevationRequirement        ElevationRequirement    { get; }
    AutoFixBehavior             AutoFixBehavior         { get; }
    string                      MD5Hash                 { get; }
    }
}
