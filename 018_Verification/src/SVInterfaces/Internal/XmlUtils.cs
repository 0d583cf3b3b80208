/*
 * Holds a matched pair of string helpers; each returns null or empty input unchanged.
 */
namespace Sage.Environment.Verification.Internal
{
/// <summary>
/// Escapes the five XML special characters and turns them back.
/// </summary>
internal static class XmlUtils
    {
    public static string EscapeXmlSpecialCharcters(string value)
        {
        if(string.IsNullOrEmpty(value))
            {
            return value;
            }
        // The & is replaced first, so the & that begins each entity written afterwards is not
        // escaped a second time.
        return value.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\"", "&quot;").Replace("'", "&apos;");
        }

    public static string UnescapeXmlSpecialCharcters(string value)
        {
        if(string.IsNullOrEmpty(value))
            {
            return value;
            }
        // &amp; is restored last, so &amp;lt; becomes &lt; and not <.
        return value.Replace("&lt;", "<").Replace("&gt;", ">").Replace("&quot;", "\"").Replace("&apos;", "'").Replace("&amp;", "&");
        }
    }
}
