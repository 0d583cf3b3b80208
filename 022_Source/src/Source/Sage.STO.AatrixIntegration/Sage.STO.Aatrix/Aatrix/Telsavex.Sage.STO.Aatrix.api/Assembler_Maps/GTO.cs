using System;

namespace Sage.STO.AatrixIntegration.Assemblers
{
    #region Class Definition

    internal class GTO
    {
        internal static String[] Definition()
        {
            String[] Result =
			{
				"GTO" // Declarator is first item
				, "Unused" // GTO - UNUSED - 
				, "CheckDate" // GTO - CHECK_DATE - 
				, "GrossPay" // GTO - GROSS_PAY - 
				, "NetPay" // GTO - NET_PAY - 
				, "Unused" // GTO - UNUSED - 
				, "SSWages" // GTO - SS_WAGES - 
				, "SSLiability" // GTO - SS_LIABILITY - 
				, "MedicareWages" // GTO - MEDICARE_WAGES - 
				, "MedicareLiability" // GTO - MEDICARE_LIABILITY - 
				, "FedWages" // GTO - FED_WAGES - 
				, "FedWithholdingLiability" // GTO - FED_WITHHOLDING_LIABILITY - 
				, "TaxableFUTAWages" // GTO - TAXABLE_FUTA_WAGES - 
				, "FUTALiability" // GTO - FUTA_LIABILITY - 
				, "Unused" // GTO - UNUSED - 
				, "Unused" // GTO - UNUSED - 
				, "Unused" // GTO - UNUSED - 
				, "Unused" // GTO - UNUSED - 
				, "EIC" // GTO - EIC - 
				, "SSTips" // GTO - SS_TIPS - 
				, "TotalFUTAWages" // GTO - TOTAL_FUTA_WAGES - 
				, "PayPeriodStart" // GTO - PAY_PERIOD_START - 
				, "PayPeriodEnd" // GTO - PAY_PERIOD_END - 
				, "Unused" // GTO - UNUSED - 
				, "Unused" // GTO - UNUSED - 
				, "Unused" // GTO - UNUSED - 
				, "NineFortyDeposit" // GTO - 940_DEPOSIT - 
				, "NineFortyOneDeposit" // GTO - 941_DEPOSIT - 
				, "NineFortyThreeDeposit" // GTO - 943_DEPOSIT - 
				, "NineFortyFiveDeposit" // GTO - 945_DEPOSIT - 
				, "SSEmployerMatch" // GTO - SS_EMPLOYER_MATCH - 
				, "MedicareEmployerMatch" // GTO - MEDICARE_EMPLOYER_MATCH - 
				, "AdditionalMedicareTax" // GTO - ADDITIONAL_MEDICARE_TAX - 
				, "AdditionalMedicareWages" // GTO - ADDITIONAL_MEDICARE_WAGES - 
			};
            return Result;
        }
    }

    #endregion

    public class GTOMap : AssemblerMap
    {
        public void SetData(eGTO fieldName, string value)
        {
            SetData(fieldName.ToString(), value);
        }
    }
}
