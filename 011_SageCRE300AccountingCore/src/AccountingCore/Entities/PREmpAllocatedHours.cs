/*
 * Holds one employee's yearly record of monthly codes, premium shares and allocated hours, keyed
 * by employee and payroll year. Every public property reads or writes fields of the private
 * PREmpAllocatedHoursData struct. On set, each one calls the inherited OnPropertyChanged with its
 * own name as a string. PrimaryKey is not stored on its own: it is rebuilt from, and written back
 * through, the Employee and PayrollYear properties, so the key and those two properties always
 * agree. No setter validates or converts its value, so whatever a caller assigns is kept as is,
 * including null strings or codes outside ExemptCodeValues.
 */
namespace Sage.CRE300.AccountingCore.Entities
{
	using System;
	
	/// <summary>
	/// Composite key value for PREmpAllocatedHours. The entity's PrimaryKey getter builds a fresh
	/// instance on every read, so changing a key after reading it does not touch the entity.
	/// </summary>
	public class PREmpAllocatedHoursKey
	{
		/// <summary>
		/// Matched to the entity's Employee string; null is allowed here and is copied as is when
		/// the key is assigned to PrimaryKey.
		/// </summary>
		public string Employee { get; set; }
		/// <summary>
		/// Unsigned 16-bit year, so it holds 0 through 65535; it reads 0 until set.
		/// </summary>
		public ushort PayrollYear { get; set; }
	}
	
	/// <summary>
	/// EntityBase is typed on PREmpAllocatedHoursKey, so PrimaryKey is exposed as this two-part key
	/// rather than as a single value.
	/// </summary>
	public class PREmpAllocatedHours : EntityBase<PREmpAllocatedHoursKey>
	{
		/// <summary>
		/// Numbering starts at 1, so FullTime is 1 and the rest follow as 2 through 5. The monthly
		/// ExemptCode properties are short, not this enum, so a cast is needed in each direction;
		/// for example, (short)ExemptCodeValues.ExemptRelative gives 4.
		/// </summary>
		public enum ExemptCodeValues : int
		{
			/// <summary>
			/// A stored code of 0, which is what every month holds before it is set, matches no
			/// member here. Casting 0 to this enum gives an unnamed value rather than an exception.
			/// </summary>
			FullTime = 1,
			NotExempt,
			ExemptEmployer,
			ExemptRelative,
			ExemptSeasonal
		}
		
		/// <summary>
		/// All entity values live in this one struct field. Because it is a field and not a
		/// property, statements such as _data.Employee = value change the stored struct in place
		/// rather than a copy. Until set, strings are null, numbers are 0 and the DateTime is
		/// default(DateTime).
		/// </summary>
		PREmpAllocatedHoursData _data;
		
		/// <summary>
		/// Derived key: each read allocates a new key object. The key class does not override
		/// Equals, so compare Employee and PayrollYear rather than key references.
		/// </summary>
		public override PREmpAllocatedHoursKey PrimaryKey
		{
			get
			{
				// Copies the current Employee and PayrollYear into a new key. Strings are
				// immutable and the year is a value type, so the key reflects the entity only as
				// of this call.
				return new PREmpAllocatedHoursKey() { Employee = Employee, PayrollYear = PayrollYear
				};
			}
			// Assigning goes through the Employee and PayrollYear setters, so three notifications
			// go out in order: "Employee", "PayrollYear", then "PrimaryKey". A null key throws
			// NullReferenceException on the first assignment, before anything is stored.
			set
			{
				Employee = value.Employee;
				PayrollYear = value.PayrollYear;
				
				// Sent last, after both parts are stored, so a listener that reads PrimaryKey at
				// this point sees the new pair.
				OnPropertyChanged("PrimaryKey");
			}
		}
		
