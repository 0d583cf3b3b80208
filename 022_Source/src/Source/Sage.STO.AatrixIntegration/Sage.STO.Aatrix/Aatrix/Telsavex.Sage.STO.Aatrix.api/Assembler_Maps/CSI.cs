using System;

namespace Sage.STO.AatrixIntegration.Assemblers
{
    #region Class Definition

    internal class CSI
    {
        internal static String[] Definition()
        {
            String[] Result =
			{
				"CSI" // Declarator is first item
				, "State" // CSI - STATE - 
				, "CheckDate" // CSI - CHECK_DATE - 
        , "PIM_ID"
        , "Unused"
        , "TotalWagesAndTips"
				, "TaxableWagesAndTips" // CSI - TAXABLE_WAGES_AND_TIPS - 
				, "Tips" // CSI - TIPS - 
				, "Amount" // CSI - AMOUNT - 
				, "Rate" // CSI - RATE - 
				, "Hours" // CSI - HOURS - 
				, "Days" // CSI - DAYS - 
				, "Weeks" // CSI - WEEKS - 
				, "PayPeriodStart" // CSI - PAY_PERIOD_START - 
				, "PayPeriodEnd" // CSI - PAY_PERIOD_END - 
			};
            return Result;
        }
    }

    #endregion

    public class CSIMap : AssemblerMap
    {
        public void SetData(eCSI fieldName, string value)
        {
            SetData(fieldName.ToString(), value);
        }
    }
}
