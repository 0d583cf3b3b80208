using System.Collections.Generic;
using Sage.CRE300.AccountingCore.Entities;

namespace Sage.CRE300.AccountingCore.Models
{
    /// <summary>
    /// A cash receipt of a customer: the open invoices it may be applied to.
    /// </summary>
    public class ARCashReceipt
    {
        public List<ARInvoice> Invoices { get; set; }
    }

    /// <summary>
    /// An open invoice (its status record) with its distributions and the amount applied to it.
    /// </summary>
    public class ARInvoice
    {
        public ARInvoice(ARStatus invoice, List<ARInvoiceDistribution> distributions)
        {
            Invoice = invoice;
            Distributions = distributions;
        }

        public ARStatus Invoice { get; set; }

        public List<ARInvoiceDistribution> Distributions { get; set; }

        public double AppliedAmount { get; set; }
    }

    /// <summary>
    /// A distribution of an open invoice and the amount applied to it.
    /// </summary>
    public class ARInvoiceDistribution
    {
        public ARInvoiceDistribution(ARDistribution distribution)
        {
            ARDistribution = distribution;
        }

        public ARDistribution ARDistribution { get; set; }

        public double AppliedAmount { get; set; }
    }
}
