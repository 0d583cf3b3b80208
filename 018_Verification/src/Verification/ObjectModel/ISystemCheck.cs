/*
 * Defines a runnable system check that reads arguments from a provider and returns its result.
 */
using System;

namespace Sage.Environment.Verification.ObjectModel
{
public interface ISystemCheck
    {
    /// <summary>
    /// Id and Title must be non-empty, because SystemCheckResult's constructor throws on either
    /// being empty.
    /// </summary>
    string Id { get; }
    string Title { get; }
    ISystemCheckResult AbnormalTerminationResult { get; }
    ISystemCheckResult UnhandledExceptionResult { get; }
    ISystemCheckResult Execute(IArgumentProvider argumentProvider);
    void HandleNavigationLink(Uri uri, System.Windows.Forms.Control parent);
    }
}
