/*
 * Converts an ARActivity entity to and from the named field values of its record, in both
 * directions, through the IDataMapper members. GetFields and GetKeyFields supply the names a
 * caller reads or writes. SetField stores each loaded value on the entity, and GetField reads each
 * value back out by the same name. BeginLoadData and EndLoadData pass straight through to the
 * entity when it implements INotifyLoadData, so a run of SetField calls can be bracketed by them.
 * The date and time stamp fields share one DateTime property, and each supplies one half of it, so
 * the stamp is complete only after both have been set.
 */
using System;
using System.Collections.Generic;
using Sage.CRE300.AccountingCore.Entities;
using Sage.Data.CRE;

namespace Sage.CRE300.AcctgInfrastructure.DataMappers
{
    /// <summary>
    /// Maps a <see cref="ARActivity"/> to its record (ARA_ACTIVITY_ACTIVITY).
    /// </summary>
    public class ARActivityDataMapper : IDataMapper
    {
        /// <summary>
        /// Forwards only when the object implements INotifyLoadData; any other object, including
        /// null, makes the call a no-op.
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
        /// Follows the same pass-through rule as BeginLoadData, so a null or non-notifying object
        /// is ignored here too.
        /// </summary>
        public void EndLoadData(object dataObject)
        {
            INotifyLoadData data = dataObject as INotifyLoadData;
            if (data != null)
            {
                data.EndLoadData();
            }
        }

        /// <summary>
        /// Builds a new list on every call, so a caller may change it without affecting later
        /// calls. Each name must have a matching case in SetField and GetField; a name without one
        /// is ignored by SetField and read as null by GetField.
        /// </summary>
        public IEnumerable<string> GetFields()
        {
            return new List<string> { "ACUST", "ASTYPE", "ASDATE", "ASSEQ", "AACTVT", "ACRTYPE", "AINV", "ADRAW", "AINVDATE", "ADUE", "ADISC", "ACONTR", "ACITEM", "AJOB", "AEXTRA", "ACOSTCD", "AACTDATE", "ABANK", "ADEPDATE", "ADEPID", "ADEPITEM", "ACR", "AREF", "ADESC", "AADJTYPE", "AADJNUM", "AADJ", "ATYPEADJ", "AACTTYPE", "AACTSTAT", "AAMT", "AOSTMP", "ADSTMP", "ATSTMP" };
        }

        /// <summary>
        /// Key 0 is the five-field composite key in record order. Any other key number throws
        /// NotImplementedException rather than returning an empty list.
        /// </summary>
        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            switch (keyNum)
            {
                case 0:
                    return new List<string> { "ACUST", "ASTYPE", "ASDATE", "ASSEQ", "AACTVT" };
                default:
                    throw new NotImplementedException();
            }
        }

        public void SetField(object dataObject, string fieldName, object value)
        {
            // Because of the as-cast, a null object or one of another type returns without setting
            // anything, and an unknown field name falls through the switch with no effect.
            ARActivity data = dataObject as ARActivity;
            if (data == null)
            {
                return;
            }
            // Apart from the date cases, every case unboxes directly, so the boxed value must be
            // exactly the listed type. A boxed int passed for ASSEQ throws InvalidCastException,
            // and so does DBNull passed for a string or numeric field.
            switch (fieldName)
            {
                case "ACUST":
                    data.Customer = (string)value;
                    break;
                case "ASTYPE":
                    data.StatusType = (byte)value;
                    break;
                case "ASDATE":
                    // StatusDate is not nullable, so DBNull is stored as DateTime.MinValue, and
                    // GetField later returns that MinValue rather than DBNull.
                    data.StatusDate = value is DBNull ? DateTime.MinValue : (DateTime)value;
                    break;
                case "ASSEQ":
                    data.StatusSeq = (ushort)value;
                    break;
                case "AACTVT":
                    data.ActvtySeq = (ushort)value;
                    break;
                case "ACRTYPE":
                    data.CashReceiptType = (short)value;
                    break;
                case "AINV":
                    data.Invoice = (string)value;
                    break;
                case "ADRAW":
                    data.Draw = (string)value;
                    break;
                case "AINVDATE":
                    // The three optional dates keep DBNull as a null DateTime?. GetField turns
                    // that null back into DBNull.Value, so a missing date is still missing after a
                    // load and a save.
                    data.InvoiceDate = value is DBNull ? (DateTime?)null : (DateTime)value;
                    break;
                case "ADUE":
                    data.DueDate = value is DBNull ? (DateTime?)null : (DateTime)value;
                    break;
                case "ADISC":
                    data.DiscountDate = value is DBNull ? (DateTime?)null : (DateTime)value;
                    break;
                case "ACONTR":
                    data.Contract = (string)value;
                    break;
                case "ACITEM":
                    data.ContractItem = (string)value;
                    break;
                case "AJOB":
                    data.Job = (string)value;
                    break;
                case "AEXTRA":
                    data.Extra = (string)value;
                    break;
                case "ACOSTCD":
                    data.CostCode = (string)value;
                    break;
                case "AACTDATE":
                    // AACTDATE and ADEPDATE follow the ASDATE rule: DBNull becomes
                    // DateTime.MinValue and is not restored to DBNull on the way out.
                    data.ActivityDate = value is DBNull ? DateTime.MinValue : (DateTime)value;
                    break;
                case "ABANK":
                    data.BankAccount = (string)value;
                    break;
                case "ADEPDATE":
                    data.DepositDate = value is DBNull ? DateTime.MinValue : (DateTime)value;
                    break;
                case "ADEPID":
                    data.DepositId = (string)value;
                    break;
                case "ADEPITEM":
                    data.DepositItem = (ushort)value;
                    break;
                case "ACR":
                    data.CashReceipt = (string)value;
                    break;
                case "AREF":
                    data.Reference = (string)value;
                    break;
                case "ADESC":
                    data.Description = (string)value;
                    break;
                case "AADJTYPE":
                    data.AdjustmentType = (string)value;
                    break;
                case "AADJNUM":
                    data.AdjustmentTypeNumber = (short)value;
                    break;
                case "AADJ":
                    data.Adjustment = (string)value;
                    break;
                case "ATYPEADJ":
                    data.TypeAdjusted = (short)value;
                    break;
                case "AACTTYPE":
                    data.ActivityType = (short)value;
                    break;
                case "AACTSTAT":
                    data.ActivityStatus = (short)value;
                    break;
                case "AAMT":
                    // Amount is held as a double, so the value must be a boxed double; a boxed
                    // decimal throws InvalidCastException.
                    data.Amount = (double)value;
                    break;
                case "AOSTMP":
                    data.OperatorStamp = (string)value;
                    break;
                case "ADSTMP":
                    // Takes only the day from this value and keeps the current stamp's hour,
                    // minute and second. For example, a stamp at 14:05:09 plus a value on day D
                    // gives day D at 14:05:09. DBNull gives 1 January of year 1 with the old time.
                    // Milliseconds are dropped in every case.
                    DateTime date = value is DBNull ? DateTime.MinValue : (DateTime)value;
                    data.DateTimeStamp = new DateTime(date.Year, date.Month, date.Day, data.DateTimeStamp.Hour, data.DateTimeStamp.Minute, data.DateTimeStamp.Second);
                    break;
                case "ATSTMP":
                    // Mirrors ADSTMP: it keeps the stamp's day and takes the hour, minute and
                    // second from the value. For example, a stamp on day D plus a value at
                    // 09:30:00 gives day D at 09:30:00, and DBNull resets the time to midnight.
                    // Each case reads the other half from the current stamp, so the two may arrive
                    // in either order.
                    DateTime time = value is DBNull ? DateTime.MinValue : (DateTime)value;
                    data.DateTimeStamp = new DateTime(data.DateTimeStamp.Year, data.DateTimeStamp.Month, data.DateTimeStamp.Day, time.Hour, time.Minute, time.Second);
                    break;
            }
        }

