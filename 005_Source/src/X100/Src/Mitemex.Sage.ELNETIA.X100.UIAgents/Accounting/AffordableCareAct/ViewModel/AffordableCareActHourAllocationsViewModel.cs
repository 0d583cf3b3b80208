/*
 * Shows and edits each employee's monthly allocated hours for one payroll year chosen from a
 * four-year window. LoadDataCommandAsync reads code lists, defaults and the current payroll year
 * on a background task, builds one row view model per employee, and publishes the rows on the
 * synchronization context that was current when the command ran. SaveDataCommandAsync writes back
 * only changed rows, either updating their existing hour records or creating new ones, and on full
 * success reloads through LoadDataCommandAsync. Changing the selected year or the
 * terminated-employee filter offers to save pending edits before reloading. All user interaction
 * goes through the optional View and the IsBusy event; dependent and single-record methods pass
 * straight through to the injected services.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Sage.CRE300.Accounting;
using Sage.CRE300.AccountingCore;
using Sage.CRE300.AccountingCore.Entities;
using Sage.CRE300.AccountingUI.MvvmInfrastructure;
using Sage.CRE300.AccountingUI.Properties;
using Sage.CRE300.AcctgInfrastructure.Interfaces.Service_Interfaces;

namespace Sage.CRE300.AccountingUI.AffordableCareAct.ViewModel
{
    public class AffordableCareActHourAllocationsViewModel : ViewModelBase
    {
        #region fields

        /// <summary>
        /// Used only by EmployeeLabel to replace custom description tokens in a fixed label string.
        /// </summary>
        private ICustomDescriptionsRepository customDescriptionsRepository;

        /// <summary>
        /// Source of PREmpAllocatedHours records: read in full by both load commands and
        /// GetYearAllocationsForEmployee, and written by the save command and the create and update
        /// helpers.
        /// </summary>
        private IPREmpAllocatedHoursService hoursService;

        /// <summary>
        /// Supplies employee rows: GetAllEmployees for the full grid, GetEmployee for the
        /// single-employee load path. Both receive defaultValues.
        /// </summary>
        private IPREmployeeService employeeService;

        private IPREmpDependentsService dependentService;

        /// <summary>
        /// Provides the status, safe harbor and coverage code lists, the defaults record and the
        /// current payroll year, all refetched on every full or single-employee load.
        /// </summary>
        private IPRMasterSettingsService masterSettingsService;

        /// <summary>
        /// Filter handed to GetAllEmployees during a load; changed only through
        /// ChangeIncludeTerminatedAsync, which then saves or reloads.
        /// </summary>
        private bool includeTerminated;

        #region async fields

        /// <summary>
        /// Each command field is created lazily by its property getter and then reused, so repeated
        /// reads return the same command instance.
        /// </summary>
        private AsyncRelayCommand loadDataCommandAsync;

        private AsyncRelayCommand loadHourAllocationsForEmployeeCommand;

        private AsyncRelayCommand saveDataCommandAsync;

        #endregion async fields

        /// <summary>
        /// Rows shown in the grid. Each load replaces the whole list rather than editing it, and
        /// HasChanges is scanned across it to find pending edits before saving, changing year or
        /// changing the filter.
        /// </summary>
        private IList<AffordableCareActHourAllocationViewModel> employeeHourAllocations =
            new List<AffordableCareActHourAllocationViewModel>();

        /// <summary>
        /// Rebuilt on every load as four consecutive years; selectedYearListIndex is a position in
        /// this list.
        /// </summary>
        private IList<int> yearList = new List<int>();

        /// <summary>
        /// -1 means no year is chosen. A full load turns -1 into the current payroll year's
        /// position. The single-employee load sets it from IndexOf, so it stays -1 when that year
        /// is outside the window.
        /// </summary>
        private int selectedYearListIndex = -1;

        private IList<string> statusCodes = new List<string>();

        private IList<string> safeHarborCodes = new List<string>();

        private IList<string> coverageCodes = new List<string>();

        /// <summary>
        /// Defaults from GetACADefaults, passed to the employee service when rows are built; this
        /// empty instance is used only until the first load replaces it.
        /// </summary>
        private PRMasterSettings defaultValues = new PRMasterSettings();

        #endregion fields

        #region constructors

        /// <summary>
        /// Every service is required: a null argument throws ArgumentNullException naming that
        /// parameter, so the instance never holds a null service.
        /// </summary>
        public AffordableCareActHourAllocationsViewModel(
                    ICustomDescriptionsRepository customDescriptionsRepository,
                    IPREmpAllocatedHoursService hoursService,
                    IPREmployeeService employeeService,
                    IPREmpDependentsService dependentService,
                    IPRMasterSettingsService masterSettingsService)
        {
            if (customDescriptionsRepository == null)
            {
                throw new ArgumentNullException("customDescriptionsRepository");
            }

            if (hoursService == null)
            {
                throw new ArgumentNullException("hoursService");
            }

            if (employeeService == null)
            {
                throw new ArgumentNullException("employeeService");
            }

            if (dependentService == null)
            {
                throw new ArgumentNullException("dependentService");
            }

            if (masterSettingsService == null)
            {
                throw new ArgumentNullException("masterSettingsService");
            }

            this.customDescriptionsRepository = customDescriptionsRepository;
            this.hoursService = hoursService;
            this.employeeService = employeeService;
            this.dependentService = dependentService;
            this.masterSettingsService = masterSettingsService;
        }

        #endregion constructors
        
        #region public properties

        /// <summary>
        /// Optional UI callbacks. Every notification method checks for null, so the view model runs
        /// without a view; OnConfirm then answers yes and messages, errors and exceptions are
        /// dropped.
        /// </summary>
        public IAffordableCareActHourAllocationsViewModelView View 
        {
            get;
            set;
        }

        /// <summary>
        /// Set during each load from GetCurrentPRYear, or from the current local date's year when
        /// that returns no value. It is the anchor of YearList and the fallback selection.
        /// </summary>
        public int CurrentPayrollYear
        {
            get;
            private set;
        }

        /// <summary>
        /// Read-only here; ChangeIncludeTerminatedAsync is the only way to change it, so a change
        /// always goes through the save-or-reload logic.
        /// </summary>
        public bool IncludeTerminated
        {
            get
            {
                return includeTerminated;
            }
        }

        /// <summary>
        /// Recomputed on each read by passing a token string to ReplaceCustomDescriptions; nothing
        /// is cached, so a change in custom descriptions shows on the next read.
        /// </summary>
        public string EmployeeLabel
        {
            get
            {
                return this.customDescriptionsRepository.ReplaceCustomDescriptions("[28I]");
            }
        }

        /// <summary>
        /// The setter compares references, so notification fires only when a different list
        /// instance is assigned. Each load builds a new list, so each load notifies.
        /// </summary>
        public IList<int> YearList 
        {
            get
            {
                return yearList;
            }

            private set
            {
                if (value != yearList)
                {
                    yearList = value;
                    RaisePropertyChanged("YearList");
                }
            }
        }

        /// <summary>
        /// No setter: the field is written by ChangeSelectedYearIndexAsync and by the load command,
        /// and each of them raises SelectedYearListIndex itself after writing.
        /// </summary>
        public int SelectedYearListIndex 
        {
            get
            {
                return selectedYearListIndex;
            }
        }

        /// <summary>
        /// Reference comparison again: assigning the freshly loaded list always notifies, while
        /// adding to or removing from the existing list would not.
        /// </summary>
        public IList<AffordableCareActHourAllocationViewModel> EmployeeHourAllocations 
        {
            get
            {
                return employeeHourAllocations;
            }

            private set
            {
                if (value != employeeHourAllocations)
                {
                    employeeHourAllocations = value;
                    RaisePropertyChanged("EmployeeHourAllocations");
                }
            }
        }

        /// <summary>
        /// Bound code lists are replaced by each load; the same reference-comparison rule decides
        /// when a change notification fires.
        /// </summary>
        public IList<string> StatusCodes
        {
            get
            {
                return statusCodes;
            }

            private set
            {
                if (value != statusCodes)
                {
                    statusCodes = value;
                    RaisePropertyChanged("StatusCodes");
                }
            }
        }

        public IList<string> SafeHarborCodes
        {
            get
            {
                return safeHarborCodes;
            }

            private set
            {
                if (value != safeHarborCodes)
                {
                    safeHarborCodes = value;
                    RaisePropertyChanged("SafeHarborCodes");
                }
            }
        }

        public IList<string> CoverageCodes
        {
            get
            {
                return coverageCodes;
            }

            private set
            {
                if (value != coverageCodes)
                {
                    coverageCodes = value;
                    RaisePropertyChanged("CoverageCodes");
                }
            }
        }


        #endregion public properties

        #region async parts

        #region command wiring

        /// <summary>
        /// Refreshes one grid row's source hours from storage. The parameter must be an employee
        /// key string. Any other type, null or an empty string yields a no-op task, and in that
        /// case busy state is not raised.
        /// </summary>
        public AsyncRelayCommand LoadHourAllocationsForEmployeeCommand
        {
            get
            {
                return loadHourAllocationsForEmployeeCommand
                    ?? (loadHourAllocationsForEmployeeCommand = new AsyncRelayCommand((obj) =>
                                                                 {
                                                                    string sEmployee = obj as string;

                                                                    if (string.IsNullOrEmpty(sEmployee))
                                                                    {
                                                                        // Returns a started empty task so callers can still
                                                                        // await the result.
                                                                        return Task.Factory.StartNew(() => { });
                                                                    }

                                                                    // Busy is raised only once real work starts; the
                                                                    // continuation's finally clears it whether the
                                                                    // lookup succeeds or fails.
                                                                    OnBusy(true);

                                                                    // Loads every allocated-hours record on a thread
                                                                    // pool thread and keeps the one for this employee
                                                                    // and the selected year. SingleOrDefault gives null
                                                                    // for no match and throws for more than one, and the
                                                                    // continuation reports that. The year is read
                                                                    // through selectedYearListIndex, so a year must be
                                                                    // selected.
                                                                    return Task<PREmpAllocatedHours>.Factory.StartNew(
                                                                            () =>
                                                                            this.hoursService.GetAllAllocatedHours()
                                                                                .SingleOrDefault(eh => (eh.Employee == sEmployee)
                                                                                    && (eh.PayrollYear ==
                                                                                        this.yearList[selectedYearListIndex])),
                                                                            CancellationToken.None,
                                                                            TaskCreationOptions.None,
                                                                            TaskScheduler.Default
                                                                            )
                                                                    .ContinueWith((t) =>
                                                                    {
                                                                        try
                                                                        {
                                                                            // Observes the background task before its Result is
                                                                            // read; a failure from the lookup ends in the catch
                                                                            // below and goes to OnException.
                                                                            t.WaitAndUnwrapException();

                                                                            // Runs on the captured context. The row is matched
                                                                            // by employee alone because the grid only ever holds
                                                                            // rows for one year.
                                                                            var item =
                                                                                EmployeeHourAllocations.SingleOrDefault(
                                                                                    eh => eh.Employee == sEmployee);

                                                                            // A missing grid row or a missing stored record
                                                                            // leaves the row as it was, instead of clearing its
                                                                            // hours.
                                                                            if (item != null && t.Result != null)
                                                                            {
                                                                                item.ReplaceSourceHours(t.Result);
                                                                            }
                                                                        }
                                                                        catch (Exception ex)
                                                                        {
                                                                            OnException(ex);
                                                                        }
                                                                        finally
                                                                        {
                                                                            OnBusy(false);
                                                                        }
                                                                    }
                                                                    ,TaskScheduler.FromCurrentSynchronizationContext()
                                                                    );                                                                  
                                                                }));
            }
        }


        /// <summary>
        /// Parameter is null for the full grid, or an object array holding an int year and a string
        /// employee key to load just that employee.
        /// </summary>
        public AsyncRelayCommand LoadDataCommandAsync
        {
            get
            {
                return loadDataCommandAsync
                    ?? (loadDataCommandAsync = new AsyncRelayCommand((obj) =>
                                                                 {
                                                                        // Busy stays raised until the continuation's
                                                                        // finally, which covers both success and failure.
                                                                        OnBusy(true);

                                                                        return Task<IList<AffordableCareActHourAllocationViewModel>>.Factory.StartNew(
                                                                                () =>
                                                                                {
                                                                                    // Code lists and defaults are refetched before any
                                                                                    // row is built, because the employee service uses
                                                                                    // defaultValues to build the rows.
                                                                                    this.StatusCodes =
                                                                                        this.masterSettingsService.GetACAStatusList();

                                                                                    this.SafeHarborCodes =
                                                                                        this.masterSettingsService
                                                                                            .GetACASafeHarborCodeList();

                                                                                    this.CoverageCodes =
                                                                                        this.masterSettingsService
                                                                                            .GetACACoverageCodeList();

                                                                                    this.defaultValues =
                                                                                        this.masterSettingsService
                                                                                            .GetACADefaults();

                                                                                    // A nullable current year falls back to the current
                                                                                    // local date's year, so CurrentPayrollYear always
                                                                                    // has a value after this step.
                                                                                    this.CurrentPayrollYear =
                                                                                        this.masterSettingsService.GetCurrentPRYear().GetValueOrDefault(DateTime.Now).Year;

                                                                                    // Four years starting one year before the current
                                                                                    // payroll year. For a current year Y the list is
                                                                                    // Y-1, Y, Y+1, Y+2, which places Y at index 1.
                                                                                    List<int> tempYearList = new List<int>();

                                                                                    for (int yr = CurrentPayrollYear - 1; yr <= this.CurrentPayrollYear + 2; ++yr)
                                                                                    {
                                                                                        tempYearList.Add(yr);
                                                                                    }

                                                                                    YearList = tempYearList;

                                                                                    // A parameter of any other type makes this cast
                                                                                    // null, which selects the full-grid path below.
                                                                                    object[] args = obj as object[];

                                                                                    //if input params, return just that employee
                                                                                    if (args != null && args.Length == 2 &&
                                                                                        args[0] is int && args[1] is string)
                                                                                    {
                                                                                        // Reached only when the array has exactly two
                                                                                        // entries of the right types; any other shape falls
                                                                                        // through to the full load.
                                                                                        int year = (int)args[0];

                                                                                        string employee = (string)args[1];

                                                                                        // IndexOf gives -1 when the requested year falls
                                                                                        // outside the new four-year window. This path
                                                                                        // returns before the index normalization below, so
                                                                                        // -1 is kept.
                                                                                        this.selectedYearListIndex = this.yearList.IndexOf(year);

                                                                                        // Each employee record returned is paired with that
                                                                                        // employee's hours for the year from
                                                                                        // GetAllocatedHours. The pairing is null when no
                                                                                        // record exists, and SingleOrDefault throws when
                                                                                        // there is more than one.
                                                                                        return this.employeeService.GetEmployee(this.defaultValues, employee)
                                                                                            .Select(
                                                                                                e =>
                                                                                                    {
                                                                                                        AffordableCareActHourAllocationViewModel vm =
                                                                                                            new AffordableCareActHourAllocationViewModel(
                                                                                                                e,
                                                                                                                this.hoursService.GetAllocatedHours(
                                                                                                                    employee, year).SingleOrDefault());

                                                                                                        // A row raises TotalsUpdated when its figures
                                                                                                        // change; forwarding it to the view lets the footer
                                                                                                        // totals be recomputed for the whole grid.
                                                                                                        vm.TotalsUpdated += (a, __) =>
                                                                                                        {
                                                                                                            this.OnUpdateViewFooterTotals();
                                                                                                        };

                                                                                                        return vm;
                                                                                                    }).ToList();
                                                                                    }

                                                                                    // Keeps the previously selected position across
                                                                                    // reloads, read against the list just rebuilt. With
                                                                                    // an unchanged current year, index 2 over Y-1..Y+2
                                                                                    // still selects Y+1. With no selection, the current
                                                                                    // payroll year is used.
                                                                                    var selectedYear = (this.selectedYearListIndex == -1)
                                                                                        ? this.CurrentPayrollYear
                                                                                        : this.yearList[this.selectedYearListIndex];

                                                                                    // Converts the chosen year back into a position in
                                                                                    // the new list.
                                                                                    int idxYear = this.yearList.IndexOf(selectedYear);

                                                                                    // Falls back to the current payroll year's position,
                                                                                    // and then to 0, so the stored index is always valid
                                                                                    // for the four-entry list.
                                                                                    if (idxYear == -1)
                                                                                    {
                                                                                        idxYear = this.yearList.IndexOf(this.CurrentPayrollYear);
                                                                                    }

                                                                                    this.selectedYearListIndex = idxYear != -1
                                                                                        ? idxYear
                                                                                        : 0; 

                                                                                    // Reread so that selectedYear matches the index
                                                                                    // actually stored after the fallbacks.
                                                                                    selectedYear = this.yearList[this.selectedYearListIndex];

                                                                                    // Records for all years are fetched once and matched
                                                                                    // in memory for each employee, instead of running
                                                                                    // one service call per row.
                                                                                    var hourList =
                                                                                        this.hoursService.GetAllAllocatedHours()
                                                                                            .ToList();

                                                                                    // includeTerminated is read when the background task
                                                                                    // runs, so its value at that moment decides which
                                                                                    // employees appear.
                                                                                    var employeelist =
                                                                                        this.employeeService.GetAllEmployees(
                                                                                                            this.defaultValues,
                                                                                                            selectedYear,
                                                                                                            includeTerminated)

                                                                                            .Select(employee =>
                                                                                                        {
                                                                                                            // The record is matched by employee and selected
                                                                                                            // year. It is null when the employee has no hours
                                                                                                            // stored for that year, and the save command later
                                                                                                            // treats such a row as needing a new record.
                                                                                                            AffordableCareActHourAllocationViewModel vm = new AffordableCareActHourAllocationViewModel(employee, hourList.SingleOrDefault(h => (h.Employee == employee.Employee) && (h.PayrollYear == selectedYear)));
                                                                                                            vm.TotalsUpdated += (__, _) => { OnUpdateViewFooterTotals(); };
                                                                                                            return vm;
                                                                                                        }
                                                                                              ).ToList();

                                                                                    return employeelist;
                                                                                },
                                                                                CancellationToken.None,
                                                                                TaskCreationOptions.None,
                                                                                TaskScheduler.Default).ContinueWith(
                                                                                t =>
                                                                                {
                                                                                    try
                                                                                    {
                                                                                        // Runs on the captured context; observing the task
                                                                                        // first sends any load failure to OnException and
                                                                                        // leaves the grid unchanged.
                                                                                        t.WaitAndUnwrapException();

                                                                                        this.EmployeeHourAllocations = t.Result;

                                                                                        // The field was written directly during the load, so
                                                                                        // the index is announced here after the rows are in
                                                                                        // place.
                                                                                        this.RaisePropertyChanged(
                                                                                            "SelectedYearListIndex");
                                                                                    }
                                                                                    catch (Exception ex)
                                                                                    {
                                                                                        OnException(ex);

                                                                                    }
                                                                                    finally
                                                                                    {
                                                                                        OnBusy(false);
                                                                                    }
                                                                                },
                                                                                TaskScheduler.FromCurrentSynchronizationContext());
                                                                    }));
            }
        }

        /// <summary>
        /// Parameter is an int year to save into; any other value, including null, means the
        /// currently selected year.
        /// </summary>
        public AsyncRelayCommand SaveDataCommandAsync
        {
            get
            {
                return saveDataCommandAsync
                    ?? (saveDataCommandAsync =
                            new AsyncRelayCommand((obj) =>
                                                  {
                                                      // Busy is cleared either by the reload that follows
                                                      // a successful save or by the catch below; this
                                                      // continuation does not clear it on success.
                                                      OnBusy(true);

                                                    // Collects failures per row so that one failing row
                                                    // does not stop the remaining changed rows from
                                                    // being written.
                                                    List<Exception> caughtExceptions = new List<Exception>();

                                                    return Task.Factory.StartNew(
                                                        () =>
                                                        {
                                                            // ChangeSelectedYearIndexAsync passes the year that
                                                            // was on screen before the change, because by then
                                                            // selectedYearListIndex already points at the newly
                                                            // chosen year.
                                                            int newYearValue = obj is int
                                                                                   ? (int) obj
                                                                                   : this.yearList[selectedYearListIndex];

                                                            // Only rows reporting HasChanges are written;
                                                            // untouched rows cause no service calls.
                                                            foreach (var item in EmployeeHourAllocations.Where(e=>e.HasChanges()))
                                                            {
                                                                try
                                                                {                                                                    
                                                                        // A row with no stored record gets a new record for
                                                                        // newYearValue that carries hours, codes and premium
                                                                        // share. An existing record receives only its twelve
                                                                        // monthly hours before Update, and its year and
                                                                        // codes are left as they are.
                                                                        if (item.SourceHours == null)
                                                                        {
                                                                            CreateNewHourAllocationRecordForYear(item, newYearValue);
                                                                        }
                                                                        else
                                                                        {
                                                                            //only set what values we absolutely have to
                                                                            item.SourceHours.JanAllocatedHours = item.JanuaryUnits;
                                                                            item.SourceHours.FebAllocatedHours = item.FebruaryUnits;
                                                                            item.SourceHours.MarAllocatedHours = item.MarchUnits;
                                                                            item.SourceHours.AprAllocatedHours = item.AprilUnits;
                                                                            item.SourceHours.MayAllocatedHours = item.MayUnits;
                                                                            item.SourceHours.JunAllocatedHours = item.JuneUnits;
                                                                            item.SourceHours.JulAllocatedHours = item.JulyUnits;
                                                                            item.SourceHours.AugAllocatedHours = item.AugustUnits;
                                                                            item.SourceHours.SepAllocatedHours = item.SeptemberUnits;
                                                                            item.SourceHours.OctAllocatedHours = item.OctoberUnits;
                                                                            item.SourceHours.NovAllocatedHours = item.NovemberUnits;
                                                                            item.SourceHours.DecAllocatedHours = item.DecemberUnits;
                                                    
                                                                            // The row's SourceHours object itself is modified
                                                                            // and sent, so the row already reflects what was
                                                                            // written.
                                                                            hoursService.Update(item.SourceHours);
                                                                        }
                                                                }
                                                                catch (Exception ex)
                                                                {
                                                                    caughtExceptions.Add(ex);
                                                                }
                                                            }
                                                        },
                                                        CancellationToken.None,
                                                        TaskCreationOptions.None,
                                                        TaskScheduler.Default)
                                                    .ContinueWith(
                                                        t =>
                                                        {
                                                            try
                                                            {
                                                                // Runs on the captured context after every changed
                                                                // row has been tried; a failure of the task itself
                                                                // is also caught below.
                                                                t.WaitAndUnwrapException();

                                                                // A single failure is rethrown unchanged so its own
                                                                // message reaches OnException. Several failures are
                                                                // each logged with their stack traces and then
                                                                // replaced by one generic resource message.
                                                                if (caughtExceptions.Count == 1)
                                                                {
                                                                    throw caughtExceptions[0];
                                                                }
                                                                else if (caughtExceptions.Count > 0)
                                                                {
                                                                    foreach (Exception ex in caughtExceptions)
                                                                    {
                                                                        OnLogException(ex);
                                                                    }

                                                                    throw new ApplicationException(Sage.CRE300.AccountingUI.Properties.Resources.IDS_ACA_SAVE_GENERICERROR);
                                                                }

                                                                // Only a save without failures reloads. The reload
                                                                // raises busy again and its own continuation clears
                                                                // it. After a failed save no reload happens, so rows
                                                                // keep their edits.
                                                                LoadDataCommandAsync.ExecuteAsync(null);
                                                            }
                                                            catch (Exception ex)
                                                            {
                                                                // No reload follows a failure, so busy must be
                                                                // cleared here or it would stay raised.
                                                                OnException(ex);

                                                                OnBusy(false);
                                                            }
                                                        },
                                                            TaskScheduler.FromCurrentSynchronizationContext()
                                                        );
                                                  }));
            }
        }

        #endregion command wiring

        #endregion async parts

        #region commands

        private ICommand _helpCommand;

        /// <summary>
        /// Help topic path passed unchanged to View.ShowHelp.
        /// </summary>
        private string _helpTopic = @"ACA/win_hours.htm";

        /// <summary>
        /// Created once on first read; executing it does nothing when no View is attached.
        /// </summary>
        public ICommand HelpCommand
        {
            get
            {
                if (_helpCommand == null)
                {
                    _helpCommand = new RelayCommand(param =>
                                                    {
                                                        if (View != null)
                                                        {
                                                            View.ShowHelp(_helpTopic);
                                                        }
                                                    });
                }
                return _helpCommand;
            }
        }

        #endregion commands

        #region change state methods

        /// <summary>
        /// Called when the year selection changes. Returns the task of the save or load it starts,
        /// or a completed no-op task when nothing needs to be done.
        /// </summary>
        public Task ChangeSelectedYearIndexAsync(int index)
        {
            // Reselecting the current index does nothing, so there is no prompt and no reload.
            if (index != selectedYearListIndex)
            {
                int? prevYear = null;

                // Indices from -1 through Count-1 are accepted and anything else becomes -1. With
                // four years, both 4 and -2 clear the selection.
                if (index >= -1 && index < yearList.Count)
                {
                    // The previous year is captured before the index is overwritten; it stays null
                    // when there was no valid selection.
                    if (this.selectedYearListIndex >= 0 && this.selectedYearListIndex < this.YearList.Count)
                    {
                        prevYear = this.YearList[this.selectedYearListIndex];
                    }

                    selectedYearListIndex = index;
                }
                else
                {
                    selectedYearListIndex = -1;
                }

                // Notifies even when the request was clamped to -1, so the view shows the stored
                // value.
                RaisePropertyChanged("SelectedYearListIndex");

                // A cleared selection neither saves nor loads.
                if (selectedYearListIndex != -1)
                { 
                    // Unsaved edits prompt first. Confirming saves them into prevYear, and a
                    // successful save reloads. Declining goes straight to the reload, which
                    // rebuilds the rows and drops the edits.
                    if (EmployeeHourAllocations.Any(h=>h.HasChanges()))
                    {
                        if (OnConfirm(Properties.Resources.IDS_ACA_CONFIRM_SAVE_MESSAGE, Properties.Resources.IDS_ACA_CONFIRM_SAVE_CAPTION))
                        {
                            return SaveDataCommandAsync.ExecuteAsync(prevYear);
                        }
                    }   

                    return LoadDataCommandAsync.ExecuteAsync(null);
                }
            }

            return Task.Factory.StartNew(()=>{});
        }

        /// <summary>
        /// The flag is stored before any save or load starts, because the load reads it when
        /// building the employee list.
        /// </summary>
        public Task ChangeIncludeTerminatedAsync(bool include)
        {
            if (include != includeTerminated)
            {
                includeTerminated = include;
                RaisePropertyChanged("IncludeTerminated");

                if (EmployeeHourAllocations.Any(h=>h.HasChanges()))
                {
                    if (OnConfirm(Properties.Resources.IDS_ACA_CONFIRM_SAVE_MESSAGE, Properties.Resources.IDS_ACA_CONFIRM_SAVE_CAPTION))
                    {
                        // Null makes the save use the current selection, which this method does
                        // not change, so edits go to the year they were made in.
                        return SaveDataCommandAsync.ExecuteAsync(null);
                    }
                }

                return LoadDataCommandAsync.ExecuteAsync(null);
            }

            return Task.Factory.StartNew(() => { });
        }

        #endregion change state methods

        #region notifications

        /// <summary>
        /// Raised with true when a command starts work and with false when that work ends or fails;
        /// the false case comes from a continuation on the captured context.
        /// </summary>
        public event EventHandler<GenericEventArgs<bool>> IsBusy;

        private void OnBusy(bool state)
        {
            // A local copy makes the null check and the call use the same delegate, even if a
            // handler unsubscribes in between.
            EventHandler<GenericEventArgs<bool>> handler = IsBusy;

            if (handler != null)
            {
                handler(this, new GenericEventArgs<bool>(state));
            }
        }

        public void OnMessage(string message)
        {
            if (View != null && !string.IsNullOrEmpty(message))
            {
                View.ShowMessage(message);
            }
        }

        /// <summary>
        /// With no View the answer is yes, so pending edits are saved without a prompt.
        /// </summary>
        public bool OnConfirm(string message, string caption)
        {
            return View == null || View.ShowConfirmation(message, caption);
        }

        public void OnError(string message)
        {
            if (View != null && !string.IsNullOrEmpty(message))
            {
                View.ShowError(message);
            }
        }

        /// <summary>
        /// Used for failures reported to the user; OnLogException below is used for each entry when
        /// a save collects several failures.
        /// </summary>
        public void OnException(Exception ex)
        {
            if (View != null && ex != null)
            {
                View.HandleException(ex);
            }
        }

        public void OnLogException(Exception ex)
        {
            if (View != null && ex != null)
            {
                View.LogExceptionAndStackTrace(ex);
            }
        }

        /// <summary>
        /// Invoked through every row's TotalsUpdated subscription set up during a load.
        /// </summary>
        private void OnUpdateViewFooterTotals()
        {
            if (View != null)
            {
                View.UpdateFooterTotals();
            }
        }

        #endregion notifications

        #region data service methods

        /// <summary>
        /// Uses the selected year, so a valid selection is required. The dependent name length is
        /// fetched once and shared by every EmployeeDependentViewModel built here.
        /// </summary>
        public IList<EmployeeDependentViewModel> GetDependentsForEmployee(string employee)
        {
            int currentSearchYear = this.YearList[this.SelectedYearListIndex];

            ushort nameLength = dependentService.GetNameLength();

            // Only dependents whose PayrollYear equals the selected year are returned, each
            // wrapped in its own view model.
            return dependentService.GetEmployeeDependents(employee).Where(d => d.PayrollYear == currentSearchYear).Select(d => new EmployeeDependentViewModel(d, nameLength)).ToList();
        }

        public ushort GetDependentNameLength()
        {
            return this.dependentService.GetNameLength();
        }

        /// <summary>
        /// Loads every record and filters in memory. Returns null when none match; more than one
        /// match makes SingleOrDefault throw.
        /// </summary>
        public PREmpAllocatedHours GetYearAllocationsForEmployee(string employee, int year)
        {
            return this.hoursService.GetAllAllocatedHours()
                .SingleOrDefault(h => h.Employee == employee && h.PayrollYear == year);
        }

        /// <summary>
        /// Builds a fresh record for a row. Monthly hours come from the row, while the row's single
        /// exempt, coverage and safe harbor selections and its premium share are copied to all
        /// twelve months. Codes are stored as list index plus one, so index 0 stores 1 and index -1
        /// stores 0.
        /// </summary>
        public void CreateNewHourAllocationRecordForYear(AffordableCareActHourAllocationViewModel item, int year)
        {
            if (item == null)
            {
                throw new ArgumentNullException("item");
            }

            // PayrollYear is stored as a ushort, so year is cast on the way in.
            PREmpAllocatedHours hours = new PREmpAllocatedHours()
                                        {
                                            Employee = item.Employee,
                                            PayrollYear = (ushort)year,

                                            JanAllocatedHours = item.JanuaryUnits,
                                            FebAllocatedHours = item.FebruaryUnits,
                                            MarAllocatedHours = item.MarchUnits,
                                            AprAllocatedHours = item.AprilUnits,
                                            MayAllocatedHours = item.MayUnits,
                                            JunAllocatedHours = item.JuneUnits,
                                            JulAllocatedHours = item.JulyUnits,
                                            AugAllocatedHours = item.AugustUnits,
                                            SepAllocatedHours = item.SeptemberUnits,
                                            OctAllocatedHours = item.OctoberUnits,
                                            NovAllocatedHours = item.NovemberUnits,
                                            DecAllocatedHours = item.DecemberUnits,

                                            JanExemptCode = (short)(item.ACAExemptIndex + 1),
                                            FebExemptCode = (short)(item.ACAExemptIndex + 1),
                                            MarExemptCode = (short)(item.ACAExemptIndex + 1),
                                            AprExemptCode = (short)(item.ACAExemptIndex + 1),
                                            MayExemptCode = (short)(item.ACAExemptIndex + 1),
                                            JunExemptCode = (short)(item.ACAExemptIndex + 1),
                                            JulExemptCode = (short)(item.ACAExemptIndex + 1),
                                            AugExemptCode = (short)(item.ACAExemptIndex + 1),
                                            SepExemptCode = (short)(item.ACAExemptIndex + 1),
                                            OctExemptCode = (short)(item.ACAExemptIndex + 1),
                                            NovExemptCode = (short)(item.ACAExemptIndex + 1),
                                            DecExemptCode = (short)(item.ACAExemptIndex + 1),

                                            JanCoverageCode = (short)(item.ACACoverageCodeIndex + 1),
                                            FebCoverageCode = (short)(item.ACACoverageCodeIndex + 1),
                                            MarCoverageCode = (short)(item.ACACoverageCodeIndex + 1),
                                            AprCoverageCode = (short)(item.ACACoverageCodeIndex + 1),
                                            MayCoverageCode = (short)(item.ACACoverageCodeIndex + 1),
                                            JunCoverageCode = (short)(item.ACACoverageCodeIndex + 1),
                                            JulCoverageCode = (short)(item.ACACoverageCodeIndex + 1),
                                            AugCoverageCode = (short)(item.ACACoverageCodeIndex + 1),
                                            SepCoverageCode = (short)(item.ACACoverageCodeIndex + 1),
                                            OctCoverageCode = (short)(item.ACACoverageCodeIndex + 1),
                                            NovCoverageCode = (short)(item.ACACoverageCodeIndex + 1),
                                            DecCoverageCode = (short)(item.ACACoverageCodeIndex + 1),

                                            JanSafeHarborCode = (short)(item.ACASafeHarborCodeIndex + 1),
                                            FebSafeHarborCode = (short)(item.ACASafeHarborCodeIndex + 1),
                                            MarSafeHarborCode = (short)(item.ACASafeHarborCodeIndex + 1),
                                            AprSafeHarborCode = (short)(item.ACASafeHarborCodeIndex + 1),
                                            MaySafeHarborCode = (short)(item.ACASafeHarborCodeIndex + 1),
                                            JunSafeHarborCode = (short)(item.ACASafeHarborCodeIndex + 1),
                                            JulSafeHarborCode = (short)(item.ACASafeHarborCodeIndex + 1),
                                            AugSafeHarborCode = (short)(item.ACASafeHarborCodeIndex + 1),
                                            SepSafeHarborCode = (short)(item.ACASafeHarborCodeIndex + 1),
                                            OctSafeHarborCode = (short)(item.ACASafeHarborCodeIndex + 1),
                                            NovSafeHarborCode = (short)(item.ACASafeHarborCodeIndex + 1),
                                            DecSafeHarborCode = (short)(item.ACASafeHarborCodeIndex + 1),

                                            JanPremiumShare = item.ACAPremiumShare,
                                            FebPremiumShare = item.ACAPremiumShare,
                                            MarPremiumShare = item.ACAPremiumShare,
                                            AprPremiumShare = item.ACAPremiumShare,
                                            MayPremiumShare = item.ACAPremiumShare,
                                            JunPremiumShare = item.ACAPremiumShare,
                                            JulPremiumShare = item.ACAPremiumShare,
                                            AugPremiumShare = item.ACAPremiumShare,
                                            SepPremiumShare = item.ACAPremiumShare,
                                            OctPremiumShare = item.ACAPremiumShare,
                                            NovPremiumShare = item.ACAPremiumShare,
                                            DecPremiumShare = item.ACAPremiumShare
                                        };

            // Goes through CreateNewHourAllocationRecord so that the null check and the service
            // call stay in one place.
            this.CreateNewHourAllocationRecord(hours);
        }

        public void CreateNewHourAllocationRecord(PREmpAllocatedHours item)
        {
            if (item == null)
            {
                throw new ArgumentNullException("item");
            }

            hoursService.Create(item);
        }

        /// <summary>
        /// Overwrites the row's existing record with its employee, the given year and the twelve
        /// monthly hours, then saves it; codes and premium shares are left untouched. SourceHours
        /// must be non-null.
        /// </summary>
        public void UpdateHourAllocationRecordForYear(AffordableCareActHourAllocationViewModel item, int year)
        {
            if (item == null)
            {
                throw new ArgumentNullException("item");
            }

            item.SourceHours.Employee = item.Employee;
            item.SourceHours.PayrollYear = (ushort)year;

            item.SourceHours.JanAllocatedHours = item.JanuaryUnits;
            item.SourceHours.FebAllocatedHours = item.FebruaryUnits;
            item.SourceHours.MarAllocatedHours = item.MarchUnits;
            item.SourceHours.AprAllocatedHours = item.AprilUnits;
            item.SourceHours.MayAllocatedHours = item.MayUnits;
            item.SourceHours.JunAllocatedHours = item.JuneUnits;
            item.SourceHours.JulAllocatedHours = item.JulyUnits;
            item.SourceHours.AugAllocatedHours = item.AugustUnits;
            item.SourceHours.SepAllocatedHours = item.SeptemberUnits;
            item.SourceHours.OctAllocatedHours = item.OctoberUnits;
            item.SourceHours.NovAllocatedHours = item.NovemberUnits;
            item.SourceHours.DecAllocatedHours = item.DecemberUnits;

            UpdateHourAllocationRecord(item.SourceHours);
        }

        /// <summary>
        /// Thin null-checked wrapper over hoursService.Update.
        /// </summary>
        public void UpdateHourAllocationRecord(PREmpAllocatedHours item)
        {
            if (item == null)
            {
                throw new ArgumentNullException("item");
            }

            hoursService.Update(item);
        }

        /// <summary>
        /// Null-checked pass-through to the dependent service; the grid is not reloaded afterwards.
        /// </summary>
        public void AddDependent(PREmpDependents item)
        {
            if (item == null)
            {
                throw new ArgumentNullException("item");
            }

            this.dependentService.Create(item);
        }

        public void UpdateDependent(PREmpDependents item)
        {
            if (item == null)
            {
                throw new ArgumentNullException("item");
            }

            this.dependentService.Update(item);
        }

        public void DeleteDependent(PREmpDependents item)
        {
            if (item == null)
            {
                throw new ArgumentNullException("item");
            }

            
            // Deletion is by primary key only; no other field of the passed item is used.
            this.dependentService.Delete(item.PrimaryKey);
        }

        #endregion data service methods
    }
}
