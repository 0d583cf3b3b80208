/*
 * Defines the CLP record layout and a typed map to fill it. Assembler.GenerateRecordFile writes
 * the declarator, then each named field's value, tab-separated in array order.
 */
using System;

namespace Sage.STO.AatrixIntegration.Assemblers
{
    #region Class Definition

    internal class CLP
    {
        internal static String[] Definition()
        {
            String[] Result =
			{
				"CLP" // Declarator is first item
				, "State" // CLP - STATE - 
				, "CheckDate" // CLP - CHECK_DATE - 
        , "PIM_ID"
        , "Payment" // CLP - PAYMENT - 
				, "PaymentDate" // CLP - PAYMENT_DATE - 
			};
            return Result;
        }
    }

    #endregion

    public class CLPMap : AssemblerMap
    {
        /// <summary>
        /// Stores the value under the eCLP member's name, the same key GenerateRecordFile later
        /// passes to GetData.
        /// </summary>
        public void SetData(eCLP fieldName, string value)
        {
            SetData(fieldName.ToString(), value);
        }
    }
}
