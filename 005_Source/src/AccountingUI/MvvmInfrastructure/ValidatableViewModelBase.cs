/*
 * Stores one validation message per property name and exposes them through IDataErrorInfo;
 * SetError adds or replaces a message (an empty one clears it), and each change calls
 * RaisePropertyChanged for the property and for Error.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ComponentModel;

namespace Sage.CRE300.AccountingUI.MvvmInfrastructure
{
	public class ValidatableViewModelBase : ViewModelBase, IDataErrorInfo
	{
		private Dictionary<string, string> _errors = new Dictionary<string, string>();

		protected void SetError(string propertyName, string error)
		{
			// A null or empty message counts as valid, so the entry is removed rather than stored.
			if (string.IsNullOrEmpty(error))
			{
				ClearError(propertyName);
				return;
			}

			if (_errors.ContainsKey(propertyName))
				_errors[propertyName] = error;
			else
				_errors.Add(propertyName, error);

			this.RaisePropertyChanged(propertyName);
			RaisePropertyChanged("Error");
		}

		protected void ClearError(string propertyName)
		{
			if (_errors.ContainsKey(propertyName))
			{
				_errors.Remove(propertyName);
				this.RaisePropertyChanged(propertyName);
			}

			// Error is notified even when no entry was removed.
			RaisePropertyChanged("Error");
		}

		protected void ClearErrors()
		{
			// The keys are copied first because ClearError removes entries while the loop runs.
			foreach (var propertyName in _errors.Keys.ToArray())
			{
				ClearError(propertyName);
			}
		}

		#region IDataErrorInfo Members

		public string Error
		{
			get
			{
				var errors = new StringBuilder();
				foreach (var propertyName in _errors.Keys)
				{
					// Each message ends with a newline, so errors "a" and "b" give "a\nb\n"; none
					// gives an empty string.
					errors.AppendFormat("{0}\n", _errors[propertyName]);
				}

				return errors.ToString();
			}
		}

		public string this[string columnName]
		{
			get
			{
				// An unknown or valid property yields an empty string, which IDataErrorInfo reads
				// as no error.
				if (!_errors.ContainsKey(columnName))
					return string.Empty;

				return _errors[columnName];
			}
		}

		#endregion

		#region HasError

		public virtual bool HasError { get { return (_errors.Keys.Count > 0); } }

		#endregion
	}
}
