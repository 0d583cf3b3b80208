/*
 * Backs a details view for one employee's yearly ACA hour allocation and dependents. It sits
 * between a parent allocations view model, which performs the reads and writes, and a view, which
 * shows messages, prompts and help. Loading runs on a background task that builds four monthly
 * rows and fetches dependents, then a continuation on the captured synchronization context
 * replaces the bound dependents collection. Saving checks dependents on the calling thread, writes
 * the hour record and each dependent in the background, rebuilds the wrapped allocation from
 * stored data and asks the parent to reload. Busy state goes out through a lock-free custom event
 * that also relays the parent's busy signal.
 */
using Sage.CRE300.AccountingCore.Entities;
using Sage.CRE300.AccountingUI.MvvmInfrastructure;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Sage.CRE300.AccountingUI.Properties;
using Sage.CRE300.AccountingCore;
using Sage.CRE300.AccountingUI.Utilities;

namespace Sage.CRE300.AccountingUI.AffordableCareAct.ViewModel {
    /// <summary>
    /// This file contains the view model class for the ACA Detail view
    /// </summary>
    public class AffordableCareActHourAllocationDetailsViewModel : ViewModelBase {

                #region private member variables

       /// <summary>
        /// a simple reference to our parent ViewModel
        /// so that we can access some properties set/get on it
        /// </summary>
        private AffordableCareActHourAllocationsViewModel mainViewModel;
        
        /// <summary>
        /// the view model being controlled by this view model class
        /// done this way because of the way this view is opened
        /// </summary>
        private AffordableCareActHourAllocationViewModel allocationViewModel;

        /// <summary>
        /// the command that handles loading dependents for an employee
        /// </summary>
        private AsyncRelayCommand loadDependentsCommandAsync;

        /// <summary>
        /// the command that handles saving the data and updating the ui with the saved changes
        /// this handles requerying for the data, so that the appropriate ucheck boxes on the 
        /// allocation summary can be enabled.
        /// </summary>
        private AsyncRelayCommand saveAndRefreshDataCommandAsync;

        /// <summary>
        /// Backing delegate for the IsBusy event. Its add and remove accessors swap it with
        /// Interlocked.CompareExchange, and OnBusy reads it once into a local before invoking it.
        /// </summary>
        private EventHandler<GenericEventArgs<bool>> isBusy;

        #endregion

        #region public events declaration
       
        /// <summary>
        /// this event is similar to the others we have used, this is used to swap gif animations
        /// in the UI when processing a particular command.
        /// </summary>
        public event EventHandler<GenericEventArgs<bool>> IsBusy
        {
            
            // Adds a handler without a lock: it combines the new handler into a snapshot of the
            // field and publishes the result only if the field still holds that snapshot, so a
            // concurrent add or remove is never lost.
            add
            {
                // Snapshot read before the loop. Each retry reuses the value that CompareExchange
                // returned instead of reading the field again.
                EventHandler<GenericEventArgs<bool>> tempBusy = isBusy;
                EventHandler<GenericEventArgs<bool>> prevBusy;

                do
                {
                    prevBusy = tempBusy;
                    EventHandler<GenericEventArgs<bool>> newBusy = (EventHandler<GenericEventArgs<bool>>)Delegate.Combine(prevBusy, value);
                    // CompareExchange stores newBusy only if isBusy still equals prevBusy and
                    // always returns the value it found. A different return value means another
                    // thread changed the field, so the loop rebuilds from that value and tries
                    // again.
                    tempBusy = Interlocked.CompareExchange(ref isBusy, newBusy, prevBusy);
                }
                while (tempBusy != prevBusy);
            }

            // Mirror of the add accessor, using Delegate.Remove. Removing a handler that was never
            // added leaves the delegate unchanged, so the first exchange succeeds and the loop
            // ends.
            remove
            {
                EventHandler<GenericEventArgs<bool>> tempBusy = isBusy;
                EventHandler<GenericEventArgs<bool>> prevBusy;

                do
                {
                    prevBusy = tempBusy;
                    // Delegate.Remove returns null once the last handler is gone, which OnBusy
                    // treats as having no subscribers.
                    EventHandler<GenericEventArgs<bool>> newBusy = (EventHandler<GenericEventArgs<bool>>)Delegate.Remove(prevBusy, value);
                    tempBusy = Interlocked.CompareExchange(ref isBusy, newBusy, prevBusy);
                }
                while (tempBusy != prevBusy);    
            }
        }
        #endregion

        #region private member variables

        /// <summary>
        /// Starts empty instead of null, so ValidateDependentNames, IsBlankDependentsDOBandSSN and
        /// the save loop can enumerate it before any load has run. Replaced wholesale after a load
        /// or save. New grid rows are added to it by CreateNewDependentForInsert.
        /// </summary>
        private ObservableCollection<EmployeeDependentViewModel> dependentsList = new ObservableCollection<EmployeeDependentViewModel>();

        /// <summary>
        /// Starts empty and is filled only by CreateEmployeeList with exactly four rows in a fixed
        /// order. The save command reads rows 0 to 3 by position, so saving before a load finds no
        /// row 0, and that exception is collected like any other save failure.
        /// </summary>
        private IList<EmployeeInformationViewModel> employeeInformationList = new List<EmployeeInformationViewModel>();
        
        /// <summary>
        /// path name of the help topic to display on the help command
        /// </summary>
        private string _helpTopic = "ACA/win_details.htm";

        #endregion

        #region ctor

