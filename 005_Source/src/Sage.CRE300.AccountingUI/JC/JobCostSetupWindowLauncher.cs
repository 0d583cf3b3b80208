/*
 * Opens the job cost setup dialog, through COM, for one job cost file number. It reads the current
 * session's company data folder, opens two repositories on that folder and file number, and builds
 * and initializes a view model from them. It then shows the window modally, so the call returns
 * only after the dialog closes.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using Sage.CRE300.AcctgInfrastructure.Repositories;
using Sage.Data.CRE;

namespace Sage.CRE300.AccountingUI.JC
{
    [ClassInterfaceAttribute(ClassInterfaceType.None), ComVisible(true)]
    [ProgId("JobCostSetupWindowLauncher"), Guid("CF084869-0EFC-48B3-9F3E-59083D06DFC7")]

    public class JobCostSetupWindowLauncher :IJobCostSetupWindowLauncher
    {
        public void LaunchJobCostSetupWindow(int jcmFileNum)
        {
            try
            {
                var dataDir = CRESessionFactory.GetCRESession().CompanyDataFolder;

                var jobAllFieldsRepository = new JobAllFieldsRepository();
                jobAllFieldsRepository.OpenSession(dataDir, jcmFileNum);

                var jobListFieldsRepository = new JobListFieldsRepository();
                jobListFieldsRepository.OpenSession(dataDir, jcmFileNum);

                var viewModel = new JobCostSetupViewModel(jobAllFieldsRepository, jobListFieldsRepository);
                viewModel.InitializeModel();

                var window = new JobCostSetupWindow(viewModel);
                window.ShowDialog();
            }
            catch (Exception ex)
            {
                // Any failure is shown as a message box with only the exception's message and is
                // not rethrown, including a failure while opening a repository or initializing the
                // model.
                MessageBox.Show(ex.Message);
            }
            
        }
    }
}
