/*
 * Holds one job record as a flat set of typed values, exposed as read-write properties, and
 * reports each change to the base class by name. Every property reads or writes one field of the
 * private Data struct kept in _data. Each setter except PrimaryKey's stores the value first and
 * then calls OnPropertyChanged with the property's own name. PrimaryKey and Job share one stored
 * field, so the key is the job value itself. No member validates, converts or derives anything:
 * totals, balances and revised amounts stay exactly as assigned, and nothing keeps them consistent
 * with the values they appear to summarise.
 */
using System;

namespace Sage.CRE300.AccountingCore.Entities
{
    /// <summary>
    /// Derives from EntityBase&lt;System.String&gt;. The override of PrimaryKey proves the base
    /// declares a string key, and each setter calls the inherited OnPropertyChanged. No constructor
    /// is declared and nothing here assigns _data as a whole, so a new instance starts with every
    /// Data field at its default: null strings, zero numbers, false flags, null nullable dates and
    /// DateTime.MinValue for DateTimeStamp. Because _data is a struct field held inline, the class
    /// assigns through it directly; those writes change the entity's own copy, not a temporary.
    /// </summary>
    public class JobAllFields : EntityBase<System.String>
    {
        /// <summary>
        /// The internal instance data.
        /// </summary>
        private Data _data;

        /// <summary>
        /// The primary key property.
        /// </summary>
        public override System.String PrimaryKey
        {
            // Reads the same field that Job exposes, so the key always equals Job's current value.
            // A job that was never set gives a null key, because string fields default to null.
            get { return _data._Job;  }
            // Writes the shared field without calling OnPropertyChanged, unlike the Job setter. A
            // listener that watches Job is not told when the value changes through this path.
            // Example: setting PrimaryKey to "A" on a new instance makes Job return "A", with no
            // notification naming Job.
            set { _data._Job = value; }
        }


        #region "Public Properties"

        /// <summary>
        /// Job is the only property whose field is also the entity key. Changing it through this
        /// setter changes PrimaryKey in the same step, so any code that has filed the entity under
        /// its old key holds a stale key afterwards.
        /// </summary>
        public System.String Job
        {
            get
            {
                return _data._Job;
            }
            set
            {
                // The field is assigned before the notification so that a handler reading Job or
                // PrimaryKey during the call sees the new value. Reversing these two lines would
                // hand listeners the old value.
                _data._Job = value;
                // nameof(Job) is resolved at compile time to the text "Job", so the reported name
                // follows the property if it is renamed. The call runs even when the new value
                // equals the old one, since the setter makes no comparison first.
                OnPropertyChanged(nameof(Job));
            }
        }

        /// <summary>
        /// A free-text string with no length limit or trimming. Null, empty and whitespace-only
        /// values are all stored as given, and each one triggers a change notification.
        /// </summary>
        public System.String Description
        {
            get
            {
                return _data._Description;
            }
            set
            {
                _data._Description = value;
                OnPropertyChanged(nameof(Description));
            }
        }

        /// <summary>
        /// Address1, Address2, City, State and ZIPCode form one group of address strings. They are
        /// stored apart from the Customer… and Billto… address groups further down, and setting one
        /// group never copies into another.
        /// </summary>
        public System.String Address1
        {
            get
            {
                return _data._Address1;
            }
            set
            {
                _data._Address1 = value;
                OnPropertyChanged(nameof(Address1));
            }
        }

        public System.String Address2
        {
            get
            {
                return _data._Address2;
            }
            set
            {
                _data._Address2 = value;
                OnPropertyChanged(nameof(Address2));
            }
        }

        public System.String City
        {
            get
            {
                return _data._City;
            }
            set
            {
                _data._City = value;
                OnPropertyChanged(nameof(City));
            }
        }

        public System.String State
        {
            get
            {
                return _data._State;
            }
            set
            {
                _data._State = value;
                OnPropertyChanged(nameof(State));
            }
        }

        /// <summary>
        /// Held as text rather than a number, so leading zeros survive: "01234" reads back as
        /// "01234", where a numeric field would lose the zero. Any pattern check for this value is
        /// left to callers.
        /// </summary>
        public System.String ZIPCode
        {
            get
            {
                return _data._ZIPCode;
            }
            set
            {
                _data._ZIPCode = value;
                OnPropertyChanged(nameof(ZIPCode));
            }
        }

        /// <summary>
        /// A plain string with no enumeration behind it. Any text, including null, is accepted, and
        /// the class does not compare it with any list of allowed types.
        /// </summary>
        public System.String Type
        {
            get
            {
                return _data._Type;
            }
            set
            {
                _data._Type = value;
                OnPropertyChanged(nameof(Type));
            }
        }

        /// <summary>
        /// UInt32 cannot hold a negative value; its range is 0 to 4294967295. Assigning from an int
        /// needs an explicit cast, and in an unchecked context (uint)-1 becomes 4294967295 rather
        /// than failing. A new instance reads 0.
        /// </summary>
        public System.UInt32 Size
        {
            get
            {
                return _data._Size;
            }
            set
            {
                _data._Size = value;
                OnPropertyChanged(nameof(Size));
            }
        }

        /// <summary>
        /// Stored separately from Size. Changing one does not touch the other, so a caller that
        /// treats them as a pair must set both.
        /// </summary>
        public System.String UnitDescription
        {
            get
            {
                return _data._UnitDescription;
            }
            set
            {
                _data._UnitDescription = value;
                OnPropertyChanged(nameof(UnitDescription));
            }
        }

        /// <summary>
        /// Kept as an uninterpreted string. This class neither checks the value nor acts on it.
        /// </summary>
        public System.String SecurityID
        {
            get
            {
                return _data._SecurityID;
            }
            set
            {
                _data._SecurityID = value;
                OnPropertyChanged(nameof(SecurityID));
            }
        }

        /// <summary>
        /// SitePhoneNumber, FaxPhoneNumber and MiscPhoneNumber hold text, so separators, spaces and
        /// extension markers are kept exactly as typed. No normalising is done, and two spellings
        /// of the same number compare as different strings.
        /// </summary>
        public System.String SitePhoneNumber
        {
            get
            {
                return _data._SitePhoneNumber;
            }
            set
            {
                _data._SitePhoneNumber = value;
                OnPropertyChanged(nameof(SitePhoneNumber));
            }
        }

        public System.String FaxPhoneNumber
        {
            get
            {
                return _data._FaxPhoneNumber;
            }
            set
            {
                _data._FaxPhoneNumber = value;
                OnPropertyChanged(nameof(FaxPhoneNumber));
            }
        }

        public System.String MiscPhoneNumber
        {
            get
            {
                return _data._MiscPhoneNumber;
            }
            set
            {
                _data._MiscPhoneNumber = value;
                OnPropertyChanged(nameof(MiscPhoneNumber));
            }
        }

        /// <summary>
        /// ProjectManager and ProjMgrSort are separate fields. Assigning ProjectManager leaves
        /// ProjMgrSort unchanged, so any ordering that relies on ProjMgrSort reflects only what was
        /// last written there.
        /// </summary>
        public System.String ProjectManager
        {
            get
            {
                return _data._ProjectManager;
            }
            set
            {
                _data._ProjectManager = value;
                OnPropertyChanged(nameof(ProjectManager));
            }
        }

        /// <summary>
        /// MiscTitle1 through MiscTitle4 are four unrelated string slots with no shared array. Code
        /// that walks them must name each property in turn.
        /// </summary>
        public System.String MiscTitle1
        {
            get
            {
                return _data._MiscTitle1;
            }
            set
            {
                _data._MiscTitle1 = value;
                OnPropertyChanged(nameof(MiscTitle1));
            }
        }

        public System.String MiscTitle2
        {
            get
            {
                return _data._MiscTitle2;
            }
            set
            {
                _data._MiscTitle2 = value;
                OnPropertyChanged(nameof(MiscTitle2));
            }
        }

        public System.String MiscTitle3
        {
            get
            {
                return _data._MiscTitle3;
            }
            set
            {
                _data._MiscTitle3 = value;
                OnPropertyChanged(nameof(MiscTitle3));
            }
        }

        public System.String MiscTitle4
        {
            get
            {
                return _data._MiscTitle4;
            }
            set
            {
                _data._MiscTitle4 = value;
                OnPropertyChanged(nameof(MiscTitle4));
            }
        }

        /// <summary>
        /// ProjectManagerEmail and SuperintendentEmail are stored without any address syntax check.
        /// A string such as "abc" is accepted and notified like any other value.
        /// </summary>
        public System.String ProjectManagerEmail
        {
            get
            {
                return _data._ProjectManagerEmail;
            }
            set
            {
                _data._ProjectManagerEmail = value;
                OnPropertyChanged(nameof(ProjectManagerEmail));
            }
        }

        public System.String SuperintendentEmail
        {
            get
            {
                return _data._SuperintendentEmail;
            }
            set
            {
                _data._SuperintendentEmail = value;
                OnPropertyChanged(nameof(SuperintendentEmail));
            }
        }

        /// <summary>
        /// ProjMgrSort is written only by its own setter. It is not derived from ProjectManager on
        /// either side of the assignment.
        /// </summary>
        public System.String ProjMgrSort
        {
            get
            {
                return _data._ProjMgrSort;
            }
            set
            {
                _data._ProjMgrSort = value;
                OnPropertyChanged(nameof(ProjMgrSort));
            }
        }

        /// <summary>
        /// Stored as given. This class places no format or uniqueness rule on it.
        /// </summary>
        public System.String UserDefKey2
        {
            get
            {
                return _data._UserDefKey2;
            }
            set
            {
                _data._UserDefKey2 = value;
                OnPropertyChanged(nameof(UserDefKey2));
            }
        }

        /// <summary>
        /// An Int16 code, range -32768 to 32767, defaulting to 0. No set of allowed values is
        /// enforced here. An int outside that range must be cast first, and in an unchecked context
        /// (short)40000 becomes -25536.
        /// </summary>
        public System.Int16 Status
        {
            get
            {
                return _data._Status;
            }
            set
            {
                _data._Status = value;
                OnPropertyChanged(nameof(Status));
            }
        }

        /// <summary>
        /// A boolean that defaults to false on a new instance. Nothing in this class reads it, so
        /// setting it changes no other property.
        /// </summary>
        public System.Boolean UsePJChangeManagement
        {
            get
            {
                return _data._UsePJChangeManagement;
            }
            set
            {
                _data._UsePJChangeManagement = value;
                OnPropertyChanged(nameof(UsePJChangeManagement));
            }
        }

        /// <summary>
        /// Held as an Int16, separate from the many Extras-prefixed Double properties below.
        /// Setting it neither clears nor recalculates any of them.
        /// </summary>
        public System.Int16 Extras
        {
            get
            {
                return _data._Extras;
            }
            set
            {
                _data._Extras = value;
                OnPropertyChanged(nameof(Extras));
            }
        }

        /// <summary>
        /// Nullable dates distinguish "no date" (null) from any real date; null is the starting
        /// value. No order is enforced among EstimatedStartDate, EstimatedCompDate and the revised
        /// and actual pairs, so a completion date earlier than its start date is stored as given.
        /// </summary>
        public System.Nullable<System.DateTime> EstimatedStartDate
        {
            get
            {
                return _data._EstimatedStartDate;
            }
            set
            {
                // Assigning null is allowed and raises the same notification as assigning a date.
                // A listener therefore has to allow for HasValue being false when it reads the
                // property.
                _data._EstimatedStartDate = value;
                OnPropertyChanged(nameof(EstimatedStartDate));
            }
        }

        /// <summary>
        /// Paired by name with EstimatedStartDate but kept in its own field. Neither setter looks
        /// at the other.
        /// </summary>
        public System.Nullable<System.DateTime> EstimatedCompDate
        {
            get
            {
                return _data._EstimatedCompDate;
            }
            set
            {
                _data._EstimatedCompDate = value;
                OnPropertyChanged(nameof(EstimatedCompDate));
            }
        }

        /// <summary>
        /// RevisedStartDate and RevisedCompDate do not overwrite the estimated pair. Both sets of
        /// dates stay available side by side.
        /// </summary>
        public System.Nullable<System.DateTime> RevisedStartDate
        {
            get
            {
                return _data._RevisedStartDate;
            }
            set
            {
                _data._RevisedStartDate = value;
                OnPropertyChanged(nameof(RevisedStartDate));
            }
        }

        public System.Nullable<System.DateTime> RevisedCompDate
        {
            get
            {
                return _data._RevisedCompDate;
            }
            set
            {
                _data._RevisedCompDate = value;
                OnPropertyChanged(nameof(RevisedCompDate));
            }
        }

        /// <summary>
        /// ActualStartDate and ActualCompleteDate start as null. Setting ActualCompleteDate does
        /// not fill ActualStartDate or change OnHold or Status.
        /// </summary>
        public System.Nullable<System.DateTime> ActualStartDate
        {
            get
            {
                return _data._ActualStartDate;
            }
            set
            {
                _data._ActualStartDate = value;
                OnPropertyChanged(nameof(ActualStartDate));
            }
        }

        public System.Nullable<System.DateTime> ActualCompleteDate
        {
            get
            {
                return _data._ActualCompleteDate;
            }
            set
            {
                _data._ActualCompleteDate = value;
                OnPropertyChanged(nameof(ActualCompleteDate));
            }
        }

        /// <summary>
        /// Not refreshed when any cost property is set. It changes only when a caller assigns it,
        /// so it can trail the cost figures it sits beside.
        /// </summary>
        public System.Nullable<System.DateTime> LastCostUpdate
        {
            get
            {
                return _data._LastCostUpdate;
            }
            set
            {
                _data._LastCostUpdate = value;
                OnPropertyChanged(nameof(LastCostUpdate));
            }
        }

        /// <summary>
        /// Checklist1 through Checklist12 are twelve independent booleans, all false on a new
        /// instance. There is no indexer or array over them, so code that handles them by number
        /// must map each number to its property by name.
        /// </summary>
        public System.Boolean Checklist1
        {
            get
            {
                return _data._Checklist1;
            }
            set
            {
                _data._Checklist1 = value;
                OnPropertyChanged(nameof(Checklist1));
            }
        }

        public System.Boolean Checklist2
        {
            get
            {
                return _data._Checklist2;
            }
            set
            {
                _data._Checklist2 = value;
                OnPropertyChanged(nameof(Checklist2));
            }
        }

        public System.Boolean Checklist3
        {
            get
            {
                return _data._Checklist3;
            }
            set
            {
                _data._Checklist3 = value;
                OnPropertyChanged(nameof(Checklist3));
            }
        }

        public System.Boolean Checklist4
        {
            get
            {
                return _data._Checklist4;
            }
            set
            {
                _data._Checklist4 = value;
                OnPropertyChanged(nameof(Checklist4));
            }
        }

        public System.Boolean Checklist5
        {
            get
            {
                return _data._Checklist5;
            }
            set
            {
                _data._Checklist5 = value;
                OnPropertyChanged(nameof(Checklist5));
            }
        }

        public System.Boolean Checklist6
        {
            get
            {
                return _data._Checklist6;
            }
            set
            {
                _data._Checklist6 = value;
                OnPropertyChanged(nameof(Checklist6));
            }
        }

        public System.Boolean Checklist7
        {
            get
            {
                return _data._Checklist7;
            }
            set
            {
                _data._Checklist7 = value;
                OnPropertyChanged(nameof(Checklist7));
            }
        }

        public System.Boolean Checklist8
        {
            get
            {
                return _data._Checklist8;
            }
            set
            {
                _data._Checklist8 = value;
                OnPropertyChanged(nameof(Checklist8));
            }
        }

        public System.Boolean Checklist9
        {
            get
            {
                return _data._Checklist9;
            }
            set
            {
                _data._Checklist9 = value;
                OnPropertyChanged(nameof(Checklist9));
            }
        }

        public System.Boolean Checklist10
        {
            get
            {
                return _data._Checklist10;
            }
            set
            {
                _data._Checklist10 = value;
                OnPropertyChanged(nameof(Checklist10));
            }
        }

        public System.Boolean Checklist11
        {
            get
            {
                return _data._Checklist11;
            }
            set
            {
                _data._Checklist11 = value;
                OnPropertyChanged(nameof(Checklist11));
            }
        }

        /// <summary>
        /// Checklist12 is the last numbered flag; there is no thirteenth slot in Data. Adding one
        /// means a new Data field plus a matching property that follows the same store-then-notify
        /// order.
        /// </summary>
        public System.Boolean Checklist12
        {
            get
            {
                return _data._Checklist12;
            }
            set
            {
                _data._Checklist12 = value;
                OnPropertyChanged(nameof(Checklist12));
            }
        }

        /// <summary>
        /// ARCustomer is a separate field from Customer. Assigning either one leaves the other, and
        /// every Customer-prefixed contact and address field, unchanged.
        /// </summary>
        public System.String ARCustomer
        {
            get
            {
                return _data._ARCustomer;
            }
            set
            {
                _data._ARCustomer = value;
                OnPropertyChanged(nameof(ARCustomer));
            }
        }

        /// <summary>
        /// JobTaxGroup sits beside six category tax groups (Labor, Material, Subcontract,
        /// Equipment, Overhead, Other). The class does not copy JobTaxGroup into any of them.
        /// </summary>
        public System.String JobTaxGroup
        {
            get
            {
                return _data._JobTaxGroup;
            }
            set
            {
                _data._JobTaxGroup = value;
                OnPropertyChanged(nameof(JobTaxGroup));
            }
        }

        /// <summary>
        /// BillingMethod and BillingLevel are Int16 codes defaulting to 0. No mapping from number
        /// to meaning exists in this class.
        /// </summary>
        public System.Int16 BillingMethod
        {
            get
            {
                return _data._BillingMethod;
            }
            set
            {
                _data._BillingMethod = value;
                OnPropertyChanged(nameof(BillingMethod));
            }
        }

        public System.Int16 BillingLevel
        {
            get
            {
                return _data._BillingLevel;
            }
            set
            {
                _data._BillingLevel = value;
                OnPropertyChanged(nameof(BillingLevel));
            }
        }

        /// <summary>
        /// A different field from RevenueAccountJREVACC, despite the near-identical name. Writing
        /// one does not update the other, so a maintainer must pick the right one by its full name.
        /// </summary>
        public System.String RevenueAccountJREVACT
        {
            get
            {
                return _data._RevenueAccountJREVACT;
            }
            set
            {
                _data._RevenueAccountJREVACT = value;
                OnPropertyChanged(nameof(RevenueAccountJREVACT));
            }
        }

        /// <summary>
        /// Distinct from RetainagePercentJRETPCT further down. The value is a Double with no scale
        /// fixed here: this class does not decide whether 10 or 0.10 stands for ten percent, and it
        /// accepts negative values and values above 100.
        /// </summary>
        public System.Double RetainagePercentJRTNPCT
        {
            get
            {
                return _data._RetainagePercentJRTNPCT;
            }
            set
            {
                _data._RetainagePercentJRTNPCT = value;
                OnPropertyChanged(nameof(RetainagePercentJRTNPCT));
            }
        }

        /// <summary>
        /// The exemption flag does not gate the finance charge fields. FinanceChargeType,
        /// FinanceChargePercentage and FinanceChargeFlatRate keep and accept values whether this
        /// flag is true or false.
        /// </summary>
        public System.Boolean ExemptfromFinanceCharg
        {
            get
            {
                return _data._ExemptfromFinanceCharg;
            }
            set
            {
                _data._ExemptfromFinanceCharg = value;
                OnPropertyChanged(nameof(ExemptfromFinanceCharg));
            }
        }

        public System.Int16 FinanceChargeType
        {
            get
            {
                return _data._FinanceChargeType;
            }
            set
            {
                _data._FinanceChargeType = value;
                OnPropertyChanged(nameof(FinanceChargeType));
            }
        }

        /// <summary>
        /// FinanceChargePercentage and FinanceChargeFlatRate are both stored. The class does not
        /// pick between them by FinanceChargeType, and setting one does not zero the other.
        /// </summary>
        public System.Double FinanceChargePercentage
        {
            get
            {
                return _data._FinanceChargePercentage;
            }
            set
            {
                _data._FinanceChargePercentage = value;
                OnPropertyChanged(nameof(FinanceChargePercentage));
            }
        }

        public System.Double FinanceChargeFlatRate
        {
            get
            {
                return _data._FinanceChargeFlatRate;
            }
            set
            {
                _data._FinanceChargeFlatRate = value;
                OnPropertyChanged(nameof(FinanceChargeFlatRate));
            }
        }

        /// <summary>
        /// A string with no length limit set by this class, so a long block of text is kept whole.
        /// </summary>
        public System.String ScopeofWork
        {
            get
            {
                return _data._ScopeofWork;
            }
            set
            {
                _data._ScopeofWork = value;
                OnPropertyChanged(nameof(ScopeofWork));
            }
        }

        /// <summary>
        /// An Int16 setting, default 0, that this class stores without reading it.
        /// </summary>
        public System.Int16 DailyEntryControl
        {
            get
            {
                return _data._DailyEntryControl;
            }
            set
            {
                _data._DailyEntryControl = value;
                OnPropertyChanged(nameof(DailyEntryControl));
            }
        }

        /// <summary>
        /// Stored as given, with no link to the tax group fields.
        /// </summary>
        public System.String WorkersCompGroup
        {
            get
            {
                return _data._WorkersCompGroup;
            }
            set
            {
                _data._WorkersCompGroup = value;
                OnPropertyChanged(nameof(WorkersCompGroup));
            }
        }

        /// <summary>
        /// PRBankAccount and APBankAccount are independent strings. Setting one never fills in the
        /// other.
        /// </summary>
        public System.String PRBankAccount
        {
            get
            {
                return _data._PRBankAccount;
            }
            set
            {
                _data._PRBankAccount = value;
                OnPropertyChanged(nameof(PRBankAccount));
            }
        }

