/*
 * Drives the ACA hour allocations view model on a fresh company folder seeded with a current
 * payroll year and two employees, with the test class acting as the view of both the list and the
 * details dialog. The constructor installs a thread-pool synchronization context, seeds the
 * database, builds the view model through its launcher and loads it. Run is how every test waits:
 * it blocks on the command task, then on a semaphore released when the list view model reports it
 * is no longer busy, then requires that no error reached the view callbacks. Tests edit rows,
 * save, switch years and open the details dialog, reading stored columns back with SQL.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading;
using System.Threading.Tasks;
using Sage.CRE300.AccountingCore.Entities;
using Sage.CRE300.AccountingUI.AffordableCareAct;
using Sage.CRE300.AccountingUI.AffordableCareAct.ViewModel;
using Sage.CRE300.AcctgInfrastructure.Repositories;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;
using Telerik.Windows.Data;
using Xunit;

namespace Enterprise.Tests.AcaHours
{
    /// <summary>
    /// A window thread's context for the continuations: each runs with the context current, as on the dispatcher.
    /// </summary>
    internal class WindowContext : SynchronizationContext
    {
        /// <summary>
        /// Runs each posted continuation on a pool thread with this context made current there, so
        /// awaits inside that continuation post back through it too; Send is not overridden.
        /// </summary>
        public override void Post(SendOrPostCallback d, object state)
        {
            ThreadPool.QueueUserWorkItem(_ => { SetSynchronizationContext(this); d(state); });
        }
    }

    /// <summary>
    /// The ACA hour allocations window's jobs through its view model, built as its launcher builds it, on a payroll
    /// year 2026 with E1 (140 hours in January) and E2 (full-time in January, no hours).
    /// </summary>
    public class AcaHoursTests : IAffordableCareActHourAllocationsViewModelView, IAffordableCareActHourAllocationDetailsViewModelView
    {
        private readonly string _folder = TestFolders.NewFolder();
        private readonly short _prm;
        private readonly AffordableCareActHourAllocationsViewModel _viewModel;
        private readonly List<string> _errors = new List<string>();
        private readonly SemaphoreSlim _idle = new SemaphoreSlim(0);

        public AcaHoursTests()
        {
            // Installed before the view model is built and its commands run, so their awaits
            // capture this context instead of none.
            SynchronizationContext.SetSynchronizationContext(new WindowContext());
            CRESessionFactory.SetCRESession(new CRESession(_folder, "anna", ""));
            _prm = DataFileHandles.Open(_folder, "Master.PRM");
            // CURYR sets the current payroll year, which is the year the list opens on.
            Sql("INSERT INTO PRM_MASTER_PAYROLL_CONTROLS (CURYR) VALUES ('2026-01-01')");
            // The UNION of 1 and 2 yields employees E1 and E2 in one statement.
            Sql("INSERT INTO PRM_MASTER_EMPLOYEE (EMPID, ENAME, EACAXMP, EDSTAMP, ETSTAMP) SELECT 'E' || n, 'Ann', 2, '2026-01-01', '2026-01-01 08:00:00' FROM (SELECT 1 AS n UNION SELECT 2)");
            var hours = new PREmpAllocatedHoursRepository();
            hours.OpenSession(_folder, _prm);
            hours.Create(new PREmpAllocatedHours { Employee = "E1", PayrollYear = 2026, JanAllocatedHours = 140, JanExemptCode = 2 });
            hours.Create(new PREmpAllocatedHours { Employee = "E2", PayrollYear = 2026, JanExemptCode = 1 });
            // Built through the launcher on the same PRM handle, so it reads the rows seeded
            // above.
            _viewModel = AffordableCareActHourAllocationsWindowLauncher.CreateViewModel(_prm);
            _viewModel.View = this;
            // Each change to not busy releases one permit and Run takes one per loading command,
            // so a command that never reports not busy fails Run's wait.
            _viewModel.IsBusy += (o, e) => { if (!e.Value) _idle.Release(); };
            // Every test starts from the list already loaded for the current payroll year.
            Run(_viewModel.LoadDataCommandAsync.ExecuteAsync(null));
        }

        private void Sql(string sql)
        {
            using (var command = CompanyDatabase.Open(_folder).CreateCommand(sql))
            {
                command.ExecuteNonQuery();
            }
        }

        private object Scalar(string sql)
        {
            return TestData.Scalar(_folder, sql);
        }

        /// <summary>Waits for a command and, when it loads the list, for the list's view model to be idle; then checks no error reached the view.</summary>
        private void Run(Task command, bool loads = true)
        {
            // Blocking here does not starve the command, because WindowContext runs its
            // continuations on pool threads rather than on this one.
            command.Wait();
            // Waits ten seconds at most; loads is false for dialog commands that never make the
            // list busy and so would leave no permit to take.
            Assert.True(!loads || _idle.Wait(10000));
            // ShowError, HandleException and LogExceptionAndStackTrace all append to _errors, so
            // any reported failure fails the test here.
            Assert.Empty(_errors);
        }

        private AffordableCareActHourAllocationViewModel Row(string employee)
        {
            // Single throws unless exactly one row has that employee ID.
            return _viewModel.EmployeeHourAllocations.Single(h => h.Employee == employee);
        }

        [Fact]
        public void EmployeesAreListedWithTheirHoursOfTheCurrentPayrollYear()
        {
            Assert.Equal(2026, _viewModel.YearList[_viewModel.SelectedYearListIndex]);
            Assert.Equal(new[] { "E1", "E2" }, _viewModel.EmployeeHourAllocations.Select(h => h.Employee));
            Assert.Equal(140, Row("E1").JanuaryUnits);
            // E2's January is flagged full-time with no hours entered, yet the row displays 130
            // and keeps the month read-only.
            Assert.Equal(130, Row("E2").JanuaryUnitsDisplay);
            Assert.False(Row("E2").JanuaryUnitsEnabled);

            // With no current payroll year set, reloading must still list both employees.
            Sql("UPDATE PRM_MASTER_PAYROLL_CONTROLS SET CURYR = NULL");
            Run(_viewModel.LoadDataCommandAsync.ExecuteAsync(null));
            Assert.Equal(new[] { "E1", "E2" }, _viewModel.EmployeeHourAllocations.Select(h => h.Employee));
        }

        [Fact]
        public void ChangedAllocationsAreSavedAndANewYearGetsItsRecord()
        {
            Row("E1").FebruaryUnits = 95.5;
            Run(_viewModel.SaveDataCommandAsync.ExecuteAsync(null));
            // February's hours land in ACHRS02, the second monthly column.
            Assert.Equal(95.5, Convert.ToDouble(Scalar("SELECT ACHRS02 FROM PRM_MASTER_EMPLOYEE_ALLOCATED_HOURS WHERE ACEMPID = 'E1'")));

            // The following year has no allocation records yet, so the save below must create E2's
            // record for it rather than update one.
            Run(_viewModel.ChangeSelectedYearIndexAsync(_viewModel.YearList.IndexOf(2027)));
            Row("E2").MarchUnits = 60;
            Run(_viewModel.SaveDataCommandAsync.ExecuteAsync(null));
            Assert.Equal(60d, Convert.ToDouble(Scalar("SELECT ACHRS03 FROM PRM_MASTER_EMPLOYEE_ALLOCATED_HOURS WHERE ACEMPID = 'E2' AND ACPRYR = 2027")));
            // After the save the row still holds 60, so the refresh reread the newly created
            // record.
            Assert.Equal(60d, Row("E2").MarchUnits);
        }

        [Fact]
        public void FooterTotalsCountFullTimersFteAndMonthlyHours()
        {
            // Evaluates a grid aggregate over the January column outside any grid: set the source
            // field, build its expression over the list as a constant, wrap it in a lambda
            // returning object, compile and invoke.
            Func<EnumerableSelectorAggregateFunction, object> january = f =>
            {
                f.SourceField = "JanuaryUnits";
                Expression aggregate = f.CreateAggregateExpression(Expression.Constant(_viewModel.EmployeeHourAllocations));
                return Expression.Lambda<Func<object>>(Expression.Convert(aggregate, typeof(object))).Compile()();
            };

            // Both employees count as full-time in January: E1 with 140 hours and E2 by its flag.
            Assert.Equal(2d, january(new AffordableCareActFTAggregator()));
            Assert.Equal(2d, january(new AffordableCareActFTEAggregator()));
            // 270 is E1's 140 plus the 130 shown for E2.
            Assert.Equal(270d, january(new AffordableCareActMonthlyTotalsAggregator()));
        }

        [Fact]
        public void DetailsDialogAddsChangesAndDeletesDependents()
        {
            // Opens the details dialog for E1, with this class as its view as well.
            var details = new AffordableCareActHourAllocationDetailsViewModel(_viewModel, Row("E1")) { View = this };
            // Loading dependents does not make the list busy, so Run skips the semaphore.
            Run(details.LoadDepdendentsCommandAsync.ExecuteAsync(null), false);
            EmployeeDependentViewModel child = details.CreateNewDependentForInsert();
            child.Name = "Cleo";
            child.SSN = "123456789";
            child.DOB = new DateTime(2015, 5, 1);
            // Only March is ticked, so the stored flags below read 0 in DPCOV02 and 1 in DPCOV03.
            child.March = true;
            // Saving refreshes the list, so this run waits for the list to go idle again.
            Run(details.SaveAndRefreshDataCommandAsync.ExecuteAsync(null));
            Assert.Equal("Cleo|123456789|0|1|1", Scalar("SELECT DPNAME || '|' || DPSSN || '|' || DPCOV02 || '|' || DPCOV03 || '|' || DPCOV12 FROM PRM_MASTER_EMPLOYEE_DEPENDENT WHERE DPEMPID = 'E1' AND DPPRYR = 2026"));

            // Renaming the loaded dependent must update its existing record, leaving a single row.
            details.DependentsList.Single().Name = "Cleo Ann";
            Run(details.SaveAndRefreshDataCommandAsync.ExecuteAsync(null));
            Assert.Equal("Cleo Ann", Scalar("SELECT DPNAME FROM PRM_MASTER_EMPLOYEE_DEPENDENT"));

            // Removal deletes the record at once with no save; ShowConfirmation always answers
            // yes, so any confirmation is accepted.
            Run(details.RemoveDependentAsync(details.DependentsList.Single()), false);
            Assert.Equal(0L, Scalar("SELECT COUNT(*) FROM PRM_MASTER_EMPLOYEE_DEPENDENT"));
            Assert.Empty(details.DependentsList);
        }

        /// <summary>
        /// View callbacks: messages and help are ignored, every confirmation or prompt answers yes,
        /// and every error or exception is recorded for Run to assert on.
        /// </summary>
        public void ShowMessage(string message) { }
        public bool ShowConfirmation(string message, string caption) { return true; }
        public bool ShowPromptMessage(string message) { return true; }
        public void ShowError(string message) { _errors.Add(message); }
        public void HandleException(Exception ex) { _errors.Add(ex.ToString()); }
        public void LogExceptionAndStackTrace(Exception ex) { _errors.Add(ex.ToString()); }
        public void ShowHelp(string helpTopic) { }
        public void UpdateFooterTotals() { }
    }
}
