/*
 * Translates between a BLInvoiceFormat object and the five named columns of its record, one column
 * at a time: GetFields names the columns, GetKeyFields names the key, SetField writes a column
 * value into the object and GetField reads it back. BeginLoadData and EndLoadData bracket a load
 * by passing the call on to objects that implement INotifyLoadData. The record's separate date and
 * time stamp columns share the one DateTimeStamp property.
 */
using System;
using System.Collections.Generic;
using Sage.CRE300.AccountingCore.Entities;
using Sage.Data.CRE;

namespace Sage.CRE300.AcctgInfrastructure.DataMappers
{
    /// <summary>
    /// Maps a <see cref="BLInvoiceFormat"/> to its record (BL_INVOICE_FORMAT).
    /// </summary>
    public class BLInvoiceFormatDataMapper : IDataMapper
    {
        /// <summary>
        /// Objects without INotifyLoadData are passed over silently, here and in EndLoadData.
        /// </summary>
        public void BeginLoadData(object dataObject)
        {
            INotifyLoadData data = dataObject as INotifyLoadData;
            if (data != null)
            {
                data.BeginLoadData();
            }
        }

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
            return new List<string> { "FFORMAT", "FDESC", "FOSTMP", "FDSTMP", "FTSTMP" };
        }

        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            switch (keyNum)
            {
                case 0:
                    return new List<string> { "FFORMAT" };
                default:
                    // Key 0, the format column alone, is the only key; any other number throws.
                    throw new NotImplementedException();
            }
        }

        public void SetField(object dataObject, string fieldName, object value)
        {
            BLInvoiceFormat data = dataObject as BLInvoiceFormat;
            if (data == null)
            {
                // A null or non-BLInvoiceFormat object is ignored, so nothing is written.
                return;
            }
            switch (fieldName)
            {
                case "FFORMAT":
                    data.Format = (string)value;
                    break;
                case "FDESC":
                    data.Description = (string)value;
                    break;
                case "FOSTMP":
                    data.OperatorStamp = (string)value;
                    break;
                case "FDSTMP":
                    // DBNull becomes DateTime.MinValue. Only year, month and day come from the
                    // column, and the current stamp keeps its hour, minute and second, so a stamp
                    // at 14:30:00 is still 14:30:00 on the new day.
                    DateTime date = value is DBNull ? DateTime.MinValue : (DateTime)value;
                    data.DateTimeStamp = new DateTime(date.Year, date.Month, date.Day, data.DateTimeStamp.Hour, data.DateTimeStamp.Minute, data.DateTimeStamp.Second);
                    break;
                case "FTSTMP":
                    // Only hour, minute and second come from the column, and the date is kept.
                    // Because each stamp column keeps what the other set, the two may be written
                    // in either order; fractions of a second are dropped.
                    DateTime time = value is DBNull ? DateTime.MinValue : (DateTime)value;
                    data.DateTimeStamp = new DateTime(data.DateTimeStamp.Year, data.DateTimeStamp.Month, data.DateTimeStamp.Day, time.Hour, time.Minute, time.Second);
                    break;
            }
        }

        public object GetField(object dataObject, string fieldName)
        {
            BLInvoiceFormat data = dataObject as BLInvoiceFormat;
            if (data == null)
            {
                return null;
            }
            switch (fieldName)
            {
                case "FFORMAT":
                    return data.Format;
                case "FDESC":
                    return data.Description;
                case "FOSTMP":
                    return data.OperatorStamp;
                case "FDSTMP":
                case "FTSTMP":
                    // Both stamp columns return the whole DateTimeStamp, date and time together.
                    return data.DateTimeStamp;
                default:
                    return null;
            }
        }
    }
}
