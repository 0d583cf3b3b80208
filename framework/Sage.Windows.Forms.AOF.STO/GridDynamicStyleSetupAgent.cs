using System;
using System.Collections;
using System.Collections.Specialized;
using System.Data;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Sage.AOF;
using Syncfusion.Styles;
using Syncfusion.Windows.Forms.Grid;

namespace Sage.Windows.Forms.AOF.STO
{
    /// <summary>
    /// A style that cells of some columns take while a criteria holds for their row. The criteria is a condition over
    /// <c>RowIndex</c>, <c>Grid.Model.RowCount</c> and the row's values <c>[COLUMN]</c>, with == != &lt; &gt; &amp;&amp; || and brackets.
    /// </summary>
    public class StyleFilter
    {
        private readonly GridStyleInfo _style = new GridStyleInfo();
        private readonly StringCollection _columnSet = new StringCollection();

        public string Criteria { get; set; }

        public GridStyleInfo Style
        {
            get { return _style; }
        }

        public StringCollection ColumnSet
        {
            get { return _columnSet; }
        }

        /// <summary>
        /// Whether the criteria holds for a grid row.
        /// </summary>
        public bool Holds(GridDataBoundGrid grid, int rowIndex)
        {
            string expression = Regex.Replace(Criteria, @"\[(\w+)\]", m => Literal(grid, rowIndex, m.Groups[1].Value));
            expression = expression.Replace("Grid.Model.RowCount", grid.Model.RowCount.ToString(CultureInfo.InvariantCulture))
                .Replace("RowIndex", rowIndex.ToString(CultureInfo.InvariantCulture))
                .Replace("==", "=").Replace("!=", "<>").Replace("&&", " AND ").Replace("||", " OR ");
            return true.Equals(new DataTable().Compute(expression, ""));
        }

        private static string Literal(GridDataBoundGrid grid, int rowIndex, string column)
        {
            DataRowView item = rowIndex > 0 && rowIndex <= grid.Rows.Count ? grid.Rows[rowIndex - 1].DataBoundItem as DataRowView : null;
            if (item == null || !item.Row.Table.Columns.Contains(column))
            {
                return "NULL";
            }
            Type type = item.Row.Table.Columns[column].DataType;
            object value = grid.Rows[rowIndex - 1].Cells[column].Value;
            if (type == typeof(bool))
            {
                return true.Equals(value) ? "true" : "false";
            }
            if (type != typeof(string) && type.IsPrimitive || type == typeof(decimal))
            {
                return Convert.ToString(value == null || value == DBNull.Value ? 0 : value, CultureInfo.InvariantCulture);
            }
            return "'" + Convert.ToString(value).Replace("'", "''") + "'";
        }
    }

    /// <summary>
    /// Gives the grid's cells the styles of the <see cref="StyleFilter"/>s (an ArrayList in the working set under
    /// <see cref="StyleCriteria"/>) whose criteria hold for their row.
    /// </summary>
    public class GridDynamicStyleSetupAgent : Sage.Windows.Forms.AOF.GridAgent
    {
        public string StyleCriteria { get; set; }

        protected override void OnActivate()
        {
            GridDataBoundGrid grid = GridControl;
            ArrayList filters = workingSet.GetValue(StyleCriteria) as ArrayList ?? new ArrayList();
            grid.Model.QueryCellInfo += (sender, e) =>
            {
                if (e.RowIndex < 1 || e.ColIndex < 1 || e.ColIndex > grid.Columns.Count)
                {
                    return;
                }
                foreach (StyleFilter filter in filters)
                {
                    if (filter.ColumnSet.Contains(grid.Columns[e.ColIndex - 1].Name) && filter.Holds(grid, e.RowIndex))
                    {
                        e.Style.ModifyStyle(filter.Style, StyleModifyType.Override);
                    }
                }
            };
        }
    }
}
