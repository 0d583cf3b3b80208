namespace Sage.CRE300.AccountingUI.JC
{
    using System.Diagnostics.CodeAnalysis;
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    ///   Defines the JobCostSetupBillingInfoView class.
    /// </summary>
    public partial class JobCostSetupBillingInfoView : UserControl
    {
        #region Constructors & Destructor
        /// <summary>
        ///   Initializes an instance of the JobCostSetupBillingInfoView class.
        /// </summary>
        public JobCostSetupBillingInfoView()
        {
            this.InitializeComponent();
        }
        #endregion
    }
}
