// Stand-in for Telerik's WPF controls: the grid's cell and the arguments of its editing events.
using System.Windows.Controls;

namespace Telerik.Windows.Controls.GridView
{
    /// <summary>
    /// A cell of <see cref="RadGridView"/>: its DataContext is the row's item.
    /// </summary>
    public class GridViewCell : ContentControl
    {
        /// <summary>
        /// Gets or sets the cell's column.
        /// </summary>
        public DataGridColumn Column { get; set; }
    }

    /// <summary>
    /// Arguments of <see cref="RadGridView.BeginningEdit"/>.
    /// </summary>
    public class GridViewBeginningEditRoutedEventArgs : CancelRoutedEventArgs
    {
        public GridViewBeginningEditRoutedEventArgs(GridViewCell cell)
        {
            Cell = cell;
        }

        /// <summary>
        /// Gets the cell about to be edited.
        /// </summary>
        public GridViewCell Cell { get; private set; }
    }

    /// <summary>
    /// Arguments of <see cref="RadGridView.AddingNewDataItem"/>.
    /// </summary>
    public class GridViewAddingNewEventArgs : CancelRoutedEventArgs
    {
    }
}
