using System;

namespace Sage.STO.AatrixIntegration.Assemblers
{
    #region Class Definition

    internal class ELI
    {
        internal static String[] Definition()
        {
            String[] Result =
			{
				"ELI" // Declarator is first item
				, "State" // ELI - STATE - 
				, "CheckDate" // ELI - CHECK_DATE - 
        , "PIM_ID"
        , "TotalWagesAndTips"
        , "TaxableWagesAndTips"
        , "Tips"
        , "Amount"
				, "Hours" // ELI - HOURS - 
				, "Days" // ELI - DAYS - 
				, "Weeks" // ELI - WEEKS - 
				, "PayPeriodStart" // ELI - PAY_PERIOD_START - 
				, "PayPeriodEnd" // ELI - PAY_PERIOD_END - 
				, "AccountNumber"
			};
            return Result;
        }
    }

    #endregion

    public class ELIMap : AssemblerMap
    {
        public void SetData(eELI fieldName, string value)
        {
            SetData(fieldName.ToString(), value);
        }
    }
}
