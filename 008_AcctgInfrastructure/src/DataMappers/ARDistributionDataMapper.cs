/*
 * Moves values between an ARDistribution object and the named columns of its record, for callers
 * that work through the IDataMapper contract. GetFields lists the columns, GetKeyFields names the
 * column sets of the two supported keys, and SetField and GetField switch over the same names in
 * each direction. Most dates map DBNull to DateTime.MinValue. The related distribution's status
 * date is nullable and round-trips DBNull. The operator date and time stamp columns feed a single
 * DateTimeStamp property, so each setter replaces only its own half.
 */
using System;
using System.Collections.Generic;
using Sage.CRE300.AccountingCore.Entities;
using Sage.Data.CRE;

namespace Sage.CRE300.AcctgInfrastructure.DataMappers
{
    /// <summary>
    /// Maps a <see cref="ARDistribution"/> to its record (ARA_ACTIVITY_DISTRIBUTION).
    /// </summary>
    public class ARDistributionDataMapper : IDataMapper
    {
        /// <summary>
        /// Load notifications reach the object only when it implements INotifyLoadData; any other
        /// object is passed over without error.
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
            // A fresh list is returned on each call, and this order is the order callers receive.
            // Every name needs matching cases in SetField and GetField, or the column is skipped
            // without notice.
            return new List<string> { "RCUST", "RSTYPE", "RSDATE", "RSSEQ", "RACTVT", "RDSTSEQ", "RTYPE", "RAMT", "RRET", "RRETACT", "RTAXABLE", "RTXRETACT", "RUNITS", "RACCTDATE", "RCRACR", "RDRACR", "RCRCASH", "RDRCASH", "RCONTR", "RCITEM", "RJOB", "REXTRA", "RCOSTCD", "RTAXGRP", "RTAXID", "RSTATE", "REXEMPT", "RTAXRATE", "RAPINV", "RAPDSEQ", "RICPAY", "RICREC", "RRSTYPE", "RRSDATE", "RRSSEQ", "RRACTVT", "RRDSTSEQ", "RSMWO", "RSMWOITEM", "RLOCNAME", "ROSTMP", "RDSTMP", "RTSTMP" };
        }

        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            switch (keyNum)
            {
                case 0:
                    return new List<string> { "RCUST", "RSTYPE", "RSDATE", "RSSEQ", "RACTVT", "RDSTSEQ" };
                case 15:
                    // Key 15 is key 0 without RACTVT, so a lookup on it does not constrain the
                    // activity sequence.
                    return new List<string> { "RCUST", "RSTYPE", "RSDATE", "RSSEQ", "RDSTSEQ" };
                default:
                    // Key numbers 1 to 14, like any other number besides 0 and 15, throw
                    // NotImplementedException.
                    throw new NotImplementedException();
            }
        }

        public void SetField(object dataObject, string fieldName, object value)
        {
            ARDistribution data = dataObject as ARDistribution;
            if (data == null)
            {
                // A dataObject that is not an ARDistribution is ignored, as is any fieldName with
                // no case below.
                return;
            }
            switch (fieldName)
            {
                case "RCUST":
                    // Values are unboxed, not converted, so each must arrive boxed as exactly the
                    // target type. A boxed int for RSSEQ or RSTYPE throws InvalidCastException
                    // instead of narrowing to ushort or byte. A DBNull in a string or numeric
                    // column throws the same way, because only the date columns test for it.
                    data.Customer = (string)value;
                    break;
                case "RSTYPE":
                    data.StatusType = (byte)value;
                    break;
                case "RSDATE":
                    // StatusDate cannot hold null, so a database null is stored as
                    // DateTime.MinValue.
                    data.StatusDate = value is DBNull ? DateTime.MinValue : (DateTime)value;
                    break;
                case "RSSEQ":
                    data.StatusSeq = (ushort)value;
                    break;
                case "RACTVT":
                    data.ActvtySeq = (ushort)value;
                    break;
                case "RDSTSEQ":
                    data.DistSeq = (ushort)value;
                    break;
                case "RTYPE":
                    data.AmountType = (short)value;
                    break;
                case "RAMT":
                    data.Amount = (double)value;
                    break;
                case "RRET":
                    data.Retainage = (double)value;
                    break;
                case "RRETACT":
                    data.RetainageAccount = (string)value;
                    break;
                case "RTAXABLE":
                    data.Taxable = (double)value;
                    break;
                case "RTXRETACT":
                    data.TaxRetainageAccount = (string)value;
                    break;
                case "RUNITS":
                    data.Units = (double)value;
                    break;
                case "RACCTDATE":
                    // The accounting date follows the same DBNull-to-MinValue rule as RSDATE.
                    data.AccountingDate = value is DBNull ? DateTime.MinValue : (DateTime)value;
                    break;
                case "RCRACR":
                    data.CreditAccountAccrual = (string)value;
                    break;
                case "RDRACR":
                    data.DebitAccountAccrual = (string)value;
                    break;
                case "RCRCASH":
                    data.CreditAccountCash = (string)value;
                    break;
                case "RDRCASH":
                    data.DebitAccountCash = (string)value;
                    break;
                case "RCONTR":
                    data.Contract = (string)value;
                    break;
                case "RCITEM":
                    data.ContractItem = (string)value;
                    break;
                case "RJOB":
                    data.Job = (string)value;
                    break;
                case "REXTRA":
                    data.Extra = (string)value;
                    break;
                case "RCOSTCD":
                    data.CostCode = (string)value;
                    break;
                case "RTAXGRP":
                    data.TaxGroup = (string)value;
                    break;
                case "RTAXID":
                    data.TaxID = (string)value;
                    break;
                case "RSTATE":
                    data.State = (string)value;
                    break;
                case "REXEMPT":
                    data.ExemptStatus = (short)value;
                    break;
                case "RTAXRATE":
                    data.TaxRate = (double)value;
                    break;
                case "RAPINV":
                    data.APInvoice = (string)value;
                    break;
                case "RAPDSEQ":
                    data.APInvoiceDistSeq = (ushort)value;
                    break;
                case "RICPAY":
                    data.IntercompanyPayable = (string)value;
                    break;
                case "RICREC":
                    data.IntercompanyReceivable = (string)value;
                    break;
                case "RRSTYPE":
                    // The related-distribution status type and sequences have no DBNull check, so
                    // a DBNull in any of them throws InvalidCastException even when RRSDATE is
                    // null.
                    data.RelatedDistStatusType = (byte)value;
                    break;
                case "RRSDATE":
                    // Unlike the other dates, the related distribution's status date keeps DBNull
                    // as null. GetField turns that null back into DBNull.Value, so an empty column
                    // round-trips as empty.
                    data.RelatedDistStatusDate = value is DBNull ? (DateTime?)null : (DateTime)value;
                    break;
                case "RRSSEQ":
                    data.RelatedDistStatusSeq = (ushort)value;
                    break;
                case "RRACTVT":
                    data.RelatedDistActvtySeq = (ushort)value;
                    break;
                case "RRDSTSEQ":
                    data.RelatedDistDistSeq = (ushort)value;
                    break;
                case "RSMWO":
                    data.SMWorkOrder = (string)value;
                    break;
                case "RSMWOITEM":
                    data.SMWorkOrderItem = (string)value;
                    break;
                case "RLOCNAME":
                    data.LocationName = (string)value;
                    break;
                case "ROSTMP":
                    data.OperatorStamp = (string)value;
                    break;
                case "RDSTMP":
                    DateTime date = value is DBNull ? DateTime.MinValue : (DateTime)value;
                    // Builds a new stamp from the column's year, month and day and the stamp's
                    // current hour, minute and second, so the date and time columns can arrive in
                    // either order. For example, if RTSTMP carrying 09:15:40 is set first, the
                    // date part is left unchanged; RDSTMP set next keeps 09:15:40 and takes its
                    // own date. Fractions of a second are dropped.
                    data.DateTimeStamp = new DateTime(date.Year, date.Month, date.Day, data.DateTimeStamp.Hour, data.DateTimeStamp.Minute, data.DateTimeStamp.Second);
                    break;
                case "RTSTMP":
                    DateTime time = value is DBNull ? DateTime.MinValue : (DateTime)value;
                    // Keeps the stamp's current date and takes only hour, minute and second; a
                    // DBNull time becomes 00:00:00.
                    data.DateTimeStamp = new DateTime(data.DateTimeStamp.Year, data.DateTimeStamp.Month, data.DateTimeStamp.Day, time.Hour, time.Minute, time.Second);
                    break;
            }
        }

        public object GetField(object dataObject, string fieldName)
        {
            ARDistribution data = dataObject as ARDistribution;
            if (data == null)
            {
                // Null is returned both for a wrong object type and, at the default case, for an
                // unknown field name.
                return null;
            }
            switch (fieldName)
            {
                case "RCUST":
                    return data.Customer;
                case "RSTYPE":
                    return data.StatusType;
                case "RSDATE":
                    return data.StatusDate;
                case "RSSEQ":
                    return data.StatusSeq;
                case "RACTVT":
                    return data.ActvtySeq;
                case "RDSTSEQ":
                    return data.DistSeq;
                case "RTYPE":
                    return data.AmountType;
                case "RAMT":
                    return data.Amount;
                case "RRET":
                    return data.Retainage;
                case "RRETACT":
                    return data.RetainageAccount;
                case "RTAXABLE":
                    return data.Taxable;
                case "RTXRETACT":
                    return data.TaxRetainageAccount;
                case "RUNITS":
                    return data.Units;
                case "RACCTDATE":
                    // Non-nullable dates are returned as stored, so one that was read from DBNull
                    // comes back as DateTime.MinValue, not DBNull.
                    return data.AccountingDate;
                case "RCRACR":
                    return data.CreditAccountAccrual;
                case "RDRACR":
                    return data.DebitAccountAccrual;
                case "RCRCASH":
                    return data.CreditAccountCash;
                case "RDRCASH":
                    return data.DebitAccountCash;
                case "RCONTR":
                    return data.Contract;
                case "RCITEM":
                    return data.ContractItem;
                case "RJOB":
                    return data.Job;
                case "REXTRA":
                    return data.Extra;
                case "RCOSTCD":
                    return data.CostCode;
                case "RTAXGRP":
                    return data.TaxGroup;
                case "RTAXID":
                    return data.TaxID;
                case "RSTATE":
                    return data.State;
                case "REXEMPT":
                    return data.ExemptStatus;
                case "RTAXRATE":
                    return data.TaxRate;
                case "RAPINV":
                    return data.APInvoice;
                case "RAPDSEQ":
                    return data.APInvoiceDistSeq;
                case "RICPAY":
                    return data.IntercompanyPayable;
                case "RICREC":
                    return data.IntercompanyReceivable;
                case "RRSTYPE":
                    return data.RelatedDistStatusType;
                case "RRSDATE":
                    // Boxes the date when present and returns DBNull.Value when absent, matching
                    // how SetField reads RRSDATE.
                    return data.RelatedDistStatusDate.HasValue ? (object)data.RelatedDistStatusDate.Value : DBNull.Value;
                case "RRSSEQ":
                    return data.RelatedDistStatusSeq;
                case "RRACTVT":
                    return data.RelatedDistActvtySeq;
                case "RRDSTSEQ":
                    return data.RelatedDistDistSeq;
                case "RSMWO":
                    return data.SMWorkOrder;
                case "RSMWOITEM":
                    return data.SMWorkOrderItem;
                case "RLOCNAME":
                    return data.LocationName;
                case "ROSTMP":
                    return data.OperatorStamp;
                case "RDSTMP":
                case "RTSTMP":
                    // RDSTMP and RTSTMP both return the whole combined stamp, not only the date or
                    // only the time.
                    return data.DateTimeStamp;
                default:
                    return null;
            }
        }
    }
}