		/// <summary>
		/// Half of the key. Changing it alone also changes what PrimaryKey returns, but only
		/// "Employee" is reported, not "PrimaryKey".
		/// </summary>
		public string Employee
		{
			get
			{
				return _data.Employee;
			}
			set
			{
				// No trimming or null check: a null employee is stored and later comes back
				// through PrimaryKey.Employee.
				_data.Employee = value;
				OnPropertyChanged("Employee");
			}
		}
		
		/// <summary>
		/// Other half of the key. Like Employee, setting it reports only its own name.
		/// </summary>
		public ushort PayrollYear
		{
			get
			{
				return _data.PayrollYear;
			}
			set
			{
				_data.PayrollYear = value;
				OnPropertyChanged("PayrollYear");
			}
		}
		
		/// <summary>
		/// First of twelve monthly exempt-code properties, January through December, each backed by
		/// its own struct field. Values are stored as short and are not checked against
		/// ExemptCodeValues, so 0 or 9 is kept just as readily as 1 through 5.
		/// </summary>
		public short JanExemptCode
		{
			get
			{
				return _data.JanExemptCode;
			}
			set
			{
				_data.JanExemptCode = value;
				// The name passed is a literal string. If the property is renamed without changing
				// this text, listeners keep receiving the old name.
				OnPropertyChanged("JanExemptCode");
			}
		}
		
		public short FebExemptCode
		{
			get
			{
				return _data.FebExemptCode;
			}
			set
			{
				_data.FebExemptCode = value;
				OnPropertyChanged("FebExemptCode");
			}
		}
		
		public short MarExemptCode
		{
			get
			{
				return _data.MarExemptCode;
			}
			set
			{
				_data.MarExemptCode = value;
				OnPropertyChanged("MarExemptCode");
			}
		}
		
		public short AprExemptCode
		{
			get
			{
				return _data.AprExemptCode;
			}
			set
			{
				_data.AprExemptCode = value;
				OnPropertyChanged("AprExemptCode");
			}
		}
		
		public short MayExemptCode
		{
			get
			{
				return _data.MayExemptCode;
			}
			set
			{
				_data.MayExemptCode = value;
				OnPropertyChanged("MayExemptCode");
			}
		}
		
		public short JunExemptCode
		{
			get
			{
				return _data.JunExemptCode;
			}
			set
			{
				_data.JunExemptCode = value;
				OnPropertyChanged("JunExemptCode");
			}
		}
		
		public short JulExemptCode
		{
			get
			{
				return _data.JulExemptCode;
			}
			set
			{
				_data.JulExemptCode = value;
				OnPropertyChanged("JulExemptCode");
			}
		}
		
		public short AugExemptCode
		{
			get
			{
				return _data.AugExemptCode;
			}
			set
			{
				_data.AugExemptCode = value;
				OnPropertyChanged("AugExemptCode");
			}
		}
		
		public short SepExemptCode
		{
			get
			{
				return _data.SepExemptCode;
			}
			set
			{
				_data.SepExemptCode = value;
				OnPropertyChanged("SepExemptCode");
			}
		}
		
		public short OctExemptCode
		{
			get
			{
				return _data.OctExemptCode;
			}
			set
			{
				_data.OctExemptCode = value;
				OnPropertyChanged("OctExemptCode");
			}
		}
		
		public short NovExemptCode
		{
			get
			{
				return _data.NovExemptCode;
			}
			set
			{
				_data.NovExemptCode = value;
				OnPropertyChanged("NovExemptCode");
			}
		}
		
		public short DecExemptCode
		{
			get
			{
				return _data.DecExemptCode;
			}
			set
			{
				_data.DecExemptCode = value;
				OnPropertyChanged("DecExemptCode");
			}
		}
		
		/// <summary>
		/// Coverage codes follow the same twelve-month short pattern as the exempt codes. No set of
		/// allowed values is attached to them here, so any short is stored and 0 is the unset
		/// value.
		/// </summary>
		public short JanCoverageCode
		{
			get
			{
				return _data.JanCoverageCode;
			}
			set
			{
				_data.JanCoverageCode = value;
				OnPropertyChanged("JanCoverageCode");
			}
		}
		
