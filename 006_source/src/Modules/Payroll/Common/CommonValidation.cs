namespace Sage.Business.CRE.Payroll.Common
{
    using System;
    using Sage.ELNETIA.Payroll.Public;

    // ---------------------------------------------------------------------------------
    /// <summary>
    /// Contains methods for PR validation
    /// </summary>
    public sealed class CommonValidation
    {
        // --------------------------------------------------------------------------------------------
        internal static bool ValidAmountForCalcMethod(double amount, PRConstants.CalcMethod calcMethod, out string strError)
        {
            bool ret = true;
            strError = "";

            if (calcMethod == PRConstants.CalcMethod.RateOfGross)   //% of Gross type only
            {
                // Convert to integer - use mathematical rounding - e.g. convert 2.99999 to 3.0 not 2.9
                // This is because decimal math in floating point can be unpredictable sometimes.
                Int64 intConvert = Convert.ToInt64(Math.Round(amount * 100000, 0));
                Int64 intMOD;
                Math.DivRem(intConvert, 1000, out intMOD);
                if (intMOD != 0)
                {
                    ret = false;
                    strError = StringTable.GetString("InvalidCalcMethodAmount");
                }
            }
            return ret;
        }

        // --------------------------------------------------------------------------------------------
        private CommonValidation()
        { }
    }
}
