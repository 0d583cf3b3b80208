// Stands in for Syncfusion's WinForms grid tools (Syncfusion.Windows.Forms.Tools): a text box with a drop-down button showing a popup control.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
	public class ComboDropDown : UserControl
	{
		private readonly Button _button = new Button { Dock = DockStyle.Right, Width = 18, Text = "\u25BC", FlatStyle = FlatStyle.Flat, TabStop = false };
		private readonly ToolStripDropDown _drop = new ToolStripDropDown { AutoSize = true, Padding = Padding.Empty };
		private Control _popup;

		public ComboDropDown()
		{
			TextBox = new TextBox { Dock = DockStyle.Fill, BorderStyle = BorderStyle.None };
			Controls.Add(TextBox);
			Controls.Add(_button);
			Height = TextBox.PreferredHeight + 4;
			_button.Click += delegate { if (DroppedDown) HideDropDown(); else ShowDropDown(); };
		}

		public TextBox TextBox { get; }

		/// <summary>The control shown below the text box when the list drops down.</summary>
		public Control PopupControl
		{
			get { return _popup; }
			set { _popup = value; _drop.Items.Clear(); if (value != null) _drop.Items.Add(new ToolStripControlHost(value) { AutoSize = false, Size = value.Size, Margin = Padding.Empty }); }
		}

		public bool DroppedDown { get { return _drop.Visible; } }
		public event EventHandler DropDown;

		public void ShowDropDown()
		{
			DropDown?.Invoke(this, EventArgs.Empty);
			if (_popup != null) _drop.Show(this, new Point(0, Height));
		}

		public void HideDropDown() { _drop.Close(); }

		public override string Text { get { return TextBox.Text; } set { TextBox.Text = value; } }
	}

	public enum ClipModes { ExcludeLiterals, IncludeLiterals }
	public enum MaskedUsageMode { Normal, IncludeLiterals }
}