        /// <summary>
        /// A Double with no range check. NaN and infinity are stored like any other number, and
        /// because Double is binary floating point, 0.1 + 0.2 reads back as 0.30000000000000004,
        /// not exactly 0.3.
        /// </summary>
        public System.Double BurdenPercent
        {
            get
            {
                return _data._BurdenPercent;
            }
            set
            {
                _data._BurdenPercent = value;
                OnPropertyChanged(nameof(BurdenPercent));
            }
        }

        /// <summary>
        /// WorkState is separate from the address State, and WorkLocal from City. A job can carry
        /// different values in each pair.
        /// </summary>
        public System.String WorkState
        {
            get
            {
                return _data._WorkState;
            }
            set
            {
                _data._WorkState = value;
                OnPropertyChanged(nameof(WorkState));
            }
        }

        public System.String WorkLocal
        {
            get
            {
                return _data._WorkLocal;
            }
            set
            {
                _data._WorkLocal = value;
                OnPropertyChanged(nameof(WorkLocal));
            }
        }

        /// <summary>
        /// Stored independently of both revenue account properties.
        /// </summary>
        public System.String DefaultRevenueCode
        {
            get
            {
                return _data._DefaultRevenueCode;
            }
            set
            {
                _data._DefaultRevenueCode = value;
                OnPropertyChanged(nameof(DefaultRevenueCode));
            }
        }

        /// <summary>
        /// Only a stored flag. While it is true, every other setter in this class keeps accepting
        /// values, because none of them checks it.
        /// </summary>
        public System.Boolean OnHold
        {
            get
            {
                return _data._OnHold;
            }
            set
            {
                _data._OnHold = value;
                OnPropertyChanged(nameof(OnHold));
            }
        }

        /// <summary>
        /// Stored as given, with no format rule.
        /// </summary>
        public System.String ApprovalID
        {
            get
            {
                return _data._ApprovalID;
            }
            set
            {
                _data._ApprovalID = value;
                OnPropertyChanged(nameof(ApprovalID));
            }
        }

        public System.String APBankAccount
        {
            get
            {
                return _data._APBankAccount;
            }
            set
            {
                _data._APBankAccount = value;
                OnPropertyChanged(nameof(APBankAccount));
            }
        }

        /// <summary>
        /// LaborTaxGroup through OtherTaxGroup cover the six cost categories that recur below in
        /// estimates, commitments, invoiced commitments and costs. Each is set independently, and
        /// none falls back to JobTaxGroup when null.
        /// </summary>
        public System.String LaborTaxGroup
        {
            get
            {
                return _data._LaborTaxGroup;
            }
            set
            {
                _data._LaborTaxGroup = value;
                OnPropertyChanged(nameof(LaborTaxGroup));
            }
        }

        public System.String MaterialTaxGroup
        {
            get
            {
                return _data._MaterialTaxGroup;
            }
            set
            {
                _data._MaterialTaxGroup = value;
                OnPropertyChanged(nameof(MaterialTaxGroup));
            }
        }

        public System.String SubcontractTaxGroup
        {
            get
            {
                return _data._SubcontractTaxGroup;
            }
            set
            {
                _data._SubcontractTaxGroup = value;
                OnPropertyChanged(nameof(SubcontractTaxGroup));
            }
        }

        public System.String EquipmentTaxGroup
        {
            get
            {
                return _data._EquipmentTaxGroup;
            }
            set
            {
                _data._EquipmentTaxGroup = value;
                OnPropertyChanged(nameof(EquipmentTaxGroup));
            }
        }

        public System.String OverheadTaxGroup
        {
            get
            {
                return _data._OverheadTaxGroup;
            }
            set
            {
                _data._OverheadTaxGroup = value;
                OnPropertyChanged(nameof(OverheadTaxGroup));
            }
        }

        public System.String OtherTaxGroup
        {
            get
            {
                return _data._OtherTaxGroup;
            }
            set
            {
                _data._OtherTaxGroup = value;
                OnPropertyChanged(nameof(OtherTaxGroup));
            }
        }

        /// <summary>
        /// An Int16, unlike CostAccountPrefix and CostAccount, which are strings. The three are not
        /// combined or checked against each other here.
        /// </summary>
        public System.Int16 CostAccountGroup
        {
            get
            {
                return _data._CostAccountGroup;
            }
            set
            {
                _data._CostAccountGroup = value;
                OnPropertyChanged(nameof(CostAccountGroup));
            }
        }

        public System.String CostAccountPrefix
        {
            get
            {
                return _data._CostAccountPrefix;
            }
            set
            {
                _data._CostAccountPrefix = value;
                OnPropertyChanged(nameof(CostAccountPrefix));
            }
        }

        /// <summary>
        /// CostAccount and CostofSalesAccount are separate strings. Neither is built from
        /// CostAccountPrefix.
        /// </summary>
        public System.String CostAccount
        {
            get
            {
                return _data._CostAccount;
            }
            set
            {
                _data._CostAccount = value;
                OnPropertyChanged(nameof(CostAccount));
            }
        }

        public System.String CostofSalesAccount
        {
            get
            {
                return _data._CostofSalesAccount;
            }
            set
            {
                _data._CostofSalesAccount = value;
                OnPropertyChanged(nameof(CostofSalesAccount));
            }
        }

        /// <summary>
        /// The second revenue account field, kept apart from RevenueAccountJREVACT. Assigning this
        /// one leaves the other untouched.
        /// </summary>
        public System.String RevenueAccountJREVACC
        {
            get
            {
                return _data._RevenueAccountJREVACC;
            }
            set
            {
                _data._RevenueAccountJREVACC = value;
                OnPropertyChanged(nameof(RevenueAccountJREVACC));
            }
        }

        /// <summary>
        /// An Int16 code with default 0. The class applies no recognition rule based on it.
        /// </summary>
        public System.Int16 RevenueRecogMethod
        {
            get
            {
                return _data._RevenueRecogMethod;
            }
            set
            {
                _data._RevenueRecogMethod = value;
                OnPropertyChanged(nameof(RevenueRecogMethod));
            }
        }

        /// <summary>
        /// Four parallel sets of settings follow, for subcontractor, supplier, other and
        /// equipment-supplier records. Each set has a Produce… flag, a Use… flag, two Min… amounts
        /// and two Req… flags. The names are abbreviated unevenly, so code that pairs sets must
        /// list the names explicitly rather than build them from a prefix.
        /// </summary>
        public System.Boolean ProduceSubcntrctrLnWvr
        {
            get
            {
                return _data._ProduceSubcntrctrLnWvr;
            }
            set
            {
                _data._ProduceSubcntrctrLnWvr = value;
                OnPropertyChanged(nameof(ProduceSubcntrctrLnWvr));
            }
        }

        /// <summary>
        /// The Use… flag does not clear or lock the matching Min… amount. The amount keeps whatever
        /// was last set even while the flag is false.
        /// </summary>
        public System.Boolean UseSbcntrctrCommLWAmn
        {
            get
            {
                return _data._UseSbcntrctrCommLWAmn;
            }
            set
            {
                _data._UseSbcntrctrCommLWAmn = value;
                OnPropertyChanged(nameof(UseSbcntrctrCommLWAmn));
            }
        }

        /// <summary>
        /// Each set has two Min… amounts, and this class keeps both as separate Doubles. Neither is
        /// checked against the other, so the first may be larger or smaller than the second.
        /// </summary>
        public System.Double MinSbcntrctrCommLWAmn
        {
            get
            {
                return _data._MinSbcntrctrCommLWAmn;
            }
            set
            {
                _data._MinSbcntrctrCommLWAmn = value;
                OnPropertyChanged(nameof(MinSbcntrctrCommLWAmn));
            }
        }

        public System.Double MinSubcontractorLWAmnt
        {
            get
            {
                return _data._MinSubcontractorLWAmnt;
            }
            set
            {
                _data._MinSubcontractorLWAmnt = value;
                OnPropertyChanged(nameof(MinSubcontractorLWAmnt));
            }
        }

        /// <summary>
        /// The two Req… flags in each set are independent booleans. True on one says nothing about
        /// the other.
        /// </summary>
        public System.Boolean ReqSubcntrctrCrtfdRpts
        {
            get
            {
                return _data._ReqSubcntrctrCrtfdRpts;
            }
            set
            {
                _data._ReqSubcntrctrCrtfdRpts = value;
                OnPropertyChanged(nameof(ReqSubcntrctrCrtfdRpts));
            }
        }

        public System.Boolean ReqSbcntrctrMstrApprvl
        {
            get
            {
                return _data._ReqSbcntrctrMstrApprvl;
            }
            set
            {
                _data._ReqSbcntrctrMstrApprvl = value;
                OnPropertyChanged(nameof(ReqSbcntrctrMstrApprvl));
            }
        }

        /// <summary>
        /// Supplier set, laid out like the subcontractor set above: one Produce flag, one Use flag,
        /// two Min amounts and two Req flags.
        /// </summary>
        public System.Boolean ProduceSupplierLienWvr
        {
            get
            {
                return _data._ProduceSupplierLienWvr;
            }
            set
            {
                _data._ProduceSupplierLienWvr = value;
                OnPropertyChanged(nameof(ProduceSupplierLienWvr));
            }
        }

        public System.Boolean UseSupplrCommtmnLWAmn
        {
            get
            {
                return _data._UseSupplrCommtmnLWAmn;
            }
            set
            {
                _data._UseSupplrCommtmnLWAmn = value;
                OnPropertyChanged(nameof(UseSupplrCommtmnLWAmn));
            }
        }

        public System.Double MinSupplrCommtmnLWAmn
        {
            get
            {
                return _data._MinSupplrCommtmnLWAmn;
            }
            set
            {
                _data._MinSupplrCommtmnLWAmn = value;
                OnPropertyChanged(nameof(MinSupplrCommtmnLWAmn));
            }
        }

        public System.Double MinSupplierLWAmount
        {
            get
            {
                return _data._MinSupplierLWAmount;
            }
            set
            {
                _data._MinSupplierLWAmount = value;
                OnPropertyChanged(nameof(MinSupplierLWAmount));
            }
        }

        public System.Boolean ReqSupplierCertifdRpts
        {
            get
            {
                return _data._ReqSupplierCertifdRpts;
            }
            set
            {
                _data._ReqSupplierCertifdRpts = value;
                OnPropertyChanged(nameof(ReqSupplierCertifdRpts));
            }
        }

        public System.Boolean ReqSupplierMastrApprvl
        {
            get
            {
                return _data._ReqSupplierMastrApprvl;
            }
            set
            {
                _data._ReqSupplierMastrApprvl = value;
                OnPropertyChanged(nameof(ReqSupplierMastrApprvl));
            }
        }

        /// <summary>
        /// Other set, in the same six-part layout; its names use the spelling Othr in some places
        /// and Other in others.
        /// </summary>
        public System.Boolean ProduceOtherLienWaiver
        {
            get
            {
                return _data._ProduceOtherLienWaiver;
            }
            set
            {
                _data._ProduceOtherLienWaiver = value;
                OnPropertyChanged(nameof(ProduceOtherLienWaiver));
            }
        }

        public System.Boolean UseOthrCommtmntLWAmnt
        {
            get
            {
                return _data._UseOthrCommtmntLWAmnt;
            }
            set
            {
                _data._UseOthrCommtmntLWAmnt = value;
                OnPropertyChanged(nameof(UseOthrCommtmntLWAmnt));
            }
        }

        public System.Double MinOthrCommtmntLWAmnt
        {
            get
            {
                return _data._MinOthrCommtmntLWAmnt;
            }
            set
            {
                _data._MinOthrCommtmntLWAmnt = value;
                OnPropertyChanged(nameof(MinOthrCommtmntLWAmnt));
            }
        }

        public System.Double MinOtherLWAmount
        {
            get
            {
                return _data._MinOtherLWAmount;
            }
            set
            {
                _data._MinOtherLWAmount = value;
                OnPropertyChanged(nameof(MinOtherLWAmount));
            }
        }

        public System.Boolean ReqOtherCertifiedRpts
        {
            get
            {
                return _data._ReqOtherCertifiedRpts;
            }
            set
            {
                _data._ReqOtherCertifiedRpts = value;
                OnPropertyChanged(nameof(ReqOtherCertifiedRpts));
            }
        }

        public System.Boolean ReqOtherMasterApproval
        {
            get
            {
                return _data._ReqOtherMasterApproval;
            }
            set
            {
                _data._ReqOtherMasterApproval = value;
                OnPropertyChanged(nameof(ReqOtherMasterApproval));
            }
        }

        /// <summary>
        /// Equipment-supplier set, last of the four. The Min amount names here are
        /// MinEqpSupplrComLWAmn and MinEquipSupplrLWAmunt, spelled as they stand.
        /// </summary>
        public System.Boolean ProduceEqpSupplrLnWvr
        {
            get
            {
                return _data._ProduceEqpSupplrLnWvr;
            }
            set
            {
                _data._ProduceEqpSupplrLnWvr = value;
                OnPropertyChanged(nameof(ProduceEqpSupplrLnWvr));
            }
        }

        public System.Boolean UseEqpSupplrComLWAmn
        {
            get
            {
                return _data._UseEqpSupplrComLWAmn;
            }
            set
            {
                _data._UseEqpSupplrComLWAmn = value;
                OnPropertyChanged(nameof(UseEqpSupplrComLWAmn));
            }
        }

        public System.Double MinEqpSupplrComLWAmn
        {
            get
            {
                return _data._MinEqpSupplrComLWAmn;
            }
            set
            {
                _data._MinEqpSupplrComLWAmn = value;
                OnPropertyChanged(nameof(MinEqpSupplrComLWAmn));
            }
        }

        public System.Double MinEquipSupplrLWAmunt
        {
            get
            {
                return _data._MinEquipSupplrLWAmunt;
            }
            set
            {
                _data._MinEquipSupplrLWAmunt = value;
                OnPropertyChanged(nameof(MinEquipSupplrLWAmunt));
            }
        }

        public System.Boolean ReqEqpSupplrCrtfdRpts
        {
            get
            {
                return _data._ReqEqpSupplrCrtfdRpts;
            }
            set
            {
                _data._ReqEqpSupplrCrtfdRpts = value;
                OnPropertyChanged(nameof(ReqEqpSupplrCrtfdRpts));
            }
        }

        public System.Boolean ReqEqpSupplrMstrApprv
        {
            get
            {
                return _data._ReqEqpSupplrMstrApprv;
            }
            set
            {
                _data._ReqEqpSupplrMstrApprv = value;
                OnPropertyChanged(nameof(ReqEqpSupplrMstrApprv));
            }
        }

        /// <summary>
        /// A Byte, so the range is 0 to 255, with 0 on a new instance. Nothing checks the value
        /// against a calendar, so 31 and 200 are both accepted. An int assigned here must be cast,
        /// and unchecked (byte)300 gives 44.
        /// </summary>
        public System.Byte LastDayofMonth
        {
            get
            {
                return _data._LastDayofMonth;
            }
            set
            {
                _data._LastDayofMonth = value;
                OnPropertyChanged(nameof(LastDayofMonth));
            }
        }

        /// <summary>
        /// Despite the name, this holds an Int16, not a DateTime. Code that expects a date has to
        /// interpret the number itself, and LWUncondThruDate follows the same pattern.
        /// </summary>
        public System.Int16 LWConditionalThruDate
        {
            get
            {
                return _data._LWConditionalThruDate;
            }
            set
            {
                _data._LWConditionalThruDate = value;
                OnPropertyChanged(nameof(LWConditionalThruDate));
            }
        }

        public System.Int16 LWUncondThruDate
        {
            get
            {
                return _data._LWUncondThruDate;
            }
            set
            {
                _data._LWUncondThruDate = value;
                OnPropertyChanged(nameof(LWUncondThruDate));
            }
        }

        /// <summary>
        /// A string stored as given and not linked to WorkState or State.
        /// </summary>
        public System.String Jurisdiction
        {
            get
            {
                return _data._Jurisdiction;
            }
            set
            {
                _data._Jurisdiction = value;
                OnPropertyChanged(nameof(Jurisdiction));
            }
        }

        /// <summary>
        /// An Int16, default 0. Nothing limits it to any range of day numbers.
        /// </summary>
        public System.Int16 CertRptWeekEndingDay
        {
            get
            {
                return _data._CertRptWeekEndingDay;
            }
            set
            {
                _data._CertRptWeekEndingDay = value;
                OnPropertyChanged(nameof(CertRptWeekEndingDay));
            }
        }

        /// <summary>
        /// A Double with no bounds. Negative values, NaN and infinity are all stored.
        /// </summary>
        public System.Double MasterCmplncTolerance
        {
            get
            {
                return _data._MasterCmplncTolerance;
            }
            set
            {
                _data._MasterCmplncTolerance = value;
                OnPropertyChanged(nameof(MasterCmplncTolerance));
            }
        }

        /// <summary>
        /// Customer and the Customer… contact fields after it are stored copies. Changing Customer
        /// does not reload CustomerName or the address, so they keep describing whatever customer
        /// they were last set for.
        /// </summary>
        public System.String Customer
        {
            get
            {
                return _data._Customer;
            }
            set
            {
                _data._Customer = value;
                OnPropertyChanged(nameof(Customer));
            }
        }

        /// <summary>
        /// Stored on its own. Null and empty are accepted, and nothing keeps it in line with
        /// Customer.
        /// </summary>
        public System.String CustomerName
        {
            get
            {
                return _data._CustomerName;
            }
            set
            {
                _data._CustomerName = value;
                OnPropertyChanged(nameof(CustomerName));
            }
        }

        public System.String CustomerAddress1
        {
            get
            {
                return _data._CustomerAddress1;
            }
            set
            {
                _data._CustomerAddress1 = value;
                OnPropertyChanged(nameof(CustomerAddress1));
            }
        }

        public System.String CustomerAddress2
        {
            get
            {
                return _data._CustomerAddress2;
            }
            set
            {
                _data._CustomerAddress2 = value;
                OnPropertyChanged(nameof(CustomerAddress2));
            }
        }

        public System.String CustomerCity
        {
            get
            {
                return _data._CustomerCity;
            }
            set
            {
                _data._CustomerCity = value;
                OnPropertyChanged(nameof(CustomerCity));
            }
        }

        public System.String CustomerState
        {
            get
            {
                return _data._CustomerState;
            }
            set
            {
                _data._CustomerState = value;
                OnPropertyChanged(nameof(CustomerState));
            }
        }

        public System.String CustomerZIPCode
        {
            get
            {
                return _data._CustomerZIPCode;
            }
            set
            {
                _data._CustomerZIPCode = value;
                OnPropertyChanged(nameof(CustomerZIPCode));
            }
        }

        /// <summary>
        /// CustomerContact1/CustomerPhone1 and CustomerContact2/CustomerPhone2 are two independent
        /// contact pairs. Setting a contact does not clear or replace its phone.
        /// </summary>
        public System.String CustomerContact1
        {
            get
            {
                return _data._CustomerContact1;
            }
            set
            {
                _data._CustomerContact1 = value;
                OnPropertyChanged(nameof(CustomerContact1));
            }
        }

        public System.String CustomerPhone1
        {
            get
            {
                return _data._CustomerPhone1;
            }
            set
            {
                _data._CustomerPhone1 = value;
                OnPropertyChanged(nameof(CustomerPhone1));
            }
        }

        public System.String CustomerFaxNumber
        {
            get
            {
                return _data._CustomerFaxNumber;
            }
            set
            {
                _data._CustomerFaxNumber = value;
                OnPropertyChanged(nameof(CustomerFaxNumber));
            }
        }

        /// <summary>
        /// The Billto… group is a third address block, apart from the site and customer addresses.
        /// An empty bill-to block is not filled from CustomerAddress1 or any other field.
        /// </summary>
        public System.String BilltoAddress1
        {
            get
            {
                return _data._BilltoAddress1;
            }
            set
            {
                _data._BilltoAddress1 = value;
                OnPropertyChanged(nameof(BilltoAddress1));
            }
        }

        public System.String BilltoAddress2
        {
            get
            {
                return _data._BilltoAddress2;
            }
            set
            {
                _data._BilltoAddress2 = value;
                OnPropertyChanged(nameof(BilltoAddress2));
            }
        }

        /// <summary>
        /// Billtocity and Billtostate use lower-case endings in their names, and so do their Data
        /// fields. Code written by name must use this exact casing.
        /// </summary>
        public System.String Billtocity
        {
            get
            {
                return _data._Billtocity;
            }
            set
            {
                _data._Billtocity = value;
                OnPropertyChanged(nameof(Billtocity));
            }
        }

        public System.String Billtostate
        {
            get
            {
                return _data._Billtostate;
            }
            set
            {
                _data._Billtostate = value;
                OnPropertyChanged(nameof(Billtostate));
            }
        }

        public System.String BilltoZIPCode
        {
            get
            {
                return _data._BilltoZIPCode;
            }
            set
            {
                _data._BilltoZIPCode = value;
                OnPropertyChanged(nameof(BilltoZIPCode));
            }
        }

        public System.String CustomerContact2
        {
            get
            {
                return _data._CustomerContact2;
            }
            set
            {
                _data._CustomerContact2 = value;
                OnPropertyChanged(nameof(CustomerContact2));
            }
        }

        public System.String CustomerPhone2
        {
            get
            {
                return _data._CustomerPhone2;
            }
            set
            {
                _data._CustomerPhone2 = value;
                OnPropertyChanged(nameof(CustomerPhone2));
            }
        }

        /// <summary>
        /// OwnerContractID, ContractType, Contract and Item are separate strings, and none is
        /// derived from the others.
        /// </summary>
        public System.String OwnerContractID
        {
            get
            {
                return _data._OwnerContractID;
            }
            set
            {
                _data._OwnerContractID = value;
                OnPropertyChanged(nameof(OwnerContractID));
            }
        }

