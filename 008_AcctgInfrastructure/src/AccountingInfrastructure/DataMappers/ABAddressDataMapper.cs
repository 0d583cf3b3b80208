/*
 * Maps the ABAddress entity to named fields, so a generic loader can read and write it one column
 * at a time through IDataMapper. GetFields lists the names the mapper understands, and
 * GetKeyFields gives the columns of key 0. SetField and GetField move single values between those
 * names and the entity's properties. BeginLoadData and EndLoadData pass through only to objects
 * that implement INotifyLoadData, so they can wrap a series of SetField calls. The two fields
 * ADSTMP and ATSTMP share one DateTimeStamp: the first carries its date and the second its time.
 */
using Sage.CRE300.AccountingCore.Entities;
using Sage.Data.CRE;
using System;
using System.Collections.Generic;

namespace Sage.CRE300.AcctgInfrastructure.DataMappers
{
    public class ABAddressDataMapper : IDataMapper
    {
        /// <summary>
        /// An object that is null or does not implement INotifyLoadData makes this call do nothing,
        /// with no error.
        /// </summary>
        public void BeginLoadData(object dataObject)
        {
            INotifyLoadData aBAddress = dataObject as INotifyLoadData;
            if (aBAddress != null)
            {
                aBAddress.BeginLoadData();
            }
        }

        /// <summary>
        /// Uses the same type test as BeginLoadData, so an object that gets one notification also
        /// gets the other.
        /// </summary>
        public void EndLoadData(object dataObject)
        {
            INotifyLoadData aBAddress = dataObject as INotifyLoadData;
            if (aBAddress != null)
            {
                aBAddress.EndLoadData();
            }
        }

        /// <summary>
        /// Each call builds a new list, so changing the returned list does not affect later calls.
        /// Every name here has a case in SetField and in GetField, so adding a column means
        /// changing all three places.
        /// </summary>
        public IEnumerable<string> GetFields()
        {
            List<string> fields = new List<string>()
            {
                "ACTID", "ATYPE", "AADD1", "AADD2", "AADD3", "AADD4", "ACITY", "ASTATE", "APSTLCD", "ACNTRY", "AOSTMP", "ADSTMP", "ATSTMP"
            };
            return fields;
        }

        /// <summary>
        /// Only key 0 is known, made of ACTID then ATYPE in that order. Any other number throws
        /// NotImplementedException instead of returning an empty list.
        /// </summary>
        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            List<string> strs = new List<string>();
            //AB Address has 1 Key Numbers. ACTID+ATYPE
            switch (keyNum)
            {
                case 0:
                    {
                        strs.Add("ACTID");
                        strs.Add("ATYPE");
                        break;
                    }
                default:
                    {
                        throw new NotImplementedException();
                    }
            }
            return strs;
        }

        public void SetField(object dataObject, string fieldName, object value)
        {
            // A null or non-ABAddress object skips the whole switch, so nothing is set and no
            // error is raised.
            ABAddress aBAddress = dataObject as ABAddress;
            if (aBAddress != null)
            {
                DateTime date;
                string str = fieldName;
                switch (str)
                {
                    case "ACTID":
                        aBAddress.ContactID = (string)value;
                        return;

                    case "ATYPE":
                        // Unboxing needs a boxed short exactly: a boxed int of the same number
                        // throws InvalidCastException, and a null value throws
                        // NullReferenceException. The string cases accept null and store it.
                        aBAddress.AddressType = (short)value;
                        return;

                    case "AADD1":
                        aBAddress.Address1 = (string)value;
                        return;

                    case "AADD2":
                        aBAddress.Address2 = (string)value;
                        return;

                    case "AADD3":
                        aBAddress.Address3 = (string)value;
                        return;

                    case "AADD4":
                        aBAddress.Address4 = (string)value;
                        return;

                    case "ACITY":
                        aBAddress.City = (string)value;
                        return;

                    case "ASTATE":
                        aBAddress.State = (string)value;
                        return;

                    case "APSTLCD":
                        aBAddress.PostalCode = (string)value;
                        return;

                    case "ACNTRY":
                        aBAddress.Country = (string)value;
                        return;

                    case "AOSTMP":
                        aBAddress.OperatorStamp = (string)value;
                        return;

                    case "ADSTMP":
                        {
                            // Only the date part is replaced: year, month and day come from the
                            // value, and hour, minute and second stay from the current stamp. With
                            // a stamp at 08:30:00 and a value of another day at midnight, the
                            // result is that day at 08:30:00. Milliseconds are dropped and Kind
                            // becomes Unspecified.
                            date = (DateTime)value;
                            aBAddress.DateTimeStamp = new DateTime(date.Year, date.Month, date.Day, aBAddress.DateTimeStamp.Hour, aBAddress.DateTimeStamp.Minute, aBAddress.DateTimeStamp.Second);
                            return;
                        }
                    case "ATSTMP":
                        {
                            // ATSTMP leaves the switch instead of returning, so it reaches the
                            // time-merging step below.
                            break;
                        }
                    default:
                        {
                            return;
                        }
                }

                // Takes the time part from the value and keeps the date part of the stamp, so
                // ADSTMP and ATSTMP can arrive in either order and the stamp still ends up with
                // both. A stamp at 00:00:00 and a value at 14:15:20 give the same day at 14:15:20.
                date = (DateTime)value;
                aBAddress.DateTimeStamp = new DateTime(aBAddress.DateTimeStamp.Year, aBAddress.DateTimeStamp.Month, aBAddress.DateTimeStamp.Day, date.Hour, date.Minute, date.Second);
            }
        }

        public object GetField(object dataObject, string fieldName)
        {
            // Returns null both for an object that is not an ABAddress and for an unknown name, so
            // null alone cannot tell an empty value from a bad name.
            ABAddress aBAddress = dataObject as ABAddress;
            object obj = null;
            if (aBAddress != null)
            {
                string str = fieldName;
                switch (str)
                {
                    case "ACTID":
                        {
                            obj = aBAddress.ContactID;
                            break;
                        }
                    case "ATYPE":
                        {
                            obj = aBAddress.AddressType;
                            break;
                        }
                    case "AADD1":
                        {
                            obj = aBAddress.Address1;
                            break;
                        }
                    case "AADD2":
                        {
                            obj = aBAddress.Address2;
                            break;
                        }
                    case "AADD3":
                        {
                            obj = aBAddress.Address3;
                            break;
                        }
                    case "AADD4":
                        {
                            obj = aBAddress.Address4;
                            break;
                        }
                    case "ACITY":
                        {
                            obj = aBAddress.City;
                            break;
                        }
                    case "ASTATE":
                        {
                            obj = aBAddress.State;
                            break;
                        }
                    case "APSTLCD":
                        {
                            obj = aBAddress.PostalCode;
                            break;
                        }
                    case "ACNTRY":
                        {
                            obj = aBAddress.Country;
                            break;
                        }
                    case "AOSTMP":
                        {
                            obj = aBAddress.OperatorStamp;
                            break;
                        }
                    case "ADSTMP":
                        {
                            // ADSTMP and ATSTMP both return the whole DateTimeStamp; the reader
                            // has to take the date or time part it needs.
                            obj = aBAddress.DateTimeStamp;
                            break;
                        }
                    case "ATSTMP":
                        {
                            obj = aBAddress.DateTimeStamp;
                            break;
                        }
                    default:
                        {
                            break;
                        }
                }
            }
            return obj;
        }
    }
}
