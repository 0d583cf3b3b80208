// Stand-in for the Portable.Licensing library (License, LicenseType, Customer, LicenseAttributes), with only the
// members 017_Core's LicenseValidator calls. A licence is a <License> element holding Type, Expiration (RFC 1123),
// Customer/Name, ProductFeatures/Feature[@name] and Signature: a base64 DER ECDSA (SHA-512) signature over the
// License element without its Signature, written without formatting in UTF-8. The signature is checked for real
// with Portable.BouncyCastle against the caller's public key (base64 SubjectPublicKeyInfo).
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Security;

namespace Portable.Licensing
{
    /// <summary>
    /// The kind of a licence.
    /// </summary>
    public enum LicenseType
    {
        Trial = 1,
        Standard = 2
    }

    /// <summary>
    /// The holder of a licence.
    /// </summary>
    public class Customer
    {
        /// <summary>The holder's name.</summary>
        public string Name { get; set; }
    }

    /// <summary>
    /// Named values of a licence (its product features).
    /// </summary>
    public class LicenseAttributes
    {
        private readonly XElement _element;

        internal LicenseAttributes(XElement element)
        {
            _element = element ?? new XElement("ProductFeatures");
        }

        private XElement Find(string key)
        {
            return _element.Elements("Feature").FirstOrDefault(e => (string)e.Attribute("name") == key);
        }

        /// <summary>Whether the named value is present.</summary>
        public bool Contains(string key)
        {
            return Find(key) != null;
        }

        /// <summary>The named value, or null.</summary>
        public string Get(string key)
        {
            return Find(key)?.Value;
        }
    }

    /// <summary>
    /// A licence read from its XML.
    /// </summary>
    public class License
    {
        private readonly XElement _xml;

        private License(XElement xml)
        {
            _xml = xml;
        }

        /// <summary>Reads a licence from its XML text.</summary>
        public static License Load(string xmlData)
        {
            return new License(XElement.Parse(xmlData));
        }

        /// <summary>The licence's kind.</summary>
        public LicenseType Type
        {
            get { return (LicenseType)Enum.Parse(typeof(LicenseType), (string)_xml.Element("Type") ?? "Standard"); }
        }

        /// <summary>When the licence ends; never when it names no date.</summary>
        public DateTime Expiration
        {
            get
            {
                string text = (string)_xml.Element("Expiration");
                return text == null ? DateTime.MaxValue : DateTime.ParseExact(text, "r", CultureInfo.InvariantCulture);
            }
        }

        /// <summary>The licence's holder.</summary>
        public Customer Customer
        {
            get { return new Customer { Name = (string)_xml.Element("Customer")?.Element("Name") }; }
        }

        /// <summary>The product features the licence grants.</summary>
        public LicenseAttributes ProductFeatures
        {
            get { return new LicenseAttributes(_xml.Element("ProductFeatures")); }
        }

        /// <summary>Whether the licence is signed by the private key of <paramref name="publicKey"/>.</summary>
        public bool VerifySignature(string publicKey)
        {
            XElement signature = _xml.Element("Signature");
            if (signature == null)
            {
                return false;
            }
            XElement signed = new XElement(_xml);
            signed.Element("Signature").Remove();
            byte[] data = Encoding.UTF8.GetBytes(signed.ToString(SaveOptions.DisableFormatting));
            ISigner signer = SignerUtilities.GetSigner("SHA512withECDSA");
            signer.Init(false, PublicKeyFactory.CreateKey(Convert.FromBase64String(publicKey)));
            signer.BlockUpdate(data, 0, data.Length);
            try
            {
                return signer.VerifySignature(Convert.FromBase64String(signature.Value));
            }
            catch (FormatException)
            {
                return false;
            }
        }
    }
}
