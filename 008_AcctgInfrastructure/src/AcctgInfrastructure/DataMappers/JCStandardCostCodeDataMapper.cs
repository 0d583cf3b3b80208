/*
 * Copies values between 40 named columns and the properties of a JCStandardCostCode, one named
 * field at a time. GetFields returns every name that SetField and GetField handle, and
 * GetKeyFields gives SPHASE as the single column of key 0. SPDSTMP and SPTSTMP both map to the one
 * DateTimeStamp property. SetField merges the date from the first and the time from the second, so
 * the two can be set in either order. BeginLoadData and EndLoadData forward to the object when it
 * implements INotifyLoadData and do nothing otherwise.
 */
using System;
using Sage.CRE300.AccountingCore.Entities;
using Sage.Data.CRE;
using System.Collections.Generic;

namespace Sage.CRE300.AcctgInfrastructure.DataMappers
{
    /// <summary>
    /// Data Mapper for Standard Cost Code data access object
    /// </summary>
    public class JCStandardCostCodeDataMapper : IDataMapper
    {
        #region IDataMapper Members

        public void BeginLoadData(object dataObject)
        {
            // The cast uses as, so null or any object without INotifyLoadData falls through
            // silently instead of throwing.
            var obj = dataObject as INotifyLoadData;
            if (obj != null)
                obj.BeginLoadData();
        }

        public void EndLoadData(object dataObject)
        {
            // This has the same pass-through rule as BeginLoadData, so it is harmless for entities
            // that take no part in load notification.
            var obj = dataObject as INotifyLoadData;
            if (obj != null)
                obj.EndLoadData();
        }

        public System.Collections.Generic.IEnumerable<string> GetFields()
        {
            // There are 40 names here, and each has a matching case in SetField and GetField. A
            // name added here without those cases would be ignored on set and read back as null.
            return (new List<string>()
                {
                    "SPHASE",
					"SPDESC",
					"SPGPHAS",
					"SPCTYPE",
					"SPCACCA",
					"SPCACCB",
					"SPCACCC",
					"SPOVRHT",
					"SPUDESC",
					"SPCUDSC",
					"SPSNDBL",
					"SPUEWSL",
					"SPTAXEX",
					"SPCAT1",
					"SPUD1",
					"SPCAT2",
					"SPUD2",
					"SPCAT3",
					"SPUD3",
					"SPCAT4",
					"SPUD4",
					"SPCAT5",
					"SPUD5",
					"SPCAT6",
					"SPUD6",
					"SPCAT7",
					"SPUD7",
					"SPCAT8",
					"SPUD8",
					"SPCAT9",
					"SPUD9",
					"SPCAT10",
					"SPUD10",
					"SPCAT11",
					"SPUD11",
					"SPCAT12",
					"SPUD12",
					"SPOSTMP",
					"SPDSTMP",
					"SPTSTMP"
                });
        }

        public System.Collections.Generic.IEnumerable<string> GetKeyFields(int keyNum)
        {
            var list = new System.Collections.Generic.List<string>();
            // Only key number 0 is defined, and it is made of SPHASE alone.
            switch (keyNum)
            {
                case 0:
                    list.Add("SPHASE");
                    break;
                // Any other key number throws NotImplementedException rather than returning an
                // empty list.
                default:
                    throw new NotImplementedException();
            }
            return list;
        }

