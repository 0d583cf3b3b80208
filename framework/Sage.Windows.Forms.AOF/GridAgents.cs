using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Sage.AOF;
using Sage.Data.AOF;
using Syncfusion.Windows.Forms.Grid;

namespace Sage.Windows.Forms.AOF
{
    /// <summary>
    /// The base of the grid agents: each works on the grid that the working set holds under <see cref="Grid"/>.
    /// </summary>
    public abstract class GridAgent : Agent
    {
        /// <summary>
        /// The working set name of the grid.
        /// </summary>
        public string Grid { get; set; }

        protected GridDataBoundGrid GridControl
        {
            // A working-set value of another type throws InvalidCastException; a missing one gives
            // null.
            get { return (GridDataBoundGrid)workingSet.GetValue(Grid); }
        }

        /// <summary>
        /// A string list the working set holds under a name (the organizer's required and control columns), or an empty one.
        /// </summary>
        protected StringCollection Columns(string name)
        {
            // A null name, or a value that is not a StringCollection, gives an empty list, so
            // callers need no null test.
            return (name != null ? workingSet.GetValue(name) as StringCollection : null) ?? new StringCollection();
        }

        /// <summary>
        /// Adds an item to the grid's context menu (made on first use).
        /// </summary>
        protected ToolStripMenuItem AddMenuItem(string text, Keys keys, EventHandler click)
        {
            GridDataBoundGrid grid = GridControl;
            // The menu is shared: each agent that activates appends its items to it in turn.
            if (grid.ContextMenuStrip == null)
            {
                grid.ContextMenuStrip = new ContextMenuStrip();
            }
            ToolStripMenuItem item = new ToolStripMenuItem(text, null, click) { ShortcutKeys = keys };
            grid.ContextMenuStrip.Items.Add(item);
            return item;
        }
    }

    /// <summary>
    /// The grid's basic behaviour: row header width, whole-grid selection, F1 help on the current column.
    /// </summary>
    public class GridFacilitiesAgent : GridAgent
    {
        public string BufferColumn { get; set; }

        public string ControlColumns { get; set; }

        public bool FillLastColumn { get; set; }

        /// <summary>
        /// The working set name of the grid's <see cref="AOF.GridHelp"/>.
        /// </summary>
        public string GridHelp { get; set; }

        public string RequiredColumns { get; set; }

        public int RowHeaderWidth { get; set; }

        public bool SelectAll { get; set; }

        protected override void OnActivate()
        {
            GridDataBoundGrid grid = GridControl;
            // The width is at least 4 pixels, so an unset RowHeaderWidth of 0 gives 4.
            grid.RowHeadersWidth = Math.Max(RowHeaderWidth, 4);
            grid.MultiSelect = SelectAll;
            if (FillLastColumn && grid.Columns.Count > 0)
            {
                grid.Columns[grid.Columns.Count - 1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            }
            grid.KeyDown += (sender, e) =>
            {
                // Help is looked up on each key press, so a GridHelp set after activation is still
                // found.
                GridHelp help = workingSet.GetValue(GridHelp) as GridHelp;
                // ColIndex counts the row header as 0, so Columns[n] has ColIndex n+1.
                if (e.KeyCode == Keys.F1 && help != null && grid.CurrentCell.ColIndex > 0)
                {
                    help.ShowHelp(grid, grid.Columns[grid.CurrentCell.ColIndex - 1].Name);
                    e.Handled = true;
                }
            };
        }
    }

    /// <summary>
    /// Marks the column headers: a bar on a column beside hidden columns, another on frozen (locked) columns; their tips say so.
    /// </summary>
    public class GridColumnIndicatorsAgent : GridAgent
    {
        public string ControlColumns { get; set; }

        public bool DisplayHiddenColumnIndicator { get; set; }

        public bool DisplayLockColumnIndicator { get; set; }

        public bool DisplayTip { get; set; }

        public Color HiddenIndicatorColor { get; set; }

        public Color LockIndicatorColor { get; set; }