        /// <summary>
        /// Both parents are required, and every data call in this class goes through mainViewModel.
        /// The allocation view model supplies the employee, the monthly units and the stored hour
        /// record.
        /// </summary>
        public AffordableCareActHourAllocationDetailsViewModel(AffordableCareActHourAllocationsViewModel mainViewModel, AffordableCareActHourAllocationViewModel allocationViewModel)
        {
            if (mainViewModel == null)
            {
                throw new ArgumentNullException("mainViewModel");
            }

            if (allocationViewModel == null)
            {
                throw new ArgumentNullException("allocationViewModel");
            }

            this.mainViewModel = mainViewModel;
            
            this.allocationViewModel = allocationViewModel;

            // Takes the year selected in the parent's year list when that list has entries,
            // otherwise the parent's current payroll year. For example, a list of two years with
            // selected index 1 gives the second entry. The index is used as it stands, with no
            // range check.
            this.Year = this.mainViewModel.YearList.Count > 0 ? this.mainViewModel.YearList[this.mainViewModel.SelectedYearListIndex] : this.mainViewModel.CurrentPayrollYear;
            
            // Relays every busy signal raised by the parent to this instance's own IsBusy
            // subscribers, so work the parent starts, such as the reload after a save, also drives
            // this view's busy indicator.
            this.mainViewModel.IsBusy += (object o, GenericEventArgs<bool> e) => this.OnBusy(e.Value);
        }

        #endregion

        #region commands

        /// <summary>
        /// Command to handle loading the grid of dependents
        /// </summary>
        public AsyncRelayCommand LoadDepdendentsCommandAsync
        {
            get
            {
                // Created once on first access and cached. Busy is raised on the invoking thread
                // before the background work starts, so the indicator appears at once.
                return loadDependentsCommandAsync ?? (loadDependentsCommandAsync = new AsyncRelayCommand((obj) =>
                {

                    OnBusy(true);

                    // The background step runs on the thread pool because TaskScheduler.Default is
                    // named explicitly rather than inheriting the current scheduler. The
                    // continuation is bound to the synchronization context captured when this
                    // lambda runs, so when the command is invoked from the UI thread, the bound
                    // collection is replaced there.
                    return Task<IList<EmployeeDependentViewModel>>.Factory.StartNew(() => 
                    { 
                        // Rebuilds the four monthly rows from the current allocation before the
                        // dependents are fetched. This runs on the background thread, so the
                        // EmployeeInformationList change notification is raised from that thread.
                        this.CreateEmployeeList();

                        // The returned list becomes t.Result in the continuation. Dependents that
                        // come back from the store carry a Source, which the save loop uses to
                        // choose update over insert.
                        return this.mainViewModel.GetDependentsForEmployee(this.allocationViewModel.Employee); 
                    }, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).ContinueWith(t =>
                    {
                        try
                        {
                            // Surfaces a failure from the background step here, so the catch below
                            // reports it through the view instead of it going unobserved.
                            t.WaitAndUnwrapException();
                            
                            // Wraps the result in a new collection rather than changing the old
                            // one, so the setter's reference check sees a change and raises
                            // DependentsList. Rows the user added but had not saved are dropped.
                            this.DependentsList = new ObservableCollection<EmployeeDependentViewModel>(t.Result);
                        }
                        // Handle the exception, and notify the user
                        catch (Exception ex)
                        {
                            this.OnException(ex);
                        }
                        finally
                        {
                            // Runs on success and on failure, so each OnBusy(true) raised by this
                            // command is matched by a false.
                            OnBusy(false);
                        }

                        // because we are working with values that are asscoiated with uicontrols, we have to specify the syncronization context here?
                    }, TaskScheduler.FromCurrentSynchronizationContext());
                }));
            }
        }

