namespace Sage.CRE300.AcctgInfrastructure.DataMappers
{
   using System;
   using System.Collections.Generic;
   using Sage.Data.CRE;
   using Sage.CRE300.AccountingCore.Entities;

   /// <summary>
   /// Provides methods for getting and setting Sage.CRE300.AccountingCore.Entities.PREmpDependents properties to and from data tables and fields.
   /// </summary>
   public class PREmpDependentsDataMapper : IDataMapper
   {
      /// <summary>
      /// Notifies the DataMapper that it is about to load data.
      /// </summary>
      /// <param name="dataObject">The data object.</param>
      /// <remarks>
      /// File specific operations may be performed at this time such as getting
      /// an SBSO or establishing a database connection.
      /// </remarks>
      public void BeginLoadData(
         object dataObject)
      {
         var load = dataObject as INotifyLoadData;
         if (load != null)
         {
            load.BeginLoadData();
         }
      }
      
      /// <summary>
      /// Notifies the DataMapper that it has completed loading data.
      /// </summary>
      /// <param name="dataObject">The data object.</param>
      /// <remarks>
      /// File specific cleanup operations may be performed at this time such as
      /// releasing an SBSO or database connection.
      /// </remarks>
      public void EndLoadData(
         object dataObject)
      {
         var load = dataObject as INotifyLoadData;
         if (load != null)
         {
            load.EndLoadData();
         }
      }

      /// <summary>
      /// Returns an enumerable list of field names.
      /// </summary>
      /// <returns>An enumerable list of field names.</returns>
      public IEnumerable<string> GetFields()
      {
         var fieldList = new List<string>();

         fieldList.Add("DPEMPID");
         fieldList.Add("DPPRYR");
         fieldList.Add("DPSEQ");
         fieldList.Add("DPNAME");
         fieldList.Add("DPSSN");
         fieldList.Add("DPDOB");
         fieldList.Add("DPCOV01");
         fieldList.Add("DPCOV02");
         fieldList.Add("DPCOV03");
         fieldList.Add("DPCOV04");
         fieldList.Add("DPCOV05");
         fieldList.Add("DPCOV06");
         fieldList.Add("DPCOV07");
         fieldList.Add("DPCOV08");
         fieldList.Add("DPCOV09");
         fieldList.Add("DPCOV10");
         fieldList.Add("DPCOV11");
         fieldList.Add("DPCOV12");
         fieldList.Add("DPOSTMP");
         fieldList.Add("DPDSTMP");
         fieldList.Add("DPTSTMP");

         return fieldList;
      }
      
      /// <summary>
      /// Returns an enumerable list of key field names for a given key number.
      /// </summary>
      /// <returns>An enumerable list of key field names.</returns>
      public IEnumerable<string> GetKeyFields(int keyNum)
      {
         List<string> fieldList = new List<string>();
         switch (keyNum)
         {
            case 0:
               fieldList.Add("DPEMPID");
               fieldList.Add("DPPRYR");
               fieldList.Add("DPSEQ");
               break;
            default:
               throw new NotImplementedException();
         }

         return fieldList;
      }
      
