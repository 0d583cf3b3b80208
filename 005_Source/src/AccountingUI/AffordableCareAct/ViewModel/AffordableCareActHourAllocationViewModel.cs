/*
 * Holds one employee's yearly hour allocation for editing: twelve monthly hour values, a status
 * for each month, and the employee's ACA settings. The constructor copies the hours and exempt
 * codes from the allocated-hours record. When that record is null, every month starts at zero
 * hours and takes its status from the employee's ACAExempt code. Each month's status decides
 * whether its display value is the stored hours, the fixed c_stdHours, or zero, and whether the
 * month can be edited; AllocatedUnits adds up the display values. Changing a month's units, or
 * reloading through ReplaceSourceHours, goes through OnTotalsUpdated, which notifies the total and
 * raises TotalsUpdated. HasChanges compares the raw hours against the current record.
 */
using System;
using System.Windows;
using System.Windows.Controls;

using Sage.CRE300.AccountingCore;
using Sage.CRE300.AccountingCore.Entities;
using Sage.CRE300.AccountingUI.MvvmInfrastructure;

namespace Sage.CRE300.AccountingUI.AffordableCareAct.ViewModel
{
	/// <summary>
	/// Each month has a raw-units field, a status, an enabled flag and a display value. Only the
	/// display values reach the total.
	/// </summary>
	public class AffordableCareActHourAllocationViewModel : ViewModelBase
	{
		/// <summary>
		/// Replaces a Fulltime month's display value, whatever raw units are stored, so a year with
		/// every month Fulltime totals 12 × 130 = 1560.
		/// </summary>
		private const double c_stdHours = 130.0;

		private PREmployee _sourceEmployee;
        /// <summary>
        /// May be null, both at construction and afterwards, because ReplaceSourceHours ignores a
        /// null argument.
        /// </summary>
        private PREmpAllocatedHours _sourceHours;
		private string _employee;
		private string _employeeName;

		/// <summary>
		/// These three hold the employee's codes minus one, so code 1 becomes index 0 and a code of
		/// 0 becomes -1.
		/// </summary>
		private int _acaExemptIndex;
		private int _acaSafeHarborCodeIndex;
		private int _acaCoverageCodeIndex;
		private double _acaPremiumShare;

		/// <summary>
		/// Written only by the AllocatedUnits getter, which recomputes it on every read.
		/// </summary>
		private double _allocatedUnits;
		/// <summary>
		/// Raw hours per month, as loaded or entered; the display values and the total combine
		/// these with each month's status.
		/// </summary>
		private double _januaryUnits;
		private double _februaryUnits;
		private double _marchUnits;
		private double _aprilUnits;
		private double _mayUnits;
		private double _juneUnits;
		private double _julyUnits;
		private double _augustUnits;
		private double _septemberUnits;
		private double _octoberUnits;
		private double _novemberUnits;
		private double _decemberUnits;

		/// <summary>
		/// Raised after any real change to a month's units and once at the end of
		/// ReplaceSourceHours, right after the AllocatedUnits notification.
		/// </summary>
		public event EventHandler TotalsUpdated;