		public short FebCoverageCode
		{
			get
			{
				return _data.FebCoverageCode;
			}
			set
			{
				_data.FebCoverageCode = value;
				OnPropertyChanged("FebCoverageCode");
			}
		}
		
		public short MarCoverageCode
		{
			get
			{
				return _data.MarCoverageCode;
			}
			set
			{
				_data.MarCoverageCode = value;
				OnPropertyChanged("MarCoverageCode");
			}
		}
		
		public short AprCoverageCode
		{
			get
			{
				return _data.AprCoverageCode;
			}
			set
			{
				_data.AprCoverageCode = value;
				OnPropertyChanged("AprCoverageCode");
			}
		}
		
		public short MayCoverageCode
		{
			get
			{
				return _data.MayCoverageCode;
			}
			set
			{
				_data.MayCoverageCode = value;
				OnPropertyChanged("MayCoverageCode");
			}
		}
		
		public short JunCoverageCode
		{
			get
			{
				return _data.JunCoverageCode;
			}
			set
			{
				_data.JunCoverageCode = value;
				OnPropertyChanged("JunCoverageCode");
			}
		}
		
		public short JulCoverageCode
		{
			get
			{
				return _data.JulCoverageCode;
			}
			set
			{
				_data.JulCoverageCode = value;
				OnPropertyChanged("JulCoverageCode");
			}
		}
		
		public short AugCoverageCode
		{
			get
			{
				return _data.AugCoverageCode;
			}
			set
			{
				_data.AugCoverageCode = value;
				OnPropertyChanged("AugCoverageCode");
			}
		}
		
		public short SepCoverageCode
		{
			get
			{
				return _data.SepCoverageCode;
			}
			set
			{
				_data.SepCoverageCode = value;
				OnPropertyChanged("SepCoverageCode");
			}
		}
		
		public short OctCoverageCode
		{
			get
			{
				return _data.OctCoverageCode;
			}
			set
			{
				_data.OctCoverageCode = value;
				OnPropertyChanged("OctCoverageCode");
			}
		}
		
		public short NovCoverageCode
		{
			get
			{
				return _data.NovCoverageCode;
			}
			set
			{
				_data.NovCoverageCode = value;
				OnPropertyChanged("NovCoverageCode");
			}
		}
		
		public short DecCoverageCode
		{
			get
			{
				return _data.DecCoverageCode;
			}
			set
			{
				_data.DecCoverageCode = value;
				OnPropertyChanged("DecCoverageCode");
			}
		}
		
		/// <summary>
		/// Premium shares are monthly doubles stored without rounding or range checks. A value such
		/// as 0.1 keeps its binary floating-point error, and negative amounts are accepted.
		/// </summary>
		public double JanPremiumShare
		{
			get
			{
				return _data.JanPremiumShare;
			}
			set
			{
				_data.JanPremiumShare = value;
				OnPropertyChanged("JanPremiumShare");
			}
		}
		
		public double FebPremiumShare
		{
			get
			{
				return _data.FebPremiumShare;
			}
			set
			{
				_data.FebPremiumShare = value;
				OnPropertyChanged("FebPremiumShare");
			}
		}
		
		public double MarPremiumShare
		{
			get
			{
				return _data.MarPremiumShare;
			}
			set
			{
				_data.MarPremiumShare = value;
				OnPropertyChanged("MarPremiumShare");
			}
		}
		
		public double AprPremiumShare
		{
			get
			{
				return _data.AprPremiumShare;
			}
			set
			{
				_data.AprPremiumShare = value;
				OnPropertyChanged("AprPremiumShare");
			}
		}
		
		public double MayPremiumShare
		{
			get
			{
				return _data.MayPremiumShare;
			}
			set
			{
				_data.MayPremiumShare = value;
				OnPropertyChanged("MayPremiumShare");
			}
		}
		
