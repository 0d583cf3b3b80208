using System.Xml;
using Sage.Environment.Verification.ObjectModel;

namespace Sage.Environment.Verification
{
/// <summary>
/// A plain line of detail text produced by an ISystemCheck.  The value is written as is, so that text already
/// escaped and the approved anchor tags reach the report unchanged.
/// </summary>
public class DetailsItem : IDetailsItem
    {
    private readonly string _value;

    public DetailsItem(string value)
        {
        _value = value;
        }

    public string Value
        {
        get { return _value; }
        }

    /// <summary>
    /// Writes the item as a classed element holding its value.
    /// </summary>
    public virtual void RenderAsXml(XmlWriter xmlWriter)
        {
        RenderElement(xmlWriter, "DetailsItem", _value);
        }

    protected static void RenderElement(XmlWriter xmlWriter, string className, string value)
        {
        xmlWriter.WriteStartElement("div");
        xmlWriter.WriteAttributeString("class", className);
        xmlWriter.WriteRaw(value ?? string.Empty);
        xmlWriter.WriteEndElement();
        }
    }
}
