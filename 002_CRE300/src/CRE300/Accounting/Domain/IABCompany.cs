/*
 * Declares the property contract of an address book company: identifiers, company and sort names,
 * primary phone, fax and email, an inactive flag, and operator and time stamps.
 */
using System;

namespace Sage.CRE300.Accounting.Domain
{
    /// <summary>
    /// Address book company
    /// </summary>
    public interface IABCompany
    {
        string ContactID { get; set; }

        string CompanyName { get; set; }

        string SortAs { get; set; }

        string Type { get; set; }

        string PrimaryContactID { get; set; }

        string PrimaryPhone { get; set; }

        string PrimaryFax { get; set; }

        string EmailAddress { get; set; }

        bool Inactive { get; set; }

        string OperatorStamp { get; set; }

        DateTime DataTimeStamp { get; set; }
    }
}
