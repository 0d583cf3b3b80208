/*
 * Allocated configures the Customer Payments page for customer C1 with the folder's deposit date
 * and a specified amount, then allocates it over C1's two open invoices of 100 and 50. The manual
 * flag decides whether a test posts with PostReceiptCommand or takes a payment with
 * CreatePaymentCommand. Results are read back from the deposit items under one deposit key, from
 * C1's open invoice statuses and from the stored payments. All messages land in
 * window.View.Messages.
 */
using System.Linq;
using Sage.CRE300.AccountingCore.Entities;
using Enterprise.Tests.AcctgInfrastructure;
using Sage.CRE300.AccountingUI.ReceiveableElectronicPayments.ViewModel;
using Xunit;

namespace Enterprise.Tests.ElectronicPayments
{
    /// <summary>
    /// The Customer Payments page: a payment allocated over C1's invoices, posted as a manual cash receipt or taken electronically.
    /// </summary>
    public class CustomerPaymentsTests
    {
        private static CustomerPaymentsViewModel Allocated(PaymentsWindow window, bool manual, double amount)
        {
            var page = window.Page<CustomerPaymentsViewModel>();
            page.View = window.View;
            // Chooses the path: manual posts a cash receipt, electronic takes a payment through
            // the gateway.
            page.ManualProcessing = manual;
            page.SelectCustomerCommand.Execute("C1");
            page.DepositDate = ReceivablesFolder.DepositDate;
            page.SpecifiedAmount = amount;
            // With 120 the first invoice gets its full 100 and the second the remaining 20, as the
            // next assertion shows.
            page.AllocatePaymentsCommand.Execute(null);
            return page;
        }

        [Fact]
        public void ManualReceiptIsPostedOverBothInvoices()
        {
            using (var window = new PaymentsWindow())
            {
                var page = Allocated(window, true, 120);
                Assert.Equal(new[] { 100.0, 20 }, page.SelectedCustomerInvoices.Select(i => i.AppliedAmount));

                page.PostReceiptCommand.Execute(null);

                Assert.Empty(window.View.Messages);
                ARDepositItem item = window.Data.DepositItems.GetItemsForDeposit(window.Data.DepositKey("SPS0000001")).Single();
                // One item carries the whole 120 as type Check, the first type seeded under field
                // 336.
                Assert.Equal(new object[] { 120.0, "Check", (short)0 }, new object[] { item.Amount, item.DepItemType, item.DepItemTypeNumber });
                // A manual receipt leaves the electronic payment ID empty.
                Assert.Equal("", item.ElectronicPaymentID);
                // Only the second invoice stays open: 50 less the 20 applied leaves 30.
                Assert.Equal(30, window.Data.Statuses.GetAllOpenInvoicesForCustomer("C1").Single().OutstandingAmount);
            }
        }

        [Fact]
        public void ReceiptLeavingAnUnappliedRestNeedsTheCustomersUnappliedAccount()
        {
            using (var window = new PaymentsWindow())
            {
                var page = Allocated(window, true, 120);
                // The second invoice's distributions dialog, as the view opens it: on a copy, copied back when saved.
                CustomerPaymentsViewModel copy = page.Clone();
                var distributions = new CustomerPaymentsDistributionsViewModel(copy, copy.SelectedCustomerInvoices[1]) { View = window.View };
                // Lowering the second invoice's 20 to 15 leaves 120 - 100 - 15 = 5 unapplied.
                distributions.Distributions.Single().AppliedAmount = 15;
                distributions.SaveCommand.Execute(null);
                // Saved is set by CloseDialog with the save's success flag.
                Assert.True(window.View.Saved);
                page.CopyFrom(copy);

                page.PostReceiptCommand.Execute(null);

                // The unapplied 5 needs the customer's unapplied account, so posting stops with
                // this message and writes no deposit item.
                Assert.Equal(new[] { Sage.CRE300.AccountingUI.Properties.Resources.IDS_SPS_UNAPPL_ACCT_BLANK }, window.View.Messages);
                Assert.Equal(5, page.RemainingAmount);
                Assert.Empty(window.Data.DepositItems.GetItemsForDeposit(window.Data.DepositKey("SPS0000001")));
            }
        }

        [Fact]
        public void ElectronicPaymentIsTakenReceivedAndLinked()
        {
            using (var window = new PaymentsWindow())
            {
                // 150 covers both invoices exactly: 100 + 50.
                var page = Allocated(window, false, 150);

                page.CreatePaymentCommand.Execute(null);

                Assert.Equal(new[] { Sage.CRE300.AccountingUI.Properties.Resources.IDS_SPS_SUCCESS_ELECTRONIC_PAYMENT }, window.View.Messages);
                ARDepositItem item = window.Data.DepositItems.GetItemsForDeposit(window.Data.DepositKey("SPS0000001")).Single();
                // The deposit item holds the payment's ID, and the payment is marked linked.
                ReceivableElectronicPayment payment = window.Data.Rep.GetPayment(item.ElectronicPaymentID);
                Assert.Equal(150, payment.Amount);
                Assert.True(payment.Linked);
                // No open invoice remains for C1.
                Assert.Empty(window.Data.Statuses.GetAllOpenInvoicesForCustomer("C1"));
            }
        }

        [Fact]
        public void UserWithoutTheRightTakesNoPayment()
        {
            using (var window = new PaymentsWindow())
            {
                // Refuse runs before allocation, and the refusal shows only when the payment
                // command runs.
                window.Refuse();
                var page = Allocated(window, false, 150);

                page.CreatePaymentCommand.Execute(null);

                Assert.Equal(new[] { Sage.CRE300.AccountingUI.Properties.Resources.IDS_SPS_NO_PERMISSION_TO_CREATE_CASH_PAYMENT }, window.View.Messages);
                // No payment was stored and both invoices stay open.
                Assert.Empty(window.Data.Payments.GetAllUnlinkedGTKey("", 10));
                Assert.Equal(2, window.Data.Statuses.GetAllOpenInvoicesForCustomer("C1").Count());
            }
        }
    }
}
