using System;
using System.IO;
using System.Windows.Forms;

namespace Sage.Windows.Forms.CompositeControls
{
    /// <summary>
    /// A page's on-screen text: a tip (title and static text) or, in browser mode, an HTML help page, which Mono (no browser,
    /// no CHM) shows by name.
    /// </summary>
    public class OnScreenTextControl : UserControl
    {
        private readonly Label _title = new Label { Dock = DockStyle.Top, Height = 18, Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold) };
        private readonly TextBox _text = new TextBox { Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, BorderStyle = BorderStyle.None, ScrollBars = ScrollBars.Vertical };

        public OnScreenTextControl()
        {
            Controls.Add(_text);
            Controls.Add(_title);
        }

        public bool BrowserMode { get; set; }

        public bool ControlHasBorder
        {
            get { return BorderStyle != BorderStyle.None; }
            set { BorderStyle = value ? BorderStyle.FixedSingle : BorderStyle.None; }
        }

        public string InfoTipTitle
        {
            get { return _title.Text; }
            set { _title.Text = value; }
        }

        public int RightImageWidth { get; set; }

        public bool ShowLeftImage { get; set; }

        public bool ShowRightImage { get; set; }

        public bool ShowTitle
        {
            get { return _title.Visible; }
            set { _title.Visible = value; }
        }

        /// <summary>
        /// The text shown when not in browser mode.
        /// </summary>
        public string StaticTextSource
        {
            get { return BrowserMode ? null : _text.Text; }
            set
            {
                if (!BrowserMode)
                {
                    _text.Text = value ?? string.Empty;
                }
            }
        }

        public object TextSourceColection { get; set; }

        /// <summary>
        /// Shows which HTML help page the text is (the help file's pages cannot be shown here).
        /// </summary>
        public void SetHtmlFileSource(string path)
        {
            BrowserMode = true;
            _text.Text = "Help page " + Path.GetFileName(path) + " of " + Path.GetFileName(Path.GetDirectoryName(path)) + ".chm (CHM help cannot be shown here).";
        }

        public void SetBrowserScrollBar(bool show)
        {
            _text.ScrollBars = show ? ScrollBars.Vertical : ScrollBars.None;
        }
    }

    /// <summary>
    /// The kinds of data entry tip.
    /// </summary>
    public enum DataEntryTipType
    {
        Help,
        Information
    }

    /// <summary>
    /// A small tip icon: hovering shows its tip text, a click names the help page it points to (Mono shows no CHM help).
    /// </summary>
    public class DataEntryTipControl : UserControl
    {
        private readonly ToolTip _toolTip = new ToolTip();
        private readonly Label _icon = new Label { Dock = DockStyle.Fill, Text = "?", TextAlign = System.Drawing.ContentAlignment.MiddleCenter, Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold) };

        public DataEntryTipControl()
        {
            Controls.Add(_icon);
            _icon.Click += delegate { MessageBox.Show("Help page " + TipWindowHelpPage + " of " + Path.GetFileName(TipWindowFilePath) + ".", "Help"); };
        }

        public DataEntryTipType TipType { get; set; }

        public string TipWindowFilePath { get; set; }

        public string TipWindowHelpPage { get; set; }

        public void SetHoverTipText(string text)
        {
            _toolTip.SetToolTip(_icon, text);
        }
    }
}
