/*
 * Page view model for billing information that holds only a locally stored Name string. Its setter
 * calls RaisePropertyChanged when the value differs.
 */
namespace Sage.CRE300.AccountingUI.JC
{
  public class JobCostSetupBillingInfoPageViewModel : ViewModelBase
	{
		#region Properties

    string _name;
		#endregion

		#region Constructors

		/// <summary>
		/// Constructor
		/// </summary>
    public JobCostSetupBillingInfoPageViewModel()
		{
		}
		#endregion

		#region Public Properties 
		public string Name
		{
			get { return _name; }
			set
			{
				// String inequality here is ordinal and case-sensitive, so changing only letter
				// case counts as a change and notifies.
				if (_name != value)
				{
					_name = value;
					RaisePropertyChanged("Name");
				}
			}
		}

		#endregion
	}
}
