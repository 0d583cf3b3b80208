using System;

namespace Sage.STO.AatrixIntegration.Assemblers
{
    #region Class Definition

    internal class EJW
    {
        internal static String[] Definition()
        {
            String[] Result =
			{
				"EJW" // Declarator is first item
				, "JobID" // EJW - JOB_ID - 
				, "WeekEndDate" // EJW - WEEK_END_DATE - 
				, "WorkClassification" // EJW - WORK_CLASSIFICATION - 
				, "JobGross" // EJW - JOB_GROSS - 
				, "TotalGross" // EJW - TOTAL_GROSS - 
				, "FICA" // EJW - FICA - 
				, "FWH" // EJW - FWH - 
				, "SWH" // EJW - SWH - 
				, "SUI" // EJW - SUI - 
				, "SDI" // EJW - SDI - 
				, "Other" // EJW - OTHER - 
				, "Net" // EJW - NET - 
				, "RegularHourlyRate" // EJW - REGULAR_HOURLY_RATE - 
				, "CashFringeHourlyRate" // EJW - CASH_FRINGE_HOURLY_RATE - 
				, "RegularHours1" // EJW - REGULAR_HOURS_1 - 
				, "RegularHours2" // EJW - REGULAR_HOURS_2 - 
				, "RegularHours3" // EJW - REGULAR_HOURS_3 - 
				, "RegularHours4" // EJW - REGULAR_HOURS_4 - 
				, "RegularHours5" // EJW - REGULAR_HOURS_5 - 
				, "RegularHours6" // EJW - REGULAR_HOURS_6 - 
				, "RegularHours7" // EJW - REGULAR_HOURS_7 - 
				, "OvertimeHourlyRate" // EJW - OVERTIME_HOURLY_RATE - 
				, "OvertimeHours1" // EJW - OVERTIME_HOURS_1 - 
				, "OvertimeHours2" // EJW - OVERTIME_HOURS_2 - 
				, "OvertimeHours3" // EJW - OVERTIME_HOURS_3 - 
				, "OvertimeHours4" // EJW - OVERTIME_HOURS_4 - 
				, "OvertimeHours5" // EJW - OVERTIME_HOURS_5 - 
				, "OvertimeHours6" // EJW - OVERTIME_HOURS_6 - 
				, "OvertimeHours7" // EJW - OVERTIME_HOURS_7 - 
				, "DoubletimeHourlyRate" // EJW - DOUBLETIME_HOURLY_RATE - 
				, "DoubletimeHours1" // EJW - DOUBLETIME_HOURS_1 - 
				, "DoubletimeHours2" // EJW - DOUBLETIME_HOURS_2 - 
				, "DoubletimeHours3" // EJW - DOUBLETIME_HOURS_3 - 
				, "DoubletimeHours4" // EJW - DOUBLETIME_HOURS_4 - 
				, "DoubletimeHours5" // EJW - DOUBLETIME_HOURS_5 - 
				, "DoubletimeHours6" // EJW - DOUBLETIME_HOURS_6 - 
				, "DoubletimeHours7" // EJW - DOUBLETIME_HOURS_7 - 
				, "SocialSecurity" // EJW - SOCIAL_SECURITY - 
				, "Medicare" // EJW - MEDICARE - 
				, "ClassLevel" // EJW - CLASS - 
				, "ClassPercent" // EJW - CLASS_PERCENT - 
				, "CashFringeOTHourlyRate" // EJW - CASH_FRINGE_OT_HOURLY_RATE - 
				, "CashFringeDTHourlyRate" // EJW - CASH_FRINGE_DT_HOURLY_RATE - 
				, "FringeBenefitHours1" // EJW - FRINGE_BENEFIT_HOURS_1 - 
				, "FringeBenefitHours2" // EJW - FRINGE_BENEFIT_HOURS_2 - 
				, "FringeBenefitHours3" // EJW - FRINGE_BENEFIT_HOURS_3 - 
				, "FringeBenefitHours4" // EJW - FRINGE_BENEFIT_HOURS_4 - 
				, "FringeBenefitHours5" // EJW - FRINGE_BENEFIT_HOURS_5 - 
				, "FringeBenefitHours6" // EJW - FRINGE_BENEFIT_HOURS_6 - 
				, "FringeBenefitHours7" // EJW - FRINGE_BENEFIT_HOURS_7 - 
				, "CheckNumber" // EJW - CHECK_NUMBER - 
				, "WorkClassificationCode" // EJW - WORK_CLASSIFICATION_CODE - 
				, "TotalHours" // EJW - TOTAL_HOURS - 
				, "NonPrevailing" // EJW - NON_PREVAILING - 
				, "CheckDate" // EJW - CHECK_DATE - 
				, "TotalHours1" // EJW - TOTAL_HOURS_1 - 
				, "TotalHours2" // EJW - TOTAL_HOURS_2 - 
				, "TotalHours3" // EJW - TOTAL_HOURS_3 - 
				, "TotalHours4" // EJW - TOTAL_HOURS_4 - 
				, "TotalHours5" // EJW - TOTAL_HOURS_5 - 
				, "TotalHours6" // EJW - TOTAL_HOURS_6 - 
				, "TotalHours7" // EJW - TOTAL_HOURS_7 - 
				, "UnionDues" // EJW - UNION_DUES - 
				, "ContainsEarningsDetail" // EJW - CONTAINS_EARNINGS_DETAIL - 
			};
            return Result;
        }
    }

    #endregion

    public class EJWMap : AssemblerMap
    {
        public void SetData(eEJW fieldName, string value)
        {
            SetData(fieldName.ToString(), value);
        }
    }
}
