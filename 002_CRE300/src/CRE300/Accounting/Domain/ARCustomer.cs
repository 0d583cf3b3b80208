/*
 * Holds one AR customer's code, name, numeric status and GL prefix as plain settable properties
 * with no checks.
 */
namespace Sage.CRE300.Accounting.Domain
{
    /// <summary>
    /// AR customer
    /// </summary>
    public class ARCustomer : IARCustomer
    {
        public string Customer { get; set; }

        public string Name { get; set; }

        public short Status { get; set; }

        public string GLPrefix { get; set; }
    }
}
