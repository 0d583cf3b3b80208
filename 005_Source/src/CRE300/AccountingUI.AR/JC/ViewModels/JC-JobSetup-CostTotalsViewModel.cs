/*
 * Exposes a job record's commitment, cost, dollars-paid and tax totals to a bound page, with one
 * double property for each field of the JobAllFields model. Each getter reads the model field
 * directly. Each setter writes into the model and raises a change notification by property name,
 * but only when the new value differs. The constructor stores the model without raising any
 * notification. Replacing the model through JobModel raises the JobModel notification and then one
 * for each of the 38 totals, so the page rereads every value from the new record.
 */
using Sage.CRE300.AccountingCore.Entities;

namespace Sage.CRE300.AccountingUI.JC
{
	/// <summary>
	/// View Model for the JCSetup - Costs Totals Page.
	/// </summary>
	public class JCJobSetupCostTotalsPageViewModel : ViewModelBase
	{
		#region Properties

		/// <summary>
		/// Display label for the page. It is stored here rather than in the model, so replacing
		/// JobModel leaves it unchanged, and it is not part of the bulk refresh.
		/// </summary>
		private string _name;
		/// <summary>
		/// Backing record for all totals. Every getter below dereferences it, so it must be
		/// non-null before a binding reads any total, or member access throws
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
				// Skipping equal values avoids a notification when a binding writes back the same
				// string. String != compares contents, so a new but equal string also changes
				// nothing.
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
				// The check uses the != operator on JobAllFields. Assigning the record that is
				// already held does nothing, so no refresh is raised.
				if (this._model != value)
				{
					// The field is replaced before any notification, so listeners that read the
					// totals during the events already see the new record's values.
					this._model = value;
					this.RaisePropertyChanged("JobModel");
					// Without this call a bound page would keep showing the old record's totals.
					// The total properties read through _model, but their own setters were never
					// called, so nothing else would announce the change.
					this.RaisePropertyChangedForAllProperties();
				}
			}
		}

		#endregion

		/// <summary>
		/// Constructs a JCJobSetupCostTotalsPageViewModel
		/// </summary>
		public JCJobSetupCostTotalsPageViewModel(JobAllFields model)
		{
			// Assigned straight to the field, bypassing JobModel, so construction raises no
			// notifications. A null argument is accepted here and only fails later, when a total
			// is read.
			this._model = model;
		}

		/// <summary>
		/// Raises the PropertyChange event for any property that is bound in the View.
		/// </summary>
		private void RaisePropertyChangedForAllProperties()
		{
			// Each string must match a property name exactly, or that bound field stays stale
			// after JobModel is replaced. The list covers all 38 double properties of this class,
			// but not Name or JobModel.
			this.RaisePropertyChanged("OriginalCommitment");
			this.RaisePropertyChanged("PendingCommitmentChangs");
			this.RaisePropertyChanged("ApprovedCommitmentChngs");
			this.RaisePropertyChanged("RevisedCommitment");
			this.RaisePropertyChanged("CommitmentInvoiced");
			this.RaisePropertyChanged("JTDCost");
			this.RaisePropertyChanged("YTDCost");
			this.RaisePropertyChanged("QTDCost");
			this.RaisePropertyChanged("MTDCost");
			this.RaisePropertyChanged("LMCost");
			this.RaisePropertyChanged("NMCost");
			this.RaisePropertyChanged("WTDCost");
			this.RaisePropertyChanged("LWCost");
			this.RaisePropertyChanged("TaxonJTDCost");
			this.RaisePropertyChanged("TaxonYTDCost");
			this.RaisePropertyChanged("TaxonQTDCost");
			this.RaisePropertyChanged("TaxonMTDCost");
			this.RaisePropertyChanged("TaxonLMCost");
			this.RaisePropertyChanged("TaxonNMCost");
			this.RaisePropertyChanged("TaxonWTDCost");
			this.RaisePropertyChanged("TaxonLWCost");
			this.RaisePropertyChanged("JTDDollarsPaid");
			this.RaisePropertyChanged("YTDDollarsPaid");
			this.RaisePropertyChanged("QTDDollarsPaid");
			this.RaisePropertyChanged("MTDDollarsPaid");
			this.RaisePropertyChanged("LMDollarsPaid");
			this.RaisePropertyChanged("NMDollarsPaid");
			this.RaisePropertyChanged("WTDDollarsPaid");
			this.RaisePropertyChanged("LWDollarsPaid");
			this.RaisePropertyChanged("TaxonJTDDollarsPaid");
			this.RaisePropertyChanged("TaxonYTDDollarsPaid");
			this.RaisePropertyChanged("TaxonQTDDollarsPaid");
			this.RaisePropertyChanged("TaxonMTDDollarsPaid");
			this.RaisePropertyChanged("TaxonLMDollarsPaid");
			this.RaisePropertyChanged("TaxonNMDollarsPaid");
			// This name ends in Pd, unlike its neighbours, to match the property below. Renaming
			// that property needs the same edit here and in its setter.
			this.RaisePropertyChanged("TaxonWTDDollarsPd");
			this.RaisePropertyChanged("TaxonLWDollarsPaid");
			this.RaisePropertyChanged("TotalTaxAmount");
		}

		public double OriginalCommitment
		{
			get { return this._model.OriginalCommitment; }
			// Every total follows this pattern: reads and writes go straight to the matching model
			// field, so this class holds no copy of the value. The notification is raised only
			// after the model has been updated.
			set
			{
				// Doubles are compared exactly. With 12.5 stored, writing 12.5 raises nothing,
				// while writing 12.50000001 updates the model and notifies. Writing NaN always
				// counts as a change because NaN != NaN is true, and writing -0.0 over 0.0 counts
				// as no change.
				if (value != this._model.OriginalCommitment)
				{
					this._model.OriginalCommitment = value;
					this.RaisePropertyChanged("OriginalCommitment");
				}
			}
		}

		public double PendingCommitmentChangs
		{
			get { return this._model.PendingCommitmentChangs; }
			set
			{
				if (value != this._model.PendingCommitmentChangs)
				{
					this._model.PendingCommitmentChangs = value;
					this.RaisePropertyChanged("PendingCommitmentChangs");
				}
			}
		}

		public double ApprovedCommitmentChngs
		{
			get { return this._model.ApprovedCommitmentChngs; }
			set
			{
				if (value != this._model.ApprovedCommitmentChngs)
				{
					this._model.ApprovedCommitmentChngs = value;
					this.RaisePropertyChanged("ApprovedCommitmentChngs");
				}
			}
		}

		public double RevisedCommitment
		{
			get { return this._model.RevisedCommitment; }
			set
			{
				if (value != this._model.RevisedCommitment)
				{
					this._model.RevisedCommitment = value;
					this.RaisePropertyChanged("RevisedCommitment");
				}
			}
		}

		public double CommitmentInvoiced
		{
			get { return this._model.CommitmentInvoiced; }
			set
			{
				if (value != this._model.CommitmentInvoiced)
				{
					this._model.CommitmentInvoiced = value;
					this.RaisePropertyChanged("CommitmentInvoiced");
				}
			}
		}

		public double JTDCost
		{
			// JTDCost and its siblings through LWCost are not linked to each other here. Setting
			// one recomputes nothing and raises only its own name.
			get { return this._model.JTDCost; }
			set
			{
				if (value != this._model.JTDCost)
				{
					this._model.JTDCost = value;
					this.RaisePropertyChanged("JTDCost");
				}
			}
		}

		public double YTDCost
		{
			get { return this._model.YTDCost; }
			set
			{
				if (value != this._model.YTDCost)
				{
					this._model.YTDCost = value;
					this.RaisePropertyChanged("YTDCost");
				}
			}
		}

		public double QTDCost
		{
			get { return this._model.QTDCost; }
			set
			{
				if (value != this._model.QTDCost)
				{
					this._model.QTDCost = value;
					this.RaisePropertyChanged("QTDCost");
				}
			}
		}

		public double MTDCost
		{
			get { return this._model.MTDCost; }
			set
			{
				if (value != this._model.MTDCost)
				{
					this._model.MTDCost = value;
					this.RaisePropertyChanged("MTDCost");
				}
			}
		}

		public double LMCost
		{
			get { return this._model.LMCost; }
			set
			{
				if (value != this._model.LMCost)
				{
					this._model.LMCost = value;
					this.RaisePropertyChanged("LMCost");
				}
			}
		}

		public double NMCost
		{
			get { return this._model.NMCost; }
			set
			{
				if (value != this._model.NMCost)
				{
					this._model.NMCost = value;
					this.RaisePropertyChanged("NMCost");
				}
			}
		}

		public double WTDCost
		{
			get { return this._model.WTDCost; }
			set
			{
				if (value != this._model.WTDCost)
				{
					this._model.WTDCost = value;
					this.RaisePropertyChanged("WTDCost");
				}
			}
		}

		public double LWCost
		{
			get { return this._model.LWCost; }
			set
			{
				if (value != this._model.LWCost)
				{
					this._model.LWCost = value;
					this.RaisePropertyChanged("LWCost");
				}
			}
		}

		/// <summary>
		/// The Taxon totals are independent properties. Changing a cost does not raise a
		/// notification for its tax counterpart.
		/// </summary>
		public double TaxonJTDCost
		{
			get { return this._model.TaxonJTDCost; }
			set
			{
				if (value != this._model.TaxonJTDCost)
				{
					this._model.TaxonJTDCost = value;
					this.RaisePropertyChanged("TaxonJTDCost");
				}
			}
		}

		public double TaxonYTDCost
		{
			get { return this._model.TaxonYTDCost; }
			set
			{
				if (value != this._model.TaxonYTDCost)
				{
					this._model.TaxonYTDCost = value;
					this.RaisePropertyChanged("TaxonYTDCost");
				}
			}
		}

		public double TaxonQTDCost
		{
			get { return this._model.TaxonQTDCost; }
			set
			{
				if (value != this._model.TaxonQTDCost)
				{
					this._model.TaxonQTDCost = value;
					this.RaisePropertyChanged("TaxonQTDCost");
				}
			}
		}

		public double TaxonMTDCost
		{
			get { return this._model.TaxonMTDCost; }
			set
			{
				if (value != this._model.TaxonMTDCost)
				{
					this._model.TaxonMTDCost = value;
					this.RaisePropertyChanged("TaxonMTDCost");
				}
			}
		}

		public double TaxonLMCost
		{
			get { return this._model.TaxonLMCost; }
			set
			{
				if (value != this._model.TaxonLMCost)
				{
					this._model.TaxonLMCost = value;
					this.RaisePropertyChanged("TaxonLMCost");
				}
			}
		}

		public double TaxonNMCost
		{
			get { return this._model.TaxonNMCost; }
			set
			{
				if (value != this._model.TaxonNMCost)
				{
					this._model.TaxonNMCost = value;
					this.RaisePropertyChanged("TaxonNMCost");
				}
			}
		}

		public double TaxonWTDCost
		{
			get { return this._model.TaxonWTDCost; }
			set
			{
				if (value != this._model.TaxonWTDCost)
				{
					this._model.TaxonWTDCost = value;
					this.RaisePropertyChanged("TaxonWTDCost");
				}
			}
		}

		public double TaxonLWCost
		{
			get { return this._model.TaxonLWCost; }
			set
			{
				if (value != this._model.TaxonLWCost)
				{
					this._model.TaxonLWCost = value;
					this.RaisePropertyChanged("TaxonLWCost");
				}
			}
		}

		/// <summary>
		/// The dollars-paid totals mirror the cost totals one for one in name and pattern, each
		/// backed by its own model field.
		/// </summary>
		public double JTDDollarsPaid
		{
			get { return this._model.JTDDollarsPaid; }
			set
			{
				if (value != this._model.JTDDollarsPaid)
				{
					this._model.JTDDollarsPaid = value;
					this.RaisePropertyChanged("JTDDollarsPaid");
				}
			}
		}

		public double YTDDollarsPaid
		{
			get { return this._model.YTDDollarsPaid; }
			set
			{
				if (value != this._model.YTDDollarsPaid)
				{
					this._model.YTDDollarsPaid = value;
					this.RaisePropertyChanged("YTDDollarsPaid");
				}
			}
		}

		public double QTDDollarsPaid
		{
			get { return this._model.QTDDollarsPaid; }
			set
			{
				if (value != this._model.QTDDollarsPaid)
				{
					this._model.QTDDollarsPaid = value;
					this.RaisePropertyChanged("QTDDollarsPaid");
				}
			}
		}

		public double MTDDollarsPaid
		{
			get { return this._model.MTDDollarsPaid; }
			set
			{
				if (value != this._model.MTDDollarsPaid)
				{
					this._model.MTDDollarsPaid = value;
					this.RaisePropertyChanged("MTDDollarsPaid");
				}
			}
		}

		public double LMDollarsPaid
		{
			get { return this._model.LMDollarsPaid; }
			set
			{
				if (value != this._model.LMDollarsPaid)
				{
					this._model.LMDollarsPaid = value;
					this.RaisePropertyChanged("LMDollarsPaid");
				}
			}
		}

		public double NMDollarsPaid
		{
			get { return this._model.NMDollarsPaid; }
			set
			{
				if (value != this._model.NMDollarsPaid)
				{
					this._model.NMDollarsPaid = value;
					this.RaisePropertyChanged("NMDollarsPaid");
				}
			}
		}

		public double WTDDollarsPaid
		{
			get { return this._model.WTDDollarsPaid; }
			set
			{
				if (value != this._model.WTDDollarsPaid)
				{
					this._model.WTDDollarsPaid = value;
					this.RaisePropertyChanged("WTDDollarsPaid");
				}
			}
		}

		public double LWDollarsPaid
		{
			get { return this._model.LWDollarsPaid; }
			set
			{
				if (value != this._model.LWDollarsPaid)
				{
					this._model.LWDollarsPaid = value;
					this.RaisePropertyChanged("LWDollarsPaid");
				}
			}
		}

		public double TaxonJTDDollarsPaid
		{
			get { return this._model.TaxonJTDDollarsPaid; }
			set
			{
				if (value != this._model.TaxonJTDDollarsPaid)
				{
					this._model.TaxonJTDDollarsPaid = value;
					this.RaisePropertyChanged("TaxonJTDDollarsPaid");
				}
			}
		}

		public double TaxonYTDDollarsPaid
		{
			get { return this._model.TaxonYTDDollarsPaid; }
			set
			{
				if (value != this._model.TaxonYTDDollarsPaid)
				{
					this._model.TaxonYTDDollarsPaid = value;
					this.RaisePropertyChanged("TaxonYTDDollarsPaid");
				}
			}
		}

		public double TaxonQTDDollarsPaid
		{
			get { return this._model.TaxonQTDDollarsPaid; }
			set
			{
				if (value != this._model.TaxonQTDDollarsPaid)
				{
					this._model.TaxonQTDDollarsPaid = value;
					this.RaisePropertyChanged("TaxonQTDDollarsPaid");
				}
			}
		}

		public double TaxonMTDDollarsPaid
		{
			get { return this._model.TaxonMTDDollarsPaid; }
			set
			{
				if (value != this._model.TaxonMTDDollarsPaid)
				{
					this._model.TaxonMTDDollarsPaid = value;
					this.RaisePropertyChanged("TaxonMTDDollarsPaid");
				}
			}
		}

		public double TaxonLMDollarsPaid
		{
			get { return this._model.TaxonLMDollarsPaid; }
			set
			{
				if (value != this._model.TaxonLMDollarsPaid)
				{
					this._model.TaxonLMDollarsPaid = value;
					this.RaisePropertyChanged("TaxonLMDollarsPaid");
				}
			}
		}

		public double TaxonNMDollarsPaid
		{
			get { return this._model.TaxonNMDollarsPaid; }
			set
			{
				if (value != this._model.TaxonNMDollarsPaid)
				{
					this._model.TaxonNMDollarsPaid = value;
					this.RaisePropertyChanged("TaxonNMDollarsPaid");
				}
			}
		}

		/// <summary>
		/// The string passed in the setter must stay identical to this property's own name,
		/// TaxonWTDDollarsPd, for the bound field to refresh after an edit.
		/// </summary>
		public double TaxonWTDDollarsPd
		{
			get { return this._model.TaxonWTDDollarsPd; }
			set
			{
				if (value != this._model.TaxonWTDDollarsPd)
				{
					this._model.TaxonWTDDollarsPd = value;
					this.RaisePropertyChanged("TaxonWTDDollarsPd");
				}
			}
		}

		public double TaxonLWDollarsPaid
		{
			get { return this._model.TaxonLWDollarsPaid; }
			set
			{
				if (value != this._model.TaxonLWDollarsPaid)
				{
					this._model.TaxonLWDollarsPaid = value;
					this.RaisePropertyChanged("TaxonLWDollarsPaid");
				}
			}
		}

		/// <summary>
		/// TotalTaxAmount is stored and raised like any other total. Nothing here sums the Taxon
		/// fields into it, so it changes only when written directly or when JobModel is replaced.
		/// </summary>
		public double TotalTaxAmount
		{
			get { return this._model.TotalTaxAmount; }
			set
			{
				if (value != this._model.TotalTaxAmount)
				{
					this._model.TotalTaxAmount = value;
					this.RaisePropertyChanged("TotalTaxAmount");
				}
			}
		}
	}
}
