using System.Xml;

namespace Sage.Business.CRE
{
    /// <summary>
    /// The text resources of a configuration file, by XPath ("//TextResources/PaysPage/Description").
    /// </summary>
    public class TextService
    {
        private readonly XmlDocument _document = new XmlDocument();

        public TextService(string configFilePath)
        {
            _document.XmlResolver = null;
            _document.Load(configFilePath);
        }

        /// <summary>
        /// The text at the path, or "" when there is none.
        /// </summary>
        public string GetText(string xpath)
        {
            XmlNode node = _document.SelectSingleNode(xpath);
            return node == null ? string.Empty : node.InnerText;
        }
    }

    public static class GlobalUtilities
    {
        /// <summary>
        /// Replaces the custom description tokens ("[53]") of a text.
        /// </summary>
        public static string ReplaceCustomTokens(string text)
        {
            return new FormattingService().ReplaceDescriptions(text);
        }
    }
}
