using System;

namespace Sage.STO.AatrixIntegration.Assemblers
{
    #region Class Definition

    internal class OCP
    {
        internal static String[] Definition()
        {
            String[] Result =
			{
				"OCP" // Declarator is first item
				, "CompanyName" // OCP - COMPANY_NAME - 
				, "AddlCompanyName" // OCP - ADDL_COMPANY_NAME - 
				, "EIN" // OCP - EIN - 
				, "AddressLine1" // OCP - ADDRESS_LINE_1 - 
				, "AddressLine2" // OCP - ADDRESS_LINE_2 - 
				, "City" // OCP - CITY - 
				, "State" // OCP - STATE - 
				, "ZIPCode" // OCP - ZIP_CODE - 
				, "NonUSState" // OCP - NON_US_STATE - 
				, "NonUSPostalCode" // OCP - NON_US_POSTAL_CODE - 
				, "Country" // OCP - COUNTRY - 
				, "CountryCode" // OCP - COUNTRY_CODE - 
				, "ContactPhone" // OCP - CONTACT_PHONE - 
				, "ContactPhoneExt" // OCP - CONTACT_PHONE_EXT - 
			};
            return Result;
        }
    }

    #endregion

    public class OCPMap : AssemblerMap
    {
        public void SetData(eOCP fieldName, string value)
        {
            SetData(fieldName.ToString(), value);
        }
    }
}
