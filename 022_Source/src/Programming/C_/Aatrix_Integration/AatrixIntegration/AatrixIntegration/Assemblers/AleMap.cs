/*
 * Lets callers set AssemblerMap data by eALE field, keyed by the enum member's name text.
 */
using Sage.STO.AatrixIntegration.Assemblers;

namespace Sage.STO.AatrixIntegration.Assemblers
{
    public class ALEMap : AssemblerMap
    {
        public void SetData(eALE fieldName, string value)
        {
            SetData(fieldName.ToString(), value);
        }
    }
}
