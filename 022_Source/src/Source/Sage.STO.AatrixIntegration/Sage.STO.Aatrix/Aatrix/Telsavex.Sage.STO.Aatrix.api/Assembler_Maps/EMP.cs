/*
 * Typed setter keyed by the eEMP member's name.
 */
namespace Sage.STO.AatrixIntegration.Assemblers
{
    public class EMPMap : AssemblerMap
    {
        public void SetData(eEMP fieldName, string value)
        {
            SetData(fieldName.ToString(), value);
        }
    }
}