        /// <summary>
        /// Nullable like the schedule dates, so a contract without a date reads null. There is no
        /// check against EstimatedStartDate.
        /// </summary>
        public System.Nullable<System.DateTime> ContractDate
        {
            get
            {
                return _data._ContractDate;
            }
            set
            {
                _data._ContractDate = value;
                OnPropertyChanged(nameof(ContractDate));
            }
        }

        /// <summary>
        /// The second retainage percentage, held apart from RetainagePercentJRTNPCT. The two can
        /// hold different values, and this class does not prefer either.
        /// </summary>
        public System.Double RetainagePercentJRETPCT
        {
            get
            {
                return _data._RetainagePercentJRETPCT;
            }
            set
            {
                _data._RetainagePercentJRETPCT = value;
                OnPropertyChanged(nameof(RetainagePercentJRETPCT));
            }
        }

        public System.String ContractType
        {
            get
            {
                return _data._ContractType;
            }
            set
            {
                _data._ContractType = value;
                OnPropertyChanged(nameof(ContractType));
            }
        }

        public System.String Contract
        {
            get
            {
                return _data._Contract;
            }
            set
            {
                _data._Contract = value;
                OnPropertyChanged(nameof(Contract));
            }
        }

        /// <summary>
        /// Stored as given, with no link to Contract.
        /// </summary>
        public System.String Item
        {
            get
            {
                return _data._Item;
            }
            set
            {
                _data._Item = value;
                OnPropertyChanged(nameof(Item));
            }
        }

        /// <summary>
        /// The starting contract figure. It is never combined with the change amounts by this
        /// class, so it keeps its value when approved changes are added.
        /// </summary>
        public System.Double OriginalContractAmount
        {
            get
            {
                return _data._OriginalContractAmount;
            }
            set
            {
                _data._OriginalContractAmount = value;
                OnPropertyChanged(nameof(OriginalContractAmount));
            }
        }

        /// <summary>
        /// PotentialContractChangs, SubmittedContractChangs and VerbalOkayContrctChngs are three
        /// separate totals. Moving an amount from one stage to the next is the caller's job; the
        /// class does not shift values between them.
        /// </summary>
        public System.Double PotentialContractChangs
        {
            get
            {
                return _data._PotentialContractChangs;
            }
            set
            {
                _data._PotentialContractChangs = value;
                OnPropertyChanged(nameof(PotentialContractChangs));
            }
        }

        public System.Double SubmittedContractChangs
        {
            get
            {
                return _data._SubmittedContractChangs;
            }
            set
            {
                _data._SubmittedContractChangs = value;
                OnPropertyChanged(nameof(SubmittedContractChangs));
            }
        }

        public System.Double VerbalOkayContrctChngs
        {
            get
            {
                return _data._VerbalOkayContrctChngs;
            }
            set
            {
                _data._VerbalOkayContrctChngs = value;
                OnPropertyChanged(nameof(VerbalOkayContrctChngs));
            }
        }

        /// <summary>
        /// The JTD, YTD, QTD, MTD, LM and NM approved-change totals are six independent Doubles.
        /// Setting MTDAprvdContractChgs to 500 leaves JTDAprvdContractChgs unchanged, so any
        /// roll-up between periods must be done by the caller.
        /// </summary>
        public System.Double JTDAprvdContractChgs
        {
            get
            {
                return _data._JTDAprvdContractChgs;
            }
            set
            {
                _data._JTDAprvdContractChgs = value;
                OnPropertyChanged(nameof(JTDAprvdContractChgs));
            }
        }

        /// <summary>
        /// Stored, not computed. With OriginalContractAmount at 100000 and JTDAprvdContractChgs at
        /// 5000 on a new instance, this still reads 0 until it is set, not 105000.
        /// </summary>
        public System.Double RevisedContractAmount
        {
            get
            {
                return _data._RevisedContractAmount;
            }
            set
            {
                _data._RevisedContractAmount = value;
                OnPropertyChanged(nameof(RevisedContractAmount));
            }
        }

        /// <summary>
        /// Like the other period columns, this is not reset by anything here at a period boundary.
        /// It changes only when assigned.
        /// </summary>
        public System.Double YTDAprvdContractChgs
        {
            get
            {
                return _data._YTDAprvdContractChgs;
            }
            set
            {
                _data._YTDAprvdContractChgs = value;
                OnPropertyChanged(nameof(YTDAprvdContractChgs));
            }
        }

        public System.Double QTDAprvdContractChgs
        {
            get
            {
                return _data._QTDAprvdContractChgs;
            }
            set
            {
                _data._QTDAprvdContractChgs = value;
                OnPropertyChanged(nameof(QTDAprvdContractChgs));
            }
        }

        public System.Double MTDAprvdContractChgs
        {
            get
            {
                return _data._MTDAprvdContractChgs;
            }
            set
            {
                _data._MTDAprvdContractChgs = value;
                OnPropertyChanged(nameof(MTDAprvdContractChgs));
            }
        }

        public System.Double LMAprvdContractChgs
        {
            get
            {
                return _data._LMAprvdContractChgs;
            }
            set
            {
                _data._LMAprvdContractChgs = value;
                OnPropertyChanged(nameof(LMAprvdContractChgs));
            }
        }

        /// <summary>
        /// The last of the six period columns for approved contract changes. The WorkBilled,
        /// RetainageHeld, Payments and Adjustment groups that follow use the same six periods in
        /// the same order.
        /// </summary>
        public System.Double NMAprvdContractChgs
        {
            get
            {
                return _data._NMAprvdContractChgs;
            }
            set
            {
                _data._NMAprvdContractChgs = value;
                OnPropertyChanged(nameof(NMAprvdContractChgs));
            }
        }

        /// <summary>
        /// WorkBilled has six period columns. Each one is set on its own, and billing in one period
        /// is not added to the JTD figure.
        /// </summary>
        public System.Double JTDWorkBilled
        {
            get
            {
                return _data._JTDWorkBilled;
            }
            set
            {
                _data._JTDWorkBilled = value;
                OnPropertyChanged(nameof(JTDWorkBilled));
            }
        }

        public System.Double YTDWorkBilled
        {
            get
            {
                return _data._YTDWorkBilled;
            }
            set
            {
                _data._YTDWorkBilled = value;
                OnPropertyChanged(nameof(YTDWorkBilled));
            }
        }

        public System.Double QTDWorkBilled
        {
            get
            {
                return _data._QTDWorkBilled;
            }
            set
            {
                _data._QTDWorkBilled = value;
                OnPropertyChanged(nameof(QTDWorkBilled));
            }
        }

        public System.Double MTDWorkBilled
        {
            get
            {
                return _data._MTDWorkBilled;
            }
            set
            {
                _data._MTDWorkBilled = value;
                OnPropertyChanged(nameof(MTDWorkBilled));
            }
        }

        public System.Double LMWorkBilled
        {
            get
            {
                return _data._LMWorkBilled;
            }
            set
            {
                _data._LMWorkBilled = value;
                OnPropertyChanged(nameof(LMWorkBilled));
            }
        }

        public System.Double NMWorkBilled
        {
            get
            {
                return _data._NMWorkBilled;
            }
            set
            {
                _data._NMWorkBilled = value;
                OnPropertyChanged(nameof(NMWorkBilled));
            }
        }

        /// <summary>
        /// RetainageHeld has six period columns. None is computed from WorkBilled and a retainage
        /// percentage; a caller must work out and store each figure.
        /// </summary>
        public System.Double JTDRetainageHeld
        {
            get
            {
                return _data._JTDRetainageHeld;
            }
            set
            {
                _data._JTDRetainageHeld = value;
                OnPropertyChanged(nameof(JTDRetainageHeld));
            }
        }

        public System.Double YTDRetainageHeld
        {
            get
            {
                return _data._YTDRetainageHeld;
            }
            set
            {
                _data._YTDRetainageHeld = value;
                OnPropertyChanged(nameof(YTDRetainageHeld));
            }
        }

        public System.Double QTDRetainageHeld
        {
            get
            {
                return _data._QTDRetainageHeld;
            }
            set
            {
                _data._QTDRetainageHeld = value;
                OnPropertyChanged(nameof(QTDRetainageHeld));
            }
        }

        public System.Double MTDRetainageHeld
        {
            get
            {
                return _data._MTDRetainageHeld;
            }
            set
            {
                _data._MTDRetainageHeld = value;
                OnPropertyChanged(nameof(MTDRetainageHeld));
            }
        }

        public System.Double LMRetainageHeld
        {
            get
            {
                return _data._LMRetainageHeld;
            }
            set
            {
                _data._LMRetainageHeld = value;
                OnPropertyChanged(nameof(LMRetainageHeld));
            }
        }

        public System.Double NMRetainageHeld
        {
            get
            {
                return _data._NMRetainageHeld;
            }
            set
            {
                _data._NMRetainageHeld = value;
                OnPropertyChanged(nameof(NMRetainageHeld));
            }
        }

        /// <summary>
        /// Payments has six period columns, independent of one another and of ReceivableBalance.
        /// </summary>
        public System.Double JTDPayments
        {
            get
            {
                return _data._JTDPayments;
            }
            set
            {
                _data._JTDPayments = value;
                OnPropertyChanged(nameof(JTDPayments));
            }
        }

        public System.Double YTDPayments
        {
            get
            {
                return _data._YTDPayments;
            }
            set
            {
                _data._YTDPayments = value;
                OnPropertyChanged(nameof(YTDPayments));
            }
        }

        public System.Double QTDPayments
        {
            get
            {
                return _data._QTDPayments;
            }
            set
            {
                _data._QTDPayments = value;
                OnPropertyChanged(nameof(QTDPayments));
            }
        }

        public System.Double MTDPayments
        {
            get
            {
                return _data._MTDPayments;
            }
            set
            {
                _data._MTDPayments = value;
                OnPropertyChanged(nameof(MTDPayments));
            }
        }

        public System.Double LMPayments
        {
            get
            {
                return _data._LMPayments;
            }
            set
            {
                _data._LMPayments = value;
                OnPropertyChanged(nameof(LMPayments));
            }
        }

        public System.Double NMPayments
        {
            get
            {
                return _data._NMPayments;
            }
            set
            {
                _data._NMPayments = value;
                OnPropertyChanged(nameof(NMPayments));
            }
        }

        /// <summary>
        /// Adjustment has six period columns. A negative value is accepted as readily as a positive
        /// one.
        /// </summary>
        public System.Double JTDAdjustment
        {
            get
            {
                return _data._JTDAdjustment;
            }
            set
            {
                _data._JTDAdjustment = value;
                OnPropertyChanged(nameof(JTDAdjustment));
            }
        }

        public System.Double YTDAdjustment
        {
            get
            {
                return _data._YTDAdjustment;
            }
            set
            {
                _data._YTDAdjustment = value;
                OnPropertyChanged(nameof(YTDAdjustment));
            }
        }

        public System.Double QTDAdjustment
        {
            get
            {
                return _data._QTDAdjustment;
            }
            set
            {
                _data._QTDAdjustment = value;
                OnPropertyChanged(nameof(QTDAdjustment));
            }
        }

        public System.Double MTDAdjustment
        {
            get
            {
                return _data._MTDAdjustment;
            }
            set
            {
                _data._MTDAdjustment = value;
                OnPropertyChanged(nameof(MTDAdjustment));
            }
        }

        public System.Double LMAdjustment
        {
            get
            {
                return _data._LMAdjustment;
            }
            set
            {
                _data._LMAdjustment = value;
                OnPropertyChanged(nameof(LMAdjustment));
            }
        }

        public System.Double NMAdjustment
        {
            get
            {
                return _data._NMAdjustment;
            }
            set
            {
                _data._NMAdjustment = value;
                OnPropertyChanged(nameof(NMAdjustment));
            }
        }

        /// <summary>
        /// A stored balance, not a formula. With JTDWorkBilled at 10000 and JTDPayments at 4000,
        /// this still reads 0 on a new instance until something assigns it.
        /// </summary>
        public System.Double ReceivableBalance
        {
            get
            {
                return _data._ReceivableBalance;
            }
            set
            {
                _data._ReceivableBalance = value;
                OnPropertyChanged(nameof(ReceivableBalance));
            }
        }

        /// <summary>
        /// Held as a string, not a number or date, so "10" sorts before "9" under ordinary string
        /// comparison.
        /// </summary>
        public System.String LastDraw
        {
            get
            {
                return _data._LastDraw;
            }
            set
            {
                _data._LastDraw = value;
                OnPropertyChanged(nameof(LastDraw));
            }
        }

        /// <summary>
        /// Does not freeze OriginalEstimate. That setter still accepts new values while this flag
        /// is true.
        /// </summary>
        public System.Boolean OrigEstimateFinalized
        {
            get
            {
                return _data._OrigEstimateFinalized;
            }
            set
            {
                _data._OrigEstimateFinalized = value;
                OnPropertyChanged(nameof(OrigEstimateFinalized));
            }
        }

        /// <summary>
        /// The starting estimate figure, kept apart from PendingEstimateChanges, the
        /// approved-change columns and TotalEstimate.
        /// </summary>
        public System.Double OriginalEstimate
        {
            get
            {
                return _data._OriginalEstimate;
            }
            set
            {
                _data._OriginalEstimate = value;
                OnPropertyChanged(nameof(OriginalEstimate));
            }
        }

        public System.Double PendingEstimateChanges
        {
            get
            {
                return _data._PendingEstimateChanges;
            }
            set
            {
                _data._PendingEstimateChanges = value;
                OnPropertyChanged(nameof(PendingEstimateChanges));
            }
        }

        /// <summary>
        /// The approved estimate changes come in the same six period columns used for contract
        /// changes. Each one is assigned on its own.
        /// </summary>
        public System.Double JTDAprvdEstimateChgs
        {
            get
            {
                return _data._JTDAprvdEstimateChgs;
            }
            set
            {
                _data._JTDAprvdEstimateChgs = value;
                OnPropertyChanged(nameof(JTDAprvdEstimateChgs));
            }
        }

        /// <summary>
        /// Stored and not recalculated. Setting OriginalEstimate to 80000 and JTDAprvdEstimateChgs
        /// to 2000 does not make this read 82000.
        /// </summary>
        public System.Double TotalEstimate
        {
            get
            {
                return _data._TotalEstimate;
            }
            set
            {
                _data._TotalEstimate = value;
                OnPropertyChanged(nameof(TotalEstimate));
            }
        }

        public System.Double YTDAprvdEstimateChgs
        {
            get
            {
                return _data._YTDAprvdEstimateChgs;
            }
            set
            {
                _data._YTDAprvdEstimateChgs = value;
                OnPropertyChanged(nameof(YTDAprvdEstimateChgs));
            }
        }

        public System.Double QTDAprvdEstimateChgs
        {
            get
            {
                return _data._QTDAprvdEstimateChgs;
            }
            set
            {
                _data._QTDAprvdEstimateChgs = value;
                OnPropertyChanged(nameof(QTDAprvdEstimateChgs));
            }
        }

        public System.Double MTDAprvdEstimateChgs
        {
            get
            {
                return _data._MTDAprvdEstimateChgs;
            }
            set
            {
                _data._MTDAprvdEstimateChgs = value;
                OnPropertyChanged(nameof(MTDAprvdEstimateChgs));
            }
        }

        public System.Double LMAprvdEstimateChgs
        {
            get
            {
                return _data._LMAprvdEstimateChgs;
            }
            set
            {
                _data._LMAprvdEstimateChgs = value;
                OnPropertyChanged(nameof(LMAprvdEstimateChgs));
            }
        }

        public System.Double NMAprvdEstimateChgs
        {
            get
            {
                return _data._NMAprvdEstimateChgs;
            }
            set
            {
                _data._NMAprvdEstimateChgs = value;
                OnPropertyChanged(nameof(NMAprvdEstimateChgs));
            }
        }

        /// <summary>
        /// OriginalCommitment, PendingCommitmentChangs and ApprovedCommitmentChngs are three
        /// independent stored amounts.
        /// </summary>
        public System.Double OriginalCommitment
        {
            get
            {
                return _data._OriginalCommitment;
            }
            set
            {
                _data._OriginalCommitment = value;
                OnPropertyChanged(nameof(OriginalCommitment));
            }
        }

        public System.Double PendingCommitmentChangs
        {
            get
            {
                return _data._PendingCommitmentChangs;
            }
            set
            {
                _data._PendingCommitmentChangs = value;
                OnPropertyChanged(nameof(PendingCommitmentChangs));
            }
        }

        public System.Double ApprovedCommitmentChngs
        {
            get
            {
                return _data._ApprovedCommitmentChngs;
            }
            set
            {
                _data._ApprovedCommitmentChngs = value;
                OnPropertyChanged(nameof(ApprovedCommitmentChngs));
            }
        }

        /// <summary>
        /// Not derived from OriginalCommitment plus approved changes. It holds whatever was last
        /// assigned, and 0 on a new instance.
        /// </summary>
        public System.Double RevisedCommitment
        {
            get
            {
                return _data._RevisedCommitment;
            }
            set
            {
                _data._RevisedCommitment = value;
                OnPropertyChanged(nameof(RevisedCommitment));
            }
        }

        /// <summary>
        /// The overall invoiced commitment is kept apart from the six per-category
        /// CommitmentInvoic… figures. It is not their sum unless a caller makes it so.
        /// </summary>
        public System.Double CommitmentInvoiced
        {
            get
            {
                return _data._CommitmentInvoiced;
            }
            set
            {
                _data._CommitmentInvoiced = value;
                OnPropertyChanged(nameof(CommitmentInvoiced));
            }
        }

        /// <summary>
        /// Cost uses eight period columns: the usual six plus WTD and LW. Each is separate, so a
        /// cost posted to WTDCost does not flow into MTDCost or JTDCost here.
        /// </summary>
        public System.Double JTDCost
        {
            get
            {
                return _data._JTDCost;
            }
            set
            {
                _data._JTDCost = value;
                OnPropertyChanged(nameof(JTDCost));
            }
        }

        public System.Double YTDCost
        {
            get
            {
                return _data._YTDCost;
            }
            set
            {
                _data._YTDCost = value;
                OnPropertyChanged(nameof(YTDCost));
            }
        }

        public System.Double QTDCost
        {
            get
            {
                return _data._QTDCost;
            }
            set
            {
                _data._QTDCost = value;
                OnPropertyChanged(nameof(QTDCost));
            }
        }

        public System.Double MTDCost
        {
            get
            {
                return _data._MTDCost;
            }
            set
            {
                _data._MTDCost = value;
                OnPropertyChanged(nameof(MTDCost));
            }
        }

        public System.Double LMCost
        {
            get
            {
                return _data._LMCost;
            }
            set
            {
                _data._LMCost = value;
                OnPropertyChanged(nameof(LMCost));
            }
        }

        public System.Double NMCost
        {
            get
            {
                return _data._NMCost;
            }
            set
            {
                _data._NMCost = value;
                OnPropertyChanged(nameof(NMCost));
            }
        }

        /// <summary>
        /// WTDCost and LWCost appear in the cost group but not in the contract, billing, retainage,
        /// payment or adjustment groups above.
        /// </summary>
        public System.Double WTDCost
        {
            get
            {
                return _data._WTDCost;
            }
            set
            {
                _data._WTDCost = value;
                OnPropertyChanged(nameof(WTDCost));
            }
        }

        public System.Double LWCost
        {
            get
            {
                return _data._LWCost;
            }
            set
            {
                _data._LWCost = value;
                OnPropertyChanged(nameof(LWCost));
            }
        }

        /// <summary>
        /// The Taxon…Cost columns mirror the eight cost periods. They are stored as given rather
        /// than derived from cost and any tax group.
        /// </summary>
        public System.Double TaxonJTDCost
        {
            get
            {
                return _data._TaxonJTDCost;
            }
            set
            {
                _data._TaxonJTDCost = value;
                OnPropertyChanged(nameof(TaxonJTDCost));
            }
        }

        public System.Double TaxonYTDCost
        {
            get
            {
                return _data._TaxonYTDCost;
            }
            set
            {
                _data._TaxonYTDCost = value;
                OnPropertyChanged(nameof(TaxonYTDCost));
            }
        }

        public System.Double TaxonQTDCost
        {
            get
            {
                return _data._TaxonQTDCost;
            }
            set
            {
                _data._TaxonQTDCost = value;
                OnPropertyChanged(nameof(TaxonQTDCost));
            }
        }

        public System.Double TaxonMTDCost
        {
            get
            {
                return _data._TaxonMTDCost;
            }
            set
            {
                _data._TaxonMTDCost = value;
                OnPropertyChanged(nameof(TaxonMTDCost));
            }
        }

        public System.Double TaxonLMCost
        {
            get
            {
                return _data._TaxonLMCost;
            }
            set
            {
                _data._TaxonLMCost = value;
                OnPropertyChanged(nameof(TaxonLMCost));
            }
        }

        public System.Double TaxonNMCost
        {
            get
            {
                return _data._TaxonNMCost;
            }
            set
            {
                _data._TaxonNMCost = value;
                OnPropertyChanged(nameof(TaxonNMCost));
            }
        }

        public System.Double TaxonWTDCost
        {
            get
            {
                return _data._TaxonWTDCost;
            }
            set
            {
                _data._TaxonWTDCost = value;
                OnPropertyChanged(nameof(TaxonWTDCost));
            }
        }

        public System.Double TaxonLWCost
        {
            get
            {
                return _data._TaxonLWCost;
            }
            set
            {
                _data._TaxonLWCost = value;
                OnPropertyChanged(nameof(TaxonLWCost));
            }
        }

        /// <summary>
        /// DollarsPaid uses the same eight periods as cost. Paid amounts are kept apart from costs,
        /// so a cost with nothing paid can show a non-zero cost and zero paid.
        /// </summary>
        public System.Double JTDDollarsPaid
        {
            get
            {
                return _data._JTDDollarsPaid;
            }
            set
            {
                _data._JTDDollarsPaid = value;
                OnPropertyChanged(nameof(JTDDollarsPaid));
            }
        }

