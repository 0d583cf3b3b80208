using System;

namespace Sage.STO.AatrixIntegration.Assemblers
{
    #region Class Definition

    internal class CMP
    {
        internal static String[] Definition()
        {
            String[] Result =
			{
				"CMP" // Declarator is first item
				, "Name" // CMP - NAME - 
				, "TradeName" // CMP - TRADE_NAME - 
				, "Address1" // CMP - ADDRESS1 - 
				, "Address2" // CMP - ADDRESS2 - 
				, "City" // CMP - CITY - 
				, "State" // CMP - STATE - 
				, "County" // CMP - COUNTY - 
				, "CountyCode" // CMP - COUNTY_CODE - 
				, "ZIPCode" // CMP - ZIPCODE - 
				, "Country" // CMP - COUNTRY - 
				, "CountryCode" // CMP - COUNTRY_CODE - 
				, "CountryZIP" // CMP - COUNTRY_ZIP - 
				, "DoingBusinessAsName" // CMP - DBA_NAME - 
				, "Branch" // CMP - BRANCH - 
				, "TaxArea" // CMP - TAX_AREA - 
				, "PhoneNumber" // CMP - PHONE_NUMBER - 
				, "PhoneExt" // CMP - PHONE_EXT - 
				, "FaxNumber" // CMP - FAX_NUMBER - 
				, "IndustryCode" // CMP - INDUSTRY_CODE - 
				, "EIN" // CMP - EIN - 
				, "StateID" // CMP - STATE_ID - 
				, "StateUnemploymentID" // CMP - STATE_UNEMPLOYMENT_ID - 
				, "ContactTitle" // CMP - CONTACT_TITLE - 
				, "ContactName" // CMP - CONTACT_NAME - 
				, "ContactPhone" // CMP - CONTACT_PHONE - 
				, "ContactPhoneExt" // CMP - CONTACT_PHONE_EXT - 
				, "ContactAddress" // CMP - CONTACT_ADDRESS - 
				, "NumberOfEmployees" // CMP - NUMBER_OF_EMPLOYEES - 
				, "WageBase" // CMP - WAGE_BASE - 
				, "EmailAddress" // CMP - EMAIL_ADDRESS - 
				, "DesigneeName" // CMP - DESIGNEE_NAME - 
				, "DesigneePhone" // CMP - DESIGNEE_PHONE - 
				, "DesigneePIN" // CMP - DESIGNEE_PIN - 
				, "TerminationDate" // CMP - TERMINATION_DATE - 
				, "ForeignState" // CMP - FOREIGN_STATE - 
				, "EmploymentCode" // CMP - EMPLOYMENT_CODE - 
				, "NationalIDNumber" // CMP - NATIONAL_ID_NUMBER - 
				, "KindOfEmployer" // CMP - KIND_OF_EMPLOYER - 
			};
            return Result;
        }
    }

    #endregion

    public class CMPMap : AssemblerMap
    {
        public void SetData(eCMP fieldName, string value)
        {
            SetData(fieldName.ToString(), value);
        }
    }
}
