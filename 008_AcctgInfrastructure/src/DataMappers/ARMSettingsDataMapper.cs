/*
 * Transfers twelve settings fields between an ARMSettings object and a record that is addressed by
 * field name. GetFields lists the names, SetField unboxes each incoming value into the matching
 * property, and GetField boxes it back out. The year-end date is the only field that treats DBNull
 * as empty: it becomes a null DateTime? on the way in and goes back out as DBNull. The load hooks
 * are forwarded only to objects that implement INotifyLoadData.
 */
using System;
using System.Collections.Generic;
using Sage.CRE300.AccountingCore.Entities;
using Sage.Data.CRE;

namespace Sage.CRE300.AcctgInfrastructure.DataMappers
{
    /// <summary>
    /// Maps a <see cref="ARMSettings"/> to its record (ARM_MASTER_AR_SETTINGS2).
    /// </summary>
    public class ARMSettingsDataMapper : IDataMapper
    {
        /// <summary>
        /// Forwards to the object's BeginLoadData only when it implements INotifyLoadData; other
        /// objects and null are skipped silently.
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

        /// <summary>
        /// SetField and GetField look fields up by name, so the order of this list has no effect
        /// inside this class. A field that is handled in the switches but left out of this list is
        /// never reported by GetFields.
        /// </summary>
        public IEnumerable<string> GetFields()
        {
            return new List<string> { "MYEAREND", "MUSETAX", "MJCRJNL", "MJADJ", "MJINV", "MJFC", "MJBRET", "MBSAR", "MBSRET", "MBSCCR", "MBSOBR", "MDEFPRE" };
        }

        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            switch (keyNum)
            {
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Silently ignores objects that are not ARMSettings and names that match no case, so a
        /// misspelled field name loses its value without any error.
        /// </summary>
        public void SetField(object dataObject, string fieldName, object value)
        {
            ARMSettings data = dataObject as ARMSettings;
            if (data == null)
            {
                return;
            }
            switch (fieldName)
            {
                case "MYEAREND":
                    // DBNull becomes a null date. Any other value must be a boxed DateTime, or the
                    // unbox throws InvalidCastException.
                    data.YearEndDate = value is DBNull ? (DateTime?)null : (DateTime)value;
                    break;
                case "MUSETAX":
                    data.UsingTaxes = (bool)value;
                    break;
                case "MJCRJNL":
                    // Unboxing needs the exact boxed type, so the journal fields accept only a
                    // boxed byte. A boxed int of the same number, say 3, throws
                    // InvalidCastException.
                    data.EnterCashReceiptsJournal = (byte)value;
                    break;
                case "MJADJ":
                    data.AdjustReceivablesJournal = (byte)value;
                    break;
                case "MJINV":
                    data.EnterInvoicesJournal = (byte)value;
                    break;
                case "MJFC":
                    data.FinanceChargeJournal = (byte)value;
                    break;
                case "MJBRET":
                    data.BillRetainageJournal = (byte)value;
                    break;
                case "MBSAR":
                    data.BalanceSheetAccounts_AccountsReceivable = (string)value;
                    break;
                case "MBSRET":
                    data.BalanceSheetAccounts_RetainageReceivable = (string)value;
                    break;
                case "MBSCCR":
                    data.BalanceSheetAccounts_CustomerCashReceipt = (string)value;
                    break;
                case "MBSOBR":
                    data.BalanceSheetAccounts_OverbilledRetainage = (string)value;
                    break;
                case "MDEFPRE":
                    data.DefaultPrefix = (string)value;
                    break;
            }
        }

        public object GetField(object dataObject, string fieldName)
        {
            ARMSettings data = dataObject as ARMSettings;
            if (data == null)
            {
                return null;
            }
            switch (fieldName)
            {
                case "MYEAREND":
                    // An empty year-end date goes back out as DBNull.Value rather than null, which
                    // keeps it distinct from the null this method returns for an unknown field
                    // name.
                    return data.YearEndDate.HasValue ? (object)data.YearEndDate.Value : DBNull.Value;
                case "MUSETAX":
                    return data.UsingTaxes;
                case "MJCRJNL":
                    return data.EnterCashReceiptsJournal;
                case "MJADJ":
                    return data.AdjustReceivablesJournal;
                case "MJINV":
                    return data.EnterInvoicesJournal;
                case "MJFC":
                    return data.FinanceChargeJournal;
                case "MJBRET":
                    return data.BillRetainageJournal;
                case "MBSAR":
                    return data.BalanceSheetAccounts_AccountsReceivable;
                case "MBSRET":
                    return data.BalanceSheetAccounts_RetainageReceivable;
                case "MBSCCR":
                    return data.BalanceSheetAccounts_CustomerCashReceipt;
                case "MBSOBR":
                    return data.BalanceSheetAccounts_OverbilledRetainage;
                case "MDEFPRE":
                    return data.DefaultPrefix;
                default:
                    return null;
            }
        }
    }
}
