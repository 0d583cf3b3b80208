namespace Sage.Environment.Verification
{

/// <summary>
/// Specifies indication of operational status for the system beyond the scope of the intentions of the particular
/// ISystemCheck which produced the result.
/// </summary>
public enum SystemCheckResultCode
    {
    /// <summary>
    /// No value has yet been set (invalid for situations other than intermediate calculations).
    /// </summary>
    None,

    /// <summary>
    /// Indicates that the system check was successful and that the system is operationally ready for further
    /// system check and install processing.
    /// </summary>
    Pass,

    /// <summary>
    /// Indicates that the system check was successful and that the system is operationally _not_ ready for
    /// further system check and install processing.
    /// </summary>
    Fail,

    /// <summary>
    /// Indicates that the system check was abnormally terminated and the validity of the operational status
    /// of the system is unclear.
    /// </summary>
    SoftError
    }
}
