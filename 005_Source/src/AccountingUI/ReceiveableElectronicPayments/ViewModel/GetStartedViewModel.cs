namespace Sage.CRE300.AccountingUI.ReceiveableElectronicPayments.ViewModel
{
    /// <summary>
    /// The Get Started page of the electronic payments menu (GetStartedView).
    /// </summary>
    public class GetStartedViewModel : GenericMenuViewModel
    {
        public GetStartedViewModel()
        {
            Name = "Get Started";
            Title = "Get Started";
            HelpTopic = "SPS/pr_electronic_payments.htm";
        }
    }
}
