using System.Runtime.InteropServices;
using Sage.CRE300.AccountingUI.Interfaces;

namespace Sage.CRE300.AccountingUI.ReceiveableElectronicPayments
{
    /// <summary>
    /// COM entry the native host calls to open the Manage Receivable Electronic Payments window.
    /// </summary>
    [ComVisible(true)]
    public interface IManageReceivableElectronicPayWindowLauncher
    {
        void LaunchManageReceivableElectronicPayWindow(int taskID, int cmmFileNum, int araFileNum, int armFileNum, int arsFileNum,
            int jcmFileNum, int cncFileNum, int newARTFileNum, int glmFileNum, int masterTXMFileNum, int currentARTFileNum,
            int newJCTFileNum, int currentJCTFileNum, int newGLTFileNum, int currentGLTFileNum, int activeCNTFileNum,
            int registerCMTFileNum, IEndTaskNotifier endTaskNotifier);
    }
}

namespace Sage.CRE300.AccountingUI.JC
{
    /// <summary>
    /// COM entry the native host calls to open the job setup window.
    /// </summary>
    [ComVisible(true)]
    public interface IJCJobSetupWindowLauncher
    {
        void LaunchSetupWindow(int fileNum);
    }

    /// <summary>
    /// COM entry the native host calls to open the job cost setup window.
    /// </summary>
    [ComVisible(true)]
    public interface IJobCostSetupWindowLauncher
    {
        void LaunchJobCostSetupWindow(int jcmFileNum);
    }
}

namespace Sage.CRE300.AccountingUI.AffordableCareAct
{
    /// <summary>
    /// COM entry the native host calls to open the ACA hour allocations window.
    /// </summary>
    [ComVisible(true)]
    public interface IAffordableCareActHourAllocationsWindowLauncher
    {
        void LaunchAffordableCareActHourAllocationsWindow(int prmFileNum, IEndTaskNotifier endTaskNotifier);
    }
}
