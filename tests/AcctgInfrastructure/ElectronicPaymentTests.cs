using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Sage.CRE300.AccountingCore.Entities;
using Sage.CRE300.AcctgInfrastructure.Interfaces.Service_Interfaces;
using Sage.CRE300.AcctgInfrastructure.Services;
using SPSGateway;
using Xunit;

namespace Enterprise.Tests.AcctgInfrastructure
{
    /// <summary>
    /// Electronic payments through 008's SPSService and the payment gateway stand-in, then the cash receipt of the payment.
    /// </summary>
    public class ElectronicPaymentTests : IDisposable
    {
        private readonly Gateway _gateway;
        private readonly ReceivablesFolder _folder = new ReceivablesFolder();
        private readonly SPSService _sps = new SPSService();

        public ElectronicPaymentTests()
        {
            var port = new TcpListener(IPAddress.Loopback, 0);
            port.Start();
            SPSRequestor.GatewayUrl = "http://127.0.0.1:" + ((IPEndPoint)port.LocalEndpoint).Port + "/sps/";
            port.Stop();
            _gateway = new Gateway(SPSRequestor.GatewayUrl, new Dictionary<string, string> { { "M1", "K1" } });
        }

        public void Dispose()
        {
            _gateway.Dispose();
        }

        private ISPSStatus Sell(decimal amount)
        {
            return _sps.ProcessSaleRequest(amount, "INV1", new PaymentsObject { MerchantID = "M1", MerchantKey = "K1", GUID = "CARD1", FirstName = "Ann", LastName = "Lee" }, null);
        }

        [Fact]
        public void ApprovedSaleIsReceivedAndLinkedToItsDepositItem()
        {
            ISPSStatus status = Sell(100);
            Assert.True(status.Status, status.Message);
            var payment = new ReceivableElectronicPayment { Customer = "C1", BankAccount = "1010" };
            _folder.Rep.InitializeNewPayment(payment);
            Assert.True(_folder.Rep.CreatePayment(status.SPSPaymentResponse, payment));
            ARDeposit deposit;
            ARDepositItem item;
            ReceivablesFolder.NewReceipt(100, out deposit, out item);

            _folder.Service.CreateSPSCashReceipt(deposit, item, _folder.FirstInvoicePaid(), "");
            _folder.Rep.LinkDepositItemAndPayment(payment.ElectronicPaymentID, item.PrimaryKey);

            ReceivableElectronicPayment stored = _folder.Rep.GetPayment(payment.ElectronicPaymentID);
            Assert.True(stored.Linked);
            Assert.Equal("SPS0000001", stored.DepositId);
            Assert.Equal(payment.ElectronicPaymentID, _folder.DepositItems.GetItemsForDeposit(_folder.DepositKey("SPS0000001")).Single().ElectronicPaymentID);
            Assert.False(_sps.IsSettledTransaction("M1", "K1", stored.TransactionID, null));
            _gateway.Settle();
            Assert.True(_sps.IsSettledTransaction("M1", "K1", stored.TransactionID, null));
            Assert.False(_sps.VoidTransaction("M1", "K1", stored.TransactionID, stored.VANReference, null).Status);
        }

        [Fact]
        public void DeclinedSaleWritesNothing()
        {
            ISPSStatus status = Sell(Gateway.Limit + 1);

            Assert.False(status.Status);
            Assert.Equal("The payment was declined.", status.Message);
            Assert.Empty(_folder.Payments.GetAllUnlinkedGTKey("", 10));
            Assert.Empty(_folder.Deposits.GetDepositsForBankAccountAndDepositDateRange("1010", DateTime.MinValue, DateTime.MaxValue));
        }
    }
}
