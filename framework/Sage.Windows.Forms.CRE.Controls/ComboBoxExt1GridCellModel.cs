/*
 * Binds a combo-box column to its provider's table when the column is created, and raises a flag
 * whenever the provider requeries. When a combo-box editor is shown while that flag is up, the
 * current cell and the editor are rebound to the provider's current table and the cell's value is
 * selected again.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Sage.AOF;
using Syncfusion.Windows.Forms.Grid;

namespace Sage.Windows.Forms.CRE.Controls
{
    /// <summary>
    /// A grid cell type that drops down the list of a data provider; when the provider requeries (a list that depends on
    /// the row), the cell being edited drops down the new list.
    /// </summary>
    public class ComboBoxExt1GridCellModel : GridComboBoxCellModel
    {
        private readonly IListDataProvider _provider;
        private bool _requeried;

        public ComboBoxExt1GridCellModel(GridModel grid, WorkingSet workingSet, string initializationAgentName, IListDataProvider provider)
            : base(grid)
        {
            _provider = provider;
            // Only CreateColumn lowers this flag, so once the provider has requeried, every later
            // edit rebinds.
            _provider.DataSourceRequeried += delegate { _requeried = true; };
        }

        protected override DataGridViewColumn CreateColumn(GridBoundColumn column, Type valueType)
        {
            column.StyleInfo.DataSource = _provider.GridDataSource;
            column.StyleInfo.ValueMember = _provider.ValueMember;
            // Without a display member, the box shows the value column itself.
            column.StyleInfo.DisplayMember = _provider.DisplayMember ?? _provider.ValueMember;
            _requeried = false;
            return base.CreateColumn(column, valueType);
        }

        protected override void OnEditingControlShowing(Control control, int rowIndex, int colIndex)
        {
            DataGridViewComboBoxEditingControl box = control as DataGridViewComboBoxEditingControl;
            if (box == null || !_requeried)
            {
                return;
            }
            Control grid = box.Parent;
            // The editor must sit inside a DataGridView: the loop climbs the parent controls until
            // it reaches one.
            while (!(grid is DataGridView))
            {
                grid = grid.Parent;
            }
            DataGridViewComboBoxCell cell = (DataGridViewComboBoxCell)((DataGridView)grid).CurrentCell;
            DataTable list = _provider.GridDataSource;
            cell.DataSource = list;
            box.DataSource = list;
            box.DisplayMember = _provider.DisplayMember ?? _provider.ValueMember;
            box.ValueMember = _provider.ValueMember;
            // A null cell value is turned into DBNull, so the box matches an empty value rather
            // than keeping a stale selection.
            box.SelectedValue = cell.Value ?? DBNull.Value;
        }
    }
}
