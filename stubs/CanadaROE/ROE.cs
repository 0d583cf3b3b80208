// Stand-in for the Canadian Record of Employment library (ROEMetaData, ROEUtility) of the payroll program:
// the Service Canada codes that 020's ROE generator translates the payroll settings to.
using System;

namespace Sage.Business.CRE.Payroll.CanadaROE
{
    /// <summary>The ROE codes of the payroll settings of a company (its PRS and PRM files).</summary>
    public class ROEMetaData : IDisposable
    {
        public void ConfigureROEMetaData(string prsDataFilePath, string prmDataFilePath) { }

        /// <summary>Pay frequency (1 weekly, 2 biweekly, 3 semi-monthly, 4 monthly) to the ROE pay period type.</summary>
        public string TranslatePayPeriodToROECode(int payPeriod) { return Code("WBSM", payPeriod); }

        /// <summary>Termination reason (1..) to the ROE reason code (A shortage of work ... K other).</summary>
        public string TranslateTerminationReasonToROECode(short reason) { return Code("ABCDEFGHJK", reason); }

        public bool IsVacationPayAmountMandatory(short vacationPayType) { return vacationPayType > 1; }

        public string TranslateVacationPayToROECode(short vacationPayType) { return Code("012345", vacationPayType - 1); }

        public string TranslateSpecialPaymentsToROECode(short specialPaymentType) { return "SP" + Code("012345", specialPaymentType - 1); }

        public string TranslateOtherMoniesToROECode(short otherMoniesType) { return Code("ABCEGHIJLNOPRSUYZ", otherMoniesType); }

        public void CloseFiles() { }

        public void Dispose() { }

        private static string Code(string codes, int index)
        {
            if (index < 1 || index > codes.Length)
            {
                throw new ArgumentOutOfRangeException("index", index, "No ROE code.");
            }
            return codes[index - 1].ToString();
        }
    }

    public static class ROEUtility
    {
        /// <summary>The ROE validation results; the generator uses both spellings of the older and newer library.</summary>
        public enum ErrorCodeTypeManaged
        {
            NoError, Warning, InvalidSerialNumber, InvalidEmployerPayrollRefNumber, InvalidEmployerBusinessNumber, InvalidPayPeriodType,
            MissingSIN, InvalidSIN, MissingEmployeeFirstName, MissingEmployeeLastName, MissingEmployeeAddress, MissingFirstDayWorked,
            MissingLastDayPaid, MissingFinalPayPeriodEnding, InvalidExpDateOfRecall, ZeroInsurableHours, InsurableHoursTooHigh,
            ZeroInsurableEarnings, TooManyPayPeriods, MissingInsurableEarningsForPayPeriods, InvalidTerminationReason,
            MissingContactFirstName, MissingContactLastName, MissingContactAreaCode, MissingContactPhoneNumber, MissingTerminationReason,
            InvalidVacationPayCode, InvalidVacationPayAmount, InvalidHolidayPayAmount, InvalidOtherMoniesPayCode, InvalidOtherMoniesPayAmount,
            MissingComments, IncompleteROE, RoeNotGeneratedUsingCanadianForm,
            SIN_NA = InvalidSIN, EI_HOURS_NA = ZeroInsurableHours, EI_HOURS_EXCESSIVE = InsurableHoursTooHigh,
            RESULTCODE_NA = InvalidTerminationReason, VACATION_NA = InvalidVacationPayCode, COMMENT_TERM_TYPE = MissingComments,
            SPK_PAY_TYPE_NA = InvalidOtherMoniesPayCode
        }

        /// <summary>The most insurable hours of the weeks from the first day worked to a date (60 a week).</summary>
        public static int GetMaxInsurableHours(DateTime firstDateWorked, DateTime date, int payPeriod)
        {
            return (int)Math.Ceiling((date - firstDateWorked).TotalDays / 7.0) * 60;
        }
    }
}
