/*
 * Holds one set of settings: form names, category strings and on/off flags, each kept in a field
 * of a private struct. The key is fixed at 0 rather than stored, so every instance reports the
 * same PrimaryKey no matter what is assigned to it. Every other property follows one pattern: the
 * getter returns its struct field, and the setter stores the value and then calls
 * OnPropertyChanged with the property's name. No setter checks or converts its input.
 */
namespace Sage.CRE300.AccountingCore.Entities
{
	using System;
	
	/// <summary>
	/// The short key type comes from EntityBase&lt;short&gt;; no field of this record feeds it.
	/// </summary>
	public class PJMasterSettings : EntityBase<short>
	{
		private PJMasterSettingsData _data;
		
		public override short PrimaryKey
		{
			// Constant 0, not read from _data, so any two instances compare equal by key whatever
			// their contents.
			get { return 0; }
			// Assignments are discarded and nothing is called, so a caller that sets PrimaryKey to
			// 5 and reads it back gets 0.
			set {}
		}
		
		/// <summary>
		/// The form settings, TransmittalForm through PurchaseOrderCOForm, are plain strings. They
		/// are null until set and are stored unchecked.
		/// </summary>
		public string TransmittalForm
		{
			get { return _data._TransmittalForm; }
			set 
			{
				_data._TransmittalForm = value;
				OnPropertyChanged("TransmittalForm");
			}
		}
		public string RFIForm
		{
			get { return _data._RFIForm; }
			set 
			{
				_data._RFIForm = value;
				OnPropertyChanged("RFIForm");
			}
		}
		public string SubmittalForm
		{
			get { return _data._SubmittalForm; }
			set 
			{
				_data._SubmittalForm = value;
				OnPropertyChanged("SubmittalForm");
			}
		}
		public string MeetingMinutesForm
		{
			get { return _data._MeetingMinutesForm; }
			set 
			{
				_data._MeetingMinutesForm = value;
				OnPropertyChanged("MeetingMinutesForm");
			}
		}
		public string DrawingForm
		{
			get { return _data._DrawingForm; }
			set 
			{
				_data._DrawingForm = value;
				OnPropertyChanged("DrawingForm");
			}
		}
		public string FieldReportForm
		{
			get { return _data._FieldReportForm; }
			set 
			{
				_data._FieldReportForm = value;
				OnPropertyChanged("FieldReportForm");
			}
		}
		public string ChangeRequestForm
		{
			get { return _data._ChangeRequestForm; }
			set 
			{
				_data._ChangeRequestForm = value;
				OnPropertyChanged("ChangeRequestForm");
			}
		}
		public string ChangeOrderForm
		{
			get { return _data._ChangeOrderForm; }
			set 
			{
				_data._ChangeOrderForm = value;
				OnPropertyChanged("ChangeOrderForm");
			}
		}
		public string SubcontractCOForm
		{
			get { return _data._SubcontractCOForm; }
			set 
			{
				_data._SubcontractCOForm = value;
				OnPropertyChanged("SubcontractCOForm");
			}
		}
		public string PurchaseOrderCOForm
		{
			get { return _data._PurchaseOrderCOForm; }
			set 
			{
				_data._PurchaseOrderCOForm = value;
				OnPropertyChanged("PurchaseOrderCOForm");
			}
		}
		/// <summary>
		/// This flag and the four after it are bools that start false, so each option is off until
		/// something sets it to true.
		/// </summary>
		public bool ShowContractAmount
		{
			get { return _data._ShowContractAmount; }
			set 
			{
				_data._ShowContractAmount = value;
				OnPropertyChanged("ShowContractAmount");
			}
		}
		public bool PrefillJob
		{
			get { return _data._PrefillJob; }
			set 
			{
				_data._PrefillJob = value;
				OnPropertyChanged("PrefillJob");
			}
		}
		/// <summary>
		/// IncludeAttachmentsSend and IncludeAttachmentsTran are separate flags with separate
		/// fields, so one can be true while the other is false.
		/// </summary>
		public bool IncludeAttachmentsSend
		{
			get { return _data._IncludeAttachmentsSend; }
			set 
			{
				_data._IncludeAttachmentsSend = value;
				OnPropertyChanged("IncludeAttachmentsSend");
			}
		}
		public bool IncludeAttachmentsTran
		{
			get { return _data._IncludeAttachmentsTran; }
			set 
			{
				_data._IncludeAttachmentsTran = value;
				OnPropertyChanged("IncludeAttachmentsTran");
			}
		}
		public bool JobRSEnabled
		{
			get { return _data._JobRSEnabled; }
			set 
			{
				_data._JobRSEnabled = value;
				OnPropertyChanged("JobRSEnabled");
			}
		}
		/// <summary>
		/// The category settings, LaborCategory through OtherCategory, are six strings stored
		/// unchanged; null is allowed and kept.
		/// </summary>
		public string LaborCategory
		{
			get { return _data._LaborCategory; }
			set 
			{
				_data._LaborCategory = value;
				OnPropertyChanged("LaborCategory");
			}
		}
		public string MaterialCategory
		{
			get { return _data._MaterialCategory; }
			set 
			{
				_data._MaterialCategory = value;
				OnPropertyChanged("MaterialCategory");
			}
		}
		public string SubcontractCategory
		{
			get { return _data._SubcontractCategory; }
			set 
			{
				_data._SubcontractCategory = value;
				OnPropertyChanged("SubcontractCategory");
			}
		}
		public string EquipmentCategory
		{
			get { return _data._EquipmentCategory; }
			set 
			{
				_data._EquipmentCategory = value;
				OnPropertyChanged("EquipmentCategory");
			}
		}
		public string OverheadCategory
		{
			get { return _data._OverheadCategory; }
			set 
			{
				_data._OverheadCategory = value;
				OnPropertyChanged("OverheadCategory");
			}
		}
		public string OtherCategory
		{
			get { return _data._OtherCategory; }
			set 
			{
				_data._OtherCategory = value;
				OnPropertyChanged("OtherCategory");
			}
		}
		/// <summary>
		/// A single flag placed between the categories and the Include group; it reads false until
		/// set.
		/// </summary>
		public bool AutoAssignCommitmentItem
		{
			get { return _data._AutoAssignCommitmentItem; }
			set 
			{
				_data._AutoAssignCommitmentItem = value;
				OnPropertyChanged("AutoAssignCommitmentItem");
			}
		}
		/// <summary>
		/// The Include flags, IncludeWeatherSiteCond through IncludeJournalEntries, are eleven
		/// independent bools. Setting one changes no other, and each reports only its own name.
		/// </summary>
		public bool IncludeWeatherSiteCond
		{
			get { return _data._IncludeWeatherSiteCond; }
			set 
			{
				_data._IncludeWeatherSiteCond = value;
				OnPropertyChanged("IncludeWeatherSiteCond");
			}
		}
		public bool IncludeLabor
		{
			get { return _data._IncludeLabor; }
			set 
			{
				_data._IncludeLabor = value;
				OnPropertyChanged("IncludeLabor");
			}
		}
		public bool IncludeSubcontractors
		{
			get { return _data._IncludeSubcontractors; }
			set 
			{
				_data._IncludeSubcontractors = value;
				OnPropertyChanged("IncludeSubcontractors");
			}
		}
		public bool IncludeEquipment
		{
			get { return _data._IncludeEquipment; }
			set 
			{
				_data._IncludeEquipment = value;
				OnPropertyChanged("IncludeEquipment");
			}
		}
		public bool IncludeMaterials
		{
			get { return _data._IncludeMaterials; }
			set 
			{
				_data._IncludeMaterials = value;
				OnPropertyChanged("IncludeMaterials");
			}
		}
		public bool IncludeWorkActivityAndProgress
		{
			get { return _data._IncludeWorkActivityAndProgress; }
			set 
			{
				_data._IncludeWorkActivityAndProgress = value;
				OnPropertyChanged("IncludeWorkActivityAndProgress");
			}
		}
		public bool IncludeExtrasWOsAndCOs
		{
			get { return _data._IncludeExtrasWOsAndCOs; }
			set 
			{
				_data._IncludeExtrasWOsAndCOs = value;
				OnPropertyChanged("IncludeExtrasWOsAndCOs");
			}
		}
		public bool IncludeEvents
		{
			get { return _data._IncludeEvents; }
			set 
			{
				_data._IncludeEvents = value;
				OnPropertyChanged("IncludeEvents");
			}
		}
		public bool IncludeVisitors
		{
			get { return _data._IncludeVisitors; }
			set 
			{
				_data._IncludeVisitors = value;
				OnPropertyChanged("IncludeVisitors");
			}
		}
		public bool IncludePayrollTime
		{
			get { return _data._IncludePayrollTime; }
			set 
			{
				_data._IncludePayrollTime = value;
				OnPropertyChanged("IncludePayrollTime");
			}
		}
		public bool IncludeJournalEntries
		{
			get { return _data._IncludeJournalEntries; }
			set 
			{
				_data._IncludeJournalEntries = value;
				OnPropertyChanged("IncludeJournalEntries");
			}
		}
		/// <summary>
		/// A stored bool only; nothing in this class reads it, so it changes no other behavior
		/// here.
		/// </summary>
		public bool ArchivedFile
		{
			get { return _data._ArchivedFile; }
			set 
			{
				_data._ArchivedFile = value;
				OnPropertyChanged("ArchivedFile");
			}
		}
		/// <summary>
		/// OperatorStamp and DateTimeStamp are filled only by whoever assigns them; this class sets
		/// neither automatically.
		/// </summary>
		public string OperatorStamp
		{
			get { return _data._OperatorStamp; }
			set 
			{
				_data._OperatorStamp = value;
				OnPropertyChanged("OperatorStamp");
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
		/// Fields are grouped as strings, flags, categories, more flags and stamps. Each maps one
		/// to one to the public property with the same name minus the leading underscore.
		/// </summary>
		private struct PJMasterSettingsData
		{
			internal string _TransmittalForm;
			internal string _RFIForm;
			internal string _SubmittalForm;
			internal string _MeetingMinutesForm;
			internal string _DrawingForm;
			internal string _FieldReportForm;
			internal string _ChangeRequestForm;
			internal string _ChangeOrderForm;
			internal string _SubcontractCOForm;
			internal string _PurchaseOrderCOForm;
			/// <summary>
			/// Bool fields default to false in a new struct, which is why every flag reads false on
			/// a fresh instance.
			/// </summary>
			internal bool _ShowContractAmount;
			internal bool _PrefillJob;
			internal bool _IncludeAttachmentsSend;
			internal bool _IncludeAttachmentsTran;
			internal bool _JobRSEnabled;
			internal string _LaborCategory;
			internal string _MaterialCategory;
			internal string _SubcontractCategory;
			internal string _EquipmentCategory;
			internal string _OverheadCategory;
			internal string _OtherCategory;
			internal bool _AutoAssignCommitmentItem;
			internal bool _IncludeWeatherSiteCond;
			internal bool _IncludeLabor;
			internal bool _IncludeSubcontractors;
			internal bool _IncludeEquipment;
			internal bool _IncludeMaterials;
			internal bool _IncludeWorkActivityAndProgress;
			internal bool _IncludeExtrasWOsAndCOs;
			internal bool _IncludeEvents;
			internal bool _IncludeVisitors;
			internal bool _IncludePayrollTime;
			internal bool _IncludeJournalEntries;
			internal bool _ArchivedFile;
			/// <summary>
			/// _DateTimeStamp is default(DateTime) until it is assigned, and it is stored without
			/// any time-zone conversion.
			/// </summary>
			internal string _OperatorStamp;
			internal DateTime _DateTimeStamp;
		}
	}
}