        public System.Double YTDDollarsPaid
        {
            get
            {
                return _data._YTDDollarsPaid;
            }
            set
            {
                _data._YTDDollarsPaid = value;
                OnPropertyChanged(nameof(YTDDollarsPaid));
            }
        }

        public System.Double QTDDollarsPaid
        {
            get
            {
                return _data._QTDDollarsPaid;
            }
            set
            {
                _data._QTDDollarsPaid = value;
                OnPropertyChanged(nameof(QTDDollarsPaid));
            }
        }

        public System.Double MTDDollarsPaid
        {
            get
            {
                return _data._MTDDollarsPaid;
            }
            set
            {
                _data._MTDDollarsPaid = value;
                OnPropertyChanged(nameof(MTDDollarsPaid));
            }
        }

        public System.Double LMDollarsPaid
        {
            get
            {
                return _data._LMDollarsPaid;
            }
            set
            {
                _data._LMDollarsPaid = value;
                OnPropertyChanged(nameof(LMDollarsPaid));
            }
        }

        public System.Double NMDollarsPaid
        {
            get
            {
                return _data._NMDollarsPaid;
            }
            set
            {
                _data._NMDollarsPaid = value;
                OnPropertyChanged(nameof(NMDollarsPaid));
            }
        }

        public System.Double WTDDollarsPaid
        {
            get
            {
                return _data._WTDDollarsPaid;
            }
            set
            {
                _data._WTDDollarsPaid = value;
                OnPropertyChanged(nameof(WTDDollarsPaid));
            }
        }

        public System.Double LWDollarsPaid
        {
            get
            {
                return _data._LWDollarsPaid;
            }
            set
            {
                _data._LWDollarsPaid = value;
                OnPropertyChanged(nameof(LWDollarsPaid));
            }
        }

        /// <summary>
        /// The tax-paid columns follow the same eight periods. Their names shorten inconsistently;
        /// the WTD member is TaxonWTDDollarsPd, not TaxonWTDDollarsPaid.
        /// </summary>
        public System.Double TaxonJTDDollarsPaid
        {
            get
            {
                return _data._TaxonJTDDollarsPaid;
            }
            set
            {
                _data._TaxonJTDDollarsPaid = value;
                OnPropertyChanged(nameof(TaxonJTDDollarsPaid));
            }
        }

        public System.Double TaxonYTDDollarsPaid
        {
            get
            {
                return _data._TaxonYTDDollarsPaid;
            }
            set
            {
                _data._TaxonYTDDollarsPaid = value;
                OnPropertyChanged(nameof(TaxonYTDDollarsPaid));
            }
        }

        public System.Double TaxonQTDDollarsPaid
        {
            get
            {
                return _data._TaxonQTDDollarsPaid;
            }
            set
            {
                _data._TaxonQTDDollarsPaid = value;
                OnPropertyChanged(nameof(TaxonQTDDollarsPaid));
            }
        }

        public System.Double TaxonMTDDollarsPaid
        {
            get
            {
                return _data._TaxonMTDDollarsPaid;
            }
            set
            {
                _data._TaxonMTDDollarsPaid = value;
                OnPropertyChanged(nameof(TaxonMTDDollarsPaid));
            }
        }

        public System.Double TaxonLMDollarsPaid
        {
            get
            {
                return _data._TaxonLMDollarsPaid;
            }
            set
            {
                _data._TaxonLMDollarsPaid = value;
                OnPropertyChanged(nameof(TaxonLMDollarsPaid));
            }
        }

        public System.Double TaxonNMDollarsPaid
        {
            get
            {
                return _data._TaxonNMDollarsPaid;
            }
            set
            {
                _data._TaxonNMDollarsPaid = value;
                OnPropertyChanged(nameof(TaxonNMDollarsPaid));
            }
        }

        /// <summary>
        /// Named as it stands with Pd, unlike its siblings. Reflection or binding that builds names
        /// from a pattern would not find it.
        /// </summary>
        public System.Double TaxonWTDDollarsPd
        {
            get
            {
                return _data._TaxonWTDDollarsPd;
            }
            set
            {
                _data._TaxonWTDDollarsPd = value;
                OnPropertyChanged(nameof(TaxonWTDDollarsPd));
            }
        }

        public System.Double TaxonLWDollarsPaid
        {
            get
            {
                return _data._TaxonLWDollarsPaid;
            }
            set
            {
                _data._TaxonLWDollarsPaid = value;
                OnPropertyChanged(nameof(TaxonLWDollarsPaid));
            }
        }

        /// <summary>
        /// A single stored total, not the sum of any Taxon… columns.
        /// </summary>
        public System.Double TotalTaxAmount
        {
            get
            {
                return _data._TotalTaxAmount;
            }
            set
            {
                _data._TotalTaxAmount = value;
                OnPropertyChanged(nameof(TotalTaxAmount));
            }
        }

        /// <summary>
        /// Estimates by category cover the six categories. Labor and Equipment also carry unit
        /// estimates (TotalLaborUnitsEst, TotalEquipmentUnitsEst), held as separate Doubles.
        /// </summary>
        public System.Double TotalLaborEstimate
        {
            get
            {
                return _data._TotalLaborEstimate;
            }
            set
            {
                _data._TotalLaborEstimate = value;
                OnPropertyChanged(nameof(TotalLaborEstimate));
            }
        }

        /// <summary>
        /// Units and dollars are not tied. Doubling TotalLaborEstimate leaves this field unchanged,
        /// and no rate per unit is stored anywhere in the class.
        /// </summary>
        public System.Double TotalLaborUnitsEst
        {
            get
            {
                return _data._TotalLaborUnitsEst;
            }
            set
            {
                _data._TotalLaborUnitsEst = value;
                OnPropertyChanged(nameof(TotalLaborUnitsEst));
            }
        }

        public System.Double TotalMaterialEstimate
        {
            get
            {
                return _data._TotalMaterialEstimate;
            }
            set
            {
                _data._TotalMaterialEstimate = value;
                OnPropertyChanged(nameof(TotalMaterialEstimate));
            }
        }

        public System.Double TotalSubcontractEst
        {
            get
            {
                return _data._TotalSubcontractEst;
            }
            set
            {
                _data._TotalSubcontractEst = value;
                OnPropertyChanged(nameof(TotalSubcontractEst));
            }
        }

        public System.Double TotalEquipmentEstimate
        {
            get
            {
                return _data._TotalEquipmentEstimate;
            }
            set
            {
                _data._TotalEquipmentEstimate = value;
                OnPropertyChanged(nameof(TotalEquipmentEstimate));
            }
        }

        public System.Double TotalEquipmentUnitsEst
        {
            get
            {
                return _data._TotalEquipmentUnitsEst;
            }
            set
            {
                _data._TotalEquipmentUnitsEst = value;
                OnPropertyChanged(nameof(TotalEquipmentUnitsEst));
            }
        }

        /// <summary>
        /// TotalOverheadEstimate and TotalOtherEstimate close the six-category estimate group.
        /// Nothing sums the six into TotalEstimate.
        /// </summary>
        public System.Double TotalOverheadEstimate
        {
            get
            {
                return _data._TotalOverheadEstimate;
            }
            set
            {
                _data._TotalOverheadEstimate = value;
                OnPropertyChanged(nameof(TotalOverheadEstimate));
            }
        }

        public System.Double TotalOtherEstimate
        {
            get
            {
                return _data._TotalOtherEstimate;
            }
            set
            {
                _data._TotalOtherEstimate = value;
                OnPropertyChanged(nameof(TotalOtherEstimate));
            }
        }

        /// <summary>
        /// Commitment totals by category, one Double for each of the six categories. They are not
        /// tied to OriginalCommitment or RevisedCommitment.
        /// </summary>
        public System.Double TotalLaborCommitment
        {
            get
            {
                return _data._TotalLaborCommitment;
            }
            set
            {
                _data._TotalLaborCommitment = value;
                OnPropertyChanged(nameof(TotalLaborCommitment));
            }
        }

        public System.Double TotalMaterialCommitment
        {
            get
            {
                return _data._TotalMaterialCommitment;
            }
            set
            {
                _data._TotalMaterialCommitment = value;
                OnPropertyChanged(nameof(TotalMaterialCommitment));
            }
        }

        public System.Double TotalSubCommitment
        {
            get
            {
                return _data._TotalSubCommitment;
            }
            set
            {
                _data._TotalSubCommitment = value;
                OnPropertyChanged(nameof(TotalSubCommitment));
            }
        }

        public System.Double TotalEquipmentCommitmnt
        {
            get
            {
                return _data._TotalEquipmentCommitmnt;
            }
            set
            {
                _data._TotalEquipmentCommitmnt = value;
                OnPropertyChanged(nameof(TotalEquipmentCommitmnt));
            }
        }

        public System.Double TotalOverheadCommitment
        {
            get
            {
                return _data._TotalOverheadCommitment;
            }
            set
            {
                _data._TotalOverheadCommitment = value;
                OnPropertyChanged(nameof(TotalOverheadCommitment));
            }
        }

        public System.Double TotalOtherCommitment
        {
            get
            {
                return _data._TotalOtherCommitment;
            }
            set
            {
                _data._TotalOtherCommitment = value;
                OnPropertyChanged(nameof(TotalOtherCommitment));
            }
        }

        /// <summary>
        /// Invoiced commitment by category. The names abbreviate differently (Labr, Matrl, Eqpmnt,
        /// Ovrhd, Othr), so each must be used exactly as written.
        /// </summary>
        public System.Double CommitmentInvoicdLabr
        {
            get
            {
                return _data._CommitmentInvoicdLabr;
            }
            set
            {
                _data._CommitmentInvoicdLabr = value;
                OnPropertyChanged(nameof(CommitmentInvoicdLabr));
            }
        }

        public System.Double CommitmentInvcedMatrl
        {
            get
            {
                return _data._CommitmentInvcedMatrl;
            }
            set
            {
                _data._CommitmentInvcedMatrl = value;
                OnPropertyChanged(nameof(CommitmentInvcedMatrl));
            }
        }

        public System.Double CommitmentInvoicedSub
        {
            get
            {
                return _data._CommitmentInvoicedSub;
            }
            set
            {
                _data._CommitmentInvoicedSub = value;
                OnPropertyChanged(nameof(CommitmentInvoicedSub));
            }
        }

        public System.Double CommitmentInvcdEqpmnt
        {
            get
            {
                return _data._CommitmentInvcdEqpmnt;
            }
            set
            {
                _data._CommitmentInvcdEqpmnt = value;
                OnPropertyChanged(nameof(CommitmentInvcdEqpmnt));
            }
        }

        public System.Double CommitmentInvcedOvrhd
        {
            get
            {
                return _data._CommitmentInvcedOvrhd;
            }
            set
            {
                _data._CommitmentInvcedOvrhd = value;
                OnPropertyChanged(nameof(CommitmentInvcedOvrhd));
            }
        }

        public System.Double CommitmentInvoicdOthr
        {
            get
            {
                return _data._CommitmentInvoicdOthr;
            }
            set
            {
                _data._CommitmentInvoicdOthr = value;
                OnPropertyChanged(nameof(CommitmentInvoicdOthr));
            }
        }

        /// <summary>
        /// Job-to-date cost broken down by category, with labor and equipment units alongside. None
        /// of these is summed into JTDCost by the class.
        /// </summary>
        public System.Double JTDLaborCost
        {
            get
            {
                return _data._JTDLaborCost;
            }
            set
            {
                _data._JTDLaborCost = value;
                OnPropertyChanged(nameof(JTDLaborCost));
            }
        }

        /// <summary>
        /// A unit count held as a Double, so fractional units such as 7.5 are kept. No whole-number
        /// rounding is applied.
        /// </summary>
        public System.Double JTDLaborUnits
        {
            get
            {
                return _data._JTDLaborUnits;
            }
            set
            {
                _data._JTDLaborUnits = value;
                OnPropertyChanged(nameof(JTDLaborUnits));
            }
        }

        public System.Double JTDMaterialCost
        {
            get
            {
                return _data._JTDMaterialCost;
            }
            set
            {
                _data._JTDMaterialCost = value;
                OnPropertyChanged(nameof(JTDMaterialCost));
            }
        }

        public System.Double JTDSubcontractCost
        {
            get
            {
                return _data._JTDSubcontractCost;
            }
            set
            {
                _data._JTDSubcontractCost = value;
                OnPropertyChanged(nameof(JTDSubcontractCost));
            }
        }

        public System.Double JTDEquipmentCost
        {
            get
            {
                return _data._JTDEquipmentCost;
            }
            set
            {
                _data._JTDEquipmentCost = value;
                OnPropertyChanged(nameof(JTDEquipmentCost));
            }
        }

        public System.Double JTDEquipmentUnits
        {
            get
            {
                return _data._JTDEquipmentUnits;
            }
            set
            {
                _data._JTDEquipmentUnits = value;
                OnPropertyChanged(nameof(JTDEquipmentUnits));
            }
        }

        public System.Double JTDOverheadCost
        {
            get
            {
                return _data._JTDOverheadCost;
            }
            set
            {
                _data._JTDOverheadCost = value;
                OnPropertyChanged(nameof(JTDOverheadCost));
            }
        }

        public System.Double JTDOtherCost
        {
            get
            {
                return _data._JTDOtherCost;
            }
            set
            {
                _data._JTDOtherCost = value;
                OnPropertyChanged(nameof(JTDOtherCost));
            }
        }

        /// <summary>
        /// MTD cost by category, in the same eight-field layout as the JTD block: six costs plus
        /// labor and equipment units.
        /// </summary>
        public System.Double MTDLaborCost
        {
            get
            {
                return _data._MTDLaborCost;
            }
            set
            {
                _data._MTDLaborCost = value;
                OnPropertyChanged(nameof(MTDLaborCost));
            }
        }

        public System.Double MTDLaborUnits
        {
            get
            {
                return _data._MTDLaborUnits;
            }
            set
            {
                _data._MTDLaborUnits = value;
                OnPropertyChanged(nameof(MTDLaborUnits));
            }
        }

        public System.Double MTDMaterialCost
        {
            get
            {
                return _data._MTDMaterialCost;
            }
            set
            {
                _data._MTDMaterialCost = value;
                OnPropertyChanged(nameof(MTDMaterialCost));
            }
        }

        public System.Double MTDSubcontractCost
        {
            get
            {
                return _data._MTDSubcontractCost;
            }
            set
            {
                _data._MTDSubcontractCost = value;
                OnPropertyChanged(nameof(MTDSubcontractCost));
            }
        }

        public System.Double MTDEquipmentCost
        {
            get
            {
                return _data._MTDEquipmentCost;
            }
            set
            {
                _data._MTDEquipmentCost = value;
                OnPropertyChanged(nameof(MTDEquipmentCost));
            }
        }

        public System.Double MTDEquipmentUnits
        {
            get
            {
                return _data._MTDEquipmentUnits;
            }
            set
            {
                _data._MTDEquipmentUnits = value;
                OnPropertyChanged(nameof(MTDEquipmentUnits));
            }
        }

        public System.Double MTDOverheadCost
        {
            get
            {
                return _data._MTDOverheadCost;
            }
            set
            {
                _data._MTDOverheadCost = value;
                OnPropertyChanged(nameof(MTDOverheadCost));
            }
        }

        public System.Double MTDOtherCost
        {
            get
            {
                return _data._MTDOtherCost;
            }
            set
            {
                _data._MTDOtherCost = value;
                OnPropertyChanged(nameof(MTDOtherCost));
            }
        }

        /// <summary>
        /// LM cost by category, in the same eight-field layout, set independently of the MTD block.
        /// </summary>
        public System.Double LMLaborCost
        {
            get
            {
                return _data._LMLaborCost;
            }
            set
            {
                _data._LMLaborCost = value;
                OnPropertyChanged(nameof(LMLaborCost));
            }
        }

        public System.Double LMLaborUnits
        {
            get
            {
                return _data._LMLaborUnits;
            }
            set
            {
                _data._LMLaborUnits = value;
                OnPropertyChanged(nameof(LMLaborUnits));
            }
        }

        public System.Double LMMaterialCost
        {
            get
            {
                return _data._LMMaterialCost;
            }
            set
            {
                _data._LMMaterialCost = value;
                OnPropertyChanged(nameof(LMMaterialCost));
            }
        }

        public System.Double LMSubcontractCost
        {
            get
            {
                return _data._LMSubcontractCost;
            }
            set
            {
                _data._LMSubcontractCost = value;
                OnPropertyChanged(nameof(LMSubcontractCost));
            }
        }

        public System.Double LMEquipmentCost
        {
            get
            {
                return _data._LMEquipmentCost;
            }
            set
            {
                _data._LMEquipmentCost = value;
                OnPropertyChanged(nameof(LMEquipmentCost));
            }
        }

        public System.Double LMEquipmentUnits
        {
            get
            {
                return _data._LMEquipmentUnits;
            }
            set
            {
                _data._LMEquipmentUnits = value;
                OnPropertyChanged(nameof(LMEquipmentUnits));
            }
        }

        public System.Double LMOverheadCost
        {
            get
            {
                return _data._LMOverheadCost;
            }
            set
            {
                _data._LMOverheadCost = value;
                OnPropertyChanged(nameof(LMOverheadCost));
            }
        }

        public System.Double LMOtherCost
        {
            get
            {
                return _data._LMOtherCost;
            }
            set
            {
                _data._LMOtherCost = value;
                OnPropertyChanged(nameof(LMOtherCost));
            }
        }

        /// <summary>
        /// NM cost by category, in the same eight-field layout as the LM block.
        /// </summary>
        public System.Double NMLaborCost
        {
            get
            {
                return _data._NMLaborCost;
            }
            set
            {
                _data._NMLaborCost = value;
                OnPropertyChanged(nameof(NMLaborCost));
            }
        }

        public System.Double NMLaborUnits
        {
            get
            {
                return _data._NMLaborUnits;
            }
            set
            {
                _data._NMLaborUnits = value;
                OnPropertyChanged(nameof(NMLaborUnits));
            }
        }

        public System.Double NMMaterialCost
        {
            get
            {
                return _data._NMMaterialCost;
            }
            set
            {
                _data._NMMaterialCost = value;
                OnPropertyChanged(nameof(NMMaterialCost));
            }
        }

        public System.Double NMSubcontractCost
        {
            get
            {
                return _data._NMSubcontractCost;
            }
            set
            {
                _data._NMSubcontractCost = value;
                OnPropertyChanged(nameof(NMSubcontractCost));
            }
        }

        public System.Double NMEquipmentCost
        {
            get
            {
                return _data._NMEquipmentCost;
            }
            set
            {
                _data._NMEquipmentCost = value;
                OnPropertyChanged(nameof(NMEquipmentCost));
            }
        }

        public System.Double NMEquipmentUnits
        {
            get
            {
                return _data._NMEquipmentUnits;
            }
            set
            {
                _data._NMEquipmentUnits = value;
                OnPropertyChanged(nameof(NMEquipmentUnits));
            }
        }

        public System.Double NMOverheadCost
        {
            get
            {
                return _data._NMOverheadCost;
            }
            set
            {
                _data._NMOverheadCost = value;
                OnPropertyChanged(nameof(NMOverheadCost));
            }
        }

        public System.Double NMOtherCost
        {
            get
            {
                return _data._NMOtherCost;
            }
            set
            {
                _data._NMOtherCost = value;
                OnPropertyChanged(nameof(NMOtherCost));
            }
        }

        /// <summary>
        /// The WTD block covers only labor and equipment: two costs and two unit counts. There are
        /// no WTD material, subcontract, overhead or other fields.
        /// </summary>
        public System.Double WTDLaborCost
        {
            get
            {
                return _data._WTDLaborCost;
            }
            set
            {
                _data._WTDLaborCost = value;
                OnPropertyChanged(nameof(WTDLaborCost));
            }
        }

        public System.Double WTDLaborUnits
        {
            get
            {
                return _data._WTDLaborUnits;
            }
            set
            {
                _data._WTDLaborUnits = value;
                OnPropertyChanged(nameof(WTDLaborUnits));
            }
        }

        public System.Double WTDEquipmentCost
        {
            get
            {
                return _data._WTDEquipmentCost;
            }
            set
            {
                _data._WTDEquipmentCost = value;
                OnPropertyChanged(nameof(WTDEquipmentCost));
            }
        }

        public System.Double WTDEquipmentUnits
        {
            get
            {
                return _data._WTDEquipmentUnits;
            }
            set
            {
                _data._WTDEquipmentUnits = value;
                OnPropertyChanged(nameof(WTDEquipmentUnits));
            }
        }

        /// <summary>
        /// Paid amounts by category exist only for the JTD period. Their sum is not written into
        /// JTDDollarsPaid by this class.
        /// </summary>
        public System.Double JTDLaborDollarsPaid
        {
            get
            {
                return _data._JTDLaborDollarsPaid;
            }
            set
            {
                _data._JTDLaborDollarsPaid = value;
                OnPropertyChanged(nameof(JTDLaborDollarsPaid));
            }
        }

        public System.Double JTDMaterialDollarsPaid
        {
            get
            {
                return _data._JTDMaterialDollarsPaid;
            }
            set
            {
                _data._JTDMaterialDollarsPaid = value;
                OnPropertyChanged(nameof(JTDMaterialDollarsPaid));
            }
        }

        public System.Double JTDSubDollarsPaid
        {
            get
            {
                return _data._JTDSubDollarsPaid;
            }
            set
            {
                _data._JTDSubDollarsPaid = value;
                OnPropertyChanged(nameof(JTDSubDollarsPaid));
            }
        }

        public System.Double JTDEquipmentDollarsPd
        {
            get
            {
                return _data._JTDEquipmentDollarsPd;
            }
            set
            {
                _data._JTDEquipmentDollarsPd = value;
                OnPropertyChanged(nameof(JTDEquipmentDollarsPd));
            }
        }