		public AffordableCareActHourAllocationViewModel(PREmployee sourceEmployee, PREmpAllocatedHours sourceHours)
		{
			// Only the employee is required; a null sourceHours is handled by the else branch
			// below.
			if (sourceEmployee == null)
				throw new ArgumentNullException("sourceEmployee");

			_sourceEmployee = sourceEmployee;
            _sourceHours = sourceHours;

			_employee = sourceEmployee.Employee;
			_employeeName = sourceEmployee.EmployeeName;

			// Example of the shift: a coverage code of 3 is stored as index 2.
			_acaCoverageCodeIndex = sourceEmployee.ACACoverageCode - 1;
			_acaExemptIndex = sourceEmployee.ACAExempt - 1;
			_acaSafeHarborCodeIndex = sourceEmployee.ACASafeHarborCode - 1;
			_acaPremiumShare = sourceEmployee.ACAPremiumShare;

            // Fields are assigned directly rather than through the properties, so no change
            // notification or TotalsUpdated fires during construction.
            if (sourceHours != null)
            {
			    _januaryUnits = sourceHours.JanAllocatedHours;
			    this.JanStatus = MapMonthlyExemptionStatus(sourceHours.JanExemptCode);

			    _februaryUnits = sourceHours.FebAllocatedHours;
			    this.FebStatus = MapMonthlyExemptionStatus(sourceHours.FebExemptCode);

                _marchUnits = sourceHours.MarAllocatedHours;
			    this.MarStatus = MapMonthlyExemptionStatus(sourceHours.MarExemptCode);

			    _aprilUnits = sourceHours.AprAllocatedHours;
			    this.AprStatus = MapMonthlyExemptionStatus(sourceHours.AprExemptCode);

			    _mayUnits = sourceHours.MayAllocatedHours;
			    this.MayStatus = MapMonthlyExemptionStatus(sourceHours.MayExemptCode);

			    _juneUnits = sourceHours.JunAllocatedHours;
			    this.JunStatus = MapMonthlyExemptionStatus(sourceHours.JunExemptCode);

			    _julyUnits = sourceHours.JulAllocatedHours;
			    this.JulStatus = MapMonthlyExemptionStatus(sourceHours.JulExemptCode);

			    _augustUnits = sourceHours.AugAllocatedHours;
			    this.AugStatus = MapMonthlyExemptionStatus(sourceHours.AugExemptCode);

			    _septemberUnits = sourceHours.SepAllocatedHours;
			    this.SepStatus = MapMonthlyExemptionStatus(sourceHours.SepExemptCode);

			    _octoberUnits = sourceHours.OctAllocatedHours;
			    this.OctStatus = MapMonthlyExemptionStatus(sourceHours.OctExemptCode);

			    _novemberUnits = sourceHours.NovAllocatedHours;
			    this.NovStatus = MapMonthlyExemptionStatus(sourceHours.NovExemptCode);

			    _decemberUnits = sourceHours.DecAllocatedHours;
			    this.DecStatus = MapMonthlyExemptionStatus(sourceHours.DecExemptCode);
            }
            else
            {
                // With no hours record, every month shares the employee-level ACAExempt code. Code
                // 1 makes all months Fulltime, code 2 leaves all twelve editable at zero, and any
                // other code makes them all Exempt.
                _januaryUnits = 0.0;
			    this.JanStatus = MapMonthlyExemptionStatus(sourceEmployee.ACAExempt);

			    _februaryUnits = 0.0;
			    this.FebStatus = MapMonthlyExemptionStatus(sourceEmployee.ACAExempt);

			    _marchUnits = 0.0;
			    this.MarStatus = MapMonthlyExemptionStatus(sourceEmployee.ACAExempt);

			    _aprilUnits = 0.0;
			    this.AprStatus = MapMonthlyExemptionStatus(sourceEmployee.ACAExempt);

			    _mayUnits = 0.0;
			    this.MayStatus = MapMonthlyExemptionStatus(sourceEmployee.ACAExempt);

			    _juneUnits = 0.0;
			    this.JunStatus = MapMonthlyExemptionStatus(sourceEmployee.ACAExempt);

			    _julyUnits = 0.0;
			    this.JulStatus = MapMonthlyExemptionStatus(sourceEmployee.ACAExempt);

			    _augustUnits = 0.0;
			    this.AugStatus = MapMonthlyExemptionStatus(sourceEmployee.ACAExempt);

			    _septemberUnits = 0.0;
			    this.SepStatus = MapMonthlyExemptionStatus(sourceEmployee.ACAExempt);

			    _octoberUnits = 0.0;
			    this.OctStatus = MapMonthlyExemptionStatus(sourceEmployee.ACAExempt);

			    _novemberUnits = 0.0;
			    this.NovStatus = MapMonthlyExemptionStatus(sourceEmployee.ACAExempt);

			    _decemberUnits = 0.0;
			    this.DecStatus = MapMonthlyExemptionStatus(sourceEmployee.ACAExempt);
            }
		}