        /// <summary>
        /// Command to handle saving the grid of hours, and dependents if necessary, for the employee
        /// </summary>
        public AsyncRelayCommand SaveAndRefreshDataCommandAsync
        {
            get
            {
                // Cached like the load command. The checks before the background task run on the
                // invoking thread because they can show an error or a prompt through the view.
                return saveAndRefreshDataCommandAsync ?? (saveAndRefreshDataCommandAsync = new AsyncRelayCommand((obj) =>
                {
                    OnBusy(true);

                    // A dependent with a null or empty name stops the save before anything is
                    // written. Busy is cleared and a task that is already complete is returned, so
                    // the command still receives a Task.
                    if (!this.ValidateDependentNames())
                    {
                        this.OnError(string.Format(Resources.IDS_ONE_OR_MORE_DEPENDENT_NAMES_EMPTY, Resources.IDS_DEPENDENT_NAME_EMPTY));

                        OnBusy(false);

                        return Task.Factory.StartNew(() => { });
                    }

                    // Only a dependent missing both its SSN and its date of birth triggers the
                    // prompt. If the user declines, the save stops the same way. With no view
                    // attached, OnShowPromptMessage returns true and the save goes on.
                    if (this.IsBlankDependentsDOBandSSN())
                    {
                        if (!this.OnShowPromptMessage(Resources.IDS_SSN_DOB_ONE_OR_MORE_BLANK_PROMPT_FOR_SAVE))
                        {
                            OnBusy(false);

                            return Task.Factory.StartNew(() => { });
                        }
                    }

                    // Collects failures from the hour record and from each dependent, so one
                    // failure does not stop the rest from being saved. The background task fills
                    // it, and the continuation reads it only after that task has finished.
                    List<Exception> caughtExceptions = new List<Exception>();

                    // Writes the hour record, then each dependent, then reloads the allocation and
                    // returns the stored dependents. Each write has its own try, but the final
                    // reload does not, so a failure there faults the task and reaches the
                    // continuation's catch.
                    return Task<IList<EmployeeDependentViewModel>>.Factory.StartNew(() =>
                    {
                        try
                        {
                            // if the source is null, this is a 'new' record, so call the create method
                            // else, this is an existing record, so call the update method
                            if (this.allocationViewModel.SourceHours == null)
                            {
                                // A new record is built from the four rows by position: row 0 sets
                                // the exempt codes and decides which months keep hours, row 1
                                // gives coverage codes, row 3 safe harbor codes, and row 2 premium
                                // shares. The year is narrowed to ushort.
                                PREmpAllocatedHours allocatedHours = new PREmpAllocatedHours()
                                {
                                    Employee = this.allocationViewModel.Employee,
                                    PayrollYear = (ushort)this.Year,

                                    JanAllocatedHours = this.EmployeeInformationList[0].January.ItemListIndex == 1 ? this.allocationViewModel.JanuaryUnits : (double)0.0,
                                    FebAllocatedHours = this.EmployeeInformationList[0].February.ItemListIndex == 1 ? this.allocationViewModel.FebruaryUnits : (double)0.0,
                                    MarAllocatedHours = this.EmployeeInformationList[0].March.ItemListIndex == 1 ? this.allocationViewModel.MarchUnits : (double)0.0,
                                    AprAllocatedHours = this.EmployeeInformationList[0].April.ItemListIndex == 1 ? this.allocationViewModel.AprilUnits : (double)0.0,
                                    MayAllocatedHours = this.EmployeeInformationList[0].May.ItemListIndex == 1 ? this.allocationViewModel.MayUnits : (double)0.0,
                                    JunAllocatedHours = this.EmployeeInformationList[0].June.ItemListIndex == 1 ? this.allocationViewModel.JuneUnits : (double)0.0,
                                    JulAllocatedHours = this.EmployeeInformationList[0].July.ItemListIndex == 1 ? this.allocationViewModel.JulyUnits : (double)0.0,
                                    AugAllocatedHours = this.EmployeeInformationList[0].August.ItemListIndex == 1 ? this.allocationViewModel.AugustUnits : (double)0.0,
                                    SepAllocatedHours = this.EmployeeInformationList[0].September.ItemListIndex == 1 ? this.allocationViewModel.SeptemberUnits : (double)0.0,
                                    OctAllocatedHours = this.EmployeeInformationList[0].October.ItemListIndex == 1 ? this.allocationViewModel.OctoberUnits : (double)0.0,
                                    NovAllocatedHours = this.EmployeeInformationList[0].November.ItemListIndex == 1 ? this.allocationViewModel.NovemberUnits : (double)0.0,
                                    DecAllocatedHours = this.EmployeeInformationList[0].December.ItemListIndex == 1 ? this.allocationViewModel.DecemberUnits : (double)0.0,

                                    JanExemptCode = (short)(this.EmployeeInformationList[0].January.ItemListIndex + 1),
                                    FebExemptCode = (short)(this.EmployeeInformationList[0].February.ItemListIndex + 1),
                                    MarExemptCode = (short)(this.EmployeeInformationList[0].March.ItemListIndex + 1),
                                    AprExemptCode = (short)(this.EmployeeInformationList[0].April.ItemListIndex + 1),
                                    MayExemptCode = (short)(this.EmployeeInformationList[0].May.ItemListIndex + 1),
                                    JunExemptCode = (short)(this.EmployeeInformationList[0].June.ItemListIndex + 1),
                                    JulExemptCode = (short)(this.EmployeeInformationList[0].July.ItemListIndex + 1),
                                    AugExemptCode = (short)(this.EmployeeInformationList[0].August.ItemListIndex + 1),
                                    SepExemptCode = (short)(this.EmployeeInformationList[0].September.ItemListIndex + 1),
                                    OctExemptCode = (short)(this.EmployeeInformationList[0].October.ItemListIndex + 1),
                                    NovExemptCode = (short)(this.EmployeeInformationList[0].November.ItemListIndex + 1),
                                    DecExemptCode = (short)(this.EmployeeInformationList[0].December.ItemListIndex + 1),

                                    JanCoverageCode = (short)(this.EmployeeInformationList[1].January.ItemListIndex + 1),
                                    FebCoverageCode = (short)(this.EmployeeInformationList[1].February.ItemListIndex + 1),
                                    MarCoverageCode = (short)(this.EmployeeInformationList[1].March.ItemListIndex + 1),
                                    AprCoverageCode = (short)(this.EmployeeInformationList[1].April.ItemListIndex + 1),
                                    MayCoverageCode = (short)(this.EmployeeInformationList[1].May.ItemListIndex + 1),
                                    JunCoverageCode = (short)(this.EmployeeInformationList[1].June.ItemListIndex + 1),
                                    JulCoverageCode = (short)(this.EmployeeInformationList[1].July.ItemListIndex + 1),
                                    AugCoverageCode = (short)(this.EmployeeInformationList[1].August.ItemListIndex + 1),
                                    SepCoverageCode = (short)(this.EmployeeInformationList[1].September.ItemListIndex + 1),
                                    OctCoverageCode = (short)(this.EmployeeInformationList[1].October.ItemListIndex + 1),
                                    NovCoverageCode = (short)(this.EmployeeInformationList[1].November.ItemListIndex + 1),
                                    DecCoverageCode = (short)(this.EmployeeInformationList[1].December.ItemListIndex + 1),

                                    JanSafeHarborCode = (short)(this.EmployeeInformationList[3].January.ItemListIndex + 1),
                                    FebSafeHarborCode = (short)(this.EmployeeInformationList[3].February.ItemListIndex + 1),
                                    MarSafeHarborCode = (short)(this.EmployeeInformationList[3].March.ItemListIndex + 1),
                                    AprSafeHarborCode = (short)(this.EmployeeInformationList[3].April.ItemListIndex + 1),
                                    MaySafeHarborCode = (short)(this.EmployeeInformationList[3].May.ItemListIndex + 1),
                                    JunSafeHarborCode = (short)(this.EmployeeInformationList[3].June.ItemListIndex + 1),
                                    JulSafeHarborCode = (short)(this.EmployeeInformationList[3].July.ItemListIndex + 1),
                                    AugSafeHarborCode = (short)(this.EmployeeInformationList[3].August.ItemListIndex + 1),
                                    SepSafeHarborCode = (short)(this.EmployeeInformationList[3].September.ItemListIndex + 1),
                                    OctSafeHarborCode = (short)(this.EmployeeInformationList[3].October.ItemListIndex + 1),
                                    NovSafeHarborCode = (short)(this.EmployeeInformationList[3].November.ItemListIndex + 1),
                                    DecSafeHarborCode = (short)(this.EmployeeInformationList[3].December.ItemListIndex + 1),

                                    JanPremiumShare = EmployeeInformationList[2].January.ItemValue,
                                    FebPremiumShare = EmployeeInformationList[2].February.ItemValue,
                                    MarPremiumShare = EmployeeInformationList[2].March.ItemValue,
                                    AprPremiumShare = EmployeeInformationList[2].April.ItemValue,
                                    MayPremiumShare = EmployeeInformationList[2].May.ItemValue,
                                    JunPremiumShare = EmployeeInformationList[2].June.ItemValue,
                                    JulPremiumShare = EmployeeInformationList[2].July.ItemValue,
                                    AugPremiumShare = EmployeeInformationList[2].August.ItemValue,
                                    SepPremiumShare = EmployeeInformationList[2].September.ItemValue,
                                    OctPremiumShare = EmployeeInformationList[2].October.ItemValue,
                                    NovPremiumShare = EmployeeInformationList[2].November.ItemValue,
                                    DecPremiumShare = EmployeeInformationList[2].December.ItemValue
                                };

                                // Hands the new record to the parent for insertion. The wrapped
                                // allocation is rebuilt from stored data after the dependents are
                                // saved, so later saves take the update path.
                                this.mainViewModel.CreateNewHourAllocationRecord(allocatedHours);
                            }
                            else
                            {
                                // A month keeps its units only when row 0's selection for that
                                // month has index 1; any other selection stores 0.0. For example,
                                // January at index 1 with 12.5 units stores 12.5, while January at
                                // index 0 stores 0.0.
                                this.allocationViewModel.SourceHours.JanAllocatedHours = this.EmployeeInformationList[0].January.ItemListIndex == 1 ? this.allocationViewModel.JanuaryUnits : (double)0.0;
                                this.allocationViewModel.SourceHours.FebAllocatedHours = this.EmployeeInformationList[0].February.ItemListIndex == 1 ? this.allocationViewModel.FebruaryUnits : (double)0.0;
                                this.allocationViewModel.SourceHours.MarAllocatedHours = this.EmployeeInformationList[0].March.ItemListIndex == 1 ? this.allocationViewModel.MarchUnits : (double)0.0;
                                this.allocationViewModel.SourceHours.AprAllocatedHours = this.EmployeeInformationList[0].April.ItemListIndex == 1 ? this.allocationViewModel.AprilUnits : (double)0.0;
                                this.allocationViewModel.SourceHours.MayAllocatedHours = this.EmployeeInformationList[0].May.ItemListIndex == 1 ? this.allocationViewModel.MayUnits : (double)0.0;
                                this.allocationViewModel.SourceHours.JunAllocatedHours = this.EmployeeInformationList[0].June.ItemListIndex == 1 ? this.allocationViewModel.JuneUnits : (double)0.0;
                                this.allocationViewModel.SourceHours.JulAllocatedHours = this.EmployeeInformationList[0].July.ItemListIndex == 1 ? this.allocationViewModel.JulyUnits : (double)0.0;
                                this.allocationViewModel.SourceHours.AugAllocatedHours = this.EmployeeInformationList[0].August.ItemListIndex == 1 ? this.allocationViewModel.AugustUnits : (double)0.0;
                                this.allocationViewModel.SourceHours.SepAllocatedHours = this.EmployeeInformationList[0].September.ItemListIndex == 1 ? this.allocationViewModel.SeptemberUnits : (double)0.0;
                                this.allocationViewModel.SourceHours.OctAllocatedHours = this.EmployeeInformationList[0].October.ItemListIndex == 1 ? this.allocationViewModel.OctoberUnits : (double)0.0;
                                this.allocationViewModel.SourceHours.NovAllocatedHours = this.EmployeeInformationList[0].November.ItemListIndex == 1 ? this.allocationViewModel.NovemberUnits : (double)0.0;
                                this.allocationViewModel.SourceHours.DecAllocatedHours = this.EmployeeInformationList[0].December.ItemListIndex == 1 ? this.allocationViewModel.DecemberUnits : (double)0.0;

                                // Each code is the zero-based list index plus one, narrowed to
                                // short. Index 0 is stored as 1 and index 2 as 3, so the first
                                // list entry maps to code 1.
                                this.allocationViewModel.SourceHours.JanExemptCode = (short)(this.EmployeeInformationList[0].January.ItemListIndex + 1);
                                this.allocationViewModel.SourceHours.FebExemptCode = (short)(this.EmployeeInformationList[0].February.ItemListIndex + 1);
                                this.allocationViewModel.SourceHours.MarExemptCode = (short)(this.EmployeeInformationList[0].March.ItemListIndex + 1);
                                this.allocationViewModel.SourceHours.AprExemptCode = (short)(this.EmployeeInformationList[0].April.ItemListIndex + 1);
                                this.allocationViewModel.SourceHours.MayExemptCode = (short)(this.EmployeeInformationList[0].May.ItemListIndex + 1);
                                this.allocationViewModel.SourceHours.JunExemptCode = (short)(this.EmployeeInformationList[0].June.ItemListIndex + 1);
                                this.allocationViewModel.SourceHours.JulExemptCode = (short)(this.EmployeeInformationList[0].July.ItemListIndex + 1);
                                this.allocationViewModel.SourceHours.AugExemptCode = (short)(this.EmployeeInformationList[0].August.ItemListIndex + 1);
                                this.allocationViewModel.SourceHours.SepExemptCode = (short)(this.EmployeeInformationList[0].September.ItemListIndex + 1);
                                this.allocationViewModel.SourceHours.OctExemptCode = (short)(this.EmployeeInformationList[0].October.ItemListIndex + 1);
                                this.allocationViewModel.SourceHours.NovExemptCode = (short)(this.EmployeeInformationList[0].November.ItemListIndex + 1);
                                this.allocationViewModel.SourceHours.DecExemptCode = (short)(this.EmployeeInformationList[0].December.ItemListIndex + 1);

                                // Coverage codes come from row 1, which CreateEmployeeList builds
                                // as the coverage row. They use the same index-plus-one rule.
                                this.allocationViewModel.SourceHours.JanCoverageCode = (short)(this.EmployeeInformationList[1].January.ItemListIndex + 1);
                                this.allocationViewModel.SourceHours.FebCoverageCode = (short)(this.EmployeeInformationList[1].February.ItemListIndex + 1);
                                this.allocationViewModel.SourceHours.MarCoverageCode = (short)(this.EmployeeInformationList[1].March.ItemListIndex + 1);
                                this.allocationViewModel.SourceHours.AprCoverageCode = (short)(this.EmployeeInformationList[1].April.ItemListIndex + 1);
                                this.allocationViewModel.SourceHours.MayCoverageCode = (short)(this.EmployeeInformationList[1].May.ItemListIndex + 1);
                                this.allocationViewModel.SourceHours.JunCoverageCode = (short)(this.EmployeeInformationList[1].June.ItemListIndex + 1);
                                this.allocationViewModel.SourceHours.JulCoverageCode = (short)(this.EmployeeInformationList[1].July.ItemListIndex + 1);
                                this.allocationViewModel.SourceHours.AugCoverageCode = (short)(this.EmployeeInformationList[1].August.ItemListIndex + 1);
                                this.allocationViewModel.SourceHours.SepCoverageCode = (short)(this.EmployeeInformationList[1].September.ItemListIndex + 1);
                                this.allocationViewModel.SourceHours.OctCoverageCode = (short)(this.EmployeeInformationList[1].October.ItemListIndex + 1);
                                this.allocationViewModel.SourceHours.NovCoverageCode = (short)(this.EmployeeInformationList[1].November.ItemListIndex + 1);
                                this.allocationViewModel.SourceHours.DecCoverageCode = (short)(this.EmployeeInformationList[1].December.ItemListIndex + 1);

                                // Safe harbor codes come from row 3, not row 2. The order inside
                                // CreateEmployeeList fixes this, and changing that order changes
                                // which code lands in which field.
                                this.allocationViewModel.SourceHours.JanSafeHarborCode = (short)(this.EmployeeInformationList[3].January.ItemListIndex + 1);
                                this.allocationViewModel.SourceHours.FebSafeHarborCode = (short)(this.EmployeeInformationList[3].February.ItemListIndex + 1);
                                this.allocationViewModel.SourceHours.MarSafeHarborCode = (short)(this.EmployeeInformationList[3].March.ItemListIndex + 1);
                                this.allocationViewModel.SourceHours.AprSafeHarborCode = (short)(this.EmployeeInformationList[3].April.ItemListIndex + 1);
                                this.allocationViewModel.SourceHours.MaySafeHarborCode = (short)(this.EmployeeInformationList[3].May.ItemListIndex + 1);
                                this.allocationViewModel.SourceHours.JunSafeHarborCode = (short)(this.EmployeeInformationList[3].June.ItemListIndex + 1);
                                this.allocationViewModel.SourceHours.JulSafeHarborCode = (short)(this.EmployeeInformationList[3].July.ItemListIndex + 1);
                                this.allocationViewModel.SourceHours.AugSafeHarborCode = (short)(this.EmployeeInformationList[3].August.ItemListIndex + 1);
                                this.allocationViewModel.SourceHours.SepSafeHarborCode = (short)(this.EmployeeInformationList[3].September.ItemListIndex + 1);
                                this.allocationViewModel.SourceHours.OctSafeHarborCode = (short)(this.EmployeeInformationList[3].October.ItemListIndex + 1);
                                this.allocationViewModel.SourceHours.NovSafeHarborCode = (short)(this.EmployeeInformationList[3].November.ItemListIndex + 1);
                                this.allocationViewModel.SourceHours.DecSafeHarborCode = (short)(this.EmployeeInformationList[3].December.ItemListIndex + 1);

                                // Premium shares are taken directly from row 2's ItemValue rather
                                // than from a list index, because this row holds a value instead
                                // of a selection.
                                this.allocationViewModel.SourceHours.JanPremiumShare = EmployeeInformationList[2].January.ItemValue;
                                this.allocationViewModel.SourceHours.FebPremiumShare = EmployeeInformationList[2].February.ItemValue;
                                this.allocationViewModel.SourceHours.MarPremiumShare = EmployeeInformationList[2].March.ItemValue;
                                this.allocationViewModel.SourceHours.AprPremiumShare = EmployeeInformationList[2].April.ItemValue;
                                this.allocationViewModel.SourceHours.MayPremiumShare = EmployeeInformationList[2].May.ItemValue;
                                this.allocationViewModel.SourceHours.JunPremiumShare = EmployeeInformationList[2].June.ItemValue;
                                this.allocationViewModel.SourceHours.JulPremiumShare = EmployeeInformationList[2].July.ItemValue;
                                this.allocationViewModel.SourceHours.AugPremiumShare = EmployeeInformationList[2].August.ItemValue;
                                this.allocationViewModel.SourceHours.SepPremiumShare = EmployeeInformationList[2].September.ItemValue;
                                this.allocationViewModel.SourceHours.OctPremiumShare = EmployeeInformationList[2].October.ItemValue;
                                this.allocationViewModel.SourceHours.NovPremiumShare = EmployeeInformationList[2].November.ItemValue;
                                this.allocationViewModel.SourceHours.DecPremiumShare = EmployeeInformationList[2].December.ItemValue;

                                // Sends the edited existing record back through the parent. Any
                                // exception from the mapping above or from this call is recorded,
                                // and the save continues with the dependents.
                                this.mainViewModel.UpdateHourAllocationRecord(this.allocationViewModel.SourceHours);

                            }

                        }
                        catch (Exception ex)
                        {
                            // Recorded rather than rethrown, so the dependents below are still
                            // saved. The continuation later decides how the failure is reported.
                            caughtExceptions.Add(ex);
                        }

                        // Starts numbering after the highest stored sequence. Rows without a
                        // Source count as 0, and an empty list gives 0. For example, stored
                        // sequences 1 and 3 plus two new rows give the new rows 4 and 5, in list
                        // order.
                        int lastSeq = this.DependentsList.Count > 0 ? this.DependentsList.Max(d => (d.Source != null ? d.Source.DependentSequence : 0)) : 0;

                        // Iterates the bound collection from the background thread. Each dependent
                        // is saved on its own, so a failure affects only that dependent.
                        foreach (var dependent in this.DependentsList)
                        {
                            try
                            {
                                // if the source is null, this is a 'new' record
                                // else, this is an existing record
                                if (dependent.Source == null)
                                {
                                    uint numeric;
                                    // TryParse rejects empty text, signs, separators and values
                                    // above uint.MaxValue. Any of these is stored as 0, for
                                    // example text that contains dashes.
                                    // IsBlankDependentsDOBandSSN treats "0" as blank.
                                    if (!uint.TryParse(dependent.SSN, out numeric))
                                    {
                                        numeric = 0;
                                    }

                                    // A row with no Source is inserted with the next sequence
                                    // number. The increment happens before the cast to byte, so in
                                    // an unchecked context a sequence past 255 wraps to 0.
                                    // EmployeeId comes from the wrapped allocation's employee.
                                    PREmpDependents tempDependent = new PREmpDependents()
                                    {
                                        EmployeeId = this.Employee,
                                        PayrollYear = (ushort)this.Year,
                                        DependentSequence = (byte)(++lastSeq),
                                        DependentName = dependent.Name,
                                        DependentSSN = numeric,
                                        DependentDateOfBirth = dependent.DOB,
                                        JanCoverage = dependent.January,
                                        FebCoverage = dependent.February,
                                        MarCoverage = dependent.March,
                                        AprCoverage = dependent.April,
                                        MayCoverage = dependent.May,
                                        JunCoverage = dependent.June,
                                        JulCoverage = dependent.July,
                                        AugCoverage = dependent.August,
                                        SepCoverage = dependent.September,
                                        OctCoverage = dependent.October,
                                        NovCoverage = dependent.November,
                                        DecCoverage = dependent.December
                                    };

                                    // The new row keeps a null Source here. The dependents
                                    // returned at the end of the task, which replace the grid, are
                                    // what carry the stored records.
                                    this.mainViewModel.AddDependent(tempDependent);
                                }
                                else
                                {
                                    uint numeric;
                                    if (!uint.TryParse(dependent.SSN, out numeric))
                                    {
                                        numeric = 0;
                                    }

                                    // An existing row is saved by copying the grid values onto its
                                    // stored record in place. Its sequence number, employee and
                                    // year are not changed.
                                    dependent.Source.DependentName = dependent.Name;
                                    dependent.Source.DependentSSN = numeric;
                                    dependent.Source.DependentDateOfBirth = dependent.DOB;
                                    dependent.Source.JanCoverage = dependent.January;
                                    dependent.Source.FebCoverage = dependent.February;
                                    dependent.Source.MarCoverage = dependent.March;
                                    dependent.Source.AprCoverage = dependent.April;
                                    dependent.Source.MayCoverage = dependent.May;
                                    dependent.Source.JunCoverage = dependent.June;
                                    dependent.Source.JulCoverage = dependent.July;
                                    dependent.Source.AugCoverage = dependent.August;
                                    dependent.Source.SepCoverage = dependent.September;
                                    dependent.Source.OctCoverage = dependent.October;
                                    dependent.Source.NovCoverage = dependent.November;
                                    dependent.Source.DecCoverage = dependent.December;

                                    // Sends the updated stored record through the parent. An
                                    // exception here is collected and the loop moves on to the
                                    // next dependent.
                                    this.mainViewModel.UpdateDependent(dependent.Source);
                                }
                            }
                            catch (Exception ex)
                            {
                                // Collected just like the hour-record failure. A failure in one
                                // dependent does not undo earlier writes.
                                caughtExceptions.Add(ex);
                            }
                        }

                        // since we are done saving, refresh the view to show the newly modified or added hours
                        this.allocationViewModel = new AffordableCareActHourAllocationViewModel(this.allocationViewModel.SourceEmployee, this.mainViewModel.GetYearAllocationsForEmployee(this.Employee, this.Year));

                        // Runs after the wrapped allocation has been replaced with one built from
                        // stored data. Rebuilding the rows from it makes the grid show what was
                        // saved, and a new record now has a SourceHours, so the next save updates
                        // it.
                        this.CreateEmployeeList();

                        // still need to return a non-null value, or the calling portion will fail
                        return this.mainViewModel.GetDependentsForEmployee(this.allocationViewModel.Employee);
                    }, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).ContinueWith(t =>
                    {
                        try
                        {
                            // Rethrows a failure of the reload step. Failures collected during the
                            // writes did not fault the task, so they are checked separately below.
                            t.WaitAndUnwrapException();

                            // A single collected failure is rethrown as it is, so the view reports
                            // the original exception.
                            if (caughtExceptions.Count == 1)
                            {
                                throw (caughtExceptions[0]);
                            }

                            // Two or more failures are each logged without being shown. One
                            // generic exception is then reported to the user, so the user sees one
                            // message instead of one per failed row.
                            if (caughtExceptions.Count > 0)
                            {
                                foreach (var ex in caughtExceptions)
                                {
                                    this.OnLogException(ex);
                                }

                                throw new ApplicationException(Resources.IDS_ACA_SAVE_GENERICERROR);
                            }

                            // Reached only when every write succeeded. The grid is replaced with
                            // the freshly loaded dependents, so newly inserted rows now carry
                            // their stored Source.
                            this.DependentsList = new ObservableCollection<EmployeeDependentViewModel>(t.Result);

                            // requery hour allocations so that the main view refreshes
                            this.mainViewModel.LoadHourAllocationsForEmployeeCommand.ExecuteAsync(this.allocationViewModel.Employee);
                        }
                        // Handle the exception, and notify the user
                        catch (Exception ex)
                        {
                            // Reports the failure and clears busy. When any write failed, the grid
                            // keeps its edited rows and the parent is not asked to reload.
                            this.OnException(ex);

                            this.OnBusy(false);
                        }

                        // because we are working with values that are asscoiated with uicontrols, we have to specify the syncronization context here?
                    }, TaskScheduler.FromCurrentSynchronizationContext());
                  
                }));
            }
        }

