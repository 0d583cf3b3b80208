/*
 * Binds the extras estimate figures of a JobAllFields record to a page as nine pass-through double
 * properties: the original, pending and total estimates, plus approved changes by period. Getters
 * read the model field of the same name, and setters write it, notifying only on a real change.
 * The constructor stores the model without notifications. Replacing it through JobModel raises
 * JobModel and then all nine names, so the page rereads the new record.
 */
using Sage.CRE300.AccountingCore.Entities;

namespace Sage.CRE300.AccountingUI.JC
{
	/// <summary>
	/// View Model for the JCSetup - Estimate Totals - Extras Page.
	/// </summary>
	public class JCJobSetupEstimateTotalsExtrasPageViewModel : ViewModelBase
	{
		#region Properties

		private string _name;
		/// <summary>
		/// Every property dereferences this record, so it must hold a non-null JobAllFields before
		/// a binding reads.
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
				// Name lives only in this class and is not touched when JobModel changes.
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
					// Replaced before the notifications so listeners see the new values.
					this._model = value;
					this.RaisePropertyChanged("JobModel");
					this.RaisePropertyChangedForAllProperties();
				}
			}
		}

		#endregion

		/// <summary>
		/// Constructs a JCJobSetupEstimateTotalsExtrasPageViewModel
		/// </summary>
		public JCJobSetupEstimateTotalsExtrasPageViewModel(JobAllFields model)
		{
			this._model = model;
		}

		/// <summary>
		/// Raises the PropertyChange event for any property that is bound in the View.
		/// </summary>
		private void RaisePropertyChangedForAllProperties()
		{
			// All nine double properties are listed here, spelled exactly as declared. Name is
			// left out because it does not come from the model.
			this.RaisePropertyChanged("ExtrasOriginalEstimate");
			this.RaisePropertyChanged("ExtrasPndngEstimatChgs");
			this.RaisePropertyChanged("ExtrasJTDAprvdEstChgs");
			this.RaisePropertyChanged("ExtrasTotalEstimate");
			this.RaisePropertyChanged("ExtrasYTDAprvdEstChgs");
			this.RaisePropertyChanged("ExtrasQTDAprvdEstChgs");
			this.RaisePropertyChanged("ExtrasMTDAprvdEstChgs");
			this.RaisePropertyChanged("ExtrasLMAprvdEstChgs");
			this.RaisePropertyChanged("ExtrasNMAprvdEstChgs");
		}

		public double ExtrasOriginalEstimate
		{
			get { return this._model.ExtrasOriginalEstimate; }
			set
			{
				if (value != this._model.ExtrasOriginalEstimate)
				{
					this._model.ExtrasOriginalEstimate = value;
					this.RaisePropertyChanged("ExtrasOriginalEstimate");
				}
			}
		}

		public double ExtrasPndngEstimatChgs
		{
			get { return this._model.ExtrasPndngEstimatChgs; }
			set
			{
				if (value != this._model.ExtrasPndngEstimatChgs)
				{
					this._model.ExtrasPndngEstimatChgs = value;
					this.RaisePropertyChanged("ExtrasPndngEstimatChgs");
				}
			}
		}

		public double ExtrasJTDAprvdEstChgs
		{
			get { return this._model.ExtrasJTDAprvdEstChgs; }
			set
			{
				if (value != this._model.ExtrasJTDAprvdEstChgs)
				{
					this._model.ExtrasJTDAprvdEstChgs = value;
					this.RaisePropertyChanged("ExtrasJTDAprvdEstChgs");
				}
			}
		}

		public double ExtrasTotalEstimate
		{
			get { return this._model.ExtrasTotalEstimate; }
			set
			{
				// ExtrasTotalEstimate is stored, not computed. Nothing here adds the original
				// estimate and approved changes into it, so editing those neither changes nor
				// refreshes it.
				if (value != this._model.ExtrasTotalEstimate)
				{
					this._model.ExtrasTotalEstimate = value;
					this.RaisePropertyChanged("ExtrasTotalEstimate");
				}
			}
		}

		public double ExtrasYTDAprvdEstChgs
		{
			get { return this._model.ExtrasYTDAprvdEstChgs; }
			set
			{
				// The approved changes for each period are independent fields, and setting one
				// raises only its own name.
				if (value != this._model.ExtrasYTDAprvdEstChgs)
				{
					this._model.ExtrasYTDAprvdEstChgs = value;
					this.RaisePropertyChanged("ExtrasYTDAprvdEstChgs");
				}
			}
		}

		public double ExtrasQTDAprvdEstChgs
		{
			get { return this._model.ExtrasQTDAprvdEstChgs; }
			set
			{
				if (value != this._model.ExtrasQTDAprvdEstChgs)
				{
					this._model.ExtrasQTDAprvdEstChgs = value;
					this.RaisePropertyChanged("ExtrasQTDAprvdEstChgs");
				}
			}
		}

		public double ExtrasMTDAprvdEstChgs
		{
			get { return this._model.ExtrasMTDAprvdEstChgs; }
			set
			{
				if (value != this._model.ExtrasMTDAprvdEstChgs)
				{
					this._model.ExtrasMTDAprvdEstChgs = value;
					this.RaisePropertyChanged("ExtrasMTDAprvdEstChgs");
				}
			}
		}

		public double ExtrasLMAprvdEstChgs
		{
			get { return this._model.ExtrasLMAprvdEstChgs; }
			set
			{
				if (value != this._model.ExtrasLMAprvdEstChgs)
				{
					this._model.ExtrasLMAprvdEstChgs = value;
					this.RaisePropertyChanged("ExtrasLMAprvdEstChgs");
				}
			}
		}

		public double ExtrasNMAprvdEstChgs
		{
			get { return this._model.ExtrasNMAprvdEstChgs; }
			set
			{
				if (value != this._model.ExtrasNMAprvdEstChgs)
				{
					// The model is updated before the notification, so a listener that reads
					// ExtrasNMAprvdEstChgs during the event gets the new value.
					this._model.ExtrasNMAprvdEstChgs = value;
					this.RaisePropertyChanged("ExtrasNMAprvdEstChgs");
				}
			}
		}
	}
}