        /// <summary>
        /// Reloads all twelve months' hours and statuses from a new record and makes it the
        /// comparison baseline for HasChanges. Employee name, ACA indexes and premium share are not
        /// reloaded.
        /// </summary>
        public void ReplaceSourceHours(PREmpAllocatedHours sourceHours)
        {
            // A null record is ignored, leaving the previous record, units and statuses unchanged.
            if (sourceHours == null)
                return;

            _sourceHours = sourceHours;

            _januaryUnits = sourceHours.JanAllocatedHours;
            // Status properties raise no notification of their own, so each month explicitly
            // raises its Enabled, Display and Units names after both its units and its status are
            // reset.
            this.JanStatus = MapMonthlyExemptionStatus(sourceHours.JanExemptCode);
            this.RaisePropertyChanged("JanuaryUnitsEnabled");
            this.RaisePropertyChanged("JanuaryUnitsDisplay");
            this.RaisePropertyChanged("JanuaryUnits");

            _februaryUnits = sourceHours.FebAllocatedHours;
            this.FebStatus = MapMonthlyExemptionStatus(sourceHours.FebExemptCode);
            this.RaisePropertyChanged("FebruaryUnitsEnabled");
            this.RaisePropertyChanged("FebruaryUnitsDisplay");
            this.RaisePropertyChanged("FebruaryUnits");

            _marchUnits = sourceHours.MarAllocatedHours;
            this.MarStatus = MapMonthlyExemptionStatus(sourceHours.MarExemptCode);
            this.RaisePropertyChanged("MarchUnitsEnabled");
            this.RaisePropertyChanged("MarchUnitsDisplay");
            this.RaisePropertyChanged("MarchUnits");

            _aprilUnits = sourceHours.AprAllocatedHours;
            this.AprStatus = MapMonthlyExemptionStatus(sourceHours.AprExemptCode);
            this.RaisePropertyChanged("AprilUnitsEnabled");
            this.RaisePropertyChanged("AprilUnitsDisplay");
            this.RaisePropertyChanged("AprilUnits");

            _mayUnits = sourceHours.MayAllocatedHours;
            this.MayStatus = MapMonthlyExemptionStatus(sourceHours.MayExemptCode);
            this.RaisePropertyChanged("MayUnitsEnabled");
            this.RaisePropertyChanged("MayUnitsDisplay");
            this.RaisePropertyChanged("MayUnits");

            _juneUnits = sourceHours.JunAllocatedHours;
            this.JunStatus = MapMonthlyExemptionStatus(sourceHours.JunExemptCode);
            this.RaisePropertyChanged("JuneUnitsEnabled");
            this.RaisePropertyChanged("JuneUnitsDisplay");
            this.RaisePropertyChanged("JuneUnits");

            _julyUnits = sourceHours.JulAllocatedHours;
            this.JulStatus = MapMonthlyExemptionStatus(sourceHours.JulExemptCode);
            this.RaisePropertyChanged("JulyUnitsEnabled");
            this.RaisePropertyChanged("JulyUnitsDisplay");
            this.RaisePropertyChanged("JulyUnits");

            _augustUnits = sourceHours.AugAllocatedHours;
            this.AugStatus = MapMonthlyExemptionStatus(sourceHours.AugExemptCode);
            this.RaisePropertyChanged("AugustUnitsEnabled");
            this.RaisePropertyChanged("AugustUnitsDisplay");
            this.RaisePropertyChanged("AugustUnits");

            _septemberUnits = sourceHours.SepAllocatedHours;
            this.SepStatus = MapMonthlyExemptionStatus(sourceHours.SepExemptCode);
            this.RaisePropertyChanged("SeptemberUnitsEnabled");
            this.RaisePropertyChanged("SeptemberUnitsDisplay");
            this.RaisePropertyChanged("SeptemberUnits");

            _octoberUnits = sourceHours.OctAllocatedHours;
            this.OctStatus = MapMonthlyExemptionStatus(sourceHours.OctExemptCode);
            this.RaisePropertyChanged("OctoberUnitsEnabled");
            this.RaisePropertyChanged("OctoberUnitsDisplay");
            this.RaisePropertyChanged("OctoberUnits");

            _novemberUnits = sourceHours.NovAllocatedHours;
            this.NovStatus = MapMonthlyExemptionStatus(sourceHours.NovExemptCode);
            this.RaisePropertyChanged("NovemberUnitsEnabled");
            this.RaisePropertyChanged("NovemberUnitsDisplay");
            this.RaisePropertyChanged("NovemberUnits");

            _decemberUnits = sourceHours.DecAllocatedHours;
            this.DecStatus = MapMonthlyExemptionStatus(sourceHours.DecExemptCode);
            this.RaisePropertyChanged("DecemberUnitsEnabled");
            this.RaisePropertyChanged("DecemberUnitsDisplay");
            this.RaisePropertyChanged("DecemberUnits");

            // Fires once after all twelve months are reloaded, rather than once per month.
            this.OnTotalsUpdated();
        }

