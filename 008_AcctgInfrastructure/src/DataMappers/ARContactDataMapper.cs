/*
 * Converts an ARContact entity to and from its record's named field values. The record is keyed on
 * the contact code alone, and apart from the stamp every field is a string. The date and time
 * stamp fields share one DateTimeStamp property, and each sets only its own half.
 */
using System;
using System.Collections.Generic;
using Sage.CRE300.AccountingCore.Entities;
using Sage.Data.CRE;

namespace Sage.CRE300.AcctgInfrastructure.DataMappers
{
    /// <summary>
    /// Maps a <see cref="ARContact"/> to its record (ARS_SETUP_CONTACT).
    /// </summary>
    public class ARContactDataMapper : IDataMapper
    {
        /// <summary>
        /// Forwards to INotifyLoadData when the object implements it; otherwise nothing happens.
        /// </summary>
        public void BeginLoadData(object dataObject)
        {
            INotifyLoadData data = dataObject as INotifyLoadData;
            if (data != null)
            {
                data.BeginLoadData();
            }
        }

        /// <summary>
        /// Follows the same pass-through rule as BeginLoadData.
        /// </summary>
        public void EndLoadData(object dataObject)
        {
            INotifyLoadData data = dataObject as INotifyLoadData;
            if (data != null)
            {
                data.EndLoadData();
            }
        }

        public IEnumerable<string> GetFields()
        {
            return new List<string> { "KCONTACT", "KNAME", "KTYPE", "KCUST", "KOSTMP", "KDSTMP", "KTSTMP" };
        }

        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            switch (keyNum)
            {
                case 0:
                    // Key 0 is the single contact field; any other key number throws
                    // NotImplementedException.
                    return new List<string> { "KCONTACT" };
                default:
                    throw new NotImplementedException();
            }
        }

        public void SetField(object dataObject, string fieldName, object value)
        {
            ARContact data = dataObject as ARContact;
            if (data == null)
            {
                return;
            }
            // A null or other-typed object has already returned, and unknown names fall through.
            // Every non-stamp case casts to string, so DBNull or any non-string value throws
            // InvalidCastException.
            switch (fieldName)
            {
                case "KCONTACT":
                    data.Contact = (string)value;
                    break;
                case "KNAME":
                    data.ContactName = (string)value;
                    break;
                case "KTYPE":
                    data.ContactType = (string)value;
                    break;
                case "KCUST":
                    data.Customer = (string)value;
                    break;
                case "KOSTMP":
                    data.OperatorStamp = (string)value;
                    break;
                case "KDSTMP":
                    // Takes the day from the value and keeps the stamp's hour, minute and second,
                    // so a stamp at 16:45:00 plus day D gives day D at 16:45:00. DBNull gives 1
                    // January of year 1.
                    DateTime date = value is DBNull ? DateTime.MinValue : (DateTime)value;
                    data.DateTimeStamp = new DateTime(date.Year, date.Month, date.Day, data.DateTimeStamp.Hour, data.DateTimeStamp.Minute, data.DateTimeStamp.Second);
                    break;
                case "KTSTMP":
                    // Takes the hour, minute and second from the value and keeps the stamp's day.
                    // Because each half is read back from the current stamp, KDSTMP and KTSTMP
                    // work in either order.
                    DateTime time = value is DBNull ? DateTime.MinValue : (DateTime)value;
                    data.DateTimeStamp = new DateTime(data.DateTimeStamp.Year, data.DateTimeStamp.Month, data.DateTimeStamp.Day, time.Hour, time.Minute, time.Second);
                    break;
            }
        }

        public object GetField(object dataObject, string fieldName)
        {
            ARContact data = dataObject as ARContact;
            if (data == null)
            {
                // A null or other-typed object yields null, and so does an unknown name.
                return null;
            }
            switch (fieldName)
            {
                case "KCONTACT":
                    return data.Contact;
                case "KNAME":
                    return data.ContactName;
                case "KTYPE":
                    return data.ContactType;
                case "KCUST":
                    return data.Customer;
                case "KOSTMP":
                    return data.OperatorStamp;
                case "KDSTMP":
                // Both stamp names return the complete DateTimeStamp.
                case "KTSTMP":
                    return data.DateTimeStamp;
                default:
                    return null;
            }
        }
    }
}
