/*
 * Defines the CSP record layout and a typed map holding the values that Assembler emits for it.
 */
using System;

namespace Sage.STO.AatrixIntegration.Assemblers
{
    #region Class Definition

    internal class CSP
    {
        internal static String[] Definition()
        {
            // Array order is output order: these six entries yield "CSP", then State, CheckDate,
            // PIM_ID, Payment and PaymentDate values, with five tabs between them.
            String[] Result =
			{
				"CSP" // Declarator is first item
				, "State" // CSP - STATE - 
				, "CheckDate" // CSP - CHECK_DATE - 
        , "PIM_ID"
        , "Payment" // CSP - PAYMENT - 
				, "PaymentDate" // CSP - PAYMENT_DATE - 
			};
            return Result;
        }
    }

    #endregion

    public class CSPMap : AssemblerMap
    {
        public void SetData(eCSP fieldName, string value)
        {
            SetData(fieldName.ToString(), value);
        }
    }
}
