/*
 * Binds the six job-to-date extras dollars-paid amounts of a JobAllFields record to a page. Each
 * amount is a double property that reads and writes the model field of the same name. Setters
 * notify only on a real change. Replacing JobModel raises JobModel and then all six names, so the
 * page rereads them.
 */
using Sage.CRE300.AccountingCore.Entities;

namespace Sage.CRE300.AccountingUI.JC
{
	/// <summary>
	/// View Model for the JCSetup - Dollars Paid - Extras Page.
	/// </summary>
	public class JCJobSetupDollarsPaidExtrasPageViewModel : ViewModelBase
	{
		#region Properties

		private string _name;
		/// <summary>
		/// Must be non-null before any binding reads an amount, since each getter dereferences it.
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
				if (this._model != value)
				{
					this._model = value;
					this.RaisePropertyChanged("JobModel");
					// Runs after _model is replaced, so listeners reading the amounts get the new
					// record's values. Without it the page would keep showing the old ones.
					this.RaisePropertyChangedForAllProperties();
				}
			}
		}

		#endregion

		/// <summary>
		/// Constructs a JCJobSetupDollarsPaidExtrasPageViewModel
		/// </summary>
		public JCJobSetupDollarsPaidExtrasPageViewModel(JobAllFields model)
		{
			// Direct field assignment, so construction raises no notifications.
			this._model = model;
		}

		/// <summary>
		/// Raises the PropertyChange event for any property that is bound in the View.
		/// </summary>
		private void RaisePropertyChangedForAllProperties()
		{
			// Names must equal the property names exactly, including ExtrsJTDEqpmntDllrsPd, which
			// is abbreviated differently from its neighbours. Name and JobModel are not listed.
			this.RaisePropertyChanged("ExtrasJTDLaborDllrsPd");
			this.RaisePropertyChanged("ExtrasJTDMatDllrsPaid");
			this.RaisePropertyChanged("ExtrasJTDSubDllrsPaid");
			this.RaisePropertyChanged("ExtrsJTDEqpmntDllrsPd");
			this.RaisePropertyChanged("ExtrasJTDOvrhdDllrsPd");
			this.RaisePropertyChanged("ExtrasJTDOtherDllrsPd");
		}

		public double ExtrasJTDLaborDllrsPd
		{
			get { return this._model.ExtrasJTDLaborDllrsPd; }
			set
			{
				// Doubles are compared exactly, so rewriting the stored value does nothing, while
				// writing NaN always counts as a change.
				if (value != this._model.ExtrasJTDLaborDllrsPd)
				{
					this._model.ExtrasJTDLaborDllrsPd = value;
					this.RaisePropertyChanged("ExtrasJTDLaborDllrsPd");
				}
			}
		}

		public double ExtrasJTDMatDllrsPaid
		{
			get { return this._model.ExtrasJTDMatDllrsPaid; }
			set
			{
				if (value != this._model.ExtrasJTDMatDllrsPaid)
				{
					this._model.ExtrasJTDMatDllrsPaid = value;
					this.RaisePropertyChanged("ExtrasJTDMatDllrsPaid");
				}
			}
		}

		public double ExtrasJTDSubDllrsPaid
		{
			get { return this._model.ExtrasJTDSubDllrsPaid; }
			set
			{
				if (value != this._model.ExtrasJTDSubDllrsPaid)
				{
					this._model.ExtrasJTDSubDllrsPaid = value;
					this.RaisePropertyChanged("ExtrasJTDSubDllrsPaid");
				}
			}
		}

		public double ExtrsJTDEqpmntDllrsPd
		{
			get { return this._model.ExtrsJTDEqpmntDllrsPd; }
			set
			{
				if (value != this._model.ExtrsJTDEqpmntDllrsPd)
				{
					this._model.ExtrsJTDEqpmntDllrsPd = value;
					this.RaisePropertyChanged("ExtrsJTDEqpmntDllrsPd");
				}
			}
		}

		public double ExtrasJTDOvrhdDllrsPd
		{
			get { return this._model.ExtrasJTDOvrhdDllrsPd; }
			set
			{
				if (value != this._model.ExtrasJTDOvrhdDllrsPd)
				{
					this._model.ExtrasJTDOvrhdDllrsPd = value;
					this.RaisePropertyChanged("ExtrasJTDOvrhdDllrsPd");
				}
			}
		}

		public double ExtrasJTDOtherDllrsPd
		{
			get { return this._model.ExtrasJTDOtherDllrsPd; }
			set
			{
				if (value != this._model.ExtrasJTDOtherDllrsPd)
				{
					this._model.ExtrasJTDOtherDllrsPd = value;
					this.RaisePropertyChanged("ExtrasJTDOtherDllrsPd");
				}
			}
		}
	}
}
