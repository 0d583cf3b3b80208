using System;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;

namespace Sage.Business.Security
{
    /// <summary>
    /// The company security the session's user is under (table <c>QXM_MASTER_USER</c>).
    /// </summary>
    public static class SecurityServices
    {
        /// <summary>
        /// Whether the session's user may do an activity: yes when no security is set up (no user) or the user is an
        /// administrator; the store keeps no rights by activity, so no one else may.
        /// </summary>
        public static bool AccessAllowed(string activityName)
        {
            // A null session user name is bound as an empty string so the parameter always has a
            // value.
            CRESession session = CRESessionFactory.GetCRESession();
            using (var command = CompanyDatabase.Open(session.CompanyDataFolder).CreateCommand("SELECT COUNT(*), SUM(CASE WHEN [USERID] = @user AND [ADMIN] THEN 1 ELSE 0 END) FROM [QXM_MASTER_USER]"))
            {
                command.Parameters.AddWithValue("@user", session.UserName ?? string.Empty);
                using (var reader = command.ExecuteReader())
                {
                    reader.Read();
                    // A COUNT of zero means no users are set up, so everyone passes. SUM over no
                    // rows is NULL, hence the DBNull test before Convert.
                    return Convert.ToInt64(reader[0]) == 0 || Convert.ToInt64(reader[1] is DBNull ? 0 : reader[1]) > 0;
                }
            }
        }
    }
}
