/*
 * Maps the ABContact entity to named fields, so a generic loader can read and write it through
 * IDataMapper. The field list and the key list name the columns. SetField and GetField translate
 * each column to a property, and the load notifications reach only objects that implement
 * INotifyLoadData. CTDSTMP and CTTSTMP share one DateTimeStamp, split into its date and its time.
 */
using Sage.CRE300.AccountingCore.Entities;
using Sage.Data.CRE;
using System;
using System.Collections.Generic;

namespace Sage.CRE300.AcctgInfrastructure.DataMappers
{
    /// <summary>
    /// AB900040 Contact Maint
    /// </summary>
    public class ABContactDataMapper : IDataMapper
    {
        /// <summary>
        /// For null, or an object without INotifyLoadData, the call does nothing.
        /// </summary>
        public void BeginLoadData(object dataObject)
        {
            INotifyLoadData aBContact = dataObject as INotifyLoadData;
            if (aBContact != null)
            {
                aBContact.BeginLoadData();
            }
        }

        public void EndLoadData(object dataObject)
        {
            INotifyLoadData aBContact = dataObject as INotifyLoadData;
            if (aBContact != null)
            {
                aBContact.EndLoadData();
            }
        }

        /// <summary>
        /// A new list on every call; each name has a case in SetField and in GetField.
        /// </summary>
        public IEnumerable<string> GetFields()
        {
            List<string> fields = new List<string>()
            {
                "CTID", "CTNAME", "CTTYPE", "CTINACT", "CTOSTMP", "CTDSTMP", "CTTSTMP"
            };
            return fields;
        }

        /// <summary>
        /// Only key 0, the column CTID, exists. Other numbers throw NotImplementedException.
        /// </summary>
        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            List<string> strs = new List<string>();
            //AB Contact has 1 Key Numbers. CTID
            switch (keyNum)
            {
                case 0:
                    {
                        strs.Add("CTID");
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
            // A null or non-ABContact object makes SetField do nothing.
            ABContact aBContact = dataObject as ABContact;
            if (aBContact != null)
            {
                DateTime date;
                string str = fieldName;
                switch (str)
                {
                    case "CTID":
                        aBContact.ContactID = (string)value;
                        return;

                    case "CTNAME":
                        aBContact.Contactname = (string)value;
                        return;

                    case "CTTYPE":
                        // CTTYPE needs a boxed short and CTINACT a boxed bool. A different boxed
                        // type throws InvalidCastException, and null throws
                        // NullReferenceException.
                        aBContact.Type = (short)value;
                        return;

                    case "CTINACT":
                        aBContact.Inactive = (bool)value;
                        return;

                    case "CTOSTMP":
                        aBContact.OperatorStamp = (string)value;
                        return;

                    case "CTDSTMP":
                        {
                            // Keeps the current hour, minute and second and takes the date from
                            // the value. A stamp at 10:00:00 and a value of another day at
                            // midnight give that day at 10:00:00.
                            date = (DateTime)value;
                            aBContact.DateTimeStamp = new DateTime(date.Year, date.Month, date.Day, aBContact.DateTimeStamp.Hour, aBContact.DateTimeStamp.Minute, aBContact.DateTimeStamp.Second);
                            return;
                        }
                    case "CTTSTMP":
                        {
                            // Falls through to the time merge after the switch instead of
                            // returning.
                            break;
                        }
                    default:
                        {
                            return;
                        }
                }

                // Takes the time from the value and keeps the stamp's date, so the two stamp
                // fields can be set in either order. Milliseconds are dropped.
                date = (DateTime)value;
                aBContact.DateTimeStamp = new DateTime(aBContact.DateTimeStamp.Year, aBContact.DateTimeStamp.Month, aBContact.DateTimeStamp.Day, date.Hour, date.Minute, date.Second);
            }
        }

        public object GetField(object dataObject, string fieldName)
        {
            // Returns null for a non-ABContact object and for any unknown name alike.
            ABContact aBContact = dataObject as ABContact;
            object obj = null;
            if (aBContact != null)
            {
                string str = fieldName;
                switch (str)
                {
                    case "CTID":
                        {
                            obj = aBContact.ContactID;
                            break;
                        }
                    case "CTNAME":
                        {
                            obj = aBContact.Contactname;
                            break;
                        }
                    case "CTTYPE":
                        {
                            obj = aBContact.Type;
                            break;
                        }
                    case "CTINACT":
                        {
                            obj = aBContact.Inactive;
                            break;
                        }
                    case "CTOSTMP":
                        {
                            obj = aBContact.OperatorStamp;
                            break;
                        }
                    case "CTDSTMP":
                        {
                            // Both stamp names return the complete DateTimeStamp.
                            obj = aBContact.DateTimeStamp;
                            break;
                        }
                    case "CTTSTMP":
                        {
                            obj = aBContact.DateTimeStamp;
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
