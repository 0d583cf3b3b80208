/*
 * Maps the fields of a PJMasterSettings object to and from named fields so generic data code can
 * load and save it by name. The thirty-seven names cover seventeen strings (form names, category
 * codes and an operator stamp), eighteen flags and two names that split one DateTimeStamp into a
 * date part and a time part. SetField and GetField each switch on the same names, and GetFields
 * lists them. GetKeyFields throws for every key number, so this entity offers no key fields
 * through the mapper. BeginLoadData and EndLoadData pass through to objects that implement
 * INotifyLoadData.
 */
using System;
using System.Collections.Generic;
using System.Security;
using Sage.CRE300.AccountingCore;
using Sage.CRE300.Accounting;
using Sage.CRE300.AccountingCore.Entities;
using Sage.Data.CRE;

namespace Sage.CRE300.AcctgInfrastructure.DataMappers
{
    /// <summary>
    /// The Data Mapper is responsible for retrieval and saving of data for a single BOS entity.
    /// </summary>
    public class PJMasterSettingsDataMapper : IDataMapper
    {
        #region IDataMapper Members

        /// <summary>
        /// Calls BeginLoadData on the object only when it implements INotifyLoadData; any other
        /// object, or null, is ignored.
        /// </summary>
        public void BeginLoadData(object dataObject)
        {
            INotifyLoadData iLoadData = dataObject as INotifyLoadData;
            if (iLoadData != null)
                iLoadData.BeginLoadData();
        }

        /// <summary>
        /// Calls EndLoadData on the object under the same INotifyLoadData condition as
        /// BeginLoadData.
        /// </summary>
        public void EndLoadData(object dataObject)
        {
            INotifyLoadData iLoadData = dataObject as INotifyLoadData;
            if (iLoadData != null)
                iLoadData.EndLoadData();
        }

        /// <summary>
        /// Builds a new list on each call. The order matches the case order in SetField and
        /// GetField. A name missing from this list is still handled by those methods if it has a
        /// case there, but callers that go through GetFields will not ask for it.
        /// </summary>
        public IEnumerable<string> GetFields()
        {
            return new List<string>()
            {
                "STFORM",
                "SRFORM",
                "SSFORM",
                "SMFORM",
                "SDFORM",
                "SFRFORM",
                "SCEFORM",
                "SCOFORM",
                "SSCFORM",
                "SPCFORM",
                "SSHOWCN",
                "SPREJOB",
                "SINCASD",
                "SINCATR",
                "SRLSON",
                "SLCAT",
                "SMCAT",
                "SSCAT",
                "SECAT",
                "SOVCAT",
                "SOTCAT",
                "SACITEM",
                "SFRIWSC",
                "SFRILBR",
                "SFRISUB",
                "SFRIEQP",
                "SFRIMAT",
                "SFRIWAP",
                "SFRIXWC",
                "SFRIEVT",
                "SFRIVST",
                "SFRIPR",
                "SFRIJRN",
                "SARCHIV",
                "SOPSTMP",
                "SDTSTMP",
                "STMSTMP"
            };

        }

