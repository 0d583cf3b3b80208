/*
 * Maps the ABCompany entity to named fields, so a generic loader can move it column by column
 * through IDataMapper. GetFields lists the accepted names, and GetKeyFields gives the single
 * column of key 0. SetField unboxes each incoming value to the type its column needs: string,
 * bool, short, uint or ushort. GetField returns the property boxed as object. CDSTMP and CTSTMP
 * both write the one DateTimeStamp, each keeping the part the other one set. The load
 * notifications reach only objects that implement INotifyLoadData.
 */
using Sage.CRE300.AccountingCore.Entities;
using Sage.Data.CRE;
using System;
using System.Collections.Generic;

namespace Sage.CRE300.AcctgInfrastructure.DataMappers
{
    public class ABCompanyDataMapper : IDataMapper
    {
        /// <summary>
        /// The notification is passed on only when the object implements INotifyLoadData.
        /// Otherwise, including for null, the call does nothing.
        /// </summary>
        public void BeginLoadData(object dataObject)
        {
            INotifyLoadData aBCompany = dataObject as INotifyLoadData;
            if (aBCompany != null)
            {
                aBCompany.BeginLoadData();
            }
        }

        /// <summary>
        /// Uses the same type test as BeginLoadData, so the two notifications reach the same
        /// objects.
        /// </summary>
        public void EndLoadData(object dataObject)
        {
            INotifyLoadData aBCompany = dataObject as INotifyLoadData;
            if (aBCompany != null)
            {
                aBCompany.EndLoadData();
            }
        }

        /// <summary>
        /// Each call builds a fresh list. Every name in it has a matching case in SetField and in
        /// GetField, so a new column needs all three places changed together.
        /// </summary>
        public IEnumerable<string> GetFields()
        {
            List<string> fields = new List<string>()
            {
                "CCTID", "CNAME", "CSORTAS", "CLOC", "CREGION", "CTYPE", "CMBE", "CWBE", "CSBE", "CDBE", "CVBE", "CPRICID", "CAPCID", "CESTCID", "CBILCID", "CPRIPHN", "CPRIFAX", "COTHPH1", "COTHPH2", "COTHPH3", "CEMAIL", "CWEB", "CSNDVIA",  "CESTVND", "CINACTV", "CESTSUB", "CMISCCD", "CSUBGRP", "CCURREN", "CCRMTYP", "COSTMP", "CDSTMP", "CTSTMP"
            };
            return fields;
        }

