/*
 * Moves eighteen fields between an ARStatus object and a record that is addressed by field name,
 * and GetKeyFields names customer, type, date and sequence as the fields of key 0. SetField
 * unboxes each value into its property, and GetField boxes the properties back out. Two record
 * fields, SDSTMP and STSTMP, share the single DateTimeStamp property. Each write replaces only its
 * own half, so the date and the time can arrive in either order. Dates read as DBNull become
 * DateTime.MinValue for non-nullable properties and a null DateTime? for nullable ones.
 */
using System;
using System.Collections.Generic;
using Sage.CRE300.AccountingCore.Entities;
using Sage.Data.CRE;

namespace Sage.CRE300.AcctgInfrastructure.DataMappers
{
    /// <summary>
    /// Maps a <see cref="ARStatus"/> to its record (ARA_ACTIVITY_STATUS).
    /// </summary>
    public class ARStatusDataMapper : IDataMapper
    {
        /// <summary>
        /// Forwards to BeginLoadData on the object when it implements INotifyLoadData, and does
        /// nothing otherwise.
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
            return new List<string> { "SCUST", "STYPE", "SDATE", "SSEQ", "SINV", "SDRAW", "SDUE", "SBALAMT", "SCRAMT", "SFCAMT", "SSTATUS", "SLACTSEQ", "SLDSTSEQ", "SGENDATE", "SGENSEQ", "SOSTMP", "SDSTMP", "STSTMP" };
        }

        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            switch (keyNum)
            {
                case 0:
                    // Key 0 identifies a status row by customer, status type, status date and
                    // status sequence, in that order.
                    return new List<string> { "SCUST", "STYPE", "SDATE", "SSEQ" };
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Returns without effect for objects that are not ARStatus and for names that match no
        /// case.
        /// </summary>
        public void SetField(object dataObject, string fieldName, object value)
        {
            ARStatus data = dataObject as ARStatus;
            if (data == null)
            {
                return;
            }
            switch (fieldName)
            {
                case "SCUST":
                    data.Customer = (string)value;
                    break;
                case "STYPE":
                    data.StatusType = (byte)value;
                    break;
                case "SDATE":
                    // SDATE is part of key 0 and its property is not nullable, so DBNull is stored
                    // as DateTime.MinValue. GetField then returns MinValue, not DBNull.
                    data.StatusDate = value is DBNull ? DateTime.MinValue : (DateTime)value;
                    break;
                case "SSEQ":
                    // The numeric casts unbox, so each value must arrive boxed as exactly the type
                    // named here (ushort, double, short, uint), or InvalidCastException is thrown.
                    data.StatusSeq = (ushort)value;
                    break;
                case "SINV":
                    data.Invoice = (string)value;
                    break;
                case "SDRAW":
                    data.Draw = (string)value;
                    break;
                case "SDUE":
                    data.DueDate = value is DBNull ? (DateTime?)null : (DateTime)value;
                    break;
                case "SBALAMT":
                    data.OutstandingAmount = (double)value;
                    break;
                case "SCRAMT":
                    data.CashReceipt = (double)value;
                    break;
                case "SFCAMT":
                    data.OutstandngFincChrgAmnt = (double)value;
                    break;
                case "SSTATUS":
                    data.Status = (short)value;
                    break;
                case "SLACTSEQ":
                    data.LastActvtySeq = (ushort)value;
                    break;
                case "SLDSTSEQ":
                    data.LastDistSeq = (ushort)value;
                    break;
                case "SGENDATE":
                    data.GenerationDate = value is DBNull ? (DateTime?)null : (DateTime)value;
                    break;
                case "SGENSEQ":
                    data.GenerationSeq = (uint)value;
                    break;
                case "SOSTMP":
                    data.OperatorStamp = (string)value;
                    break;
                case "SDSTMP":
                    DateTime date = value is DBNull ? DateTime.MinValue : (DateTime)value;
                    // Takes year, month and day from the incoming value, and hour, minute and
                    // second from the current stamp. For example, a stamp at 14:30:05 keeps
                    // 14:30:05 on the new day. Milliseconds are dropped, and DBNull sets the date
                    // part to that of DateTime.MinValue.
                    data.DateTimeStamp = new DateTime(date.Year, date.Month, date.Day, data.DateTimeStamp.Hour, data.DateTimeStamp.Minute, data.DateTimeStamp.Second);
                    break;
                case "STSTMP":
                    DateTime time = value is DBNull ? DateTime.MinValue : (DateTime)value;
                    // Mirror of the SDSTMP case: keeps the current stamp's date and replaces only
                    // hour, minute and second. Writing STSTMP before SDSTMP therefore gives the
                    // same stamp as writing them in the reverse order.
                    data.DateTimeStamp = new DateTime(data.DateTimeStamp.Year, data.DateTimeStamp.Month, data.DateTimeStamp.Day, time.Hour, time.Minute, time.Second);
                    break;
            }
        }

        public object GetField(object dataObject, string fieldName)
        {
            ARStatus data = dataObject as ARStatus;
            if (data == null)
            {
                return null;
            }
            switch (fieldName)
            {
                case "SCUST":
                    return data.Customer;
                case "STYPE":
                    return data.StatusType;
                case "SDATE":
                    return data.StatusDate;
                case "SSEQ":
                    return data.StatusSeq;
                case "SINV":
                    return data.Invoice;
                case "SDRAW":
                    return data.Draw;
                case "SDUE":
                    // An empty due date is returned as DBNull.Value, not null; this method uses
                    // null for unknown field names.
                    return data.DueDate.HasValue ? (object)data.DueDate.Value : DBNull.Value;
                case "SBALAMT":
                    return data.OutstandingAmount;
                case "SCRAMT":
                    return data.CashReceipt;
                case "SFCAMT":
                    return data.OutstandngFincChrgAmnt;
                case "SSTATUS":
                    return data.Status;
                case "SLACTSEQ":
                    return data.LastActvtySeq;
                case "SLDSTSEQ":
                    return data.LastDistSeq;
                case "SGENDATE":
                    return data.GenerationDate.HasValue ? (object)data.GenerationDate.Value : DBNull.Value;
                case "SGENSEQ":
                    return data.GenerationSeq;
                case "SOSTMP":
                    return data.OperatorStamp;
                case "SDSTMP":
                // Both stamp names return the whole combined DateTimeStamp, with date and time
                // together; no part is split off here.
                case "STSTMP":
                    return data.DateTimeStamp;
                default:
                    return null;
            }
        }
    }
}
