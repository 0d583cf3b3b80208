/*
 * Binds the six job-to-date dollars-paid amounts of a JobAllFields record (labor, material, sub,
 * equipment, overhead and other) to a page through pass-through double properties. Each setter
 * updates the model and notifies only when the value differs. The constructor sets the model
 * without notifying. Replacing JobModel refreshes JobModel and all six amounts.
 */
using Sage.CRE300.AccountingCore.Entities;

namespace Sage.CRE300.AccountingUI.JC
{
	/// <summary>
	/// View Model for the JCSetup - Dollars Paid Page.
	/// </summary>
	public class JCJobSetupDollarsPaidPageViewModel : ViewModelBase
	{
		#region Properties

		private string _name;
		/// <summary>
		/// Shared by every getter and setter here. A null model makes the first read throw
		/// NullReferenceException.
		/// </summary>
		private JobAllFields _model;

		public string Name
		{
			get
			{
				return this._name;
			}
			set
			{
				if (this._name != value)
				{
					this._name = value;
					this.RaisePropertyChanged("Name");
				}
			}
		}

		public JobAllFields JobModel
		{
			get
			{
				return this._model;
			}
			set
			{
				// Assigning the record already held does nothing, so no refresh is raised.
				if (this._model != value)
				{
					this._model = value;
					this.RaisePropertyChanged("JobModel");
					this.RaisePropertyChangedForAllProperties();
				}
			}
		}

		#endregion

		/// <summary>
		/// Constructs a JCJobSetupDollarsPaidPageViewModel
		/// </summary>
		public JCJobSetupDollarsPaidPageViewModel(JobAllFields model)
		{
			this._model = model;
		}

		/// <summary>
		/// Raises the PropertyChange event for any property that is bound in the View.
		/// </summary>
		private void RaisePropertyChangedForAllProperties()
		{
			// These six names must track the six properties below. A property added without a line
			// here stays stale when JobModel changes.
			this.RaisePropertyChanged("JTDLaborDollarsPaid");
			this.RaisePropertyChanged("JTDMaterialDollarsPaid");
			this.RaisePropertyChanged("JTDSubDollarsPaid");
			this.RaisePropertyChanged("JTDEquipmentDollarsPd");
			this.RaisePropertyChanged("JTDOverheadDollarsPaid");
			this.RaisePropertyChanged("JTDOtherDollarsPaid");
		}

		public double JTDLaborDollarsPaid
		{
			get { return this._model.JTDLaborDollarsPaid; }
			set
			{
				if (value != this._model.JTDLaborDollarsPaid)
				{
					this._model.JTDLaborDollarsPaid = value;
					this.RaisePropertyChanged("JTDLaborDollarsPaid");
				}
			}
		}

		public double JTDMaterialDollarsPaid
		{
			get { return this._model.JTDMaterialDollarsPaid; }
			set
			{
				// Writing 0 over a stored 0 raises nothing. Writing 150 over 0 updates the model
				// first and then notifies, so a listener rereading the property gets 150.
				if (value != this._model.JTDMaterialDollarsPaid)
				{
					this._model.JTDMaterialDollarsPaid = value;
					this.RaisePropertyChanged("JTDMaterialDollarsPaid");
				}
			}
		}

		public double JTDSubDollarsPaid
		{
			get { return this._model.JTDSubDollarsPaid; }
			set
			{
				if (value != this._model.JTDSubDollarsPaid)
				{
					this._model.JTDSubDollarsPaid = value;
					this.RaisePropertyChanged("JTDSubDollarsPaid");
				}
			}
		}

		public double JTDEquipmentDollarsPd
		{
			get { return this._model.JTDEquipmentDollarsPd; }
			set
			{
				if (value != this._model.JTDEquipmentDollarsPd)
				{
					this._model.JTDEquipmentDollarsPd = value;
					this.RaisePropertyChanged("JTDEquipmentDollarsPd");
				}
			}
		}

		public double JTDOverheadDollarsPaid
		{
			get { return this._model.JTDOverheadDollarsPaid; }
			set
			{
				if (value != this._model.JTDOverheadDollarsPaid)
				{
					this._model.JTDOverheadDollarsPaid = value;
					this.RaisePropertyChanged("JTDOverheadDollarsPaid");
				}
			}
		}

		public double JTDOtherDollarsPaid
		{
			get { return this._model.JTDOtherDollarsPaid; }
			set
			{
				if (value != this._model.JTDOtherDollarsPaid)
				{
					this._model.JTDOtherDollarsPaid = value;
					this.RaisePropertyChanged("JTDOtherDollarsPaid");
				}
			}
		}
	}
}
