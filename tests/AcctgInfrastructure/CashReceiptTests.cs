/*
 * Records manual AR cash receipts through ARCashReceiptService on a ReceivablesFolder and checks
 * each record a receipt touches: deposit, deposit item, batch, transactions, invoice statuses,
 * activities and distributions. The folder seeds customer C1 with invoices of 100 and 50, last
 * batch 41 and last run 7, so the expected batch 42 and run 8 follow from those counters. One test
 * posts through a posting service that always fails, to show a failed receipt leaves no records.
 */
using System.Linq;
using Sage.CRE300.AccountingCore.Entities;
using Sage.CRE300.AccountingCore.Models;
using Xunit;

namespace Enterprise.Tests.AcctgInfrastructure
{
    /// <summary>
    /// AR cash receipts through 008's ARCashReceiptService on a company folder.
    /// </summary>
    public class CashReceiptTests
    {
        [Fact]
        public void ManualReceiptLargerThanBothInvoicesPaysThemAndCreditsTheRest()
        {
            var folder = new ReceivablesFolder();
            ARCashReceipt receipt = folder.Service.GetCashReceiptForCustomer("C1");
            // Each invoice is paid its full outstanding amount on its only distribution: 100 + 50
            // = 150 of the 200 received, leaving 50 unapplied.
            foreach (ARInvoice invoice in receipt.Invoices)
            {
                invoice.AppliedAmount = invoice.Invoice.OutstandingAmount;
                invoice.Distributions.Single().AppliedAmount = invoice.AppliedAmount;
            }
            ARDeposit deposit;
            ARDepositItem item;
            ReceivablesFolder.NewReceipt(200, out deposit, out item);

            folder.Service.CreateManualCashReceipt(deposit, item, receipt, "");

            // The first deposit takes ID SPS0000001.
            ARDepositKey key = folder.DepositKey("SPS0000001");
            Assert.Equal(200, folder.Deposits.Get(key).AmountEntered);
            Assert.Equal("C1", folder.DepositItems.GetItemsForDeposit(key).Single().Customer);
            ARBatch batch = folder.Batches.GetItemsForDeposit(key).Single();
            // Batch 42 and run 8 are the seeded last batch 41 and last run 7, each plus one.
            Assert.Equal("42", batch.Batch);
            Assert.Equal((short)8, batch.BatchSource);
            var transactions = folder.Transactions.GetItemsForDeposit(key).ToList();
            // The two payments of 100 and 50 and the 50 left over, each negative as a credit.
            Assert.Equal(new[] { -100.0, -50, -50 }, transactions.Select(t => t.Amount));
            Assert.All(transactions, t => Assert.Equal(8u, t.Run));
            Assert.Equal("1010-000", transactions[0].DebitAccount_Accrual);
            Assert.Empty(folder.Statuses.GetAllOpenInvoicesForCustomer("C1"));
            // The unapplied 50 becomes a status of type 4 on the deposit date, outstanding -50.
            ARStatus credit = folder.Statuses.Get(new ARStatusKey { Customer = "C1", StatusType = 4, StatusDate = ReceivablesFolder.DepositDate, StatusSeq = 1 });
            Assert.Equal(-50, credit.OutstandingAmount);
            // The payment is INV1's activity 2, following its seeded invoice activity 1.
            ARActivity payment = folder.Activities.Get(new ARActivityKey { Customer = "C1", StatusType = 1, StatusDate = new System.DateTime(2026, 2, 1), StatusSeq = 1, ActvtySeq = 2 });
            Assert.Equal(-100, payment.Amount);
            // INV2's only distribution is fully paid, leaving 0.
            Assert.Equal(0, folder.Distributions.GetAllDistributionsForInvoice(new ARStatusKey { Customer = "C1", StatusType = 1, StatusDate = new System.DateTime(2026, 2, 1), StatusSeq = 2 }).Single().Amount);
        }
    
        [Fact]
        public void DepositIdTakenAlreadyIsSkipped()
        {
            var folder = new ReceivablesFolder();
            // Takes the first ID ahead of the receipt.
            folder.Deposits.Add(new ARDeposit { PrimaryKey = folder.DepositKey("SPS0000001"), Amount = 5 });
            ARDeposit deposit;
            ARDepositItem item;
            ReceivablesFolder.NewReceipt(100, out deposit, out item);

            folder.Service.CreateManualCashReceipt(deposit, item, folder.FirstInvoicePaid(), "");

            Assert.Equal("SPS0000002", item.DepositId);
            Assert.Equal(100, folder.Deposits.Get(folder.DepositKey("SPS0000002")).Amount);
            // The earlier deposit keeps its own amount of 5.
            Assert.Equal(5, folder.Deposits.Get(folder.DepositKey("SPS0000001")).Amount);
        }
    
        [Fact]
        public void ReceiptThatFailsToPostLeavesNothingBehind()
        {
            var folder = new ReceivablesFolder(new FailingPosting());
            ARDeposit deposit;
            ARDepositItem item;
            ReceivablesFolder.NewReceipt(100, out deposit, out item);

            var error = Assert.Throws<System.Exception>(() => folder.Service.CreateManualCashReceipt(deposit, item, folder.FirstInvoicePaid(), ""));

            // The service raises the posting error's message as a plain Exception.
            Assert.Equal("Batch is locked.", error.Message);
            Assert.Null(folder.Deposits.Get(folder.DepositKey("SPS0000001")));
            Assert.Equal(2, folder.Statuses.GetAllOpenInvoicesForCustomer("C1").Count());
            // Returning 8 shows the failed receipt kept no run: the counter was still at the
            // seeded 7.
            Assert.Equal(8u, folder.Service.IncrementAndReturnLastRun());
        }

        private sealed class FailingPosting : Sage.CRE300.AcctgInfrastructure.Interfaces.Service_Interfaces.IARPostingService
        {
            /// <summary>
            /// Returns 1 with a message; the test above expects the service to raise that message
            /// and keep nothing.
            /// </summary>
            public int ARPost(string batchID, int batchSource, bool doInterface, out string errorMessage)
            {
                errorMessage = "Batch is locked.";
                return 1;
            }
        }
    }
}
