using System;
using System.Globalization;

namespace Sage.Windows.Forms.AOF
{
    /// <summary>
    /// Reads the dates users type in date fields.
    /// </summary>
    public static class DateParser
    {
        /// <summary>
        /// "t" is today, "+n"/"-n" n days from today, 4, 6 or 8 digits a month and day (and year) in the culture's
        /// order of month and day; otherwise a date of the current culture. DateTime.MinValue when the text is no date.
        /// </summary>
        public static DateTime Parse(string text)
        {
            text = (text ?? "").Trim();
            int days;
            if (text == "t")
                return DateTime.Today;
            if ((text.StartsWith("+") || text.StartsWith("-")) && int.TryParse(text, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out days))
                return DateTime.Today.AddDays(days);
            DateTime date;
            if ((text.Length == 4 || text.Length == 6 || text.Length == 8) && int.TryParse(text, out days))
            {
                string pattern = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern.ToUpperInvariant();
                string monthDay = pattern.IndexOf('M') < pattern.IndexOf('D') ? "MMdd" : "ddMM";
                if (text.Length == 4)
                    text += DateTime.Today.Year;
                return DateTime.TryParseExact(text, monthDay + (text.Length == 6 ? "yy" : "yyyy"), CultureInfo.InvariantCulture, DateTimeStyles.None, out date) ? date : DateTime.MinValue;
            }
            return DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out date) ? date : DateTime.MinValue;
        }
    }
}
