/*
 * Builds a PDF report from sections of side-by-side text columns, using PDFsharp. Callers add
 * header and body sections and then call SaveToFile. SaveToFile lays out body sections top to
 * bottom and starts a new page whenever the next section would pass the bottom margin, redrawing
 * every header at the top of each page. A section's height is its tallest column's line count
 * times a fixed line height, and each column's width is a percentage of the space between the
 * margins. All text uses one family that a private resolver supplies from font data bundled with
 * PDFsharp.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;

namespace Sage.Business.CRE
{
    /// <summary>
    /// A journal (a printed report) of header sections, repeated on each page, and body sections, written to a PDF file.
    /// </summary>
    public class JournalService
    {
        #region Fields

        /// <summary>
        /// Margin is in points and applies to the top, left and right, and as the limit for the
        /// bottom. Each line takes FontSize times 1.4, which is 12.6 points.
        /// </summary>
        private const double Margin = 40;
        private const double FontSize = 9;
        /// <summary>
        /// Headers are drawn in the order added at the top of every page; body sections flow in the
        /// order added.
        /// </summary>
        private readonly List<ISection> _headers = new List<ISection>();
        private readonly List<ISection> _sections = new List<ISection>();

        #endregion

        #region Public Methods

        public void AddHeader(ISection section)
        {
            _headers.Add(section);
        }

        public void AddSection(ISection section)
        {
            _sections.Add(section);
        }

        /// <summary>
        /// Writes the journal to a PDF file and returns its path; an existing file is replaced only when <paramref name="overwrite"/>.
        /// </summary>
        public string SaveToFile(string path, bool overwrite)
        {
            // The check runs before any page is built, so a refused save writes nothing.
            if (File.Exists(path) && !overwrite)
            {
                throw new IOException("The journal " + path + " exists.");
            }
            // The font resolver is a process-wide setting and is installed only when none is set.
            // A resolver set elsewhere is kept and must then handle the family name used by Draw.
            if (GlobalFontSettings.FontResolver == null)
            {
                GlobalFontSettings.FontResolver = new JournalFontResolver();
            }
            using (PdfDocument document = new PdfDocument())
            {
                // A null graphics means no page is open yet, so the first section always opens
                // one.
                XGraphics graphics = null;
                double y = 0;
                foreach (ISection section in _sections)
                {
                    // Example: on a page 842 points high the limit is 802. At y = 795, a
                    // three-line section (37.8 points) would end at 832.8, so it moves to a new
                    // page below the headers.
                    if (graphics == null || y + Height(section) > graphics.PageSize.Height - Margin)
                    {
                        graphics?.Dispose();
                        graphics = XGraphics.FromPdfPage(document.AddPage());
                        y = Margin;
                        foreach (ISection header in _headers)
                        {
                            y = Draw(graphics, header, y);
                        }
                    }
                    y = Draw(graphics, section, y);
                }
                // With no body sections the loop opened no page, so a single page holding only the
                // headers is written.
                if (graphics == null)
                {
                    graphics = XGraphics.FromPdfPage(document.AddPage());
                    y = Margin;
                    _headers.ForEach(header => y = Draw(graphics, header, y));
                }
                // The last page's graphics is disposed before Save, as each earlier one is when
                // the next page opens.
                graphics.Dispose();
                document.Save(path);
            }
            return path;
        }

        #endregion

        #region Private Methods

        private static double Height(ISection section)
        {
            int lines = 0;
            // Example: columns of 2 and 5 lines give 5 × 9 × 1.4 = 63 points. A section with no
            // columns or no lines has height 0.
            foreach (SectionColumn column in section.Columns.Values)
            {
                lines = Math.Max(lines, column.Lines.Count);
            }
            return lines * FontSize * 1.4;
        }

        private static double Draw(XGraphics graphics, ISection section, double y)
        {
            // Example: on a page 595 points wide the usable width is 515, so a column of width 40
            // gets 206 points.
            double width = graphics.PageSize.Width - 2 * Margin;
            double x = Margin;
            // Columns are placed left to right in the order the Columns dictionary enumerates
            // them.
            foreach (SectionColumn column in section.Columns.Values)
            {
                double columnWidth = width * column.Width / 100;
                double lineY = y;
                foreach (KeyValuePair<string, JournalStringFormat> line in column.Lines)
                {
                    // ResolveTypeface ignores the family name and picks only the bold or regular
                    // face.
                    XFont font = new XFont(JournalFontResolver.FamilyName, FontSize, line.Value.Bold ? XFontStyleEx.Bold : XFontStyleEx.Regular);
                    // Near and any other alignment fall back to top-left; the StringFormat's line
                    // alignment is not used.
                    XStringFormat format = line.Value.Format.Alignment == StringAlignment.Center ? XStringFormats.TopCenter
                        : line.Value.Format.Alignment == StringAlignment.Far ? XStringFormats.TopRight : XStringFormats.TopLeft;
                    graphics.DrawString(line.Key, font, XBrushes.Black, new XRect(x, lineY, columnWidth, FontSize * 1.4), format);
                    lineY += FontSize * 1.4;
                }
                x += columnWidth;
            }
            // The next y comes from Height, not from lineY, so every column advances by the height
            // of the tallest column.
            return y + Height(section);
        }

        #endregion

        /// <summary>
        /// The journal's one typeface (Segoe WP, shipped with PDFsharp), so a journal needs no fonts of the system.
        /// </summary>
        private class JournalFontResolver : IFontResolver
        {
            internal const string FamilyName = "Journal";

            /// <summary>
            /// The family name and italic flag are ignored, so every request maps to one of two
            /// face names.
            /// </summary>
            public FontResolverInfo ResolveTypeface(string familyName, bool bold, bool italic)
            {
                return new FontResolverInfo(bold ? "SegoeWPBold" : "SegoeWP");
            }

            public byte[] GetFont(string faceName)
            {
                // Any face name other than the bold one gets the regular font data.
                return faceName == "SegoeWPBold" ? PdfSharp.WPFonts.FontDataHelper.SegoeWPBold : PdfSharp.WPFonts.FontDataHelper.SegoeWP;
            }
        }
    }

    /// <summary>
    /// How a journal line is written: bold or not, and its alignment in its column.
    /// </summary>
    public class JournalStringFormat
    {
        public JournalStringFormat()
        {
            Format = new StringFormat();
        }

        public bool Bold { get; set; }

        public StringFormat Format { get; private set; }
    }

    /// <summary>
    /// A block of a journal: named columns of lines, side by side.
    /// </summary>
    public interface ISection
    {
        IDictionary<string, SectionColumn> Columns { get; }
    }

    /// <summary>
    /// A column of a section: its width (percent of the page's) and its lines.
    /// </summary>
    public class SectionColumn
    {
        /// <summary>
        /// The constructor is internal, so columns are created through
        /// SectionWithColumns.AddColumn.
        /// </summary>
        internal SectionColumn(float width)
        {
            Width = width;
            Lines = new List<KeyValuePair<string, JournalStringFormat>>();
        }

        public float Width { get; private set; }

        internal List<KeyValuePair<string, JournalStringFormat>> Lines { get; private set; }

        public void AddText(string text)
        {
            AddText(text, new JournalStringFormat());
        }

        public void AddText(string text, JournalStringFormat format)
        {
            // Null text is stored as an empty string, so Draw never passes null to DrawString.
            Lines.Add(new KeyValuePair<string, JournalStringFormat>(text ?? string.Empty, format));
        }
    }

    /// <summary>
    /// A section of columns added left to right.
    /// </summary>
    public class SectionWithColumns : ISection
    {
        private readonly Dictionary<string, SectionColumn> _columns = new Dictionary<string, SectionColumn>();

        public SectionWithColumns(FormattingService formattingService)
        {
        }

        IDictionary<string, SectionColumn> ISection.Columns
        {
            get { return _columns; }
        }

        public void AddColumn(string name, float width)
        {
            // A duplicate column name makes Dictionary.Add throw ArgumentException.
            _columns.Add(name, new SectionColumn(width));
        }
    }
}
