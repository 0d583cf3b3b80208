/*
 * Moves the fields of one transaction row between an ARTransaction object and a record that is
 * addressed by field name. GetFields lists every column name, and GetKeyFields gives the six
 * deposit-and-run fields that form key 0. SetField unboxes each incoming value into its property,
 * and GetField boxes the property back out. TDSTMP and TTSTMP both feed the single DateTimeStamp
 * property, each replacing only its own half, so they can be written in either order. DBNull dates
 * become MinValue or null, and only nullable ones return as DBNull.
 */
using System;
using System.Collections.Generic;
using Sage.CRE300.AccountingCore.Entities;
using Sage.Data.CRE;

namespace Sage.CRE300.AcctgInfrastructure.DataMappers
{
    /// <summary>
    /// Maps a <see cref="ARTransaction"/> to its record (ART_NEW_TRANSACTION).
    /// </summary>
    public class ARTransactionDataMapper : IDataMapper
    {
        /// <summary>
        /// Calls BeginLoadData on the object only when it implements INotifyLoadData; other objects
        /// and null pass through untouched.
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
        /// Counterpart of BeginLoadData with the same type check, so an object that ignores one
        /// hook also ignores the other.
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
        /// The list is built fresh on each call, so a caller may change it without affecting later
        /// calls. A column that is handled in the switches but missing here is never reported.
        /// </summary>
        public IEnumerable<string> GetFields()
        {
            return new List<string> { "TBANK", "TDEPDATE", "TDEPID", "TDEPITEM", "TRUN", "TSEQ", "TCUST", "TSTYPE", "TSDATE", "TSSEQ", "TACTVT", "TDSTSEQ", "TDATE", "TTYPE", "TAMTTYPE", "TINV", "TDRAW", "TREFDATE", "TDUE", "TDISC", "TDITYPENUM", "TDITYPE", "TCRTYPE", "TCR", "TTYPEADJ", "TADJNUM", "TADJTYPE", "TADJ", "TEDIT", "TCONTR", "TCITEM", "TJOB", "TEXTRA", "TCOSTCD", "TCAT", "TTAXGRP", "TTAXID", "TSTATE", "TEXEMPT", "TTAXRATE", "TTAXABLE", "TAPINV", "TAPDSEQ", "TREF", "TDESC", "TDRACR", "TCRACR", "TRETACT", "TTXRETACT", "TDRCASH", "TCRCASH", "TICPAY", "TICREC", "TACCTDATE", "TGLJNL", "TUNITS", "TAMT", "TRET", "TENTLINE", "TRSTYPE", "TRSDATE", "TRSSEQ", "TRACTVT", "TRDSTSEQ", "TGENDATE", "TGENSEQ", "TAPP", "TBATCH", "TBSOURCE", "TDPLOC", "TDPRUN", "TDPSEQ", "TSMWO", "TSMWOITEM", "TLOCNAME", "TCHGCUST", "TOSTMP", "TDSTMP", "TTSTMP" };
        }

        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            switch (keyNum)
            {
                case 0:
                    // Key 0 locates a transaction by bank account, deposit date, deposit id,
                    // deposit item, run and sequence, in that order. TDEPDATE is non-nullable, so
                    // a key read as DBNull holds DateTime.MinValue.
                    return new List<string> { "TBANK", "TDEPDATE", "TDEPID", "TDEPITEM", "TRUN", "TSEQ" };
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Returns without effect when the object is not an ARTransaction. A field name that
        /// matches no case is dropped silently, so a misspelled name loses its value without any
        /// error.
        /// </summary>
        public void SetField(object dataObject, string fieldName, object value)
        {
            ARTransaction data = dataObject as ARTransaction;
            if (data == null)
            {
                return;
            }
            // Every case reads value once and writes one property, except the two stamp cases,
            // which also read DateTimeStamp to keep its other half.
            switch (fieldName)
            {
                case "TBANK":
                    // String columns accept null, but a DBNull value fails this cast with
                    // InvalidCastException; only the date columns below test for DBNull.
                    data.BankAccount = (string)value;
                    break;
                case "TDEPDATE":
                    // DepositDate is not nullable, so an empty database date is stored as
                    // DateTime.MinValue, and GetField later returns that MinValue instead of
                    // DBNull.
                    data.DepositDate = value is DBNull ? DateTime.MinValue : (DateTime)value;
                    break;
                case "TDEPID":
                    data.DepositId = (string)value;
                    break;
                case "TDEPITEM":
                    // Integer columns are unboxed, so the boxed type must match exactly: a ushort
                    // column given a boxed int, even 1, throws InvalidCastException.
                    data.DepositItem = (ushort)value;
                    break;
                case "TRUN":
                    // Run and Sequence are the last two key-0 fields and are unboxed as uint, not
                    // int.
                    data.Run = (uint)value;
                    break;
                case "TSEQ":
                    data.Sequence = (uint)value;
                    break;
                // TCUST, TSTYPE, TSDATE and TSSEQ use the same types as the four key-0 fields of
                // ARStatus: string, byte, DateTime with MinValue for DBNull, and ushort.
                case "TCUST":
                    data.Customer = (string)value;
                    break;
                case "TSTYPE":
                    data.StatusType = (byte)value;
                    break;
                case "TSDATE":
                    data.StatusDate = value is DBNull ? DateTime.MinValue : (DateTime)value;
                    break;
                case "TSSEQ":
                    data.StatusSeq = (ushort)value;
                    break;
                case "TACTVT":
                    data.ActvtySeq = (ushort)value;
                    break;
                case "TDSTSEQ":
                    data.DistSeq = (ushort)value;
                    break;
                case "TDATE":
                    // TransactionDate, ReferenceDate and AccountingDate are all non-nullable, so
                    // each treats DBNull the same way as DepositDate.
                    data.TransactionDate = value is DBNull ? DateTime.MinValue : (DateTime)value;
                    break;
                case "TTYPE":
                    // Type, amount type and the other code columns are unboxed as short; their
                    // numeric meanings are not interpreted here.
                    data.TransactionType = (short)value;
                    break;
                case "TAMTTYPE":
                    data.AmountType = (short)value;
                    break;
                case "TINV":
                    data.Invoice = (string)value;
                    break;
                case "TDRAW":
                    data.Draw = (string)value;
                    break;
                case "TREFDATE":
                    data.ReferenceDate = value is DBNull ? DateTime.MinValue : (DateTime)value;
                    break;
                case "TDUE":
                    // DueDate and DiscountDate are nullable, so DBNull maps to null here, and
                    // GetField turns null back into DBNull.Value.
                    data.DueDate = value is DBNull ? (DateTime?)null : (DateTime)value;
                    break;
                case "TDISC":
                    data.DiscountDate = value is DBNull ? (DateTime?)null : (DateTime)value;
                    break;
                case "TDITYPENUM":
                    // The number and text pairs, such as TDITYPENUM with TDITYPE, are set
                    // independently, and each is stored exactly as given.
                    data.DepItemType_Number = (short)value;
                    break;
                case "TDITYPE":
                    data.DepItemType = (string)value;
                    break;
                case "TCRTYPE":
                    data.CashReceiptType = (short)value;
                    break;
                case "TCR":
                    // CashReceipt here is a string, unlike the double CashReceipt on ARStatus, so
                    // the two entities' like-named properties hold different types.
                    data.CashReceipt = (string)value;
                    break;
                case "TTYPEADJ":
                    data.TypeAdjusted = (short)value;
                    break;
                case "TADJNUM":
                    data.AdjustmentType_Number = (short)value;
                    break;
                case "TADJTYPE":
                    data.AdjustmentType = (string)value;
                    break;
                case "TADJ":
                    data.Adjustment = (string)value;
                    break;
                case "TEDIT":
                    data.EditType = (short)value;
                    break;
                case "TCONTR":
                    data.Contract = (string)value;
                    break;
                case "TCITEM":
                    data.ContractItem = (string)value;
                    break;
                case "TJOB":
                    data.Job = (string)value;
                    break;
                case "TEXTRA":
                    data.Extra = (string)value;
                    break;
                case "TCOSTCD":
                    data.CostCode = (string)value;
                    break;
                case "TCAT":
                    data.Category = (string)value;
                    break;
                case "TTAXGRP":
                    data.TaxGroup = (string)value;
                    break;
                case "TTAXID":
                    data.TaxID = (string)value;
                    break;
                case "TSTATE":
                    data.State = (string)value;
                    break;
                case "TEXEMPT":
                    data.ExemptStatus = (short)value;
                    break;
                case "TTAXRATE":
                    // Money, rate and quantity columns are unboxed as double, so a boxed decimal
                    // or float value throws InvalidCastException.
                    data.TaxRate = (double)value;
                    break;
                case "TTAXABLE":
                    data.Taxable = (double)value;
                    break;
                case "TAPINV":
                    data.APInvoice = (string)value;
                    break;
                case "TAPDSEQ":
                    data.APDistSeq = (ushort)value;
                    // APDistSeq is a ushort, so it holds only values from 0 to 65535.
                    break;
                case "TREF":
                    data.Reference = (string)value;
                    break;
                case "TDESC":
                    data.Description = (string)value;
                    break;
                case "TDRACR":
                    data.DebitAccount_Accrual = (string)value;
                    break;
                case "TCRACR":
                    data.CreditAccount_Accrual = (string)value;
                    break;
                case "TRETACT":
                    data.RetainageAccount = (string)value;
                    break;
                case "TTXRETACT":
                    data.TaxRetainageAccount = (string)value;
                    break;
                case "TDRCASH":
                    data.DebitAccount_Cash = (string)value;
                    break;
                case "TCRCASH":
                    data.CreditAccount_Cash = (string)value;
                    break;
                case "TICPAY":
                    data.IntercompanyPayable = (string)value;
                    break;
                case "TICREC":
                    data.IntercompanyReceivable = (string)value;
                    break;
                case "TACCTDATE":
                    data.AccountingDate = value is DBNull ? DateTime.MinValue : (DateTime)value;
                    break;
                case "TGLJNL":
                    // GLJournal unboxes as byte, unlike the short used by the type and status code
                    // columns.
                    data.GLJournal = (byte)value;
                    break;
                case "TUNITS":
                    data.Units = (double)value;
                    break;
                case "TAMT":
                    data.Amount = (double)value;
                    break;
                case "TRET":
                    data.Retainage = (double)value;
                    break;
                case "TENTLINE":
                    data.EntryLine = (ushort)value;
                    break;
                case "TRSTYPE":
                    data.RelatedStatusType = (byte)value;
                    break;
                case "TRSDATE":
                    // RelatedStatusDate is nullable while StatusDate is not, so a missing related
                    // status date stays null rather than becoming MinValue.
                    data.RelatedStatusDate = value is DBNull ? (DateTime?)null : (DateTime)value;
                    break;
                case "TRSSEQ":
                    data.RelatedStatusSeq = (ushort)value;
                    break;
                case "TRACTVT":
                    data.RelatedActvtySeq = (ushort)value;
                    break;
                case "TRDSTSEQ":
                    data.RelatedDistSeq = (ushort)value;
                    break;
                case "TGENDATE":
                    // GenerationDate and GenerationSeq follow the same handling as SGENDATE and
                    // SGENSEQ in ARStatus: a nullable date and a uint sequence.
                    data.GenerationDate = value is DBNull ? (DateTime?)null : (DateTime)value;
                    break;
                case "TGENSEQ":
                    data.GenerationSeq = (uint)value;
                    break;
                case "TAPP":
                    data.ApplicationofOrigin = (string)value;
                    break;
                case "TBATCH":
                    data.Batch = (string)value;
                    break;
                case "TBSOURCE":
                    data.BatchSource = (short)value;
                    break;
                case "TDPLOC":
                    data.DPOriginalLocation = (string)value;
                    break;
                case "TDPRUN":
                    // The DP run number and sequence use uint, the same type as Run and Sequence
                    // in key 0.
                    data.DPRunNumber = (uint)value;
                    break;
                case "TDPSEQ":
                    data.DPSequence = (uint)value;
                    break;
                case "TSMWO":
                    data.SMWorkOrder = (string)value;
                    break;
                case "TSMWOITEM":
                    data.SMWorkOrderItem = (string)value;
                    break;
                case "TLOCNAME":
                    data.LocationName = (string)value;
                    break;
                case "TCHGCUST":
                    // TCHGCUST unboxes as bool, so the record must supply a boolean, not a 0 or 1
                    // integer.
                    data.ChangeCustomer = (bool)value;
                    break;
                case "TOSTMP":
                    data.OperatorStamp = (string)value;
                    break;
                case "TDSTMP":
                    // Keeps hour, minute and second of the current stamp and takes the day from
                    // the incoming value. If DateTimeStamp is at 09:15:40, the result is the new
                    // day at 09:15:40. Milliseconds are lost, and DBNull gives the date part of
                    // DateTime.MinValue.
                    DateTime date = value is DBNull ? DateTime.MinValue : (DateTime)value;
                    data.DateTimeStamp = new DateTime(date.Year, date.Month, date.Day, data.DateTimeStamp.Hour, data.DateTimeStamp.Minute, data.DateTimeStamp.Second);
                    break;
                case "TTSTMP":
                    // Keeps the current stamp's date and replaces only the time of day, so TDSTMP
                    // then TTSTMP, and TTSTMP then TDSTMP, end with the same DateTimeStamp.
                    DateTime time = value is DBNull ? DateTime.MinValue : (DateTime)value;
                    data.DateTimeStamp = new DateTime(data.DateTimeStamp.Year, data.DateTimeStamp.Month, data.DateTimeStamp.Day, time.Hour, time.Minute, time.Second);
                    break;
            }
        }

        /// <summary>
        /// Returns null for objects of another type and for unknown names. Nullable dates use
        /// DBNull.Value instead, so an empty date stays distinct from an unknown field.
        /// </summary>
        public object GetField(object dataObject, string fieldName)
        {
            ARTransaction data = dataObject as ARTransaction;
            if (data == null)
            {
                return null;
            }
            // Each case returns the property that SetField writes for the same name.
            switch (fieldName)
            {
                case "TBANK":
                    return data.BankAccount;
                case "TDEPDATE":
                    // Non-nullable dates come back as DateTime values even when they were loaded
                    // from DBNull, so a round trip writes DateTime.MinValue where the source was
                    // empty.
                    return data.DepositDate;
                case "TDEPID":
                    return data.DepositId;
                case "TDEPITEM":
                    return data.DepositItem;
                case "TRUN":
                    return data.Run;
                case "TSEQ":
                    return data.Sequence;
                case "TCUST":
                    return data.Customer;
                case "TSTYPE":
                    return data.StatusType;
                case "TSDATE":
                    return data.StatusDate;
                case "TSSEQ":
                    return data.StatusSeq;
                case "TACTVT":
                    return data.ActvtySeq;
                case "TDSTSEQ":
                    return data.DistSeq;
                case "TDATE":
                    return data.TransactionDate;
                case "TTYPE":
                    return data.TransactionType;
                case "TAMTTYPE":
                    return data.AmountType;
                case "TINV":
                    return data.Invoice;
                case "TDRAW":
                    return data.Draw;
                case "TREFDATE":
                    return data.ReferenceDate;
                case "TDUE":
                    // Nullable dates with no value are returned as DBNull.Value, the inverse of
                    // the DBNull test in SetField.
                    return data.DueDate.HasValue ? (object)data.DueDate.Value : DBNull.Value;
                case "TDISC":
                    return data.DiscountDate.HasValue ? (object)data.DiscountDate.Value : DBNull.Value;
                case "TDITYPENUM":
                    // Each value is returned boxed in the property's own type, for example a short
                    // here, so callers that unbox it must use that same type.
                    return data.DepItemType_Number;
                case "TDITYPE":
                    return data.DepItemType;
                case "TCRTYPE":
                    return data.CashReceiptType;
                case "TCR":
                    return data.CashReceipt;
                case "TTYPEADJ":
                    return data.TypeAdjusted;
                case "TADJNUM":
                    return data.AdjustmentType_Number;
                case "TADJTYPE":
                    return data.AdjustmentType;
                case "TADJ":
                    return data.Adjustment;
                case "TEDIT":
                    return data.EditType;
                case "TCONTR":
                    return data.Contract;
                case "TCITEM":
                    return data.ContractItem;
                case "TJOB":
                    return data.Job;
                case "TEXTRA":
                    return data.Extra;
                case "TCOSTCD":
                    return data.CostCode;
                case "TCAT":
                    return data.Category;
                case "TTAXGRP":
                    return data.TaxGroup;
                case "TTAXID":
                    return data.TaxID;
                case "TSTATE":
                    return data.State;
                case "TEXEMPT":
                    return data.ExemptStatus;
                case "TTAXRATE":
                    return data.TaxRate;
                case "TTAXABLE":
                    return data.Taxable;
                case "TAPINV":
                    return data.APInvoice;
                case "TAPDSEQ":
                    return data.APDistSeq;
                case "TREF":
                    return data.Reference;
                case "TDESC":
                    return data.Description;
                case "TDRACR":
                    return data.DebitAccount_Accrual;
                case "TCRACR":
                    return data.CreditAccount_Accrual;
                case "TRETACT":
                    return data.RetainageAccount;
                case "TTXRETACT":
                    return data.TaxRetainageAccount;
                case "TDRCASH":
                    return data.DebitAccount_Cash;
                case "TCRCASH":
                    return data.CreditAccount_Cash;
                case "TICPAY":
                    return data.IntercompanyPayable;
                case "TICREC":
                    return data.IntercompanyReceivable;
                case "TACCTDATE":
                    return data.AccountingDate;
                case "TGLJNL":
                    return data.GLJournal;
                case "TUNITS":
                    return data.Units;
                case "TAMT":
                    return data.Amount;
                case "TRET":
                    return data.Retainage;
                case "TENTLINE":
                    return data.EntryLine;
                case "TRSTYPE":
                    return data.RelatedStatusType;
                case "TRSDATE":
                    return data.RelatedStatusDate.HasValue ? (object)data.RelatedStatusDate.Value : DBNull.Value;
                case "TRSSEQ":
                    return data.RelatedStatusSeq;
                case "TRACTVT":
                    return data.RelatedActvtySeq;
                case "TRDSTSEQ":
                    return data.RelatedDistSeq;
                case "TGENDATE":
                    return data.GenerationDate.HasValue ? (object)data.GenerationDate.Value : DBNull.Value;
                case "TGENSEQ":
                    return data.GenerationSeq;
                case "TAPP":
                    return data.ApplicationofOrigin;
                case "TBATCH":
                    return data.Batch;
                case "TBSOURCE":
                    return data.BatchSource;
                case "TDPLOC":
                    return data.DPOriginalLocation;
                case "TDPRUN":
                    return data.DPRunNumber;
                case "TDPSEQ":
                    return data.DPSequence;
                case "TSMWO":
                    return data.SMWorkOrder;
                case "TSMWOITEM":
                    return data.SMWorkOrderItem;
                case "TLOCNAME":
                    return data.LocationName;
                case "TCHGCUST":
                    return data.ChangeCustomer;
                case "TOSTMP":
                    return data.OperatorStamp;
                case "TDSTMP":
                // Both stamp names return the full DateTimeStamp, date and time together; no part
                // is split off here.
                case "TTSTMP":
                    return data.DateTimeStamp;
                default:
                    return null;
            }
        }
    }
}
