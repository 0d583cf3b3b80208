/*
 * Typed setter keyed by the eECV member's name.
 */
namespace Sage.STO.AatrixIntegration.Assemblers
{
    public class ECVMap : AssemblerMap
    {
        public void SetData(eECV fieldName, string value)
        {
            SetData(fieldName.ToString(), value);
        }
    }
}
