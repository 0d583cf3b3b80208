using System;
using System.Collections.ObjectModel;

namespace Sage.Environment.Verification.ObjectModel
{
/// <summary>
/// This interface may be used as a mechanism for a Verification Tool Library author to store
/// details information regarding a system check.  This data is used when the SSV uses the result's
/// generator method to automatically provide details information.
/// </summary>
public interface IDetailsProvider
    {
    /// <summary>
    /// Adds details items that can be used to specify system configuration.
    /// </summary>
    /// <param name="value">A value to which the details item will be set.</param>
    void AddDetailsHeaderItem(string value);


    /// <summary>
    /// Adds details items that can be used to specify system configuration.
    /// </summary>
    /// <param name="value">A value to which the details item will be set.</param>
    /// <param name="escapeXmlSpecialCharacters">
    /// Set to false if the value is to be treated as XML by the system validation, and may contain
    /// valid XML for generating user-clickable hyperlinks, XML tags for making text bold, etc.
    /// </param>
    void AddDetailsHeaderItem(string value, bool escapeXmlSpecialCharacters);

    /// <summary>
    /// Adds a new detail item.
    /// </summary>
    /// <param name="value">A value to which the details item will be set.</param>
    void AddDetailsItem(string value);


    /// <summary>
    /// Adds a new detail item.
    /// </summary>
    /// <param name="value">A value to which the details item will be set.</param>
    /// <param name="escapeXmlSpecialCharacters">
    /// Set to false if the value is to be treated as XML by the system validation, and may contain
    /// valid XML for generating user-clickable hyperlinks, XML tags for making text bold, etc.
    /// </param>
    void AddDetailsItem(string value, bool escapeXmlSpecialCharacters);


    /// <summary>
    /// Adds a new detail item pair of ( name, value ) such to allow data to be sorted and organized in the UI.
    /// </summary>
    /// <param name="name">The name, or label, of the data value.</param>
    /// <param name="value">The data.</param>    
    void AddDetailsNamedValueItem(string name, string value);


    /// <summary>
    /// Adds a new detail item pair of ( name, value ) such to allow data to be sorted and organized in the UI.
    /// </summary>
    /// <param name="name">The name, or label, of the data value.</param>
    /// <param name="value">The data.</param>        
    /// <param name="escapeXmlSpecialCharacters">
    /// Set to false if the value is to be treated as XML by the system validation, and may contain
    /// valid XML for generating user-clickable hyperlinks, XML tags for making text bold, etc.
    /// </param>
    void AddDetailsNamedValueItem(string name, string value, bool escapeXmlSpecialCharacters);


    /// <summary>
    /// Retrieves the read-only collection of generated details items from executing to date.
    /// </summary>
    ReadOnlyCollection<IDetailsItem> DetailItems { get; }
    }

}
