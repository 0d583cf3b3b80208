/*
 * Wraps a JobAllFields record for a job setup status page. Each status, date and checklist
 * property reads from and writes straight to that record, so edits land in the record and no copy
 * is kept here. Every setter compares first and calls RaisePropertyChanged only on a real change.
 * Swapping the record through JobModel announces every pass-through property again by name. Name
 * is stored locally and has no link to the record. A record must be in place before any
 * pass-through property is read or written.
 */
namespace Sage.CRE300.AccountingUI.JC
{
	using System;
	using Sage.CRE300.AccountingCore.Entities;

	public class JCJobSetupStatusPageViewModel : ViewModelBase
	{
		#region Properties

		/// <summary>
		/// Held only in this view model and never copied into or out of the record, so swapping
		/// JobModel leaves Name unchanged.
		/// </summary>
		string _name;
		/// <summary>
		/// The backing store read and written by every public property below except Name.
		/// </summary>
		JobAllFields _model;

		#endregion

		#region Constructors

		/// <summary>
		/// Constructor
		/// </summary>
		public JCJobSetupStatusPageViewModel(JobAllFields model)
		{
			// Stored without calling RaisePropertyChanged, unlike the JobModel setter. A null
			// model is accepted here, but every pass-through property then fails on first use.
			_model = model;
		}
		#endregion

		#region Public Properties 
		public string Name
		{
			get { return _name; }
			set
			{
				if (_name != value)
				{
					_name = value;
					RaisePropertyChanged("Name");
				}
			}
		}

		public JobAllFields JobModel
		{
			get { return _model; }
			set
			{
				// Assigning the same model again fails this check and raises nothing, including
				// the per-property notices below.
				if (_model != value)
				{
					_model = value;
					// After the JobModel notice, each property that reads from the record is
					// announced too. Their values now come from a different record even though
					// none of their own setters ran.
					RaisePropertyChanged("JobModel");

					// All the propertys
					this.RaisePropertyChangedForAllProperties();
				}
			}
		}

		// Method to raise all properties
		void RaisePropertyChangedForAllProperties()
		{
			// This list is kept by hand and must match the pass-through property names exactly. A
			// property added to the class but not listed here will show its old value after
			// JobModel changes. Name and JobModel are left out because they are announced
			// elsewhere or do not come from the record.
			RaisePropertyChanged("Status");
			RaisePropertyChanged("UsePJChangeManagement");
			RaisePropertyChanged("Extras");
			RaisePropertyChanged("EstimatedStartDate");
			RaisePropertyChanged("EstimatedCompDate");
			RaisePropertyChanged("RevisedStartDate");
			RaisePropertyChanged("RevisedCompDate");
			RaisePropertyChanged("ActualStartDate");
			RaisePropertyChanged("ActualCompleteDate");
			RaisePropertyChanged("LastCostUpdate");
			RaisePropertyChanged("Checklist1");
			RaisePropertyChanged("Checklist2");
			RaisePropertyChanged("Checklist3");
			RaisePropertyChanged("Checklist4");
			RaisePropertyChanged("Checklist5");
			RaisePropertyChanged("Checklist6");
			RaisePropertyChanged("Checklist7");
			RaisePropertyChanged("Checklist8");
			RaisePropertyChanged("Checklist9");
			RaisePropertyChanged("Checklist10");
			RaisePropertyChanged("Checklist11");
			RaisePropertyChanged("Checklist12");
		}
		public short Status
		{
			get { return _model.Status; }
			set
			{
				// Every setter below follows this pattern: write to the record and notify only
				// when the value differs. For example, setting Status from 2 to 2 does nothing,
				// while 2 to 3 writes and notifies.
				if (value != _model.Status)
				{
					_model.Status = value;
					RaisePropertyChanged("Status");
				}
			}
		}
		public bool UsePJChangeManagement
		{
			get { return _model.UsePJChangeManagement; }
			set
			{
				if (value != _model.UsePJChangeManagement)
				{
					_model.UsePJChangeManagement = value;
					RaisePropertyChanged("UsePJChangeManagement");
				}
			}
		}
		public short Extras
		{
			get { return _model.Extras; }
			set
			{
				if (value != _model.Extras)
				{
					_model.Extras = value;
					RaisePropertyChanged("Extras");
				}
			}
		}

		public DateTime? EstimatedStartDate
		{
			get
			{
				return _model.EstimatedStartDate;
			}
			set
			{
				// The nullable comparison treats null against null as equal, so nothing is written
				// or raised. Null against a date counts as a change, so clearing a set date writes
				// null and notifies.
				if (value != _model.EstimatedStartDate)
				{

					_model.EstimatedStartDate = value;

					RaisePropertyChanged("EstimatedStartDate");
				}
			}
		}