      /// <summary>
      /// Sets a data element value by name in a data object.
      /// </summary>
      /// <param name="dataObject">The data object to update.</param>
      /// <param name="fieldName">The element to set.</param>
      /// <param name="value">The value to set.</param>
      public void SetField(
         object dataObject,
         string fieldName,
         object value)
      {
         var data = dataObject as PREmpDependents;
         if (data != null)
         {
            switch (fieldName)
            {
               case "DPEMPID":
                  data.EmployeeId = (string)value;
                  break;
               case "DPPRYR":
                  data.PayrollYear = (ushort)value;
                  break;
               case "DPSEQ":
                  data.DependentSequence = (byte)value;
                  break;
               case "DPNAME":
                  data.DependentName = (string)value;
                  break;
               case "DPSSN":
                  data.DependentSSN = (uint)value;
                  break;
               case "DPDOB":
                  if (value is System.DBNull)
                  {
                     data.DependentDateOfBirth = null;
                  }
                  else
                  {
                     data.DependentDateOfBirth = (DateTime?)value;
                  }
                  break;
               case "DPCOV01":
                  data.JanCoverage = (bool)value;
                  break;
               case "DPCOV02":
                  data.FebCoverage = (bool)value;
                  break;
               case "DPCOV03":
                  data.MarCoverage = (bool)value;
                  break;
               case "DPCOV04":
                  data.AprCoverage = (bool)value;
                  break;
               case "DPCOV05":
                  data.MayCoverage = (bool)value;
                  break;
               case "DPCOV06":
                  data.JunCoverage = (bool)value;
                  break;
               case "DPCOV07":
                  data.JulCoverage = (bool)value;
                  break;
               case "DPCOV08":
                  data.AugCoverage = (bool)value;
                  break;
               case "DPCOV09":
                  data.SepCoverage = (bool)value;
                  break;
               case "DPCOV10":
                  data.OctCoverage = (bool)value;
                  break;
               case "DPCOV11":
                  data.NovCoverage = (bool)value;
                  break;
               case "DPCOV12":
                  data.DecCoverage = (bool)value;
                  break;
               case "DPOSTMP":
                  data.OperatorStamp = (string)value;
                  break;
               case "DPDSTMP":
                  DateTime dpdstmp = (DateTime)value;
                  data.DateTimeStamp = new DateTime(
                     dpdstmp.Year,
                     dpdstmp.Month,
                     dpdstmp.Day,
                     data.DateTimeStamp.Hour,
                     data.DateTimeStamp.Minute,
                     data.DateTimeStamp.Second);
                  break;
               case "DPTSTMP":
                  DateTime dptstmp = (DateTime)value;
                  data.DateTimeStamp = new DateTime(
                     data.DateTimeStamp.Year,
                     data.DateTimeStamp.Month,
                     data.DateTimeStamp.Day,
                     dptstmp.Hour,
                     dptstmp.Minute,
                     dptstmp.Second);
                  break;
               default:
                  break;
            }
         }
      }
      
      /// <summary>
      /// Gets a value of a data element by name in a data object.
      /// </summary>
      /// <param name="dataObject">The data object to use in the operation.</param>
      /// <param name="fieldName">The element to get.</param>
      /// <returns>The value of the 'dataObject' element.</returns>
      public object GetField(
         object dataObject,
         string fieldName)
      {
         var data = dataObject as PREmpDependents;
         object e = null;
         if (data != null)
         {
            switch (fieldName)
            {
               case "DPEMPID":
                  e = data.EmployeeId;
                  break;
               case "DPPRYR":
                  e = data.PayrollYear;
                  break;
               case "DPSEQ":
                  e = data.DependentSequence;
                  break;
               case "DPNAME":
                  e = data.DependentName;
                  break;
               case "DPSSN":
                  e = data.DependentSSN;
                  break;
               case "DPDOB":
                  e = data.DependentDateOfBirth;
                  break;
               case "DPCOV01":
                  e = data.JanCoverage;
                  break;
               case "DPCOV02":
                  e = data.FebCoverage;
                  break;
               case "DPCOV03":
                  e = data.MarCoverage;
                  break;
               case "DPCOV04":
                  e = data.AprCoverage;
                  break;
               case "DPCOV05":
                  e = data.MayCoverage;
                  break;
               case "DPCOV06":
                  e = data.JunCoverage;
                  break;
               case "DPCOV07":
                  e = data.JulCoverage;
                  break;
               case "DPCOV08":
                  e = data.AugCoverage;
                  break;
               case "DPCOV09":
                  e = data.SepCoverage;
                  break;
               case "DPCOV10":
                  e = data.OctCoverage;
                  break;
               case "DPCOV11":
                  e = data.NovCoverage;
                  break;
               case "DPCOV12":
                  e = data.DecCoverage;
                  break;
               case "DPOSTMP":
                  e = data.OperatorStamp;
                  break;
               case "DPDSTMP":
                  e = data.DateTimeStamp;
                  break;
               case "DPTSTMP":
                  e = data.DateTimeStamp;
                  break;
               default:
                  break;
            }
         }

         return e;
      }
   }
}
