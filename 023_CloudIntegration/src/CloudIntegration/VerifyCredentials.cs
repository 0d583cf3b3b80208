/*
 * Implements IVerifyCredentials by passing each call, with its arguments unchanged, to one
 * DataConnectionVerifier and returning that verifier's response object as-is. Passwords stay as
 * SecureString the whole way and are not read or converted here.
 */
using System.Security;
using Sage.ELNETIA.CloudConnector.Integration.Interfaces;
using Sage.ELNETIA.CloudConnector.Integration.Interfaces.DataContracts;
using Sage.STO.CloudIntegration.Common;

namespace Sage.STO.CloudIntegration
{
    public class VerifyCredentials : IVerifyCredentials
    {
        /// <summary>
        /// Created once with this object and used by every method below, so all calls on one
        /// instance go through the same verifier.
        /// </summary>
        private readonly DataConnectionVerifier dcv = new DataConnectionVerifier();

        public ApplicationAdministratorCredentialsRequiredResponse ApplicationAdministratorCredentialsRequired()
        {
            return dcv.ApplicationAdministratorCredentialsRequired();
        }

        public ValidApplicationAdministratorResponse ValidApplicationAdministrator(string userName, SecureString password)
        {
            return dcv.ValidApplicationAdministrator(userName, password);
        }

        public ValidConnectionsForCredentialsResponse ValidConnectionsForCredentials(string userName, SecureString password)
        {
            return dcv.ValidConnectionsForCredentials(userName, password);
        }

        public ValidCredentialsResponse ValidCredentials(string userName, SecureString password)
        {
            return dcv.ValidCredentials(userName, password);
        }

        /// <summary>
        /// connectionInfo is forwarded untouched alongside the credentials; any parsing or checking
        /// of it happens in the verifier.
        /// </summary>
        public ValidateConnectionResponse ValidateConnection(string userName, SecureString password, string connectionInfo)
        {
            return dcv.ValidateConnection(userName, password, connectionInfo);
        }
    }
}
