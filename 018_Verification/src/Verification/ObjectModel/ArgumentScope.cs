/*
 * Names three argument scopes: None, Global and Private.
 */
namespace Sage.Environment.Verification.ObjectModel
{
public enum ArgumentScope
    {
    None,
    Global,
    Private
    }
}