		public double JunPremiumShare
		{
			get
			{
				return _data.JunPremiumShare;
			}
			set
			{
				_data.JunPremiumShare = value;
				OnPropertyChanged("JunPremiumShare");
			}
		}
		
		public double JulPremiumShare
		{
			get
			{
				return _data.JulPremiumShare;
			}
			set
			{
				_data.JulPremiumShare = value;
				OnPropertyChanged("JulPremiumShare");
			}
		}
		
		public double AugPremiumShare
		{
			get
			{
				return _data.AugPremiumShare;
			}
			set
			{
				_data.AugPremiumShare = value;
				OnPropertyChanged("AugPremiumShare");
			}
		}
		
		public double SepPremiumShare
		{
			get
			{
				return _data.SepPremiumShare;
			}
			set
			{
				_data.SepPremiumShare = value;
				OnPropertyChanged("SepPremiumShare");
			}
		}
		
		public double OctPremiumShare
		{
			get
			{
				return _data.OctPremiumShare;
			}
			set
			{
				_data.OctPremiumShare = value;
				OnPropertyChanged("OctPremiumShare");
			}
		}
		
		public double NovPremiumShare
		{
			get
			{
				return _data.NovPremiumShare;
			}
			set
			{
				_data.NovPremiumShare = value;
				OnPropertyChanged("NovPremiumShare");
			}
		}
		
		public double DecPremiumShare
		{
			get
			{
				return _data.DecPremiumShare;
			}
			set
			{
				_data.DecPremiumShare = value;
				OnPropertyChanged("DecPremiumShare");
			}
		}
		
		/// <summary>
		/// Safe-harbor codes repeat the monthly short pattern. As with coverage codes, any short is
		/// accepted and 0 is the unset value.
		/// </summary>
		public short JanSafeHarborCode
		{
			get
			{
				return _data.JanSafeHarborCode;
			}
			set
			{
				_data.JanSafeHarborCode = value;
				OnPropertyChanged("JanSafeHarborCode");
			}
		}
		
		public short FebSafeHarborCode
		{
			get
			{
				return _data.FebSafeHarborCode;
			}
			set
			{
				_data.FebSafeHarborCode = value;
				OnPropertyChanged("FebSafeHarborCode");
			}
		}
		
		public short MarSafeHarborCode
		{
			get
			{
				return _data.MarSafeHarborCode;
			}
			set
			{
				_data.MarSafeHarborCode = value;
				OnPropertyChanged("MarSafeHarborCode");
			}
		}
		
		public short AprSafeHarborCode
		{
			get
			{
				return _data.AprSafeHarborCode;
			}
			set
			{
				_data.AprSafeHarborCode = value;
				OnPropertyChanged("AprSafeHarborCode");
			}
		}
		
		public short MaySafeHarborCode
		{
			get
			{
				return _data.MaySafeHarborCode;
			}
			set
			{
				_data.MaySafeHarborCode = value;
				OnPropertyChanged("MaySafeHarborCode");
			}
		}
		
		public short JunSafeHarborCode
		{
			get
			{
				return _data.JunSafeHarborCode;
			}
			set
			{
				_data.JunSafeHarborCode = value;
				OnPropertyChanged("JunSafeHarborCode");
			}
		}
		
		public short JulSafeHarborCode
		{
			get
			{
				return _data.JulSafeHarborCode;
			}
			set
			{
				_data.JulSafeHarborCode = value;
				OnPropertyChanged("JulSafeHarborCode");
			}
		}
		
		public short AugSafeHarborCode
		{
			get
			{
				return _data.AugSafeHarborCode;
			}
			set
			{
				_data.AugSafeHarborCode = value;
				OnPropertyChanged("AugSafeHarborCode");
			}
		}
		
