// The product's view models use the MVVM types below without a using of this namespace: one global using stands for it.
global using Sage.CRE300.AccountingUI.MvvmInfrastructure;

using System.ComponentModel;

namespace Sage.CRE300.AccountingUI.MvvmInfrastructure
{
	/// <summary>
	/// Base of the view models: raises PropertyChanged.
	/// </summary>
	public class ViewModelBase : INotifyPropertyChanged
	{
		public event PropertyChangedEventHandler PropertyChanged;

		protected virtual void RaisePropertyChanged(string propertyName)
		{
			// Copying the delegate first means a subscriber removed between the check and the call
			// cannot leave a null handler to invoke.
			var handler = PropertyChanged;
			if (handler != null)
				handler(this, new PropertyChangedEventArgs(propertyName));
		}
	}
}
