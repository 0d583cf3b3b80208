/*
 * Lets callers set AssemblerMap data by eDGE field, keyed by the enum member's name text.
 */
using Sage.STO.AatrixIntegration.Assemblers;

namespace Sage.STO.AatrixIntegration.Assemblers
{
    public class DGEMap : AssemblerMap
    {
        public void SetData(eDGE fieldName, string value)
        {
            SetData(fieldName.ToString(), value);
        }
    }
}
