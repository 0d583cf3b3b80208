namespace Sage.CRE300.AcctgInfrastructure
{
   using Sage.CRE300.AcctgInfrastructure.Resources;
   using Sage.GoldInterop;
   
   /// <summary>
   /// Helper class for converting application abbreviation to ID based on country code
   /// </summary>
   internal static class Helper
   {
      /// <summary>
      /// Receivable Application Abbreviation
      /// </summary>
      public static readonly string ACCTSRECEIVABLE_APP_ABBR = "AR";

      /// <summary>
      /// Country Codes
      /// </summary>
      public static readonly string COUNTRY_CODE_ALL_COUNTRIES = "0";
      /// <summary>
      /// US Country code for database
      /// </summary>
      public static readonly string COUNTRY_CODE_US = "1";
      /// <summary>
      /// Canada Country code for database
      /// </summary>
      public static readonly string COUNTRY_CODE_CANADA = "2";
      /// <summary>
      /// Australia Country code for database
      /// </summary>
      public static readonly string COUNTRY_CODE_AUSTRALIA = "61";

      /// <summary>
      /// Get the country code for the company
      /// </summary>
      /// <returns>The integer Country Code.</returns>
      internal static int GetCountryCode()
      {
         tsxCore.tsApplicationInfo appInfo = new tsxCore.tsApplicationInfo(ACCTSRECEIVABLE_APP_ABBR);
         return appInfo.CountryCode();
      }

      /// <summary>
      /// Get the Application ID based on the session's Country Code
      /// </summary>
      /// <returns>The string Application-ID.</returns>
      internal static string GetApplicationID()
      {
         string ret = string.Empty;
         string result = GetCountryCode().ToString();

         if (result.Equals(COUNTRY_CODE_ALL_COUNTRIES) || result.Equals(COUNTRY_CODE_US))
         {
            ret = Resource.ApplicationID_US;
         }
         else if (result.Equals(COUNTRY_CODE_CANADA))
         {
            ret = Resource.ApplicationID_CA;
         }
         else if (result.Equals(COUNTRY_CODE_AUSTRALIA))
         {
            ret = Resource.ApplicationID_AU;
         }
         else
         {
            ret = "DEMO";
         }

         return ret;
      }
   }
}
