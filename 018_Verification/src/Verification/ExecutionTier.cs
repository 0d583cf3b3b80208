namespace Sage.Environment.Verification
{
/// <summary>
/// Identifies the relative position that the ISystemCheck plays in the overall tasks to be performed by
/// the SystemVerificationTool.
/// 
/// *First Tier* - Tasks performed earliest during system bringup, usually during the prerequisites installation.
/// *Second Tier* - Tasks performed after the first tier but before the product is loaded.
/// *Third Tier* - Tasks performed to validate that the system is workable after the product is loaded.
/// </summary>
/// <remarks>
/// Tiering applies only to system check discovery and execution during a full install.
/// A caller of a product's SSV API is also able to execute system checks for any routine operation.
/// </remarks>
public enum ExecutionTier
    {
    None,
    First,
    Second,
    Third
    }
}
