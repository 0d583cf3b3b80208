/*
 * Compares two values by splitting their text into digit and non-digit runs and comparing the runs
 * pairwise in order; the first unequal pair decides, and if all shared pairs match, the value with
 * fewer runs sorts first.
 */
using System;
using System.Collections;
using System.Text.RegularExpressions;

namespace Sage.Business.AOF
{
    /// <summary>
    /// Compares IDs section by section: runs of digits as numbers, other text without case ("2-10" after "2-9").
    /// </summary>
    public class SectionedComparer : IComparer
    {
        /// <summary>
        /// Splits "2-10" into "2", "-", "10".
        /// </summary>
        private static readonly Regex Sections = new Regex(@"\d+|\D+");

        public int Compare(object x, object y)
        {
            MatchCollection a = Sections.Matches(Convert.ToString(x));
            MatchCollection b = Sections.Matches(Convert.ToString(y));
            for (int i = 0; i < a.Count && i < b.Count; i++)
            {
                string s = a[i].Value, t = b[i].Value;
                // Two digit runs compare as numbers, so "10" follows "9"; any other pair compares
                // as text, ignoring case.
                int result = char.IsDigit(s[0]) && char.IsDigit(t[0])
                    ? decimal.Parse(s).CompareTo(decimal.Parse(t))
                    : string.Compare(s, t, StringComparison.OrdinalIgnoreCase);
                if (result != 0)
                {
                    return result;
                }
            }
            // All shared runs match, so "A1" sorts before "A1B".
            return a.Count.CompareTo(b.Count);
        }
    }
}
