// Stands in for Syncfusion's WinForms grid (Syncfusion.Windows.Forms.Grid): a GridDataBoundGrid over DataGridView.
// Grid coordinates are Syncfusion's: row 0 is the header row, column 0 the row header; data cells start at (1, 1).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Grid
{
	/// <summary>A grid bound to a list (DataTable, DataView, ...) through its GridBoundColumns.</summary>
	public class GridDataBoundGrid : DataGridView
	{
		private readonly HashSet<long> _querying = new HashSet<long>();
		private bool _wasEditing, _changing, _appendRow, _pendingChanged;
		private DataRowView _pending;

		public GridDataBoundGrid()
		{
			AutoGenerateColumns = false;
			EditMode = DataGridViewEditMode.EditOnEnter;
			Model = new GridModel(this);
			CurrentCell = new GridCurrentCell(this);
			Binder = new GridModelDataBinder(this);
			GridBoundColumns = new GridBoundColumnsCollection(this);
		}

		public GridModel Model { get; }
		public new GridCurrentCell CurrentCell { get; }
		public GridModelDataBinder Binder { get; }
		public GridBoundColumnsCollection GridBoundColumns { get; }
		public GridControllerOptions ControllerOptions { get; set; }
		public bool OptimizeInsertRemoveCells { get; set; }
		public GridShowCurrentCellBorder ShowCurrentCellBorderBehavior { get; set; }
		public GridSortBehavior SortBehavior { get; set; }
		public bool UseListChangedEvent { get; set; }
		public GridStyleInfo TableStyle { get; set; } = new GridStyleInfo();
		public bool AllowDragSelectedCols { get { return Model.Options.AllowDragSelectedCols; } set { Model.Options.AllowDragSelectedCols = value; } }
		/// <summary>True between BeginUpdate and EndUpdate; this stand-in has none, so never.</summary>
		public bool Updating { get { return false; } }
		public void CancelUpdate() { CancelEdit(); }

		/// <summary>The cell at a grid row and column (header row 0, row header column 0).</summary>
		public new GridStyleInfo this[int rowIndex, int colIndex] { get { return Model[rowIndex, colIndex]; } }

		/// <summary>Binds the grid: one column per GridBoundColumn (or per list property when none are given).</summary>
		public new object DataSource
		{
			get { return base.DataSource; }
			set
			{
				_pending = null;
				base.DataSource = null; BuildColumns(value); base.DataSource = value;
				// The append row: a new item of the list at its end (Mono's own new row commits as it is entered).
				IBindingList list = value == null ? null : ((CurrencyManager)BindingContext[value, DataMember ?? ""]).List as IBindingList;
				AllowUserToAddRows = false;
				_appendRow = list != null && list.AllowNew && !ReadOnly;
				AddAppendRow();
				// The editor opened while binding shows no value yet: open it again on the bound cell.
				if (IsCurrentCellInEditMode) { CancelEdit(); EndEdit(); BeginEdit(true); }
			}
		}

		/// <summary>Occurs when the user changes the contents of the current cell.</summary>
		public new event EventHandler CurrentCellChanged;
		public event GridCurrentCellMovedEventHandler CurrentCellMoved;
		public event GridCurrentCellActivatingEventHandler CurrentCellActivating;
		public event ControlEventHandler CurrentCellControlGotFocus;
		public new event GridRowEventHandler RowLeave;
		public event GridRowRangeEventHandler RowsDeleting;
		public event GridRowRangeEventHandler RowsDeleted;

		public void InvalidateRange(GridRangeInfo range) { InvalidateRange(range, GridRangeOptions.None); }
		public void InvalidateRange(GridRangeInfo range, GridRangeOptions options)
		{
			for (int r = range.Top; r <= range.Bottom; r++)
				if (r > 0 && r <= RowCount) InvalidateRow(r - 1);
		}

		internal void RefreshColumns()
		{
			if (base.DataSource != null) DataSource = base.DataSource;
		}

		private void BuildColumns(object source)
		{
			Dictionary<string, int> widths = new Dictionary<string, int>();
			foreach (DataGridViewColumn old in Columns) if (old.AutoSizeMode == DataGridViewAutoSizeColumnMode.None) widths[old.Name] = old.Width;
			Columns.Clear();
			if (source == null) return;
			PropertyDescriptorCollection props = BindingContext[source, DataMember ?? ""].GetItemProperties();
			List<GridBoundColumn> bound = new List<GridBoundColumn>(GridBoundColumns);
			List<DataGridViewColumn> autoSized = new List<DataGridViewColumn>();
			if (bound.Count == 0)
				foreach (PropertyDescriptor pd in props) bound.Add(new GridBoundColumn { MappingName = pd.Name, HeaderText = pd.Name });
			foreach (GridBoundColumn bc in bound)
			{
				PropertyDescriptor pd = props.Find(bc.MappingName, true);
				GridStyleInfo s = bc.StyleInfo;
				Type type = pd != null ? pd.PropertyType : s.CellValueType ?? typeof(string);
				GridCellModelBase model = s.CellType != null ? Model.CellModels[s.CellType] : null;
				if (model == null) model = Model.CellModels[type == typeof(bool) ? "CheckBox" : "TextBox"];
				DataGridViewColumn c = model.CreateColumn(bc, type);
				c.Name = c.DataPropertyName = bc.MappingName;
				c.HeaderText = bc.HeaderText ?? bc.MappingName;
				c.Tag = bc;
				c.ReadOnly = bc.ReadOnly;
				c.SortMode = c is DataGridViewTextBoxColumn ? DataGridViewColumnSortMode.Automatic : DataGridViewColumnSortMode.Programmatic;
				if (s.HorizontalAlignment == GridHorizontalAlignment.Right) c.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
				else if (s.HorizontalAlignment == GridHorizontalAlignment.Center) c.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
				c.DefaultCellStyle.WrapMode = s.WrapText ? DataGridViewTriState.True : DataGridViewTriState.False;
				int width;
				if (widths.TryGetValue(c.Name, out width)) { c.AutoSizeMode = DataGridViewAutoSizeColumnMode.None; c.Width = width; }
				Columns.Add(c);
				if (s.AutoSize && !widths.ContainsKey(c.Name)) autoSized.Add(c);
			}
			// Mono sizes auto-sized columns on each Add, before the rows hold the new column's cells: size them once all are in.
			foreach (DataGridViewColumn c in autoSized) c.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
		}

		internal bool IsAppendRow(int row)
		{
			return _pending != null && row >= 0 && row < Rows.Count && Rows[row].DataBoundItem == _pending;
		}

		/// <summary>True once the append row holds a value: it is a row being added, with the append row below it.</summary>
		internal bool IsAddingRow { get { return _pending != null && _pendingChanged; } }

		/// <summary>Adds the append row when there is none (after the last one became an item or was left untouched).</summary>
		private void AddAppendRow()
		{
			if (!_appendRow || (_pending != null && _pending.IsNew) || base.DataSource == null) return;
			CurrencyManager cm = (CurrencyManager)BindingContext[base.DataSource, DataMember ?? ""];
			// Refreshing and adding move the current cell: no second append row from those moves while this one is added.
			_appendRow = false;
			if (_pending != null) cm.Refresh();
			int position = cm.Position;
			_pending = ((IBindingList)cm.List).AddNew() as DataRowView;
			_appendRow = true;
			_pendingChanged = false;
			if (position >= 0 && position < cm.Count) cm.Position = position;
		}

		protected override void OnCellValueChanged(DataGridViewCellEventArgs e)
		{
			if (IsAppendRow(e.RowIndex)) _pendingChanged = true;
			base.OnCellValueChanged(e);
		}

		internal GridBoundColumn BoundColumnAt(int colIndex)
		{
			return colIndex > 0 && colIndex <= Columns.Count ? Columns[colIndex - 1].Tag as GridBoundColumn : null;
		}

		/// <summary>The composed style of a cell: its column's style overlaid with what QueryCellInfo handlers give.</summary>
		internal GridStyleInfo GetCellStyle(int rowIndex, int colIndex)
		{
			GridStyleInfo cell = new GridStyleInfo();
			if (rowIndex == 0 && colIndex > 0 && colIndex <= Columns.Count) cell.CellValue = Columns[colIndex - 1].HeaderText;
			else if (rowIndex > 0 && rowIndex <= Rows.Count && colIndex > 0 && colIndex <= Columns.Count)
				cell.CellValue = Rows[rowIndex - 1].Cells[colIndex - 1].Value;
			long key = ((long)rowIndex << 32) | (uint)colIndex;
			if (_querying.Add(key))
				try { Model.RaiseQueryCellInfo(new GridQueryCellInfoEventArgs(rowIndex, colIndex, cell)); }
				finally { _querying.Remove(key); }
			GridBoundColumn bc = BoundColumnAt(colIndex);
			GridStyleInfo style = bc != null && rowIndex > 0 ? new GridStyleInfo(bc.StyleInfo) : new GridStyleInfo();
			style.ModifyStyle(cell, Syncfusion.Styles.StyleModifyType.Override);
			style.Owner = this; style.RowIndex = rowIndex; style.ColIndex = colIndex;
			return style;
		}

		internal void SetCellValue(int rowIndex, int colIndex, object value)
		{
			if (rowIndex > 0 && rowIndex <= Rows.Count && colIndex > 0 && colIndex <= Columns.Count)
			{
				DataGridViewCell dc = Rows[rowIndex - 1].Cells[colIndex - 1];
				dc.Value = value ?? DBNull.Value;
				if (dc.IsInEditMode) { _changing = true; try { RefreshEdit(); } finally { _changing = false; } }
			}
		}

		private bool Editable(int row, int col)
		{
			GridStyleInfo s = GetCellStyle(row + 1, col + 1);
			return s.Enabled && !s.ReadOnly;
		}

		protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
		{
			base.OnCellFormatting(e);
			if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
			GridStyleInfo s = GetCellStyle(e.RowIndex + 1, e.ColumnIndex + 1);
			if (!s.BackColor.IsEmpty) e.CellStyle.BackColor = s.BackColor;
			if (!s.Enabled) e.CellStyle.ForeColor = SystemColors.GrayText;
		}

		protected override void OnCellEnter(DataGridViewCellEventArgs e)
		{
			GridCurrentCellActivatingEventArgs a = new GridCurrentCellActivatingEventArgs(e.RowIndex + 1, e.ColumnIndex + 1);
			CurrentCellActivating?.Invoke(this, a);
			DataGridViewCell dc = Rows[e.RowIndex].Cells[e.ColumnIndex];
			if (!Columns[e.ColumnIndex].ReadOnly && !Rows[e.RowIndex].ReadOnly) dc.ReadOnly = !Editable(e.RowIndex, e.ColumnIndex);
			base.OnCellEnter(e);
		}

		protected override void OnCellBeginEdit(DataGridViewCellCancelEventArgs e)
		{
			if (!Editable(e.RowIndex, e.ColumnIndex)) e.Cancel = true;
			base.OnCellBeginEdit(e);
			CheckEditMode();
		}

		protected override void OnEditingControlShowing(DataGridViewEditingControlShowingEventArgs e)
		{
			base.OnEditingControlShowing(e);
			GridBoundColumn bc = BoundColumnAt(CurrentCell.ColIndex);
			TextBox tb = e.Control as TextBox;
			if (tb != null && bc != null) tb.CharacterCasing = bc.StyleInfo.CharacterCasing;
			// A combo box's own selection changes as it is set up for the cell (Mono selects the first item): only the user's choice counts.
			ComboBox cb = e.Control as ComboBox;
			if (cb != null)
			{
				cb.SelectionChangeCommitted -= EditingControl_TextChanged; cb.SelectionChangeCommitted += EditingControl_TextChanged;
				string value = Convert.ToString(base.CurrentCell.Value);
				int index = -1;
				for (int i = 0; i < cb.Items.Count && value.Length > 0; i++)
				{
					PropertyDescriptor pd = string.IsNullOrEmpty(cb.ValueMember) ? null : TypeDescriptor.GetProperties(cb.Items[i])[cb.ValueMember];
					if (Convert.ToString(pd != null ? pd.GetValue(cb.Items[i]) : cb.Items[i]) == value) index = i;
				}
				cb.SelectedIndex = index;
				((IDataGridViewEditingControl)cb).EditingControlValueChanged = false;
				NotifyCurrentCellDirty(false);
			}
			else { e.Control.TextChanged -= EditingControl_TextChanged; e.Control.TextChanged += EditingControl_TextChanged; }
			CurrentCellControlGotFocus?.Invoke(this, new ControlEventArgs(e.Control));
			GridCellModelBase model = bc != null && bc.StyleInfo.CellType != null ? Model.CellModels[bc.StyleInfo.CellType] : null;
			if (model != null) model.OnEditingControlShowing(e.Control, CurrentCell.RowIndex, CurrentCell.ColIndex);
		}

		protected override void OnCellContentClick(DataGridViewCellEventArgs e)
		{
			base.OnCellContentClick(e);
			if (base.CurrentCell is DataGridViewCheckBoxCell && e.RowIndex == CurrentCellAddress.Y && e.ColumnIndex == CurrentCellAddress.X) OnCellContentsChanged();
		}

		private void OnCellContentsChanged()
		{
			if (_changing) return;
			_changing = true;
			// The user's change in the append row (a committed combo or check box raises no value change here).
			if (IsAppendRow(CurrentCellAddress.Y)) _pendingChanged = true;
			try
			{
				if (base.CurrentCell is DataGridViewCheckBoxCell || base.CurrentCell is DataGridViewComboBoxCell) CommitEdit(DataGridViewDataErrorContexts.Commit);
				CheckEditMode();
				CurrentCellChanged?.Invoke(this, EventArgs.Empty);
			}
			finally { _changing = false; }
		}

		private void EditingControl_TextChanged(object sender, EventArgs e)
		{
			if (sender == EditingControl && IsCurrentCellInEditMode) { NotifyCurrentCellDirty(true); OnCellContentsChanged(); }
		}

		protected override void OnCurrentCellChanged(EventArgs e)
		{
			base.OnCurrentCellChanged(e);
			CurrentCellMoved?.Invoke(this, new GridCurrentCellMovedEventArgs());
		}

		/// <summary>Raises RowLeave before the current cell moves to another row; a cancel (or an exception) keeps it.</summary>
		protected override bool SetCurrentCellAddressCore(int columnIndex, int rowIndex, bool setAnchorCellAddress, bool validateCurrentCell, bool throughMouseClick)
		{
			int row = CurrentCellAddress.Y;
			if (row >= 0 && rowIndex >= 0 && row != rowIndex && row < Rows.Count && !LeaveRow(row)) return false;
			if (row != rowIndex && IsAppendRow(row) && !_pendingChanged && !IsCurrentCellDirty)
			{
				// Leaving the append row untouched: it is no item.
				if (IsCurrentCellInEditMode) CancelEdit();
				_pending.CancelEdit();
				_pending = null;
			}
			try
			{
				bool moved = base.SetCurrentCellAddressCore(columnIndex, rowIndex, setAnchorCellAddress, validateCurrentCell, throughMouseClick);
				if (moved && _appendRow && (_pending == null || !_pending.IsNew))
				{
					// The append row is back below, as Syncfusion's grid always holds it: the move is seen again with it in place.
					MethodInvoker addAppendRow = delegate { AddAppendRow(); CurrentCellMoved?.Invoke(this, new GridCurrentCellMovedEventArgs()); };
					if (IsHandleCreated) BeginInvoke(addAppendRow);
					else addAppendRow();
				}
				return moved;
			}
			catch (Exception ex) when (!(ex is InvalidOperationException))
			{
				// Mono lets a row the list refuses (a rule of the table) escape the move; the grid shows it as a data error and stays.
				OnDataError(true, new DataGridViewDataErrorEventArgs(ex, Math.Max(CurrentCellAddress.X, 0), Math.Max(row, 0), DataGridViewDataErrorContexts.Commit));
				return false;
			}
		}

		protected override void OnRowValidated(DataGridViewCellEventArgs e)
		{
			base.OnRowValidated(e);
			CheckEditMode();
		}

		/// <summary>Disposing clears the rows: the append row stays as it is (cancelling it would take a row from under the clearing).</summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing) { _appendRow = false; _pending = null; }
			base.Dispose(disposing);
		}

		/// <summary>Raises RowLeave for a row; false when a handler cancels (or throws: shown as a data error).</summary>
		private bool LeaveRow(int row)
		{
			if (RowLeave == null) return true;
			DataRowView drv = Rows[row].DataBoundItem as DataRowView;
			GridRowEventArgs a = new GridRowEventArgs(row + 1, drv != null && drv.IsNew);
			try { RowLeave(this, a); }
			catch (Exception ex)
			{
				a.Cancel = true;
				OnDataError(true, new DataGridViewDataErrorEventArgs(ex, Math.Max(CurrentCellAddress.X, 0), row, DataGridViewDataErrorContexts.Commit));
			}
			return !a.Cancel;
		}

		/// <summary>Down or Enter in a filled append row: see CommitAppendRow. Delete on selected rows: RowsDeleting (cancelable), the rows removed from the list, RowsDeleted.</summary>
		protected override bool ProcessDataGridViewKey(KeyEventArgs e)
		{
			if (CommitAppendRow(e.KeyData)) return true;
			if (e.KeyCode != Keys.Delete || IsCurrentCellInEditMode || !AllowUserToDeleteRows || SelectedRows.Count == 0) return base.ProcessDataGridViewKey(e);
			List<int> rows = new List<int>();
			foreach (DataGridViewRow r in SelectedRows) if (!r.IsNewRow) rows.Add(r.Index);
			DeleteRows(rows);
			return true;
		}

		protected override bool ProcessDialogKey(Keys keyData)
		{
			return CommitAppendRow(keyData) || base.ProcessDialogKey(keyData);
		}

		/// <summary>A click on a row header makes that row current (Mono's grid only selects it); a click on another cell does not write back
		/// the current cell the user did not change (Mono's commit would, changing its row).</summary>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			HitTestInfo hit = HitTest(e.X, e.Y);
			if (hit.Type == DataGridViewHitTestType.RowHeader && CurrentCellAddress.X >= 0 && hit.RowIndex != CurrentCellAddress.Y) base.CurrentCell = Rows[hit.RowIndex].Cells[CurrentCellAddress.X];
			if (hit.Type == DataGridViewHitTestType.Cell && (hit.RowIndex != CurrentCellAddress.Y || hit.ColumnIndex != CurrentCellAddress.X)) CancelUnchangedEdit();
			base.OnMouseDown(e);
		}

		/// <summary>Leaving the grid: a filled append row becomes an item; a cell the user did not change, a check box too, is not written
		/// back (Mono's commit writes every edited cell, changing its row); the list's current edit ends, so its changes are in the list to be saved.</summary>
		protected override void OnLeave(EventArgs e)
		{
			CommitAppendRow(Keys.Enter);
			CancelUnchangedEdit();
			base.OnLeave(e);
			// The list's current item ends its edit, unless it is the append row (after a deletion it can be, while another row shows as current).
			CurrencyManager list = CurrentRow == null ? null : (CurrencyManager)BindingContext[base.DataSource, DataMember ?? ""];
			if (list != null && list.Position >= 0 && list.Current != _pending) list.EndCurrentEdit();
		}

		/// <summary>Cancels the current cell's edit when the user did not change it (an editor's value, or a check box).</summary>
		private void CancelUnchangedEdit()
		{
			IDataGridViewEditingControl editor = EditingControl as IDataGridViewEditingControl;
			IDataGridViewEditingCell cell = base.CurrentCell as IDataGridViewEditingCell;
			if (editor != null ? !editor.EditingControlValueChanged : cell != null && !cell.EditingCellValueChanged) CancelEdit();
		}

		/// <summary>Enter or Down in the append row once it holds a value, or leaving the grid then: it becomes an item, and a new append row below is current.</summary>
		private bool CommitAppendRow(Keys key)
		{
			if ((key != Keys.Enter && key != Keys.Down) || CurrentRow == null || !IsAppendRow(CurrentRow.Index) || !(_pendingChanged || IsCurrentCellDirty)) return false;
			int column = CurrentCellAddress.X;
			if (!EndEdit() || !LeaveRow(CurrentRow.Index)) return true;
			_pending.EndEdit();
			AddAppendRow();
			base.CurrentCell = Rows[Rows.Count - 1].Cells[column];
			return true;
		}

		internal void DeleteRows(List<int> rows)
		{
			rows.RemoveAll(r => IsAppendRow(r));
			if (rows.Count == 0) return;
			rows.Sort();
			GridRowRangeEventArgs a = new GridRowRangeEventArgs(rows[0] + 1, rows[rows.Count - 1] + 1);
			RowsDeleting?.Invoke(this, a);
			if (a.Cancel) return;
			CurrencyManager cm = (CurrencyManager)BindingContext[base.DataSource, DataMember ?? ""];
			for (int i = rows.Count - 1; i >= 0; i--) cm.RemoveAt(rows[i]);
			RowsDeleted?.Invoke(this, a);
		}

		/// <summary>Display-time data errors (a value missing from a combo's list) show the cell blank, as Syncfusion does.</summary>
		protected override void OnDataError(bool displayErrorDialogIfNoHandler, DataGridViewDataErrorEventArgs e)
		{
			if ((e.Context & (DataGridViewDataErrorContexts.Formatting | DataGridViewDataErrorContexts.Display | DataGridViewDataErrorContexts.PreferredSize)) != 0 && e.Exception is ArgumentException)
			{
				e.ThrowException = false;
				return;
			}
			base.OnDataError(displayErrorDialogIfNoHandler, e);
		}

		private void CheckEditMode()
		{
			bool editing = Binder.IsEditing;
			if (editing != _wasEditing) { _wasEditing = editing; Binder.RaiseEditModeChanged(); }
		}
	}

	/// <summary>The grid's model: cells by (row, column), cell models, column widths, options.</summary>
	public class GridModel
	{
		private readonly GridDataBoundGrid _grid;

		internal GridModel(GridDataBoundGrid grid)
		{
			_grid = grid;
			Options = new GridModelOptions(grid);
			ColWidths = new GridModelColWidthsIndexer(grid);
			CellModels = new GridCellModelCollection();
			CellModels.Add("TextBox", new GridTextBoxCellModel(this));
			CellModels.Add("OriginalTextBox", new GridTextBoxCellModel(this));
			CellModels.Add("ComboBox", new GridComboBoxCellModel(this));
			CellModels.Add("CheckBox", new GridCheckBoxCellModel(this));
		}

		public GridModelOptions Options { get; }
		public GridCellModelCollection CellModels { get; }
		public GridModelColWidthsIndexer ColWidths { get; }
		/// <summary>Index of the last row (the append row when the grid offers one, below a row being added).</summary>
		public int RowCount { get { return _grid.Rows.Count + (_grid.IsAddingRow ? 1 : 0); } }
		public bool Updating { get { return _grid.Updating; } }
		public void CancelUpdate() { _grid.CancelUpdate(); }
		/// <summary>The composed style of a cell; setting its CellValue or Text writes the cell.</summary>
		public GridStyleInfo this[int rowIndex, int colIndex] { get { return _grid.GetCellStyle(rowIndex, colIndex); } }
		public event GridQueryCellInfoEventHandler QueryCellInfo;
		internal void RaiseQueryCellInfo(GridQueryCellInfoEventArgs e) { QueryCellInfo?.Invoke(this, e); }
	}

	public class GridModelOptions
	{
		private readonly DataGridView _grid;
		internal GridModelOptions(DataGridView grid) { _grid = grid; }
		public bool AllowDragSelectedCols { get { return _grid.AllowUserToOrderColumns; } set { _grid.AllowUserToOrderColumns = value; } }
	}

	public class GridModelColWidthsIndexer
	{
		private readonly DataGridView _grid;
		internal GridModelColWidthsIndexer(DataGridView grid) { _grid = grid; }
		public int this[int colIndex]
		{
			get { return colIndex == 0 ? _grid.RowHeadersWidth : _grid.Columns[colIndex - 1].Width; }
			set
			{
				if (colIndex == 0) _grid.RowHeadersWidth = value;
				else if (colIndex > 0 && colIndex <= _grid.Columns.Count) { _grid.Columns[colIndex - 1].AutoSizeMode = DataGridViewAutoSizeColumnMode.None; _grid.Columns[colIndex - 1].Width = value; }
			}
		}
	}

	public class GridCellModelCollection
	{
		private readonly Dictionary<string, GridCellModelBase> _models = new Dictionary<string, GridCellModelBase>();
		public void Add(string cellType, GridCellModelBase model) { _models[cellType] = model; }
		public GridCellModelBase this[string cellType] { get { GridCellModelBase m; return _models.TryGetValue(cellType, out m) ? m : null; } }
	}

	/// <summary>A cell type. The stand-in's hooks: the column a bound column shows as, and the editing control shown.</summary>
	public abstract class GridCellModelBase
	{
		protected GridCellModelBase(GridModel grid) { Model = grid; }
		public GridModel Model { get; }
		protected internal abstract DataGridViewColumn CreateColumn(GridBoundColumn column, Type valueType);
		protected internal virtual void OnEditingControlShowing(Control control, int rowIndex, int colIndex) { }
	}

	/// <summary>Text cells; numbers show with the style's CurrencyEdit decimal digits.</summary>
	public class GridTextBoxCellModel : GridCellModelBase
	{
		public GridTextBoxCellModel(GridModel grid) : base(grid) { }
		protected internal override DataGridViewColumn CreateColumn(GridBoundColumn column, Type valueType)
		{
			DataGridViewTextBoxColumn c = new DataGridViewTextBoxColumn();
			GridStyleInfo s = column.StyleInfo;
			Type t = Nullable.GetUnderlyingType(valueType) ?? valueType;
			if (!string.IsNullOrEmpty(s.Format)) c.DefaultCellStyle.Format = s.Format;
			else if (t == typeof(decimal) || t == typeof(double) || t == typeof(float))
				c.DefaultCellStyle.Format = (s.CurrencyEdit.CurrencyGroupSeparator == "" ? "F" : "N") + s.CurrencyEdit.CurrencyDecimalDigits;
			if (t != typeof(string) && t.IsPrimitive) c.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
			c.DefaultCellStyle.NullValue = s.CurrencyEdit.NullString;
			return c;
		}
	}

	/// <summary>Drop-down list cells over the style's DataSource / DisplayMember / ValueMember.</summary>
	public class GridComboBoxCellModel : GridCellModelBase
	{
		public GridComboBoxCellModel(GridModel grid) : base(grid) { }
		protected internal override DataGridViewColumn CreateColumn(GridBoundColumn column, Type valueType)
		{
			GridStyleInfo s = column.StyleInfo;
			DataGridViewComboBoxColumn c = new DataGridViewComboBoxColumn { CellTemplate = new GridComboBoxCell(), DisplayStyle = DataGridViewComboBoxDisplayStyle.DropDownButton, FlatStyle = FlatStyle.Flat };
			if (s.DataSource != null)
			{
				c.DisplayMember = s.DisplayMember;
				c.ValueMember = s.ValueMember ?? s.DisplayMember;
				c.DataSource = s.DataSource;
			}
			return c;
		}
	}

	/// <summary>A combo-box cell that shows a value by its display member and parses the chosen text back to the value.</summary>
	internal class GridComboBoxCell : DataGridViewComboBoxCell
	{
		private object Map(object key, string from, string to)
		{
			IList list = DataSource is IListSource ? ((IListSource)DataSource).GetList() : DataSource as IList;
			if (list == null || string.IsNullOrEmpty(from) || string.IsNullOrEmpty(to) || key == null || key == DBNull.Value) return null;
			foreach (object item in list)
			{
				PropertyDescriptorCollection pdc = TypeDescriptor.GetProperties(item);
				if (Equals(Convert.ToString(pdc[from].GetValue(item)), Convert.ToString(key))) return pdc[to].GetValue(item);
			}
			return null;
		}

		protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
		{
			return Convert.ToString(Map(value, ValueMember, DisplayMember) ?? (value == DBNull.Value ? "" : value));
		}

		public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
		{
			object v = Map(formattedValue, DisplayMember, ValueMember);
			if (v != null) return v;
			// No item chosen (a value missing from the list shows blank): the cell keeps its value.
			return formattedValue == null || formattedValue.ToString().Length == 0 ? (RowIndex >= 0 ? Value ?? DBNull.Value : DBNull.Value) : formattedValue;
		}
	}

	public class GridCheckBoxCellModel : GridCellModelBase
	{
		public GridCheckBoxCellModel(GridModel grid) : base(grid) { }
		protected internal override DataGridViewColumn CreateColumn(GridBoundColumn column, Type valueType)
		{
			DataGridViewCheckBoxColumn c = new DataGridViewCheckBoxColumn();
			if (valueType != typeof(bool) && valueType.IsPrimitive) { c.TrueValue = Convert.ChangeType(1, valueType); c.FalseValue = Convert.ChangeType(0, valueType); }
			return c;
		}
	}

	/// <summary>The grid's current cell (grid coordinates).</summary>
	public class GridCurrentCell
	{
		private readonly GridDataBoundGrid _grid;
		internal GridCurrentCell(GridDataBoundGrid grid) { _grid = grid; Renderer = new GridCellRendererBase(grid); }
		public int RowIndex { get { return _grid.CurrentCellAddress.Y < 0 ? -1 : _grid.CurrentCellAddress.Y + 1; } }
		public int ColIndex { get { return _grid.CurrentCellAddress.X < 0 ? -1 : _grid.CurrentCellAddress.X + 1; } }
		public bool HasCurrentCell { get { return _grid.CurrentCellAddress.Y >= 0; } }
		public bool IsEditing { get { return _grid.IsCurrentCellInEditMode; } }
		public GridCellRendererBase Renderer { get; }
	}

	public class GridCellRendererBase
	{
		private readonly DataGridView _grid;
		internal GridCellRendererBase(DataGridView grid) { _grid = grid; }
		/// <summary>The value in the current cell's editing control.</summary>
		public object ControlValue
		{
			get
			{
				ComboBox cb = _grid.EditingControl as ComboBox;
				if (cb != null) return cb.SelectedValue ?? cb.Text;
				if (_grid.EditingControl != null) return _grid.EditingControl.Text;
				return _grid.CurrentCell?.EditedFormattedValue;
			}
		}
	}

	/// <summary>The binding of the grid to its list.</summary>
	public class GridModelDataBinder
	{
		private readonly GridDataBoundGrid _grid;
		internal GridModelDataBinder(GridDataBoundGrid grid) { _grid = grid; }
		/// <summary>Removes the records (positions in the list) from..to, as the Delete key does (RowsDeleting, RowsDeleted).</summary>
		public void RemoveRecords(int fromRecord, int toRecord)
		{
			List<int> rows = new List<int>();
			for (int i = fromRecord; i <= toRecord; i++) rows.Add(i);
			_grid.DeleteRows(rows);
		}
		/// <summary>True while the current row holds changes not yet ended; an append row nobody has typed in is not being edited.</summary>
		public bool IsEditing
		{
			get
			{
				DataRowView drv = _grid.CurrentRow?.DataBoundItem as DataRowView;
				return _grid.IsCurrentRowDirty || (drv != null && (drv.IsEdit || drv.IsNew) && (!IsAppendRow || _grid.IsAddingRow));
			}
		}
		public bool IsAppendRow { get { return _grid.CurrentRow != null && _grid.IsAppendRow(_grid.CurrentRow.Index); } }
		public int CurrentPosition { get { return _grid.BindingContext[_grid.DataSource, _grid.DataMember].Position; } }
		public event EventHandler EditModeChanged;
		internal void RaiseEditModeChanged() { EditModeChanged?.Invoke(this, EventArgs.Empty); }
	}

	/// <summary>A column of a GridDataBoundGrid, bound to the list property named by MappingName.</summary>
	public class GridBoundColumn
	{
		public string HeaderText { get; set; }
		public string MappingName { get; set; }
		public bool ReadOnly { get; set; }
		public object Tag { get; set; }
		public GridStyleInfo StyleInfo { get; } = new GridStyleInfo();
	}

	public class GridBoundColumnsCollection : Collection<GridBoundColumn>
	{
		private readonly GridDataBoundGrid _grid;
		internal GridBoundColumnsCollection(GridDataBoundGrid grid) { _grid = grid; }
		public void AddRange(GridBoundColumn[] columns) { foreach (GridBoundColumn c in columns) Items.Add(c); _grid.RefreshColumns(); }
		protected override void InsertItem(int index, GridBoundColumn item) { base.InsertItem(index, item); _grid.RefreshColumns(); }
		protected override void RemoveItem(int index) { base.RemoveItem(index); _grid.RefreshColumns(); }
	}

	/// <summary>A range of grid cells; only whole rows here.</summary>
	public class GridRangeInfo
	{
		private GridRangeInfo(int top, int bottom) { Top = top; Bottom = bottom; }
		public int Top { get; }
		public int Bottom { get; }
		public static GridRangeInfo Row(int rowIndex) { return new GridRangeInfo(rowIndex, rowIndex); }
	}

	public delegate void GridQueryCellInfoEventHandler(object sender, GridQueryCellInfoEventArgs e);
	public class GridQueryCellInfoEventArgs : EventArgs
	{
		public GridQueryCellInfoEventArgs(int rowIndex, int colIndex, GridStyleInfo style) { RowIndex = rowIndex; ColIndex = colIndex; Style = style; }
		public int RowIndex { get; }
		public int ColIndex { get; }
		public GridStyleInfo Style { get; }
	}

	public delegate void GridCurrentCellActivatingEventHandler(object sender, GridCurrentCellActivatingEventArgs e);
	public class GridCurrentCellActivatingEventArgs : CancelEventArgs
	{
		public GridCurrentCellActivatingEventArgs(int rowIndex, int colIndex) { RowIndex = rowIndex; ColIndex = colIndex; }
		public int RowIndex { get; }
		public int ColIndex { get; }
	}

	public delegate void GridCurrentCellMovedEventHandler(object sender, GridCurrentCellMovedEventArgs e);
	public class GridCurrentCellMovedEventArgs : EventArgs { }

	public delegate void GridRowEventHandler(object sender, GridRowEventArgs e);
	public class GridRowEventArgs : CancelEventArgs
	{
		public GridRowEventArgs(int rowIndex, bool isAddNew) { RowIndex = rowIndex; IsAddNew = isAddNew; }
		public int RowIndex { get; }
		public bool IsAddNew { get; }
	}

	public delegate void GridRowRangeEventHandler(object sender, GridRowRangeEventArgs e);
	public class GridRowRangeEventArgs : CancelEventArgs
	{
		public GridRowRangeEventArgs(int from, int to) { From = from; To = to; }
		public int From { get; }
		public int To { get; }
	}

	[Flags]
	public enum GridControllerOptions { None = 0, ClickCells = 1, DragSelectRowOrColumn = 2, ResizeCells = 4, SelectCells = 8, DragColumnHeader = 16, ExcelLikeSelection = 32, ExcelMouseSelection = 64, Clipboard = 128, FAST_DATAREPLACE = 256 }
	public enum GridShowCurrentCellBorder { AlwaysVisible, GrayWhenLostFocus, RemoveCurrentCellBorder, HideFocusWhenEnabled, GreenWhenActive }
	public enum GridSortBehavior { None, SingleClick, DoubleClick, Prefix }
	public enum GridRangeOptions { None }
	public enum GridHorizontalAlignment { Left, Center, Right }
	public enum GridDropDownStyle { Editable, Exclusive, DropDownList, AutoComplete }
	public enum GridShowButtons { Hide, Show, ShowCurrentRow, ShowCurrentCell }
}

namespace Syncfusion.Windows.Forms.Grid.Grouping
{
	/// <summary>Only named by a using directive.</summary>
	internal class NamespacePlaceholder { }
}
