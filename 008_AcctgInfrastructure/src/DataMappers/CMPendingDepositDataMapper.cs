/*
 * Translates between a CMPendingDeposit object and the seven named columns of its record, one
 * column at a time: SetField puts a column value into the matching property and GetField returns
 * it. The record is keyed by bank account, deposit date and deposit ID together. Its date and time
 * stamp columns both feed the single DateTimeStamp property, and each replaces only its own half.
 */
using System;
using System.Collections.Generic;
using Sage.CRE300.AccountingCore.Entities;
using Sage.Data.CRE;

namespace Sage.CRE300.AcctgInfrastructure.DataMappers
{
    /// <summary>
    /// Maps a <see cref="CMPendingDeposit"/> to its record (CMM_MASTER_PENDING_DEPOSIT).
    /// </summary>
    public class CMPendingDepositDataMapper : IDataMapper
    {
        /// <summary>
        /// Passes the start of a load on to objects that implement INotifyLoadData; for any other
        /// object it does nothing.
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
            return new List<string> { "PBANK", "PDATE", "PDEPID", "PAPP", "POSTMP", "PDSTMP", "PTSTMP" };
        }

        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            switch (keyNum)
            {
                case 0:
                    // The three columns form one composite key, in this order: bank, date, deposit
                    // ID.
                    return new List<string> { "PBANK", "PDATE", "PDEPID" };
                default:
                    throw new NotImplementedException();
            }
        }

        public void SetField(object dataObject, string fieldName, object value)
        {
            CMPendingDeposit data = dataObject as CMPendingDeposit;
            if (data == null)
            {
                // Null or other-typed objects are ignored.
                return;
            }
            switch (fieldName)
            {
                case "PBANK":
                    data.BankAccount = (string)value;
                    break;
                case "PDATE":
                    // DBNull becomes DateTime.MinValue. Unlike the stamp columns, the whole value
                    // is kept, time included.
                    data.DepositDate = value is DBNull ? DateTime.MinValue : (DateTime)value;
                    break;
                case "PDEPID":
                    data.DepositID = (string)value;
                    break;
                case "PAPP":
                    data.ApplicationofOrigin = (string)value;
                    break;
                case "POSTMP":
                    data.OperatorStamp = (string)value;
                    break;
                case "PDSTMP":
                    DateTime date = value is DBNull ? DateTime.MinValue : (DateTime)value;
                    // Takes the date from the column and keeps the stamp's time, so a stamp at
                    // 09:15:00 stays 09:15:00 on the new date. DBNull gives the date of
                    // DateTime.MinValue.
                    data.DateTimeStamp = new DateTime(date.Year, date.Month, date.Day, data.DateTimeStamp.Hour, data.DateTimeStamp.Minute, data.DateTimeStamp.Second);
                    break;
                case "PTSTMP":
                    DateTime time = value is DBNull ? DateTime.MinValue : (DateTime)value;
                    // Takes hour, minute and second from the column and keeps the stamp's date;
                    // milliseconds are dropped.
                    data.DateTimeStamp = new DateTime(data.DateTimeStamp.Year, data.DateTimeStamp.Month, data.DateTimeStamp.Day, time.Hour, time.Minute, time.Second);
                    break;
            }
        }

        public object GetField(object dataObject, string fieldName)
        {
            CMPendingDeposit data = dataObject as CMPendingDeposit;
            if (data == null)
            {
                return null;
            }
            switch (fieldName)
            {
                case "PBANK":
                    return data.BankAccount;
                case "PDATE":
                    return data.DepositDate;
                case "PDEPID":
                    return data.DepositID;
                case "PAPP":
                    return data.ApplicationofOrigin;
                case "POSTMP":
                    return data.OperatorStamp;
                case "PDSTMP":
                case "PTSTMP":
                    // Either stamp column returns the complete DateTimeStamp.
                    return data.DateTimeStamp;
                default:
                    // Unknown column names give null, as do other-typed objects.
                    return null;
            }
        }
    }
}
