/*
 * Maps a PREmpAllocatedHours object to and from named fields so generic data code can load and
 * save it by name. Beyond an employee, a payroll year and an operator stamp, the fields come in
 * five groups of twelve: exempt codes, coverage codes, premium shares, safe harbor codes and
 * allocated hours. Within each group the suffix 01 to 12 selects the January to December property.
 * A date name and a time name both write the single DateTimeStamp, one setting its date part and
 * the other its time part. GetKeyFields gives a two-field key of employee and payroll year for key
 * number 0 and throws for any other number. SetField and GetField switch on the same sixty-five
 * names, and BeginLoadData and EndLoadData pass through to objects that implement INotifyLoadData.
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
    public class PREmpAllocatedHoursDataMapper : IDataMapper
    {
        #region IDataMapper Members

        /// <summary>
        /// Forwards to the object's BeginLoadData when it implements INotifyLoadData; for any other
        /// object, or null, the call does nothing.
        /// </summary>
        public void BeginLoadData(object dataObject)
        {
            INotifyLoadData iLoadData = dataObject as INotifyLoadData;
            if (iLoadData != null)
                iLoadData.BeginLoadData();
        }

        /// <summary>
        /// Forwards to EndLoadData under the same INotifyLoadData test; without that interface the
        /// call is a no-op.
        /// </summary>
        public void EndLoadData(object dataObject)
        {
            INotifyLoadData iLoadData = dataObject as INotifyLoadData;
            if (iLoadData != null)
                iLoadData.EndLoadData();
        }

        /// <summary>
        /// The list has 65 names: ACEMPID, ACPRYR, five groups of twelve month fields in the order
        /// exempt, coverage, premium share, safe harbor and hours, and then the operator, date and
        /// time stamps.
        /// </summary>
        public IEnumerable<string> GetFields()
        {
            var listOfFields = new List<string>()
            {
                "ACEMPID",
                "ACPRYR",
                "ACEXM01",
                "ACEXM02",
                "ACEXM03",
                "ACEXM04",
                "ACEXM05",
                "ACEXM06",
                "ACEXM07",
                "ACEXM08",
                "ACEXM09",
                "ACEXM10",
                "ACEXM11",
                "ACEXM12",
                "ACCOV01",
                "ACCOV02",
                "ACCOV03",
                "ACCOV04",
                "ACCOV05",
                "ACCOV06",
                "ACCOV07",
                "ACCOV08",
                "ACCOV09",
                "ACCOV10",
                "ACCOV11",
                "ACCOV12",
                "ACCST01",
                "ACCST02",
                "ACCST03",
                "ACCST04",
                "ACCST05",
                "ACCST06",
                "ACCST07",
                "ACCST08",
                "ACCST09",
                "ACCST10",
                "ACCST11",
                "ACCST12",
                "ACSH01",
                "ACSH02",
                "ACSH03",
                "ACSH04",
                "ACSH05",
                "ACSH06",
                "ACSH07",
                "ACSH08",
                "ACSH09",
                "ACSH10",
                "ACSH11",
                "ACSH12",
                "ACHRS01",
                "ACHRS02",
                "ACHRS03",
                "ACHRS04",
                "ACHRS05",
                "ACHRS06",
                "ACHRS07",
                "ACHRS08",
                "ACHRS09",
                "ACHRS10",
                "ACHRS11",
                "ACHRS12",
                "ACOSTMP",
                "ACDSTMP",
                "ACTSTMP"
            };

            // A new list is returned each time, so changes made by a caller do not carry over to
            // the next call.
            return listOfFields;
        }

        /// <summary>
        /// Only key number 0 is supported; the key it returns has more than one field.
        /// </summary>
        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            List<string> listOfFieldList = new List<string>();
            switch (keyNum)
            {
                // The key is composite: employee first, then payroll year, so one employee can
                // have one row per year.
                case 0:
                    listOfFieldList.Add("ACEMPID");
                    listOfFieldList.Add("ACPRYR");
                    break;

                // Any other key number throws NotImplementedException, and no list is returned.
                default:
                    throw new NotImplementedException();
            }

            return listOfFieldList;
        }

        /// <summary>
        /// Does nothing when the object is not a PREmpAllocatedHours or the name has no case. Every
        /// cast unboxes, so the boxed type must match exactly: short for codes, double for shares
        /// and hours, ushort for the year, string for text and DateTime for the stamps. A null
        /// value is accepted only for the string fields and throws for all the others.
        /// </summary>
        public void SetField(object dataObject, string fieldName, object value)
        {
            PREmpAllocatedHours targetDataObject = dataObject as PREmpAllocatedHours;
            if (targetDataObject != null)
            {
                switch (fieldName)
                {
                    // The employee is a string, and a null value is stored as null.
                    case "ACEMPID":
                        targetDataObject.Employee = (string)value; break;
                    // The payroll year needs a boxed ushort; a boxed int such as 2 throws
                    // InvalidCastException instead of converting.
                    case "ACPRYR":
                        targetDataObject.PayrollYear = (ushort)value; break;
                    // Exempt codes are shorts; the two-digit suffix is the month, so ACEXM01 is
                    // January and ACEXM12 is December.
                    case "ACEXM01":
                        targetDataObject.JanExemptCode = (short)value; break;
                    case "ACEXM02":
                        targetDataObject.FebExemptCode = (short)value; break;
                    case "ACEXM03":
                        targetDataObject.MarExemptCode = (short)value; break;
                    case "ACEXM04":
                        targetDataObject.AprExemptCode = (short)value; break;
                    case "ACEXM05":
                        targetDataObject.MayExemptCode = (short)value; break;
                    case "ACEXM06":
                        targetDataObject.JunExemptCode = (short)value; break;
                    case "ACEXM07":
                        targetDataObject.JulExemptCode = (short)value; break;
                    case "ACEXM08":
                        targetDataObject.AugExemptCode = (short)value; break;
                    case "ACEXM09":
                        targetDataObject.SepExemptCode = (short)value; break;
                    case "ACEXM10":
                        targetDataObject.OctExemptCode = (short)value; break;
                    case "ACEXM11":
                        targetDataObject.NovExemptCode = (short)value; break;
                    case "ACEXM12":
                        targetDataObject.DecExemptCode = (short)value; break;
                    // Coverage codes follow the same pattern: a short each, with suffixes 01 to 12
                    // giving January to December.
                    case "ACCOV01":
                        targetDataObject.JanCoverageCode = (short)value; break;
                    case "ACCOV02":
                        targetDataObject.FebCoverageCode = (short)value; break;
                    case "ACCOV03":
                        targetDataObject.MarCoverageCode = (short)value; break;
                    case "ACCOV04":
                        targetDataObject.AprCoverageCode = (short)value; break;
                    case "ACCOV05":
                        targetDataObject.MayCoverageCode = (short)value; break;
                    case "ACCOV06":
                        targetDataObject.JunCoverageCode = (short)value; break;
                    case "ACCOV07":
                        targetDataObject.JulCoverageCode = (short)value; break;
                    case "ACCOV08":
                        targetDataObject.AugCoverageCode = (short)value; break;
                    case "ACCOV09":
                        targetDataObject.SepCoverageCode = (short)value; break;
                    case "ACCOV10":
                        targetDataObject.OctCoverageCode = (short)value; break;
                    case "ACCOV11":
                        targetDataObject.NovCoverageCode = (short)value; break;
                    case "ACCOV12":
                        targetDataObject.DecCoverageCode = (short)value; break;
                    // The ACCST names feed the PremiumShare properties and take doubles, so a
                    // boxed float or decimal throws here.
                    case "ACCST01":
                        targetDataObject.JanPremiumShare = (double)value; break;
                    case "ACCST02":
                        targetDataObject.FebPremiumShare = (double)value; break;
                    case "ACCST03":
                        targetDataObject.MarPremiumShare = (double)value; break;
                    case "ACCST04":
                        targetDataObject.AprPremiumShare = (double)value; break;
                    case "ACCST05":
                        targetDataObject.MayPremiumShare = (double)value; break;
                    case "ACCST06":
                        targetDataObject.JunPremiumShare = (double)value; break;
                    case "ACCST07":
                        targetDataObject.JulPremiumShare = (double)value; break;
                    case "ACCST08":
                        targetDataObject.AugPremiumShare = (double)value; break;
                    case "ACCST09":
                        targetDataObject.SepPremiumShare = (double)value; break;
                    case "ACCST10":
                        targetDataObject.OctPremiumShare = (double)value; break;
                    case "ACCST11":
                        targetDataObject.NovPremiumShare = (double)value; break;
                    case "ACCST12":
                        targetDataObject.DecPremiumShare = (double)value; break;
                    // Safe harbor codes use a shorter prefix, ACSH, but the same 01 to 12 month
                    // suffix and short type as the other code groups.
                    case "ACSH01":
                        targetDataObject.JanSafeHarborCode = (short)value; break;
                    case "ACSH02":
                        targetDataObject.FebSafeHarborCode = (short)value; break;
                    case "ACSH03":
                        targetDataObject.MarSafeHarborCode = (short)value; break;
                    case "ACSH04":
                        targetDataObject.AprSafeHarborCode = (short)value; break;
                    case "ACSH05":
                        targetDataObject.MaySafeHarborCode = (short)value; break;
                    case "ACSH06":
                        targetDataObject.JunSafeHarborCode = (short)value; break;
                    case "ACSH07":
                        targetDataObject.JulSafeHarborCode = (short)value; break;
                    case "ACSH08":
                        targetDataObject.AugSafeHarborCode = (short)value; break;
                    case "ACSH09":
                        targetDataObject.SepSafeHarborCode = (short)value; break;
                    case "ACSH10":
                        targetDataObject.OctSafeHarborCode = (short)value; break;
                    case "ACSH11":
                        targetDataObject.NovSafeHarborCode = (short)value; break;
                    case "ACSH12":
                        targetDataObject.DecSafeHarborCode = (short)value; break;
                    // Allocated hours are doubles per month; the value is stored as given, with no
                    // range check.
                    case "ACHRS01":
                        targetDataObject.JanAllocatedHours = (double)value; break;
                    case "ACHRS02":
                        targetDataObject.FebAllocatedHours = (double)value; break;
                    case "ACHRS03":
                        targetDataObject.MarAllocatedHours = (double)value; break;
                    case "ACHRS04":
                        targetDataObject.AprAllocatedHours = (double)value; break;
                    case "ACHRS05":
                        targetDataObject.MayAllocatedHours = (double)value; break;
                    case "ACHRS06":
                        targetDataObject.JunAllocatedHours = (double)value; break;
                    case "ACHRS07":
                        targetDataObject.JulAllocatedHours = (double)value; break;
                    case "ACHRS08":
                        targetDataObject.AugAllocatedHours = (double)value; break;
                    case "ACHRS09":
                        targetDataObject.SepAllocatedHours = (double)value; break;
                    case "ACHRS10":
                        targetDataObject.OctAllocatedHours = (double)value; break;
                    case "ACHRS11":
                        targetDataObject.NovAllocatedHours = (double)value; break;
                    case "ACHRS12":
                        targetDataObject.DecAllocatedHours = (double)value; break;
                    // The operator stamp is a plain string and has nothing to do with
                    // DateTimeStamp.
                    case "ACOSTMP":
                        targetDataObject.OperatorStamp = (string)value; break;
                    // Keeps the current hour, minute and second and takes only the date from the
                    // value. For example, a stamp of day D at 17:45:00 given a value on day E
                    // becomes day E at 17:45:00; milliseconds are dropped.
                    case "ACDSTMP":
                        var datestamp = (DateTime)value;
                        targetDataObject.DateTimeStamp = new DateTime(datestamp.Year, datestamp.Month, datestamp.Day,
                            targetDataObject.DateTimeStamp.Hour, targetDataObject.DateTimeStamp.Minute,
                            targetDataObject.DateTimeStamp.Second);
                        break;
                    // Keeps the current date and takes hour, minute and second from the value, so
                    // applying the date and time names in either order gives the same final stamp.
                    case "ACTSTMP":
                        var timestamp = (DateTime)value;
                        targetDataObject.DateTimeStamp = new DateTime(targetDataObject.DateTimeStamp.Year,
                            targetDataObject.DateTimeStamp.Month, targetDataObject.DateTimeStamp.Day,
                            timestamp.Hour, timestamp.Minute, timestamp.Second);
                        break;
                }
            }
        }

        /// <summary>
        /// Returns null when the object is another type or the name is unknown. Otherwise
        /// value-type properties come back boxed in their own type, so the result can be passed
        /// straight back to SetField for the same name.
        /// </summary>
        public object GetField(object dataObject, string fieldName)
        {
            PREmpAllocatedHours targetDataObject = dataObject as PREmpAllocatedHours;
            // Stays null unless one of the cases below assigns it.
            object propValue = null;

            if (targetDataObject != null)
            {
                switch (fieldName)
                {
                    // Together with ACPRYR, this gives the two key values named by GetKeyFields
                    // for key 0.
                    case "ACEMPID":
                        propValue = targetDataObject.Employee; break;
                    // Comes back as a boxed ushort, the type SetField's cast for ACPRYR needs.
                    case "ACPRYR":
                        propValue = targetDataObject.PayrollYear; break;
                    // Exempt codes come back as boxed shorts, one per month in suffix order.
                    case "ACEXM01":
                        propValue = targetDataObject.JanExemptCode; break;
                    case "ACEXM02":
                        propValue = targetDataObject.FebExemptCode; break;
                    case "ACEXM03":
                        propValue = targetDataObject.MarExemptCode; break;
                    case "ACEXM04":
                        propValue = targetDataObject.AprExemptCode; break;
                    case "ACEXM05":
                        propValue = targetDataObject.MayExemptCode; break;
                    case "ACEXM06":
                        propValue = targetDataObject.JunExemptCode; break;
                    case "ACEXM07":
                        propValue = targetDataObject.JulExemptCode; break;
                    case "ACEXM08":
                        propValue = targetDataObject.AugExemptCode; break;
                    case "ACEXM09":
                        propValue = targetDataObject.SepExemptCode; break;
                    case "ACEXM10":
                        propValue = targetDataObject.OctExemptCode; break;
                    case "ACEXM11":
                        propValue = targetDataObject.NovExemptCode; break;
                    case "ACEXM12":
                        propValue = targetDataObject.DecExemptCode; break;
                    // Coverage codes come back as boxed shorts, January to December.
                    case "ACCOV01":
                        propValue = targetDataObject.JanCoverageCode; break;
                    case "ACCOV02":
                        propValue = targetDataObject.FebCoverageCode; break;
                    case "ACCOV03":
                        propValue = targetDataObject.MarCoverageCode; break;
                    case "ACCOV04":
                        propValue = targetDataObject.AprCoverageCode; break;
                    case "ACCOV05":
                        propValue = targetDataObject.MayCoverageCode; break;
                    case "ACCOV06":
                        propValue = targetDataObject.JunCoverageCode; break;
                    case "ACCOV07":
                        propValue = targetDataObject.JulCoverageCode; break;
                    case "ACCOV08":
                        propValue = targetDataObject.AugCoverageCode; break;
                    case "ACCOV09":
                        propValue = targetDataObject.SepCoverageCode; break;
                    case "ACCOV10":
                        propValue = targetDataObject.OctCoverageCode; break;
                    case "ACCOV11":
                        propValue = targetDataObject.NovCoverageCode; break;
                    case "ACCOV12":
                        propValue = targetDataObject.DecCoverageCode; break;
                    // Premium shares come back as boxed doubles, matching the cast in SetField.
                    case "ACCST01":
                        propValue = targetDataObject.JanPremiumShare; break;
                    case "ACCST02":
                        propValue = targetDataObject.FebPremiumShare; break;
                    case "ACCST03":
                        propValue = targetDataObject.MarPremiumShare; break;
                    case "ACCST04":
                        propValue = targetDataObject.AprPremiumShare; break;
                    case "ACCST05":
                        propValue = targetDataObject.MayPremiumShare; break;
                    case "ACCST06":
                        propValue = targetDataObject.JunPremiumShare; break;
                    case "ACCST07":
                        propValue = targetDataObject.JulPremiumShare; break;
                    case "ACCST08":
                        propValue = targetDataObject.AugPremiumShare; break;
                    case "ACCST09":
                        propValue = targetDataObject.SepPremiumShare; break;
                    case "ACCST10":
                        propValue = targetDataObject.OctPremiumShare; break;
                    case "ACCST11":
                        propValue = targetDataObject.NovPremiumShare; break;
                    case "ACCST12":
                        propValue = targetDataObject.DecPremiumShare; break;
                    // Safe harbor codes come back as boxed shorts, one per month.
                    case "ACSH01":
                        propValue = targetDataObject.JanSafeHarborCode; break;
                    case "ACSH02":
                        propValue = targetDataObject.FebSafeHarborCode; break;
                    case "ACSH03":
                        propValue = targetDataObject.MarSafeHarborCode; break;
                    case "ACSH04":
                        propValue = targetDataObject.AprSafeHarborCode; break;
                    case "ACSH05":
                        propValue = targetDataObject.MaySafeHarborCode; break;
                    case "ACSH06":
                        propValue = targetDataObject.JunSafeHarborCode; break;
                    case "ACSH07":
                        propValue = targetDataObject.JulSafeHarborCode; break;
                    case "ACSH08":
                        propValue = targetDataObject.AugSafeHarborCode; break;
                    case "ACSH09":
                        propValue = targetDataObject.SepSafeHarborCode; break;
                    case "ACSH10":
                        propValue = targetDataObject.OctSafeHarborCode; break;
                    case "ACSH11":
                        propValue = targetDataObject.NovSafeHarborCode; break;
                    case "ACSH12":
                        propValue = targetDataObject.DecSafeHarborCode; break;
                    // Allocated hours come back as boxed doubles, one per month.
                    case "ACHRS01":
                        propValue = targetDataObject.JanAllocatedHours; break;
                    case "ACHRS02":
                        propValue = targetDataObject.FebAllocatedHours; break;
                    case "ACHRS03":
                        propValue = targetDataObject.MarAllocatedHours; break;
                    case "ACHRS04":
                        propValue = targetDataObject.AprAllocatedHours; break;
                    case "ACHRS05":
                        propValue = targetDataObject.MayAllocatedHours; break;
                    case "ACHRS06":
                        propValue = targetDataObject.JunAllocatedHours; break;
                    case "ACHRS07":
                        propValue = targetDataObject.JulAllocatedHours; break;
                    case "ACHRS08":
                        propValue = targetDataObject.AugAllocatedHours; break;
                    case "ACHRS09":
                        propValue = targetDataObject.SepAllocatedHours; break;
                    case "ACHRS10":
                        propValue = targetDataObject.OctAllocatedHours; break;
                    case "ACHRS11":
                        propValue = targetDataObject.NovAllocatedHours; break;
                    case "ACHRS12":
                        propValue = targetDataObject.DecAllocatedHours; break;
                    // A string, returned as stored, including null.
                    case "ACOSTMP":
                        propValue = targetDataObject.OperatorStamp; break;
                    // Both stamp names return the full DateTimeStamp, so the caller takes the date
                    // or time part; passing it back through either name in SetField keeps the
                    // stamp apart from milliseconds.
                    case "ACDSTMP":
                        propValue = targetDataObject.DateTimeStamp; break;
                    case "ACTSTMP":
                        propValue = targetDataObject.DateTimeStamp; break;
                }
            }
            // Null when the object or the name did not match.
            return propValue;
        }
        #endregion 
    }
}
