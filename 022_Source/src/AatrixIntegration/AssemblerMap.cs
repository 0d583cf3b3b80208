using System;
using System.Collections.Generic;
using System.Linq;

namespace Sage.STO.AatrixIntegration.Assemblers
{
    /// <summary>
    /// Holds the field values of one Aatrix record. Fields are set by their eXXX enum name and read back by the
    /// key of the record's field list: a key matches a name when both are equal without case and underscores
    /// (CHECK_DATE = CheckDate), or through the names that were spelled otherwise (NAME_LINE1 = Name).
    /// </summary>
    public class AssemblerMap
    {
        #region Members

        private readonly Dictionary<String, String> _data = new Dictionary<String, String>();

        /// <summary>
        /// Field names set by the payroll generator that spell a field list key otherwise.
        /// </summary>
        private static readonly Dictionary<String, String> _otherNames = new Dictionary<String, String>
        {
            { "NAME_LINE1", "Name" }, { "PHONE", "PhoneNumber" }, { "FAX", "FaxNumber" }, { "FEIN", "EIN" },
            { "NUMBER_EMPLOYEES", "NumberOfEmployees" }, { "EMAIL", "EmailAddress" }, { "PROVINCE_STATE", "State" },
            { "POSTAL_CODE", "ZIPCode" }, { "EFF_VALUE", "FieldValue" },
            { "FIRST_DATE", "FirstDateWorked" }, { "LAST_DATE", "LastPaidDate" }, { "FINAL_DATE", "LastPayPeriodDate" },
            { "INS_HRS", "TotalInsurableHours" }, { "INSURABLE_EARNINGS52", "InsurableEarnings1" },
            { "TERMINATION_REASON", "ROEReason" }, { "TERMINATION_OTHER", "ROEReasonComment" },
            { "VACATION_AMOUNT", "VacationPayAmount" }, { "HOLIDAY_PAY_AMOUNT", "HolidayPay1" },
            { "HOLIDAY_PAY_DATE", "HolidayPayDate1" }, { "HOLIDAY_PAY_AMOUNT2", "HolidayPay2" },
            { "HOLIDAY_PAY_AMOUNT3", "HolidayPay3" }, { "PAY1_AMOUNT", "OtherMonies1" }, { "PAY1_CODE", "OtherMoniesCode1" },
            { "PAY2_AMOUNT", "OtherMonies2" }, { "PAY2_CODE", "OtherMoniesCode2" }, { "PAY3_AMOUNT", "OtherMonies3" },
            { "PAY3_CODE", "OtherMoniesCode3" }, { "CERTIFY", "Certifier" }, { "PAY_TYPE", "PayPeriodType" },
            { "PSL_AMOUNT", "SickLeaveReceived" }, { "PSL_PAY_FROM", "SickLeaveStartDate" }, { "PSL_PAY_TO", "SickLeaveEndDate" },
            { "MAT_AMOUNT", "MPCPayment" }, { "MAT_PAY_FROM", "MPCPaymentStartDate" }, { "MAT_PAY_TO", "MPCPaymentEndDate" },
            { "CC_AMOUNT", "GWLIPaymentNotEI" }, { "CC_PAY_FROM", "GWLIPaymentDateNotEI" }, { "CC_PAY_TO", "GWLIPaymentEndDateNotEI" },
            { "CC_AMOUNT_2", "GWLIPaymentEI" }, { "CC_PAY_FROM_2", "GWLIPaymentStartDateEI" }, { "CC_PAY_TO_2", "GWLIPaymentEndDateEI" },
        };

        #endregion

        #region Methods

        /// <summary>
        /// Sets the value of a field.
        /// </summary>
        public void SetData(String fieldName, String value)
        {
            String key;
            _data[Normalize(_otherNames.TryGetValue(fieldName, out key) ? key : fieldName)] = value;
        }

        /// <summary>
        /// Returns the value of the field for a field list key, or an empty string when it was not set.
        /// </summary>
        public String GetData(String fieldName)
        {
            String value;
            return _data.TryGetValue(Normalize(fieldName), out value) ? value ?? String.Empty : String.Empty;
        }

        private static String Normalize(String fieldName)
        {
            return fieldName.Replace("_", "").ToUpperInvariant();
        }

        /// <summary>
        /// Returns a field list made of the declarator and the names of a field enum, in declaration order.
        /// </summary>
        internal static String[] Definition(String declarator, Type fields)
        {
            return new[] { declarator }.Concat(Enum.GetNames(fields)).ToArray();
        }

        #endregion
    }
}
