using System;

namespace Sage.Business.CRE.Payroll.CanadaROE
{
    /// <summary>
    /// The rules of the Record of Employment that the payroll checks an ROE against.
    /// </summary>
    public static class ROEUtility
    {
        /// <summary>
        /// The ROE validation results; the older names (SIN_NA ...) share the values of the newer ones.
        /// </summary>
        public enum ErrorCodeTypeManaged
        {
            /// <summary>
            /// Members number from 0 in order, so inserting one shifts every later value.
            /// </summary>
            NoError, Warning, InvalidSerialNumber, InvalidEmployerPayrollRefNumber, InvalidEmployerBusinessNumber, InvalidPayPeriodType,
            MissingSIN, InvalidSIN, MissingEmployeeFirstName, MissingEmployeeLastName, MissingEmployeeAddress, MissingFirstDayWorked,
            MissingLastDayPaid, MissingFinalPayPeriodEnding, InvalidExpDateOfRecall, ZeroInsurableHours, InsurableHoursTooHigh,
            ZeroInsurableEarnings, TooManyPayPeriods, MissingInsurableEarningsForPayPeriods, InvalidTerminationReason,
            MissingContactFirstName, MissingContactLastName, MissingContactAreaCode, MissingContactPhoneNumber, MissingTerminationReason,
            InvalidVacationPayCode, InvalidVacationPayAmount, InvalidHolidayPayAmount, InvalidOtherMoniesPayCode, InvalidOtherMoniesPayAmount,
            MissingComments, IncompleteROE, RoeNotGeneratedUsingCanadianForm,
            /// <summary>
            /// Each alias equals a newer member, so a switch cannot have both names as cases.
            /// </summary>
            SIN_NA = InvalidSIN, EI_HOURS_NA = ZeroInsurableHours, EI_HOURS_EXCESSIVE = InsurableHoursTooHigh,
            RESULTCODE_NA = InvalidTerminationReason, VACATION_NA = InvalidVacationPayCode, COMMENT_TERM_TYPE = MissingComments,
            SPK_PAY_TYPE_NA = InvalidOtherMoniesPayCode
        }

        /// <summary>
        /// The most insurable hours from the first day worked to a date: 60 for each week begun.
        /// </summary>
        public static int GetMaxInsurableHours(DateTime firstDateWorked, DateTime date, int payPeriod)
        {
            // Counts each week begun, so a same-day date gives 60 and 8 days gives (1 + 1) × 60 =
            // 120. Part days round down, and a date before the first day gives 0 or less.
            return ((int)Math.Floor((date - firstDateWorked).TotalDays / 7.0) + 1) * 60;
        }
    }
}