        /// <summary>
        /// Checks the dependents list for null or empty names
        /// </summary>
        /// <returns></returns>
        private bool ValidateDependentNames()
        {
            // Returns at the first dependent whose name is null or empty. An empty list passes. A
            // name of only spaces also passes, because only IsNullOrEmpty is checked.
            bool allNamesFilled = true;

            foreach (var dependent in this.DependentsList)
            {
                if (string.IsNullOrEmpty(dependent.Name))
                {
                    allNamesFilled = false;
                    break;
                }
            }

            return allNamesFilled;
        }

        /// <summary>
        /// Checks the dependents list for null or empty SSN and DOB
        /// </summary>
        /// <returns></returns>
        private bool IsBlankDependentsDOBandSSN()
        {
            // Counts the blank fields for each dependent on its own, reset at the start of every
            // pass, so blanks spread across different dependents never add up.
            int SSOnlyBlankCount;

            foreach (var dependent in this.DependentsList)
            {
                SSOnlyBlankCount = 0;

                // An SSN counts as blank when it is null, empty or exactly "0". "0" matches how an
                // unparsable SSN is stored during a save.
                if (string.IsNullOrEmpty(dependent.SSN) || (dependent.SSN == "0"))
                {
                    SSOnlyBlankCount++;
                }

                if (!dependent.DOB.HasValue)
                {
                    SSOnlyBlankCount++;
                }

                // Both fields blank on the same dependent give a count of 2. For example, an SSN
                // of "0" with no date of birth returns true at once. A blank SSN with a date of
                // birth gives 1 and the loop continues.
                if (SSOnlyBlankCount == 2)
                {
                    return true;
                }

            }

            // Reached when the list is empty or when every dependent has an SSN or a date of
            // birth.
            return false;
        }

