/*
 * Lets callers set AssemblerMap data by eAGG field, keyed by the enum member's name text.
 */
using Sage.STO.AatrixIntegration.Assemblers;

namespace Sage.STO.AatrixIntegration.Assemblers
{
    public class AGGMap : AssemblerMap
    {
        public void SetData(eAGG fieldName, string value)
        {
            SetData(fieldName.ToString(), value);
        }
    }
}
