/*
 * Answers the cloud connector's credential questions for a company data folder: whether security
 * is set up, whether a user, or an administrator, signs in, and which connections the credentials
 * reach. Each public method first checks that the folder holds the company database file and
 * otherwise returns an error response with no result. All of them except ValidateConnection use
 * the open session's folder.
 */
using System;
using System.Globalization;
using System.IO;
using System.Net;
using System.Security;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;
using Sage.ELNETIA.CloudConnector.Integration.Interfaces.DataContracts;

namespace Sage.STO.CloudIntegration.Common
{
    /// <summary>
    /// Checks a user and password against the users in the security data of a company data folder (the open
    /// session's folder, or the folder a connection names). A folder without users has no security set up: as
    /// everywhere in the product, any user then signs in, with any password, and has every right.
    /// </summary>
    public class DataConnectionVerifier
    {
        /// <summary>
        /// One shared empty trace array, passed to every response.
        /// </summary>
        private static readonly string[] NoTraces = new string[0];

        public ApplicationAdministratorCredentialsRequiredResponse ApplicationAdministratorCredentialsRequired()
        {
            string folder = SessionFolder();
            if (!HasCompany(folder))
            {
                return new ApplicationAdministratorCredentialsRequiredResponse(NoCompany(folder), null, NoTraces);
            }
            // The answer is whether any user exists, so credentials are required exactly when
            // security is set up.
            return new ApplicationAdministratorCredentialsRequiredResponse(NoTraces, SecuritySetUp(folder));
        }

        public ValidApplicationAdministratorResponse ValidApplicationAdministrator(string userName, SecureString password)
        {
            string folder = SessionFolder();
            // This is the only caller that asks IsValid to require the administrator flag.
            return HasCompany(folder) ? new ValidApplicationAdministratorResponse(NoTraces, IsValid(folder, userName, password, true))
                : new ValidApplicationAdministratorResponse(NoCompany(folder), null, NoTraces);
        }

        public ValidConnectionsForCredentialsResponse ValidConnectionsForCredentials(string userName, SecureString password)
        {
            string folder = SessionFolder();
            if (!HasCompany(folder))
            {
                return new ValidConnectionsForCredentialsResponse(NoCompany(folder), null, NoTraces);
            }
            // The only connection offered is the session folder itself, named by its last path
            // part. Invalid credentials give an empty array, not an error.
            Connection[] connections = IsValid(folder, userName, password, false) ? new[] { new Connection(Path.GetFileName(folder), folder, folder) } : new Connection[0];
            return new ValidConnectionsForCredentialsResponse(NoTraces, connections);
        }

        public ValidCredentialsResponse ValidCredentials(string userName, SecureString password)
        {
            string folder = SessionFolder();
            return HasCompany(folder) ? new ValidCredentialsResponse(NoTraces, IsValid(folder, userName, password, false))
                : new ValidCredentialsResponse(NoCompany(folder), null, NoTraces);
        }

        public ValidateConnectionResponse ValidateConnection(string userName, SecureString password, string connectionInfo)
        {
            // connectionInfo is taken as the company data folder path itself, without the session.
            return HasCompany(connectionInfo) ? new ValidateConnectionResponse(NoTraces, IsValid(connectionInfo, userName, password, false))
                : new ValidateConnectionResponse(NoCompany(connectionInfo), null, NoTraces);
        }

        private static string SessionFolder()
        {
            CRESession session = CRESessionFactory.GetCRESession();
            // A null session gives a null folder, which HasCompany turns into the not-a-company
            // response.
            return session == null ? null : session.CompanyDataFolder;
        }

        private static bool HasCompany(string folder)
        {
            // A null or empty folder fails before the disk is touched. Otherwise the database file
            // must sit directly in the folder.
            return !string.IsNullOrEmpty(folder) && File.Exists(Path.Combine(folder, CompanyDatabase.FileName));
        }

        private static ErrorInformation[] NoCompany(string folder)
        {
            return new[] { new ErrorInformation(string.Format(CultureInfo.InvariantCulture, "'{0}' is not a company data folder.", folder)) };
        }

        /// <summary>
        /// True when the folder's security data holds a user.
        /// </summary>
        private static bool SecuritySetUp(string folder)
        {
            using (var command = CompanyDatabase.Open(folder).CreateCommand("SELECT COUNT(*) FROM [QXM_MASTER_USER]"))
            {
                return Convert.ToInt32(command.ExecuteScalar()) > 0;
            }
        }

        /// <summary>
        /// True when the folder has no users, or the user is one of them with this password (and, if asked, an administrator).
        /// </summary>
        private static bool IsValid(string folder, string userName, SecureString password, bool administrator)
        {
            if (!SecuritySetUp(folder))
            {
                return true;
            }
            using (var command = CompanyDatabase.Open(folder).CreateCommand("SELECT [PASSWORD], [ADMIN] FROM [QXM_MASTER_USER] WHERE [USERID] = @user"))
            {
                // A null user name is searched for as the empty string.
                command.Parameters.AddWithValue("@user", userName ?? string.Empty);
                using (var reader = command.ExecuteReader())
                {
                    // NetworkCredential turns the SecureString into a plain string so that it can
                    // be compared. A null password compares as empty.
                    string given = password == null ? string.Empty : new NetworkCredential(string.Empty, password).Password;
                    // Only the first row for the user id is read, and passwords compare exactly
                    // and case-sensitively. For the administrator check a null ADMIN fails, while
                    // other values go through Convert.ToBoolean, e.g. a numeric 1 passes and 0
                    // fails.
                    return reader.Read() && string.Equals(Convert.ToString(reader[0], CultureInfo.InvariantCulture), given, StringComparison.Ordinal)
                        && (!administrator || (!(reader[1] is DBNull) && Convert.ToBoolean(reader[1], CultureInfo.InvariantCulture)));
                }
            }
        }
    }
}
