/*
 * Lets a COM client open a modal setup window for one job file number. It reads the company data
 * folder from the current session and opens two job field repositories on that folder and number.
 * It then builds a view model from both repositories, initializes it, and shows it in a setup
 * window. Any failure along the way ends as a message box.
 */
#region The code of AOF pickup (2014.03.05)

using System;
using System.Runtime.InteropServices;
using System.Windows;
using Sage.CRE300.AccountingUI.Setup;
using Sage.CRE300.AcctgInfrastructure.Repositories;
using Sage.Data.CRE;

namespace Sage.CRE300.AccountingUI.JC
{
    /// <summary>
    /// Summary description for JCJobSetupWindowLauncher.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisibleAttribute(true)]
    [ProgId("JCJobSetupWindowLauncher")]
    [Guid("b2a2c245-43a5-4ede-b364-991a75e3ad14")]
    public class JCJobSetupWindowLauncher : IJCJobSetupWindowLauncher
    {
        public void LaunchSetupWindow(int fileNum)
        {
            try
            {
                var dataDir = CRESessionFactory.GetCRESession().CompanyDataFolder;

                var allFieldsRepository = new JobAllFieldsRepository();
                // Both repositories are opened on the same folder and file number before the view
                // model receives them.
                allFieldsRepository.OpenSession(dataDir, fileNum);

                var listFieldsRepository = new JobListFieldsRepository();
                listFieldsRepository.OpenSession(dataDir, fileNum);

                var viewModel = new JCJobSetupViewModel(allFieldsRepository, listFieldsRepository);
                viewModel.InitializeModel();

                var window = new SetupWindow(viewModel);
                // ShowDialog blocks until the user closes the window, so this method returns only
                // after setup ends.
                window.ShowDialog();
            }
            catch (Exception ex)
            {
                // Exceptions from any step above are shown to the user here and are not passed
                // back to the COM caller.
                MessageBox.Show(ex.Message);
            }
        }

        //Default constructor for COM ("Type.GetType(progId, true)" fail if missing)
        public JCJobSetupWindowLauncher()
        {
        }
    }
}

#endregion
