namespace Sage.Environment.Verification
{

/// <summary>
/// Specifies the particular context within which the ISystemCheck is to be executed, so that the determination
/// of whether the check should even be performed can be made.  An ISystemCheck can be designed to execute
/// in multiple contexts.
/// </summary>
[System.Flags]
public enum ExecutionContext
    {
    None                                    = 0x00000000,
    PrereqInstall                           = 0x00000001,
    PreProductInstall                       = 0x00000002,
    PostProductInstall                      = 0x00000004,
    AppStartup                              = 0x00000008,
    PeriodicCheckup                         = 0x00000010,
    OnDemand                                = 0x00000020,
    AllRuntimeContexts                      = PeriodicCheckup | OnDemand,
    All                                     = 0x7FFFFFFF
    };
}