		public short SepSafeHarborCode
		{
			get
			{
				return _data.SepSafeHarborCode;
			}
			set
			{
				_data.SepSafeHarborCode = value;
				OnPropertyChanged("SepSafeHarborCode");
			}
		}
		
		public short OctSafeHarborCode
		{
			get
			{
				return _data.OctSafeHarborCode;
			}
			set
			{
				_data.OctSafeHarborCode = value;
				OnPropertyChanged("OctSafeHarborCode");
			}
		}
		
		public short NovSafeHarborCode
		{
			get
			{
				return _data.NovSafeHarborCode;
			}
			set
			{
				_data.NovSafeHarborCode = value;
				OnPropertyChanged("NovSafeHarborCode");
			}
		}
		
		public short DecSafeHarborCode
		{
			get
			{
				return _data.DecSafeHarborCode;
			}
			set
			{
				_data.DecSafeHarborCode = value;
				OnPropertyChanged("DecSafeHarborCode");
			}
		}
		
		/// <summary>
		/// Allocated hours are monthly doubles, and this class keeps no yearly total. A yearly
		/// figure is the sum of the twelve properties; for example, 130 hours in each month gives
		/// 1560.
		/// </summary>
		public double JanAllocatedHours
		{
			get
			{
				return _data.JanAllocatedHours;
			}
			set
			{
				_data.JanAllocatedHours = value;
				OnPropertyChanged("JanAllocatedHours");
			}
		}
		
		public double FebAllocatedHours
		{
			get
			{
				return _data.FebAllocatedHours;
			}
			set
			{
				_data.FebAllocatedHours = value;
				OnPropertyChanged("FebAllocatedHours");
			}
		}
		
		public double MarAllocatedHours
		{
			get
			{
				return _data.MarAllocatedHours;
			}
			set
			{
				_data.MarAllocatedHours = value;
				OnPropertyChanged("MarAllocatedHours");
			}
		}
		
		public double AprAllocatedHours
		{
			get
			{
				return _data.AprAllocatedHours;
			}
			set
			{
				_data.AprAllocatedHours = value;
				OnPropertyChanged("AprAllocatedHours");
			}
		}
		
		public double MayAllocatedHours
		{
			get
			{
				return _data.MayAllocatedHours;
			}
			set
			{
				_data.MayAllocatedHours = value;
				OnPropertyChanged("MayAllocatedHours");
			}
		}
		
		public double JunAllocatedHours
		{
			get
			{
				return _data.JunAllocatedHours;
			}
			set
			{
				_data.JunAllocatedHours = value;
				OnPropertyChanged("JunAllocatedHours");
			}
		}
		
		public double JulAllocatedHours
		{
			get
			{
				return _data.JulAllocatedHours;
			}
			set
			{
				_data.JulAllocatedHours = value;
				OnPropertyChanged("JulAllocatedHours");
			}
		}
		
		public double AugAllocatedHours
		{
			get
			{
				return _data.AugAllocatedHours;
			}
			set
			{
				_data.AugAllocatedHours = value;
				OnPropertyChanged("AugAllocatedHours");
			}
		}
		
		public double SepAllocatedHours
		{
			get
			{
				return _data.SepAllocatedHours;
			}
			set
			{
				_data.SepAllocatedHours = value;
				OnPropertyChanged("SepAllocatedHours");
			}
		}
		
		public double OctAllocatedHours
		{
			get
			{
				return _data.OctAllocatedHours;
			}
			set
			{
				_data.OctAllocatedHours = value;
				OnPropertyChanged("OctAllocatedHours");
			}
		}
		
		public double NovAllocatedHours
		{
			get
			{
				return _data.NovAllocatedHours;
			}
			set
			{
				_data.NovAllocatedHours = value;
				OnPropertyChanged("NovAllocatedHours");
			}
		}
		
		public double DecAllocatedHours
		{
			get
			{
				return _data.DecAllocatedHours;
			}
			set
			{
				_data.DecAllocatedHours = value;
				OnPropertyChanged("DecAllocatedHours");
			}
		}
		
