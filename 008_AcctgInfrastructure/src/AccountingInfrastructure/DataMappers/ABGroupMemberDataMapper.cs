/*
 * Maps the ABGroupMember entity to named fields for a generic loader working through IDataMapper.
 * Besides the primary key, it answers for two alternate keys whose numbers are listed in
 * AlternateKeys. SetField and GetField translate each column to a property. GMDSTMP and GMTSTMP
 * each update one half of the shared DateTimeStamp. The load notifications reach only objects that
 * implement INotifyLoadData.
 */
using Sage.CRE300.AccountingCore.Entities;
using Sage.Data.CRE;
using System;
using System.Collections.Generic;

namespace Sage.CRE300.AcctgInfrastructure.DataMappers
{
    public class ABGroupMemberDataMapper : IDataMapper
    {
        /// <summary>
        /// Values 10 and 16 are the same numbers GetKeyFields switches on, so a caller passes a
        /// member cast to int. The primary key, 0, has no member here.
        /// </summary>
        public enum AlternateKeys
        {
            GroupContactID_ContactName = 10,
            ContactID = 16
        }

        /// <summary>
        /// For null, or an object without INotifyLoadData, the call does nothing.
        /// </summary>
        public void BeginLoadData(object dataObject)
        {
            INotifyLoadData aBGroupMember = dataObject as INotifyLoadData;
            if (aBGroupMember != null)
            {
                aBGroupMember.BeginLoadData();
            }
        }

        public void EndLoadData(object dataObject)
        {
            INotifyLoadData aBGroupMember = dataObject as INotifyLoadData;
            if (aBGroupMember != null)
            {
                aBGroupMember.EndLoadData();
            }
        }

        /// <summary>
        /// Each call builds a fresh list; every name in it has a case in SetField and in GetField.
        /// </summary>
        public IEnumerable<string> GetFields()
        {
            List<string> fields = new List<string>()
            {
                "GMGCTID", "GMCTID", "GMCTNAM", "GMTYPE", "GMOSTMP", "GMDSTMP", "GMTSTMP"
            };
            return fields;
        }

        /// <summary>
        /// Column order within a key follows the Add calls, for example GMGCTID before GMCTNAM in
        /// key 10. Any number other than 0, 10 or 16 throws NotImplementedException.
        /// </summary>
        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            List<string> strs = new List<string>();
            switch (keyNum)
            {
                case 0: // GMGCTID + GMCTID
                    {
                        strs.Add("GMGCTID");
                        strs.Add("GMCTID");
                        break;
                    }
                case 10: // GMGCTID + GMCTNAM
                    {
                        strs.Add("GMGCTID");
                        strs.Add("GMCTNAM");
                        break;
                    }
                case 16: // GMCTID
                    {
                        strs.Add("GMCTID");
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
            // A null or non-ABGroupMember object makes SetField return without doing anything.
            ABGroupMember aBGroupMember = dataObject as ABGroupMember;
            if (aBGroupMember != null)
            {
                DateTime date;
                string str = fieldName;
                switch (str)
                {
                    case "GMGCTID":
                        aBGroupMember.GroupContactID = (string)value;
                        return;

                    case "GMCTID":
                        aBGroupMember.ContactID = (string)value;
                        return;

                    case "GMCTNAM":
                        aBGroupMember.ContactName = (string)value;
                        return;

                    case "GMTYPE":
                        // GMTYPE needs a boxed short exactly. A boxed int throws
                        // InvalidCastException, and null throws NullReferenceException.
                        aBGroupMember.Type = (short)value;
                        return;

                    case "GMOSTMP":
                        aBGroupMember.OperatorStamp = (string)value;
                        return;

                    case "GMDSTMP":
                        {
                            // Takes year, month and day from the value and keeps hour, minute and
                            // second from the current stamp. A stamp at 07:45:00 and a value of
                            // another day at midnight give that day at 07:45:00.
                            date = (DateTime)value;
                            aBGroupMember.DateTimeStamp = new DateTime(date.Year, date.Month, date.Day, aBGroupMember.DateTimeStamp.Hour, aBGroupMember.DateTimeStamp.Minute, aBGroupMember.DateTimeStamp.Second);
                            return;
                        }
                    case "GMTSTMP":
                        {
                            // Breaks out of the switch so the time merge below runs; every other
                            // known case returns.
                            break;
                        }
                    default:
                        {
                            // Unknown names are ignored without an error.
                            return;
                        }
                }

                // Takes the time from the value and keeps the stamp's date, so GMDSTMP and GMTSTMP
                // may come in either order. A value at 18:20:05 gives the same day at 18:20:05,
                // with milliseconds dropped.
                date = (DateTime)value;
                aBGroupMember.DateTimeStamp = new DateTime(aBGroupMember.DateTimeStamp.Year, aBGroupMember.DateTimeStamp.Month, aBGroupMember.DateTimeStamp.Day, date.Hour, date.Minute, date.Second);
            }
        }

        public object GetField(object dataObject, string fieldName)
        {
            // Returns null for a non-ABGroupMember object and for an unknown name alike.
            ABGroupMember aBGroupMember = dataObject as ABGroupMember;
            object obj = null;
            if (aBGroupMember != null)
            {
                string str = fieldName;
                switch (str)
                {
                    case "GMGCTID":
                        {
                            obj = aBGroupMember.GroupContactID;
                            break;
                        }
                    case "GMCTID":
                        {
                            obj = aBGroupMember.ContactID;
                            break;
                        }
                    case "GMCTNAM":
                        {
                            obj = aBGroupMember.ContactName;
                            break;
                        }
                    case "GMTYPE":
                        {
                            obj = aBGroupMember.Type;
                            break;
                        }
                    case "GMOSTMP":
                        {
                            obj = aBGroupMember.OperatorStamp;
                            break;
                        }
                    case "GMDSTMP":
                        {
                            // GMDSTMP and GMTSTMP both return the whole DateTimeStamp, not just
                            // their own part.
                            obj = aBGroupMember.DateTimeStamp;
                            break;
                        }
                    case "GMTSTMP":
                        {
                            obj = aBGroupMember.DateTimeStamp;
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
