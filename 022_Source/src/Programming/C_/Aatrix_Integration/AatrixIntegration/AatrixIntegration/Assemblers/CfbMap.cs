/*
 * Lets callers set AssemblerMap data by eCFB field, keyed by the enum member's name text.
 */
using Sage.STO.AatrixIntegration.Assemblers;

namespace Sage.STO.AatrixIntegration.Assemblers
{
    public class CFBMap : AssemblerMap
    {
        public void SetData(eCFB fieldName, string value)
        {
            SetData(fieldName.ToString(), value);
        }
    }
}
