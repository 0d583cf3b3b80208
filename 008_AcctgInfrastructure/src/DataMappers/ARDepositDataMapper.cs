/*
 * Translates between an ARDeposit object and a flat set of named columns, so a generic caller can
 * read and write deposit records without knowing the entity's shape. GetFields and GetKeyFields
 * supply column names, and SetField and GetField each switch on those same names to copy one value
 * in or out. The separate date and time stamp columns share one DateTimeStamp property, so each of
 * their setters replaces only its own half. BeginLoadData and EndLoadData pass through only to
 * objects that implement INotifyLoadData.
 */
using System;
using System.Collections.Generic;
using Sage.CRE300.AccountingCore.Entities;
using Sage.Data.CRE;

namespace Sage.CRE300.AcctgInfrastructure.DataMappers
{
    /// <summary>
    /// Maps a <see cref="ARDeposit"/> to its record (ARA_ACTIVITY_DEPOSIT).
    /// </summary>
    public class ARDepositDataMapper : IDataMapper
    {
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
            // A new list is built on each call, so a caller that changes the returned list does
            // not change later results. Each name here needs a case in both SetField and GetField,
            // or that column is skipped without notice.
            return new List<string> { "DBANK", "DDATE", "DID", "DAMT", "DNUMITEMS", "DITEMSENT", "DAMTENT", "DDESC", "DPOST", "DOSTMP", "DDSTMP", "DTSTMP" };
        }

        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            switch (keyNum)
            {
                case 0:
                    return new List<string> { "DBANK", "DDATE", "DID" };
                default:
                    // Only key 0 (bank, date and deposit id together) is defined; any other key
                    // number throws NotImplementedException.
                    throw new NotImplementedException();
            }
        }

        public void SetField(object dataObject, string fieldName, object value)
        {
            ARDeposit data = dataObject as ARDeposit;
            // Objects of another type are ignored without error, and field names with no case
            // below fall through with no effect.
            if (data == null)
            {
                return;
            }
            switch (fieldName)
            {
                case "DBANK":
                    data.BankAccount = (string)value;
                    break;
                case "DDATE":
                    data.DepositDate = value is DBNull ? DateTime.MinValue : (DateTime)value;
                    break;
                case "DID":
                    data.DepositId = (string)value;
                    break;
                case "DAMT":
                    data.Amount = (double)value;
                    break;
                case "DNUMITEMS":
                    data.NumberOfItems = (ushort)value;
                    break;
                case "DITEMSENT":
                    data.ItemsEntered = (ushort)value;
                    break;
                case "DAMTENT":
                    data.AmountEntered = (double)value;
                    break;
                case "DDESC":
                    data.Description = (string)value;
                    break;
                case "DPOST":
                    data.PostStatusValue = (short)value;
                    break;
                case "DOSTMP":
                    data.OperatorStamp = (string)value;
                    break;
                case "DDSTMP":
                    DateTime date = value is DBNull ? DateTime.MinValue : (DateTime)value;
                    // Keeps the hour, minute and second already in DateTimeStamp and takes only
                    // year, month and day from the column, so DDSTMP and DTSTMP can be set in
                    // either order. For example, DTSTMP carrying 14:30:05 set first, then DDSTMP,
                    // leaves the DDSTMP date at 14:30:05. Fractions of a second are dropped.
                    data.DateTimeStamp = new DateTime(date.Year, date.Month, date.Day, data.DateTimeStamp.Hour, data.DateTimeStamp.Minute, data.DateTimeStamp.Second);
                    break;
                case "DTSTMP":
                    DateTime time = value is DBNull ? DateTime.MinValue : (DateTime)value;
                    // Mirror of the date case: keeps the stamp's current date and replaces its
                    // time, with a DBNull time giving 00:00:00.
                    data.DateTimeStamp = new DateTime(data.DateTimeStamp.Year, data.DateTimeStamp.Month, data.DateTimeStamp.Day, time.Hour, time.Minute, time.Second);
                    break;
            }
        }

        public object GetField(object dataObject, string fieldName)
        {
            ARDeposit data = dataObject as ARDeposit;
            if (data == null)
            {
                return null;
            }
            switch (fieldName)
            {
                case "DBANK":
                    return data.BankAccount;
                case "DDATE":
                    return data.DepositDate;
                case "DID":
                    return data.DepositId;
                case "DAMT":
                    return data.Amount;
                case "DNUMITEMS":
                    return data.NumberOfItems;
                case "DITEMSENT":
                    return data.ItemsEntered;
                case "DAMTENT":
                    return data.AmountEntered;
                case "DDESC":
                    return data.Description;
                case "DPOST":
                    return data.PostStatusValue;
                case "DOSTMP":
                    return data.OperatorStamp;
                case "DDSTMP":
                case "DTSTMP":
                    // Both stamp columns return the whole combined DateTimeStamp, date and time
                    // together, not only their own half.
                    return data.DateTimeStamp;
                default:
                    return null;
            }
        }
    }
}
