using System;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;

namespace Sage.GoldInterop
{
    /// <summary>
    /// The core of the accounting applications as managed code reaches it: the company data folder it works on
    /// and each application's information from the folder's control file (table <c>TS_CONTROL_FILE</c>).
    /// </summary>
    public static class tsxCore
    {
        private static string s_dataFolder;

        /// <summary>
        /// Sets the company data folder and the user the core works with.
        /// </summary>
        public static void Initialize(string dataFolder, string userID, string password)
        {
            s_dataFolder = dataFolder;
        }

        /// <summary>
        /// The folder set by <see cref="Initialize"/>, else the signed-in session's.
        /// </summary>
        internal static string DataFolder
        {
            get { return string.IsNullOrEmpty(s_dataFolder) ? CRESessionFactory.GetCRESession().CompanyDataFolder : s_dataFolder; }
        }

        /// <summary>
        /// One application's settings in the company's control file.
        /// </summary>
        public class tsApplicationInfo
        {
            private readonly string m_appAbbr;

            /// <param name="appAbbr">The application, by its abbreviation ("AR").</param>
            public tsApplicationInfo(string appAbbr)
            {
                m_appAbbr = appAbbr;
            }

            /// <summary>
            /// The company's country code for the application (1 United States, 2 Canada, 61 Australia); 0 when
            /// the control file sets none.
            /// </summary>
            public int CountryCode()
            {
                using (var command = CompanyDatabase.Open(DataFolder).CreateCommand("SELECT [COUNTRYCODE] FROM [TS_CONTROL_FILE] WHERE [APPABBR] = @app"))
                {
                    command.Parameters.AddWithValue("@app", m_appAbbr);
                    object value = command.ExecuteScalar();
                    return value == null || value is DBNull ? 0 : Convert.ToInt32(value);
                }
            }
        }
    }
}
