/*
 * Opens the ACA hour allocations window for the native host over COM. The launcher builds the view
 * model from four payroll repositories and a custom descriptions repository; each payroll
 * repository is opened on the current session's company data folder and the same payroll master
 * file number. It then shows the window modeless, owned by the process's main window. Any
 * exception from building or showing the window appears in a message box and is not returned to
 * the host.
 */
namespace Sage.CRE300.AccountingUI.AffordableCareAct
{
    using Sage.CRE300.Accounting;
    using Sage.CRE300.AccountingUI.AffordableCareAct.ViewModel;
    using Sage.CRE300.AccountingUI.Interfaces;
    using Sage.CRE300.AcctgInfrastructure.Repositories;
    using Sage.CRE300.AcctgInfrastructure.Services;
    using Sage.Data.CRE;
    using System;
    using System.Runtime.InteropServices;
    using System.Windows;
    using System.Windows.Interop;

    /// <summary>
    /// ClassInterfaceType.None exposes only the launcher interface to COM; the ProgId and Guid let
    /// the host create this class.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [ProgId("AffordableCareActHourAllocationsWindowLauncher")]
    [Guid("4E0C8B63-2F1A-4D7B-9C55-7A0E3B9D21C6")]
    public class AffordableCareActHourAllocationsWindowLauncher : IAffordableCareActHourAllocationsWindowLauncher
    {
        /// <summary>
        /// Builds the payroll repositories and services and shows AffordableCareActHourAllocationsWindow.
        /// </summary>
        public void LaunchAffordableCareActHourAllocationsWindow(int prmFileNum, IEndTaskNotifier endTaskNotifier)
        {
            try
            {
                AffordableCareActHourAllocationsWindow window =
                    new AffordableCareActHourAllocationsWindow(CreateViewModel(prmFileNum), endTaskNotifier);

                WindowInteropHelper helper = new WindowInteropHelper(window);
                // Owning the window by the host's main window keeps it above the host. Show
                // returns at once, so this method returns while the window stays open.
                helper.Owner = System.Diagnostics.Process.GetCurrentProcess().MainWindowHandle;
                window.Show();
            }
            catch (Exception e)
            {
                // Only the message text is shown; the host gets no error back.
                MessageBox.Show(e.Message);
            }
        }

        /// <summary>
        /// The window's view model over the PR services of the open payroll master file.
        /// </summary>
        public static AffordableCareActHourAllocationsViewModel CreateViewModel(int prmFileNum)
        {
            // Every repository below opens on this folder with the same prmFileNum, so they all
            // read one company's payroll file.
            string strPath = CRESessionFactory.GetCRESession().CompanyDataFolder;

            PREmpAllocatedHoursRepository repoHours = new PREmpAllocatedHoursRepository();
            repoHours.OpenSession(strPath, prmFileNum);

            PREmployeeRepository repoEmployee = new PREmployeeRepository();
            repoEmployee.OpenSession(strPath, prmFileNum);

            PREmpDependentsRepository repoDependents = new PREmpDependentsRepository();
            repoDependents.OpenSession(strPath, prmFileNum);

            PRMasterSettingsRepository repoSettings = new PRMasterSettingsRepository();
            repoSettings.OpenSession(strPath, prmFileNum);

            // The custom descriptions repository is passed without opening a session.
            return new AffordableCareActHourAllocationsViewModel(new CustomDescriptionsRepository(),
                new PREmpAllocatedHoursService(repoHours), new PREmployeeService(repoEmployee),
                new PREmpDependentsService(repoDependents), new PRMasterSettingsService(repoSettings));
        }
    }
}