        // <summary>
        // Get or sets the current ACA year
        // </summary>
        public int Year { get; set; }

        #endregion

        #region Public View-Related Methods

        /// <summary>
        /// the view associated to this view model
        /// </summary>
        public IAffordableCareActHourAllocationDetailsViewModelView View { get; set; }

        /// <summary>
        /// the list of EmployeeInformationViewModel items
        /// </summary>
        public IList<EmployeeInformationViewModel> EmployeeInformationList
        {
            get
            {
                return this.employeeInformationList;
            }

            // The setter is private so only CreateEmployeeList replaces the rows. The check
            // compares references, so assigning the same list instance raises no notification.
            private set
            {
                if (value != this.employeeInformationList)
                {
                    this.employeeInformationList = value;
                    this.RaisePropertyChanged("EmployeeInformationList");
                }
            }
        }

        /// <summary>
        /// the ObservableCollection of EmployeDependentViewModel items
        /// </summary>
        public ObservableCollection<EmployeeDependentViewModel> DependentsList
        {
            get
            {
                return this.dependentsList;
            }

            private set
            {
                // Same reference check as the rows. Commands assign a new collection, while
                // single-row changes go through Add and Remove on the existing one.
                if (value != this.dependentsList)
                {
                    this.dependentsList = value;
                    this.RaisePropertyChanged("DependentsList");
                }
            }
        }
        
