/*
 * Adds nothing to its base; it only passes the shared SetupViewModel along.
 */
namespace Sage.CRE300.AccountingUI.Setup
{
    public class SetupTiledContentViewModel : SetupContentViewModel
    {
        public SetupTiledContentViewModel(SetupViewModel setupViewModel) : base(setupViewModel)
        {
        }
    }
}
