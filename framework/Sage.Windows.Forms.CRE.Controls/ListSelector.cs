/*
 * ListSelector is a dialog with a read-only grid where one row is selected at a time, bound to
 * whatever DataSource the caller sets. Its columns come from ListSelectorColumn descriptions. OK,
 * Enter or a double-click on a data row closes it with DialogResult.OK, and the caller then reads
 * SelectedItem. SortableBindingList supplies the sorting that the grid's automatic sort mode uses
 * when a header is clicked: it reorders its own copy of the items by the column's property value.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Sage.Windows.Forms.CRE.Controls
{
    /// <summary>
    /// A column of a <see cref="ListSelector"/>: the property it shows, its header and format.
    /// </summary>
    public class ListSelectorColumn
    {
        public ListSelectorColumn(string propertyName, string header, string format, bool hidden)
        {
            PropertyName = propertyName;
            Header = header;
            Format = format;
            Hidden = hidden;
        }

        public string PropertyName { get; private set; }
        public string Header { get; private set; }
        public string Format { get; private set; }
        public bool Hidden { get; private set; }
    }

    /// <summary>
    /// A dialog that lists items in columns; OK (or a double-click) picks the current one.
    /// </summary>
    public class ListSelector : Form
    {
        /// <summary>
        /// With AutoGenerateColumns off, the grid shows only the columns given through Columns, not
        /// every property of the items.
        /// </summary>
        private readonly DataGridView _grid = new DataGridView
        {
            Dock = DockStyle.Fill, AutoGenerateColumns = false, ReadOnly = true, AllowUserToAddRows = false,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false
        };

        public ListSelector()
        {
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Right };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right };
            var buttons = new Panel { Dock = DockStyle.Bottom, Height = 30 };
            buttons.Controls.Add(ok);
            buttons.Controls.Add(cancel);
            // The grid goes in first, so docking places the button panel at the bottom and the
            // grid fills the space that is left.
            Controls.Add(_grid);
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;
            StartPosition = FormStartPosition.CenterParent;
            // Double-clicking the header gives RowIndex -1 and is ignored; only a data row closes
            // the dialog as OK.
            _grid.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) { DialogResult = DialogResult.OK; Close(); } };
        }

        public List<ListSelectorColumn> Columns
        {
            set
            {
                // Each assignment replaces all the columns. A hidden column stays bound, so its
                // property remains on the item but is not shown.
                _grid.Columns.Clear();
                foreach (var column in value)
                    _grid.Columns.Add(new DataGridViewTextBoxColumn
                    {
                        DataPropertyName = column.PropertyName, HeaderText = column.Header, Visible = !column.Hidden,
                        DefaultCellStyle = { Format = column.Format }, SortMode = DataGridViewColumnSortMode.Automatic
                    });
            }
        }

        public object DataSource
        {
            get { return _grid.DataSource; }
            set { _grid.DataSource = value; }
        }

        /// <summary>
        /// The item of the current row, or null.
        /// </summary>
        public object SelectedItem
        {
            // There is no current row when the list is empty, and then this returns null.
            get { return _grid.CurrentRow == null ? null : _grid.CurrentRow.DataBoundItem; }
        }
    }

    /// <summary>
    /// A binding list that the grid can sort by a column's property.
    /// </summary>
    public class SortableBindingList<T> : BindingList<T>
    {
        private PropertyDescriptor _sortProperty;
        private ListSortDirection _sortDirection;

        /// <summary>
        /// ToList copies the caller's list, so sorting reorders the copy and leaves the caller's
        /// list as it was.
        /// </summary>
        public SortableBindingList(IList<T> list) : base(list.ToList())
        {
        }

        protected override bool SupportsSortingCore { get { return true; } }
        protected override bool IsSortedCore { get { return _sortProperty != null; } }
        protected override PropertyDescriptor SortPropertyCore { get { return _sortProperty; } }
        protected override ListSortDirection SortDirectionCore { get { return _sortDirection; } }

        protected override void ApplySortCore(PropertyDescriptor prop, ListSortDirection direction)
        {
            // Comparer<object>.Default compares the property values through IComparable. A
            // descending sort reverses the ascending one: values 3, 1, 2 become 1, 2, 3, then 3,
            // 2, 1.
            var sorted = Items.OrderBy(i => prop.GetValue(i), Comparer<object>.Default).ToList();
            if (direction == ListSortDirection.Descending)
                sorted.Reverse();
            Items.Clear();
            foreach (var item in sorted)
                Items.Add(item);
            _sortProperty = prop;
            _sortDirection = direction;
            // A Reset change tells the bound grid to read every row again in the new order.
            OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        protected override void RemoveSortCore()
        {
            // Removing the sort only forgets the sort property, so the items keep their sorted
            // order.
            _sortProperty = null;
        }
    }
}