        /// <summary>
        /// the header bind for the employee
        /// </summary>
        public string EmployeeLabel
        {
            get
            {
                // Read from the parent each time it is accessed rather than stored here.
                return this.mainViewModel.EmployeeLabel;
            }
        }

        /// <summary>
        /// get the bound Employee identifier
        /// </summary>
        public string Employee
        {
            get
            {
                // Read from the wrapped allocation each time. After a save replaces that
                // allocation, this returns the new allocation's employee.
                return this.allocationViewModel.Employee;
            }
        }

        /// <summary>
        /// Get the bound Employee Name
        /// </summary>
        public string EmployeeName
        {
            get
            {
                return this.allocationViewModel.EmployeeName;
            }
        }

        #region Commands

        ICommand _helpCommand = null;

        /// <summary>
        /// Command to display the associated help topic for this view
        /// </summary>
        public ICommand HelpCommand
        {
            get
            {
                // Created on first access. It does nothing while no view is attached, and
                // otherwise passes the fixed help topic path to the view.
                return _helpCommand ?? (_helpCommand = new RelayCommand((param) =>
                {
                    if (View != null)
                    {
                        View.ShowHelp(_helpTopic);
                    }
                }));
            }
        }
        #endregion

        #region View-Based Notifications

        /// <summary>
        /// Handles or displays messages for this instance
        /// </summary>
        /// <param name="message">Message content.</param>      
        public void OnMessage(string message)
        {
            // Message and error notifications do nothing when no view is attached or the message
            // is null or empty.
            if (View != null && !string.IsNullOrEmpty(message))
            {
                View.ShowMessage(message);
            }
        }

