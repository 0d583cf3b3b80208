using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Sage.Windows.Forms.AOF
{
    /// <summary>
    /// How a column's help is found in the help file.
    /// </summary>
    public enum ColumnHelpType
    {
        Html,
        Slashed,
        Generic,
        URL,
        HelpPage,
        Topic
    }

    /// <summary>
    /// The help page of one grid column: a page of a help file, or a topic by major and minor ID.
    /// </summary>
    public class ColumnHelp
    {
        public string ColumnName { get; set; }

        public string HelpFile { get; set; }

        public string HelpPage { get; set; }

        public ColumnHelpType HelpType { get; set; }

        public int MajorID { get; set; }

        public int MinorID { get; set; }
    }

    /// <summary>
    /// The help of a grid's columns (F1 on a cell shows its column's page).
    /// </summary>
    public class GridHelp : Component
    {
        private readonly List<ColumnHelp> _columnHelp = new List<ColumnHelp>();

        public List<ColumnHelp> ColumnHelp
        {
            get { return _columnHelp; }
        }

        public string HelpFile { get; set; }

        /// <summary>
        /// Shows the help of a column through the product's help provider: its page, else its topic ("major_minor.htm").
        /// </summary>
        public void ShowHelp(Control parent, string columnName)
        {
            ColumnHelp help = _columnHelp.Find(h => h.ColumnName == columnName);
            string file = help != null && !string.IsNullOrEmpty(help.HelpFile) ? help.HelpFile : HelpFile;
            string page = help == null ? "" : !string.IsNullOrEmpty(help.HelpPage) ? help.HelpPage : string.Format("{0}_{1}.htm", help.MajorID, help.MinorID);
            new Sage.UI.Help.HelpProvider().ShowHelpPage(parent, file, page);
        }
    }
}
