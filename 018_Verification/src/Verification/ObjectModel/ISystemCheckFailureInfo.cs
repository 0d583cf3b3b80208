/*
 * Pairs a failed check's fix instructions with the description of its problem fixer.
 */
using System;


namespace Sage.Environment.Verification.ObjectModel
{
public interface ISystemCheckFailureInfo
    {
    /// <summary>
    /// When non-empty, SystemCheckResult rejects any anchor tags here that are not ssv-check or
    /// target='_blank' links.
    /// </summary>
    string HowToFixProblem { get; }
    IProblemFixerInfo ProblemFixerInfo { get; }
    }
}
