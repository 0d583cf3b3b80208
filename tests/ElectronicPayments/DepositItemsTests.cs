/*
 * Page posts a manual cash receipt of 100 against the first invoice paid, takes a payment of 100
 * through PaymentsWindow.NewPayment, and selects the page's single deposit item. The first test
 * links the item through the link dialog, views the payment, then unlinks. The second removes the
 * user's rights and expects a permission message with nothing linked. Each dialog reaches the test
 * through View.Dialog, which must be set before the command that opens it.
 */
using System.Linq;
using Enterprise.Tests.AcctgInfrastructure;
using Sage.CRE300.AccountingCore.Entities;
using Sage.CRE300.AccountingUI.ReceiveableElectronicPayments;
using Sage.CRE300.AccountingUI.ReceiveableElectronicPayments.ViewModel;
using Xunit;

namespace Enterprise.Tests.ElectronicPayments
{
    /// <summary>
    /// The AR Deposit Items page: a deposit item linked to an unlinked payment of its amount, its payment viewed, then unlinked.
    /// </summary>
    public class DepositItemsTests
    {
        private static ManageARDepositItemViewModel Page(PaymentsWindow window, out ARDepositItem item, out string paymentId)
        {
            ARDeposit deposit;
            // Builds a deposit and one item of 100.
            ReceivablesFolder.NewReceipt(100, out deposit, out item);
            window.Data.Service.CreateManualCashReceipt(deposit, item, window.Data.FirstInvoicePaid(), "");
            // The payment's amount matches the deposit item's, and its ID is kept for the checks.
            paymentId = window.NewPayment(100).ElectronicPaymentID;
            var page = window.Page<ManageARDepositItemViewModel>();
            page.View = window.View;
            page.SelectedDepositItem = page.DepositItems.Single();
            return page;
        }

        [Fact]
        public void ItemIsLinkedToAPaymentViewedAndUnlinked()
        {
            using (var window = new PaymentsWindow())
            {
                ARDepositItem item;
                string paymentId;
                var page = Page(window, out item, out paymentId);
                // The handler checks that the link dialog offers the new payment as current and
                // links it. Returning true is what LaunchLinkDialog passes back to the page.
                window.View.Dialog = dialog =>
                {
                    var link = (ARDepositItemLinkViewModel)dialog;
                    Assert.Equal(paymentId, link.CurrentREP.ElectronicPaymentID);
                    link.LinkPaymentCommand.Execute(null);
                    return true;
                };

                page.LinkOrUnlinkCommand.Execute(null);
                Assert.Equal(paymentId, window.Data.DepositItems.Get(item.PrimaryKey).ElectronicPaymentID);
                // The item is selected again from the list, and the new selection is expected to
                // show as linked.
                page.SelectedDepositItem = page.DepositItems.Single();
                Assert.True(page.SelectedDepositItem.Linked);
                // ShowPaymentView returns the handler's result, which is true only if the dialog
                // shows the amount 100.
                window.View.Dialog = dialog => ((PaymentViewModel)dialog).Amount == 100;
                page.ViewPaymentCommand.Execute(null);
                // The same command unlinks now that the item is linked. Any question it asks is
                // answered yes by View.
                page.LinkOrUnlinkCommand.Execute(null);

                Assert.Empty(window.View.Messages);
                Assert.Equal("", window.Data.DepositItems.Get(item.PrimaryKey).ElectronicPaymentID);
                // Unlinking also clears the payment's linked flag.
                Assert.False(window.Data.Rep.GetPayment(paymentId).Linked);
            }
        }

        [Fact]
        public void WithoutTheRightNothingIsLinked()
        {
            using (var window = new PaymentsWindow())
            {
                ARDepositItem item;
                string paymentId;
                var page = Page(window, out item, out paymentId);
                // Refuse runs after setup, so the receipt and payment exist and only the link
                // itself is refused.
                window.Refuse();

                page.LinkOrUnlinkCommand.Execute(null);

                Assert.Equal(new[] { Sage.CRE300.AccountingUI.Properties.Resources.IDS_SPS_NO_PERMISSION_TO_LINK_TO_DEPOSIT_ITEM }, window.View.Messages);
                Assert.Equal("", window.Data.DepositItems.Get(item.PrimaryKey).ElectronicPaymentID);
            }
        }
    }
}
