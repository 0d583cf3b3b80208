namespace Sage.CRE300.AcctgInfrastructure.DataMappers
{
   using System;
   using System.Collections.Generic;
   using Sage.Data.CRE;
   using Sage.CRE300.AccountingCore.Entities;

   /// <summary>
   /// Provides methods for getting and setting Sage.CRE300.AccountingCore.Entities.PREmployee properties to and from data tables and fields.
   /// </summary>
   public class PREmployeeDataMapper : IDataMapper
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

         fieldList.Add("EMPID");
         fieldList.Add("ENAME");
         fieldList.Add("EREHIRE");
         fieldList.Add("ETERM");
         fieldList.Add("EACAXMP");
         fieldList.Add("EDEFCOD");
         fieldList.Add("EDEFCST");
         fieldList.Add("ESAFHBR");
         fieldList.Add("EOSTAMP");
         fieldList.Add("EDSTAMP");
         fieldList.Add("ETSTAMP");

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
               fieldList.Add("EMPID");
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
         var data = dataObject as PREmployee;
         if (data != null)
         {
            switch (fieldName)
            {
               case "EMPID":
                  data.Employee = (string)value;
                  break;
               case "ENAME":
                  data.EmployeeName = (string)value;
                  break;
               case "EREHIRE":
                  if (value is System.DBNull)
                  {
                     data.RehireDate = null;
                  }
                  else
                  {
                     DateTime ereHire = (DateTime)value;
                     data.RehireDate = new DateTime?(new DateTime(ereHire.Year, ereHire.Month, ereHire.Day, 0, 0, 0));
                  }
                  break;
               case "ETERM":
                  if (value is System.DBNull)
                  {
                     data.TerminationDate = null;
                  }
                  else
                  {
                     DateTime eTem = (DateTime)value;
                     data.TerminationDate = new DateTime?(new DateTime(eTem.Year, eTem.Month, eTem.Day, 0, 0, 0));
                  }
                  break;
               case "EACAXMP":
                  data.ACAExempt = (short)value;
                  break;
               case "EDEFCOD":
                  data.ACACoverageCode = (short)value;
                  break;
               case "EDEFCST":
                  data.ACAPremiumShare = (double)value;
                  break;
               case "ESAFHBR":
                  data.ACASafeHarborCode = (short)value;
                  break;
               case "EOSTAMP":
                  data.OperatorStamp = (string)value;
                  break;
               case "EDSTAMP":
                  DateTime edstmp = (DateTime)value;
                  data.DateTimeStamp = new DateTime(
                     edstmp.Year,
                     edstmp.Month,
                     edstmp.Day,
                     data.DateTimeStamp.Hour,
                     data.DateTimeStamp.Minute,
                     data.DateTimeStamp.Second);
                  break;
               case "ETSTAMP":
                  DateTime etstmp = (DateTime)value;
                  data.DateTimeStamp = new DateTime(
                     data.DateTimeStamp.Year,
                     data.DateTimeStamp.Month,
                     data.DateTimeStamp.Day,
                     etstmp.Hour,
                     etstmp.Minute,
                     etstmp.Second);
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
         var data = dataObject as PREmployee;
         object e = null;
         if (data != null)
         {
            switch (fieldName)
            {
               case "EMPID":
                  e = data.Employee;
                  break;
               case "ENAME":
                  e = data.EmployeeName;
                  break;
               case "EREHIRE":
                  e = data.RehireDate;
                  break;
               case "ETERM":
                  e = data.TerminationDate;
                  break;
               case "EACAXMP":
                  e = data.ACAExempt;
                  break;
               case "EDEFCOD":
                  e = data.ACACoverageCode;
                  break;
               case "EDEFCST":
                  e = data.ACAPremiumShare;
                  break;
               case "ESAFHBR":
                  e = data.ACASafeHarborCode;
                  break;
               case "EOSTAMP":
                  e = data.OperatorStamp;
                  break;
               case "EDSTAMP":
                  e = data.DateTimeStamp;
                  break;
               case "ETSTAMP":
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
