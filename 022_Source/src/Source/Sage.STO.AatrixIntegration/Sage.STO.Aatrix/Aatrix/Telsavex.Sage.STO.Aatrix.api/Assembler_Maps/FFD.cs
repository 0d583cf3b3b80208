using System;

namespace Sage.STO.AatrixIntegration.Assemblers
{
    #region Class Definition

    internal class FFD
    {
        internal static String[] Definition()
        {
            String[] Result =
			{
				"FFD" // Declarator is first item
				, "FormName" // FFD - NAME - 
				, "FieldName" // FFD - FIELD_NAME - 
				, "ItemNumber" // FFD - PART_NO - 
				, "FieldValue" // FFD - VALUE - 
				, "State" // FFD - STATE - 
                , "FfdId"
      };
            return Result;
        }
    }

    #endregion

    public class FFDMap : AssemblerMap
    {
        public void SetData(eFFD fieldName, string value)
        {
            SetData(fieldName.ToString(), value);
        }
    }
}
