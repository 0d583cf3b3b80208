using System;

namespace Sage.Business.CRE.Payroll.CanadaROE
{
    /// <summary>
    /// Translates the ROE settings of a company's payroll (its PRS and PRM files) to the codes of Service Canada's
    /// Record of Employment. A setting with no code throws <see cref="ArgumentOutOfRangeException"/>.
    /// </summary>
    public class ROEMetaData : IDisposable
    {
        #region Fields

        // Block 16, in the order of the payroll's termination reasons (1 = A00).
        private static readonly string[] _terminationReasons = { "A00", "A01", "B00", "D00", "E00", "E02", "E03", "E04", "E05", "E06", "E09", "E10", "E11",
            "F00", "G00", "G07", "H00", "J00", "K00", "K12", "K13", "K14", "K15", "K16", "K17", "M00", "M08", "N00", "P00", "Z00" };

        // Special payments (Block 19) of the payroll's special pay types 2 to 5.
        private static readonly string[] _specialPayments = { "PSL01", "MAT01", "WLI01", "WLI02" };

        private string _prsDataFilePath;
        private string _prmDataFilePath;

        #endregion

        #region Public Methods

        /// <summary>Names the payroll files whose ROE settings are translated.</summary>
        public void ConfigureROEMetaData(string prsDataFilePath, string prmDataFilePath)
        {
            _prsDataFilePath = prsDataFilePath;
            _prmDataFilePath = prmDataFilePath;
        }

        /// <summary>Pay frequency (1 weekly, 2 biweekly, 3 semi-monthly, 4 monthly) to the ROE pay period type.</summary>
        public string TranslatePayPeriodToROECode(int payPeriod) { return Code("WBSM", payPeriod); }

        /// <summary>Termination reason (1 ..) to the Block 16 reason code (A00 shortage of work ... Z00 compassionate care).</summary>
        public string TranslateTerminationReasonToROECode(short reason) { return Code(_terminationReasons, reason); }

        /// <summary>Whether the vacation pay type (2 and up: paid on leaving) needs its amount on the ROE.</summary>
        public bool IsVacationPayAmountMandatory(short vacationPayType) { return vacationPayType > 1; }

        /// <summary>Vacation pay type (1 ..) to the Block 17A code (0 ..).</summary>
        public string TranslateVacationPayToROECode(short vacationPayType) { return Code("012345", vacationPayType); }

        /// <summary>Special pay type (2 ..) to the Block 19 payment code (PSL01 paid sick leave, MAT01, WLI01, WLI02).</summary>
        public string TranslateSpecialPaymentsToROECode(short specialPaymentType) { return Code(_specialPayments, specialPaymentType - 1); }

        /// <summary>Other monies type (1 ..) to the Block 17C code.</summary>
        public string TranslateOtherMoniesToROECode(short otherMoniesType) { return Code("ABCEGHIJLNOPRSUYZ", otherMoniesType); }

        public void CloseFiles()
        {
            _prsDataFilePath = _prmDataFilePath = null;
        }

        public void Dispose()
        {
            CloseFiles();
        }

        #endregion

        #region Private Methods

        private static string Code(string codes, int index)
        {
            return Code(Array.ConvertAll(codes.ToCharArray(), c => c.ToString()), index);
        }

        private static string Code(string[] codes, int index)
        {
            if (index < 1 || index > codes.Length)
            {
                throw new ArgumentOutOfRangeException("index", index, "No ROE code.");
            }
            return codes[index - 1];
        }

        #endregion
    }
}
