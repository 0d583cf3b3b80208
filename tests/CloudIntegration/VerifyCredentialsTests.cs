/*
 * Checks sign-in against a company's user table through VerifyCredentials. OpenCompany creates a
 * fresh folder, optionally inserts user rows as literal SQL values, and makes it the current
 * session's company, which VerifyCredentials reads. The tests cover password checks, administrator
 * rights, the case with no users and a folder that holds no company data.
 */
using System.Net;
using System.Security;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;
using Sage.STO.CloudIntegration;
using Xunit;

namespace Enterprise.Tests.CloudIntegration
{
    public class VerifyCredentialsTests
    {
        private static SecureString Secure(string text)
        {
            // NetworkCredential turns the plain text into a SecureString.
            return new NetworkCredential("", text).SecurePassword;
        }

        private static string OpenCompany(string users)
        {
            string folder = TestFolders.NewFolder();
            CompanyDatabase database = CompanyDatabase.Open(folder);
            // null leaves the user table empty, the case with no security set up.
            if (users != null)
            {
                using (var command = database.CreateCommand("INSERT INTO QXM_MASTER_USER (USERID, PASSWORD, ADMIN) VALUES " + users))
                {
                    command.ExecuteNonQuery();
                }
            }
            // The session is set after the users are inserted and points at this folder.
            CRESessionFactory.SetCRESession(new CRESession(folder, "anna", ""));
            return folder;
        }

        [Fact]
        public void AcceptsAUsersPasswordAndRefusesAnyOther()
        {
            // The first user is stored in upper case: signing in with the lower-case ID succeeds,
            // so user IDs ignore case, while the lower-case password fails, so passwords do not.
            // Only the second user has ADMIN 1.
            string folder = OpenCompany("('ANNA', 'Secret1', 0), ('boss', 'x', 1)");
            VerifyCredentials verify = new VerifyCredentials();
            Assert.True(verify.ValidCredentials("anna", Secure("Secret1")).IsValid);
            Assert.False(verify.ValidCredentials("anna", Secure("secret1")).IsValid);
            Assert.False(verify.ValidCredentials("bob", Secure("Secret1")).IsValid);
            Assert.False(verify.ValidApplicationAdministrator("anna", Secure("Secret1")).IsValid);
            Assert.True(verify.ValidApplicationAdministrator("boss", Secure("x")).IsValid);
            // Once users exist, administrator credentials are required.
            Assert.True(verify.ApplicationAdministratorCredentialsRequired().IsRequired);
            Assert.Equal(folder, Assert.Single(verify.ValidConnectionsForCredentials("anna", Secure("Secret1")).Connections).ConnectionInformation);
        }

        [Fact]
        public void WithoutSecuritySetUpAnyUserSignsIn()
        {
            OpenCompany(null);
            VerifyCredentials verify = new VerifyCredentials();
            Assert.False(verify.ApplicationAdministratorCredentialsRequired().IsRequired);
            // With no users, even a null password is accepted.
            Assert.True(verify.ValidCredentials("anyone", null).IsValid);
        }

        [Fact]
        public void ReportsAConnectionThatIsNoCompany()
        {
            OpenCompany(null);
            // A new folder never opened as a company database serves as the invalid connection.
            var response = new VerifyCredentials().ValidateConnection("anna", Secure(""), TestFolders.NewFolder());
            Assert.False(response.IsValid);
            Assert.Contains("is not a company data folder", Assert.Single(response.Errors).Message);
        }
    }
}
