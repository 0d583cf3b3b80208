using System;
using System.Collections.ObjectModel;


namespace Sage.Environment.Verification.ObjectModel
{
public interface IArgumentProvider
    {

    /// <summary>
    /// Retrieves the argument value with the specified name as a string.  If the argument value has
    /// previously been retrieved, then the value will be served out without prompting the user.
    /// </summary>
    /// <param name="argumentName">The name of the argument.</param>
    /// <param name="promptCaption">The text to parent the prompt for the value if the argument value is not already known.</param>
    /// <param name="promptMessage">The text to display in the prompt for the value if the argument value is not already known.</param>
    /// <param name="controlLabel">The text to display into the prompt control for the value if the argument value is not already known.</param>
    /// <returns>The argument value as a string.</returns>
    string GetStringArgument(string argumentName, string promptCaption, string promptMessage, string controlLabel);


    /// <summary>
    /// Retrieves the argument value with the specified name and whose value is restricted to one from
    /// a provided list.  If the argument value has previously been retrieved, then the value will be
    /// served out without prompting the user.
    /// </summary>
    /// <param name="argumentName">The name of the argument.</param>
    /// <param name="promptCaption">The text to parent the prompt for the value if the argument value is not already known.</param>
    /// <param name="promptMessage">The text to display in the prompt for the value if the argument value is not already known.</param>
    /// <param name="controlLabel">The text to display into the prompt control for the value if the argument value is not already known.</param>
    /// <param name="choices">The set of acceptable choices (each choice must be chosen explicitly by the user - no defaults).</param>
    /// <returns>The argument value as a string.</returns>
    string GetChoiceArgument(string argumentName, string promptCaption, string promptMessage, string controlLabel, string[] choices);


    /// <summary>
    /// Retrieves the argument value with the specified name whose value is either non-recognized or whose
    /// value is not defaulted.  If the argument value has previously been retrieved, then the value will be
    /// served out without prompting the user.
    /// </summary>
    /// <param name="argumentName">The name of the argument.</param>
    /// <param name="promptCaption">The text to parent the prompt for the value if the argument value is not already known.</param>
    /// <param name="promptMessage">The text to display in the prompt for the value if the argument value is not already known.</param>
    /// <returns>The argument value as a boolean.</returns>
    bool GetBooleanArgument(string argumentName, string promptCaption, string promptMessage);



    /// <summary>
    /// Specifies supplemental arguments that exist beyond the list provided the SSV.
    /// </summary>
    /// <param name="arguments">The arguments to add.</param>
    void AddSupplementalArguments(ReadOnlyCollection<string> arguments);


    /// <summary>
    /// Removes previously added supplemental arguments.
    /// </summary>
    /// <param name="arguments">The arguments to remove.</param>
    void RemoveSupplementalArguments(ReadOnlyCollection<string> arguments);
    }
}
