/*
 * Defines the EFF layout and its typed map for Assembler.
 */
using System;

namespace Sage.STO.AatrixIntegration.Assemblers
{
    #region Class Definition

    internal class EFF
    {
        internal static String[] Definition()
        {
            // With the declarator first, GenerateRecordFile emits three tab-separated values:
            // "EFF", then the EFFId and FieldValue values.
            String[] Result =
			{
				"EFF" // Declarator is first item
				, "EFFId"
				, "FieldValue" // EFF - FIELD_VALUE - 
            };
            return Result;
        }
    }

    #endregion

    public class EFFMap : AssemblerMap
    {
        /// <summary>
        /// Keys the value by the eEFF member's name.
        /// </summary>
        public void SetData(eEFF fieldName, string value)
        {
            SetData(fieldName.ToString(), value);
        }
    }
}
