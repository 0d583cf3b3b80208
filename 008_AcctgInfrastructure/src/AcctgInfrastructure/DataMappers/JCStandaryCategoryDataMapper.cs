/*
 * Moves values between 12 named columns and the properties of a JCStandaryCategory through the
 * IDataMapper members, with SCAT as the single column of key 0. SetField and GetField switch on
 * the same names that GetFields returns. SCDSTMP and SCTSTMP share the one DateTimeStamp property,
 * each setting only its own half of it. Load notifications are forwarded only to objects that
 * implement INotifyLoadData.
 */
using System;
using Sage.CRE300.AccountingCore.Entities;
using Sage.Data.CRE;
using System.Collections.Generic;

namespace Sage.CRE300.AcctgInfrastructure.DataMappers
{
    /// <summary>
    /// Data Mapper for Standard Category data access object
    /// </summary>
    public class JCStandaryCategoryDataMapper : IDataMapper
    {
        #region IDataMapper Members

        public void BeginLoadData(object dataObject)
        {
            // Null or objects without INotifyLoadData are passed over with no error, and
            // EndLoadData below follows the same rule.
            var obj = dataObject as INotifyLoadData;
            if (obj != null)
                obj.BeginLoadData();
        }

        public void EndLoadData(object dataObject)
        {
            var obj = dataObject as INotifyLoadData;
            if (obj != null)
                obj.EndLoadData();
        }

        public System.Collections.Generic.IEnumerable<string> GetFields()
        {
            // A fresh list of the 12 column names is returned on each call.
            return (new List<string>()
                {
                    "SCAT",
					"SCDESC",
					"SCCTYPE",
					"SCCACCA",
					"SCCACCB",
					"SCCACCC",
					"SCUDESC",
					"SCSNDBL",
					"SCTAXEX",
					"SCOSTMP",
					"SCDSTMP",
					"SCTSTMP"
                });
        }

        public System.Collections.Generic.IEnumerable<string> GetKeyFields(int keyNum)
        {
            var list = new System.Collections.Generic.List<string>();
            switch (keyNum)
            {
                case 0:
                    list.Add("SCAT");
                    break;
                // Key numbers other than 0 throw NotImplementedException.
                default:
                    throw new NotImplementedException();
            }
            return list;
        }

        public void SetField(object dataObject, string fieldName, object value)
        {
            var obj = dataObject as JCStandaryCategory;
            // A null or differently typed object makes the call a no-op.
            if (obj == null)
                return;
            switch (fieldName)
            {
                case "SCAT":
                    obj.Category = (string)value;
                    break;
                case "SCDESC":
                    obj.Description = (string)value;
                    break;
                case "SCCTYPE":
                    // The value must be a boxed Int16, and a boxed int throws
                    // InvalidCastException. Null in this case or in the bool case throws
                    // NullReferenceException.
                    obj.AccumulateAs = (Int16)value;
                    break;
                case "SCCACCA":
                    obj.CostAccountA = (string)value;
                    break;
                case "SCCACCB":
                    obj.CostAccountB = (string)value;
                    break;
                case "SCCACCC":
                    obj.CostAccountC = (string)value;
                    break;
                case "SCUDESC":
                    obj.CostUnitDescription = (string)value;
                    break;
                case "SCSNDBL":
                    obj.SendCosttoBillings = (bool)value;
                    break;
                case "SCTAXEX":
                    obj.ExemptStatus = (string)value;
                    break;
                case "SCOSTMP":
                    obj.OperatorStamp = (string)value;
                    break;
                case "SCDSTMP":
                    // The date comes from the value and the time of day stays from the current
                    // stamp. For example, day Y at 09:00:00 applied to a stamp at 16:40:05 gives
                    // day Y at 16:40:05, with no milliseconds.
                    var SCDSTMP = (DateTime)value;
                    obj.DateTimeStamp = new DateTime(SCDSTMP.Year, SCDSTMP.Month, SCDSTMP.Day, obj.DateTimeStamp.Hour, obj.DateTimeStamp.Minute, obj.DateTimeStamp.Second);
                    break;
                case "SCTSTMP":
                    // The time comes from the value and the date stays from the current stamp, so
                    // the two stamp columns combine the same way in either order.
                    var SCTSTMP = (DateTime)value;
                    obj.DateTimeStamp = new DateTime(obj.DateTimeStamp.Year, obj.DateTimeStamp.Month, obj.DateTimeStamp.Day, SCTSTMP.Hour, SCTSTMP.Minute, SCTSTMP.Second);
                    break;
                default:
                    break;
            }
        }

        public object GetField(object dataObject, string fieldName)
        {
            var obj = dataObject as JCStandaryCategory;
            object result = null;
            // Returns null for a wrong object type and for any name not matched below.
            if (obj == null)
                return result;
            switch (fieldName)
            {
                case "SCAT":
                    result = obj.Category;
                    break;
                case "SCDESC":
                    result = obj.Description;
                    break;
                case "SCCTYPE":
                    result = obj.AccumulateAs;
                    break;
                case "SCCACCA":
                    result = obj.CostAccountA;
                    break;
                case "SCCACCB":
                    result = obj.CostAccountB;
                    break;
                case "SCCACCC":
                    result = obj.CostAccountC;
                    break;
                case "SCUDESC":
                    result = obj.CostUnitDescription;
                    break;
                case "SCSNDBL":
                    result = obj.SendCosttoBillings;
                    break;
                case "SCTAXEX":
                    result = obj.ExemptStatus;
                    break;
                case "SCOSTMP":
                    result = obj.OperatorStamp;
                    break;
                // Both stamp names return the full DateTimeStamp, not just the part that SetField
                // took from them.
                case "SCDSTMP":
                    result = obj.DateTimeStamp;
                    break;
                case "SCTSTMP":
                    result = obj.DateTimeStamp;
                    break;
                default:
                    break;
            }
            return result;
        }

        #endregion
    }
}
