namespace Sage.Environment.Verification
{

/// <summary>
/// Options for controlling the engagement of the AutoFixerEngine in resolving
/// problems identifed by an ISystemCheck.
/// </summary>
public enum AutoFixBehavior
    {
    None,
    Enabled
    }
}