        public System.Double JTDOverheadDollarsPaid
        {
            get
            {
                return _data._JTDOverheadDollarsPaid;
            }
            set
            {
                _data._JTDOverheadDollarsPaid = value;
                OnPropertyChanged(nameof(JTDOverheadDollarsPaid));
            }
        }

        public System.Double JTDOtherDollarsPaid
        {
            get
            {
                return _data._JTDOtherDollarsPaid;
            }
            set
            {
                _data._JTDOtherDollarsPaid = value;
                OnPropertyChanged(nameof(JTDOtherDollarsPaid));
            }
        }

        /// <summary>
        /// Nullable, so a job that has never been reported on reads null. This value is not set
        /// when PercentComplete changes.
        /// </summary>
        public System.Nullable<System.DateTime> DateofLastReport
        {
            get
            {
                return _data._DateofLastReport;
            }
            set
            {
                _data._DateofLastReport = value;
                OnPropertyChanged(nameof(DateofLastReport));
            }
        }

        /// <summary>
        /// A Double with no clamp or scale fixed here. Values such as 1.5, 150 or -10 are stored
        /// unchanged, so callers must agree on whether 0.5 or 50 means half done.
        /// </summary>
        public System.Double PercentComplete
        {
            get
            {
                return _data._PercentComplete;
            }
            set
            {
                _data._PercentComplete = value;
                OnPropertyChanged(nameof(PercentComplete));
            }
        }

        /// <summary>
        /// MscJobAmt1 through MscJobAmt3 are three independent amounts with no fixed meaning in
        /// this class.
        /// </summary>
        public System.Double MscJobAmt1
        {
            get
            {
                return _data._MscJobAmt1;
            }
            set
            {
                _data._MscJobAmt1 = value;
                OnPropertyChanged(nameof(MscJobAmt1));
            }
        }

        public System.Double MscJobAmt2
        {
            get
            {
                return _data._MscJobAmt2;
            }
            set
            {
                _data._MscJobAmt2 = value;
                OnPropertyChanged(nameof(MscJobAmt2));
            }
        }

        public System.Double MscJobAmt3
        {
            get
            {
                return _data._MscJobAmt3;
            }
            set
            {
                _data._MscJobAmt3 = value;
                OnPropertyChanged(nameof(MscJobAmt3));
            }
        }

        /// <summary>
        /// Stored as given. Nothing adds it to billed or cost figures.
        /// </summary>
        public System.Double StoredMaterial
        {
            get
            {
                return _data._StoredMaterial;
            }
            set
            {
                _data._StoredMaterial = value;
                OnPropertyChanged(nameof(StoredMaterial));
            }
        }

        /// <summary>
        /// Kept separate from CostToComp and JTDCost. With JTDCost at 60000 and CostToComp at
        /// 40000, this still reads whatever was last set, not 100000.
        /// </summary>
        public System.Double CostAtComp
        {
            get
            {
                return _data._CostAtComp;
            }
            set
            {
                _data._CostAtComp = value;
                OnPropertyChanged(nameof(CostAtComp));
            }
        }

        /// <summary>
        /// A stored figure, not estimate minus cost.
        /// </summary>
        public System.Double CostToComp
        {
            get
            {
                return _data._CostToComp;
            }
            set
            {
                _data._CostToComp = value;
                OnPropertyChanged(nameof(CostToComp));
            }
        }

        /// <summary>
        /// Hours kept as a Double, independent of JTDLaborUnits and TotalLaborUnitsEst.
        /// </summary>
        public System.Double LabHrsToComp
        {
            get
            {
                return _data._LabHrsToComp;
            }
            set
            {
                _data._LabHrsToComp = value;
                OnPropertyChanged(nameof(LabHrsToComp));
            }
        }

        /// <summary>
        /// Only MscCCAmt5 and MscCCAmt6 are declared in this class. Numbered access must use these
        /// two exact names.
        /// </summary>
        public System.Double MscCCAmt5
        {
            get
            {
                return _data._MscCCAmt5;
            }
            set
            {
                _data._MscCCAmt5 = value;
                OnPropertyChanged(nameof(MscCCAmt5));
            }
        }

        public System.Double MscCCAmt6
        {
            get
            {
                return _data._MscCCAmt6;
            }
            set
            {
                _data._MscCCAmt6 = value;
                OnPropertyChanged(nameof(MscCCAmt6));
            }
        }

        /// <summary>
        /// MscCatAmt1 through MscCatAmt4 are four independent Doubles, separate from the MscCCAmt
        /// pair.
        /// </summary>
        public System.Double MscCatAmt1
        {
            get
            {
                return _data._MscCatAmt1;
            }
            set
            {
                _data._MscCatAmt1 = value;
                OnPropertyChanged(nameof(MscCatAmt1));
            }
        }

        public System.Double MscCatAmt2
        {
            get
            {
                return _data._MscCatAmt2;
            }
            set
            {
                _data._MscCatAmt2 = value;
                OnPropertyChanged(nameof(MscCatAmt2));
            }
        }

        public System.Double MscCatAmt3
        {
            get
            {
                return _data._MscCatAmt3;
            }
            set
            {
                _data._MscCatAmt3 = value;
                OnPropertyChanged(nameof(MscCatAmt3));
            }
        }

        public System.Double MscCatAmt4
        {
            get
            {
                return _data._MscCatAmt4;
            }
            set
            {
                _data._MscCatAmt4 = value;
                OnPropertyChanged(nameof(MscCatAmt4));
            }
        }

        /// <summary>
        /// CustomTotal1Total through CustomTotal6Total are stored values. Assigning any of them
        /// does not move LastCustomTotalUpdate.
        /// </summary>
        public System.Double CustomTotal1Total
        {
            get
            {
                return _data._CustomTotal1Total;
            }
            set
            {
                _data._CustomTotal1Total = value;
                OnPropertyChanged(nameof(CustomTotal1Total));
            }
        }

        public System.Double CustomTotal2Total
        {
            get
            {
                return _data._CustomTotal2Total;
            }
            set
            {
                _data._CustomTotal2Total = value;
                OnPropertyChanged(nameof(CustomTotal2Total));
            }
        }

        public System.Double CustomTotal3Total
        {
            get
            {
                return _data._CustomTotal3Total;
            }
            set
            {
                _data._CustomTotal3Total = value;
                OnPropertyChanged(nameof(CustomTotal3Total));
            }
        }

        public System.Double CustomTotal4Total
        {
            get
            {
                return _data._CustomTotal4Total;
            }
            set
            {
                _data._CustomTotal4Total = value;
                OnPropertyChanged(nameof(CustomTotal4Total));
            }
        }

        public System.Double CustomTotal5Total
        {
            get
            {
                return _data._CustomTotal5Total;
            }
            set
            {
                _data._CustomTotal5Total = value;
                OnPropertyChanged(nameof(CustomTotal5Total));
            }
        }

        public System.Double CustomTotal6Total
        {
            get
            {
                return _data._CustomTotal6Total;
            }
            set
            {
                _data._CustomTotal6Total = value;
                OnPropertyChanged(nameof(CustomTotal6Total));
            }
        }

        /// <summary>
        /// Changes only through its own setter and may stay null while the custom totals hold
        /// values.
        /// </summary>
        public System.Nullable<System.DateTime> LastCustomTotalUpdate
        {
            get
            {
                return _data._LastCustomTotalUpdate;
            }
            set
            {
                _data._LastCustomTotalUpdate = value;
                OnPropertyChanged(nameof(LastCustomTotalUpdate));
            }
        }

        /// <summary>
        /// The Extras… properties from here on form a parallel set of the contract, billing,
        /// estimate, commitment, cost and paid figures. Their names are abbreviated unevenly
        /// (Extrs, Extr, Extra, Extras), so mapping code cannot build them by adding a prefix to
        /// the base names.
        /// </summary>
        public System.Double ExtrasOrigContractAmnt
        {
            get
            {
                return _data._ExtrasOrigContractAmnt;
            }
            set
            {
                _data._ExtrasOrigContractAmnt = value;
                OnPropertyChanged(nameof(ExtrasOrigContractAmnt));
            }
        }

        public System.Double ExtrsPotntlCntrctChngs
        {
            get
            {
                return _data._ExtrsPotntlCntrctChngs;
            }
            set
            {
                _data._ExtrsPotntlCntrctChngs = value;
                OnPropertyChanged(nameof(ExtrsPotntlCntrctChngs));
            }
        }

        public System.Double ExtrsSbmttdCntrctChngs
        {
            get
            {
                return _data._ExtrsSbmttdCntrctChngs;
            }
            set
            {
                _data._ExtrsSbmttdCntrctChngs = value;
                OnPropertyChanged(nameof(ExtrsSbmttdCntrctChngs));
            }
        }

        public System.Double ExtrsVrblOkyCntrctChn
        {
            get
            {
                return _data._ExtrsVrblOkyCntrctChn;
            }
            set
            {
                _data._ExtrsVrblOkyCntrctChn = value;
                OnPropertyChanged(nameof(ExtrsVrblOkyCntrctChn));
            }
        }

        public System.Double ExtrsJTDAprvdCntrcChg
        {
            get
            {
                return _data._ExtrsJTDAprvdCntrcChg;
            }
            set
            {
                _data._ExtrsJTDAprvdCntrcChg = value;
                OnPropertyChanged(nameof(ExtrsJTDAprvdCntrcChg));
            }
        }

        /// <summary>
        /// Stored, like RevisedContractAmount, and not computed from ExtrasOrigContractAmnt and the
        /// Extras approved changes.
        /// </summary>
        public System.Double ExtrasRevisedCntrctAmt
        {
            get
            {
                return _data._ExtrasRevisedCntrctAmt;
            }
            set
            {
                _data._ExtrasRevisedCntrctAmt = value;
                OnPropertyChanged(nameof(ExtrasRevisedCntrctAmt));
            }
        }

        public System.Double ExtrsYTDAprvdCntrcChg
        {
            get
            {
                return _data._ExtrsYTDAprvdCntrcChg;
            }
            set
            {
                _data._ExtrsYTDAprvdCntrcChg = value;
                OnPropertyChanged(nameof(ExtrsYTDAprvdCntrcChg));
            }
        }

        public System.Double ExtrsQTDAprvdCntrcChg
        {
            get
            {
                return _data._ExtrsQTDAprvdCntrcChg;
            }
            set
            {
                _data._ExtrsQTDAprvdCntrcChg = value;
                OnPropertyChanged(nameof(ExtrsQTDAprvdCntrcChg));
            }
        }

        public System.Double ExtrsMTDAprvdCntrcChg
        {
            get
            {
                return _data._ExtrsMTDAprvdCntrcChg;
            }
            set
            {
                _data._ExtrsMTDAprvdCntrcChg = value;
                OnPropertyChanged(nameof(ExtrsMTDAprvdCntrcChg));
            }
        }

        public System.Double ExtrsLMAprvdCntrcChgs
        {
            get
            {
                return _data._ExtrsLMAprvdCntrcChgs;
            }
            set
            {
                _data._ExtrsLMAprvdCntrcChgs = value;
                OnPropertyChanged(nameof(ExtrsLMAprvdCntrcChgs));
            }
        }

        public System.Double ExtrsNMAprvdCntrcChgs
        {
            get
            {
                return _data._ExtrsNMAprvdCntrcChgs;
            }
            set
            {
                _data._ExtrsNMAprvdCntrcChgs = value;
                OnPropertyChanged(nameof(ExtrsNMAprvdCntrcChgs));
            }
        }

        /// <summary>
        /// The Extras work billed uses the same six periods as WorkBilled. Setting these does not
        /// change the base WorkBilled columns.
        /// </summary>
        public System.Double ExtrasJTDWorkBilled
        {
            get
            {
                return _data._ExtrasJTDWorkBilled;
            }
            set
            {
                _data._ExtrasJTDWorkBilled = value;
                OnPropertyChanged(nameof(ExtrasJTDWorkBilled));
            }
        }

        public System.Double ExtrasYTDWorkBilled
        {
            get
            {
                return _data._ExtrasYTDWorkBilled;
            }
            set
            {
                _data._ExtrasYTDWorkBilled = value;
                OnPropertyChanged(nameof(ExtrasYTDWorkBilled));
            }
        }

        public System.Double ExtrasQTDWorkBilled
        {
            get
            {
                return _data._ExtrasQTDWorkBilled;
            }
            set
            {
                _data._ExtrasQTDWorkBilled = value;
                OnPropertyChanged(nameof(ExtrasQTDWorkBilled));
            }
        }

        public System.Double ExtrasMTDWorkBilled
        {
            get
            {
                return _data._ExtrasMTDWorkBilled;
            }
            set
            {
                _data._ExtrasMTDWorkBilled = value;
                OnPropertyChanged(nameof(ExtrasMTDWorkBilled));
            }
        }

        public System.Double ExtrasLMWorkBilled
        {
            get
            {
                return _data._ExtrasLMWorkBilled;
            }
            set
            {
                _data._ExtrasLMWorkBilled = value;
                OnPropertyChanged(nameof(ExtrasLMWorkBilled));
            }
        }

        public System.Double ExtrasNMWorkBilled
        {
            get
            {
                return _data._ExtrasNMWorkBilled;
            }
            set
            {
                _data._ExtrasNMWorkBilled = value;
                OnPropertyChanged(nameof(ExtrasNMWorkBilled));
            }
        }

        /// <summary>
        /// The Extras retainage held has six period columns, independent of the base retainage
        /// fields.
        /// </summary>
        public System.Double ExtrasJTDRetainageHeld
        {
            get
            {
                return _data._ExtrasJTDRetainageHeld;
            }
            set
            {
                _data._ExtrasJTDRetainageHeld = value;
                OnPropertyChanged(nameof(ExtrasJTDRetainageHeld));
            }
        }

        public System.Double ExtrasYTDRetainageHeld
        {
            get
            {
                return _data._ExtrasYTDRetainageHeld;
            }
            set
            {
                _data._ExtrasYTDRetainageHeld = value;
                OnPropertyChanged(nameof(ExtrasYTDRetainageHeld));
            }
        }

        public System.Double ExtrasQTDRetainageHeld
        {
            get
            {
                return _data._ExtrasQTDRetainageHeld;
            }
            set
            {
                _data._ExtrasQTDRetainageHeld = value;
                OnPropertyChanged(nameof(ExtrasQTDRetainageHeld));
            }
        }

        public System.Double ExtrasMTDRetainageHeld
        {
            get
            {
                return _data._ExtrasMTDRetainageHeld;
            }
            set
            {
                _data._ExtrasMTDRetainageHeld = value;
                OnPropertyChanged(nameof(ExtrasMTDRetainageHeld));
            }
        }

        public System.Double ExtrasLMRetainageHeld
        {
            get
            {
                return _data._ExtrasLMRetainageHeld;
            }
            set
            {
                _data._ExtrasLMRetainageHeld = value;
                OnPropertyChanged(nameof(ExtrasLMRetainageHeld));
            }
        }

        public System.Double ExtrasNMRetainageHeld
        {
            get
            {
                return _data._ExtrasNMRetainageHeld;
            }
            set
            {
                _data._ExtrasNMRetainageHeld = value;
                OnPropertyChanged(nameof(ExtrasNMRetainageHeld));
            }
        }

        /// <summary>
        /// The Extras payments have six period columns. Nothing here adds them to the base payment
        /// totals.
        /// </summary>
        public System.Double ExtrasJTDPayments
        {
            get
            {
                return _data._ExtrasJTDPayments;
            }
            set
            {
                _data._ExtrasJTDPayments = value;
                OnPropertyChanged(nameof(ExtrasJTDPayments));
            }
        }

        public System.Double ExtrasYTDPayments
        {
            get
            {
                return _data._ExtrasYTDPayments;
            }
            set
            {
                _data._ExtrasYTDPayments = value;
                OnPropertyChanged(nameof(ExtrasYTDPayments));
            }
        }

        public System.Double ExtrasQTDPayments
        {
            get
            {
                return _data._ExtrasQTDPayments;
            }
            set
            {
                _data._ExtrasQTDPayments = value;
                OnPropertyChanged(nameof(ExtrasQTDPayments));
            }
        }

        public System.Double ExtrasMTDPayments
        {
            get
            {
                return _data._ExtrasMTDPayments;
            }
            set
            {
                _data._ExtrasMTDPayments = value;
                OnPropertyChanged(nameof(ExtrasMTDPayments));
            }
        }

        public System.Double ExtrasLMPayments
        {
            get
            {
                return _data._ExtrasLMPayments;
            }
            set
            {
                _data._ExtrasLMPayments = value;
                OnPropertyChanged(nameof(ExtrasLMPayments));
            }
        }

        public System.Double ExtrasNMPayments
        {
            get
            {
                return _data._ExtrasNMPayments;
            }
            set
            {
                _data._ExtrasNMPayments = value;
                OnPropertyChanged(nameof(ExtrasNMPayments));
            }
        }

        /// <summary>
        /// The Extras adjustments have six period columns, with negatives accepted as readily as
        /// positives.
        /// </summary>
        public System.Double ExtrasJTDAdjustment
        {
            get
            {
                return _data._ExtrasJTDAdjustment;
            }
            set
            {
                _data._ExtrasJTDAdjustment = value;
                OnPropertyChanged(nameof(ExtrasJTDAdjustment));
            }
        }

        public System.Double ExtrasYTDAdjustment
        {
            get
            {
                return _data._ExtrasYTDAdjustment;
            }
            set
            {
                _data._ExtrasYTDAdjustment = value;
                OnPropertyChanged(nameof(ExtrasYTDAdjustment));
            }
        }

        public System.Double ExtrasQTDAdjustment
        {
            get
            {
                return _data._ExtrasQTDAdjustment;
            }
            set
            {
                _data._ExtrasQTDAdjustment = value;
                OnPropertyChanged(nameof(ExtrasQTDAdjustment));
            }
        }

        public System.Double ExtrasMTDAdjustment
        {
            get
            {
                return _data._ExtrasMTDAdjustment;
            }
            set
            {
                _data._ExtrasMTDAdjustment = value;
                OnPropertyChanged(nameof(ExtrasMTDAdjustment));
            }
        }

        public System.Double ExtrasLMAdjustment
        {
            get
            {
                return _data._ExtrasLMAdjustment;
            }
            set
            {
                _data._ExtrasLMAdjustment = value;
                OnPropertyChanged(nameof(ExtrasLMAdjustment));
            }
        }

        public System.Double ExtrasNMAdjustment
        {
            get
            {
                return _data._ExtrasNMAdjustment;
            }
            set
            {
                _data._ExtrasNMAdjustment = value;
                OnPropertyChanged(nameof(ExtrasNMAdjustment));
            }
        }

        /// <summary>
        /// The Extras counterpart of ReceivableBalance carries a different name (BillingBalance).
        /// Like the base balance, it is stored and not calculated.
        /// </summary>
        public System.Double ExtrasBillingBalance
        {
            get
            {
                return _data._ExtrasBillingBalance;
            }
            set
            {
                _data._ExtrasBillingBalance = value;
                OnPropertyChanged(nameof(ExtrasBillingBalance));
            }
        }

        /// <summary>
        /// Starts the Extras estimate block, which repeats the base block's order: original,
        /// pending, JTD approved, total, then YTD through NM approved changes.
        /// </summary>
        public System.Double ExtrasOriginalEstimate
        {
            get
            {
                return _data._ExtrasOriginalEstimate;
            }
            set
            {
                _data._ExtrasOriginalEstimate = value;
                OnPropertyChanged(nameof(ExtrasOriginalEstimate));
            }
        }

        public System.Double ExtrasPndngEstimatChgs
        {
            get
            {
                return _data._ExtrasPndngEstimatChgs;
            }
            set
            {
                _data._ExtrasPndngEstimatChgs = value;
                OnPropertyChanged(nameof(ExtrasPndngEstimatChgs));
            }
        }

        public System.Double ExtrasJTDAprvdEstChgs
        {
            get
            {
                return _data._ExtrasJTDAprvdEstChgs;
            }
            set
            {
                _data._ExtrasJTDAprvdEstChgs = value;
                OnPropertyChanged(nameof(ExtrasJTDAprvdEstChgs));
            }
        }

        /// <summary>
        /// Not derived from ExtrasOriginalEstimate and the approved changes; it holds the last
        /// value assigned.
        /// </summary>
        public System.Double ExtrasTotalEstimate
        {
            get
            {
                return _data._ExtrasTotalEstimate;
            }
            set
            {
                _data._ExtrasTotalEstimate = value;
                OnPropertyChanged(nameof(ExtrasTotalEstimate));
            }
        }

        public System.Double ExtrasYTDAprvdEstChgs
        {
            get
            {
                return _data._ExtrasYTDAprvdEstChgs;
            }
            set
            {
                _data._ExtrasYTDAprvdEstChgs = value;
                OnPropertyChanged(nameof(ExtrasYTDAprvdEstChgs));
            }
        }

        public System.Double ExtrasQTDAprvdEstChgs
        {
            get
            {
                return _data._ExtrasQTDAprvdEstChgs;
            }
            set
            {
                _data._ExtrasQTDAprvdEstChgs = value;
                OnPropertyChanged(nameof(ExtrasQTDAprvdEstChgs));
            }
        }

        public System.Double ExtrasMTDAprvdEstChgs
        {
            get
            {
                return _data._ExtrasMTDAprvdEstChgs;
            }
            set
            {
                _data._ExtrasMTDAprvdEstChgs = value;
                OnPropertyChanged(nameof(ExtrasMTDAprvdEstChgs));
            }
        }

        public System.Double ExtrasLMAprvdEstChgs
        {
            get
            {
                return _data._ExtrasLMAprvdEstChgs;
            }
            set
            {
                _data._ExtrasLMAprvdEstChgs = value;
                OnPropertyChanged(nameof(ExtrasLMAprvdEstChgs));
            }
        }

