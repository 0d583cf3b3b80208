/*
 * Converts an ARBatch entity to and from the named field values of its record. The record is keyed
 * by bank, deposit date, deposit id and batch. SetField and GetField use one switch each over the
 * same names that GetFields lists. BeginLoadData and EndLoadData forward to the entity only when
 * it implements INotifyLoadData. The batch's date and time stamp fields both write into one
 * DateTimeStamp property, each replacing only its own half.
 */
using System;
using System.Collections.Generic;
using Sage.CRE300.AccountingCore.Entities;
using Sage.Data.CRE;

namespace Sage.CRE300.AcctgInfrastructure.DataMappers
{
    /// <summary>
    /// Maps a <see cref="ARBatch"/> to its record (ART_NEW_BATCH).
    /// </summary>
    public class ARBatchDataMapper : IDataMapper
    {
        /// <summary>
        /// A no-op unless the object implements INotifyLoadData, so a null or plain object is
        /// ignored.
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
        /// Uses the same pass-through rule as BeginLoadData.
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
            // Builds a new list of 17 names on each call; every name matches a case in SetField
            // and GetField.
            return new List<string> { "BBANK", "BDEPDATE", "BDEPID", "BBATCH", "BAPP", "BTYPE", "BSOURCE", "BSRCDESC", "BDESC", "BDATE", "BENTRIES", "BAMT", "BENTPOST", "BAMTPOST", "BOSTMP", "BDSTMP", "BTSTMP" };
        }

        /// <summary>
        /// Key 0 is the four-field key in record order. Any other number throws
        /// NotImplementedException.
        /// </summary>
        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            switch (keyNum)
            {
                case 0:
                    return new List<string> { "BBANK", "BDEPDATE", "BDEPID", "BBATCH" };
                default:
                    throw new NotImplementedException();
            }
        }

        public void SetField(object dataObject, string fieldName, object value)
        {
            // A null or non-ARBatch object returns without change, and unknown names are ignored
            // by the switch.
            ARBatch data = dataObject as ARBatch;
            if (data == null)
            {
                return;
            }
            switch (fieldName)
            {
                case "BBANK":
                    data.BankAccount = (string)value;
                    break;
                case "BDEPDATE":
                    // BDEPDATE and BDATE map DBNull to DateTime.MinValue because their properties
                    // are not nullable; GetField returns that MinValue, not DBNull.
                    data.DepositDate = value is DBNull ? DateTime.MinValue : (DateTime)value;
                    break;
                case "BDEPID":
                    data.DepositId = (string)value;
                    break;
                case "BBATCH":
                    data.Batch = (string)value;
                    break;
                case "BAPP":
                    data.ApplicationofOrigin = (string)value;
                    break;
                case "BTYPE":
                    data.BatchType = (short)value;
                    break;
                case "BSOURCE":
                    data.BatchSource = (short)value;
                    break;
                case "BSRCDESC":
                    data.SourceDescription = (string)value;
                    break;
                case "BDESC":
                    data.BatchDescription = (string)value;
                    break;
                case "BDATE":
                    data.BatchDate = value is DBNull ? DateTime.MinValue : (DateTime)value;
                    break;
                case "BENTRIES":
                    // Entries and EntriesPosted are unsigned 32-bit values. A boxed int throws
                    // InvalidCastException here even when it is not negative, because unboxing
                    // needs the exact type.
                    data.Entries = (uint)value;
                    break;
                case "BAMT":
                    // Both amounts must arrive as boxed doubles.
                    data.Amount = (double)value;
                    break;
                case "BENTPOST":
                    data.EntriesPosted = (uint)value;
                    break;
                case "BAMTPOST":
                    data.AmountPosted = (double)value;
                    break;
                case "BOSTMP":
                    data.OperatorStamp = (string)value;
                    break;
                case "BDSTMP":
                    // Replaces only the date part and keeps the stamp's hour, minute and second.
                    // For example, a stamp at 08:00:15 plus a value on day D gives day D at
                    // 08:00:15. DBNull gives 1 January of year 1, and milliseconds are lost.
                    DateTime date = value is DBNull ? DateTime.MinValue : (DateTime)value;
                    data.DateTimeStamp = new DateTime(date.Year, date.Month, date.Day, data.DateTimeStamp.Hour, data.DateTimeStamp.Minute, data.DateTimeStamp.Second);
                    break;
                case "BTSTMP":
                    // Replaces only the time part and keeps the stamp's day, so BDSTMP and BTSTMP
                    // can be set in either order. DBNull sets the time to midnight.
                    DateTime time = value is DBNull ? DateTime.MinValue : (DateTime)value;
                    data.DateTimeStamp = new DateTime(data.DateTimeStamp.Year, data.DateTimeStamp.Month, data.DateTimeStamp.Day, time.Hour, time.Minute, time.Second);
                    break;
            }
        }

        public object GetField(object dataObject, string fieldName)
        {
            // Returns null for a null or non-ARBatch object and for an unknown name alike.
            ARBatch data = dataObject as ARBatch;
            if (data == null)
            {
                return null;
            }
            switch (fieldName)
            {
                case "BBANK":
                    return data.BankAccount;
                case "BDEPDATE":
                    return data.DepositDate;
                case "BDEPID":
                    return data.DepositId;
                case "BBATCH":
                    return data.Batch;
                case "BAPP":
                    return data.ApplicationofOrigin;
                case "BTYPE":
                    return data.BatchType;
                case "BSOURCE":
                    return data.BatchSource;
                case "BSRCDESC":
                    return data.SourceDescription;
                case "BDESC":
                    return data.BatchDescription;
                case "BDATE":
                    return data.BatchDate;
                case "BENTRIES":
                    return data.Entries;
                case "BAMT":
                    return data.Amount;
                case "BENTPOST":
                    return data.EntriesPosted;
                case "BAMTPOST":
                    return data.AmountPosted;
                case "BOSTMP":
                    return data.OperatorStamp;
                case "BDSTMP":
                // Either stamp name returns the full DateTimeStamp, with both its date and its
                // time.
                case "BTSTMP":
                    return data.DateTimeStamp;
                default:
                    return null;
            }
        }
    }
}
