/*
 * Creates and shows the Manage Receivable Electronic Payments window for a COM caller, which
 * passes a task id, a set of data file numbers and an end-task notifier. It reads the company data
 * folder from the current session and opens one repository per data file on that folder. It then
 * wires the repositories into services, passes the services to ManageREPViewModel, and shows
 * ManageReceivableElectronicPayWindow modelessly, owned by the process main window. Each
 * repository's OpenSession runs before the service that receives it is built. Any exception during
 * setup or showing ends in a message box instead of reaching the caller.
 */
namespace Sage.CRE300.AccountingUI.ReceiveableElectronicPayments
{
    using Sage.CRE300.AcctgInfrastructure.Repositories;
    using Sage.CRE300.AcctgInfrastructure.Services;
    using Sage.CRE300.AccountingCore.Services;
    using Sage.CRE300.Accounting;
    using Sage.CRE300.AccountingUI.ReceiveableElectronicPayments;
    using Sage.CRE300.AccountingUI.Utilities;
    using Sage.CRE300.AccountingUI.ReceiveableElectronicPayments.ViewModel;
    using Sage.CRE300.AccountingUI.ReceiveableElectronicPayments.ViewModel.Helpers;
    using Sage.CRE300.AccountingUI.Interfaces;
    using Sage.CRE300.AcctgInfrastructure.Interfaces;
    using Sage.Data.CRE;
    using System;
    using System.Runtime.InteropServices;
    using System.Windows;
    using System.Windows.Interop;

    using AccoutingCore = Sage.CRE300.AccountingCore;
    using SageData = Sage.Data.CRE;
    using AcctgInfrastructure = Sage.CRE300.AcctgInfrastructure;
    using ServiceInterface = Sage.CRE300.AcctgInfrastructure.Interfaces.Service_Interfaces;
    using SDKCore = Sage.Business.CRE;