        public void OnError(string message)
        {
            if (View != null && !string.IsNullOrEmpty(message))
            {
                View.ShowError(message);
            }
        }

        /// <summary>
        /// Handles notification that a prompt shold be created
        /// </summary>
        public bool OnShowPromptMessage(string message)
        {
            // Returns the user's answer when a view is attached and the message is not empty.
            if (View != null && !string.IsNullOrEmpty(message))
            {
                return View.ShowPromptMessage(message);
            }

            // With no view or no message, this returns true, which the save command treats as
            // permission to continue.
            return true;
        }

        /// <summary>
        /// Handles notification of an exception
        /// </summary>
        /// <param name="ex">Exception object or null</param>      
        public void OnException(Exception ex)
        {
            // A null exception or a missing view is ignored, so callers can pass a failure through
            // without checking first.
            if (View != null && ex != null)
            {
                View.HandleException(ex);
            }
        }

        /// <summary>
        /// Logs an exception object that the UI does not show (log only)
        /// </summary>
        /// <param name="ex">Exception object or null</param>      
        public void OnLogException(Exception ex)
        {
            // Used by the save continuation when several failures are collected: each one is
            // logged without being shown, before one generic error is reported.
            if (View != null && ex != null)
            {
                View.LogExceptionAndStackTrace(ex);
            }

        }

