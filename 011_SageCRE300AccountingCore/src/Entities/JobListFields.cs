/*
 * Holds one job's description, address, type and status fields in a private struct, keyed by the
 * job string. Every public property reads or writes a single struct field, and each named property
 * calls OnPropertyChanged with its own name on set. PrimaryKey and Job share the same _Job field,
 * so changing either one changes the other.
 */
namespace Sage.CRE300.AccountingCore.Entities
{
	using System;
	
	public class JobListFields : EntityBase<string>
	{
		private JobListFieldsData _data;
		
		/// <summary>
		/// Unlike the Job setter, this setter writes _Job without calling OnPropertyChanged, so a
		/// key change made this way sends no notification.
		/// </summary>
		public override string PrimaryKey
		{
			get { return _data._Job; }
			set { _data._Job = value; }
		}
		
		public string Job
		{
			get { return _data._Job; }
			set 
			{
				_data._Job = value;
				OnPropertyChanged("Job");
			}
		}
		public string Description
		{
			get { return _data._Description; }
			set 
			{
				_data._Description = value;
				OnPropertyChanged("Description");
			}
		}
		public string Address1
		{
			get { return _data._Address1; }
			set 
			{
				_data._Address1 = value;
				OnPropertyChanged("Address1");
			}
		}
		public string Address2
		{
			get { return _data._Address2; }
			set 
			{
				_data._Address2 = value;
				OnPropertyChanged("Address2");
			}
		}
		public string City
		{
			get { return _data._City; }
			set 
			{
				_data._City = value;
				OnPropertyChanged("City");
			}
		}
		public string State
		{
			get { return _data._State; }
			set 
			{
				_data._State = value;
				OnPropertyChanged("State");
			}
		}
		public string ZIPCode
		{
			get { return _data._ZIPCode; }
			set 
			{
				_data._ZIPCode = value;
				OnPropertyChanged("ZIPCode");
			}
		}
		public string Type
		{
			get { return _data._Type; }
			set 
			{
				_data._Type = value;
				OnPropertyChanged("Type");
			}
		}
		/// <summary>
		/// Raw short with no range check; it reads 0 until set.
		/// </summary>
		public short Status
		{
			get { return _data._Status; }
			set 
			{
				_data._Status = value;
				OnPropertyChanged("Status");
			}
		}
		public DateTime DateTimeStamp
		{
			get { return _data._DateTimeStamp; }
			set 
			{
				_data._DateTimeStamp = value;
				OnPropertyChanged("DateTimeStamp");
			}
		}
		
		/// <summary>
		/// The class declares no constructor, so every string here starts as null and
		/// _DateTimeStamp starts as default(DateTime).
		/// </summary>
		private struct JobListFieldsData
		{
			internal string _Job;
			internal string _Description;
			internal string _Address1;
			internal string _Address2;
			internal string _City;
			internal string _State;
			internal string _ZIPCode;
			internal string _Type;
			internal short _Status;
			internal DateTime _DateTimeStamp;
		}
	}
}
