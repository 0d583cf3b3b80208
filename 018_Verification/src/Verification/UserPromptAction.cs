/*
 * Lists the actions a user prompt can carry: None, Continue and Cancel.
 */
namespace Sage.Environment.Verification
{
public enum UserPromptAction
    {
    None,
    Continue,
    Cancel
    }
}