        protected override void OnActivate()
        {
            GridDataBoundGrid grid = GridControl;
            grid.CellPainting += (sender, e) =>
            {
                // Only header cells (row -1) of real columns are marked.
                if (e.RowIndex != -1 || e.ColumnIndex < 0)
                {
                    return;
                }
                DataGridViewColumn column = grid.Columns[e.ColumnIndex];
                // The next column in display order, whether it is shown or not.
                DataGridViewColumn next = grid.Columns.GetNextColumn(column, DataGridViewElementStates.None, DataGridViewElementStates.None);
                bool hiddenNext = DisplayHiddenColumnIndicator && next != null && !next.Visible;
                bool locked = DisplayLockColumnIndicator && column.Frozen;
                if (DisplayTip)
                {
                    // When both apply, the hidden-column mark wins in both the tip and the colour.
                    column.ToolTipText = hiddenNext ? "Hidden columns follow" : locked ? "Locked column" : "";
                }
                if (!hiddenNext && !locked)
                {
                    return;
                }
                // The header is painted first and the bar drawn over it. Handled stops the default
                // painting from covering the bar.
                e.Paint(e.CellBounds, DataGridViewPaintParts.All);
                using (Brush brush = new SolidBrush(hiddenNext ? HiddenIndicatorColor : LockIndicatorColor))
                {
                    // The bar is 3 pixels wide and 1 pixel in from the right, so Right=100 fills x
                    // 96 to 98.
                    e.Graphics.FillRectangle(brush, e.CellBounds.Right - 4, e.CellBounds.Top, 3, e.CellBounds.Height);
                }
                e.Handled = true;
            };
        }
    }

    /// <summary>
    /// Keeps the grid's column widths, order and visibility in the settings coordinator while the grid lives, and restores them.
    /// </summary>
    public class GridColumnSaverAgent : GridAgent
    {
        private GridDataBoundGrid _grid;
        private SettingsCoordinator _settings;

        /// <summary>
        /// The working set name of the <see cref="Sage.AOF.SettingsCoordinator"/>.
        /// </summary>
        public string SettingsCoordinator { get; set; }

        protected override void OnActivate()
        {
            _grid = GridControl;
            _settings = workingSet.GetValue(SettingsCoordinator) as SettingsCoordinator;
            if (_settings == null)
            {
                return;
            }
            // Each saved entry is {name, width, display index, visible}. With nothing saved,
            // nothing is restored.
            foreach (object[] saved in (_settings.GetValue(InstanceName) as ArrayList) ?? new ArrayList())
            {
                DataGridViewColumn column = _grid.Columns[(string)saved[0]];
                if (column != null)
                {
                    // Auto sizing is switched off first, or a fill or auto mode would override the
                    // saved width.
                    column.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                    column.Width = (int)saved[1];
                    // The display index is clamped because the grid may now have fewer columns
                    // than when it was saved.
                    column.DisplayIndex = Math.Min((int)saved[2], _grid.Columns.Count - 1);
                    column.Visible = (bool)saved[3];
                }
            }
            // The handlers are attached after the restore, so restoring does not save half-applied
            // states.
            _grid.ColumnWidthChanged += (sender, e) => Save();
            _grid.ColumnDisplayIndexChanged += (sender, e) => Save();
            _grid.ColumnStateChanged += (sender, e) => Save();
        }

        private void Save()
        {
            // Each change rewrites the entry for every column.
            _settings.SetValue(InstanceName, new ArrayList(_grid.Columns.Cast<DataGridViewColumn>().Select(c => new object[] { c.Name, c.Width, c.DisplayIndex, c.Visible }).ToArray()));
        }
    }

    /// <summary>
    /// When the clipboard commands are offered.
    /// </summary>
    public enum ClipboardEnabledOptions
    {
        Inherit,
        None,
        All,
        Always,
        WhenEditable,
        NotReadOnly,
        SelectedGrid,
        SelectedRows,
        NoHeaders,
        True,
        False
    }

    /// <summary>
    /// Whether a clipboard command shows in the menu, and when it is enabled.
    /// </summary>
    public class ClipboardOptions
    {
        public ClipboardOptions()
        {
            Show = true;
        }

        public ClipboardEnabledOptions EnabledOption { get; set; }

        public bool Show { get; set; }

