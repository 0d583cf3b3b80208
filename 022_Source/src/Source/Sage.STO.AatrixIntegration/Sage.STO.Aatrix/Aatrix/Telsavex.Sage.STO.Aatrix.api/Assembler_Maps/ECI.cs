/*
 * Typed setter keyed by the eECI member's name.
 */
namespace Sage.STO.AatrixIntegration.Assemblers
{
    public class ECIMap : AssemblerMap
    {
        public void SetData(eECI fieldName, string value)
        {
            SetData(fieldName.ToString(), value);
        }
    }
}