		/// <summary>
		/// Compares each month's raw units with the record using AcctgMath.IsNotEqual and returns
		/// true at the first difference. Statuses, ACA fields and display values are not compared,
		/// so a Fulltime month showing 130 counts as unchanged while its raw units still match the
		/// record.
		/// </summary>
		public bool HasChanges()
		{
			// With no record to compare against, the row is always reported as changed.
			if (this.SourceHours == null)
				return true;

			if (AcctgMath.IsNotEqual(this.SourceHours.JanAllocatedHours, this.JanuaryUnits))
				return true;

			if (AcctgMath.IsNotEqual(this.SourceHours.FebAllocatedHours, this.FebruaryUnits))
				return true;

			if (AcctgMath.IsNotEqual(this.SourceHours.MarAllocatedHours, this.MarchUnits))
				return true;

			if (AcctgMath.IsNotEqual(this.SourceHours.AprAllocatedHours, this.AprilUnits))
				return true;

			if (AcctgMath.IsNotEqual(this.SourceHours.MayAllocatedHours, this.MayUnits))
				return true;

			if (AcctgMath.IsNotEqual(this.SourceHours.JunAllocatedHours, this.JuneUnits))
				return true;

			if (AcctgMath.IsNotEqual(this.SourceHours.JulAllocatedHours, this.JulyUnits))
				return true;

			if (AcctgMath.IsNotEqual(this.SourceHours.AugAllocatedHours, this.AugustUnits))
				return true;

			if (AcctgMath.IsNotEqual(this.SourceHours.SepAllocatedHours, this.SeptemberUnits))
				return true;

			if (AcctgMath.IsNotEqual(this.SourceHours.OctAllocatedHours, this.OctoberUnits))
				return true;

			if (AcctgMath.IsNotEqual(this.SourceHours.NovAllocatedHours, this.NovemberUnits))
				return true;

			if (AcctgMath.IsNotEqual(this.SourceHours.DecAllocatedHours, this.DecemberUnits))
				return true;

			return false;
		}

		public PREmployee SourceEmployee { get { return _sourceEmployee; } }

        public PREmpAllocatedHours SourceHours { get { return _sourceHours; } }

		/// <summary>
		/// Plain auto-properties: assigning one changes the month's display value and enabled flag
		/// on their next read, but raises no PropertyChanged for them or for the total.
		/// </summary>
		public MonthStatus JanStatus { get; set; }

		public MonthStatus FebStatus { get; set; }

		public MonthStatus MarStatus { get; set; }

		public MonthStatus AprStatus { get; set; }

		public MonthStatus MayStatus { get; set; }

		public MonthStatus JunStatus { get; set; }

		public MonthStatus JulStatus { get; set; }

		public MonthStatus AugStatus { get; set; }

		public MonthStatus SepStatus { get; set; }

		public MonthStatus OctStatus { get; set; }

		public MonthStatus NovStatus { get; set; }

		public MonthStatus DecStatus { get; set; }

		/// <summary>
		/// Setters raise PropertyChanged only when the value actually differs, which keeps two-way
		/// bindings from re-notifying on equal writes.
		/// </summary>
		public string Employee
		{
			get { return _employee; }
			set
			{
				if (value != _employee)
				{
					_employee = value;
					this.RaisePropertyChanged("Employee");
				}
			}
		}

		public string EmployeeName
		{
			get { return _employeeName; }
			set
			{
				if (value != _employeeName)
				{
					_employeeName = value;
					this.RaisePropertyChanged("EmployeeName");
				}
			}
		}

		/// <summary>
		/// Sums the twelve display values, not the raw units. Example: January Fulltime (130),
		/// February Exempt with 40 stored (0), and ten Default months at 10 each give 130 + 0 + 100
		/// = 230.
		/// </summary>
		public double AllocatedUnits
		{
			get
			{
				_allocatedUnits = JanuaryUnitsDisplay
					+ FebruaryUnitsDisplay
					+ MarchUnitsDisplay
					+ AprilUnitsDisplay
					+ MayUnitsDisplay
					+ JuneUnitsDisplay
					+ JulyUnitsDisplay
					+ AugustUnitsDisplay
					+ SeptemberUnitsDisplay
					+ OctoberUnitsDisplay
					+ NovemberUnitsDisplay
					+ DecemberUnitsDisplay;

				return _allocatedUnits;
			}
		}