        internal bool Enabled(bool editable)
        {
            ClipboardEnabledOptions o = EnabledOption;
            // A hidden command is never enabled. None and False disable it. WhenEditable and
            // NotReadOnly need an editable grid, and every other option enables it.
            return Show && o != ClipboardEnabledOptions.None && o != ClipboardEnabledOptions.False
                && (editable || (o != ClipboardEnabledOptions.WhenEditable && o != ClipboardEnabledOptions.NotReadOnly));
        }
    }

    /// <summary>
    /// Cut, copy and paste of the selected cells as tab-separated text (Ctrl+X, Ctrl+C, Ctrl+V and the context menu).
    /// Cut and paste change only cells that can be edited.
    /// </summary>
    public class GridCutCopyPasteAgent : GridAgent
    {
        private readonly ClipboardOptions _cut = new ClipboardOptions();
        private readonly ClipboardOptions _copy = new ClipboardOptions();
        private readonly ClipboardOptions _paste = new ClipboardOptions();

        /// <summary>
        /// True while rows are being pasted.
        /// </summary>
        public bool IsPasting { get; private set; }

        public ClipboardOptions CutOptions
        {
            get { return _cut; }
        }

        public ClipboardOptions CopyOptions
        {
            get { return _copy; }
        }

        public ClipboardOptions PasteOptions
        {
            get { return _paste; }
        }

        public bool IncludeHiddenColumns { get; set; }

        /// <summary>
        /// A paste of more rows than this asks first.
        /// </summary>
        public int PasteWarningRowCountThreshold { get; set; }

        protected override void OnActivate()
        {
            GridDataBoundGrid grid = GridControl;
            // Copied text carries no header row.
            grid.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            bool editable = !grid.ReadOnly;
            if (_cut.Enabled(editable))
            {
                AddMenuItem("Cu&t", Keys.Control | Keys.X, (sender, e) => Cut(grid));
            }
            // Copy is treated as editable so that read-only grids can still copy.
            if (_copy.Enabled(true))
            {
                AddMenuItem("&Copy", Keys.Control | Keys.C, (sender, e) => Copy(grid));
            }
            if (_paste.Enabled(editable))
            {
                AddMenuItem("&Paste", Keys.Control | Keys.V, (sender, e) => Paste(grid, Clipboard.GetText()));
            }
        }

        internal static void Copy(GridDataBoundGrid grid)
        {
            // With nothing selected there is no content, and the clipboard is left as it was.
            DataObject content = grid.GetClipboardContent();
            if (content != null)
            {
                Clipboard.SetText(content.GetText());
            }
        }

        private static void Cut(GridDataBoundGrid grid)
        {
            Copy(grid);
            foreach (DataGridViewCell cell in grid.SelectedCells)
            {
                if (Editable(grid, cell))
                {
                    // Cut copies every selected cell but clears only the editable ones.
                    cell.Value = DBNull.Value;
                }
            }
        }

        /// <summary>
        /// Pastes tab-separated rows from the current cell on.
        /// </summary>
        internal void Paste(GridDataBoundGrid grid, string text)
        {
            // Trailing line breaks are dropped so a final newline adds no empty row, and the \r of
            // CRLF is removed per line. "1\t2\r\n3\t4\r\n" gives 2 rows.
            string[] lines = text.TrimEnd('\r', '\n').Split('\n');
            // A threshold of 0 or less never asks.
            if (PasteWarningRowCountThreshold > 0 && lines.Length > PasteWarningRowCountThreshold
                && MessageBox.Show(string.Format("Paste {0} rows?", lines.Length), "Paste", MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return;
            }
            Point start = grid.CurrentCellAddress;
            IsPasting = true;
            try
            {
            // The paste stops at the grid's end or at the new row, so it never adds rows.
            for (int r = 0; r < lines.Length && start.Y + r < grid.Rows.Count && !grid.Rows[start.Y + r].IsNewRow; r++)
            {
                string[] values = lines[r].TrimEnd('\r').Split('\t');
                // Values past the last column are dropped.
                for (int c = 0; c < values.Length && start.X + c < grid.Columns.Count; c++)
                {
                    DataGridViewCell cell = grid.Rows[start.Y + r].Cells[start.X + c];
                    if (Editable(grid, cell))
                    {
                        try
                        {
                            // An empty value clears the cell. Nullable columns convert to their
                            // underlying type, so "5" enters an int? column as 5. Convert uses the
                            // current culture.
                            cell.Value = values[c].Length == 0 ? DBNull.Value : Convert.ChangeType(values[c], Nullable.GetUnderlyingType(cell.ValueType) ?? cell.ValueType);
                        }
                        catch (Exception ex) when (ex is FormatException || ex is OverflowException)
                        {
                            // a value that does not fit the column leaves the cell as it is
                        }
                    }
                }
            }
            }
            finally
            {
                IsPasting = false;
            }
        }

        private static bool Editable(GridDataBoundGrid grid, DataGridViewCell cell)
        {
            // Model cells are addressed one past the grid's own row and column indexes.
            GridStyleInfo style = grid.Model[cell.RowIndex + 1, cell.ColumnIndex + 1];
            return !cell.OwningColumn.ReadOnly && style.Enabled && !style.ReadOnly;
        }
    }

