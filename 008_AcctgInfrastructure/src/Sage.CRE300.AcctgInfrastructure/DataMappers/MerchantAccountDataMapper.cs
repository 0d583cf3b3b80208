/*
 * Maps the fields of a MerchantAccount object to and from named fields for generic data access
 * code. SetField and GetField switch on the name to reach a property, GetFields lists the six
 * names, and GetKeyFields supports key numbers 0 and 4. MADSTMP and MATSTMP both write the single
 * DateTimeStamp property: one sets its date part and the other sets its time part.
 */
using System;
using System.Collections.Generic;
using System.Security;
using Sage.CRE300.AccountingCore;
using Sage.CRE300.Accounting;
using Sage.CRE300.AccountingCore.Entities;
using Sage.Data.CRE;

namespace Sage.CRE300.AcctgInfrastructure.DataMappers
{
    /// <summary>
    /// The Data Mapper is responsible for retrieval and saving of data for a single BOS entity.
    /// </summary>
    public class MerchantAccountDataMapper : IDataMapper
    {
        #region IDataMapper Members

        /// <summary>
        /// Passes the call on only when the object implements INotifyLoadData; otherwise, or for
        /// null, nothing happens.
        /// </summary>
        public void BeginLoadData(object dataObject)
        {
            INotifyLoadData iLoadData = dataObject as INotifyLoadData;
            if (iLoadData != null)
                iLoadData.BeginLoadData();
        }

        /// <summary>
        /// Same pass-through as BeginLoadData, ending the load on the object.
        /// </summary>
        public void EndLoadData(object dataObject)
        {
            INotifyLoadData iLoadData = dataObject as INotifyLoadData;
            if (iLoadData != null)
                iLoadData.EndLoadData();
        }

        /// <summary>
        /// A fresh list on every call; these names are the complete set that SetField and GetField
        /// handle.
        /// </summary>
        public IEnumerable<string> GetFields()
        {
            return new List<string>()
            {
                "MAID",
                "MASPSID",
                "MASPSKY",
                "MABANK",
                "MADSTMP",
                "MATSTMP"
            };

        }

        /// <summary>
        /// Returns a one-field key for each key number that is supported.
        /// </summary>
        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            List<string> listOfFieldList = new List<string>();
            switch (keyNum)
            {
                case 0:
                    listOfFieldList.Add("MAID");
                    break;

                // Key numbers 1 to 3 fall through to the default and throw, so only 0 and 4 are
                // valid.
                case 4:
                    listOfFieldList.Add("MABANK");
                    break;


                // Any key number without a case throws NotImplementedException.
                default:
                    throw new NotImplementedException();
            }

            return listOfFieldList;
        }

        /// <summary>
        /// Ignores objects of other types and unknown names. All non-stamp fields are strings, so a
        /// null value is accepted and stored as null.
        /// </summary>
        public void SetField(object dataObject, string fieldName, object value)
        {
            MerchantAccount targetDataObject = dataObject as MerchantAccount;
            if (targetDataObject != null)
            {
                switch (fieldName)
                {
                    case "MAID":
                        targetDataObject.MerchantAccountID = (string)value; break;
                    case "MASPSID":
                        targetDataObject.SPSMerchantID = (string)value; break;
                    case "MASPSKY":
                        targetDataObject.SPSMerchantKey = (string)value; break;
                    case "MABANK":
                        targetDataObject.BankAccount = (string)value; break;
                    // Keeps the current time of day and takes only year, month and day from the
                    // value; milliseconds are lost.
                    case "MADSTMP":
                        var datestamp = (DateTime)value;
                        targetDataObject.DateTimeStamp = new DateTime(datestamp.Year, datestamp.Month, datestamp.Day,
                            targetDataObject.DateTimeStamp.Hour, targetDataObject.DateTimeStamp.Minute,
                            targetDataObject.DateTimeStamp.Second);
                        break;
                    // Keeps the current date and takes hour, minute and second from the value, so
                    // the date and time fields can be applied in either order.
                    case "MATSTMP":
                        var timestamp = (DateTime)value;
                        targetDataObject.DateTimeStamp = new DateTime(targetDataObject.DateTimeStamp.Year,
                            targetDataObject.DateTimeStamp.Month, targetDataObject.DateTimeStamp.Day,
                            timestamp.Hour, timestamp.Minute, timestamp.Second);
                        break;
                }
            }
        }

        /// <summary>
        /// Yields null for another object type or an unknown name.
        /// </summary>
        public object GetField(object dataObject, string fieldName)
        {
            MerchantAccount targetDataObject = dataObject as MerchantAccount;
            object propValue = null;

            if (targetDataObject != null)
            {
                switch (fieldName)
                {
                    case "MAID":
                        propValue = targetDataObject.MerchantAccountID; break;
                    case "MASPSID":
                        propValue = targetDataObject.SPSMerchantID; break;
                    case "MASPSKY":
                        propValue = targetDataObject.SPSMerchantKey; break;
                    case "MABANK":
                        propValue = targetDataObject.BankAccount; break;
                    // Both stamp names return the full DateTimeStamp.
                    case "MADSTMP":
                        propValue = targetDataObject.DateTimeStamp; break;
                    case "MATSTMP":
                        propValue = targetDataObject.DateTimeStamp; break;
                }
            }
            return propValue;
        }
        #endregion
    }
}