        /// <summary>
        /// Key 0, the single column CCTID, is the only key. Any other number throws
        /// NotImplementedException.
        /// </summary>
        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            List<string> strs = new List<string>();
            //AB Company has 1 Key Numbers. CCTID
            switch (keyNum)
            {
                case 0:
                    {
                        strs.Add("CCTID");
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
            // If the object is null or not an ABCompany, nothing in the switch runs and the call
            // returns quietly.
            ABCompany aBCompany = dataObject as ABCompany;
            if (aBCompany != null)
            {
                DateTime date;
                string str = fieldName;
                switch (str)
                {
                    case "CCTID":
                        // The string cases accept a null value, since casting null to string
                        // succeeds, and store it as it is.
                        aBCompany.ContactID = (string)value;
                        return;

                    case "CNAME":
                        aBCompany.CompanyName = (string)value;
                        return;

                    case "CSORTAS":
                        aBCompany.SortAs = (string)value;
                        return;

                    case "CLOC":
                        aBCompany.Location = (string)value;
                        return;

                    case "CREGION":
                        aBCompany.Region = (string)value;
                        return;

                    case "CTYPE":
                        aBCompany.Type = (string)value;
                        return;

                    case "CMBE":
                        // The five flag columns, CMBE through CVBE, need a boxed bool. A null
                        // value throws NullReferenceException, and any other boxed type throws
                        // InvalidCastException.
                        aBCompany.MBE = (bool)value;
                        return;

                    case "CWBE":
                        aBCompany.WBE = (bool)value;
                        return;
                    
                    case "CSBE":
                        aBCompany.SBE = (bool)value;
                        return;
                    
                    case "CDBE":
                        aBCompany.DBE = (bool)value;
                        return;
                    
                    case "CVBE":
                        aBCompany.VBE = (bool)value;
                        return;

                    case "CPRICID":
                        // CPRICID, CAPCID, CESTCID and CBILCID are stored as plain strings;
                        // nothing here checks them against any other record.
                        aBCompany.PrimaryContactID = (string)value;
                        return;

                    case "CAPCID":
                        aBCompany.APContactID = (string)value;
                        return;

                    case "CESTCID":
                        aBCompany.EstimatingContactID = (string)value;
                        return;

                    case "CBILCID":
                        aBCompany.BillingContactID = (string)value;
                        return;

                    case "CPRIPHN":
                        aBCompany.PrimaryPhone = (string)value;
                        return;

                    case "CPRIFAX":
                        aBCompany.PrimaryFax = (string)value;
                        return;

                    case "COTHPH1":
                        aBCompany.CompanyPhone1 = (string)value;
                        return;

                    case "COTHPH2":
                        aBCompany.CompanyPhone2 = (string)value;
                        return;

                    case "COTHPH3":
                        aBCompany.CompanyPhone3 = (string)value;
                        return;

                    case "CEMAIL":
                        aBCompany.EmailAddress = (string)value;
                        return;

                    case "CWEB":
                        aBCompany.WebAddress = (string)value;
                        return;

                    case "CSNDVIA":
                        // CSNDVIA must arrive as a boxed short. A boxed int holding the same
                        // number still throws InvalidCastException, because unboxing does not
                        // convert between types.
                        aBCompany.SendVia = (short)value;
                        return;

                    case "CESTVND":
                        aBCompany.EstimatingVendor = (bool)value;
                        return;

                    case "CINACTV":
                        aBCompany.Inactive = (bool)value;
                        return;

                    case "CESTSUB":
                        // CESTSUB unboxes to uint and CMISCCD to ushort, so the source must supply
                        // exactly those unsigned types. A boxed int or long fails even for a small
                        // value such as 5.
                        aBCompany.EstimatingSubNumber = (uint)value;
                        return;

                    case "CMISCCD":
                        aBCompany.MiscCode = (ushort)value;
                        return;

                    case "CSUBGRP":
                        aBCompany.SubGroup = (string)value;
                        return;

                    case "CCURREN":
                        aBCompany.Currency = (string)value;
                        return;

                    case "CCRMTYP":
                        aBCompany.CRMType = (string)value;
                        return;

                    case "COSTMP":
                        aBCompany.OperatorStamp = (string)value;
                        return;

                    case "CDSTMP":
                        {
                            // CDSTMP sets only the date: year, month and day come from the value,
                            // and hour, minute and second come from the current DateTimeStamp. If
                            // the stamp reads 09:05:30 and the value is another day at midnight,
                            // the result is that day at 09:05:30. Fractions of a second are
                            // dropped.
                            date = (DateTime)value;
                            aBCompany.DateTimeStamp = new DateTime(date.Year, date.Month, date.Day, aBCompany.DateTimeStamp.Hour, aBCompany.DateTimeStamp.Minute, aBCompany.DateTimeStamp.Second);
                            return;
                        }
                    case "CTSTMP":
                        {
                            // CTSTMP breaks out of the switch instead of returning, so it reaches
                            // the time-merging step after it.
                            break;
                        }
                    default:
                        {
                            // Names that are not in GetFields are ignored without an error.
                            return;
                        }
                }

                // Merges the time of the value into the date already held, so CDSTMP and CTSTMP
                // can be set in either order. A stamp at 00:00:00 and a value at 16:45:10 give the
                // same day at 16:45:10. Both merges build a new DateTime whose Kind is
                // Unspecified.
                date = (DateTime)value;
                aBCompany.DateTimeStamp = new DateTime(aBCompany.DateTimeStamp.Year, aBCompany.DateTimeStamp.Month, aBCompany.DateTimeStamp.Day, date.Hour, date.Minute, date.Second);
            }
        }

        public object GetField(object dataObject, string fieldName)
        {
            // A null or non-ABCompany object leaves obj null, the same result as an unknown field
            // name.
            ABCompany aBCompany = dataObject as ABCompany;
            object obj = null;
            if (aBCompany != null)
            {
                string str = fieldName;
                switch (str)
                {
                    case "CCTID":
                        {
                            obj = aBCompany.ContactID;
                            break;
                        }
                    case "CNAME":
                        {
                            obj = aBCompany.CompanyName;
                            break;
                        }
                    case "CSORTAS":
                        {
                            obj = aBCompany.SortAs;
                            break;
                        }
                    case "CLOC":
                        {
                            obj = aBCompany.Location;
                            break;
                        }
                    case "CREGION":
                        {
                            obj = aBCompany.Region;
                            break;
                        }
                    case "CTYPE":
                        {
                            obj = aBCompany.Type;
                            break;
                        }
                    case "CMBE":
                        {
                            obj = aBCompany.MBE;
                            break;
                        }
                    case "CWBE":
                        {
                            obj = aBCompany.WBE;
                            break;
                        }
                    case "CSBE":
                        {
                            obj = aBCompany.SBE;
                            break;
                        }
                    case "CDBE":
                        {
                            obj = aBCompany.DBE;
                            break;
                        }
                    case "CVBE":
                        {
                            obj = aBCompany.VBE;
                            break;
                        }
                    case "CPRICID":
                        {
                            obj = aBCompany.PrimaryContactID;
                            break;
                        }
                    case "CAPCID":
                        {
                            obj = aBCompany.APContactID;
                            break;
                        }
                    case "CESTCID":
                        {
                            obj = aBCompany.EstimatingContactID;
                            break;
                        }
                    case "CBILCID":
                        {
                            obj = aBCompany.BillingContactID;
                            break;
                        }
                    case "CPRIPHN":
                        {
                            obj = aBCompany.PrimaryPhone;
                            break;
                        }
                    case "CPRIFAX":
                        {
                            obj = aBCompany.PrimaryFax;
                            break;
                        }
                    case "COTHPH1":
                        {
                            obj = aBCompany.CompanyPhone1;
                            break;
                        }
                    case "COTHPH2":
                        {
                            obj = aBCompany.CompanyPhone2;
                            break;
                        }
                    case "COTHPH3":
                        {
                            obj = aBCompany.CompanyPhone3;
                            break;
                        }
                    case "CEMAIL":
                        {
                            obj = aBCompany.EmailAddress;
                            break;
                        }
                    case "CWEB":
                        {
                            obj = aBCompany.WebAddress;
                            break;
                        }
                    case "CSNDVIA":
                        {
                            obj = aBCompany.SendVia;
                            break;
                        }
                    case "CESTVND":
                        {
                            obj = aBCompany.EstimatingVendor;
                            break;
                        }
                    case "CINACTV":
                        {
                            obj = aBCompany.Inactive;
                            break;
                        }
                    case "CESTSUB":
                        {
                            obj = aBCompany.EstimatingSubNumber;
                            break;
                        }
                    case "CMISCCD":
                        {
                            obj = aBCompany.MiscCode;
                            break;
                        }
                    case "CSUBGRP":
                        {
                            obj = aBCompany.SubGroup;
                            break;
                        }
                    case "CCURREN":
                        {
                            obj = aBCompany.Currency;
                            break;
                        }
                    case "CCRMTYP":
                        {
                            obj = aBCompany.CRMType;
                            break;
                        }
                    case "COSTMP":
                        {
                            obj = aBCompany.OperatorStamp;
                            break;
                        }
                    case "CDSTMP":
                        {
                            // CDSTMP and CTSTMP both return the full DateTimeStamp; a reader that
                            // wants only the date or only the time must take that part itself.
                            obj = aBCompany.DateTimeStamp;
                            break;
                        }
                    case "CTSTMP":
                        {
                            obj = aBCompany.DateTimeStamp;
                            break;
                        }
                    default:
                        {
                            // An unrecognised name falls through here and leaves obj null.
                            break;
                        }
                }
            }
            return obj;
        }
    }
}
