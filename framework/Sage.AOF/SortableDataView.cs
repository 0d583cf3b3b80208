using System;
using System.Collections;
using System.ComponentModel;
using System.Data;

namespace Sage.AOF
{
    /// <summary>
    /// A view of a table that a grid binds to; a column given a comparer sorts by that comparer.
    /// </summary>
    public class SortableDataView : DataView, IBindingList
    {
        private readonly Hashtable _comparers = new Hashtable();

        public SortableDataView(DataView dataView)
            : base(dataView.Table, dataView.RowFilter, dataView.Sort, dataView.RowStateFilter)
        {
        }

        /// <summary>
        /// The view the grid sees (this view).
        /// </summary>
        public DataView UnderlyingDataView
        {
            get { return this; }
        }

        /// <summary>
        /// Sorts the column by <paramref name="comparer"/> from now on.
        /// </summary>
        public void SetComparer(string columnName, IComparer comparer)
        {
            _comparers[columnName] = comparer;
        }

        /// <summary>
        /// Sorts by a column: by its comparer through a hidden rank column of the table, else as the view sorts.
        /// </summary>
        void IBindingList.ApplySort(PropertyDescriptor property, ListSortDirection direction)
        {
            IComparer comparer = (IComparer)_comparers[property.Name];
            if (comparer == null)
            {
                Sort = property.Name + (direction == ListSortDirection.Descending ? " DESC" : "");
                return;
            }
            string rankName = "~" + property.Name;
            DataColumn rank = Table.Columns[rankName] ?? Table.Columns.Add(rankName, typeof(int));
            DataRow[] rows = new DataRow[Table.Rows.Count];
            Table.Rows.CopyTo(rows, 0);
            rows = Array.FindAll(rows, r => r.RowState != DataRowState.Deleted);
            Array.Sort(rows, (a, b) => comparer.Compare(a[property.Name], b[property.Name]));
            for (int i = 0; i < rows.Length; i++)
            {
                bool unchanged = rows[i].RowState == DataRowState.Unchanged;
                rows[i][rank] = i;
                if (unchanged)
                {
                    rows[i].AcceptChanges();
                }
            }
            Sort = rankName + (direction == ListSortDirection.Descending ? " DESC" : "");
        }
    }
}