		/// <summary>
		/// Set from the employee at construction only and not written back to the employee here;
		/// monthly statuses do not follow later changes to it.
		/// </summary>
		public int ACAExemptIndex
		{
			get { return _acaExemptIndex; }
			set
			{
				if (value != _acaExemptIndex)
				{
					_acaExemptIndex = value;
					this.RaisePropertyChanged("ACAExemptIndex");
				}
			}
		}

		public int ACASafeHarborCodeIndex
		{
			get { return _acaSafeHarborCodeIndex; }
			set
			{
				if (value != _acaSafeHarborCodeIndex)
				{
					_acaSafeHarborCodeIndex = value;
					this.RaisePropertyChanged("ACASafeHarborCodeIndex");
				}
			}
		}

		public int ACACoverageCodeIndex
		{
			get { return _acaCoverageCodeIndex; }
			set
			{
				if (value != _acaCoverageCodeIndex)
				{
					_acaCoverageCodeIndex = value;
					this.RaisePropertyChanged("ACACoverageCodeIndex");
				}
			}
		}

		public double ACAPremiumShare
		{
			get { return _acaPremiumShare; }
			set
			{
				// Uses the same AcctgMath comparison as the hour setters, so values it treats as
				// equal raise no notification.
				if (AcctgMath.IsNotEqual(value, _acaPremiumShare))
				{
					_acaPremiumShare = value;
					this.RaisePropertyChanged("ACAPremiumShare");
				}
			}
		}

		/// <summary>
		/// The setter skips values AcctgMath treats as equal. A real change notifies the raw and
		/// display bindings, then the total, even when the month's status keeps its display value
		/// fixed.
		/// </summary>
		public double JanuaryUnits
		{
			get { return _januaryUnits; }
			set
			{
				if (AcctgMath.IsNotEqual(value, _januaryUnits))
				{
					_januaryUnits = value;
					this.RaisePropertyChanged("JanuaryUnits");
					this.RaisePropertyChanged("JanuaryUnitsDisplay");
					this.OnTotalsUpdated();
				}
			}
		}

		/// <summary>
		/// True only for Default; Fulltime and Exempt months show a fixed value instead of the
		/// entered hours.
		/// </summary>
		public bool JanuaryUnitsEnabled { get { return (JanStatus == MonthStatus.Default); } }

		/// <summary>
		/// Fulltime shows c_stdHours, Exempt shows 0, and Default or None shows the stored units,
		/// so 95 stored hours display as 130, 0 or 95 depending on status.
		/// </summary>
		public double JanuaryUnitsDisplay
		{
			get
			{
				switch (JanStatus)
				{
					case MonthStatus.Exempt:
						return 0.0;
					case MonthStatus.Fulltime:
						return c_stdHours;
					default:
						return _januaryUnits;
				}
			}
		}

		/// <summary>
		/// Same pattern as January: raw hours whose real changes notify the raw and display values
		/// and then the total.
		/// </summary>
		public double FebruaryUnits
		{
			get { return _februaryUnits; }
			set
			{
				if (AcctgMath.IsNotEqual(value, _februaryUnits))
				{
					_februaryUnits = value;
					this.RaisePropertyChanged("FebruaryUnits");
					this.RaisePropertyChanged("FebruaryUnitsDisplay");
					this.OnTotalsUpdated();
				}
			}
		}

		public bool FebruaryUnitsEnabled { get { return (FebStatus == MonthStatus.Default); } }

		/// <summary>
		/// An Exempt February with 60 stored hours displays 0 and adds nothing to AllocatedUnits,
		/// yet HasChanges still compares the 60.
		/// </summary>
		public double FebruaryUnitsDisplay
		{
			get
			{
				switch (FebStatus)
				{
					case MonthStatus.Exempt:
						return 0.0;
					case MonthStatus.Fulltime:
						return c_stdHours;
					default:
						return _februaryUnits;
				}
			}
		}

		public double MarchUnits
		{
			get { return _marchUnits; }
			set
			{
				if (AcctgMath.IsNotEqual(value, _marchUnits))
				{
					_marchUnits = value;
					this.RaisePropertyChanged("MarchUnits");
					this.RaisePropertyChanged("MarchUnitsDisplay");
					this.OnTotalsUpdated();
				}
			}
		}

		public bool MarchUnitsEnabled { get { return (MarStatus == MonthStatus.Default); } }

