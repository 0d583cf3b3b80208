using System;

namespace Sage.Data.CRE
{
    /// <summary>
    /// The signed-in session the product's code reads: the company data folder and the user.
    /// </summary>
    public class CRESession
    {
        public CRESession(string companyDataFolder, string userName, string password)
        {
            CompanyDataFolder = companyDataFolder;
            UserName = userName;
            Password = password;
        }

        /// <summary>
        /// The current session's folder and user.
        /// </summary>
        public CRESession()
            : this(CRESessionFactory.GetCRESession().CompanyDataFolder, CRESessionFactory.GetCRESession().UserName, CRESessionFactory.GetCRESession().Password)
        {
        }

        public string CompanyDataFolder { get; private set; }

        public string UserName { get; private set; }

        public string Password { get; private set; }
    }

    /// <summary>
    /// Hands out the current session; the host that starts a task sets it. The session's folder is also put in the
    /// environment (CRE_DATA_FOLDER), where the native tcl.dll stand-in reads the folder's custom lists.
    /// </summary>
    public static class CRESessionFactory
    {
        private static CRESession _session;

        public static CRESession GetCRESession()
        {
            return _session;
        }

        public static void SetCRESession(CRESession session)
        {
            _session = session;
            Environment.SetEnvironmentVariable("CRE_DATA_FOLDER", session == null ? null : session.CompanyDataFolder);
        }
    }
}