        /// <summary>
        /// The switch has only a default branch, so every key number, including 0, ends in an
        /// exception.
        /// </summary>
        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            List<string> listOfFieldList = new List<string>();
            switch (keyNum)
            {

                // Thrown for every key number, so code that needs a key for this entity cannot get
                // one here.
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Returns without change when the object is not a PJMasterSettings or the name has no
        /// case. Each cast is an unboxing, so the value must be exactly a string, bool or DateTime
        /// as listed; for example, an int 1 for SSHOWCN throws InvalidCastException.
        /// </summary>
        public void SetField(object dataObject, string fieldName, object value)
        {
            PJMasterSettings targetDataObject = dataObject as PJMasterSettings;
            if (targetDataObject != null)
            {
                switch (fieldName)
                {
                    // The ten form names take strings, and a null value is stored as null.
                    case "STFORM":
                        targetDataObject.TransmittalForm = (string)value; break;
                    case "SRFORM":
                        targetDataObject.RFIForm = (string)value; break;
                    case "SSFORM":
                        targetDataObject.SubmittalForm = (string)value; break;
                    case "SMFORM":
                        targetDataObject.MeetingMinutesForm = (string)value; break;
                    case "SDFORM":
                        targetDataObject.DrawingForm = (string)value; break;
                    case "SFRFORM":
                        targetDataObject.FieldReportForm = (string)value; break;
                    case "SCEFORM":
                        targetDataObject.ChangeRequestForm = (string)value; break;
                    case "SCOFORM":
                        targetDataObject.ChangeOrderForm = (string)value; break;
                    case "SSCFORM":
                        targetDataObject.SubcontractCOForm = (string)value; break;
                    case "SPCFORM":
                        targetDataObject.PurchaseOrderCOForm = (string)value; break;
                    // These flags need a boxed bool; a null value throws here because a null
                    // cannot be unboxed to a bool.
                    case "SSHOWCN":
                        targetDataObject.ShowContractAmount = (bool)value; break;
                    case "SPREJOB":
                        targetDataObject.PrefillJob = (bool)value; break;
                    case "SINCASD":
                        targetDataObject.IncludeAttachmentsSend = (bool)value; break;
                    case "SINCATR":
                        targetDataObject.IncludeAttachmentsTran = (bool)value; break;
                    case "SRLSON":
                        targetDataObject.JobRSEnabled = (bool)value; break;
                    // The six category names are plain strings, like the form names.
                    case "SLCAT":
                        targetDataObject.LaborCategory = (string)value; break;
                    case "SMCAT":
                        targetDataObject.MaterialCategory = (string)value; break;
                    case "SSCAT":
                        targetDataObject.SubcontractCategory = (string)value; break;
                    case "SECAT":
                        targetDataObject.EquipmentCategory = (string)value; break;
                    case "SOVCAT":
                        targetDataObject.OverheadCategory = (string)value; break;
                    case "SOTCAT":
                        targetDataObject.OtherCategory = (string)value; break;
                    // A single flag sits between the category strings and the group of SFRI flags
                    // that follows.
                    case "SACITEM":
                        targetDataObject.AutoAssignCommitmentItem = (bool)value; break;
                    // Eleven SFRI names, from SFRIWSC to SFRIJRN, each set one bool property and
                    // follow the same unboxing rule as the other flags.
                    case "SFRIWSC":
                        targetDataObject.IncludeWeatherSiteCond = (bool)value; break;
                    case "SFRILBR":
                        targetDataObject.IncludeLabor = (bool)value; break;
                    case "SFRISUB":
                        targetDataObject.IncludeSubcontractors = (bool)value; break;
                    case "SFRIEQP":
                        targetDataObject.IncludeEquipment = (bool)value; break;
                    case "SFRIMAT":
                        targetDataObject.IncludeMaterials = (bool)value; break;
                    case "SFRIWAP":
                        targetDataObject.IncludeWorkActivityAndProgress = (bool)value; break;
                    case "SFRIXWC":
                        targetDataObject.IncludeExtrasWOsAndCOs = (bool)value; break;
                    case "SFRIEVT":
                        targetDataObject.IncludeEvents = (bool)value; break;
                    case "SFRIVST":
                        targetDataObject.IncludeVisitors = (bool)value; break;
                    case "SFRIPR":
                        targetDataObject.IncludePayrollTime = (bool)value; break;
                    case "SFRIJRN":
                        targetDataObject.IncludeJournalEntries = (bool)value; break;
                    // A bool like the flags above, despite its position next to the operator
                    // stamp.
                    case "SARCHIV":
                        targetDataObject.ArchivedFile = (bool)value; break;
                    // The operator stamp is a string; only the two names after it touch
                    // DateTimeStamp.
                    case "SOPSTMP":
                        targetDataObject.OperatorStamp = (string)value; break;
                    // Merges the value's year, month and day with the hour, minute and second
                    // already in DateTimeStamp. For example, a current stamp of day D at 14:05:09
                    // given a value on day E becomes day E at 14:05:09, with milliseconds dropped.
                    case "SDTSTMP":
                        var datestamp = (DateTime)value;
                        targetDataObject.DateTimeStamp = new DateTime(datestamp.Year, datestamp.Month, datestamp.Day,
                            targetDataObject.DateTimeStamp.Hour, targetDataObject.DateTimeStamp.Minute,
                            targetDataObject.DateTimeStamp.Second);
                        break;
                    // Merges the current date with the value's hour, minute and second, so after
                    // both stamp names have been set, in either order, DateTimeStamp holds the
                    // date from one and the time from the other.
                    case "STMSTMP":
                        var timestamp = (DateTime)value;
                        targetDataObject.DateTimeStamp = new DateTime(targetDataObject.DateTimeStamp.Year,
                            targetDataObject.DateTimeStamp.Month, targetDataObject.DateTimeStamp.Day,
                            timestamp.Hour, timestamp.Minute, timestamp.Second);
                        break;
                }
            }
        }

        /// <summary>
        /// Returns null for an object of another type or an unknown name, so a null result does not
        /// show which of the two happened.
        /// </summary>
        public object GetField(object dataObject, string fieldName)
        {
            PJMasterSettings targetDataObject = dataObject as PJMasterSettings;
            object propValue = null;

            if (targetDataObject != null)
            {
                switch (fieldName)
                {
                    // String properties come back as they are, including null.
                    case "STFORM":
                        propValue = targetDataObject.TransmittalForm; break;
                    case "SRFORM":
                        propValue = targetDataObject.RFIForm; break;
                    case "SSFORM":
                        propValue = targetDataObject.SubmittalForm; break;
                    case "SMFORM":
                        propValue = targetDataObject.MeetingMinutesForm; break;
                    case "SDFORM":
                        propValue = targetDataObject.DrawingForm; break;
                    case "SFRFORM":
                        propValue = targetDataObject.FieldReportForm; break;
                    case "SCEFORM":
                        propValue = targetDataObject.ChangeRequestForm; break;
                    case "SCOFORM":
                        propValue = targetDataObject.ChangeOrderForm; break;
                    case "SSCFORM":
                        propValue = targetDataObject.SubcontractCOForm; break;
                    case "SPCFORM":
                        propValue = targetDataObject.PurchaseOrderCOForm; break;
                    // Flags come back as boxed bools, which SetField accepts unchanged for the
                    // same name.
                    case "SSHOWCN":
                        propValue = targetDataObject.ShowContractAmount; break;
                    case "SPREJOB":
                        propValue = targetDataObject.PrefillJob; break;
                    case "SINCASD":
                        propValue = targetDataObject.IncludeAttachmentsSend; break;
                    case "SINCATR":
                        propValue = targetDataObject.IncludeAttachmentsTran; break;
                    case "SRLSON":
                        propValue = targetDataObject.JobRSEnabled; break;
                    case "SLCAT":
                        propValue = targetDataObject.LaborCategory; break;
                    case "SMCAT":
                        propValue = targetDataObject.MaterialCategory; break;
                    case "SSCAT":
                        propValue = targetDataObject.SubcontractCategory; break;
                    case "SECAT":
                        propValue = targetDataObject.EquipmentCategory; break;
                    case "SOVCAT":
                        propValue = targetDataObject.OverheadCategory; break;
                    case "SOTCAT":
                        propValue = targetDataObject.OtherCategory; break;
                    case "SACITEM":
                        propValue = targetDataObject.AutoAssignCommitmentItem; break;
                    case "SFRIWSC":
                        propValue = targetDataObject.IncludeWeatherSiteCond; break;
                    case "SFRILBR":
                        propValue = targetDataObject.IncludeLabor; break;
                    case "SFRISUB":
                        propValue = targetDataObject.IncludeSubcontractors; break;
                    case "SFRIEQP":
                        propValue = targetDataObject.IncludeEquipment; break;
                    case "SFRIMAT":
                        propValue = targetDataObject.IncludeMaterials; break;
                    case "SFRIWAP":
                        propValue = targetDataObject.IncludeWorkActivityAndProgress; break;
                    case "SFRIXWC":
                        propValue = targetDataObject.IncludeExtrasWOsAndCOs; break;
                    case "SFRIEVT":
                        propValue = targetDataObject.IncludeEvents; break;
                    case "SFRIVST":
                        propValue = targetDataObject.IncludeVisitors; break;
                    case "SFRIPR":
                        propValue = targetDataObject.IncludePayrollTime; break;
                    case "SFRIJRN":
                        propValue = targetDataObject.IncludeJournalEntries; break;
                    case "SARCHIV":
                        propValue = targetDataObject.ArchivedFile; break;
                    case "SOPSTMP":
                        propValue = targetDataObject.OperatorStamp; break;
                    // Both stamp names return the whole DateTimeStamp, and passing it back to
                    // either name in SetField leaves the stamp unchanged apart from milliseconds.
                    case "SDTSTMP":
                        propValue = targetDataObject.DateTimeStamp; break;
                    case "STMSTMP":
                        propValue = targetDataObject.DateTimeStamp; break;
                }
            }
            // Still null when no case matched.
            return propValue;
        }
        #endregion 
    }
}
