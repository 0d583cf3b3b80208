/*
 * The constructor creates the payroll files through the PR_Entity_Commands service and seeds
 * system pays, deductions, a fringe and tax statuses by direct insert. It then adds employee E1 to
 * the data from GetAllEmployeeData and writes it back with UpdateAllEmployeeData. Each test takes
 * E1's tables from Details or from a command and puts one grid control on the shared form with
 * Show before calling Initialize. It then edits cells through Type, Pick or the context menu and
 * checks both the grid and the bound DataTable.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Sage.AOF;
using Sage.Business.AOF;
using Sage.Business.CRE.Payroll;
using Sage.Data.CRE;
using Sage.Windows.Forms.CRE.Payroll.Employees;
using Syncfusion.Windows.Forms.Grid;
using Xunit;

namespace Enterprise.Tests.PayrollGrids
{
    /// <summary>
    /// The 024 employee grids on an employee's data loaded through the payroll service, shown under Xvfb.
    /// </summary>
    public class PayrollGridTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for each test and calls Dispose after it, so each test has
        /// its own folder and form.
        /// </summary>
        private readonly string _folder = TestFolders.NewFolder();
        private readonly EntityService _service;
        private readonly Form _form = new Form();

        public PayrollGridTests()
        {
            CRESessionFactory.SetCRESession(new CRESession(_folder, "user", ""));
            _service = new EntityService(new CREPervasiveConnectionInfo(_folder));
            Run("CreatePRM", null);
            Run("CreatePRS", null);
            // REG has pay type 1, which the pays grid shows as Hourly; SAL has type 3 with PSAL
            // set.
            Insert("PRS_SYSTEM_PAY", "PPAYID", "REG", "PTYPE", (short)1, "PCALC", (short)1);
            Insert("PRS_SYSTEM_PAY", "PPAYID", "SAL", "PTYPE", (short)3, "PSAL", true, "PCALC", (short)1);
            // The 401K deduction has MDCALC 2 and DD has MDTYPE 3; the deductions grid test checks
            // the amount rule on the first and the bank columns on the second.
            Insert("PRS_SYSTEM_DEDUCTION", "MDDEDID", "401K", "MDCALC", (short)2, "MDTYPE", (short)0);
            Insert("PRS_SYSTEM_DEDUCTION", "MDDEDID", "DD", "MDCALC", (short)0, "MDTYPE", (short)3);
            Insert("PRS_SYSTEM_FRINGE", "FFRGID", "HLTH", "FCALC", (short)3);
            // CASWH has two filing statuses and NYSWH one, so the state taxes grid can be checked
            // to list only those of the row's state.
            Insert("PRX_TAX_STATUS", "TSID", "CASWH", "TSSTAT", "M");
            Insert("PRX_TAX_STATUS", "TSID", "CASWH", "TSSTAT", "S");
            Insert("PRX_TAX_STATUS", "TSID", "NYSWH", "TSSTAT", "H");
            DataSet data = (DataSet)Run("GetAllEmployeeData", "PRData");
            // E1 works in CA, and its state row has filing status M, which the state taxes grid
            // must select.
            TestData.Add(data.Tables["PREmployee"], "EMPID", "E1", "LASTNAME", "Smith", "FIRSTNAME", "Ann", "ESSN", 123456789u, "EFSTAT", "S", "EPGID", "W", "EWORK2", "CA");
            TestData.Add(data.Tables["PREmployeePays"], "EPEMPID", "E1", "EPPAYID", "REG", "EPAMT", 25.5);
            TestData.Add(data.Tables["PREmployeePays"], "EPEMPID", "E1", "EPPAYID", "SAL", "EPAMT", 1000.0);
            TestData.Add(data.Tables["PREmployeeDeductions"], "EDEMPID", "E1", "EDDEDID", "401K", "EDAMT", 5.0);
            TestData.Add(data.Tables["PREmployeeDeductions"], "EDEMPID", "E1", "EDDEDID", "DD", "EDAMT", 10.0);
            TestData.Add(data.Tables["PREmployeeFringes"], "EFEMPID", "E1", "EFFRGID", "HLTH", "EFAMT", 100.0);
            TestData.Add(data.Tables["PREmployeeStates"], "EMPID2", "E1", "E2WORK2", "CA", "E2FSTAT", "M");
            // Writing the data set back stores E1 with all its rows, so later commands return
            // them.
            Run("UpdateAllEmployeeData", null, "PRData", data);
        }

        public void Dispose()
        {
            _form.Dispose();
        }

        private object Run(string command, string resultKey, params object[] parameters)
        {
            return _service.ExecuteAndReturn("PR_Entity_Commands:" + command, TestData.Pairs(parameters), new[] { resultKey ?? "PRData" })[resultKey ?? "PRData"];
        }

        private void Insert(string table, params object[] columnsAndValues)
        {
            TestData.Insert(_folder, table, columnsAndValues);
        }

        /// <summary>
        /// E1's details tables as the setup wizard gets them from the payroll data.
        /// </summary>
        private DataSet Details()
        {
            // The details are taken from a fresh GetAllEmployeeData result, so they include rows a
            // test inserted before calling Details.
            return (DataSet)Run("PRGetEmployeeDetailsDataFromPRData", "PREmployeeDetailsData", "@employeeID", "E1", "PRData", Run("GetAllEmployeeData", "PRData"));
        }

        /// <summary>
        /// Shows the grid control and gives its grid.
        /// </summary>
        private GridDataBoundGrid Show(Control control)
        {
            control.Dock = DockStyle.Fill;
            _form.Controls.Add(control);
            _form.Show();
            // Pending messages are processed so the form and grid are created and laid out before
            // the test touches them.
            Application.DoEvents();
            // Single throws unless the control holds exactly one grid.
            return control.Controls.OfType<GridDataBoundGrid>().Single();
        }

        private static void Type(GridDataBoundGrid grid, int row, string column, string text)
        {
            ((DataGridView)grid).CurrentCell = grid.Rows[row].Cells[column];
            // BeginEdit(true) selects the cell's text so the new text replaces it; EndEdit then
            // pushes it through the grid's checks to the bound row.
            grid.BeginEdit(true);
            grid.EditingControl.Text = text;
            grid.EndEdit();
        }

        /// <summary>
        /// Chooses a value in a combo cell's list, as a click on the item does.
        /// </summary>
        private static void Pick(GridDataBoundGrid grid, int row, string column, object value)
        {
            ((DataGridView)grid).CurrentCell = grid.Rows[row].Cells[column];
            ((ComboBox)grid.EditingControl).SelectedValue = value;
            // Marking the cell dirty and committing pushes the chosen value into the cell, as a
            // click would.
            grid.NotifyCurrentCellDirty(true);
            grid.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

                private static GridStyleInfo Cell(GridDataBoundGrid grid, int row, string column)
        {
            // The model counts rows and columns from 1, so row 0 of the column at index 2 is
            // Model[1, 3].
            return grid.Model[row + 1, grid.Columns[column].Index + 1];
        }

        [Fact]
        public void PaysGridDisablesAutoCalcOfAnHourlyPayListsThePayIDsAndWritesEditsToTheTable()
        {
            DataTable pays = Details().Tables["PREmployeePays"];
            EmployeePaysGrid control = new EmployeePaysGrid();
            GridDataBoundGrid grid = Show(control);
            control.Initialize("E1", pays, new SettingsCoordinator());

            // The third row is the empty append row.
            Assert.Equal(new object[] { "REG", "SAL", "" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["EPPAYID"].Value));
            Assert.Equal("Hourly", grid.Rows[0].Cells["EPPTYPE"].FormattedValue);
            // REG is an hourly pay, so its auto calc and limit cells are disabled, while SAL's
            // auto calc stays enabled.
            Assert.False(Cell(grid, 0, "EPAUTO").Enabled);
            Assert.False(Cell(grid, 0, "EPLIMIT").Enabled);
            Assert.True(Cell(grid, 1, "EPAUTO").Enabled);
            Assert.Equal(new object[] { "REG", "SAL" }, ((DataTable)((DataGridViewComboBoxColumn)grid.Columns["EPPAYID"]).DataSource).Rows.Cast<DataRow>().Select(r => r["PPAYID"]));
            Type(grid, 1, "EPAMT", "1250.5");
            // The typed amount reaches the bound table.
            Assert.Equal(1250.5, pays.Select("EPPAYID = 'SAL'").Single()["EPAMT"]);
        }

        [Fact]
        public void APayIDChosenInTheAppendRowAddsAPayOfItsTypeAndAnUntouchedAppendRowAddsNothing()
        {
            // OT, pay type 2, exists only in this test and is inserted before Details reads the
            // data.
            Insert("PRS_SYSTEM_PAY", "PPAYID", "OT", "PTYPE", (short)2, "PCALC", (short)1);
            DataTable pays = Details().Tables["PREmployeePays"];
            EmployeePaysGrid control = new EmployeePaysGrid();
            GridDataBoundGrid grid = Show(control);
            control.Initialize("E1", pays, new SettingsCoordinator());
            Application.DoEvents();

            // Row 2 is the append row; moving the current cell away afterwards ends the row, so it
            // is added.
            Pick(grid, 2, "EPPAYID", "OT");
            ((DataGridView)grid).CurrentCell = grid.Rows[0].Cells["EPPTYPE"];
            Application.DoEvents();
            // The new row takes its pay type, 2, from the system pay OT.
            Assert.Equal((short)2, pays.Select("EPPAYID = 'OT'").Single()["EPPTYPE"]);
            // A new append row follows, giving four grid rows.
            Assert.Equal(4, grid.Rows.Count);
            ((DataGridView)grid).CurrentCell = grid.Rows[3].Cells["EPPAYID"];
            ((DataGridView)grid).CurrentCell = grid.Rows[0].Cells["EPPTYPE"];
            // Entering the new append row and leaving it untouched adds no table row and leaves no
            // error text on any cell.
            Assert.Equal(3, pays.Rows.Count);
            Assert.Equal("", string.Concat(grid.Rows.Cast<DataGridViewRow>().SelectMany(r => r.Cells.Cast<DataGridViewCell>()).Select(c => c.ErrorText)));
        }

        [Fact]
        public void AKeySentToANumberCellsEditBoxAfterItLeftItsGridIsNotAnError()
        {
            EmployeePaysGrid control = new EmployeePaysGrid();
            GridDataBoundGrid grid = Show(control);
            control.Initialize("E1", Details().Tables["PREmployeePays"], new SettingsCoordinator());

            ((DataGridView)grid).CurrentCell = grid.Rows[0].Cells["EPAMT"];
            // The amount cell's editing box is kept, then the current cell moves on, which takes
            // the box out of the grid.
            Control box = grid.EditingControl;
            ((DataGridView)grid).CurrentCell = grid.Rows[0].Cells["EPPAYID"];
            KeyPressEventArgs key = new KeyPressEventArgs('x');
            // OnKeyPress is protected, so it is invoked by reflection; an exception inside it
            // would fail the test as a TargetInvocationException.
            typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { key });
            Assert.Null(box.Parent);
            // The box, which no longer has a parent, leaves the key unhandled.
            Assert.False(key.Handled);
        }

        [Fact]
        public void AListValueOfZeroShowsBlank()
        {
            EmployeePaysGrid control = new EmployeePaysGrid();
            GridDataBoundGrid grid = Show(control);
            control.Initialize("E1", Details().Tables["PREmployeePays"], new SettingsCoordinator());

            // REG's EPFREQ holds 0 but is formatted as an empty string.
            Assert.Equal((short)0, grid.Rows[0].Cells["EPFREQ"].Value);
            Assert.Equal("", grid.Rows[0].Cells["EPFREQ"].FormattedValue);
        }

        [Fact]
        public void DeductionsGridOpensTheBankColumnsOfADirectDepositOnlyAndShowsARefusedAmountOnItsCell()
        {
            DataTable deductions = Details().Tables["PREmployeeDeductions"];
            EmployeeDeductionsGrid control = new EmployeeDeductionsGrid();
            GridDataBoundGrid grid = Show(control);
            control.Initialize("E1", deductions, new SettingsCoordinator());

            // Of the two deductions, only DD, the one with MDTYPE 3, opens its bank cell.
            Assert.False(Cell(grid, 0, "EDBNKA").Enabled);
            Assert.True(Cell(grid, 1, "EDBNKA").Enabled);
            // 5.125 has three decimals, which the 401K percent amount refuses: the message shows
            // on the cell, and the table keeps 5.0.
            Type(grid, 0, "EDAMT", "5.125");
            Assert.Equal("A percent of gross amount can have at most two decimal places.", grid.Rows[0].Cells["EDAMT"].ErrorText);
            Assert.Equal(5.0, deductions.Select("EDDEDID = '401K'").Single()["EDAMT"]);
        }

        [Fact]
        public void FringesGridOpensTheFrequencyWhenAutoCalcIsCheckedAndDeletesTheRow()
        {
            DataTable fringes = Details().Tables["PREmployeeFringes"];
            EmployeeFringesGrid control = new EmployeeFringesGrid();
            GridDataBoundGrid grid = Show(control);
            control.Initialize("E1", fringes, new SettingsCoordinator());

            Assert.Equal("HLTH", grid.Rows[0].Cells["EFFRGID"].Value);
            // The frequency cell is closed while auto calc is off.
            Assert.False(Cell(grid, 0, "EFFREQ").Enabled);
            // Setting the value through the model enables the frequency cell and writes true to
            // the table.
            Cell(grid, 0, "EFAUTO").CellValue = true;
            Assert.True(Cell(grid, 0, "EFFREQ").Enabled);
            Assert.Equal(true, fringes.Rows[0]["EFAUTO"]);
            grid.ContextMenuStrip.Items.Cast<ToolStripItem>().Single(i => i.Text == "&Delete Row").PerformClick();
            // The delete marks the row Deleted rather than removing it, so it can still be read by
            // index.
            Assert.Equal(DataRowState.Deleted, fringes.Rows[0].RowState);
        }

        [Fact]
        public void AnAddedRowDeletedBeforeTheGridIsLeftKeepsTheOtherAddedRow()
        {
            Insert("PRS_SYSTEM_FRINGE", "FFRGID", "DENT", "FCALC", (short)3);
            Insert("PRS_SYSTEM_FRINGE", "FFRGID", "VAC", "FCALC", (short)3);
            DataTable fringes = Details().Tables["PREmployeeFringes"];
            EmployeeFringesGrid control = new EmployeeFringesGrid();
            GridDataBoundGrid grid = Show(control);
            // The button gives focus somewhere outside the grid to move to.
            Button next = new Button();
            _form.Controls.Add(next);
            control.Initialize("E1", fringes, new SettingsCoordinator());
            Application.DoEvents();

            foreach (string fringe in new[] { "DENT", "VAC" })
            {
                // Each fringe is picked in the current append row, and moving to row 0 adds it, so
                // the rows become HLTH, DENT and VAC.
                Pick(grid, grid.Rows.Count - 1, "EFFRGID", fringe);
                ((DataGridView)grid).CurrentCell = grid.Rows[0].Cells["EFAMT"];
                Application.DoEvents();
            }
            ((DataGridView)grid).CurrentCell = grid.Rows[1].Cells["EFAMT"];
            // DENT, at row 1, is deleted while the grid still holds focus.
            grid.ContextMenuStrip.Items.Cast<ToolStripItem>().Single(i => i.Text == "&Delete Row").PerformClick();
            // Focus leaves the grid; Select() with no filter skips the deleted row, so only HLTH
            // and the added VAC must remain.
            next.Select();
            Assert.Equal(new object[] { "HLTH", "VAC" }, fringes.Select().Select(r => r["EFFRGID"]));
        }

        [Fact]
        public void StateTaxesGridListsTheFilingStatusesOfTheRowsState()
        {
            DataSet payroll = (DataSet)Run("GetAllEmployeeData", "PRData");
            DataTable states = Details().Tables["PREmployeeStates"];
            EmployeeStateTaxesGrid control = new EmployeeStateTaxesGrid();
            GridDataBoundGrid grid = Show(control);
            // This grid also takes E1's employee row from the full payroll data.
            control.Initialize("E1", payroll.Tables["PREmployee"].Rows[0], states, new SettingsCoordinator());

            // The E2TXDED column is not shown.
            Assert.False(grid.Columns.Contains("E2TXDED"));
            ((DataGridView)grid).CurrentCell = grid.Rows[0].Cells["E2FSTAT"];
            ComboBox statuses = (ComboBox)grid.EditingControl;
            // Only CA's statuses are listed, not NYSWH's H, and E1's stored M is selected.
            Assert.Equal(new object[] { "M", "S" }, statuses.Items.Cast<DataRowView>().Select(r => r["TSSTAT"]));
            Assert.Equal("M", statuses.SelectedValue);
        }

        [Fact]
        public void TimeWorkedGridShowsTheEmployeesStatesAndTakesTheHoursWorkedWhichUndoTakesBack()
        {
            // The states for time worked come from their own command rather than from Details.
            DataTable states = ((DataSet)Run("PRGetEmployeeStatesAndTaxesForEnteringTimeWorked", "PRData")).Tables["PREmployeeStates"];
            EmployeeTimeWorkedGrid control = new EmployeeTimeWorkedGrid();
            GridDataBoundGrid grid = Show(control);
            control.Initialize(states, new SettingsCoordinator());

            // The name is shown as last name; first name, and it cannot be edited.
            Assert.Equal("Smith; Ann", grid.Rows[0].Cells["ENAME"].Value);
            Assert.True(Cell(grid, 0, "ENAME").ReadOnly);
            Type(grid, 0, "E2QREGH", "480");
            Assert.Equal(480.0, states.Rows[0]["E2QREGH"]);
            grid.ContextMenuStrip.Items.Cast<ToolStripItem>().Single(i => i.Text == "&Undo").PerformClick();
            // Undo on the context menu returns the table value to 0.0.
            Assert.Equal(0.0, states.Rows[0]["E2QREGH"]);
        }
    }
}
