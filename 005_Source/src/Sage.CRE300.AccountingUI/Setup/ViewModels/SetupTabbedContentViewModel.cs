/*
 * Adds nothing to its base; it only passes the shared SetupViewModel along.
 */
namespace Sage.CRE300.AccountingUI.Setup
{
    public class SetupTabbedContentViewModel : SetupContentViewModel
    {
        public SetupTabbedContentViewModel(SetupViewModel setupViewModel) : base(setupViewModel)
        {
        }
    }
}
