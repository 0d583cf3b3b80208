// Stand-in for Telerik's WPF controls: RadGridView and its columns, on WPF's DataGrid.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;

namespace Telerik.Windows.Controls
{
    /// <summary>
    /// Telerik's grid on WPF's <see cref="DataGrid"/>: columns, editing, current item and scrolling are the DataGrid's.
    /// </summary>
    public class RadGridView : DataGrid
    {
        /// <summary>
        /// Occurs before a cell enters edit mode; cancelling it keeps the cell as it is.
        /// </summary>
        public new event EventHandler<GridViewBeginningEditRoutedEventArgs> BeginningEdit;

        /// <summary>
        /// Occurs when a new row is to be added. Not raised: WPF's DataGrid cannot cancel the row it adds.
        /// </summary>
        public event EventHandler<GridViewAddingNewEventArgs> AddingNewDataItem;

        /// <summary>
        /// Occurs before the selected rows are deleted; cancelling it keeps them.
        /// </summary>
        public event EventHandler<GridViewDeletingEventArgs> Deleting;

        /// <summary>
        /// Gets or sets whether the grouping panel shows (the DataGrid has none).
        /// </summary>
        public bool ShowGroupPanel { get; set; }

        /// <summary>
        /// Recalculates the columns' footer totals: the DataGrid has no footer, so there is nothing to show.
        /// </summary>
        public void CalculateAggregates()
        {
        }

        protected override void OnBeginningEdit(DataGridBeginningEditEventArgs e)
        {
            GridViewBeginningEditRoutedEventArgs args = new GridViewBeginningEditRoutedEventArgs(new GridViewCell { DataContext = e.Row.Item, Column = e.Column });
            BeginningEdit?.Invoke(this, args);
            e.Cancel |= args.Cancel;
            base.OnBeginningEdit(e);
        }

        protected override void OnExecutedDelete(ExecutedRoutedEventArgs e)
        {
            GridViewDeletingEventArgs args = new GridViewDeletingEventArgs(SelectedItems.Cast<object>().ToList());
            Deleting?.Invoke(this, args);
            if (!args.Cancel)
            {
                base.OnExecutedDelete(e);
            }
        }
    }

    /// <summary>
    /// A column of <see cref="RadGridView"/>, on WPF's template column (CellTemplate, Header).
    /// </summary>
    public class GridViewColumn : DataGridTemplateColumn
    {
        /// <summary>
        /// Gets the aggregate functions of the column's footer.
        /// </summary>
        public AggregateFunctionCollection AggregateFunctions { get; } = new AggregateFunctionCollection();
    }

    /// <summary>
    /// A data column of <see cref="RadGridView"/>.
    /// </summary>
    public class GridViewDataColumn : GridViewColumn
    {
        /// <summary>
        /// Gets or sets the template of the cell in edit mode.
        /// </summary>
        public DataTemplate CellEditTemplate
        {
            get { return CellEditingTemplate; }
            set { CellEditingTemplate = value; }
        }
    }

    /// <summary>
    /// Arguments of a routed event that can be cancelled.
    /// </summary>
    public class CancelRoutedEventArgs : RadRoutedEventArgs
    {
        /// <summary>
        /// Gets or sets whether the action is cancelled.
        /// </summary>
        public bool Cancel { get; set; }
    }

    /// <summary>
    /// Arguments of <see cref="RadGridView.Deleting"/>.
    /// </summary>
    public class GridViewDeletingEventArgs : CancelRoutedEventArgs
    {
        public GridViewDeletingEventArgs(IEnumerable<object> items)
        {
            Items = items;
        }

        /// <summary>
        /// Gets the rows' items to delete.
        /// </summary>
        public IEnumerable<object> Items { get; private set; }
    }
}
