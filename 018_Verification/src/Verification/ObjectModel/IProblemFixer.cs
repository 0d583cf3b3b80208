using System;


namespace Sage.Environment.Verification.ObjectModel
{
/// <summary>
/// A type of object that represents the remedial action that fixes a problem recognized by a system check.
/// </summary>
public interface IProblemFixer
    {
    string                  Id                      { get; }
    IProblemFixerResult     AbnormalExecutionResult { get; }
    
    /// <summary>
    /// Executes the underlying remedial action for the problem with a given context of the system check.
    /// </summary>
    /// <param name="argumentProvider">
    /// The provider from which arguments may be retrieved by the underlying remedial action class.
    /// </param>
    /// <returns>
    /// The result of the remedial action executed for the problem.
    /// </returns>
    IProblemFixerResult     Execute(IArgumentProvider argumentProvider);
    }
}