        public object GetField(object dataObject, string fieldName)
        {
            // As in SetField, a null or other-typed object returns null. An unknown name returns
            // null too, so neither case can be told apart from a string property that is itself
            // null.
            ARActivity data = dataObject as ARActivity;
            if (data == null)
            {
                return null;
            }
            switch (fieldName)
            {
                case "ACUST":
                    return data.Customer;
                case "ASTYPE":
                    return data.StatusType;
                case "ASDATE":
                    // Non-nullable dates are returned exactly as stored, including the
                    // DateTime.MinValue that SetField puts in place of DBNull.
                    return data.StatusDate;
                case "ASSEQ":
                    return data.StatusSeq;
                case "AACTVT":
                    return data.ActvtySeq;
                case "ACRTYPE":
                    return data.CashReceiptType;
                case "AINV":
                    return data.Invoice;
                case "ADRAW":
                    return data.Draw;
                case "AINVDATE":
                    // A null optional date becomes DBNull.Value, which mirrors the DBNull handling
                    // in SetField.
                    return data.InvoiceDate.HasValue ? (object)data.InvoiceDate.Value : DBNull.Value;
                case "ADUE":
                    return data.DueDate.HasValue ? (object)data.DueDate.Value : DBNull.Value;
                case "ADISC":
                    return data.DiscountDate.HasValue ? (object)data.DiscountDate.Value : DBNull.Value;
                case "ACONTR":
                    return data.Contract;
                case "ACITEM":
                    return data.ContractItem;
                case "AJOB":
                    return data.Job;
                case "AEXTRA":
                    return data.Extra;
                case "ACOSTCD":
                    return data.CostCode;
                case "AACTDATE":
                    return data.ActivityDate;
                case "ABANK":
                    return data.BankAccount;
                case "ADEPDATE":
                    return data.DepositDate;
                case "ADEPID":
                    return data.DepositId;
                case "ADEPITEM":
                    return data.DepositItem;
                case "ACR":
                    return data.CashReceipt;
                case "AREF":
                    return data.Reference;
                case "ADESC":
                    return data.Description;
                case "AADJTYPE":
                    return data.AdjustmentType;
                case "AADJNUM":
                    return data.AdjustmentTypeNumber;
                case "AADJ":
                    return data.Adjustment;
                case "ATYPEADJ":
                    return data.TypeAdjusted;
                case "AACTTYPE":
                    return data.ActivityType;
                case "AACTSTAT":
                    return data.ActivityStatus;
                case "AAMT":
                    return data.Amount;
                case "AOSTMP":
                    return data.OperatorStamp;
                case "ADSTMP":
                // Both stamp names return the whole combined DateTimeStamp; neither one returns
                // only its own half.
                case "ATSTMP":
                    return data.DateTimeStamp;
                default:
                    return null;
            }
        }
    }
}
