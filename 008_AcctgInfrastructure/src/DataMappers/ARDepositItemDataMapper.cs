/*
 * Copies values between an ARDepositItem object and its named record columns for callers working
 * through IDataMapper. SetField and GetField switch over the same column names that GetFields
 * lists, and GetKeyFields names the columns that make up each supported key. The stamp date and
 * time columns are merged into a single DateTimeStamp property, and each setter keeps the other
 * half. Load notifications are forwarded only to objects that implement INotifyLoadData.
 */
using System;
using System.Collections.Generic;
using Sage.CRE300.AccountingCore.Entities;
using Sage.Data.CRE;

namespace Sage.CRE300.AcctgInfrastructure.DataMappers
{
    /// <summary>
    /// Maps a <see cref="ARDepositItem"/> to its record (ARA_ACTIVITY_DEPOSIT_ITEM).
    /// </summary>
    public class ARDepositItemDataMapper : IDataMapper
    {
        /// <summary>
        /// Forwards to the object's own BeginLoadData; objects without INotifyLoadData are skipped
        /// silently.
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
            return new List<string> { "IBANK", "IDATE", "IDID", "IITEM", "ICUST", "IAMT", "IEPID", "ICRID", "IREF", "IDESC", "ITYPENUM", "ITYPE", "IMISCCR", "INSFAMT", "IOSTMP", "IDSTMP", "ITSTMP" };
        }

        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            switch (keyNum)
            {
                case 0:
                    // Key 0 is the bank, date and deposit id plus the item number, and key 1 is
                    // customer and amount. Any other key number throws NotImplementedException.
                    return new List<string> { "IBANK", "IDATE", "IDID", "IITEM" };
                case 1:
                    return new List<string> { "ICUST", "IAMT" };
                default:
                    throw new NotImplementedException();
            }
        }

        public void SetField(object dataObject, string fieldName, object value)
        {
            ARDepositItem data = dataObject as ARDepositItem;
            if (data == null)
            {
                // A wrong object type and an unknown field name both leave the object unchanged,
                // with no error.
                return;
            }
            switch (fieldName)
            {
                case "IBANK":
                    // Each cast below unboxes, so the boxed value must be exactly the property's
                    // type. A boxed int for IITEM throws InvalidCastException rather than
                    // converting to ushort. DBNull for a string column also throws, because only
                    // the date columns test for it.
                    data.BankAccount = (string)value;
                    break;
                case "IDATE":
                    // DBNull maps to DateTime.MinValue because DepositDate cannot hold null.
                    data.DepositDate = value is DBNull ? DateTime.MinValue : (DateTime)value;
                    break;
                case "IDID":
                    data.DepositId = (string)value;
                    break;
                case "IITEM":
                    data.DepositItem = (ushort)value;
                    break;
                case "ICUST":
                    data.Customer = (string)value;
                    break;
                case "IAMT":
                    data.Amount = (double)value;
                    break;
                case "IEPID":
                    data.ElectronicPaymentID = (string)value;
                    break;
                case "ICRID":
                    data.CashReceiptId = (string)value;
                    break;
                case "IREF":
                    data.Reference = (string)value;
                    break;
                case "IDESC":
                    data.Description = (string)value;
                    break;
                case "ITYPENUM":
                    data.DepItemTypeNumber = (short)value;
                    break;
                case "ITYPE":
                    data.DepItemType = (string)value;
                    break;
                case "IMISCCR":
                    // Unboxes to bool, so a numeric flag such as a boxed 1 throws rather than
                    // reading as true.
                    data.MiscellaneousCashReceipt = (bool)value;
                    break;
                case "INSFAMT":
                    data.NSFBankChargeAmount = (double)value;
                    break;
                case "IOSTMP":
                    data.OperatorStamp = (string)value;
                    break;
                case "IDSTMP":
                    DateTime date = value is DBNull ? DateTime.MinValue : (DateTime)value;
                    // Takes year, month and day from the column and keeps the stamp's existing
                    // hour, minute and second, in whole seconds only. Setting IDSTMP and ITSTMP in
                    // either order therefore gives the same combined stamp.
                    data.DateTimeStamp = new DateTime(date.Year, date.Month, date.Day, data.DateTimeStamp.Hour, data.DateTimeStamp.Minute, data.DateTimeStamp.Second);
                    break;
                case "ITSTMP":
                    DateTime time = value is DBNull ? DateTime.MinValue : (DateTime)value;
                    // Replaces only the time of day. A DBNull value yields 00:00:00, and the date
                    // stays as it was.
                    data.DateTimeStamp = new DateTime(data.DateTimeStamp.Year, data.DateTimeStamp.Month, data.DateTimeStamp.Day, time.Hour, time.Minute, time.Second);
                    break;
            }
        }

        public object GetField(object dataObject, string fieldName)
        {
            ARDepositItem data = dataObject as ARDepositItem;
            if (data == null)
            {
                // Null comes back both here and for unmatched field names. Other values are
                // returned boxed as their property types.
                return null;
            }
            switch (fieldName)
            {
                case "IBANK":
                    return data.BankAccount;
                case "IDATE":
                    return data.DepositDate;
                case "IDID":
                    return data.DepositId;
                case "IITEM":
                    return data.DepositItem;
                case "ICUST":
                    return data.Customer;
                case "IAMT":
                    return data.Amount;
                case "IEPID":
                    return data.ElectronicPaymentID;
                case "ICRID":
                    return data.CashReceiptId;
                case "IREF":
                    return data.Reference;
                case "IDESC":
                    return data.Description;
                case "ITYPENUM":
                    return data.DepItemTypeNumber;
                case "ITYPE":
                    return data.DepItemType;
                case "IMISCCR":
                    return data.MiscellaneousCashReceipt;
                case "INSFAMT":
                    return data.NSFBankChargeAmount;
                case "IOSTMP":
                    return data.OperatorStamp;
                case "IDSTMP":
                case "ITSTMP":
                    // IDSTMP and ITSTMP both return the full DateTimeStamp; nothing here splits it
                    // back into separate date and time values.
                    return data.DateTimeStamp;
                default:
                    return null;
            }
        }
    }
}
