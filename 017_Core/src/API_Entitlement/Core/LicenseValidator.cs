using Portable.Licensing;
using System;
using System.Reflection;
using System.Security.Authentication;

namespace Sage.CRE300.API_Entitlement
{
    /// <summary>
    /// Class to validate XMLLicensing
    /// </summary>
    public class LicenseValidator
    {
        #region API Entitlement Checker
        /// <summary>
        /// Validates the current license data via the public key.
        /// </summary>
        /// <returns>
        /// True if the license is valid, false otherwise.
        /// </returns>
        public static bool Validate(string API_ID, string licenseXML)
        {
            Portable.Licensing.License license = License.Load(licenseXML);
            string publicKey = "MIIBKjCB4wYHKoZIzj0CATCB1wIBATAsBgcqhkjOPQEBAiEA/////wAAAAEAAAAAAAAAAAAAAAD///////////////8wWwQg/////wAAAAEAAAAAAAAAAAAAAAD///////////////wEIFrGNdiqOpPns+u9VXaYhrxlHQawzFOw9jvOPD4n0mBLAxUAxJ02CIbnBJNqZnjhE50mt4GffpAEIQNrF9Hy4SxCR/i85uVjpEDydwN9gS3rM6D0oTlF2JjClgIhAP////8AAAAA//////////+85vqtpxeehPO5ysL8YyVRAgEBA0IABPyEObPehmN6SgSVOUdCf9mh80/Ku9eZ0GQeIIwWk9sdFqULVMYCwKq+sF3ZzCX9jpE2jZstFp8SvIE3M3KPbz8=";

            //verify license
            if (license.VerifySignature(publicKey)
            && license.ProductFeatures.Contains(API_ID) && license.ProductFeatures.Get(API_ID) == "yes")
            {
                if (license.Type == LicenseType.Trial && license.Expiration < DateTime.Now)
                {
                    throw new AuthenticationException("License has expired.");

                }
                else if (license.Customer.Name == "!!!Revoked Inc")
                {
                    return false;
                }
                else
                {
                    //now check the Company attribute of the exe
                    if (AuthenticateSignedAssembly(license.Customer.Name))
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        #endregion
        /// <summary>
        /// Compare the Company attribute of the running exe with the
        /// license holder name.
        /// </summary>
        /// <param name="licensedUser">The license holder name.</param>
        /// <returns>True if the names match or there is no entry assembly.</returns>
        public static bool AuthenticateSignedAssembly(string licensedUser)
        {
            string comparingCom = "";
            try
            {
                // We have to have an access to the entry assembly
                Assembly appAssembly = Assembly.GetEntryAssembly();
                // If we are running from unmanaged host Entry assembly would be null
                if (appAssembly == null)
                {
                    // if such, the check is passed
                    return true;
                }
                comparingCom = ((AssemblyCompanyAttribute)Attribute.GetCustomAttribute(appAssembly, typeof(AssemblyCompanyAttribute), false)).Company;

                // now ignore case
                if (comparingCom.Equals(licensedUser, StringComparison.CurrentCultureIgnoreCase))
                {
                    return true;
                }

            }
            catch (Exception e)
            {
                throw new AuthenticationException("Your exe must have the Company attribute set. " + e);
            }
            throw new AuthenticationException("Your exe has a Company attribute of " + comparingCom + ", and your license is for " + licensedUser);
        }
    }
}
