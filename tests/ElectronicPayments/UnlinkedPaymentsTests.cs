/*
 * Each test opens a PaymentsWindow, takes a payment with NewPayment, runs a command on the
 * unlinked payments page, and then checks the stored payment and its related records through
 * window.Data. Any dialog a command opens is answered by the delegate placed in window.View.Dialog
 * before the command runs. Messages the page shows are read back from window.View.Messages.
 */
using System.Linq;
using Sage.CRE300.AccountingCore.Entities;
using Sage.CRE300.AccountingUI.ReceiveableElectronicPayments;
using Sage.CRE300.AccountingUI.ReceiveableElectronicPayments.ViewModel;
using Xunit;

namespace Enterprise.Tests.ElectronicPayments
{
    /// <summary>
    /// New Unlinked Payments and Unlinked Payments pages: take a payment, void or delete it, receive it as cash or link it to a deposit item.
    /// </summary>
    public class UnlinkedPaymentsTests
    {
        [Fact]
        public void NewPaymentIsTakenThroughTheGatewayAndKeptUnlinked()
        {
            using (var window = new PaymentsWindow())
            {
                REPViewModel rep = window.NewPayment(80);

                ReceivableElectronicPayment stored = window.Data.Rep.GetPayment(rep.ElectronicPaymentID);
                // The five fields are compared as one array, so a single assertion reports every
                // mismatch; the new payment must be stored for customer C1, bank account 1010 and
                // merchant M1, and must not be linked yet.
                Assert.Equal(new object[] { "C1", "1010", 80.0, false, "M1" }, new object[] { stored.Customer, stored.BankAccount, stored.Amount, stored.Linked, stored.MerchantID });
                // The gateway's transaction ID must come back non-empty.
                Assert.False(string.IsNullOrEmpty(stored.TransactionID));
            }
        }

        [Fact]
        public void VoidedPaymentIsVoidedAtTheGatewayThenDeleted()
        {
            using (var window = new PaymentsWindow())
            {
                REPViewModel rep = window.NewPayment(80);
                var page = window.Page<UnlinkedREPViewModel>();
                // Void is already offered for the fresh payment, before anything else is done to
                // it.
                Assert.True(page.IsVoidPaymentEnabled);

                page.VoidCommand.Execute(null);
                // The payment must be marked voided before delete is tried; the next test shows a
                // delete of an unvoided payment being refused.
                Assert.True(window.Data.Rep.GetPayment(rep.ElectronicPaymentID).Voided);
                page.DeleteCommand.Execute(null);

                // Neither command may show a message, and the payment record must be gone.
                Assert.Empty(window.View.Messages);
                Assert.Null(window.Data.Rep.GetPayment(rep.ElectronicPaymentID));
            }
        }

        [Fact]
        public void UnsettledPaymentIsNotDeletedAndWithoutTheRightsNotVoided()
        {
            using (var window = new PaymentsWindow())
            {
                REPViewModel rep = window.NewPayment(80);
                var page = window.Page<UnlinkedREPViewModel>();
                page.DeleteCommand.Execute(null);
                window.Refuse();
                page.VoidCommand.Execute(null);

                // Messages are checked in order: the delete refusal comes first, then the void
                // that is refused after Refuse.
                Assert.Equal(new[] { Sage.CRE300.AccountingUI.Properties.Resources.IDS_UNABLE_TO_DELETE_VOIDABLE_REP, "Your user account does not have permission to void a payment." }, window.View.Messages);
                Assert.False(page.DeleteCommand.CanExecute(null));
                // The refused void leaves the stored payment unvoided.
                Assert.False(window.Data.Rep.GetPayment(rep.ElectronicPaymentID).Voided);
            }
        }

        [Fact]
        public void CashReceiptOfAPaymentIsPostedAndLinked()
        {
            using (var window = new PaymentsWindow())
            {
                REPViewModel rep = window.NewPayment(100);
                // The delegate is set before the command so that it answers the cash receipt
                // dialog; it allocates and posts the receipt and returns window.View.Closed, which
                // is then used as the key of the posted deposit item.
                window.View.Dialog = dialog =>
                {
                    CustomerPaymentsViewModel receipt = ((CreateCashPaymentViewModel)dialog).CustomerPaymentsViewModel;
                    // The receipt view model is given the test view, so anything it shows goes
                    // through the same view the test reads.
                    receipt.View = window.View;
                    receipt.AllocatePaymentsCommand.Execute(null);
                    receipt.PostReceiptCommand.Execute(null);
                    return window.View.Closed;
                };

                window.Page<UnlinkedREPViewModel>().CreateCashReceiptCommand.Execute(null);

                ReceivableElectronicPayment stored = window.Data.Rep.GetPayment(rep.ElectronicPaymentID);
                Assert.True(stored.Linked);
                Assert.Equal(rep.ElectronicPaymentID, window.Data.DepositItems.Get(window.View.Closed).ElectronicPaymentID);
                // The 100 payment is allocated to C1's open invoice, which must be left with 50
                // outstanding; Single also requires C1 to have exactly one open invoice.
                Assert.Equal(50, window.Data.Statuses.GetAllOpenInvoicesForCustomer("C1").Single().OutstandingAmount);
            }
        }

        [Fact]
        public void PaymentIsLinkedToADepositItemOfItsAmount()
        {
            using (var window = new PaymentsWindow())
            {
                ARDeposit deposit;
                ARDepositItem item;
                // A receipt of 100 is posted first so the link dialog has a deposit item of the
                // payment's amount; Single in the dialog requires it to be the only item listed.
                AcctgInfrastructure.ReceivablesFolder.NewReceipt(100, out deposit, out item);
                window.Data.Service.CreateManualCashReceipt(deposit, item, window.Data.FirstInvoicePaid(), "");
                REPViewModel rep = window.NewPayment(100);
                window.View.Dialog = dialog =>
                {
                    var link = (ARPaymentLinkViewModel)dialog;
                    link.ReadData();
                    link.CurrentDepositItem = link.DepositItemList.Single();
                    link.LinkDepositItemCommand.Execute(null);
                    // The chosen item's key is returned as the dialog's result.
                    return link.CurrentDepositItem.PrimaryKey;
                };

                window.Page<UnlinkedREPViewModel>().LinkDepositItemCommand.Execute(null);

                // The link is recorded both ways: the deposit item carries the payment ID, and the
                // payment carries the item's deposit.
                Assert.Equal(rep.ElectronicPaymentID, window.Data.DepositItems.Get(item.PrimaryKey).ElectronicPaymentID);
                Assert.Equal(item.DepositId, window.Data.Rep.GetPayment(rep.ElectronicPaymentID).DepositId);
            }
        }
    }
}
