/*
 * Holds an AR customer's code, name, short status code and GL prefix.
 */
namespace Sage.CRE300.Accounting.Domain
{
    /// <summary>
    /// AR customer
    /// </summary>
    public interface IARCustomer
    {
        string Customer { get; set; }

        string Name { get; set; }

        short Status { get; set; }

        string GLPrefix { get; set; }
    }
}
