/*
 * Builds a fresh company folder with a receivables setup and wires an ARCashReceiptService over
 * its repositories for the cash receipt and payment tests. The constructor opens the AR, bank and
 * transaction data files, seeds settings and C1's two open invoices through SQL and repositories,
 * then opens the remaining repositories and composes the service from them. The repositories are
 * exposed so tests seed and read back records on the same handles the service uses. A posting
 * service can be passed in to replace the real one, which is how a failing post is tested.
 */
using System;
using System.Collections.Generic;
using Sage.Business.CRE;
using Sage.CRE300.Accounting;
using Sage.CRE300.AccountingCore.Entities;
using Sage.CRE300.AccountingCore.Models;
using Sage.CRE300.AcctgInfrastructure.Interfaces.Service_Interfaces;
using Sage.CRE300.AcctgInfrastructure.Repositories;
using Sage.CRE300.AcctgInfrastructure.Services;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;

namespace Enterprise.Tests.AcctgInfrastructure
{
    /// <summary>
    /// A company folder with customer C1 and two open invoices (100 and 50, one distribution each), AR bank account
    /// 1010, last batch 41 and last run 7; the cash receipt service wired as the electronic payments window wires it.
    /// </summary>
    internal sealed class ReceivablesFolder
    {
        /// <summary>
        /// All receipts and deposit keys use this date, so keys built by DepositKey match what the
        /// service stores.
        /// </summary>
        public static readonly DateTime DepositDate = new DateTime(2026, 3, 2);

        /// <summary>
        /// With posting null the real ARPostingService is used over the folder's ARM, ART, ARA and
        /// CMM handles.
        /// </summary>
        public ReceivablesFolder(IARPostingService posting = null)
        {
            Folder = TestFolders.NewFolder();
            // Repositories and services read the current session, so it is set before any file is
            // opened.
            CRESessionFactory.SetCRESession(new CRESession(Folder, "anna", ""));
            Ara = DataFileHandles.Open(Folder, "Current.ARA");
            Arm = DataFileHandles.Open(Folder, "Master.ARM");
            Art = DataFileHandles.Open(Folder, "New.ART");
            Cmm = DataFileHandles.Open(Folder, "Master.CMM");
            // Last batch 41 makes a new receipt's batch 42.
            Sql("INSERT INTO ARM_MASTER_AR_SETTINGS (SLASTBATCH) VALUES ('41')");
            Sql("INSERT INTO ARM_MASTER_AR_SETTINGS2 (MJINV, MYEAREND) VALUES (3, '2026-12-31')");
            // Last run 7 makes the next run 8.
            Sql("INSERT INTO ART_NEW_SETTINGS (TLASTRUN) VALUES (7)");
            // Bank account 1010 posts cash to GL account 1010-000, which the receipt transactions
            // debit.
            Sql("INSERT INTO CMM_MASTER_BANK_ACCOUNT (BACCT, BDESC, BGLCASH, BVALAR) VALUES ('1010', 'Operating', '1010-000', 1)");
            Sql("INSERT INTO TS_CONTROL_FILE (APPABBR, INTERFACES) VALUES ('AR', 'GL')");
            Statuses = Open(new ARStatusRepository());
            Activities = Open(new ARActivityRepository());
            Distributions = Open(new ARDistributionRepository());
            foreach (var invoice in new[] { Tuple.Create("INV1", 100.0), Tuple.Create("INV2", 50.0) })
            {
                // INV1 gets status sequence 1 and INV2 sequence 2, both on the same date.
                var key = new ARStatusKey { Customer = "C1", StatusType = 1, StatusDate = new DateTime(2026, 2, 1), StatusSeq = (ushort)(invoice.Item1 == "INV1" ? 1 : 2) };
                // LastActvtySeq and LastDistSeq of 1 make a receipt's payment activity number 2.
                Statuses.Add(new ARStatus { PrimaryKey = key, Invoice = invoice.Item1, OutstandingAmount = invoice.Item2, LastActvtySeq = 1, LastDistSeq = 1, Status = 1 });
                Activities.Add(new ARActivity { Customer = key.Customer, StatusType = key.StatusType, StatusDate = key.StatusDate, StatusSeq = key.StatusSeq, ActvtySeq = 1, Invoice = invoice.Item1, Amount = invoice.Item2 });
                Distributions.Add(new ARDistribution { Customer = key.Customer, StatusType = key.StatusType, StatusDate = key.StatusDate, StatusSeq = key.StatusSeq, ActvtySeq = 1, DistSeq = 1, AmountType = 1, Amount = invoice.Item2, DebitAccountAccrual = "1200-000" });
            }
            Deposits = Open(new ARDepositRepository());
            DepositItems = Open(new ARDepositItemRepository());
            // Batches and transactions live in the ART file; every other repository defaults to
            // ARA through Open.
            Batches = Open(new ARBatchRepository(), Art);
            Transactions = Open(new ARTransactionRepository(), Art);
            Payments = Open(new ARElectronicPaymentRepository());
            var cmMaster = new CMMasterRepository();
            cmMaster.OpenSession(Folder, Cmm);
            var bankAccounts = new CMBankAccountService(cmMaster);
            var processing = new ARMProcessingSettingsRepository();
            processing.OpenSession(Folder, Arm);
            var armSettings = new ARMSettingsRepository();
            armSettings.OpenSession(Folder, Arm);
            var artSettings = new ARTGeneralSettingsRepository();
            artSettings.OpenSession(Folder, Art);
            var settings = new ARMSettingsService(armSettings);
            var glAccounts = new ARGLAccountService(Arm, 0);
            ICompanyInfo companyInfo = new CompanyInfoServices().GetCompanyInfo();
            // Composes the service from the repositories above, so its writes are visible through
            // them; Rep is captured while the argument list is built.
            Service = new ARCashReceiptService(new ARCashReceiptBatchService(Batches, processing),
                new ARCashReceiptDistributionService(Distributions, companyInfo, bankAccounts, glAccounts),
                new ARCashReceiptTransactionService(Transactions, settings), Deposits, DepositItems, Statuses, Distributions, Activities, artSettings,
                companyInfo, bankAccounts, settings, glAccounts, new DatabaseTransactionService(), posting ?? new ARPostingService(3206, Arm, 0, Art, 0, Ara, 0, 0, 0, 0, 0, 0, 0, Cmm, 0),
                Rep = new REPService(Payments, DepositItems, new RepositoryUnitOfWork(Folder)));
        }