		public double MarchUnitsDisplay
		{
			get
			{
				switch (MarStatus)
				{
					case MonthStatus.Exempt:
						return 0.0;
					case MonthStatus.Fulltime:
						return c_stdHours;
					default:
						return _marchUnits;
				}
			}
		}

		public double AprilUnits
		{
			get { return _aprilUnits; }
			set
			{
				if (AcctgMath.IsNotEqual(value, _aprilUnits))
				{
					_aprilUnits = value;
					this.RaisePropertyChanged("AprilUnits");
					this.RaisePropertyChanged("AprilUnitsDisplay");
					this.OnTotalsUpdated();
				}
			}
		}

		public bool AprilUnitsEnabled { get { return (AprStatus == MonthStatus.Default); } }

		public double AprilUnitsDisplay
		{
			get
			{
				switch (AprStatus)
				{
					case MonthStatus.Exempt:
						return 0.0;
					case MonthStatus.Fulltime:
						return c_stdHours;
					default:
						return _aprilUnits;
				}
			}
		}

		public double MayUnits
		{
			get { return _mayUnits; }
			set
			{
				if (AcctgMath.IsNotEqual(value, _mayUnits))
				{
					_mayUnits = value;
					this.RaisePropertyChanged("MayUnits");
					this.RaisePropertyChanged("MayUnitsDisplay");
					this.OnTotalsUpdated();
				}
			}
		}

		public bool MayUnitsEnabled { get { return (MayStatus == MonthStatus.Default); } }

		/// <summary>
		/// As in the other months, a May status of None falls to the default branch and shows the
		/// stored units.
		/// </summary>
		public double MayUnitsDisplay
		{
			get
			{
				switch (MayStatus)
				{
					case MonthStatus.Exempt:
						return 0.0;
					case MonthStatus.Fulltime:
						return c_stdHours;
					default:
						return _mayUnits;
				}
			}
		}

		public double JuneUnits
		{
			get { return _juneUnits; }
			set
			{
				if (AcctgMath.IsNotEqual(value, _juneUnits))
				{
					_juneUnits = value;
					this.RaisePropertyChanged("JuneUnits");
					this.RaisePropertyChanged("JuneUnitsDisplay");
					this.OnTotalsUpdated();
				}
			}
		}

		public bool JuneUnitsEnabled { get { return (JunStatus == MonthStatus.Default); } }

		public double JuneUnitsDisplay
		{
			get
			{
				switch (JunStatus)
				{
					case MonthStatus.Exempt:
						return 0.0;
					case MonthStatus.Fulltime:
						return c_stdHours;
					default:
						return _juneUnits;
				}
			}
		}

		public double JulyUnits
		{
			get { return _julyUnits; }
			set
			{
				if (AcctgMath.IsNotEqual(value, _julyUnits))
				{
					_julyUnits = value;
					this.RaisePropertyChanged("JulyUnits");
					this.RaisePropertyChanged("JulyUnitsDisplay");
					this.OnTotalsUpdated();
				}
			}
		}

		public bool JulyUnitsEnabled { get { return (JulStatus == MonthStatus.Default); } }

		/// <summary>
		/// A July status of Fulltime shows 130 even when 0 hours are stored.
		/// </summary>
		public double JulyUnitsDisplay
		{
			get
			{
				switch (JulStatus)
				{
					case MonthStatus.Exempt:
						return 0.0;
					case MonthStatus.Fulltime:
						return c_stdHours;
					default:
						return _julyUnits;
				}
			}
		}

		public double AugustUnits
		{
			get { return _augustUnits; }
			set
			{
				if (AcctgMath.IsNotEqual(value, _augustUnits))
				{
					_augustUnits = value;
					this.RaisePropertyChanged("AugustUnits");
					this.RaisePropertyChanged("AugustUnitsDisplay");
					this.OnTotalsUpdated();
				}
			}
		}

		public bool AugustUnitsEnabled { get { return (AugStatus == MonthStatus.Default); } }

		public double AugustUnitsDisplay
		{
			get
			{
				switch (AugStatus)
				{
					case MonthStatus.Exempt:
						return 0.0;
					case MonthStatus.Fulltime:
						return c_stdHours;
					default:
						return _augustUnits;
				}
			}
		}

