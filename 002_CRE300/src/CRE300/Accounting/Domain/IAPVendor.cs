/*
 * Holds the AP vendor code, name, two contact emails, a short type code and the ID of its address
 * book company.
 */
using System;

namespace Sage.CRE300.Accounting.Domain
{
    /// <summary>
    /// AP vendor
    /// </summary>
    public interface IAPVendor
    {
        string Vendor { get; set; }

        string Name { get; set; }

        string Contact1Email { get; set; }

        string Contact2Email { get; set; }

        short Type { get; set; }

        string ABCompanyID { get; set; }
    }
}
