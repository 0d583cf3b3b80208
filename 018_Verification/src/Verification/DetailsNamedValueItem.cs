/*
 * Renders a name and a value as an outer classed div that wraps two inner divs built by the base
 * helper.
 */
using System.Xml;

namespace Sage.Environment.Verification
{
/// <summary>
/// A detail item made of a name and its value.
/// </summary>
public class DetailsNamedValueItem : DetailsItem
    {
    private readonly string _name;

    public DetailsNamedValueItem(string name, string value)
        : base(value)
        {
        _name = name;
        }

    public string Name
        {
        get { return _name; }
        }

    public override void RenderAsXml(XmlWriter xmlWriter)
        {
        xmlWriter.WriteStartElement("div");
        xmlWriter.WriteAttributeString("class", "DetailsNamedValueItem");
        // The name is written raw through the same helper as the value, so both must already be
        // valid XML text; a null name writes an empty element.
        RenderElement(xmlWriter, "Name", _name);
        RenderElement(xmlWriter, "Value", Value);
        xmlWriter.WriteEndElement();
        }
    }
}
