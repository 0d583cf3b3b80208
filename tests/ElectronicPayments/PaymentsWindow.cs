/*
 * PaymentsWindow seeds a ReceivablesFolder with customer C1, merchant account M1 and two deposit
 * item types. It starts a gateway on a free loopback port and builds ManageREPViewModel as the
 * launcher does, with View as the message presentation. Tests reach pages through Page<T>, take
 * payments through NewPayment and remove rights through Refuse. Dispose stops the gateway. View
 * implements every page view interface. It answers yes to every question, keeps each error,
 * message and exception text in Messages, records dialog close results, and hands each launched
 * dialog to the Dialog delegate, casting the result to the type that view method returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Enterprise.Tests.AcctgInfrastructure;
using Sage.Business.CRE;
using Sage.CRE300.Accounting;
using Sage.CRE300.AccountingCore.Entities;
using Sage.CRE300.AccountingUI.MvvmInfrastructure;
using Sage.CRE300.AccountingUI.ReceiveableElectronicPayments;
using Sage.CRE300.AccountingUI.ReceiveableElectronicPayments.ViewModel;
using Sage.CRE300.AccountingUI.ReceiveableElectronicPayments.ViewModel.Helpers;
using Sage.CRE300.AcctgInfrastructure.Interfaces;
using Sage.CRE300.AcctgInfrastructure.Repositories;
using Sage.CRE300.AcctgInfrastructure.Services;
using Sage.Data.CRE.Transactional;
using SPSGateway;
using Core = Sage.CRE300.AccountingCore;

namespace Enterprise.Tests.ElectronicPayments
{
    /// <summary>
    /// The electronic payments window's view model on a folder with customer C1 ("Acme"), its two open invoices
    /// (100 and 50), AR bank account 1010 and its merchant account M1, deposit item types Check and Card (key K1, known to the gateway stand-in);
    /// built as ManageReceivableElectronicPayWindowLauncher builds it (the window itself is WPF). The views are
    /// <see cref="View"/>, a user who answers yes and whose messages are kept.
    /// </summary>
    internal sealed class PaymentsWindow : IDisposable
    {
        /// <summary>
        /// Serves the merchant ID and key pairs given in the constructor and is disposed with the
        /// window.
        /// </summary>
        private readonly Gateway _gateway;

        public PaymentsWindow()
        {
            // The folder's Cmm, Ara, Arm and Art handles are passed to Launch below.
            Data = new ReceivablesFolder();
            Data.Sql("INSERT INTO ARM_MASTER_CUSTOMER (CUST, CNAME, CADD1, CCITY) VALUES ('C1', 'Acme', '1 Main St', 'Portland')");
            // MABANK ties merchant M1, with key K1, to AR bank account 1010.
            Data.Sql("INSERT INTO CMM_MASTER_MERCHANT_ACCOUNT (MAID, MASPSID, MASPSKY, MABANK, MADSTMP, MATSTMP) VALUES ('1', 'M1', 'K1', '1010', '2026-01-05', '2026-01-05 09:30:00')");
            // Check is item 1 and Card item 2 under field code 336. Manual receipts are stored as
            // Check.
            Data.Sql("INSERT INTO TS_CUSTOM_LIST (FIELDCODE, ITEM, VALUE) VALUES (336, 1, 'Check'), (336, 2, 'Card')");
            // Binding port 0 lets the OS choose a free port. The listener is stopped right away so
            // the gateway can bind the port named in the URL.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            // GatewayUrl is static and is set before the view model is built.
            SPSRequestor.GatewayUrl = "http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port + "/sps/";
            listener.Stop();
            // Only these two merchant and key pairs are known, so a key such as K9 for M2 fails
            // validation.
            _gateway = new Gateway(SPSRequestor.GatewayUrl, new Dictionary<string, string> { { "M1", "K1" }, { "M2", "K2" } });
            // Setup.ARS, Master.JCM, Master.CNC and Master.GLM are opened here. View doubles as
            // the message presentation handed to the helper and the view model.
            ViewModel = Launch(Data.Folder, Data.Cmm, Data.Ara, Data.Arm, DataFileHandles.Open(Data.Folder, "Setup.ARS"), DataFileHandles.Open(Data.Folder, "Master.JCM"),
                DataFileHandles.Open(Data.Folder, "Master.CNC"), Data.Art, DataFileHandles.Open(Data.Folder, "Master.GLM"), View);
        }

        public ReceivablesFolder Data { get; private set; }

        public ManageREPViewModel ViewModel { get; private set; }

        /// <summary>
        /// One View is shared by the launcher's services and by every page a test assigns it to, so
        /// all messages collect in one list.
        /// </summary>
        public View View { get; } = new View();

        /// <summary>
        /// The launcher's bank account service (the pages hand it to the payment dialog).
        /// </summary>
        public CMBankAccountService BankAccounts { get; private set; }

        /// <summary>
        /// Searches both the page views and the menu options. Single throws unless exactly one of
        /// them has type T.
        /// </summary>
        public T Page<T>() where T : ViewModelBase
        {
            return ViewModel.PageViews.Concat(ViewModel.MenuOptions).OfType<T>().Single();
        }

        public void Dispose()
        {
            _gateway.Dispose();
        }

        /// <summary>
        /// A payment of C1 taken on the New Unlinked Payments page, as the Unlinked Payments page lists it once loaded.
        /// </summary>
        public REPViewModel NewPayment(double amount)
        {
            var unlinked = Page<UnlinkedREPViewModel>();
            unlinked.View = View;
            // Waits up to 5000 ms for the Unlinked Payments page to finish loading before a
            // payment is created.
            System.Threading.SpinWait.SpinUntil(() => !unlinked.LoadingData, 5000);
            var page = Page<CreateNewREPViewModel>();
            page.View = View;
            // Single requires the page to list exactly one bank account.
            page.SelectedBankAccount = page.BankAccounts.Single();
            page.SelectedCustomer = "C1";
            page.Amount = amount;
            page.CreateCommand.Execute(null);
            // Waits again until the reload lists a payment, since creation reloads the list in the
            // background.
            System.Threading.SpinWait.SpinUntil(() => !unlinked.LoadingData && unlinked.REPList.Count > 0, 5000);
            // Clears the messages from creation, so a test sees only those its own steps produce.
            View.Messages.Clear();
            // Makes the one listed payment current on the Unlinked Payments page and returns it.
            return unlinked.CurrentREP = unlinked.REPList.Single();
        }

        public void Refuse()
        {
            // Once this user row with ADMIN 0 exists, the tests expect permission refusals and
            // denied access.
            Data.Sql("INSERT INTO QXM_MASTER_USER (USERID, ADMIN) VALUES ('anna', 0)");
        }

        /// <summary>
        /// The launcher's construction (files it is not handed here are 0), up to the window.
        /// </summary>
        private ManageREPViewModel Launch(string strPath, int cmmFileNum, int araFileNum, int armFileNum, int arsFileNum, int jcmFileNum, int cncFileNum, int newARTFileNum, int glmFileNum, IMessagePresentation message)
        {
            var repoElecPayment = new ARElectronicPaymentRepository();
            repoElecPayment.OpenSession(strPath, araFileNum);
            var repoCMMaster = new CMMasterRepository();
            repoCMMaster.OpenSession(strPath, cmmFileNum);
            var repoDeposit = new ARDepositItemRepository();
            repoDeposit.OpenSession(strPath, araFileNum);
            var repoARDeposit = new ARDepositRepository();
            repoARDeposit.OpenSession(strPath, araFileNum);
            var depositService = new Core.Services.ARDepositService(repoARDeposit);
            var repoMerchantAcct = new MerchantAccountRepository();
            repoMerchantAcct.OpenSession(strPath, cmmFileNum);
            var sagePaymentSettingsService = new Core.Services.SagePaymentSettingsService(repoMerchantAcct, new RepositoryUnitOfWork(strPath));
            var repoMaster = new ARMasterRepository();
            repoMaster.OpenSession(strPath, armFileNum);
            var repoARCustomerFieldsForSPS = new ARCustomerFieldsForSPSRepository();
            repoARCustomerFieldsForSPS.OpenSession(strPath, armFileNum);
            var customerService = new ARCustomerService(repoMaster, repoARCustomerFieldsForSPS);
            // Kept in BankAccounts so tests can hand the same service to a payment dialog.
            var cmBankAccountService = BankAccounts = new CMBankAccountService(repoCMMaster);
            var spsService = new SPSService();
            // The REP service gets its own unit of work, separate from the merchant settings
            // service's.
            var repService = new REPService(repoElecPayment, repoDeposit, new RepositoryUnitOfWork(strPath));
            var repoBatch = new ARBatchRepository();
            repoBatch.OpenSession(strPath, newARTFileNum);
            var repoTransaction = new ARTransactionRepository();
            repoTransaction.OpenSession(strPath, newARTFileNum);
            var repoARStatus = new ARStatusRepository();
            repoARStatus.OpenSession(strPath, araFileNum);
            var repoARDistribution = new ARDistributionRepository();
            repoARDistribution.OpenSession(strPath, araFileNum);
            var repoARActivity = new ARActivityRepository();
            repoARActivity.OpenSession(strPath, araFileNum);
            var repoARTSettings = new ARTGeneralSettingsRepository();
            repoARTSettings.OpenSession(strPath, newARTFileNum);
            var repoARMProcessingSettings = new ARMProcessingSettingsRepository();
            repoARMProcessingSettings.OpenSession(strPath, armFileNum);
            ICompanyInfo companyInfo = new CompanyInfoServices().GetCompanyInfo();
            var repoARMSettings = new ARMSettingsRepository();
            repoARMSettings.OpenSession(strPath, armFileNum);
            var settingsService = new ARMSettingsService(repoARMSettings);
            var batchService = new ARCashReceiptBatchService(repoBatch, repoARMProcessingSettings);
            var GLAccountService = new ARGLAccountService(armFileNum, glmFileNum);
            var distService = new ARCashReceiptDistributionService(repoARDistribution, companyInfo, cmBankAccountService, GLAccountService);
            var transService = new ARCashReceiptTransactionService(repoTransaction, settingsService);
            // File handles not opened here are passed as 0.
            var postingService = new ARPostingService(3206, armFileNum, 0, newARTFileNum, 0, araFileNum, jcmFileNum, 0, 0, glmFileNum, 0, 0, 0, cmmFileNum, 0);
            var cashReceiptService = new ARCashReceiptService(batchService, distService, transService, repoARDeposit, repoDeposit, repoARStatus, repoARDistribution, repoARActivity, repoARTSettings,
                companyInfo, cmBankAccountService, settingsService, GLAccountService, new DatabaseTransactionService(), postingService);
            var repoARContact = new ARContactRepository();
            repoARContact.OpenSession(strPath, arsFileNum);
            var repoJCJobDesc = new JCJobDescriptionRepository();
            repoJCJobDesc.OpenSession(strPath, jcmFileNum);
            var repoCNContractDesc = new CNContractDescriptionRepository();
            repoCNContractDesc.OpenSession(strPath, cncFileNum);
            // The helper reports through the same message presentation. GLFileNum is set to the GL
            // handle.
            var helper = new SPSAndREPHelper(sagePaymentSettingsService, spsService, repService, cmBankAccountService, customerService, message) { GLFileNum = glmFileNum };
            return new ManageREPViewModel(depositService, sagePaymentSettingsService, customerService, cmBankAccountService, spsService, repService, new TaskSecurityService(), cashReceiptService,
                new ARContactService(repoARContact), new JCJobDescriptionService(repoJCJobDesc), new CNContractDescriptionService(repoCNContractDesc), helper, message, companyInfo, GLAccountService);
        }
    }

    /// <summary>
    /// The window's views as a user sees them: every question answered yes, every message kept, each dialog handed to <see cref="Dialog"/>.
    /// </summary>
    internal sealed class View : IMessagePresentation, ICustomerPaymentsViewModelView, ICreateNewREPViewModelView, IElectronicAccountSettingsViewModelView,
        IUnlinkedREPViewModelView, IPaymentViewModelView, IManageARDepositItemViewModelView, ICustomerPaymentsDistributionsViewModelView
    {
        /// <summary>
        /// Filled by ShowErrorMessage, ShowMessage and HandleException. Tests clear it or read it
        /// whole.
        /// </summary>
        public List<string> Messages { get; } = new List<string>();

        /// <summary>
        /// Must be set before any command launches a dialog. Its result is cast to the type each
        /// launch method returns.
        /// </summary>
        public Func<object, object> Dialog { get; set; }

        /// <summary>
        /// Every question and prompt is answered yes, so confirmations never stop a command.
        /// </summary>
        public bool AskQuestion(string questionText) { return true; }
        public bool ShowMessagePrompt(string message, string caption) { return true; }
        public bool ShouldContinuePrompt(string message) { return true; }
        public bool ShowMessageWithResult(string message) { return true; }
        public void ShowErrorMessage(string message) { Messages.Add(message); }
        public void ShowMessage(string message) { Messages.Add(message); }
        public void HandleException(Exception ex) { Messages.Add(ex.ToString()); }
        public void LaunchAttachmentWindow() { }
        public void UpdateAllocations() { }
        public ARDepositItemKey Closed { get; private set; }
        /// <summary>
        /// Records the key of the deposit item the dialog closed with.
        /// </summary>
        public void CloseDialog(ARDepositItemKey depositItemKey) { Closed = depositItemKey; }
        public bool Saved { get; private set; }
        /// <summary>
        /// Records whether the dialog closed after a successful save. The distributions test reads
        /// it.
        /// </summary>
        public void CloseDialog(bool success) { Saved = success; }
        public ARDepositItemKey LaunchCashPaymentsDialog(CreateCashPaymentViewModel viewModel) { return (ARDepositItemKey)Dialog(viewModel); }
        public ARDepositItemKey LaunchARPaymentLinkDialog(ARPaymentLinkViewModel viewModel) { return (ARDepositItemKey)Dialog(viewModel); }
        public bool ShowPaymentView(PaymentViewModel viewmodel) { return (bool)Dialog(viewmodel); }
        public bool LaunchLinkDialog(ARDepositItemLinkViewModel viewmodel) { return (bool)Dialog(viewmodel); }
    }
}