        /// <summary>
        /// Adds an unsaved row to the grid and returns it. It has no Source, so the next save
        /// inserts it with a new sequence number. Its name length limit is taken from the parent.
        /// </summary>
        public EmployeeDependentViewModel CreateNewDependentForInsert()
        {
            EmployeeDependentViewModel newItem = new EmployeeDependentViewModel();
            newItem.NameLength = this.mainViewModel.GetDependentNameLength();

            this.DependentsList.Add(newItem);

            return newItem;
        }

        /// <summary>
        /// Removes a dependent in the grid on this View.
        /// </summary>
        /// <param name="item">The item.</param>
        public Task RemoveDependentAsync(EmployeeDependentViewModel item)
        {
            // Busy is raised on the calling thread, then the delete runs on the thread pool and
            // the grid is updated in a continuation on the captured synchronization context.
            this.OnBusy(true);

            return Task.Factory.StartNew(() =>
            {
                // Only a row with a stored Source is deleted from the store. An unsaved row, or a
                // null item, skips the delete, and the continuation still removes an unsaved row
                // from the grid.
                if (item != null && item.Source != null)
                {
                    this.mainViewModel.DeleteDependent(item.Source);
                }
            }, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).ContinueWith(t =>
            {
                try
                {
                    // If the delete failed, this rethrows. The row then stays in the grid and the
                    // failure is reported through OnException.
                    t.WaitAndUnwrapException();

                    // The Contains check makes a second removal of the same row, or a row already
                    // gone after a refresh, do nothing.
                    if (this.DependentsList.Contains(item))
                    {
                        this.DependentsList.Remove(item);
                    }
                }
                catch (Exception ex)
                {
                    this.OnException(ex);
                }
                finally
                {
                    // Busy is cleared whether the delete succeeded or failed.
                    this.OnBusy(false);
                }
                // because we are working with values that are asscoiated with uicontrols, we have to specify the syncronization context here?
            }, TaskScheduler.FromCurrentSynchronizationContext());

        }
        
        #endregion

        #region notification of changes

        /// <summary>
        /// handles notification that a command is in process
        /// </summary>
        /// <param name="state"></param>
        private void OnBusy(bool state)
        {
            // Reads the delegate once into a local, so a handler removed on another thread between
            // the null check and the call cannot leave a null to invoke.
            EventHandler<GenericEventArgs<bool>> busyEvent = this.isBusy;

            if (busyEvent != null)
            {
                busyEvent(this, new GenericEventArgs<bool>(state));
            }
        }

        #endregion

        private void CreateEmployeeList()
        {
            // Builds the four rows in the order that the save command reads by position: 0 status,
            // 1 coverage, 2 premium share, 3 safe harbor. Each row is given both parents, and a
            // new list replaces the old one, so the setter raises a change notification.
            this.EmployeeInformationList = new List<EmployeeInformationViewModel>
            {
                new EmployeeInformationViewModel(EmployeeInformationType.ACAStatus, this.mainViewModel, this.allocationViewModel),
                new EmployeeInformationViewModel(EmployeeInformationType.ACACoverage, this.mainViewModel, this.allocationViewModel),
                new EmployeeInformationViewModel(EmployeeInformationType.ACAPremiumShare, this.mainViewModel, this.allocationViewModel),
                new EmployeeInformationViewModel(EmployeeInformationType.ACASafeHarbor, this.mainViewModel, this.allocationViewModel)
            };
        }
        #endregion
    }
}
