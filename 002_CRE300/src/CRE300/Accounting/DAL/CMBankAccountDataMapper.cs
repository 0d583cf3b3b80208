/*
 * Translates between a CMBankAccount and named record fields. GetFields lists the eight field
 * codes, and GetKeyFields gives the code that makes up key 0. SetField and GetField copy one field
 * at a time by switching on the code. BeginLoadData and EndLoadData bracket a load by forwarding
 * to the object when it implements INotifyLoadData. GetFields, both switches and GetKeyFields must
 * stay in step, because a code that is missing from a switch is skipped without error.
 */
using System;
using System.Collections.Generic;
using Sage.CRE300.Accounting.Domain;
using Sage.Data.CRE;

namespace Sage.CRE300.Accounting.DAL
{
    /// <summary>
    /// Maps a <see cref="CMBankAccount"/> to its record (CMM_MASTER_BANK_ACCOUNT).
    /// </summary>
    public class CMBankAccountDataMapper : IDataMapper
    {
        /// <summary>
        /// Does nothing when the object does not implement INotifyLoadData, so plain objects can be
        /// loaded too.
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
        /// A new list is built on each call, so a caller may change it without affecting later
        /// calls.
        /// </summary>
        public IEnumerable<string> GetFields()
        {
            return new List<string> { "BACCT", "BDESC", "BGLCASH", "BVALPR", "BVALAR", "BVALAP", "BVALPM", "BVALRM" };
        }

        /// <summary>
        /// Only key 0 exists, and it is made of BACCT alone; any other key number throws
        /// NotImplementedException.
        /// </summary>
        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            switch (keyNum)
            {
                case 0:
                    return new List<string> { "BACCT" };
                default:
                    throw new NotImplementedException();
            }
        }

        public void SetField(object dataObject, string fieldName, object value)
        {
            // A null or wrong-typed object is ignored rather than reported.
            CMBankAccount data = dataObject as CMBankAccount;
            if (data == null)
            {
                return;
            }
            switch (fieldName)
            {
                case "BACCT":
                    data.BankAccount = (string)value;
                    break;
                case "BDESC":
                    data.Description = (string)value;
                    break;
                case "BGLCASH":
                    data.GLCashAccount = (string)value;
                    break;
                // The bool casts unbox, so a value of any other type, such as a boxed int 1,
                // throws InvalidCastException, and a null value throws NullReferenceException; the
                // string casts accept null.
                case "BVALPR":
                    data.ValidPRBankAccount = (bool)value;
                    break;
                case "BVALAR":
                    data.ValidRcvblsBankAcct = (bool)value;
                    break;
                case "BVALAP":
                    data.ValidAPBankAccount = (bool)value;
                    break;
                case "BVALPM":
                    data.ValidPMBankAccount = (bool)value;
                    break;
                case "BVALRM":
                    data.ValidRMBankAccount = (bool)value;
                    break;
            }
        }

        public object GetField(object dataObject, string fieldName)
        {
            CMBankAccount data = dataObject as CMBankAccount;
            if (data == null)
            {
                return null;
            }
            switch (fieldName)
            {
                case "BACCT":
                    return data.BankAccount;
                case "BDESC":
                    return data.Description;
                case "BGLCASH":
                    return data.GLCashAccount;
                case "BVALPR":
                    return data.ValidPRBankAccount;
                case "BVALAR":
                    return data.ValidRcvblsBankAcct;
                case "BVALAP":
                    return data.ValidAPBankAccount;
                case "BVALPM":
                    return data.ValidPMBankAccount;
                case "BVALRM":
                    return data.ValidRMBankAccount;
                // An unknown code, like a wrong-typed object, yields null, which a caller cannot
                // tell apart from a null string field.
                default:
                    return null;
            }
        }
    }
}
