using Sage.Environment.Verification.ObjectModel;

namespace Sage.Environment.Verification.Internal
{
/// <summary>
/// Names the arguments a check asks for: a private argument is qualified by the check's id, a global one is shared by name.
/// </summary>
internal static class ArgumentUtils
    {
    public static string GetScopeQualifiedArgumentName(string id, ArgumentScope scope, string argumentName)
        {
        return scope == ArgumentScope.Private ? id + "." + argumentName : argumentName;
        }
    }
}