    /// <summary>
    /// Freezes the columns up to the current one in place while scrolling (context menu), and unfreezes them.
    /// </summary>
    public class GridFreezeColumnAgent : GridAgent
    {
        protected override void OnActivate()
        {
            GridDataBoundGrid grid = GridControl;
            AddMenuItem("&Freeze Columns", Keys.None, (sender, e) =>
            {
                int current = grid.CurrentCellAddress.X;
                // This toggles. A column that is not frozen freezes everything up to it in display
                // order. A frozen column, or no current cell (-1), unfreezes all columns.
                bool freeze = current >= 0 && !grid.Columns[current].Frozen;
                foreach (DataGridViewColumn column in grid.Columns)
                {
                    column.Frozen = freeze && column.DisplayIndex <= grid.Columns[current].DisplayIndex;
                }
                grid.Invalidate();
            });
        }
    }

    /// <summary>
    /// Goes to the append row to insert a row, and deletes the current row as the Delete key does.
    /// </summary>
    public class GridRowCommandsAgent : GridAgent
    {
        protected override void OnActivate()
        {
            GridDataBoundGrid grid = GridControl;
            AddMenuItem("&Insert Row", Keys.Control | Keys.Insert, (sender, e) =>
            {
                if (grid.Rows.Count > 0)
                {
                    ((DataGridView)grid).CurrentCell = grid.Rows[grid.Rows.Count - 1].Cells[grid.CurrentCellAddress.X < 0 ? 0 : grid.CurrentCellAddress.X];
                }
            });
            AddMenuItem("&Delete Row", Keys.Control | Keys.Delete, (sender, e) =>
            {
                // The new row holds no record to remove.
                if (grid.CurrentRow != null && !grid.CurrentRow.IsNewRow)
                {
                    // From and to are the same index, so exactly one record goes.
                    grid.Binder.RemoveRecords(grid.CurrentRow.Index, grid.CurrentRow.Index);
                }
            });
        }
    }

    /// <summary>
    /// Hides the current column and shows all columns again (context menu); required columns cannot be hidden.
    /// </summary>
    public class GridShowHideColumnAgent : GridAgent
    {
        public string ControlColumns { get; set; }

        /// <summary>
        /// The working set name of the required columns.
        /// </summary>
        public string RequiredColumns { get; set; }

        protected override void OnActivate()
        {
            GridDataBoundGrid grid = GridControl;
            // The list is fetched once: changes to that same collection are seen, but a
            // replacement list in the working set is not.
            StringCollection required = Columns(RequiredColumns);
            AddMenuItem("&Hide Column", Keys.None, (sender, e) =>
            {
                int current = grid.CurrentCellAddress.X;
                // With no current cell, or on a required column, nothing is hidden.
                if (current >= 0 && !required.Contains(grid.Columns[current].Name))
                {
                    grid.Columns[current].Visible = false;
                }
            });
            AddMenuItem("&Show All Columns", Keys.None, (sender, e) =>
            {
                foreach (DataGridViewColumn column in grid.Columns)
                {
                    column.Visible = true;
                }
            });
        }
    }