        public void SetField(object dataObject, string fieldName, object value)
        {
            var obj = dataObject as JCStandardCostCode;
            // When the object is null or not a JCStandardCostCode, no field is written and no
            // error is raised.
            if (obj == null)
                return;
            switch (fieldName)
            {
                case "SPHASE":
                    // String casts accept null and store it. A value of any other type throws
                    // InvalidCastException.
                    obj.CostCode = (string)value;
                    break;
                case "SPDESC":
                    obj.Description = (string)value;
                    break;
                case "SPGPHAS":
                    // Unboxing needs a boxed bool. A null value throws NullReferenceException, and
                    // any other type throws InvalidCastException.
                    obj.GroupCostCode = (bool)value;
                    break;
                case "SPCTYPE":
                    // The boxed value must be exactly Int16. A boxed int, even a small one such as
                    // 3, throws InvalidCastException when unboxed to Int16.
                    obj.AccumulateAs = (Int16)value;
                    break;
                case "SPCACCA":
                    obj.CostAccountA = (string)value;
                    break;
                case "SPCACCB":
                    obj.CostAccountB = (string)value;
                    break;
                case "SPCACCC":
                    obj.CostAccountC = (string)value;
                    break;
                case "SPOVRHT":
                    obj.OverheadTable = (string)value;
                    break;
                case "SPUDESC":
                    obj.ProductionUnitDesc = (string)value;
                    break;
                case "SPCUDSC":
                    obj.CostUnitDescription = (string)value;
                    break;
                case "SPSNDBL":
                    obj.SendCosttoBillings = (bool)value;
                    break;
                case "SPUEWSL":
                    obj.UseEmployeeWorkState = (bool)value;
                    break;
                case "SPTAXEX":
                    obj.ExemptStatus = (string)value;
                    break;
                // Numbers 1 through 12 each pair a category column SPCATn with a unit description
                // column SPUDn, mapped to Categoryn and UnitDescriptionn.
                case "SPCAT1":
                    obj.Category1 = (string)value;
                    break;
                case "SPUD1":
                    obj.UnitDescription1 = (string)value;
                    break;
                case "SPCAT2":
                    obj.Category2 = (string)value;
                    break;
                case "SPUD2":
                    obj.UnitDescription2 = (string)value;
                    break;
                case "SPCAT3":
                    obj.Category3 = (string)value;
                    break;
                case "SPUD3":
                    obj.UnitDescription3 = (string)value;
                    break;
                case "SPCAT4":
                    obj.Category4 = (string)value;
                    break;
                case "SPUD4":
                    obj.UnitDescription4 = (string)value;
                    break;
                case "SPCAT5":
                    obj.Category5 = (string)value;
                    break;
                case "SPUD5":
                    obj.UnitDescription5 = (string)value;
                    break;
                case "SPCAT6":
                    obj.Category6 = (string)value;
                    break;
                case "SPUD6":
                    obj.UnitDescription6 = (string)value;
                    break;
                case "SPCAT7":
                    obj.Category7 = (string)value;
                    break;
                case "SPUD7":
                    obj.UnitDescription7 = (string)value;
                    break;
                case "SPCAT8":
                    obj.Category8 = (string)value;
                    break;
                case "SPUD8":
                    obj.UnitDescription8 = (string)value;
                    break;
                case "SPCAT9":
                    obj.Category9 = (string)value;
                    break;
                case "SPUD9":
                    obj.UnitDescription9 = (string)value;
                    break;
                case "SPCAT10":
                    obj.Category10 = (string)value;
                    break;
                case "SPUD10":
                    obj.UnitDescription10 = (string)value;
                    break;
                case "SPCAT11":
                    obj.Category11 = (string)value;
                    break;
                case "SPUD11":
                    obj.UnitDescription11 = (string)value;
                    break;
                case "SPCAT12":
                    obj.Category12 = (string)value;
                    break;
                case "SPUD12":
                    obj.UnitDescription12 = (string)value;
                    break;
                case "SPOSTMP":
                    obj.OperatorStamp = (string)value;
                    break;
                case "SPDSTMP":
                    // Only the year, month and day come from the value, and the hour, minute and
                    // second already in DateTimeStamp are kept. For example, a stamp at 14:25:10
                    // on day X, set with day Y at 08:00:00, becomes day Y at 14:25:10.
                    var SPDSTMP = (DateTime)value;
                    // The six-argument constructor drops any milliseconds and gives
                    // DateTimeKind.Unspecified, whatever the kind of either source value.
                    obj.DateTimeStamp = new DateTime(SPDSTMP.Year, SPDSTMP.Month, SPDSTMP.Day, obj.DateTimeStamp.Hour, obj.DateTimeStamp.Minute, obj.DateTimeStamp.Second);
                    break;
                case "SPTSTMP":
                    // Only the hour, minute and second come from the value, and the stamp's own
                    // date is kept. This lets SPDSTMP and SPTSTMP be applied in either order with
                    // the same combined result.
                    var SPTSTMP = (DateTime)value;
                    obj.DateTimeStamp = new DateTime(obj.DateTimeStamp.Year, obj.DateTimeStamp.Month, obj.DateTimeStamp.Day, SPTSTMP.Hour, SPTSTMP.Minute, SPTSTMP.Second);
                    break;
                // Unrecognized names are ignored, so a column this mapper does not list is
                // silently skipped.
                default:
                    break;
            }
        }

