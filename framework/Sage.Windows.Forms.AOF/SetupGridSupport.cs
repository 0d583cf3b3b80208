using System;
using System.Collections.Specialized;
using Sage.Data.AOF;

namespace Sage.Windows.Forms.AOF
{
    /// <summary>
    /// How the grid's cells are selected.
    /// </summary>
    public enum GridSelectionState
    {
        None,
        SingleCell,
        SingleRowSelectedAllColumns,
        AllColumns,
        Other
    }

    /// <summary>
    /// A refused value of a grid cell (grid coordinates), shown by the grid's validation.
    /// </summary>
    public class GridRowColumnException : Exception
    {
        public GridRowColumnException(int rowIndex, int colIndex, string message, RowColumnException.MessageType type)
            : base(message)
        {
            RowIndex = rowIndex;
            ColIndex = colIndex;
            Type = type;
        }

        public int RowIndex { get; private set; }

        public int ColIndex { get; private set; }

        public RowColumnException.MessageType Type { get; private set; }
    }

    /// <summary>
    /// Fill down (Ctrl+D): the current cell's value into the cells below it that are selected, for the enabled columns only.
    /// </summary>
    public class GridFillDownAgent : GridAgent
    {
        private readonly StringCollection _columns = new StringCollection();

        public StringCollection EnabledForColumns
        {
            get { return _columns; }
        }

        protected override void OnActivate()
        {
            Syncfusion.Windows.Forms.Grid.GridDataBoundGrid grid = GridControl;
            grid.KeyDown += (sender, e) =>
            {
                if (e.KeyCode != System.Windows.Forms.Keys.D || !e.Control || grid.CurrentCellAddress.X < 0 || !_columns.Contains(grid.Columns[grid.CurrentCellAddress.X].DataPropertyName))
                {
                    return;
                }
                int column = grid.CurrentCellAddress.X;
                object value = grid.Rows[grid.CurrentCellAddress.Y].Cells[column].Value;
                foreach (System.Windows.Forms.DataGridViewCell cell in grid.SelectedCells)
                {
                    if (cell.ColumnIndex == column && cell.RowIndex > grid.CurrentCellAddress.Y && !cell.OwningRow.IsNewRow)
                    {
                        cell.Value = value;
                    }
                }
                e.Handled = true;
            };
        }
    }
}