		/// <summary>
		/// Plain stored string. Nothing in this class fills it or DateTimeStamp automatically, so
		/// both stay null and default(DateTime) unless a caller assigns them.
		/// </summary>
		public string OperatorStamp
		{
			get
			{
				return _data.OperatorStamp;
			}
			set
			{
				_data.OperatorStamp = value;
				OnPropertyChanged("OperatorStamp");
			}
		}
		
		/// <summary>
		/// Stored exactly as given, Kind included, with no conversion to local or UTC time.
		/// </summary>
		public DateTime DateTimeStamp
		{
			get
			{
				return _data.DateTimeStamp;
			}
			set
			{
				_data.DateTimeStamp = value;
				OnPropertyChanged("DateTimeStamp");
			}
		}

        /// <summary>
        /// Leaves _data at its default: a new instance has a null Employee, a PayrollYear of 0, and
        /// every monthly code, share and hour value at 0.
        /// </summary>
        public PREmpAllocatedHours()
        {
        }
		
		/// <summary>
		/// Private value type holding every value the entity exposes. Each property other than
		/// PrimaryKey reads and writes exactly one of these fields.
		/// </summary>
		private struct PREmpAllocatedHoursData
		{
			internal string Employee;
			internal ushort PayrollYear;
			/// <summary>
			/// The twelve exempt-code fields run January to December and match JanExemptCode
			/// through DecExemptCode one to one, as do the coverage, premium, safe-harbor and hours
			/// groups below.
			/// </summary>
			internal short JanExemptCode;
			internal short FebExemptCode;
			internal short MarExemptCode;
			internal short AprExemptCode;
			internal short MayExemptCode;
			internal short JunExemptCode;
			internal short JulExemptCode;
			internal short AugExemptCode;
			internal short SepExemptCode;
			internal short OctExemptCode;
			internal short NovExemptCode;
			internal short DecExemptCode;
			internal short JanCoverageCode;
			internal short FebCoverageCode;
			internal short MarCoverageCode;
			internal short AprCoverageCode;
			internal short MayCoverageCode;
			internal short JunCoverageCode;
			internal short JulCoverageCode;
			internal short AugCoverageCode;
			internal short SepCoverageCode;
			internal short OctCoverageCode;
			internal short NovCoverageCode;
			internal short DecCoverageCode;
			internal double JanPremiumShare;
			internal double FebPremiumShare;
			internal double MarPremiumShare;
			internal double AprPremiumShare;
			internal double MayPremiumShare;
			internal double JunPremiumShare;
			internal double JulPremiumShare;
			internal double AugPremiumShare;
			internal double SepPremiumShare;
			internal double OctPremiumShare;
			internal double NovPremiumShare;
			internal double DecPremiumShare;
			internal short JanSafeHarborCode;
			internal short FebSafeHarborCode;
			internal short MarSafeHarborCode;
			internal short AprSafeHarborCode;
			internal short MaySafeHarborCode;
			internal short JunSafeHarborCode;
			internal short JulSafeHarborCode;
			internal short AugSafeHarborCode;
			internal short SepSafeHarborCode;
			internal short OctSafeHarborCode;
			internal short NovSafeHarborCode;
			internal short DecSafeHarborCode;
			internal double JanAllocatedHours;
			internal double FebAllocatedHours;
			internal double MarAllocatedHours;
			internal double AprAllocatedHours;
			internal double MayAllocatedHours;
			internal double JunAllocatedHours;
			internal double JulAllocatedHours;
			internal double AugAllocatedHours;
			internal double SepAllocatedHours;
			internal double OctAllocatedHours;
			internal double NovAllocatedHours;
			internal double DecAllocatedHours;
			/// <summary>
			/// The stamp fields are independent of the key and of the monthly groups.
			/// </summary>
			internal string OperatorStamp;
			internal DateTime DateTimeStamp;
		}
	}
}
