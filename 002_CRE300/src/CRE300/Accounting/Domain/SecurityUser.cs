namespace Sage.CRE300.Accounting.Domain
{
    /// <summary>
    /// Security user
    /// </summary>
    public class SecurityUser
    {
        public string UserName { get; set; }
    }

    /// <summary>
    /// Security role
    /// </summary>
    public class SecurityRole
    {
        public string RoleName { get; set; }

        /// <summary>
        /// False for the hidden and reserved roles
        /// </summary>
        public bool Displayed { get; set; }
    }
}