		public double SeptemberUnits
		{
			get { return _septemberUnits; }
			set
			{
				if (AcctgMath.IsNotEqual(value, _septemberUnits))
				{
					_septemberUnits = value;
					this.RaisePropertyChanged("SeptemberUnits");
					this.RaisePropertyChanged("SeptemberUnitsDisplay");
					this.OnTotalsUpdated();
				}
			}
		}

		public bool SeptemberUnitsEnabled { get { return (SepStatus == MonthStatus.Default); } }

		public double SeptemberUnitsDisplay
		{
			get
			{
				switch (SepStatus)
				{
					case MonthStatus.Exempt:
						return 0.0;
					case MonthStatus.Fulltime:
						return c_stdHours;
					default:
						return _septemberUnits;
				}
			}
		}

		public double OctoberUnits
		{
			get { return _octoberUnits; }
			set
			{
				if (AcctgMath.IsNotEqual(value, _octoberUnits))
				{
					_octoberUnits = value;
					this.RaisePropertyChanged("OctoberUnits");
					this.RaisePropertyChanged("OctoberUnitsDisplay");
					this.OnTotalsUpdated();
				}
			}
		}

		public bool OctoberUnitsEnabled { get { return (OctStatus == MonthStatus.Default); } }

		public double OctoberUnitsDisplay
		{
			get
			{
				switch (OctStatus)
				{
					case MonthStatus.Exempt:
						return 0.0;
					case MonthStatus.Fulltime:
						return c_stdHours;
					default:
						return _octoberUnits;
				}
			}
		}

		public double NovemberUnits
		{
			get { return _novemberUnits; }
			set
			{
				if (AcctgMath.IsNotEqual(value, _novemberUnits))
				{
					_novemberUnits = value;
					this.RaisePropertyChanged("NovemberUnits");
					this.RaisePropertyChanged("NovemberUnitsDisplay");
					this.OnTotalsUpdated();
				}
			}
		}

		public bool NovemberUnitsEnabled { get { return (NovStatus == MonthStatus.Default); } }

		public double NovemberUnitsDisplay
		{
			get
			{
				switch (NovStatus)
				{
					case MonthStatus.Exempt:
						return 0.0;
					case MonthStatus.Fulltime:
						return c_stdHours;
					default:
						return _novemberUnits;
				}
			}
		}

		/// <summary>
		/// Last of the twelve editable months; like the others it refreshes the total through
		/// OnTotalsUpdated.
		/// </summary>
		public double DecemberUnits
		{
			get { return _decemberUnits; }
			set
			{
				if (AcctgMath.IsNotEqual(value, _decemberUnits))
				{
					_decemberUnits = value;
					this.RaisePropertyChanged("DecemberUnits");
					this.RaisePropertyChanged("DecemberUnitsDisplay");
					this.OnTotalsUpdated();
				}
			}
		}

		public bool DecemberUnitsEnabled { get { return (DecStatus == MonthStatus.Default); } }

		/// <summary>
		/// Like every other month, this feeds AllocatedUnits through its display value rather than
		/// its raw units.
		/// </summary>
		public double DecemberUnitsDisplay
		{
			get
			{
				switch (DecStatus)
				{
					case MonthStatus.Exempt:
						return 0.0;
					case MonthStatus.Fulltime:
						return c_stdHours;
					default:
						return _decemberUnits;
				}
			}
		}

		/// <summary>
		/// Notifies AllocatedUnits first so bound totals refresh, then raises TotalsUpdated if any
		/// handler is attached.
		/// </summary>
		private void OnTotalsUpdated()
		{
			this.RaisePropertyChanged("AllocatedUnits");
			if (this.TotalsUpdated != null)
				this.TotalsUpdated(this, EventArgs.Empty);
		}

		/// <summary>
		/// Code 1 maps to Fulltime and 2 to Default; every other value, including 0, 3 and
		/// negatives, becomes Exempt, so this mapping never returns None.
		/// </summary>
		private MonthStatus MapMonthlyExemptionStatus(short code)
		{
			switch (code)
			{
				case 1:
					return MonthStatus.Fulltime;
				case 2:
					return MonthStatus.Default;
				default:
					return MonthStatus.Exempt;
			}
		}

        /// <summary>
        /// Fulltime and Default share their numbers with codes 1 and 2. Exempt is also what every
        /// unmapped code receives. None is the zero value, which the display getters treat like
        /// Default.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
        public enum MonthStatus
		{
			None = 0,
			Fulltime = 1,
			Default = 2,
			Exempt = 3,
		}
	}
}
