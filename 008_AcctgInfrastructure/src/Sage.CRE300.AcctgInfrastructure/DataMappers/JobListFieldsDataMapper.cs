/*
 * Maps the fields of a JobListFields object to and from a fixed set of field names, so generic
 * loading and saving code can read and write the entity by name alone. GetFields lists the names,
 * GetKeyFields gives the key for key number 0, and SetField and GetField switch on the name to
 * reach the matching property. BeginLoadData and EndLoadData pass through to the object when it
 * implements INotifyLoadData. The JDSTAMP and JTSTAMP names share the single DateTimeStamp
 * property: one carries the date part and the other the time part.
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
    public class JobListFieldsDataMapper : IDataMapper
    {
        #region IDataMapper Members

        /// <summary>
        /// Forwards to the object's own BeginLoadData only when it implements INotifyLoadData; for
        /// any other object, including null, the call does nothing.
        /// </summary>
        public void BeginLoadData(object dataObject)
        {
            INotifyLoadData iLoadData = dataObject as INotifyLoadData;
            if (iLoadData != null)
                iLoadData.BeginLoadData();
        }

        /// <summary>
        /// Counterpart of BeginLoadData, with the same pass-through and the same silent no-op for
        /// objects without INotifyLoadData.
        /// </summary>
        public void EndLoadData(object dataObject)
        {
            INotifyLoadData iLoadData = dataObject as INotifyLoadData;
            if (iLoadData != null)
                iLoadData.EndLoadData();
        }

        /// <summary>
        /// A new list is built on every call, so a caller can change it without affecting later
        /// calls; these eleven names are the only ones SetField and GetField recognise.
        /// </summary>
        public IEnumerable<string> GetFields()
        {
            return new List<string>()
            {
                "JOB",
                "JDESC",
                "JADDR1",
                "JADDR2",
                "JCITY",
                "JSTATE",
                "JZIP",
                "JTYPE",
                "JSTATUS",
                "JDSTAMP",
                "JTSTAMP"
            };

        }

        /// <summary>
        /// Key number 0 is a one-field key made of JOB; the list is built fresh each time.
        /// </summary>
        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            List<string> listOfFieldList = new List<string>();
            switch (keyNum)
            {
                case 0:
                    listOfFieldList.Add("JOB");
                    break;

                default:
                    // Any key number other than 0 throws, so callers must ask only for key 0.
                    throw new NotImplementedException();
            }

            return listOfFieldList;
        }

        /// <summary>
        /// Does nothing when the object is not a JobListFields or the name is unknown. Casts unbox,
        /// so the value must already hold the exact type: an int passed for JSTATUS throws
        /// InvalidCastException instead of converting.
        /// </summary>
        public void SetField(object dataObject, string fieldName, object value)
        {
            JobListFields targetDataObject = dataObject as JobListFields;
            if (targetDataObject != null)
            {
                switch (fieldName)
                {
                    case "JOB":
                        targetDataObject.Job = (string)value; break;
                    case "JDESC":
                        targetDataObject.Description = (string)value; break;
                    case "JADDR1":
                        targetDataObject.Address1 = (string)value; break;
                    case "JADDR2":
                        targetDataObject.Address2 = (string)value; break;
                    case "JCITY":
                        targetDataObject.City = (string)value; break;
                    case "JSTATE":
                        targetDataObject.State = (string)value; break;
                    case "JZIP":
                        targetDataObject.ZIPCode = (string)value; break;
                    case "JTYPE":
                        targetDataObject.Type = (string)value; break;
                    case "JSTATUS":
                        // Status is the only non-string, non-date field here, so a value read back
                        // by GetField (a boxed short) can be passed straight in again.
                        targetDataObject.Status = (short)value; break;
                    // Replaces only the date part and keeps the current hour, minute and second.
                    // For example, a stamp of day D at 08:30:15 given a value on day E becomes day
                    // E at 08:30:15. Milliseconds are dropped because the constructor takes only
                    // whole seconds.
                    case "JDSTAMP":
                        var datestamp = (DateTime)value;
                        targetDataObject.DateTimeStamp = new DateTime(datestamp.Year, datestamp.Month, datestamp.Day,
                            targetDataObject.DateTimeStamp.Hour, targetDataObject.DateTimeStamp.Minute,
                            targetDataObject.DateTimeStamp.Second);
                        break;
                    // Mirror of JDSTAMP: keeps the current date and takes the hour, minute and
                    // second from the value. Setting both names, in either order, builds the full
                    // stamp.
                    case "JTSTAMP":
                        var timestamp = (DateTime)value;
                        targetDataObject.DateTimeStamp = new DateTime(targetDataObject.DateTimeStamp.Year,
                            targetDataObject.DateTimeStamp.Month, targetDataObject.DateTimeStamp.Day,
                            timestamp.Hour, timestamp.Minute, timestamp.Second);
                        break;
                }
            }
        }

        /// <summary>
        /// Returns null for an object of another type or an unknown name. Value types come back
        /// boxed in their own type, which matches what SetField casts to.
        /// </summary>
        public object GetField(object dataObject, string fieldName)
        {
            JobListFields targetDataObject = dataObject as JobListFields;
            object propValue = null;

            if (targetDataObject != null)
            {
                switch (fieldName)
                {
                    case "JOB":
                        propValue = targetDataObject.Job; break;
                    case "JDESC":
                        propValue = targetDataObject.Description; break;
                    case "JADDR1":
                        propValue = targetDataObject.Address1; break;
                    case "JADDR2":
                        propValue = targetDataObject.Address2; break;
                    case "JCITY":
                        propValue = targetDataObject.City; break;
                    case "JSTATE":
                        propValue = targetDataObject.State; break;
                    case "JZIP":
                        propValue = targetDataObject.ZIPCode; break;
                    case "JTYPE":
                        propValue = targetDataObject.Type; break;
                    case "JSTATUS":
                        propValue = targetDataObject.Status; break;
                    case "JDSTAMP":
                        // Both stamp names return the whole DateTimeStamp, so the caller takes the
                        // date or time part it needs.
                        propValue = targetDataObject.DateTimeStamp; break;
                    case "JTSTAMP":
                        propValue = targetDataObject.DateTimeStamp; break;
                }
            }
            return propValue;
        }
        #endregion  
    }
}
