namespace Sage.Environment.Verification
{

/// <summary>
/// Indicates whether the ISystemCheckFailureFixer should be allowed to run with elevated privileges.
/// </summary>
public enum ElevationRequirement
    {
    None, 
    Required
    }
}
