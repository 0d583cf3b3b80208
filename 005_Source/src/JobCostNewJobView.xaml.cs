namespace Sage.CRE300.AccountingUI.JC
{
    using System.Diagnostics.CodeAnalysis;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media.Animation;

    /// <summary>
    ///   Defines the JobCostNewJobView class.
    /// </summary>
    public partial class JobCostNewJobView : UserControl
    {
        #region Constructors & Destructor
        /// <summary>
        ///   Initializes an instance of the JobCostNewJobView class.
        /// </summary>
        public JobCostNewJobView()
        {
            this.InitializeComponent();
        }
        #endregion
    }
}
