using System;
using System.Xml;


namespace Sage.Environment.Verification.ObjectModel
{
/// <summary>
/// This is the principal interface for all details item types produced by an ISystemCheck.  Pseudo
/// polymorphic behavior is supported with this interface type and its sister interface IDetailsProvider.
/// </summary>
public interface IDetailsItem
    {
    /// <summary>
    /// Generates custom classed XML that conforms to the VerificationToolLibrary.xsd schema file
    /// in the \Integration\VerificationToolLibrary project folder of the product source tree.
    /// </summary>
    /// <param name="xmlWriter">An XmlWriter instance as the destination for the generated XML.</param>
    void RenderAsXml(XmlWriter xmlWriter);
    }
}