		public DateTime? EstimatedCompDate
		{
			get
			{
				return _model.EstimatedCompDate;
			}
			set
			{
				if (value != _model.EstimatedCompDate)
				{
					_model.EstimatedCompDate = value;
					RaisePropertyChanged("EstimatedCompDate");
				}
			}
		}
		public DateTime? RevisedStartDate
		{
			get
			{
				return _model.RevisedStartDate;
			}
			set
			{
				if (value != _model.RevisedStartDate)
				{
					_model.RevisedStartDate = value;
					RaisePropertyChanged("RevisedStartDate");
				}
			}
		}
		public DateTime? RevisedCompDate
		{
			get
			{
				return _model.RevisedCompDate;
			}
			set
			{
				if (value != _model.RevisedCompDate)
				{
					_model.RevisedCompDate = value;
					RaisePropertyChanged("RevisedCompDate");
				}
			}
		}
		public DateTime? ActualStartDate
		{
			get
			{
				return _model.ActualStartDate;
			}
			set
			{
				if (value != _model.ActualStartDate)
				{
					_model.ActualStartDate = value;
					RaisePropertyChanged("ActualStartDate");
				}
			}
		}
		public DateTime? ActualCompleteDate
		{
			get
			{
				return _model.ActualCompleteDate;
			}
			set
			{
				if (value != _model.ActualCompleteDate)
				{
					_model.ActualCompleteDate = value;
					RaisePropertyChanged("ActualCompleteDate");
				}
			}
		}
		public DateTime? LastCostUpdate
		{
			get 
			{
				return _model.LastCostUpdate; }
			set
			{
				if (value != _model.LastCostUpdate)
				{
					_model.LastCostUpdate = value;
					RaisePropertyChanged("LastCostUpdate");
				}
			}
		}
		public bool Checklist1
		{
			get { return _model.Checklist1; }
			set
			{
				// Checklist1 through Checklist12 each map one to one onto the record flag of the
				// same number.
				if (value != _model.Checklist1)
				{
					_model.Checklist1 = value;
					RaisePropertyChanged("Checklist1");
				}
			}
		}
		public bool Checklist2
		{
			get { return _model.Checklist2; }
			set
			{
				if (value != _model.Checklist2)
				{
					_model.Checklist2 = value;
					RaisePropertyChanged("Checklist2");
				}
			}
		}
		public bool Checklist3
		{
			get { return _model.Checklist3; }
			set
			{
				if (value != _model.Checklist3)
				{
					_model.Checklist3 = value;
					RaisePropertyChanged("Checklist3");
				}
			}
		}
		public bool Checklist4
		{
			get { return _model.Checklist4; }
			set
			{
				if (value != _model.Checklist4)
				{
					_model.Checklist4 = value;
					RaisePropertyChanged("Checklist4");
				}
			}
		}
		public bool Checklist5
		{
			get { return _model.Checklist5; }
			set
			{
				if (value != _model.Checklist5)
				{
					_model.Checklist5 = value;
					RaisePropertyChanged("Checklist5");
				}
			}
		}
		public bool Checklist6
		{
			get { return _model.Checklist6; }
			set
			{
				if (value != _model.Checklist6)
				{
					_model.Checklist6 = value;
					RaisePropertyChanged("Checklist6");
				}
			}
		}
		public bool Checklist7
		{
			get { return _model.Checklist7; }
			set
			{
				if (value != _model.Checklist7)
				{
					_model.Checklist7 = value;
					RaisePropertyChanged("Checklist7");
				}
			}
		}
		public bool Checklist8
		{
			get { return _model.Checklist8; }
			set
			{
				if (value != _model.Checklist8)
				{
					_model.Checklist8 = value;
					RaisePropertyChanged("Checklist8");
				}
			}
		}
		public bool Checklist9
		{
			get { return _model.Checklist9; }
			set
			{
				if (value != _model.Checklist9)
				{
					_model.Checklist9 = value;
					RaisePropertyChanged("Checklist9");
				}
			}
		}
		public bool Checklist10
		{
			get { return _model.Checklist10; }
			set
			{
				if (value != _model.Checklist10)
				{
					_model.Checklist10 = value;
					RaisePropertyChanged("Checklist10");
				}
			}
		}
		public bool Checklist11
		{
			get { return _model.Checklist11; }
			set
			{
				if (value != _model.Checklist11)
				{
					_model.Checklist11 = value;
					RaisePropertyChanged("Checklist11");
				}
			}
		}
		public bool Checklist12
		{
			get { return _model.Checklist12; }
			set
			{
				if (value != _model.Checklist12)
				{
					_model.Checklist12 = value;
					RaisePropertyChanged("Checklist12");
				}
			}
		}
		#endregion
	}
}
