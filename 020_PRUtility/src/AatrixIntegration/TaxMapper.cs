/*
 * Edits the company's Aatrix groups: the constructor lays out the window, loads the tax, tax type
 * and group tables through _qm, and binds _groups to the group table. Each navigator move runs
 * ShowGroup, which copies the current row into the controls and checks that group's taxes. Save
 * copies the controls back into the row, adding a row if none is current, stores it with the
 * checked taxes, reloads the tables and returns to the same group. Deleting through the navigator
 * removes the group from the file first. _taxRows and the checked list share one index order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PRUtility;
using Sage.STO.AatrixQueryManager;

namespace Sage.STO.AatrixIntegration
{
    /// <summary>
    /// The "Link Aatrix Tax Types" window: the company's Aatrix groups, one at a time through the navigator, each an Aatrix tax
    /// type with its state, W-2 text and the state and local taxes it sums. Save keeps the group in the payroll system file;
    /// Print writes the mapping report.
    /// </summary>
    public class TaxMapper : Form
    {
        #region Fields

        private readonly PRQueryManager _qm = new PRQueryManager();
        private readonly BindingSource _groups = new BindingSource();
        private readonly STOBindingNavigator _navigator = new STOBindingNavigator();
        private readonly TextBox _groupId = new TextBox { Name = "groupIdTextBox" }, _description = new TextBox { Name = "descriptionTextBox" }, _state = new TextBox { Name = "stateTextBox" },
            _employerId = new TextBox { Name = "employerIdTextBox" }, _w2Description = new TextBox { Name = "w2DescriptionTextBox" };
        private readonly ComboBox _taxType = new ComboBox { Name = "taxTypeComboBox", DropDownStyle = ComboBoxStyle.DropDownList, Width = 260 };
        private readonly CheckBox _useHighest = new CheckBox { Name = "useHighestCheckBox", Text = "Use highest subject-to", AutoSize = true },
            _active = new CheckBox { Name = "activeCheckBox", Text = "Active", AutoSize = true };
        private readonly CheckedListBox _taxes = new CheckedListBox { Name = "taxesCheckedListBox", Dock = DockStyle.Fill, CheckOnClick = true };
        /// <summary>
        /// State and local tax rows sorted by TXID; item i of _taxes is always _taxRows[i], which
        /// ShowGroup and SaveGroup rely on when mapping checks to tax ids.
        /// </summary>
        private DataRow[] _taxRows;

        #endregion

        public TaxMapper(String companyAatrixFolder)
        {
            Text = "Link Aatrix Tax Types";
            Size = new Size(720, 440);
            StartPosition = FormStartPosition.CenterScreen;

            TableLayoutPanel fields = new TableLayoutPanel { Dock = DockStyle.Left, Width = 400, ColumnCount = 2, Padding = new Padding(8) };
            AddField(fields, "Aatrix &group", _groupId);
            AddField(fields, "&Description", _description);
            AddField(fields, "&State", _state);
            AddField(fields, "Aatrix &tax type", _taxType);
            AddField(fields, "&Employer id", _employerId);
            AddField(fields, "&W-2 description", _w2Description);
            AddField(fields, "", _useHighest);
            AddField(fields, "", _active);
            GroupBox taxBox = new GroupBox { Text = "State and local taxes in the group", Dock = DockStyle.Fill, Padding = new Padding(8) };
            taxBox.Controls.Add(_taxes);

            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 40, FlowDirection = FlowDirection.RightToLeft, Padding = new Padding(4) };
            Button close = new Button { Name = "closeButton", Text = "&Close", DialogResult = DialogResult.Cancel };
            Button print = new Button { Name = "printButton", Text = "&Print" };
            Button save = new Button { Name = "saveButton", Text = "&Save" };
            buttons.Controls.AddRange(new Control[] { close, print, save });
            save.Click += (sender, e) => SaveGroup();
            print.Click += (sender, e) => new TaxMappingReport().CreateJournal(Text);
            CancelButton = close;

            _navigator.Dock = DockStyle.Top;
            _navigator.ParentForm = this;
            // The Fill control comes first in the collection so it takes the space left once the
            // navigator, buttons and fields have docked.
            Controls.AddRange(new Control[] { taxBox, fields, buttons, _navigator });

            // The tax and group tables read below come after this call, which fills them.
            _qm.BuildTaxTablesForMapping();
            _qm.BuildAatrixTaxTypeTable();
            _taxType.DisplayMember = "Name";
            _taxType.ValueMember = "TaxType";
            _taxType.DataSource = _qm.AatrixTaxTypeTable;
            _taxRows = _qm.StateAndLocalTaxTable.Select("", "TXID");
            _taxes.Items.AddRange(_taxRows.Select(r => (object)(r.Field<string>("TXID") + " - " + r.Field<string>("TXDESC"))).ToArray());
            // ShowGroup is also called directly at the end, so the fields are filled or cleared
            // even if binding raises no position change.
            _groups.PositionChanged += (sender, e) => ShowGroup();
            _navigator.BindingSource = _groups;
            _navigator.BeforeDeleteHandler = (sender, e) => DeleteGroup();
            _groups.DataSource = _qm.AatrixGroupTable;
            ShowGroup();
        }

        #region Private Methods

        private static void AddField(TableLayoutPanel panel, string label, Control control)
        {
            panel.Controls.Add(new Label { Text = label, AutoSize = true, Anchor = AnchorStyles.Left });
            if (control is TextBox)
            {
                control.Width = 260;
            }
            panel.Controls.Add(control);
        }

        /// <summary>
        /// Null when the position is outside the list, as with -1 on an empty table, or when the
        /// item is not a DataRowView; callers treat null as no group shown.
        /// </summary>
        private DataRow CurrentGroup
        {
            get { return _groups.Position >= 0 && _groups.Position < _groups.Count && _groups[_groups.Position] is DataRowView ? ((DataRowView)_groups[_groups.Position]).Row : null; }
        }

        /// <summary>Shows the current group and checks its taxes.</summary>
        private void ShowGroup()
        {
            DataRow group = CurrentGroup;
            _groupId.Text = group == null ? "" : group["AXGRPID"] as string;
            _description.Text = group == null ? "" : group["AXGDESC"] as string;
            _state.Text = group == null ? "" : group["AXSTATE"] as string;
            _employerId.Text = group == null ? "" : group["AXEMPID"] as string;
            _w2Description.Text = group == null ? "" : group["AXW2DES"] as string;
            // An AXSUBJ of 2 checks "Use highest subject-to"; DBNull counts as 1, so a new row
            // shows unchecked, and SaveGroup writes back 2 or 1.
            _useHighest.Checked = group != null && Convert.ToInt16(group["AXSUBJ"] is DBNull ? 1 : group["AXSUBJ"]) == 2;
            // Active defaults to checked when there is no group or AXACTIV is not a bool, such as
            // DBNull.
            _active.Checked = group == null || !(group["AXACTIV"] is bool) || (bool)group["AXACTIV"];
            _taxType.SelectedValue = group == null || group["AXTYPE"] is DBNull ? "" : Convert.ToString(group["AXTYPE"]);
            // Tax ids linked to the shown group id; the id is escaped with MakeStringSafeForSQL
            // because it sits inside a quoted filter expression.
            List<string> items = _qm.AatrixGroupItemTable.Select("AIGRPID = '" + Setup.MakeStringSafeForSQL(_groupId.Text) + "'").Select(r => r.Field<string>("AIPRID")).ToList();
            for (int i = 0; i < _taxRows.Length; i++)
            {
                // With no group every tax is unchecked.
                _taxes.SetItemChecked(i, group != null && items.Contains(_taxRows[i].Field<string>("TXID")));
            }
        }

        /// <summary>Keeps the shown group and its checked taxes, then reads the groups again.</summary>
        private void SaveGroup()
        {
            // A blank or all-space group id is refused; the id is stored trimmed.
            if (_groupId.Text.Trim().Length == 0)
            {
                MessageBox.Show("Enter the Aatrix group.", Setup.TaskTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Values are in the same order as the column names below, so both arrays must change
            // together; the state is upper-cased, and a null tax type becomes 0.
            object[] values = { _groupId.Text.Trim(), _description.Text, _state.Text.Trim().ToUpperInvariant(), Convert.ToUInt16(_taxType.SelectedValue ?? 0),
                _employerId.Text, _w2Description.Text, (short)(_useHighest.Checked ? 2 : 1), _active.Checked };
            // Each checked tax is saved with its level minus one, for example TXLEV 2 gives 1, as
            // in the tax link move.
            List<KeyValuePair<string, short>> taxes = _taxes.CheckedIndices.Cast<int>()
                .Select(i => new KeyValuePair<string, short>(_taxRows[i].Field<string>("TXID"), (short)(_taxRows[i].Field<short>("TXLEV") - 1))).ToList();
            // With no current row, AddNew adds a row to the group table and makes it current, so
            // CurrentGroup below returns it.
            if (CurrentGroup == null)
            {
                _groups.AddNew();
            }
            DataRow group = CurrentGroup;
            string[] columns = { "AXGRPID", "AXGDESC", "AXSTATE", "AXTYPE", "AXEMPID", "AXW2DES", "AXSUBJ", "AXACTIV" };
            for (int i = 0; i < columns.Length; i++)
            {
                group[columns[i]] = values[i];
            }
            // Commits the pending edit on the row before it is saved.
            _groups.EndEdit();
            _qm.SaveAatrixGroup(group, taxes);
            // The id is read before the tables are rebuilt and rebound, then Find moves the
            // navigator back to the saved group.
            string id = group.Field<string>("AXGRPID");
            _qm.BuildAatrixGroupTables();
            _groups.DataSource = _qm.AatrixGroupTable;
            _groups.Position = _groups.Find("AXGRPID", id);
        }

        /// <summary>Deletes the current group from the payroll system file; the navigator then removes it from the list.</summary>
        private bool DeleteGroup()
        {
            // A row still in the Added state was never saved, so there is nothing to delete in the
            // file, and it has no Original version to read; the Original id is used because the
            // file holds the id as it was loaded.
            if (CurrentGroup != null && CurrentGroup.RowState != DataRowState.Added)
            {
                _qm.DeleteAatrixGroup(CurrentGroup.Field<string>("AXGRPID", DataRowVersion.Original));
            }
            return false;
        }

        #endregion
    }
}