    /// <summary>
    /// With ClassInterfaceType.None, COM clients reach this class only through
    /// IManageReceivableElectronicPayWindowLauncher. The ProgId and Guid give it a fixed
    /// registration identity.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [ProgId("ManageReceivableElectronicPayWindowLauncher")]
    [Guid("6BCEF07D-63DD-4D27-AD99-D26936DF2889")]
    public class ManageReceivableElectronicPayWindowLauncher : IManageReceivableElectronicPayWindowLauncher
    {
        /// <summary>
        /// Builds the repositories and services and shows ManageReceivableElectronicPayWindow.
        /// </summary>
        public void LaunchManageReceivableElectronicPayWindow(int taskID,
                                                                int cmmFileNum,
                                                                int araFileNum,
                                                                int armFileNum,
                                                                int arsFileNum,
                                                                int jcmFileNum,
                                                                int cncFileNum,
                                                                int newARTFileNum,
                                                                int glmFileNum,
                                                                int masterTXMFileNum,
                                                                int currentARTFileNum,
                                                                int newJCTFileNum,
                                                                int currentJCTFileNum,
                                                                int newGLTFileNum,
                                                                int currentGLTFileNum,
                                                                int activeCNTFileNum,
                                                                int registerCMTFileNum,
                                                                IEndTaskNotifier endTaskNotifier)
        {
            // The method returns void, so a COM caller gets no failure signal. Any exception
            // raised below is reduced to the message box in the catch block.
            try
            {
                // Every OpenSession call below pairs this folder with one of the file numbers
                // passed in.
                string strPath = CRESessionFactory.GetCRESession().CompanyDataFolder;

                // Setup repositories and data access services.  
                AccoutingCore.Interfaces.IReceivableElectronicPaymentRepository repoElecPayment = new ARElectronicPaymentRepository();
                // araFileNum backs six repositories here: electronic payment, deposit item,
                // deposit, status, distribution and activity. This one is not in a using block,
                // unlike the CM master and AR master repositories.
                repoElecPayment.OpenSession(strPath, araFileNum);

                // repoCMMaster is disposed when this block exits. The block exits straight after
                // window.Show() returns, and Show does not wait for the window to close.
                using (CMMasterRepository repoCMMaster = new CMMasterRepository())
                {
                    repoCMMaster.OpenSession(strPath, cmmFileNum);

                    AccoutingCore.Interfaces.IARDepositItemRepository repoDeposit = new ARDepositItemRepository();
                    repoDeposit.OpenSession(strPath, araFileNum);

                    AccoutingCore.Interfaces.IARDepositRepository repoARDeposit = new AcctgInfrastructure.Repositories.ARDepositRepository();
                    repoARDeposit.OpenSession(strPath, araFileNum);
                    AccoutingCore.Interfaces.IARDepositService depositService = new AccoutingCore.Services.ARDepositService(repoARDeposit);

                    AccoutingCore.Interfaces.ISPSFeeRepository repoSPSFee = new AcctgInfrastructure.Repositories.SPSFeeRepository();
                    repoSPSFee.OpenSession(strPath, 0);   // 2nd param doesn't matter for SPSFee.

                    AccoutingCore.Interfaces.ISPSPaymentTypeRepository repoSPSPaymentType = new AcctgInfrastructure.Repositories.SPSPaymentTypeRepository();
                    // The payment type repository also opens with file number 0, like the SPS fee
                    // repository.
                    repoSPSPaymentType.OpenSession(strPath, 0);

                    AccoutingCore.Interfaces.IMerchantAccountRepository repoMerchantAcct = new AcctgInfrastructure.Repositories.MerchantAccountRepository();
                    // The merchant account repository opens on the same cmmFileNum as
                    // repoCMMaster.
                    repoMerchantAcct.OpenSession(strPath, cmmFileNum);

                    // The settings service gets its own RepositoryUnitOfWork on the company
                    // folder. REPService is given a separate instance further down.
                    AccoutingCore.Interfaces.ISagePaymentSettingsService sagePaymentSettingsService = new SagePaymentSettingsService(repoMerchantAcct, new Sage.CRE300.AcctgInfrastructure.Repositories.RepositoryUnitOfWork(strPath));

                    using (ARMasterRepository repoMaster = new ARMasterRepository())
                    {
                        // armFileNum backs the AR master, SPS customer fields, processing settings
                        // and ARM settings repositories. It is also given to ARGLAccountService
                        // and the posting service.
                        repoMaster.OpenSession(strPath, armFileNum);

                        AccoutingCore.Interfaces.IARCustomerFieldsForSPSRepository repoARCustomerFieldsForSPS = new ARCustomerFieldsForSPSRepository();
                        repoARCustomerFieldsForSPS.OpenSession(strPath, armFileNum);

                        // This customer service is shared by SPSAndREPHelper and the view model,
                        // so both read customers through the same two repositories.
                        ARCustomerService customerService = new ARCustomerService(repoMaster, repoARCustomerFieldsForSPS);

                        // This bank account service instance goes to the distribution service, the
                        // cash receipt service, the helper and the view model.
                        CMBankAccountService cmBankAccountService = new CMBankAccountService(repoCMMaster);

                        SPSService spsService = new SPSService();

                        // REPService uses the same repoElecPayment and repoDeposit instances that
                        // are opened above. repoDeposit is also handed to the cash receipt
                        // service.
                        REPService repService = new REPService(repoElecPayment, repoDeposit, new RepositoryUnitOfWork(strPath));

                        TaskSecurityService taskSecurityService = new TaskSecurityService();

                        ARBatchRepository repoBatch = new ARBatchRepository();
                        // newARTFileNum backs the batch, transaction and ARTGeneralSettings
                        // repositories. currentARTFileNum is passed only to the posting service.
                        repoBatch.OpenSession(strPath, newARTFileNum);

                        ARTransactionRepository repoTransaction = new ARTransactionRepository();
                        repoTransaction.OpenSession(strPath, newARTFileNum);

                        ARStatusRepository repoARStatus = new ARStatusRepository();
                        repoARStatus.OpenSession(strPath, araFileNum);

                        AccoutingCore.Interfaces.IARDistributionRepository repoARDistribution = new ARDistributionRepository();
                        repoARDistribution.OpenSession(strPath, araFileNum);

                        AccoutingCore.Interfaces.IARActivityRepository repoARActivity = new ARActivityRepository();
                        repoARActivity.OpenSession(strPath, araFileNum);

                        AccoutingCore.Interfaces.IARTGeneralSettingsRepository repoARTSettings = new ARTGeneralSettingsRepository();
                        repoARTSettings.OpenSession(strPath, newARTFileNum);

                        AccoutingCore.Interfaces.IARMProcessingSettingsRepository repoARMProcessingSettings = new Sage.CRE300.AcctgInfrastructure.Repositories.ARMProcessingSettingsRepository();
                        repoARMProcessingSettings.OpenSession(strPath, armFileNum);

                        // Setup and initialize dependencies.
                        SDKCore.ICompanyInfo companyInfo = new SDKCore.CompanyInfoServices().GetCompanyInfo();

                        AccoutingCore.Interfaces.IARMSettingsRepository repoARMSettings = new Sage.CRE300.AcctgInfrastructure.Repositories.ARMSettingsRepository();
                        repoARMSettings.OpenSession(strPath, armFileNum);
                        AcctgInfrastructure.Services.ARMSettingsService settingsService = new AcctgInfrastructure.Services.ARMSettingsService(repoARMSettings);

                        ARCashReceiptBatchService batchService = new Sage.CRE300.AcctgInfrastructure.Services.ARCashReceiptBatchService(repoBatch, repoARMProcessingSettings);
                        // The GL account service takes raw file numbers rather than an opened
                        // repository.
                        ARGLAccountService GLAccountService = new ARGLAccountService(armFileNum, glmFileNum);
                        DatabaseTransactionService transactionService = new DatabaseTransactionService();
                        ARCashReceiptDistributionService distService = new Sage.CRE300.AcctgInfrastructure.Services.ARCashReceiptDistributionService(repoARDistribution, companyInfo, cmBankAccountService, GLAccountService);
                        ARCashReceiptTransactionService transService = new Sage.CRE300.AcctgInfrastructure.Services.ARCashReceiptTransactionService(repoTransaction, settingsService);
                        // The posting service receives the task id and every file number except
                        // arsFileNum and cncFileNum.
                        ARPostingService postingService = new ARPostingService(taskID,
                                                            armFileNum,
                                                            masterTXMFileNum,
                                                            newARTFileNum,
                                                            currentARTFileNum,
                                                            araFileNum,
                                                            jcmFileNum,
                                                            newJCTFileNum,
                                                            currentJCTFileNum,
                                                            glmFileNum,
                                                            newGLTFileNum,
                                                            currentGLTFileNum,
                                                            activeCNTFileNum,
                                                            cmmFileNum,
                                                            registerCMTFileNum);
                        // The cash receipt service combines the batch, distribution and
                        // transaction services with the posting service. It also takes the same
                        // repoARDeposit used by depositService, so both work through one opened
                        // session.
                        ARCashReceiptService cashReceiptService = new ARCashReceiptService(batchService, distService, transService, repoARDeposit, repoDeposit
                                                                                           , repoARStatus, repoARDistribution, repoARActivity, repoARTSettings, companyInfo, cmBankAccountService
                                                                                           , settingsService, GLAccountService, transactionService, postingService);

                        // Create contact service
                        AccoutingCore.Interfaces.IARContactRepository repoARContact = new ARContactRepository();
                        // arsFileNum is used only by this contact repository.
                        repoARContact.OpenSession(strPath, arsFileNum);

                        AcctgInfrastructure.Services.ARContactService contactService = new AcctgInfrastructure.Services.ARContactService(repoARContact);

                        // Create job description service
                        AccoutingCore.Interfaces.IJCJobDescriptionRepository repoJCJobDesc = new JCJobDescriptionRepository();
                        repoJCJobDesc.OpenSession(strPath, jcmFileNum);

                        AcctgInfrastructure.Services.JCJobDescriptionService jobDescService = new AcctgInfrastructure.Services.JCJobDescriptionService(repoJCJobDesc);

                        AccoutingCore.Interfaces.ICNContractDescriptionRepository repoCNContractDesc = new CNContractDescriptionRepository();
                        // cncFileNum is used only by this contract description repository.
                        repoCNContractDesc.OpenSession(strPath, cncFileNum);

                        AcctgInfrastructure.Services.CNContractDescriptionService contractDescService = new AcctgInfrastructure.Services.CNContractDescriptionService(repoCNContractDesc);

                        // One MessagePresentation instance is shared by the helper and the view
                        // model.
                        IMessagePresentation message = new MessagePresentation();

                        SPSAndREPHelper paymentSettingHepler = new SPSAndREPHelper(sagePaymentSettingsService, spsService, repService
                            , cmBankAccountService, customerService, message);

                        // GLFileNum is set through a property after construction, so the helper
                        // lacks it until this line runs.
                        paymentSettingHepler.GLFileNum = glmFileNum;

                        // Create View Model
                        ManageREPViewModel viewModel =
                            new ManageREPViewModel(depositService, sagePaymentSettingsService, customerService, cmBankAccountService, spsService, repService, taskSecurityService, cashReceiptService, contactService, jobDescService, contractDescService, paymentSettingHepler, message,companyInfo,GLAccountService);

                        // Create Form and provide some priming.
                        ManageReceivableElectronicPayWindow window =
                            new ManageReceivableElectronicPayWindow(viewModel, endTaskNotifier);

                        // The window constructor already holds the view model. Assigning View
                        // completes the two-way link, so the view model can call back into the
                        // window.
                        viewModel.View = window;


                        // MainWindowHandle is IntPtr.Zero when the process has no visible main
                        // window. In that case the owner assigned below is empty.
                        IntPtr taskHandle = System.Diagnostics.Process.GetCurrentProcess().MainWindowHandle;
                        WindowInteropHelper helper = new WindowInteropHelper(window);
                        // Making the native window the owner keeps the WPF window above it and
                        // minimizes it along with the owner.
                        helper.Owner = taskHandle;
                        // Show is modeless and returns immediately. The endTaskNotifier was handed
                        // to the window, not kept here.
                        window.Show();
                    }
                }

            }
            catch (Exception e)
            {
                // Only the message text is shown, with no caption. The exception is not rethrown.
                MessageBox.Show(e.Message);
            }
        }
    }
}
