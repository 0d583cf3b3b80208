using System;
using System.IO;

namespace Sage.Configuration
{
    /// <summary>
    /// Turns the installation's <c>tsPath://</c> names into paths: <c>tsPath://Shared/x.dll</c> is x.dll in the
    /// folder the program runs from, <c>tsPath://Shared</c> that folder.
    /// </summary>
    public static class PathRegistrar
    {
        private const string Scheme = "tsPath://";

        public static string ResolveUrl(string url)
        {
            if (!url.StartsWith(Scheme, StringComparison.OrdinalIgnoreCase))
            {
                return url;
            }
            string relative = url.Substring(Scheme.Length);
            relative = relative.IndexOf('/') < 0 ? string.Empty : relative.Substring(relative.IndexOf('/') + 1);
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, relative.Replace('/', Path.DirectorySeparatorChar));
        }
    }
}