        public System.Double ExtrasNMAprvdEstChgs
        {
            get
            {
                return _data._ExtrasNMAprvdEstChgs;
            }
            set
            {
                _data._ExtrasNMAprvdEstChgs = value;
                OnPropertyChanged(nameof(ExtrasNMAprvdEstChgs));
            }
        }

        /// <summary>
        /// The Extras commitment block mixes Extra, Extr and Extras prefixes in its names. Each
        /// value is still independent.
        /// </summary>
        public System.Double ExtraOriginalCommitment
        {
            get
            {
                return _data._ExtraOriginalCommitment;
            }
            set
            {
                _data._ExtraOriginalCommitment = value;
                OnPropertyChanged(nameof(ExtraOriginalCommitment));
            }
        }

        public System.Double ExtrPndngCommtmntChngs
        {
            get
            {
                return _data._ExtrPndngCommtmntChngs;
            }
            set
            {
                _data._ExtrPndngCommtmntChngs = value;
                OnPropertyChanged(nameof(ExtrPndngCommtmntChngs));
            }
        }

        public System.Double ExtrApprvdCommtmntChng
        {
            get
            {
                return _data._ExtrApprvdCommtmntChng;
            }
            set
            {
                _data._ExtrApprvdCommtmntChng = value;
                OnPropertyChanged(nameof(ExtrApprvdCommtmntChng));
            }
        }

        /// <summary>
        /// Stored on its own, like RevisedCommitment. It is not original plus approved changes.
        /// </summary>
        public System.Double ExtraRevisedCommitment
        {
            get
            {
                return _data._ExtraRevisedCommitment;
            }
            set
            {
                _data._ExtraRevisedCommitment = value;
                OnPropertyChanged(nameof(ExtraRevisedCommitment));
            }
        }

        public System.Double ExtraCommitmentInvoiced
        {
            get
            {
                return _data._ExtraCommitmentInvoiced;
            }
            set
            {
                _data._ExtraCommitmentInvoiced = value;
                OnPropertyChanged(nameof(ExtraCommitmentInvoiced));
            }
        }

        /// <summary>
        /// The Extras cost block uses the same eight periods as the base cost block. It is kept
        /// apart from JTDCost and its siblings.
        /// </summary>
        public System.Double ExtrasJTDCost
        {
            get
            {
                return _data._ExtrasJTDCost;
            }
            set
            {
                _data._ExtrasJTDCost = value;
                OnPropertyChanged(nameof(ExtrasJTDCost));
            }
        }

        public System.Double ExtrasYTDCost
        {
            get
            {
                return _data._ExtrasYTDCost;
            }
            set
            {
                _data._ExtrasYTDCost = value;
                OnPropertyChanged(nameof(ExtrasYTDCost));
            }
        }

        public System.Double ExtrasQTDCost
        {
            get
            {
                return _data._ExtrasQTDCost;
            }
            set
            {
                _data._ExtrasQTDCost = value;
                OnPropertyChanged(nameof(ExtrasQTDCost));
            }
        }

        /// <summary>
        /// Named with Cst, unlike ExtrasJTDCost and ExtrasLMCost. Code that builds names from a
        /// pattern must special-case this one and TaxonExtrasMTDCst.
        /// </summary>
        public System.Double ExtrasMTDCst
        {
            get
            {
                return _data._ExtrasMTDCst;
            }
            set
            {
                _data._ExtrasMTDCst = value;
                OnPropertyChanged(nameof(ExtrasMTDCst));
            }
        }

        public System.Double ExtrasLMCost
        {
            get
            {
                return _data._ExtrasLMCost;
            }
            set
            {
                _data._ExtrasLMCost = value;
                OnPropertyChanged(nameof(ExtrasLMCost));
            }
        }

        public System.Double ExtrasNMCost
        {
            get
            {
                return _data._ExtrasNMCost;
            }
            set
            {
                _data._ExtrasNMCost = value;
                OnPropertyChanged(nameof(ExtrasNMCost));
            }
        }

        public System.Double ExtrasWTDCost
        {
            get
            {
                return _data._ExtrasWTDCost;
            }
            set
            {
                _data._ExtrasWTDCost = value;
                OnPropertyChanged(nameof(ExtrasWTDCost));
            }
        }

        public System.Double ExtrasLWCost
        {
            get
            {
                return _data._ExtrasLWCost;
            }
            set
            {
                _data._ExtrasLWCost = value;
                OnPropertyChanged(nameof(ExtrasLWCost));
            }
        }

        /// <summary>
        /// The Taxon Extras cost columns cover eight periods, matching the Extras cost block field
        /// for field.
        /// </summary>
        public System.Double TaxonExtrasJTDCost
        {
            get
            {
                return _data._TaxonExtrasJTDCost;
            }
            set
            {
                _data._TaxonExtrasJTDCost = value;
                OnPropertyChanged(nameof(TaxonExtrasJTDCost));
            }
        }

        public System.Double TaxonExtrasYTDCost
        {
            get
            {
                return _data._TaxonExtrasYTDCost;
            }
            set
            {
                _data._TaxonExtrasYTDCost = value;
                OnPropertyChanged(nameof(TaxonExtrasYTDCost));
            }
        }

        public System.Double TaxonExtrasQTDCost
        {
            get
            {
                return _data._TaxonExtrasQTDCost;
            }
            set
            {
                _data._TaxonExtrasQTDCost = value;
                OnPropertyChanged(nameof(TaxonExtrasQTDCost));
            }
        }

        public System.Double TaxonExtrasMTDCst
        {
            get
            {
                return _data._TaxonExtrasMTDCst;
            }
            set
            {
                _data._TaxonExtrasMTDCst = value;
                OnPropertyChanged(nameof(TaxonExtrasMTDCst));
            }
        }

        public System.Double TaxonExtrasLMCost
        {
            get
            {
                return _data._TaxonExtrasLMCost;
            }
            set
            {
                _data._TaxonExtrasLMCost = value;
                OnPropertyChanged(nameof(TaxonExtrasLMCost));
            }
        }

        public System.Double TaxonExtrasNMCost
        {
            get
            {
                return _data._TaxonExtrasNMCost;
            }
            set
            {
                _data._TaxonExtrasNMCost = value;
                OnPropertyChanged(nameof(TaxonExtrasNMCost));
            }
        }

        public System.Double TaxonExtrasWTDCost
        {
            get
            {
                return _data._TaxonExtrasWTDCost;
            }
            set
            {
                _data._TaxonExtrasWTDCost = value;
                OnPropertyChanged(nameof(TaxonExtrasWTDCost));
            }
        }

        public System.Double TaxonExtrasLWCost
        {
            get
            {
                return _data._TaxonExtrasLWCost;
            }
            set
            {
                _data._TaxonExtrasLWCost = value;
                OnPropertyChanged(nameof(TaxonExtrasLWCost));
            }
        }

        /// <summary>
        /// The Extras dollars paid has eight period columns. None is derived from the Extras cost
        /// figures.
        /// </summary>
        public System.Double ExtrasJTDDollarsPaid
        {
            get
            {
                return _data._ExtrasJTDDollarsPaid;
            }
            set
            {
                _data._ExtrasJTDDollarsPaid = value;
                OnPropertyChanged(nameof(ExtrasJTDDollarsPaid));
            }
        }

        public System.Double ExtrasYTDDollarsPaid
        {
            get
            {
                return _data._ExtrasYTDDollarsPaid;
            }
            set
            {
                _data._ExtrasYTDDollarsPaid = value;
                OnPropertyChanged(nameof(ExtrasYTDDollarsPaid));
            }
        }

        public System.Double ExtrasQTDDollarsPaid
        {
            get
            {
                return _data._ExtrasQTDDollarsPaid;
            }
            set
            {
                _data._ExtrasQTDDollarsPaid = value;
                OnPropertyChanged(nameof(ExtrasQTDDollarsPaid));
            }
        }

        public System.Double ExtrasMTDDollarsPaid
        {
            get
            {
                return _data._ExtrasMTDDollarsPaid;
            }
            set
            {
                _data._ExtrasMTDDollarsPaid = value;
                OnPropertyChanged(nameof(ExtrasMTDDollarsPaid));
            }
        }

        public System.Double ExtrasLMDollarsPaid
        {
            get
            {
                return _data._ExtrasLMDollarsPaid;
            }
            set
            {
                _data._ExtrasLMDollarsPaid = value;
                OnPropertyChanged(nameof(ExtrasLMDollarsPaid));
            }
        }

        public System.Double ExtrasNMDollarsPaid
        {
            get
            {
                return _data._ExtrasNMDollarsPaid;
            }
            set
            {
                _data._ExtrasNMDollarsPaid = value;
                OnPropertyChanged(nameof(ExtrasNMDollarsPaid));
            }
        }

        public System.Double ExtrasWTDDollarsPaid
        {
            get
            {
                return _data._ExtrasWTDDollarsPaid;
            }
            set
            {
                _data._ExtrasWTDDollarsPaid = value;
                OnPropertyChanged(nameof(ExtrasWTDDollarsPaid));
            }
        }

        public System.Double ExtrasLWDollarsPaid
        {
            get
            {
                return _data._ExtrasLWDollarsPaid;
            }
            set
            {
                _data._ExtrasLWDollarsPaid = value;
                OnPropertyChanged(nameof(ExtrasLWDollarsPaid));
            }
        }

        /// <summary>
        /// The tax-paid Extras columns switch naming mid-group: TaxExtras…DollrsPd for JTD through
        /// NM, then TaxonExtrasWTDDP and TaxonExtrasLWDP.
        /// </summary>
        public System.Double TaxExtrasJTDDollrsPd
        {
            get
            {
                return _data._TaxExtrasJTDDollrsPd;
            }
            set
            {
                _data._TaxExtrasJTDDollrsPd = value;
                OnPropertyChanged(nameof(TaxExtrasJTDDollrsPd));
            }
        }

        public System.Double TaxExtrasYTDDollrsPd
        {
            get
            {
                return _data._TaxExtrasYTDDollrsPd;
            }
            set
            {
                _data._TaxExtrasYTDDollrsPd = value;
                OnPropertyChanged(nameof(TaxExtrasYTDDollrsPd));
            }
        }

        public System.Double TaxExtrasQTDDollrsPd
        {
            get
            {
                return _data._TaxExtrasQTDDollrsPd;
            }
            set
            {
                _data._TaxExtrasQTDDollrsPd = value;
                OnPropertyChanged(nameof(TaxExtrasQTDDollrsPd));
            }
        }

        public System.Double TaxExtrasMTDDollrsPd
        {
            get
            {
                return _data._TaxExtrasMTDDollrsPd;
            }
            set
            {
                _data._TaxExtrasMTDDollrsPd = value;
                OnPropertyChanged(nameof(TaxExtrasMTDDollrsPd));
            }
        }

        public System.Double TaxExtrasLMDollrsPd
        {
            get
            {
                return _data._TaxExtrasLMDollrsPd;
            }
            set
            {
                _data._TaxExtrasLMDollrsPd = value;
                OnPropertyChanged(nameof(TaxExtrasLMDollrsPd));
            }
        }

        public System.Double TaxExtrasNMDollrsPd
        {
            get
            {
                return _data._TaxExtrasNMDollrsPd;
            }
            set
            {
                _data._TaxExtrasNMDollrsPd = value;
                OnPropertyChanged(nameof(TaxExtrasNMDollrsPd));
            }
        }

        /// <summary>
        /// The WTD entry of the tax-paid Extras group, named as it stands with the DP ending.
        /// </summary>
        public System.Double TaxonExtrasWTDDP
        {
            get
            {
                return _data._TaxonExtrasWTDDP;
            }
            set
            {
                _data._TaxonExtrasWTDDP = value;
                OnPropertyChanged(nameof(TaxonExtrasWTDDP));
            }
        }

        public System.Double TaxonExtrasLWDP
        {
            get
            {
                return _data._TaxonExtrasLWDP;
            }
            set
            {
                _data._TaxonExtrasLWDP = value;
                OnPropertyChanged(nameof(TaxonExtrasLWDP));
            }
        }

        /// <summary>
        /// A single stored total for Extras, independent of every base and Extras tax column.
        /// </summary>
        public System.Double ExtrasTotalTaxAmount
        {
            get
            {
                return _data._ExtrasTotalTaxAmount;
            }
            set
            {
                _data._ExtrasTotalTaxAmount = value;
                OnPropertyChanged(nameof(ExtrasTotalTaxAmount));
            }
        }

        /// <summary>
        /// The Extras category estimates repeat the six-category layout with unit fields for labor
        /// and equipment. Their abbreviations differ from the base names (Estimt, Est, Estmt).
        /// </summary>
        public System.Double ExtrasTotalLaborEstimt
        {
            get
            {
                return _data._ExtrasTotalLaborEstimt;
            }
            set
            {
                _data._ExtrasTotalLaborEstimt = value;
                OnPropertyChanged(nameof(ExtrasTotalLaborEstimt));
            }
        }

        public System.Double ExtrasTotlLabrUntsEst
        {
            get
            {
                return _data._ExtrasTotlLabrUntsEst;
            }
            set
            {
                _data._ExtrasTotlLabrUntsEst = value;
                OnPropertyChanged(nameof(ExtrasTotlLabrUntsEst));
            }
        }

        public System.Double ExtrasTotalMaterialEst
        {
            get
            {
                return _data._ExtrasTotalMaterialEst;
            }
            set
            {
                _data._ExtrasTotalMaterialEst = value;
                OnPropertyChanged(nameof(ExtrasTotalMaterialEst));
            }
        }

        public System.Double ExtraTotalSubEstimate
        {
            get
            {
                return _data._ExtraTotalSubEstimate;
            }
            set
            {
                _data._ExtraTotalSubEstimate = value;
                OnPropertyChanged(nameof(ExtraTotalSubEstimate));
            }
        }

        public System.Double ExtraTotalEqpmentEstmt
        {
            get
            {
                return _data._ExtraTotalEqpmentEstmt;
            }
            set
            {
                _data._ExtraTotalEqpmentEstmt = value;
                OnPropertyChanged(nameof(ExtraTotalEqpmentEstmt));
            }
        }

        /// <summary>
        /// An Extras equipment unit estimate, held as a Double and not tied to
        /// ExtraTotalEqpmentEstmt.
        /// </summary>
        public System.Double ExtrTotlEqpmntUntsEst
        {
            get
            {
                return _data._ExtrTotlEqpmntUntsEst;
            }
            set
            {
                _data._ExtrTotlEqpmntUntsEst = value;
                OnPropertyChanged(nameof(ExtrTotlEqpmntUntsEst));
            }
        }

        public System.Double ExtraTotalOverheadEst
        {
            get
            {
                return _data._ExtraTotalOverheadEst;
            }
            set
            {
                _data._ExtraTotalOverheadEst = value;
                OnPropertyChanged(nameof(ExtraTotalOverheadEst));
            }
        }

        public System.Double ExtraTotalOtherEstimat
        {
            get
            {
                return _data._ExtraTotalOtherEstimat;
            }
            set
            {
                _data._ExtraTotalOtherEstimat = value;
                OnPropertyChanged(nameof(ExtraTotalOtherEstimat));
            }
        }

        /// <summary>
        /// The Extras commitment totals by category, one per category, not summed into
        /// ExtraRevisedCommitment.
        /// </summary>
        public System.Double ExtraTotalLabrCommtmnt
        {
            get
            {
                return _data._ExtraTotalLabrCommtmnt;
            }
            set
            {
                _data._ExtraTotalLabrCommtmnt = value;
                OnPropertyChanged(nameof(ExtraTotalLabrCommtmnt));
            }
        }

        public System.Double ExtraTotalMatCommitmnt
        {
            get
            {
                return _data._ExtraTotalMatCommitmnt;
            }
            set
            {
                _data._ExtraTotalMatCommitmnt = value;
                OnPropertyChanged(nameof(ExtraTotalMatCommitmnt));
            }
        }

        public System.Double ExtraTotalSubCommitmnt
        {
            get
            {
                return _data._ExtraTotalSubCommitmnt;
            }
            set
            {
                _data._ExtraTotalSubCommitmnt = value;
                OnPropertyChanged(nameof(ExtraTotalSubCommitmnt));
            }
        }

        public System.Double ExtrTotlEqpmntCommtmnt
        {
            get
            {
                return _data._ExtrTotlEqpmntCommtmnt;
            }
            set
            {
                _data._ExtrTotlEqpmntCommtmnt = value;
                OnPropertyChanged(nameof(ExtrTotlEqpmntCommtmnt));
            }
        }

        public System.Double ExtraTotlOvrhdCommtmnt
        {
            get
            {
                return _data._ExtraTotlOvrhdCommtmnt;
            }
            set
            {
                _data._ExtraTotlOvrhdCommtmnt = value;
                OnPropertyChanged(nameof(ExtraTotlOvrhdCommtmnt));
            }
        }

        public System.Double ExtraTotalOthrCommtmnt
        {
            get
            {
                return _data._ExtraTotalOthrCommtmnt;
            }
            set
            {
                _data._ExtraTotalOthrCommtmnt = value;
                OnPropertyChanged(nameof(ExtraTotalOthrCommtmnt));
            }
        }

        /// <summary>
        /// The Extras invoiced commitment by category, kept apart from ExtraCommitmentInvoiced.
        /// </summary>
        public System.Double ExtraCommtmntInvLabr
        {
            get
            {
                return _data._ExtraCommtmntInvLabr;
            }
            set
            {
                _data._ExtraCommtmntInvLabr = value;
                OnPropertyChanged(nameof(ExtraCommtmntInvLabr));
            }
        }

        public System.Double ExtrCommtmntInvMatrl
        {
            get
            {
                return _data._ExtrCommtmntInvMatrl;
            }
            set
            {
                _data._ExtrCommtmntInvMatrl = value;
                OnPropertyChanged(nameof(ExtrCommtmntInvMatrl));
            }
        }

        public System.Double ExtraCommitmntInvSub
        {
            get
            {
                return _data._ExtraCommitmntInvSub;
            }
            set
            {
                _data._ExtraCommitmntInvSub = value;
                OnPropertyChanged(nameof(ExtraCommitmntInvSub));
            }
        }

        public System.Double ExtrCommtmntInvEqpmn
        {
            get
            {
                return _data._ExtrCommtmntInvEqpmn;
            }
            set
            {
                _data._ExtrCommtmntInvEqpmn = value;
                OnPropertyChanged(nameof(ExtrCommtmntInvEqpmn));
            }
        }

        public System.Double ExtrCommtmntInvOvrhd
        {
            get
            {
                return _data._ExtrCommtmntInvOvrhd;
            }
            set
            {
                _data._ExtrCommtmntInvOvrhd = value;
                OnPropertyChanged(nameof(ExtrCommtmntInvOvrhd));
            }
        }

        public System.Double ExtraCommtmntInvOthr
        {
            get
            {
                return _data._ExtraCommtmntInvOthr;
            }
            set
            {
                _data._ExtraCommtmntInvOthr = value;
                OnPropertyChanged(nameof(ExtraCommtmntInvOthr));
            }
        }

        /// <summary>
        /// The Extras JTD cost by category, in the base block's eight-field layout: six costs plus
        /// labor and equipment units.
        /// </summary>
        public System.Double ExtrasJTDLaborCost
        {
            get
            {
                return _data._ExtrasJTDLaborCost;
            }
            set
            {
                _data._ExtrasJTDLaborCost = value;
                OnPropertyChanged(nameof(ExtrasJTDLaborCost));
            }
        }

        public System.Double ExtrasJTDLaborUnits
        {
            get
            {
                return _data._ExtrasJTDLaborUnits;
            }
            set
            {
                _data._ExtrasJTDLaborUnits = value;
                OnPropertyChanged(nameof(ExtrasJTDLaborUnits));
            }
        }

        public System.Double ExtrasJTDMaterialCost
        {
            get
            {
                return _data._ExtrasJTDMaterialCost;
            }
            set
            {
                _data._ExtrasJTDMaterialCost = value;
                OnPropertyChanged(nameof(ExtrasJTDMaterialCost));
            }
        }

        public System.Double ExtrasJTDSubCost
        {
            get
            {
                return _data._ExtrasJTDSubCost;
            }
            set
            {
                _data._ExtrasJTDSubCost = value;
                OnPropertyChanged(nameof(ExtrasJTDSubCost));
            }
        }

        public System.Double ExtrasJTDEquipmentCost
        {
            get
            {
                return _data._ExtrasJTDEquipmentCost;
            }
            set
            {
                _data._ExtrasJTDEquipmentCost = value;
                OnPropertyChanged(nameof(ExtrasJTDEquipmentCost));
            }
        }

        public System.Double ExtrasJTDEquipmentUnts
        {
            get
            {
                return _data._ExtrasJTDEquipmentUnts;
            }
            set
            {
                _data._ExtrasJTDEquipmentUnts = value;
                OnPropertyChanged(nameof(ExtrasJTDEquipmentUnts));
            }
        }

        public System.Double ExtrasJTDOverheadCost
        {
            get
            {
                return _data._ExtrasJTDOverheadCost;
            }
            set
            {
                _data._ExtrasJTDOverheadCost = value;
                OnPropertyChanged(nameof(ExtrasJTDOverheadCost));
            }
        }

        public System.Double ExtrasJTDOtherCost
        {
            get
            {
                return _data._ExtrasJTDOtherCost;
            }
            set
            {
                _data._ExtrasJTDOtherCost = value;
                OnPropertyChanged(nameof(ExtrasJTDOtherCost));
            }
        }

        /// <summary>
        /// The Extras MTD cost by category, set separately from the JTD block.
        /// </summary>
        public System.Double ExtrasMTDLaborCost
        {
            get
            {
                return _data._ExtrasMTDLaborCost;
            }
            set
            {
                _data._ExtrasMTDLaborCost = value;
                OnPropertyChanged(nameof(ExtrasMTDLaborCost));
            }
        }

