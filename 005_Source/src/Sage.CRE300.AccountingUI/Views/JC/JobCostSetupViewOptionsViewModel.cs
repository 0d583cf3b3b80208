using Sage.CRE300.AccountingUI.Setup;

namespace Sage.CRE300.AccountingUI.JC
{
    /// <summary>
    /// The View menu of the job cost setup: the setup's content views.
    /// </summary>
    public class JobCostSetupViewOptionsViewModel : SetupViewOptionsViewModel
    {
        public JobCostSetupViewOptionsViewModel(JobCostSetupViewModel model) : base(model)
        {
        }
    }
}