        public object GetField(object dataObject, string fieldName)
        {
            var obj = dataObject as JCStandardCostCode;
            object result = null;
            // A null or non-JCStandardCostCode object returns null for every field name.
            if (obj == null)
                return result;
            switch (fieldName)
            {
                case "SPHASE":
                    result = obj.CostCode;
                    break;
                case "SPDESC":
                    result = obj.Description;
                    break;
                case "SPGPHAS":
                    result = obj.GroupCostCode;
                    break;
                case "SPCTYPE":
                    result = obj.AccumulateAs;
                    break;
                case "SPCACCA":
                    result = obj.CostAccountA;
                    break;
                case "SPCACCB":
                    result = obj.CostAccountB;
                    break;
                case "SPCACCC":
                    result = obj.CostAccountC;
                    break;
                case "SPOVRHT":
                    result = obj.OverheadTable;
                    break;
                case "SPUDESC":
                    result = obj.ProductionUnitDesc;
                    break;
                case "SPCUDSC":
                    result = obj.CostUnitDescription;
                    break;
                case "SPSNDBL":
                    result = obj.SendCosttoBillings;
                    break;
                case "SPUEWSL":
                    result = obj.UseEmployeeWorkState;
                    break;
                case "SPTAXEX":
                    result = obj.ExemptStatus;
                    break;
                case "SPCAT1":
                    result = obj.Category1;
                    break;
                case "SPUD1":
                    result = obj.UnitDescription1;
                    break;
                case "SPCAT2":
                    result = obj.Category2;
                    break;
                case "SPUD2":
                    result = obj.UnitDescription2;
                    break;
                case "SPCAT3":
                    result = obj.Category3;
                    break;
                case "SPUD3":
                    result = obj.UnitDescription3;
                    break;
                case "SPCAT4":
                    result = obj.Category4;
                    break;
                case "SPUD4":
                    result = obj.UnitDescription4;
                    break;
                case "SPCAT5":
                    result = obj.Category5;
                    break;
                case "SPUD5":
                    result = obj.UnitDescription5;
                    break;
                case "SPCAT6":
                    result = obj.Category6;
                    break;
                case "SPUD6":
                    result = obj.UnitDescription6;
                    break;
                case "SPCAT7":
                    result = obj.Category7;
                    break;
                case "SPUD7":
                    result = obj.UnitDescription7;
                    break;
                case "SPCAT8":
                    result = obj.Category8;
                    break;
                case "SPUD8":
                    result = obj.UnitDescription8;
                    break;
                case "SPCAT9":
                    result = obj.Category9;
                    break;
                case "SPUD9":
                    result = obj.UnitDescription9;
                    break;
                case "SPCAT10":
                    result = obj.Category10;
                    break;
                case "SPUD10":
                    result = obj.UnitDescription10;
                    break;
                case "SPCAT11":
                    result = obj.Category11;
                    break;
                case "SPUD11":
                    result = obj.UnitDescription11;
                    break;
                case "SPCAT12":
                    result = obj.Category12;
                    break;
                case "SPUD12":
                    result = obj.UnitDescription12;
                    break;
                case "SPOSTMP":
                    result = obj.OperatorStamp;
                    break;
                // Both stamp names return the whole combined DateTimeStamp, so a reader wanting
                // only the date or only the time must take that part itself.
                case "SPDSTMP":
                    result = obj.DateTimeStamp;
                    break;
                case "SPTSTMP":
                    result = obj.DateTimeStamp;
                    break;
                // Unknown names fall through and return null, just like a mapped field whose value
                // is null.
                default:
                    break;
            }
            return result;
        }

        #endregion
    }
}
