namespace Sage.CRE300.AcctgInfrastructure.DataMappers
{
   using System;
   using System.Collections.Generic;
   using Sage.Data.CRE;
   using Sage.CRE300.AccountingCore.Entities;

   /// <summary>
   /// Provides methods for getting and setting Sage.CRE300.AccountingCore.Entities.PRMasterSettings properties to and from data tables and fields.
   /// </summary>
   public class PRMasterSettingsDataMapper : IDataMapper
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
         // Null or objects without INotifyLoadData are skipped without error.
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

         // These four names must match the cases in SetField and GetField.
         fieldList.Add("CURYR");
         fieldList.Add("DDEFCOD");
         fieldList.Add("DDEFCST");
         fieldList.Add("DSAFHBR");

         return fieldList;
      }
      
      /// <summary>
      /// Returns an enumerable list of key field names for a given key number.
      /// </summary>
      /// <returns>An enumerable list of key field names.</returns>
      public IEnumerable<string> GetKeyFields(int keyNum)
      {
         switch (keyNum)
         {
            // Every key number, including 0, throws, so callers must not ask this mapper for key
            // fields.
            default:
               throw new NotImplementedException();
         }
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
         var data = dataObject as PRMasterSettings;
         if (data != null)
         {
            switch (fieldName)
            {
               case "CURYR":
                  // Any value that is not a DateTime, such as null or DBNull, clears CurrentYear
                  // to null rather than throwing.
                  data.CurrentYear = value is DateTime ? (DateTime?)value : null;
                  break;
               case "DDEFCOD":
                  // The value must be a boxed short; unboxing a boxed int or other numeric type
                  // throws InvalidCastException.
                  data.ACACoverageCode = (short)value;
                  break;
               case "DDEFCST":
                  // The value must be a boxed double; a boxed float or decimal throws
                  // InvalidCastException.
                  data.ACAPremiumShare = (double)value;
                  break;
               case "DSAFHBR":
                  data.ACASafeHarborCode = (short)value;
                  break;
               // Unknown field names are ignored, so only the four names from GetFields change the
               // object.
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
         var data = dataObject as PRMasterSettings;
         object e = null;
         if (data != null)
         {
            switch (fieldName)
            {
               case "CURYR":
                  // A null CurrentYear boxes to null, which callers see the same as an unknown
                  // field.
                  e = data.CurrentYear;
                  break;
               case "DDEFCOD":
                  e = data.ACACoverageCode;
                  break;
               case "DDEFCST":
                  e = data.ACAPremiumShare;
                  break;
               case "DSAFHBR":
                  e = data.ACASafeHarborCode;
                  break;
               default:
                  break;
            }
         }

         return e;
      }
   }
}