        public System.Double ExtrasMTDLaborUnits
        {
            get
            {
                return _data._ExtrasMTDLaborUnits;
            }
            set
            {
                _data._ExtrasMTDLaborUnits = value;
                OnPropertyChanged(nameof(ExtrasMTDLaborUnits));
            }
        }

        public System.Double ExtrasMTDMaterialCost
        {
            get
            {
                return _data._ExtrasMTDMaterialCost;
            }
            set
            {
                _data._ExtrasMTDMaterialCost = value;
                OnPropertyChanged(nameof(ExtrasMTDMaterialCost));
            }
        }

        public System.Double ExtrasMTDSubCost
        {
            get
            {
                return _data._ExtrasMTDSubCost;
            }
            set
            {
                _data._ExtrasMTDSubCost = value;
                OnPropertyChanged(nameof(ExtrasMTDSubCost));
            }
        }

        public System.Double ExtrasMTDEquipmentCost
        {
            get
            {
                return _data._ExtrasMTDEquipmentCost;
            }
            set
            {
                _data._ExtrasMTDEquipmentCost = value;
                OnPropertyChanged(nameof(ExtrasMTDEquipmentCost));
            }
        }

        public System.Double ExtrasMTDEquipmentUnts
        {
            get
            {
                return _data._ExtrasMTDEquipmentUnts;
            }
            set
            {
                _data._ExtrasMTDEquipmentUnts = value;
                OnPropertyChanged(nameof(ExtrasMTDEquipmentUnts));
            }
        }

        public System.Double ExtrasMTDOverheadCost
        {
            get
            {
                return _data._ExtrasMTDOverheadCost;
            }
            set
            {
                _data._ExtrasMTDOverheadCost = value;
                OnPropertyChanged(nameof(ExtrasMTDOverheadCost));
            }
        }

        public System.Double ExtrasMTDOtherCost
        {
            get
            {
                return _data._ExtrasMTDOtherCost;
            }
            set
            {
                _data._ExtrasMTDOtherCost = value;
                OnPropertyChanged(nameof(ExtrasMTDOtherCost));
            }
        }

        /// <summary>
        /// The Extras LM cost by category, in the same eight-field layout.
        /// </summary>
        public System.Double ExtrasLMLaborCost
        {
            get
            {
                return _data._ExtrasLMLaborCost;
            }
            set
            {
                _data._ExtrasLMLaborCost = value;
                OnPropertyChanged(nameof(ExtrasLMLaborCost));
            }
        }

        public System.Double ExtrasLMLaborUnits
        {
            get
            {
                return _data._ExtrasLMLaborUnits;
            }
            set
            {
                _data._ExtrasLMLaborUnits = value;
                OnPropertyChanged(nameof(ExtrasLMLaborUnits));
            }
        }

        public System.Double ExtrasLMMaterialCost
        {
            get
            {
                return _data._ExtrasLMMaterialCost;
            }
            set
            {
                _data._ExtrasLMMaterialCost = value;
                OnPropertyChanged(nameof(ExtrasLMMaterialCost));
            }
        }

        public System.Double ExtrasLMSubCost
        {
            get
            {
                return _data._ExtrasLMSubCost;
            }
            set
            {
                _data._ExtrasLMSubCost = value;
                OnPropertyChanged(nameof(ExtrasLMSubCost));
            }
        }

        public System.Double ExtrasLMEquipmentCost
        {
            get
            {
                return _data._ExtrasLMEquipmentCost;
            }
            set
            {
                _data._ExtrasLMEquipmentCost = value;
                OnPropertyChanged(nameof(ExtrasLMEquipmentCost));
            }
        }

        public System.Double ExtrasLMEquipmentUnits
        {
            get
            {
                return _data._ExtrasLMEquipmentUnits;
            }
            set
            {
                _data._ExtrasLMEquipmentUnits = value;
                OnPropertyChanged(nameof(ExtrasLMEquipmentUnits));
            }
        }

        public System.Double ExtrasLMOverheadCost
        {
            get
            {
                return _data._ExtrasLMOverheadCost;
            }
            set
            {
                _data._ExtrasLMOverheadCost = value;
                OnPropertyChanged(nameof(ExtrasLMOverheadCost));
            }
        }

        public System.Double ExtrasLMOtherCost
        {
            get
            {
                return _data._ExtrasLMOtherCost;
            }
            set
            {
                _data._ExtrasLMOtherCost = value;
                OnPropertyChanged(nameof(ExtrasLMOtherCost));
            }
        }

        /// <summary>
        /// The Extras NM cost by category, in the same eight-field layout.
        /// </summary>
        public System.Double ExtrasNMLaborCost
        {
            get
            {
                return _data._ExtrasNMLaborCost;
            }
            set
            {
                _data._ExtrasNMLaborCost = value;
                OnPropertyChanged(nameof(ExtrasNMLaborCost));
            }
        }

        public System.Double ExtrasNMLaborUnits
        {
            get
            {
                return _data._ExtrasNMLaborUnits;
            }
            set
            {
                _data._ExtrasNMLaborUnits = value;
                OnPropertyChanged(nameof(ExtrasNMLaborUnits));
            }
        }

        public System.Double ExtrasNMMaterialCost
        {
            get
            {
                return _data._ExtrasNMMaterialCost;
            }
            set
            {
                _data._ExtrasNMMaterialCost = value;
                OnPropertyChanged(nameof(ExtrasNMMaterialCost));
            }
        }

        public System.Double ExtrasNMSubCost
        {
            get
            {
                return _data._ExtrasNMSubCost;
            }
            set
            {
                _data._ExtrasNMSubCost = value;
                OnPropertyChanged(nameof(ExtrasNMSubCost));
            }
        }

        public System.Double ExtrasNMEquipmentCost
        {
            get
            {
                return _data._ExtrasNMEquipmentCost;
            }
            set
            {
                _data._ExtrasNMEquipmentCost = value;
                OnPropertyChanged(nameof(ExtrasNMEquipmentCost));
            }
        }

        public System.Double ExtrasNMEquipmentUnits
        {
            get
            {
                return _data._ExtrasNMEquipmentUnits;
            }
            set
            {
                _data._ExtrasNMEquipmentUnits = value;
                OnPropertyChanged(nameof(ExtrasNMEquipmentUnits));
            }
        }

        public System.Double ExtrasNMOverheadCost
        {
            get
            {
                return _data._ExtrasNMOverheadCost;
            }
            set
            {
                _data._ExtrasNMOverheadCost = value;
                OnPropertyChanged(nameof(ExtrasNMOverheadCost));
            }
        }

        public System.Double ExtrasNMOtherCost
        {
            get
            {
                return _data._ExtrasNMOtherCost;
            }
            set
            {
                _data._ExtrasNMOtherCost = value;
                OnPropertyChanged(nameof(ExtrasNMOtherCost));
            }
        }

        /// <summary>
        /// The Extras WTD block has only labor and equipment fields, matching the base WTD block.
        /// </summary>
        public System.Double ExtrasWTDLaborCost
        {
            get
            {
                return _data._ExtrasWTDLaborCost;
            }
            set
            {
                _data._ExtrasWTDLaborCost = value;
                OnPropertyChanged(nameof(ExtrasWTDLaborCost));
            }
        }

        public System.Double ExtrasWTDLaborUnits
        {
            get
            {
                return _data._ExtrasWTDLaborUnits;
            }
            set
            {
                _data._ExtrasWTDLaborUnits = value;
                OnPropertyChanged(nameof(ExtrasWTDLaborUnits));
            }
        }

        public System.Double ExtrasWTDEquipmentCost
        {
            get
            {
                return _data._ExtrasWTDEquipmentCost;
            }
            set
            {
                _data._ExtrasWTDEquipmentCost = value;
                OnPropertyChanged(nameof(ExtrasWTDEquipmentCost));
            }
        }

        public System.Double ExtrasWTDEquipmentUnts
        {
            get
            {
                return _data._ExtrasWTDEquipmentUnts;
            }
            set
            {
                _data._ExtrasWTDEquipmentUnts = value;
                OnPropertyChanged(nameof(ExtrasWTDEquipmentUnts));
            }
        }

        /// <summary>
        /// Extras paid amounts by category exist only for JTD, and their names abbreviate as Dllrs,
        /// DllrsPaid and DllrsPd.
        /// </summary>
        public System.Double ExtrasJTDLaborDllrsPd
        {
            get
            {
                return _data._ExtrasJTDLaborDllrsPd;
            }
            set
            {
                _data._ExtrasJTDLaborDllrsPd = value;
                OnPropertyChanged(nameof(ExtrasJTDLaborDllrsPd));
            }
        }

        public System.Double ExtrasJTDMatDllrsPaid
        {
            get
            {
                return _data._ExtrasJTDMatDllrsPaid;
            }
            set
            {
                _data._ExtrasJTDMatDllrsPaid = value;
                OnPropertyChanged(nameof(ExtrasJTDMatDllrsPaid));
            }
        }

        public System.Double ExtrasJTDSubDllrsPaid
        {
            get
            {
                return _data._ExtrasJTDSubDllrsPaid;
            }
            set
            {
                _data._ExtrasJTDSubDllrsPaid = value;
                OnPropertyChanged(nameof(ExtrasJTDSubDllrsPaid));
            }
        }

        public System.Double ExtrsJTDEqpmntDllrsPd
        {
            get
            {
                return _data._ExtrsJTDEqpmntDllrsPd;
            }
            set
            {
                _data._ExtrsJTDEqpmntDllrsPd = value;
                OnPropertyChanged(nameof(ExtrsJTDEqpmntDllrsPd));
            }
        }

        public System.Double ExtrasJTDOvrhdDllrsPd
        {
            get
            {
                return _data._ExtrasJTDOvrhdDllrsPd;
            }
            set
            {
                _data._ExtrasJTDOvrhdDllrsPd = value;
                OnPropertyChanged(nameof(ExtrasJTDOvrhdDllrsPd));
            }
        }

        public System.Double ExtrasJTDOtherDllrsPd
        {
            get
            {
                return _data._ExtrasJTDOtherDllrsPd;
            }
            set
            {
                _data._ExtrasJTDOtherDllrsPd = value;
                OnPropertyChanged(nameof(ExtrasJTDOtherDllrsPd));
            }
        }

        /// <summary>
        /// MscExtraAmt1 through MscExtraAmt3 are independent amounts, separate from MscJobAmt1
        /// through MscJobAmt3.
        /// </summary>
        public System.Double MscExtraAmt1
        {
            get
            {
                return _data._MscExtraAmt1;
            }
            set
            {
                _data._MscExtraAmt1 = value;
                OnPropertyChanged(nameof(MscExtraAmt1));
            }
        }

        public System.Double MscExtraAmt2
        {
            get
            {
                return _data._MscExtraAmt2;
            }
            set
            {
                _data._MscExtraAmt2 = value;
                OnPropertyChanged(nameof(MscExtraAmt2));
            }
        }

        public System.Double MscExtraAmt3
        {
            get
            {
                return _data._MscExtraAmt3;
            }
            set
            {
                _data._MscExtraAmt3 = value;
                OnPropertyChanged(nameof(MscExtraAmt3));
            }
        }

        /// <summary>
        /// Stored on its own, not added to StoredMaterial.
        /// </summary>
        public System.Double ExtrasStoredMaterial
        {
            get
            {
                return _data._ExtrasStoredMaterial;
            }
            set
            {
                _data._ExtrasStoredMaterial = value;
                OnPropertyChanged(nameof(ExtrasStoredMaterial));
            }
        }

        /// <summary>
        /// Stored, not computed from ExtrasJTDCost and ExtrasCostToComp.
        /// </summary>
        public System.Double ExtrasCostAtComp
        {
            get
            {
                return _data._ExtrasCostAtComp;
            }
            set
            {
                _data._ExtrasCostAtComp = value;
                OnPropertyChanged(nameof(ExtrasCostAtComp));
            }
        }

        public System.Double ExtrasCostToComp
        {
            get
            {
                return _data._ExtrasCostToComp;
            }
            set
            {
                _data._ExtrasCostToComp = value;
                OnPropertyChanged(nameof(ExtrasCostToComp));
            }
        }

        public System.Double ExtrasLabHrsToComp
        {
            get
            {
                return _data._ExtrasLabHrsToComp;
            }
            set
            {
                _data._ExtrasLabHrsToComp = value;
                OnPropertyChanged(nameof(ExtrasLabHrsToComp));
            }
        }

        /// <summary>
        /// As in the base set, only the 5 and 6 members of the MscCCAmt pair exist for Extras.
        /// </summary>
        public System.Double ExtrasMscCCAmt5
        {
            get
            {
                return _data._ExtrasMscCCAmt5;
            }
            set
            {
                _data._ExtrasMscCCAmt5 = value;
                OnPropertyChanged(nameof(ExtrasMscCCAmt5));
            }
        }

        public System.Double ExtrasMscCCAmt6
        {
            get
            {
                return _data._ExtrasMscCCAmt6;
            }
            set
            {
                _data._ExtrasMscCCAmt6 = value;
                OnPropertyChanged(nameof(ExtrasMscCCAmt6));
            }
        }

        public System.Double ExtrasMscCatAmt1
        {
            get
            {
                return _data._ExtrasMscCatAmt1;
            }
            set
            {
                _data._ExtrasMscCatAmt1 = value;
                OnPropertyChanged(nameof(ExtrasMscCatAmt1));
            }
        }

        public System.Double ExtrasMscCatAmt2
        {
            get
            {
                return _data._ExtrasMscCatAmt2;
            }
            set
            {
                _data._ExtrasMscCatAmt2 = value;
                OnPropertyChanged(nameof(ExtrasMscCatAmt2));
            }
        }

        public System.Double ExtrasMscCatAmt3
        {
            get
            {
                return _data._ExtrasMscCatAmt3;
            }
            set
            {
                _data._ExtrasMscCatAmt3 = value;
                OnPropertyChanged(nameof(ExtrasMscCatAmt3));
            }
        }

        public System.Double ExtrasMscCatAmt4
        {
            get
            {
                return _data._ExtrasMscCatAmt4;
            }
            set
            {
                _data._ExtrasMscCatAmt4 = value;
                OnPropertyChanged(nameof(ExtrasMscCatAmt4));
            }
        }

        /// <summary>
        /// The six Extras custom totals use the spelling Totl in their names. There is no Extras
        /// update date to go with them.
        /// </summary>
        public System.Double ExtrasCustomTotl1Totl
        {
            get
            {
                return _data._ExtrasCustomTotl1Totl;
            }
            set
            {
                _data._ExtrasCustomTotl1Totl = value;
                OnPropertyChanged(nameof(ExtrasCustomTotl1Totl));
            }
        }

        public System.Double ExtrasCustomTotl2Totl
        {
            get
            {
                return _data._ExtrasCustomTotl2Totl;
            }
            set
            {
                _data._ExtrasCustomTotl2Totl = value;
                OnPropertyChanged(nameof(ExtrasCustomTotl2Totl));
            }
        }

        public System.Double ExtrasCustomTotl3Totl
        {
            get
            {
                return _data._ExtrasCustomTotl3Totl;
            }
            set
            {
                _data._ExtrasCustomTotl3Totl = value;
                OnPropertyChanged(nameof(ExtrasCustomTotl3Totl));
            }
        }

        public System.Double ExtrasCustomTotl4Totl
        {
            get
            {
                return _data._ExtrasCustomTotl4Totl;
            }
            set
            {
                _data._ExtrasCustomTotl4Totl = value;
                OnPropertyChanged(nameof(ExtrasCustomTotl4Totl));
            }
        }

        public System.Double ExtrasCustomTotl5Totl
        {
            get
            {
                return _data._ExtrasCustomTotl5Totl;
            }
            set
            {
                _data._ExtrasCustomTotl5Totl = value;
                OnPropertyChanged(nameof(ExtrasCustomTotl5Totl));
            }
        }

        public System.Double ExtrasCustomTotl6Totl
        {
            get
            {
                return _data._ExtrasCustomTotl6Totl;
            }
            set
            {
                _data._ExtrasCustomTotl6Totl = value;
                OnPropertyChanged(nameof(ExtrasCustomTotl6Totl));
            }
        }

        /// <summary>
        /// A stored string that no setter fills in automatically. Writing other properties leaves
        /// it as it was.
        /// </summary>
        public System.String OperatorStamp
        {
            get
            {
                return _data._OperatorStamp;
            }
            set
            {
                _data._OperatorStamp = value;
                OnPropertyChanged(nameof(OperatorStamp));
            }
        }

        /// <summary>
        /// The only plain DateTime in the class; every other date is nullable. A new instance
        /// therefore reads DateTime.MinValue here rather than null, and code testing for "never
        /// stamped" must compare against that value.
        /// </summary>
        public System.DateTime DateTimeStamp
        {
            get
            {
                return _data._DateTimeStamp;
            }
            set
            {
                // Not refreshed by other setters, so it records only what a caller last assigned.
                _data._DateTimeStamp = value;
                OnPropertyChanged(nameof(DateTimeStamp));
            }
        }

        #endregion