    /// <summary>
    /// Undoes the last cell changes one by one (Ctrl+Z), putting back each cell's value before the change.
    /// </summary>
    public class GridUndoAgent : GridAgent
    {
        private readonly Stack<KeyValuePair<DataGridViewCell, object>> _changes = new Stack<KeyValuePair<DataGridViewCell, object>>();
        /// <summary>
        /// NoEdit is a marker distinct from null, because a cell's value before an edit may itself
        /// be null.
        /// </summary>
        private static readonly object NoEdit = new object();
        private object _before = NoEdit;
        private bool _undoing;

        public bool EnableUndo { get; set; }

        public bool EnableRedo { get; set; }

        protected override void OnActivate()
        {
            if (!EnableUndo)
            {
                return;
            }
            GridDataBoundGrid grid = GridControl;
            // The value is kept at the start of an edit. Values set outside an edit, as by paste
            // or undo, are never recorded.
            grid.CellBeginEdit += (sender, e) => _before = grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
            // Clearing at edit end stops later changes made by code from being recorded against
            // this edit.
            grid.CellEndEdit += (sender, e) => _before = NoEdit;
            grid.CellValueChanged += (sender, e) =>
            {
                if (!_undoing && _before != NoEdit && e.RowIndex >= 0 && !grid.Rows[e.RowIndex].IsNewRow)
                {
                    _changes.Push(new KeyValuePair<DataGridViewCell, object>(grid.Rows[e.RowIndex].Cells[e.ColumnIndex], _before));
                    // Only the first change of an edit is pushed.
                    _before = NoEdit;
                }
            };
            AddMenuItem("&Undo", Keys.Control | Keys.Z, (sender, e) => Undo(grid));
        }

        /// <summary>
        /// Puts back the value before the last change.
        /// </summary>
        public void Undo(GridDataBoundGrid grid)
        {
            if (_changes.Count == 0)
            {
                return;
            }
            KeyValuePair<DataGridViewCell, object> change = _changes.Pop();
            // A cell whose row has left the grid has no DataGridView. That change is dropped, and
            // this call undoes nothing more.
            if (change.Key.DataGridView == null)
            {
                return;
            }
            // The flag keeps the restore itself from being recorded as a change.
            _undoing = true;
            try
            {
                // A pending edit is cancelled first so that it cannot overwrite the restored
                // value.
                grid.CancelEdit();
                grid.EndEdit();
                change.Key.Value = change.Value ?? DBNull.Value;
                grid.InvalidateRow(change.Key.RowIndex);
            }
            finally
            {
                _undoing = false;
            }
        }
    }

    /// <summary>
    /// Shows what the rules refuse: a <see cref="RowColumnException"/> (or any error) of an edit or a row leave marks the cell
    /// of its column with the message and keeps the row; a row left with a required column empty is refused the same way.
    /// </summary>
    public class GridValidationManagerAgent : GridAgent
    {
        public string DataTableEventController { get; set; }

        /// <summary>
        /// Keep the marks until the row is left again (else they go with the next edit).
        /// </summary>
        public bool StickMessages { get; set; }

        /// <summary>
        /// The working set name of the required columns (the organizer's).
        /// </summary>
        public string RequiredColumns { get; set; }

