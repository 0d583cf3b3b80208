using System;
using System.Net;
using System.Security;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;

namespace Sage.STO.DataConnectionProvider
{
    /// <summary>
    /// Connects a program outside the desktop to a company data folder as a user: opens the folder's store and sets
    /// the session the product's code reads.
    /// </summary>
    public class DataConnectionProvider
    {
        private readonly string _userName;
        private readonly SecureString _password;
        private readonly string _dataFolder;

        public DataConnectionProvider(string userName, SecureString password, string dataFolder)
        {
            _userName = userName;
            _password = password;
            _dataFolder = dataFolder;
        }

        /// <summary>
        /// Signs the user in to the folder. With users in the folder's security data (table <c>QXM_MASTER_USER</c>),
        /// the user must be one of them with this password; without any, security is not set up and any user signs in.
        /// </summary>
        /// <exception cref="UnauthorizedAccessException">The user or password is not valid for the folder.</exception>
        public void EstablishConnection()
        {
            string password = new NetworkCredential(string.Empty, _password).Password;
            using (var command = CompanyDatabase.Open(_dataFolder).CreateCommand("SELECT COUNT(*), SUM([USERID] = @user AND [PASSWORD] = @password) FROM [QXM_MASTER_USER]"))
            {
                command.Parameters.AddWithValue("@user", _userName);
                command.Parameters.AddWithValue("@password", password);
                using (var reader = command.ExecuteReader())
                {
                    reader.Read();
                    if (Convert.ToInt64(reader[0]) > 0 && Convert.ToInt64(reader[1]) == 0)
                    {
                        throw new UnauthorizedAccessException("The user name or password is not valid for " + _dataFolder + ".");
                    }
                }
            }
            CRESessionFactory.SetCRESession(new CRESession(_dataFolder, _userName, password));
        }
    }
}
