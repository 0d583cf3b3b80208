using System.Xml;

namespace Sage.Environment.Verification
{
/// <summary>
/// A heading that starts a group of detail items.
/// </summary>
public class DetailsHeaderItem : DetailsItem
    {
    public DetailsHeaderItem(string value)
        : base(value)
        { }

    public override void RenderAsXml(XmlWriter xmlWriter)
        {
        RenderElement(xmlWriter, "DetailsHeaderItem", Value);
        }
    }
}
