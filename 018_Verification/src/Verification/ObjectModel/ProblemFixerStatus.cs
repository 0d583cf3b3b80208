namespace Sage.Environment.Verification.ObjectModel
{
/// <summary>
/// An object that represents the possible outcomes of the problem fixing mechanism.
/// </summary>
public enum ProblemFixerStatus
    {
    None,                       // haven't executed yet (invalid value for serializing)

    Succeeded,                  // assumes the system check is immediately rerunnable

    // the user will have to restart the SystemVerificationTool to get the system check to rerun
    // because the SVT can't just be relaunched (i.e. the install disc may need to be swapped)
    SucceededRestartRequired,
    Failed
    }

}
