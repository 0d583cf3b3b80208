/*
 * Lets callers set AssemblerMap data by eCJI field, keyed by the enum member's name text.
 */
using Sage.STO.AatrixIntegration.Assemblers;

namespace Sage.STO.AatrixIntegration.Assemblers
{
    public class CJIMap : AssemblerMap
    {
        public void SetData(eCJI fieldName, string value)
        {
            SetData(fieldName.ToString(), value);
        }
    }
}
