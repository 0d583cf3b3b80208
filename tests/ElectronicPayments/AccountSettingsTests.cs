/*
 * Added seeds bank account 1020 and adds merchant M2 for it on the settings page with the given
 * key, then saves. The window's gateway knows M1 with K1 and M2 with K2. With K2 the save
 * succeeds, and the New Unlinked Payments page lists both merchant accounts until the first one is
 * deleted. With K9 the save fails with the validation message, only the seeded account is listed,
 * and after Refuse the page reports no access.
 */
using System.Linq;
using Sage.CRE300.AccountingUI.ReceiveableElectronicPayments;
using Sage.CRE300.AccountingUI.ReceiveableElectronicPayments.ViewModel;
using Xunit;

namespace Enterprise.Tests.ElectronicPayments
{
    /// <summary>
    /// The Electronic Account Settings page: a merchant account added for bank account 1020, checked at the gateway; one deleted.
    /// </summary>
    public class AccountSettingsTests
    {
        private static ElectronicAccountSettingsViewModel Added(PaymentsWindow window, string key)
        {
            // The bank account row must exist before a merchant can name it.
            window.Data.Sql("INSERT INTO CMM_MASTER_BANK_ACCOUNT (BACCT, BDESC, BGLCASH, BVALAR) VALUES ('1020', 'Payroll', '1020-000', 1)");
            var page = window.Page<ElectronicAccountSettingsViewModel>();
            // Setting View routes the page's messages into window.View.Messages for the
            // assertions.
            page.View = window.View;
            var merchant = new MerchantAccountViewModel();
            page.Merchants.Add(merchant);
            // The merchant is initialised by the page before its fields are set, and
            // AddNewMerchant runs after they are set.
            page.InitializeNewMerchant(merchant);
            merchant.MerchantId = "M2";
            merchant.MerchantKey = key;
            merchant.BankAccount = "1020";
            page.AddNewMerchant(merchant);
            page.SaveCommand.Execute(null);
            return page;
        }

        [Fact]
        public void MerchantTheGatewayKnowsIsSavedAndAnotherDeleted()
        {
            using (var window = new PaymentsWindow())
            {
                var page = Added(window, "K2");

                Assert.Empty(window.View.Messages);
                Assert.True(page.IsAccessAllowed);
                // Each entry is bank:merchant:key. The 1010 entry comes from PaymentsWindow's seed
                // and the 1020 entry from Added.
                Assert.Equal(new[] { "1010:M1:K1", "1020:M2:K2" }, window.Page<CreateNewREPViewModel>().BankAccounts.Select(m => m.BankAccount + ":" + m.SPSMerchantID + ":" + m.SPSMerchantKey));
                // Index 0 is the seeded M1 entry, so saving leaves only 1020.
                page.Merchants.RemoveAt(0);
                page.SaveCommand.Execute(null);
                Assert.Equal("1020", window.Page<CreateNewREPViewModel>().BankAccounts.Single().BankAccount);
            }
        }

        [Fact]
        public void MerchantTheGatewayRefusesIsNotSaved()
        {
            using (var window = new PaymentsWindow())
            {
                Added(window, "K9");
                // Refuse is called after the save, and the checks below follow it.
                window.Refuse();

                Assert.Equal(Sage.CRE300.AccountingUI.Properties.Resources.IDS_SETTINGS_MERCHANT_VALIDATION_FAILED, window.View.Messages.Single());
                Assert.Single(window.Page<CreateNewREPViewModel>().BankAccounts);
                Assert.False(window.Page<ElectronicAccountSettingsViewModel>().IsAccessAllowed);
            }
        }
    }
}
