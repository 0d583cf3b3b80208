/*
 * Declares the credential checks a cloud connector can ask for: whether administrator credentials
 * are needed at all, whether a user and password are valid, whether they belong to an
 * administrator, whether they are valid for one connection, and which connections they open.
 * Passwords are passed as SecureString.
 */
using System.Security;
using Sage.ELNETIA.CloudConnector.Integration.Interfaces.DataContracts;

namespace Sage.ELNETIA.CloudConnector.Integration.Interfaces
{
    /// <summary>
    /// Checks the credentials a cloud connector signs in to the company with.
    /// </summary>
    public interface IVerifyCredentials
    {
        ApplicationAdministratorCredentialsRequiredResponse ApplicationAdministratorCredentialsRequired();

        ValidApplicationAdministratorResponse ValidApplicationAdministrator(string userName, SecureString password);

        ValidConnectionsForCredentialsResponse ValidConnectionsForCredentials(string userName, SecureString password);

        ValidCredentialsResponse ValidCredentials(string userName, SecureString password);

        ValidateConnectionResponse ValidateConnection(string userName, SecureString password, string connectionInfo);
    }
}
