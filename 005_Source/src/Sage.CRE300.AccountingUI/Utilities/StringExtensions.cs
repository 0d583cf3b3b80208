/*
 * Adds a substring test with a chosen comparison mode; it returns false when the source is null or
 * empty.
 */
using System;

namespace Sage.CRE300.AccountingUI
{
    public static class StringExtensions
    {
        public static bool Contains(this string source, string value, StringComparison compareMode)
        {
            if (String.IsNullOrEmpty(source)) return false;
            return source.IndexOf(value, compareMode) >= 0;
        }
    }
}
