/*
 * Checks that LicenseValidator.Validate returns false for a licence signed with a freshly
 * generated ECDSA key, for a licence with no Signature, and for one whose Signature is not a valid
 * signature. Text that is not XML must throw XmlException.
 */
using System;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Security;
using Sage.CRE300.API_Entitlement;
using Xunit;

namespace Enterprise.Tests.Licensing
{
    public class LicenseValidatorTests
    {
        private const string Unsigned = "<License><Type>Standard</Type><Customer><Name>Acme</Name></Customer>"
            + "<ProductFeatures><Feature name=\"AR Create Customer\">yes</Feature></ProductFeatures></License>";

        [Fact]
        public void Validate_RefusesLicenceSignedWithAnyKeyButTheProducts()
        {
            IAsymmetricCipherKeyPairGenerator generator = GeneratorUtilities.GetKeyPairGenerator("ECDSA");
            generator.Init(new KeyGenerationParameters(new SecureRandom(), 256));
            AsymmetricCipherKeyPair pair = generator.GenerateKeyPair();
            XElement licence = XElement.Parse(Unsigned);
            // The licence is signed as compact UTF-8 XML before the Signature element is added, so
            // the signature covers everything except itself.
            byte[] data = Encoding.UTF8.GetBytes(licence.ToString(SaveOptions.DisableFormatting));
            ISigner signer = SignerUtilities.GetSigner("SHA512withECDSA");
            signer.Init(true, pair.Private);
            signer.BlockUpdate(data, 0, data.Length);
            licence.Add(new XElement("Signature", Convert.ToBase64String(signer.GenerateSignature())));

            Assert.False(LicenseValidator.Validate("AR Create Customer", licence.ToString()));
        }

        [Fact]
        public void Validate_RefusesUnsignedAndGarbledLicences()
        {
            Assert.False(LicenseValidator.Validate("AR Create Customer", Unsigned));
            Assert.False(LicenseValidator.Validate("AR Create Customer", Unsigned.Replace("</License>", "<Signature>MEUCIQ==</Signature></License>")));
            // Text that is not XML is not refused with false; the parse error comes out of
            // Validate.
            Assert.Throws<XmlException>(() => LicenseValidator.Validate("AR Create Customer", "not a licence"));
        }
    }
}
