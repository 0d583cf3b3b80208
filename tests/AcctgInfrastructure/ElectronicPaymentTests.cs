/*
 * Sends a card sale through SPSService to a local payment gateway and checks that a declined sale
 * writes no payment or deposit rows in the receivables folder. Each test instance starts its own
 * gateway on a free loopback port and disposes it afterwards.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using Sage.CRE300.AcctgInfrastructure.Interfaces.Service_Interfaces;
using Sage.CRE300.AcctgInfrastructure.Services;
using SPSGateway;
using Xunit;

namespace Enterprise.Tests.AcctgInfrastructure
{
    /// <summary>
    /// Electronic payments through 008's SPSService and the payment gateway stand-in.
    /// </summary>
    public class ElectronicPaymentTests : IDisposable
    {
        private readonly Gateway _gateway;
        private readonly ReceivablesFolder _folder = new ReceivablesFolder();
        private readonly SPSService _sps = new SPSService();

        public ElectronicPaymentTests()
        {
            // Port 0 lets the system choose a free port; the listener is stopped right away so the
            // gateway can bind that port.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            SPSRequestor.GatewayUrl = "http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port + "/sps/";
            listener.Stop();
            // Merchant M1 is known to the gateway with key K1, matching the sale request below.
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
        public void DeclinedSaleWritesNothing()
        {
            // One over the gateway's limit makes the sale decline.
            ISPSStatus status = Sell(Gateway.Limit + 1);

            Assert.False(status.Status);
            Assert.Empty(_folder.Payments.GetAllUnlinkedGTKey("", 10));
            Assert.Empty(_folder.Deposits.GetDepositsForBankAccountAndDepositDateRange("1010", DateTime.MinValue, DateTime.MaxValue));
        }
    }
}
