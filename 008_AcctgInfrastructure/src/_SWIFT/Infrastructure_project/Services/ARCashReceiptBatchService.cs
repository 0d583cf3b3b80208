/*
 * Builds a single-entry accounts-receivable batch for one cash-receipt deposit and adds it through
 * the batch repository. TaskID, set by the caller before the call, chooses the source code and
 * labels.
 */
using System;
using Sage.CRE300.AccountingCore.Interfaces;
using Sage.CRE300.AcctgInfrastructure.Interfaces.Service_Interfaces;
using Sage.CRE300.AccountingCore.Entities;

namespace Sage.CRE300.AcctgInfrastructure.Services
{
    public class ARCashReceiptBatchService : IARCashReceiptBatchService
    {
        private readonly IARBatchRepository _arBatchRepository;
        private readonly IARMProcessingSettingsRepository _armProcessingSettingsRepository;

        public ARCashReceiptBatchService(IARBatchRepository arBatchRepository,
            IARMProcessingSettingsRepository armProcessingSettingsRepository)
        {
            _arBatchRepository = arBatchRepository;
            _armProcessingSettingsRepository = armProcessingSettingsRepository;
        }

        #region Implementation of IARCashReceiptBatchService

        public short TaskID { get; set; }

        public ARBatch CreateBatchForCashReceipt(ARDeposit deposit)
        {
            ARBatch newBatch = new ARBatch();
            newBatch.ApplicationofOrigin = Helper.ACCTSRECEIVABLE_APP_ABBR;
            // Each call takes its batch number from the settings repository through
            // IncrementAndReturnLastBatch.
            newBatch.Batch = _armProcessingSettingsRepository.IncrementAndReturnLastBatch();
            newBatch.BatchType = 1;
            // Only TaskID 3206 gets source 8; every other value, including the default 0 when
            // TaskID was never set, gets source 9.
            if (TaskID == (short) 3206) // ManageElectronicPayments
            {
                newBatch.BatchSource = 8;
                newBatch.SourceDescription = "Manage Electronic Payments";
                newBatch.BatchDescription = "Manage Electronic Payments";
            }
            else
            {
                newBatch.BatchSource = 9;
                newBatch.SourceDescription = "Electronic Payment Interface";
                newBatch.BatchDescription = "Electronic Payment Interface";
            }
            // The batch date is today's local date, while the deposit date is copied from the
            // deposit.
            newBatch.BatchDate = DateTime.Today;
            // Totals and posted totals are set equal: a 250.00 deposit gives Amount and
            // AmountPosted of 250.00, with Entries and EntriesPosted both 1.
            newBatch.Entries = 1;
            newBatch.Amount = deposit.Amount;
            newBatch.EntriesPosted = 1;
            newBatch.AmountPosted = deposit.Amount;
            newBatch.BankAccount = deposit.BankAccount;
            newBatch.DepositDate = deposit.DepositDate;
            newBatch.DepositId = deposit.DepositId;
            _arBatchRepository.Add(newBatch);
            return newBatch;
        }

        #endregion
    }
}