        public string Folder { get; private set; }

        public short Ara { get; private set; }

        public short Arm { get; private set; }

        public short Art { get; private set; }

        public short Cmm { get; private set; }

        public ARStatusRepository Statuses { get; private set; }

        public ARActivityRepository Activities { get; private set; }

        public ARDistributionRepository Distributions { get; private set; }

        public ARDepositRepository Deposits { get; private set; }

        public ARDepositItemRepository DepositItems { get; private set; }

        public ARBatchRepository Batches { get; private set; }

        public ARTransactionRepository Transactions { get; private set; }

        public ARElectronicPaymentRepository Payments { get; private set; }

        public ARCashReceiptService Service { get; private set; }

        public REPService Rep { get; private set; }

        public ARDepositKey DepositKey(string depositId)
        {
            return new ARDepositKey { BankAccount = "1010", DepositDate = DepositDate, DepositId = depositId };
        }

        /// <summary>
        /// The open invoices of C1 with the first paid in full.
        /// </summary>
        public ARCashReceipt FirstInvoicePaid()
        {
            ARCashReceipt receipt = Service.GetCashReceiptForCustomer("C1");
            // Sets INV1 and its first distribution to 100 in one chained assignment; INV2 keeps
            // what the service loaded for it.
            receipt.Invoices[0].AppliedAmount = receipt.Invoices[0].Distributions[0].AppliedAmount = 100;
            return receipt;
        }

        /// <summary>
        /// A receipt from C1 into bank account 1010, with the deposit and its item as the payments window fills them.
        /// </summary>
        public static void NewReceipt(double amount, out ARDeposit deposit, out ARDepositItem item)
        {
            // Deposit and item carry the same amount and date but no deposit ID; the service
            // assigns one and writes it back to the item.
            deposit = new ARDeposit { BankAccount = "1010", DepositDate = DepositDate, Amount = amount };
            item = new ARDepositItem { BankAccount = "1010", DepositDate = DepositDate, Customer = "C1", Amount = amount, CashReceiptId = "CR1", Reference = "Check 77" };
        }

        public void Sql(string sql)
        {
            using (var command = CompanyDatabase.Open(Folder).CreateCommand(sql))
            {
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Calls OpenSession by name through reflection, so any repository type works here; a file
        /// number of 0 means the ARA handle, and the handle is passed as int.
        /// </summary>
        private T Open<T>(T repository, short fileNum = 0) where T : class
        {
            repository.GetType().GetMethod("OpenSession").Invoke(repository, new object[] { Folder, (int)(fileNum == 0 ? Ara : fileNum) });
            return repository;
        }
    }
}
