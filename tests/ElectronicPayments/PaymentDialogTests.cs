/*
 * Builds PaymentViewModel the way the Unlinked Payments page does, from that page's services and
 * the window's bank account service. A payment is created in Insert mode and its ID read back. Two
 * EditManual dialogs are then opened on the same stored payment. The first saves a new amount.
 * After the payments table is emptied, the second's save returns false.
 */
using System.Linq;
using Sage.CRE300.AccountingCore.Entities;
using Sage.CRE300.AccountingUI.ReceiveableElectronicPayments.ViewModel;
using Sage.CRE300.AccountingUI.ReceiveableElectronicPayments;
using Xunit;

namespace Enterprise.Tests.ElectronicPayments
{
    /// <summary>
    /// The payment dialog as the Unlinked Payments page opens it (the window is WPF): a manual payment created, then edited.
    /// </summary>
    public class PaymentDialogTests
    {
        [Fact]
        public void ManualPaymentIsCreatedThenEdited()
        {
            using (var window = new PaymentsWindow())
            {
                var unlinked = window.Page<UnlinkedREPViewModel>();
                // Insert mode starts from an empty payment. The customer list comes from the
                // page's GetARCustomerDataSource.
                var created = new PaymentViewModel(new ReceivableElectronicPayment(), unlinked.REPService, unlinked.ARCustomerService, window.BankAccounts)
                    { PresentationMode = PaymentViewModel.Mode.Insert, GetARCustomerDataSource = unlinked.GetARCustomerDataSource, View = window.View };
                created.Customer = "C1";
                created.BankAccount = "1010";
                created.Amount = 75;
                created.Reference1 = "Check 12";
                created.Notes = "Paid by phone";
                // true means the payment was saved and the dialog may close. Model carries the new
                // payment's ID afterwards.
                Assert.True(created.SaveOnClose());
                string id = created.Model.ElectronicPaymentID;

                var edited = new PaymentViewModel(unlinked.REPService.GetPayment(id), unlinked.REPService, unlinked.ARCustomerService, window.BankAccounts)
                    { PresentationMode = PaymentViewModel.Mode.EditManual, GetARCustomerDataSource = unlinked.GetARCustomerDataSource, View = window.View };
                // stale is loaded before the edit below is saved, so it holds the payment as first
                // stored.
                var stale = new PaymentViewModel(unlinked.REPService.GetPayment(id), unlinked.REPService, unlinked.ARCustomerService, window.BankAccounts)
                    { PresentationMode = PaymentViewModel.Mode.EditManual, GetARCustomerDataSource = unlinked.GetARCustomerDataSource, View = window.View };
                edited.Amount = 70;
                Assert.True(edited.SaveOnClose());

                Assert.Empty(window.View.Messages);
                ReceivableElectronicPayment stored = window.Data.Payments.GetAllUnlinkedGTKey("", 10).Single();
                // Every field set on creation is stored, and the amount is now 70 instead of 75.
                Assert.Equal(new object[] { id, "C1", "1010", 70.0, "Check 12", "Paid by phone" }, new object[] { stored.ElectronicPaymentID, stored.Customer, stored.BankAccount, stored.Amount, stored.Reference1, stored.Notes });

                // An edit of a payment deleted meanwhile is refused, and the dialog stays open.
                TestData.Scalar(window.Data.Folder, "DELETE FROM ARA_ACTIVITY_ELECTRONIC_PAYMENT");
                // The payment stale was loaded from no longer exists.
                stale.Amount = 60;
                // false means the save was refused and the dialog stays open.
                Assert.False(stale.SaveOnClose());
            }
        }
    }
}
