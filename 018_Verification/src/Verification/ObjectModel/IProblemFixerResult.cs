using System;


namespace Sage.Environment.Verification.ObjectModel
{
/// <summary>
/// A type of object that represents the result of a particular problem fixer
/// assembly's remedial action for the problem, as perceived by a particular
/// system check type.
/// </summary>
public interface IProblemFixerResult
    {
    ProblemFixerStatus  Status              { get; }
    string              UserMessageOverride { get; }
    }
}
