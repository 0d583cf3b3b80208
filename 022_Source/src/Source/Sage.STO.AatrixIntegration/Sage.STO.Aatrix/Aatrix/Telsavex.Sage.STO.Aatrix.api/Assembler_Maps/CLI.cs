using System;

namespace Sage.STO.AatrixIntegration.Assemblers
{
    #region Class Definition

    internal class CLI
    {
        internal static String[] Definition()
        {
            String[] Result =
			{
				"CLI" // Declarator is first item
				, "State" // CLI - STATE - 
				, "CheckDate" // CLI - CHECK_DATE - 
        , "PIM_ID"
        , "AccountNumber"
        , "TotalWagesAndTips"
				, "TaxableWagesAndTips" // CLI - TAXABLE_WAGES_AND_TIPS - 
				, "Tips" // CLI - TIPS - 
				, "Amount" // CLI - AMOUNT - 
				, "Rate" // CLI - RATE - 
				, "Hours" // CLI - HOURS - 
				, "Days" // CLI - DAYS - 
				, "Weeks" // CLI - WEEKS - 
				, "PayPeriodStart" // CLI - PAY_PERIOD_START - 
				, "PayPeriodEnd" // CLI - PAY_PERIOD_END - 
			};
            return Result;
        }
    }

    #endregion

    public class CLIMap : AssemblerMap
    {
        public void SetData(eCLI fieldName, string value)
        {
            SetData(fieldName.ToString(), value);
        }
    }
}
