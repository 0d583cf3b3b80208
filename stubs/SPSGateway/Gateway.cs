// Stand-in for the Sage Payment Solutions payment gateway (the server that SPSRequestor posts Request_v1 XML to).
// It listens on this machine only (http://127.0.0.1:<port>/...), keeps its transactions in memory and answers Response_v1 XML:
// a sale is approved unless over the limit (5000.00), a void is approved for an unsettled sale it handled, a status query
// tells whether a transaction it handled is voided and settled; Settle() settles every sale not voided. Unknown merchants are refused.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace SPSGateway
{
    public sealed class Gateway : IDisposable
    {
        public const decimal Limit = 5000m;

        private readonly HttpListener _listener = new HttpListener();
        private readonly Dictionary<string, string> _merchants;
        private readonly Dictionary<string, Sale> _sales = new Dictionary<string, Sale>();

        /// <param name="prefix">The address to listen on, e.g. http://127.0.0.1:8732/sps/.</param>
        /// <param name="merchants">The merchant IDs it knows, with their keys.</param>
        public Gateway(string prefix, IDictionary<string, string> merchants)
        {
            Prefix = prefix;
            _merchants = new Dictionary<string, string>(merchants);
            _listener.Prefixes.Add(prefix);
            _listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public string Prefix { get; private set; }

        public static void Main(string[] args)
        {
            string prefix = args.Length > 0 ? args[0] : "http://127.0.0.1:8732/sps/";
            var merchants = args.Skip(1).Select(a => a.Split(':')).ToDictionary(a => a[0], a => a[1]);
            using (new Gateway(prefix, merchants))
            {
                Console.WriteLine("Payment gateway stand-in on " + prefix + "; Enter settles, Ctrl+C stops.");
                while (Console.ReadLine() != null)
                {
                }
            }
        }

        /// <summary>
        /// Settles every sale that is not voided (the day's settlement batch).
        /// </summary>
        public void Settle()
        {
            lock (_sales)
            {
                foreach (Sale sale in _sales.Values.Where(s => !s.Voided))
                {
                    sale.Settled = true;
                }
            }
        }

        public void Dispose()
        {
            _listener.Close();
        }

        private void Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = _listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                string request = new StreamReader(context.Request.InputStream, context.Request.ContentEncoding).ReadToEnd();
                byte[] answer = Encoding.UTF8.GetBytes(Answer(XDocument.Parse(request).Root).ToString());
                context.Response.ContentType = "text/xml; charset=utf-8";
                context.Response.OutputStream.Write(answer, 0, answer.Length);
                context.Response.Close();
            }
        }

        private XElement Answer(XElement request)
        {
            XElement query = request.Element("TransactionStatusQueries");
            XElement payment = request.Descendants("PaymentType").FirstOrDefault();
            XElement merchant = (query ?? payment).Descendants("Merchant").FirstOrDefault();
            string key;
            if (merchant == null || !_merchants.TryGetValue((string)merchant.Element("MerchantID") ?? "", out key) || key != (string)merchant.Element("MerchantKey"))
            {
                return Response("X", "INVALID_MERCHANT", "The merchant ID or key is not valid.");
            }
            lock (_sales)
            {
                if (query != null)
                {
                    return Status((string)query.Descendants("TransactionID").FirstOrDefault() ?? "");
                }
                XElement transaction = payment.Element("TransactionBase");
                return (string)transaction.Element("TransactionType") == "Void" ? Void((string)transaction.Element("TransactionID")) : Sell(transaction);
            }
        }

        private XElement Sell(XElement transaction)
        {
            decimal amount = decimal.Parse((string)transaction.Element("Amount"), CultureInfo.InvariantCulture);
            if (amount <= 0 || amount > Limit)
            {
                return Response("X", "DECLINED", "The payment was declined.");
            }
            Sale sale = new Sale { TransactionID = Guid.NewGuid().ToString("N").Substring(0, 20).ToUpperInvariant(), Amount = amount, Reference = (string)transaction.Element("VANReference") ?? "" };
            _sales.Add(sale.TransactionID, sale);
            XElement answer = Response("A", "APPROVED", "The payment was approved.");
            answer.Descendants("TransactionStatusQueryResponseType").Single().Add(new XElement("TransactionResponse",
                new XElement("AuthCode", "AUTH" + _sales.Count.ToString("D4", CultureInfo.InvariantCulture)), new XElement("AVSResult", "Y"), new XElement("CVVResult", "M"),
                new XElement("VANReference", "VAN" + sale.TransactionID.Substring(0, 8)), new XElement("TransactionID", sale.TransactionID), new XElement("Last4", "1111"),
                new XElement("PaymentDescription", "Visa"), new XElement("Amount", amount.ToString("0.00", CultureInfo.InvariantCulture)), new XElement("PaymentTypeID", "4"),
                new XElement("Reference1", sale.Reference), new XElement("TransactionDate", DateTime.Now.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture))));
            return answer;
        }

        private XElement Void(string transactionID)
        {
            Sale sale;
            if (!_sales.TryGetValue(transactionID ?? "", out sale) || sale.Voided || sale.Settled)
            {
                return Response("X", "NOT_VOIDABLE", "The transaction cannot be voided.");
            }
            sale.Voided = true;
            return Response("A", "VOIDED", "The transaction was voided.");
        }

        private XElement Status(string transactionID)
        {
            Sale sale;
            if (transactionID.Length == 0)
            {
                return Response("A", "MERCHANT_OK", "The merchant is valid.");
            }
            if (!_sales.TryGetValue(transactionID, out sale))
            {
                return Response("X", "NOT_FOUND", "The transaction was not found.");
            }
            XElement answer = Response("A", "FOUND", "The transaction was found.");
            answer.Descendants("TransactionStatusQueryResponseType").Single().Add(new XElement("TransactionSettlementStatus",
                new XElement("TransactionType", sale.Voided ? "Void" : "Sale"), new XElement("SettlementType", sale.Settled ? "Settled" : "Unsettled")));
            return answer;
        }

        private static XElement Response(string indicator, string code, string message)
        {
            return new XElement("Response_v1", new XElement("TransactionStatusQueryResponses", new XElement("TransactionStatusQueryResponseType",
                new XElement("Response", new XElement("ResponseIndicator", indicator), new XElement("ResponseCode", code), new XElement("ResponseMessage", message)))));
        }

        private sealed class Sale
        {
            public string TransactionID;
            public decimal Amount;
            public string Reference;
            public bool Voided;
            public bool Settled;
        }
    }
}
