// Stands in for Syncfusion's WinForms grid (Syncfusion.Windows.Forms.Grid): the cell style, which keeps only the values set on it.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Drawing;
using Syncfusion.Styles;

namespace Syncfusion.Windows.Forms.Grid
{
	public class GridStyleInfo
	{
		private readonly Dictionary<string, object> _values = new Dictionary<string, object>();
		internal GridDataBoundGrid Owner;
		internal int RowIndex, ColIndex;

		public GridStyleInfo() { }
		public GridStyleInfo(GridStyleInfo style) { foreach (KeyValuePair<string, object> kv in style._values) _values[kv.Key] = kv.Value; }

		/// <summary>
		/// A property that was never set gives the fixed default written at its getter in this
		/// stub, whereas Syncfusion's grid resolves unset style properties through base styles such
		/// as the column, row and standard styles.
		/// </summary>
		private T Get<T>(string name, T dflt) { object v; return _values.TryGetValue(name, out v) ? (T)v : dflt; }
		private T GetOrAdd<T>(string name) where T : new() { object v; if (!_values.TryGetValue(name, out v)) _values[name] = v = new T(); return (T)v; }
		private void Set(string name, object value) { _values[name] = value; }

		/// <summary>Override copies every value set in <paramref name="style"/>; Merge only those not set here.</summary>
		public void ModifyStyle(GridStyleInfo style, StyleModifyType type)
		{
			// Every modify type other than Merge overwrites like Override in this stub, whereas
			// Syncfusion's StyleModifyType.Remove clears the listed properties instead of copying
			// them.
			foreach (KeyValuePair<string, object> kv in style._values)
				if (type != StyleModifyType.Merge || !_values.ContainsKey(kv.Key)) _values[kv.Key] = kv.Value;
		}

		public object CellValue
		{
			get { object v = Get<object>("CellValue", null); return v == DBNull.Value ? string.Empty : v ?? string.Empty; }
			set { Set("CellValue", value); if (Owner != null) Owner.SetCellValue(RowIndex, ColIndex, value); }
		}
		public string Text { get { return Convert.ToString(CellValue); } set { CellValue = value; } }
		public string CellType { get { return Get<string>("CellType", null); } set { Set("CellType", value); } }
		public Type CellValueType { get { return Get<Type>("CellValueType", null); } set { Set("CellValueType", value); } }
		public bool AutoSize { get { return Get("AutoSize", false); } set { Set("AutoSize", value); } }
		public bool WrapText { get { return Get("WrapText", true); } set { Set("WrapText", value); } }
		public bool ReadOnly { get { return Get("ReadOnly", false); } set { Set("ReadOnly", value); } }
		public bool Enabled { get { return Get("Enabled", true); } set { Set("Enabled", value); } }
		public bool Clickable { get { return Get("Clickable", true); } set { Set("Clickable", value); } }
		public bool StrictValueType { get { return Get("StrictValueType", false); } set { Set("StrictValueType", value); } }
		public CharacterCasing CharacterCasing { get { return Get("CharacterCasing", CharacterCasing.Normal); } set { Set("CharacterCasing", value); } }
		public string Description { get { return Get<string>("Description", null); } set { Set("Description", value); } }
		public string Format { get { return Get<string>("Format", null); } set { Set("Format", value); } }
		public GridDropDownStyle DropDownStyle { get { return Get("DropDownStyle", GridDropDownStyle.Editable); } set { Set("DropDownStyle", value); } }
		public GridHorizontalAlignment HorizontalAlignment { get { return Get("HorizontalAlignment", GridHorizontalAlignment.Left); } set { Set("HorizontalAlignment", value); } }
		public GridShowButtons ShowButtons { get { return Get("ShowButtons", GridShowButtons.Show); } set { Set("ShowButtons", value); } }
		public BrushInfo Interior { get { return Get<BrushInfo>("Interior", null); } set { Set("Interior", value); } }
		public Color BackColor { get { return Interior != null ? Interior.BackColor : Color.Empty; } set { Interior = new BrushInfo(value); } }
		/// <summary>The list a combo-box cell drops down, and its display and value members.</summary>
		public object DataSource { get { return Get<object>("DataSource", null); } set { Set("DataSource", value); } }
		public string DisplayMember { get { return Get<string>("DisplayMember", null); } set { Set("DisplayMember", value); } }
		public string ValueMember { get { return Get<string>("ValueMember", null); } set { Set("ValueMember", value); } }
		public GridCurrencyTextBoxInfo CurrencyEdit { get { return GetOrAdd<GridCurrencyTextBoxInfo>("CurrencyEdit"); } }
		public GridMaskEditInfo MaskEdit { get { return GetOrAdd<GridMaskEditInfo>("MaskEdit"); } }
		public GridCellValidateValueInfo ValidateValue { get { return GetOrAdd<GridCellValidateValueInfo>("ValidateValue"); } }
		public GridFontInfo Font { get { return GetOrAdd<GridFontInfo>("Font"); } }
	}

	public class GridCurrencyTextBoxInfo
	{
		public int CurrencyDecimalDigits { get; set; } = 2;
		public string CurrencyGroupSeparator { get; set; } = ",";
		public uint CurrencyNumberDigits { get; set; }
		public string CurrencySymbol { get; set; } = "$";
		public string NullString { get; set; } = "";
	}

	public class GridMaskEditInfo
	{
		public string Mask { get; set; }
		public Syncfusion.Windows.Forms.Tools.ClipModes ClipMode { get; set; }
		public Syncfusion.Windows.Forms.Tools.MaskedUsageMode UsageMode { get; set; }
	}

	public class GridCellValidateValueInfo
	{
		public double Maximum { get; set; } = double.MaxValue;
		public double Minimum { get; set; } = double.MinValue;
		public bool NumberRequired { get; set; }
	}

	public class GridFontInfo
	{
		public bool Bold { get; set; }
		public bool Italic { get; set; }
		public bool Strikeout { get; set; }
		public bool Underline { get; set; }
	}
}
