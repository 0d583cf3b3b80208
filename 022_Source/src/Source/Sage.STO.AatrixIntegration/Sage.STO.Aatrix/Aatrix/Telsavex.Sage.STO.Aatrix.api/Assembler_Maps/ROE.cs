using System;

namespace Sage.STO.AatrixIntegration.Assemblers
{
    #region Class Definition


    internal class ROE
    {
        internal static String[] Definition()
        {
            String[] Result =
			{
				"ROE" // Declarator is first item
				, "SerialNumber" // ROE - SERIAL_NUMBER - 
				, "OriginalSerialNumber" // ROE - ORIGINAL_SERIAL_NUMBER - 
				, "EmployeeID" // ROE - EMPLOYEE_ID - 
				, "PayPeriodType" // ROE - PAY_PERIOD_TYPE - 
				, "FirstDateWorked" // ROE - FIRST_DATE_WORKED - 
				, "LastPaidDate" // ROE - LAST_PAID_DATE - 
				, "LastPayPeriodDate" // ROE - LAST_PAY_PERIOD_DATE - 
				, "Occupation" // ROE - OCCUPATION - 
				, "ExpectedRecallDate" // ROE - EXPECTED_RECALL_DATE - 
				, "ExpectedRecallCode" // ROE - EXPECTED_RECALL_CODE - 
				, "TotalInsurableHours" // ROE - TOTAL_INSURABLE_HOURS - 
				, "TotalInsurableEarnings" // ROE - TOTAL_INSURABLE_EARNINGS - 
				, "InsurableEarnings1" // ROE - INSURABLE_EARNINGS_1 - 
				, "InsurableEarnings2" // ROE - INSURABLE_EARNINGS_2 - 
				, "InsurableEarnings3" // ROE - INSURABLE_EARNINGS_3 - 
				, "InsurableEarnings4" // ROE - INSURABLE_EARNINGS_4 - 
				, "InsurableEarnings5" // ROE - INSURABLE_EARNINGS_5 - 
				, "InsurableEarnings6" // ROE - INSURABLE_EARNINGS_6 - 
				, "InsurableEarnings7" // ROE - INSURABLE_EARNINGS_7 - 
				, "InsurableEarnings8" // ROE - INSURABLE_EARNINGS_8 - 
				, "InsurableEarnings9" // ROE - INSURABLE_EARNINGS_9 - 
				, "InsurableEarnings10" // ROE - INSURABLE_EARNINGS_10 - 
				, "InsurableEarnings11" // ROE - INSURABLE_EARNINGS_11 - 
				, "InsurableEarnings12" // ROE - INSURABLE_EARNINGS_12 - 
				, "InsurableEarnings13" // ROE - INSURABLE_EARNINGS_13 - 
				, "InsurableEarnings14" // ROE - INSURABLE_EARNINGS_14 - 
				, "InsurableEarnings15" // ROE - INSURABLE_EARNINGS_15 - 
				, "InsurableEarnings16" // ROE - INSURABLE_EARNINGS_16 - 
				, "InsurableEarnings17" // ROE - INSURABLE_EARNINGS_17 - 
				, "InsurableEarnings18" // ROE - INSURABLE_EARNINGS_18 - 
				, "InsurableEarnings19" // ROE - INSURABLE_EARNINGS_19 - 
				, "InsurableEarnings20" // ROE - INSURABLE_EARNINGS_20 - 
				, "InsurableEarnings21" // ROE - INSURABLE_EARNINGS_21 - 
				, "InsurableEarnings22" // ROE - INSURABLE_EARNINGS_22 - 
				, "InsurableEarnings23" // ROE - INSURABLE_EARNINGS_23 - 
				, "InsurableEarnings24" // ROE - INSURABLE_EARNINGS_24 - 
				, "InsurableEarnings25" // ROE - INSURABLE_EARNINGS_25 - 
				, "InsurableEarnings26" // ROE - INSURABLE_EARNINGS_26 - 
				, "InsurableEarnings27" // ROE - INSURABLE_EARNINGS_27 - 
				, "InsurableEarnings28" // ROE - INSURABLE_EARNINGS_28 - 
				, "InsurableEarnings29" // ROE - INSURABLE_EARNINGS_29 - 
				, "InsurableEarnings30" // ROE - INSURABLE_EARNINGS_30 - 
				, "InsurableEarnings31" // ROE - INSURABLE_EARNINGS_31 - 
				, "InsurableEarnings32" // ROE - INSURABLE_EARNINGS_32 - 
				, "InsurableEarnings33" // ROE - INSURABLE_EARNINGS_33 - 
				, "InsurableEarnings34" // ROE - INSURABLE_EARNINGS_34 - 
				, "InsurableEarnings35" // ROE - INSURABLE_EARNINGS_35 - 
				, "InsurableEarnings36" // ROE - INSURABLE_EARNINGS_36 - 
				, "InsurableEarnings37" // ROE - INSURABLE_EARNINGS_37 - 
				, "InsurableEarnings38" // ROE - INSURABLE_EARNINGS_38 - 
				, "InsurableEarnings39" // ROE - INSURABLE_EARNINGS_39 - 
				, "InsurableEarnings40" // ROE - INSURABLE_EARNINGS_40 - 
				, "InsurableEarnings41" // ROE - INSURABLE_EARNINGS_41 - 
				, "InsurableEarnings42" // ROE - INSURABLE_EARNINGS_42 - 
				, "InsurableEarnings43" // ROE - INSURABLE_EARNINGS_43 - 
				, "InsurableEarnings44" // ROE - INSURABLE_EARNINGS_44 - 
				, "InsurableEarnings45" // ROE - INSURABLE_EARNINGS_45 - 
				, "InsurableEarnings46" // ROE - INSURABLE_EARNINGS_46 - 
				, "InsurableEarnings47" // ROE - INSURABLE_EARNINGS_47 - 
				, "InsurableEarnings48" // ROE - INSURABLE_EARNINGS_48 - 
				, "InsurableEarnings49" // ROE - INSURABLE_EARNINGS_49 - 
				, "InsurableEarnings50" // ROE - INSURABLE_EARNINGS_50 - 
				, "InsurableEarnings51" // ROE - INSURABLE_EARNINGS_51 - 
				, "InsurableEarnings52" // ROE - INSURABLE_EARNINGS_52 - 
				, "InsurableEarnings53" // ROE - INSURABLE_EARNINGS_53 - 
				, "ROEReason" // ROE - ROE_REASON - 
				, "ROEReasonComment" // ROE - ROE_REASON_COMMENT - 
				, "ROEContact" // ROE - ROE_CONTACT - 
				, "ROEContactPhone" // ROE - ROE_CONTACT_PHONE - 
				, "VacationPayAmount" // ROE - VACATION_PAY_AMOUNT - 
				, "VacationPayCode" // ROE - VACATION_PAY_CODE - 
				, "HolidayPay1" // ROE - HOLIDAY_PAY_1 - 
				, "HolidayPayDate1" // ROE - HOLIDAY_PAY_DATE_1 - 
				, "HolidayPay2" // ROE - HOLIDAY_PAY_2 - 
				, "HolidayPayDate2" // ROE - HOLIDAY_PAY_DATE_2 - 
				, "HolidayPay3" // ROE - HOLIDAY_PAY_3 - 
				, "HolidayPayDate3" // ROE - HOLIDAY_PAY_DATE_3 - 
				, "OtherMonies1" // ROE - OTHER_MONIES_1 - 
				, "OtherMoniesCode1" // ROE - OTHER_MONIES_CODE_1 - 
				, "OtherMonies2" // ROE - OTHER_MONIES_2 - 
				, "OtherMoniesCode2" // ROE - OTHER_MONIES_CODE_2 - 
				, "OtherMonies3" // ROE - OTHER_MONIES_3 - 
				, "OtherMoniesCode3" // ROE - OTHER_MONIES_CODE_3 - 
				, "Comments" // ROE - COMMENTS - 
				, "SickLeaveReceived" // ROE - SICK_LEAVE_RECEIVED - 
				, "SickLeaveStartDate" // ROE - SICK_LEAVE_START_DATE - 
				, "SickLeaveType" // ROE - SICK_LEAVE_TYPE - 
				, "GWLIPaymentNotEI" // ROE - GWLI_PAYMENT_NOT_EI - 
				, "GWLIPaymentDateNotEI" // ROE - GWLI_PAYMENT_DATE_NOT_EI - 
				, "GWLIPaymentTypeNotEI" // ROE - GWLI_PAYMENT_TYPE_NOT_EI - 
				, "MPCPayment" // ROE - MPC_PAYMENT - 
				, "MPCPaymentStartDate" // ROE - MPC_PAYMENT_START_DATE - 
				, "MPCPaymentType" // ROE - MPC_PAYMENT_TYPE - 
				, "Language" // ROE - LANGUAGE - 
				, "IssuerPhone" // ROE - ISSUER_PHONE - 
				, "Certifier" // ROE - CERTIFIER - 
				, "CertificationDate" // ROE - CERTIFICATION_DATE - 
				, "VacationPayStartDate" // ROE - VACATION_PAY_START_DATE - 
				, "VacationPayEndDate" // ROE - VACATION_PAY_END_DATE - 
				, "OtherMoniesPay1StartDate" // ROE - OTHER_MONIES_PAY_1_START_DATE - 
				, "OtherMoniesPay1EndDate" // ROE - OTHER_MONIES_PAY_1_END_DATE - 
				, "OtherMoniesPay2StartDate" // ROE - OTHER_MONIES_PAY_2_START_DATE - 
				, "OtherMoniesPay2EndDate" // ROE - OTHER_MONIES_PAY_2_END_DATE - 
				, "OtherMoniesPay3StartDate" // ROE - OTHER_MONIES_PAY_3_START_DATE - 
				, "OtherMoniesPay3EndDate" // ROE - OTHER_MONIES_PAY_3_END_DATE - 
				, "GWLIPaymentEI" // ROE - GWLI_PAYMENT_EI - 
				, "GWLIPaymentStartDateEI" // ROE - GWLI_PAYMENT_START_DATE_EI - 
				, "GWLIPaymentTypeEI" // ROE - GWLI_PAYMENT_TYPE_EI - 
				, "SickLeaveEndDate" // ROE - SICK_LEAVE_END_DATE - 
				, "GWLIPaymentEndDateNotEI" // ROE - GWLI_PAYMENT_END_DATE_NOT_EI - 
				, "GWLIPaymentEndDateEI" // ROE - GWLI_PAYMENT_END_DATE_EI - 
				, "MPCPaymentEndDate" // ROE - MPC_PAYMENT_END_DATE - 
			};
            return Result;
        }
    }

    #endregion

    public class ROEMap : AssemblerMap
    {
        public void SetData(eROE fieldName, string value)
        {
            SetData(fieldName.ToString(), value);
        }
    }
}
