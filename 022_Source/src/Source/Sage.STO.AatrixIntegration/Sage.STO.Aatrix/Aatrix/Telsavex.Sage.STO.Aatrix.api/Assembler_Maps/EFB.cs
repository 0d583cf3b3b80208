/*
 * Typed setter keyed by the eEFB member's name.
 */
namespace Sage.STO.AatrixIntegration.Assemblers
{
    public class EFBMap : AssemblerMap
    {
        public void SetData(eEFB fieldName, string value)
        {
            SetData(fieldName.ToString(), value);
        }
    }
}