        /// <summary>
        /// Internal data for this entity instance.
        /// </summary>
        private struct Data
        {
            /// <summary>
            /// Data is a value type embedded in the entity. Its fields are internal, but the struct
            /// itself is private to JobAllFields, so only this class can reach them. Copying _data
            /// into a local would copy every field, and changes to that copy would not reach the
            /// entity.
            /// </summary>
            internal System.String _Job;
            internal System.String _Description;
            internal System.String _Address1;
            internal System.String _Address2;
            internal System.String _City;
            internal System.String _State;
            internal System.String _ZIPCode;
            internal System.String _Type;
            /// <summary>
            /// UInt32, not Int32, so it matches the Size property's unsigned range.
            /// </summary>
            internal System.UInt32 _Size;
            internal System.String _UnitDescription;
            internal System.String _SecurityID;
            internal System.String _SitePhoneNumber;
            internal System.String _FaxPhoneNumber;
            internal System.String _MiscPhoneNumber;
            internal System.String _ProjectManager;
            internal System.String _MiscTitle1;
            internal System.String _MiscTitle2;
            internal System.String _MiscTitle3;
            internal System.String _MiscTitle4;
            internal System.String _ProjectManagerEmail;
            internal System.String _SuperintendentEmail;
            internal System.String _ProjMgrSort;
            internal System.String _UserDefKey2;
            /// <summary>
            /// Int16 default 0. Several other code fields (_Extras, _BillingMethod, _BillingLevel
            /// and others) share this type and starting value.
            /// </summary>
            internal System.Int16 _Status;
            internal System.Boolean _UsePJChangeManagement;
            internal System.Int16 _Extras;
            /// <summary>
            /// Nullable&lt;DateTime&gt; fields default to null, which the matching properties
            /// return until they are set.
            /// </summary>
            internal System.Nullable<System.DateTime> _EstimatedStartDate;
            internal System.Nullable<System.DateTime> _EstimatedCompDate;
            internal System.Nullable<System.DateTime> _RevisedStartDate;
            internal System.Nullable<System.DateTime> _RevisedCompDate;
            internal System.Nullable<System.DateTime> _ActualStartDate;
            internal System.Nullable<System.DateTime> _ActualCompleteDate;
            internal System.Nullable<System.DateTime> _LastCostUpdate;
            /// <summary>
            /// The twelve checklist flags sit next to each other but are separate fields, each
            /// starting false.
            /// </summary>
            internal System.Boolean _Checklist1;
            internal System.Boolean _Checklist2;
            internal System.Boolean _Checklist3;
            internal System.Boolean _Checklist4;
            internal System.Boolean _Checklist5;
            internal System.Boolean _Checklist6;
            internal System.Boolean _Checklist7;
            internal System.Boolean _Checklist8;
            internal System.Boolean _Checklist9;
            internal System.Boolean _Checklist10;
            internal System.Boolean _Checklist11;
            internal System.Boolean _Checklist12;
            internal System.String _ARCustomer;
            internal System.String _JobTaxGroup;
            internal System.Int16 _BillingMethod;
            internal System.Int16 _BillingLevel;
            internal System.String _RevenueAccountJREVACT;
            /// <summary>
            /// The first of two retainage percentages. The second, _RetainagePercentJRETPCT, is
            /// declared further down near the contract fields.
            /// </summary>
            internal System.Double _RetainagePercentJRTNPCT;
            internal System.Boolean _ExemptfromFinanceCharg;
            internal System.Int16 _FinanceChargeType;
            internal System.Double _FinanceChargePercentage;
            internal System.Double _FinanceChargeFlatRate;
            internal System.String _ScopeofWork;
            internal System.Int16 _DailyEntryControl;
            internal System.String _WorkersCompGroup;
            internal System.String _PRBankAccount;
            internal System.Double _BurdenPercent;
            internal System.String _WorkState;
            internal System.String _WorkLocal;
            internal System.String _DefaultRevenueCode;
            internal System.Boolean _OnHold;
            internal System.String _ApprovalID;
            internal System.String _APBankAccount;
            internal System.String _LaborTaxGroup;
            internal System.String _MaterialTaxGroup;
            internal System.String _SubcontractTaxGroup;
            internal System.String _EquipmentTaxGroup;
            internal System.String _OverheadTaxGroup;
            internal System.String _OtherTaxGroup;
            internal System.Int16 _CostAccountGroup;
            internal System.String _CostAccountPrefix;
            internal System.String _CostAccount;
            internal System.String _CostofSalesAccount;
            internal System.String _RevenueAccountJREVACC;
            internal System.Int16 _RevenueRecogMethod;
            internal System.Boolean _ProduceSubcntrctrLnWvr;
            internal System.Boolean _UseSbcntrctrCommLWAmn;
            internal System.Double _MinSbcntrctrCommLWAmn;
            internal System.Double _MinSubcontractorLWAmnt;
            internal System.Boolean _ReqSubcntrctrCrtfdRpts;
            internal System.Boolean _ReqSbcntrctrMstrApprvl;
            internal System.Boolean _ProduceSupplierLienWvr;
            internal System.Boolean _UseSupplrCommtmnLWAmn;
            internal System.Double _MinSupplrCommtmnLWAmn;
            internal System.Double _MinSupplierLWAmount;
            internal System.Boolean _ReqSupplierCertifdRpts;
            internal System.Boolean _ReqSupplierMastrApprvl;
            internal System.Boolean _ProduceOtherLienWaiver;
            internal System.Boolean _UseOthrCommtmntLWAmnt;
            internal System.Double _MinOthrCommtmntLWAmnt;
            internal System.Double _MinOtherLWAmount;
            internal System.Boolean _ReqOtherCertifiedRpts;
            internal System.Boolean _ReqOtherMasterApproval;
            internal System.Boolean _ProduceEqpSupplrLnWvr;
            internal System.Boolean _UseEqpSupplrComLWAmn;
            internal System.Double _MinEqpSupplrComLWAmn;
            internal System.Double _MinEquipSupplrLWAmunt;
            internal System.Boolean _ReqEqpSupplrCrtfdRpts;
            internal System.Boolean _ReqEqpSupplrMstrApprv;
            /// <summary>
            /// The only Byte field, limiting the matching property to 0 through 255.
            /// </summary>
            internal System.Byte _LastDayofMonth;
            /// <summary>
            /// Int16 fields whose names end in Date. They hold numbers, not DateTime values.
            /// </summary>
            internal System.Int16 _LWConditionalThruDate;
            internal System.Int16 _LWUncondThruDate;
            internal System.String _Jurisdiction;
            internal System.Int16 _CertRptWeekEndingDay;
            internal System.Double _MasterCmplncTolerance;
            internal System.String _Customer;
            internal System.String _CustomerName;
            internal System.String _CustomerAddress1;
            internal System.String _CustomerAddress2;
            internal System.String _CustomerCity;
            internal System.String _CustomerState;
            internal System.String _CustomerZIPCode;
            internal System.String _CustomerContact1;
            internal System.String _CustomerPhone1;
            internal System.String _CustomerFaxNumber;
            internal System.String _BilltoAddress1;
            internal System.String _BilltoAddress2;
            internal System.String _Billtocity;
            internal System.String _Billtostate;
            internal System.String _BilltoZIPCode;
            internal System.String _CustomerContact2;
            internal System.String _CustomerPhone2;
            internal System.String _OwnerContractID;
            internal System.Nullable<System.DateTime> _ContractDate;
            internal System.Double _RetainagePercentJRETPCT;
            internal System.String _ContractType;
            internal System.String _Contract;
            internal System.String _Item;
            /// <summary>
            /// The money fields from here on are Doubles, so sums can carry binary rounding: adding
            /// 0.1 ten times yields 0.9999999999999999, not 1.
            /// </summary>
            internal System.Double _OriginalContractAmount;
            internal System.Double _PotentialContractChangs;
            internal System.Double _SubmittedContractChangs;
            internal System.Double _VerbalOkayContrctChngs;
            internal System.Double _JTDAprvdContractChgs;
            internal System.Double _RevisedContractAmount;
            internal System.Double _YTDAprvdContractChgs;
            internal System.Double _QTDAprvdContractChgs;
            internal System.Double _MTDAprvdContractChgs;
            internal System.Double _LMAprvdContractChgs;
            internal System.Double _NMAprvdContractChgs;
            internal System.Double _JTDWorkBilled;
            internal System.Double _YTDWorkBilled;
            internal System.Double _QTDWorkBilled;
            internal System.Double _MTDWorkBilled;
            internal System.Double _LMWorkBilled;
            internal System.Double _NMWorkBilled;
            internal System.Double _JTDRetainageHeld;
            internal System.Double _YTDRetainageHeld;
            internal System.Double _QTDRetainageHeld;
            internal System.Double _MTDRetainageHeld;
            internal System.Double _LMRetainageHeld;
            internal System.Double _NMRetainageHeld;
            internal System.Double _JTDPayments;
            internal System.Double _YTDPayments;
            internal System.Double _QTDPayments;
            internal System.Double _MTDPayments;
            internal System.Double _LMPayments;
            internal System.Double _NMPayments;
            internal System.Double _JTDAdjustment;
            internal System.Double _YTDAdjustment;
            internal System.Double _QTDAdjustment;
            internal System.Double _MTDAdjustment;
            internal System.Double _LMAdjustment;
            internal System.Double _NMAdjustment;
            /// <summary>
            /// A single stored balance. No field here is calculated from the others.
            /// </summary>
            internal System.Double _ReceivableBalance;
            internal System.String _LastDraw;
            internal System.Boolean _OrigEstimateFinalized;
            internal System.Double _OriginalEstimate;
            internal System.Double _PendingEstimateChanges;
            internal System.Double _JTDAprvdEstimateChgs;
            internal System.Double _TotalEstimate;
            internal System.Double _YTDAprvdEstimateChgs;
            internal System.Double _QTDAprvdEstimateChgs;
            internal System.Double _MTDAprvdEstimateChgs;
            internal System.Double _LMAprvdEstimateChgs;
            internal System.Double _NMAprvdEstimateChgs;
            internal System.Double _OriginalCommitment;
            internal System.Double _PendingCommitmentChangs;
            internal System.Double _ApprovedCommitmentChngs;
            internal System.Double _RevisedCommitment;
            internal System.Double _CommitmentInvoiced;
            internal System.Double _JTDCost;
            internal System.Double _YTDCost;
            internal System.Double _QTDCost;
            internal System.Double _MTDCost;
            internal System.Double _LMCost;
            internal System.Double _NMCost;
            /// <summary>
            /// _WTDCost and _LWCost extend the cost period set to eight columns, unlike the
            /// six-column groups above.
            /// </summary>
            internal System.Double _WTDCost;
            internal System.Double _LWCost;
            internal System.Double _TaxonJTDCost;
            internal System.Double _TaxonYTDCost;
            internal System.Double _TaxonQTDCost;
            internal System.Double _TaxonMTDCost;
            internal System.Double _TaxonLMCost;
            internal System.Double _TaxonNMCost;
            internal System.Double _TaxonWTDCost;
            internal System.Double _TaxonLWCost;
            internal System.Double _JTDDollarsPaid;
            internal System.Double _YTDDollarsPaid;
            internal System.Double _QTDDollarsPaid;
            internal System.Double _MTDDollarsPaid;
            internal System.Double _LMDollarsPaid;
            internal System.Double _NMDollarsPaid;
            internal System.Double _WTDDollarsPaid;
            internal System.Double _LWDollarsPaid;
            internal System.Double _TaxonJTDDollarsPaid;
            internal System.Double _TaxonYTDDollarsPaid;
            internal System.Double _TaxonQTDDollarsPaid;
            internal System.Double _TaxonMTDDollarsPaid;
            internal System.Double _TaxonLMDollarsPaid;
            internal System.Double _TaxonNMDollarsPaid;
            internal System.Double _TaxonWTDDollarsPd;
            internal System.Double _TaxonLWDollarsPaid;
            internal System.Double _TotalTaxAmount;
            internal System.Double _TotalLaborEstimate;
            internal System.Double _TotalLaborUnitsEst;
            internal System.Double _TotalMaterialEstimate;
            internal System.Double _TotalSubcontractEst;
            internal System.Double _TotalEquipmentEstimate;
            internal System.Double _TotalEquipmentUnitsEst;
            internal System.Double _TotalOverheadEstimate;
            internal System.Double _TotalOtherEstimate;
            internal System.Double _TotalLaborCommitment;
            internal System.Double _TotalMaterialCommitment;
            internal System.Double _TotalSubCommitment;
            internal System.Double _TotalEquipmentCommitmnt;
            internal System.Double _TotalOverheadCommitment;
            internal System.Double _TotalOtherCommitment;
            internal System.Double _CommitmentInvoicdLabr;
            internal System.Double _CommitmentInvcedMatrl;
            internal System.Double _CommitmentInvoicedSub;
            internal System.Double _CommitmentInvcdEqpmnt;
            internal System.Double _CommitmentInvcedOvrhd;
            internal System.Double _CommitmentInvoicdOthr;
            internal System.Double _JTDLaborCost;
            internal System.Double _JTDLaborUnits;
            internal System.Double _JTDMaterialCost;
            internal System.Double _JTDSubcontractCost;
            internal System.Double _JTDEquipmentCost;
            internal System.Double _JTDEquipmentUnits;
            internal System.Double _JTDOverheadCost;
            internal System.Double _JTDOtherCost;
            internal System.Double _MTDLaborCost;
            internal System.Double _MTDLaborUnits;
            internal System.Double _MTDMaterialCost;
            internal System.Double _MTDSubcontractCost;
            internal System.Double _MTDEquipmentCost;
            internal System.Double _MTDEquipmentUnits;
            internal System.Double _MTDOverheadCost;
            internal System.Double _MTDOtherCost;
            internal System.Double _LMLaborCost;
            internal System.Double _LMLaborUnits;
            internal System.Double _LMMaterialCost;
            internal System.Double _LMSubcontractCost;
            internal System.Double _LMEquipmentCost;
            internal System.Double _LMEquipmentUnits;
            internal System.Double _LMOverheadCost;
            internal System.Double _LMOtherCost;
            internal System.Double _NMLaborCost;
            internal System.Double _NMLaborUnits;
            internal System.Double _NMMaterialCost;
            internal System.Double _NMSubcontractCost;
            internal System.Double _NMEquipmentCost;
            internal System.Double _NMEquipmentUnits;
            internal System.Double _NMOverheadCost;
            internal System.Double _NMOtherCost;
            internal System.Double _WTDLaborCost;
            internal System.Double _WTDLaborUnits;
            internal System.Double _WTDEquipmentCost;
            internal System.Double _WTDEquipmentUnits;
            internal System.Double _JTDLaborDollarsPaid;
            internal System.Double _JTDMaterialDollarsPaid;
            internal System.Double _JTDSubDollarsPaid;
            internal System.Double _JTDEquipmentDollarsPd;
            internal System.Double _JTDOverheadDollarsPaid;
            internal System.Double _JTDOtherDollarsPaid;
            internal System.Nullable<System.DateTime> _DateofLastReport;
            internal System.Double _PercentComplete;
            internal System.Double _MscJobAmt1;
            internal System.Double _MscJobAmt2;
            internal System.Double _MscJobAmt3;
            internal System.Double _StoredMaterial;
            internal System.Double _CostAtComp;
            internal System.Double _CostToComp;
            internal System.Double _LabHrsToComp;
            internal System.Double _MscCCAmt5;
            internal System.Double _MscCCAmt6;
            internal System.Double _MscCatAmt1;
            internal System.Double _MscCatAmt2;
            internal System.Double _MscCatAmt3;
            internal System.Double _MscCatAmt4;
            internal System.Double _CustomTotal1Total;
            internal System.Double _CustomTotal2Total;
            internal System.Double _CustomTotal3Total;
            internal System.Double _CustomTotal4Total;
            internal System.Double _CustomTotal5Total;
            internal System.Double _CustomTotal6Total;
            internal System.Nullable<System.DateTime> _LastCustomTotalUpdate;
            /// <summary>
            /// The Extras fields begin here and run to _ExtrasCustomTotl6Totl, repeating the base
            /// layout under irregular abbreviations.
            /// </summary>
            internal System.Double _ExtrasOrigContractAmnt;
            internal System.Double _ExtrsPotntlCntrctChngs;
            internal System.Double _ExtrsSbmttdCntrctChngs;
            internal System.Double _ExtrsVrblOkyCntrctChn;
            internal System.Double _ExtrsJTDAprvdCntrcChg;
            internal System.Double _ExtrasRevisedCntrctAmt;
            internal System.Double _ExtrsYTDAprvdCntrcChg;
            internal System.Double _ExtrsQTDAprvdCntrcChg;
            internal System.Double _ExtrsMTDAprvdCntrcChg;
            internal System.Double _ExtrsLMAprvdCntrcChgs;
            internal System.Double _ExtrsNMAprvdCntrcChgs;
            internal System.Double _ExtrasJTDWorkBilled;
            internal System.Double _ExtrasYTDWorkBilled;
            internal System.Double _ExtrasQTDWorkBilled;
            internal System.Double _ExtrasMTDWorkBilled;
            internal System.Double _ExtrasLMWorkBilled;
            internal System.Double _ExtrasNMWorkBilled;
            internal System.Double _ExtrasJTDRetainageHeld;
            internal System.Double _ExtrasYTDRetainageHeld;
            internal System.Double _ExtrasQTDRetainageHeld;
            internal System.Double _ExtrasMTDRetainageHeld;
            internal System.Double _ExtrasLMRetainageHeld;
            internal System.Double _ExtrasNMRetainageHeld;
            internal System.Double _ExtrasJTDPayments;
            internal System.Double _ExtrasYTDPayments;
            internal System.Double _ExtrasQTDPayments;
            internal System.Double _ExtrasMTDPayments;
            internal System.Double _ExtrasLMPayments;
            internal System.Double _ExtrasNMPayments;
            internal System.Double _ExtrasJTDAdjustment;
            internal System.Double _ExtrasYTDAdjustment;
            internal System.Double _ExtrasQTDAdjustment;
            internal System.Double _ExtrasMTDAdjustment;
            internal System.Double _ExtrasLMAdjustment;
            internal System.Double _ExtrasNMAdjustment;
            internal System.Double _ExtrasBillingBalance;
            internal System.Double _ExtrasOriginalEstimate;
            internal System.Double _ExtrasPndngEstimatChgs;
            internal System.Double _ExtrasJTDAprvdEstChgs;
            internal System.Double _ExtrasTotalEstimate;
            internal System.Double _ExtrasYTDAprvdEstChgs;
            internal System.Double _ExtrasQTDAprvdEstChgs;
            internal System.Double _ExtrasMTDAprvdEstChgs;
            internal System.Double _ExtrasLMAprvdEstChgs;
            internal System.Double _ExtrasNMAprvdEstChgs;
            internal System.Double _ExtraOriginalCommitment;
            internal System.Double _ExtrPndngCommtmntChngs;
            internal System.Double _ExtrApprvdCommtmntChng;
            internal System.Double _ExtraRevisedCommitment;
            internal System.Double _ExtraCommitmentInvoiced;
            internal System.Double _ExtrasJTDCost;
            internal System.Double _ExtrasYTDCost;
            internal System.Double _ExtrasQTDCost;
            /// <summary>
            /// Spelled _ExtrasMTDCst, matching its property, not the Cost form used by its
            /// neighbours.
            /// </summary>
            internal System.Double _ExtrasMTDCst;
            internal System.Double _ExtrasLMCost;
            internal System.Double _ExtrasNMCost;
            internal System.Double _ExtrasWTDCost;
            internal System.Double _ExtrasLWCost;
            internal System.Double _TaxonExtrasJTDCost;
            internal System.Double _TaxonExtrasYTDCost;
            internal System.Double _TaxonExtrasQTDCost;
            internal System.Double _TaxonExtrasMTDCst;
            internal System.Double _TaxonExtrasLMCost;
            internal System.Double _TaxonExtrasNMCost;
            internal System.Double _TaxonExtrasWTDCost;
            internal System.Double _TaxonExtrasLWCost;
            internal System.Double _ExtrasJTDDollarsPaid;
            internal System.Double _ExtrasYTDDollarsPaid;
            internal System.Double _ExtrasQTDDollarsPaid;
            internal System.Double _ExtrasMTDDollarsPaid;
            internal System.Double _ExtrasLMDollarsPaid;
            internal System.Double _ExtrasNMDollarsPaid;
            internal System.Double _ExtrasWTDDollarsPaid;
            internal System.Double _ExtrasLWDollarsPaid;
            internal System.Double _TaxExtrasJTDDollrsPd;
            internal System.Double _TaxExtrasYTDDollrsPd;
            internal System.Double _TaxExtrasQTDDollrsPd;
            internal System.Double _TaxExtrasMTDDollrsPd;
            internal System.Double _TaxExtrasLMDollrsPd;
            internal System.Double _TaxExtrasNMDollrsPd;
            /// <summary>
            /// _TaxonExtrasWTDDP and _TaxonExtrasLWDP break the TaxExtras…DollrsPd naming of the
            /// fields just above.
            /// </summary>
            internal System.Double _TaxonExtrasWTDDP;
            internal System.Double _TaxonExtrasLWDP;
            internal System.Double _ExtrasTotalTaxAmount;
            internal System.Double _ExtrasTotalLaborEstimt;
            internal System.Double _ExtrasTotlLabrUntsEst;
            internal System.Double _ExtrasTotalMaterialEst;
            internal System.Double _ExtraTotalSubEstimate;
            internal System.Double _ExtraTotalEqpmentEstmt;
            internal System.Double _ExtrTotlEqpmntUntsEst;
            internal System.Double _ExtraTotalOverheadEst;
            internal System.Double _ExtraTotalOtherEstimat;
            internal System.Double _ExtraTotalLabrCommtmnt;
            internal System.Double _ExtraTotalMatCommitmnt;
            internal System.Double _ExtraTotalSubCommitmnt;
            internal System.Double _ExtrTotlEqpmntCommtmnt;
            internal System.Double _ExtraTotlOvrhdCommtmnt;
            internal System.Double _ExtraTotalOthrCommtmnt;
            internal System.Double _ExtraCommtmntInvLabr;
            internal System.Double _ExtrCommtmntInvMatrl;
            internal System.Double _ExtraCommitmntInvSub;
            internal System.Double _ExtrCommtmntInvEqpmn;
            internal System.Double _ExtrCommtmntInvOvrhd;
            internal System.Double _ExtraCommtmntInvOthr;
            internal System.Double _ExtrasJTDLaborCost;
            internal System.Double _ExtrasJTDLaborUnits;
            internal System.Double _ExtrasJTDMaterialCost;
            internal System.Double _ExtrasJTDSubCost;
            internal System.Double _ExtrasJTDEquipmentCost;
            internal System.Double _ExtrasJTDEquipmentUnts;
            internal System.Double _ExtrasJTDOverheadCost;
            internal System.Double _ExtrasJTDOtherCost;
            internal System.Double _ExtrasMTDLaborCost;
            internal System.Double _ExtrasMTDLaborUnits;
            internal System.Double _ExtrasMTDMaterialCost;
            internal System.Double _ExtrasMTDSubCost;
            internal System.Double _ExtrasMTDEquipmentCost;
            internal System.Double _ExtrasMTDEquipmentUnts;
            internal System.Double _ExtrasMTDOverheadCost;
            internal System.Double _ExtrasMTDOtherCost;
            internal System.Double _ExtrasLMLaborCost;
            internal System.Double _ExtrasLMLaborUnits;
            internal System.Double _ExtrasLMMaterialCost;
            internal System.Double _ExtrasLMSubCost;
            internal System.Double _ExtrasLMEquipmentCost;
            internal System.Double _ExtrasLMEquipmentUnits;
            internal System.Double _ExtrasLMOverheadCost;
            internal System.Double _ExtrasLMOtherCost;
            internal System.Double _ExtrasNMLaborCost;
            internal System.Double _ExtrasNMLaborUnits;
            internal System.Double _ExtrasNMMaterialCost;
            internal System.Double _ExtrasNMSubCost;
            internal System.Double _ExtrasNMEquipmentCost;
            internal System.Double _ExtrasNMEquipmentUnits;
            internal System.Double _ExtrasNMOverheadCost;
            internal System.Double _ExtrasNMOtherCost;
            internal System.Double _ExtrasWTDLaborCost;
            internal System.Double _ExtrasWTDLaborUnits;
            internal System.Double _ExtrasWTDEquipmentCost;
            internal System.Double _ExtrasWTDEquipmentUnts;
            internal System.Double _ExtrasJTDLaborDllrsPd;
            internal System.Double _ExtrasJTDMatDllrsPaid;
            internal System.Double _ExtrasJTDSubDllrsPaid;
            internal System.Double _ExtrsJTDEqpmntDllrsPd;
            internal System.Double _ExtrasJTDOvrhdDllrsPd;
            internal System.Double _ExtrasJTDOtherDllrsPd;
            /// <summary>
            /// _MscExtraAmt1 through 3 are separate from _MscJobAmt1 through 3.
            /// </summary>
            internal System.Double _MscExtraAmt1;
            internal System.Double _MscExtraAmt2;
            internal System.Double _MscExtraAmt3;
            internal System.Double _ExtrasStoredMaterial;
            internal System.Double _ExtrasCostAtComp;
            internal System.Double _ExtrasCostToComp;
            internal System.Double _ExtrasLabHrsToComp;
            internal System.Double _ExtrasMscCCAmt5;
            internal System.Double _ExtrasMscCCAmt6;
            internal System.Double _ExtrasMscCatAmt1;
            internal System.Double _ExtrasMscCatAmt2;
            internal System.Double _ExtrasMscCatAmt3;
            internal System.Double _ExtrasMscCatAmt4;
            internal System.Double _ExtrasCustomTotl1Totl;
            internal System.Double _ExtrasCustomTotl2Totl;
            internal System.Double _ExtrasCustomTotl3Totl;
            internal System.Double _ExtrasCustomTotl4Totl;
            internal System.Double _ExtrasCustomTotl5Totl;
            internal System.Double _ExtrasCustomTotl6Totl;
            /// <summary>
            /// A reference-type field that starts null and is written only through the
            /// OperatorStamp property.
            /// </summary>
            internal System.String _OperatorStamp;
            /// <summary>
            /// The last field, and the only non-nullable DateTime, so it starts at
            /// DateTime.MinValue rather than null.
            /// </summary>
            internal System.DateTime _DateTimeStamp;
        }
    }
}
