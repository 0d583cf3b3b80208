using System.Data;
using System.Windows.Forms;
using Sage.AOF;
using Sage.Data.CRE.Transactional;
using Syncfusion.Windows.Forms.Grid;

namespace Sage.Windows.Forms.AOF.STO
{
    /// <summary>
    /// Fills the combo-box columns of the grids in a control container from the field dictionary: a column whose field in
    /// the grid's source table is a list field drops down the field's items (value n for the n-th item, 0 blank).
    /// </summary>
    public class ControlInitializationAgent : Agent
    {
        /// <summary>
        /// Where the field definitions come from (all of them read the company's field dictionary here).
        /// </summary>
        public enum MetaDataSource
        {
            Database,
            PSQ,
            WebService,
            Web,
            ReadXml,
            Slx,
            UseAgentProperty,
            UseServer,
            CommonServicesDotNet,
            FileDatabaseConnection,
            MetaSchemaNodes
        }

        /// <summary>
        /// The working set name of the control collection.
        /// </summary>
        public string ControlContainer { get; set; }

        /// <summary>
        /// The working set name of the <see cref="AgentControlExtender"/>.
        /// </summary>
        public string ControlExtender { get; set; }

        public MetaDataSource MetaDataConnectionType { get; set; }

        protected override void OnActivate()
        {
            AgentControlExtender extender = (AgentControlExtender)workingSet.GetValue(ControlExtender);
            foreach (Control control in (Control.ControlCollection)workingSet.GetValue(ControlContainer))
            {
                GridDataBoundGrid grid = control as GridDataBoundGrid;
                TableSchema table = grid != null ? CompanySchema.Instance.FindTable(extender.GetSourceTableName(grid) ?? "") : null;
                if (table == null)
                {
                    continue;
                }
                foreach (GridBoundColumn column in grid.GridBoundColumns)
                {
                    ColumnSchema field = null;
                    foreach (ColumnSchema c in table.Columns)
                    {
                        field = c.Name == column.MappingName ? c : field;
                    }
                    if (column.StyleInfo.CellType != "ComboBox" || column.StyleInfo.DataSource != null || field == null || field.Items.Length == 0)
                    {
                        continue;
                    }
                    DataTable items = new DataTable(field.Name);
                    items.Columns.Add("Value", field.Type);
                    items.Columns.Add("Description", typeof(string));
                    items.Rows.Add(System.Convert.ChangeType(0, field.Type), "");
                    for (int i = 0; i < field.Items.Length; i++)
                    {
                        items.Rows.Add(System.Convert.ChangeType(i + 1, field.Type), field.Items[i]);
                    }
                    column.StyleInfo.DataSource = items;
                    column.StyleInfo.ValueMember = "Value";
                    column.StyleInfo.DisplayMember = "Description";
                }
            }
        }
    }
}
