using Sage.Data.AOF;

namespace Sage.Data.CRE
{
    /// <summary>
    /// The accounting connection of a company data folder; <see cref="Database"/> names the folder.
    /// </summary>
    public class AccountingConnectionInfo : IConnectionInfo
    {
        public AccountingConnectionInfo(string companyDataFolder)
        {
            CompanyDataFolder = companyDataFolder;
        }

        public string CompanyDataFolder { get; private set; }

        public string Database
        {
            get { return CompanyDataFolder; }
        }
    }

    /// <summary>
    /// The accounting connection to the folder's data files.
    /// </summary>
    public class CREPervasiveConnectionInfo : AccountingConnectionInfo
    {
        public CREPervasiveConnectionInfo(string companyDataFolder)
            : base(companyDataFolder)
        {
        }
    }

    /// <summary>
    /// The connection of the current session.
    /// </summary>
    public static class CurrentConnectionInfo
    {
        /// <summary>
        /// The accounting connection to the session's company data folder, or null without a session.
        /// </summary>
        public static AccountingConnectionInfo GetAccountingInfo()
        {
            CRESession session = CRESessionFactory.GetCRESession();
            return session == null ? null : new CREPervasiveConnectionInfo(session.CompanyDataFolder);
        }
    }
}
