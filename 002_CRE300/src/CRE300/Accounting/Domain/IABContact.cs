/*
 * Declares an address book contact: identifier, name, a short type code, an inactive flag, and
 * operator and time stamps.
 */
using System;

namespace Sage.CRE300.Accounting.Domain
{
    /// <summary>
    /// Address book contact
    /// </summary>
    public interface IABContact
    {
        string ContactID { get; set; }

        string ContactName { get; set; }

        short Type { get; set; }

        bool Inactive { get; set; }

        string OperatorStamp { get; set; }

        DateTime DateTimeStamp { get; set; }
    }
}
