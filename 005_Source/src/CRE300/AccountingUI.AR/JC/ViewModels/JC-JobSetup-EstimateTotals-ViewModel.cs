/*
 * Binds the estimate figures of a JobAllFields record to a page as pass-through properties: a
 * finalized flag plus the original, pending, total and approved-change amounts by period. Each
 * setter writes the matching model field and notifies by name only when the value differs. The
 * constructor stores the model without notifying. Replacing JobModel raises JobModel followed by
 * all ten bound names, so every field rereads the new record.
 */
using Sage.CRE300.AccountingCore.Entities;

namespace Sage.CRE300.AccountingUI.JC
{
	/// <summary>
	/// View Model for the JCSetup - Estimate Totals Page.
	/// </summary>
	public class JCJobSetupEstimateTotalsPageViewModel : ViewModelBase
	{
		#region Properties

		private string _name;
		/// <summary>
		/// Dereferenced by every property below, so a null model makes the first bound read throw.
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
				// Assigning the record already held is skipped, so no refresh follows.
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
		/// Constructs a JCJobSetupEstimateTotalsPageViewModel
		/// </summary>
		public JCJobSetupEstimateTotalsPageViewModel(JobAllFields model)
		{
			// Set through the field, so construction raises no notifications, unlike assigning
			// JobModel.
			this._model = model;
		}

		/// <summary>
		/// Raises the PropertyChange event for any property that is bound in the View.
		/// </summary>
		private void RaisePropertyChangedForAllProperties()
		{
			// The bool flag is refreshed along with the nine amounts. Every string must equal its
			// property's name, or that field stays stale after the record is swapped.
			this.RaisePropertyChanged("OrigEstimateFinalized");
			this.RaisePropertyChanged("OriginalEstimate");
			this.RaisePropertyChanged("PendingEstimateChanges");
			this.RaisePropertyChanged("JTDAprvdEstimateChgs");
			this.RaisePropertyChanged("TotalEstimate");
			this.RaisePropertyChanged("YTDAprvdEstimateChgs");
			this.RaisePropertyChanged("QTDAprvdEstimateChgs");
			this.RaisePropertyChanged("MTDAprvdEstimateChgs");
			this.RaisePropertyChanged("LMAprvdEstimateChgs");
			this.RaisePropertyChanged("NMAprvdEstimateChgs");
		}

		public bool OrigEstimateFinalized
		{
			get { return this._model.OrigEstimateFinalized; }
			set
			{
				// For the bool flag, setting the current state again, for example true over true,
				// raises nothing.
				if (value != this._model.OrigEstimateFinalized)
				{
					this._model.OrigEstimateFinalized = value;
					this.RaisePropertyChanged("OrigEstimateFinalized");
				}
			}
		}

		public double OriginalEstimate
		{
			get { return this._model.OriginalEstimate; }
			set
			{
				if (value != this._model.OriginalEstimate)
				{
					this._model.OriginalEstimate = value;
					this.RaisePropertyChanged("OriginalEstimate");
				}
			}
		}

		public double PendingEstimateChanges
		{
			get { return this._model.PendingEstimateChanges; }
			set
			{
				if (value != this._model.PendingEstimateChanges)
				{
					this._model.PendingEstimateChanges = value;
					this.RaisePropertyChanged("PendingEstimateChanges");
				}
			}
		}

		public double JTDAprvdEstimateChgs
		{
			get { return this._model.JTDAprvdEstimateChgs; }
			set
			{
				if (value != this._model.JTDAprvdEstimateChgs)
				{
					this._model.JTDAprvdEstimateChgs = value;
					this.RaisePropertyChanged("JTDAprvdEstimateChgs");
				}
			}
		}

		public double TotalEstimate
		{
			get { return this._model.TotalEstimate; }
			set
			{
				if (value != this._model.TotalEstimate)
				{
					// TotalEstimate is a stored field. Changing OriginalEstimate or an
					// approved-change amount here neither recomputes it nor raises its name.
					this._model.TotalEstimate = value;
					this.RaisePropertyChanged("TotalEstimate");
				}
			}
		}

		public double YTDAprvdEstimateChgs
		{
			get { return this._model.YTDAprvdEstimateChgs; }
			set
			{
				// Each period's approved changes are written independently, and no setter here
				// raises another property's name.
				if (value != this._model.YTDAprvdEstimateChgs)
				{
					this._model.YTDAprvdEstimateChgs = value;
					this.RaisePropertyChanged("YTDAprvdEstimateChgs");
				}
			}
		}

		public double QTDAprvdEstimateChgs
		{
			get { return this._model.QTDAprvdEstimateChgs; }
			set
			{
				if (value != this._model.QTDAprvdEstimateChgs)
				{
					this._model.QTDAprvdEstimateChgs = value;
					this.RaisePropertyChanged("QTDAprvdEstimateChgs");
				}
			}
		}

		public double MTDAprvdEstimateChgs
		{
			get { return this._model.MTDAprvdEstimateChgs; }
			set
			{
				if (value != this._model.MTDAprvdEstimateChgs)
				{
					this._model.MTDAprvdEstimateChgs = value;
					this.RaisePropertyChanged("MTDAprvdEstimateChgs");
				}
			}
		}

		public double LMAprvdEstimateChgs
		{
			get { return this._model.LMAprvdEstimateChgs; }
			set
			{
				if (value != this._model.LMAprvdEstimateChgs)
				{
					this._model.LMAprvdEstimateChgs = value;
					this.RaisePropertyChanged("LMAprvdEstimateChgs");
				}
			}
		}

		public double NMAprvdEstimateChgs
		{
			get { return this._model.NMAprvdEstimateChgs; }
			set
			{
				if (value != this._model.NMAprvdEstimateChgs)
				{
					// The model is updated first and the notification raised second, so listeners
					// reading NMAprvdEstimateChgs during the event get the new value.
					this._model.NMAprvdEstimateChgs = value;
					this.RaisePropertyChanged("NMAprvdEstimateChgs");
				}
			}
		}
	}
}
