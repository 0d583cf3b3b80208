/*
 * Exposes the fixed outcome of one system check run, as implemented by SystemCheckResult.
 */
using System;
using System.Collections.ObjectModel;


namespace Sage.Environment.Verification.ObjectModel
{
public interface ISystemCheckResult
    {
    string SystemCheckId { get; }

    string SystemCheckTitle { get; }

    SystemCheckResultCode ResultCode { get; }

    string ResultSummaryDescription { get; }

    /// <summary>
    /// May be null; when none are given, the factory methods take the check's own details if it is
    /// an IDetailsProvider.
    /// </summary>
    ReadOnlyCollection<IDetailsItem> DetailItems { get; }

    /// <summary>
    /// The factories set this only for Fail results; Pass and SoftError results leave it null.
    /// </summary>
    ISystemCheckFailureInfo FailureInfo { get; }
    }
}