        protected override void OnActivate()
        {
            GridDataBoundGrid grid = GridControl;
            StringCollection required = Columns(RequiredColumns);
            grid.DataError += (sender, e) =>
            {
                RowColumnException rowColumn = e.Exception as RowColumnException;
                GridRowColumnException gridCell = e.Exception as GridRowColumnException;
                // The column comes from the exception's column name, else from the grid
                // exception's 1-based ColIndex, else from the event.
                int column = rowColumn != null && grid.Columns.Contains(rowColumn.ColumnName) ? grid.Columns[rowColumn.ColumnName].Index : gridCell != null ? gridCell.ColIndex - 1 : e.ColumnIndex;
                if (e.RowIndex >= 0 && e.RowIndex < grid.Rows.Count && column >= 0)
                {
                    grid.Rows[e.RowIndex].Cells[column].ErrorText = e.Exception.Message;
                }
                // The error is shown in the cell instead of thrown, and Cancel keeps the edit or
                // the row where it is.
                e.ThrowException = false;
                e.Cancel = true;
            };
            grid.RowLeave += (sender, e) =>
            {
                DataGridViewRow row = grid.Rows[e.RowIndex - 1];
                DataRowView item = row.DataBoundItem as DataRowView;
                // The new row, unbound rows and an added row the user left untouched are not
                // checked.
                if (row.IsNewRow || item == null || (e.IsAddNew && !grid.IsCurrentRowDirty))
                {
                    return;
                }
                foreach (string name in required)
                {
                    // Only visible required columns count, and whitespace counts as empty.
                    if (grid.Columns.Contains(name) && grid.Columns[name].Visible && string.IsNullOrWhiteSpace(Convert.ToString(row.Cells[name].Value)))
                    {
                        // Only the first empty required column is reported.
                        throw new RowColumnException(item.Row, name, grid.Columns[name].HeaderText + " is required.", DataRowAction.Change);
                    }
                }
            };
            grid.CellEndEdit += (sender, e) =>
            {
                if (!StickMessages)
                {
                    // Without StickMessages, ending an edit clears that cell's message.
                    grid.Rows[e.RowIndex].Cells[e.ColumnIndex].ErrorText = "";
                }
            };
        }
    }

    /// <summary>
    /// Column lookups of a grid.
    /// </summary>
    public static class GridUtility
    {
        /// <summary>
        /// How the grid's cells are selected: one cell, whole rows, or other.
        /// </summary>
        public static GridSelectionState CheckState(GridDataBoundGrid grid)
        {
            if (grid.SelectedCells.Count == 0)
            {
                return GridSelectionState.None;
            }
            if (grid.SelectedCells.Count == 1)
            {
                return GridSelectionState.SingleCell;
            }
            // With several cells selected, one whole row gives SingleRowSelectedAllColumns,
            // several whole rows give AllColumns, and no whole row gives Other.
            return grid.SelectedRows.Count == 1 ? GridSelectionState.SingleRowSelectedAllColumns : grid.SelectedRows.Count > 1 ? GridSelectionState.AllColumns : GridSelectionState.Other;
        }

        /// <summary>
        /// The grid column index (first data column 1) of the column with a header text, or -1.
        /// </summary>
        public static int GetColumnIndex(GridDataBoundGrid grid, string headerText)
        {
            foreach (DataGridViewColumn column in grid.Columns)
            {
                if (column.HeaderText == headerText)
                {
                    // The +1 gives grid numbering, where 0 is the row header. The first match
                    // wins, and header text compares with case.
                    return column.Index + 1;
                }
            }
            return -1;
        }
    }

    /// <summary>
    /// Number cells: right-aligned, shown with the column's decimal digits; only digits, sign, separators are typed.
    /// </summary>
    public class NumericEditCellModel : GridTextBoxCellModel
    {
        public NumericEditCellModel(GridModel grid)
            : base(grid)
        {
        }

        protected override void OnEditingControlShowing(Control control, int rowIndex, int colIndex)
        {
            // Removing before adding keeps the handler from being attached twice when the editor
            // is shown again.
            control.KeyPress -= NumberKeyPress;
            control.KeyPress += NumberKeyPress;
        }

        private static void NumberKeyPress(object sender, KeyPressEventArgs e)
        {
            Control grid = (Control)sender;
            // The editor sits inside the grid, so its parents are walked up to find it.
            while (grid != null && !(grid is DataGridView))
            {
                grid = grid.Parent;
            }
            GridBoundColumn column = ((DataGridView)grid)?.CurrentCell?.OwningColumn.Tag as GridBoundColumn;
            if (column == null || column.StyleInfo.CellType != "NumericEdit")
            {
                return;
            }
            // Control keys such as Backspace and Ctrl+V pass. Digits, '-', '.' and ',' are
            // accepted whatever the culture, and any other key is swallowed.
            e.Handled = !char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && "-.,".IndexOf(e.KeyChar) < 0;
        }
    }
}
