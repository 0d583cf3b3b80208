using System;
using System.IO;
using System.Diagnostics.CodeAnalysis;
using System.Xml;
using System.Xml.Serialization;

namespace Sage.CRE300.AcctgInfrastructure.Services.Void
{
    /// <summary>
    /// VoidHelper is a helper class to assign data and create the void xml strings
    /// </summary>
    public class VoidHelper
    {
        /// <summary>
        /// populate the void object with key information to create xmls
        /// </summary>
        /// <param name="voidObj">void object with key information</param>
        /// <param name="xmlLogPath">file path for SPS XML Log</param>
        /// <returns>a string that contains the xml</returns>
        [SuppressMessage("Microsoft.Usage", "CA2202", Justification = "writer will not destroy ms by default.")]
        public String PopulateData(VoidObject voidObj, String xmlLogPath)
        {
            string xmlStr = string.Empty;

            //Create XML Serializer object for the object type
            XmlSerializer XMLser = new XmlSerializer(typeof(Request_v1));

            //Create Xml writer settings for indentation and Unicode
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            settings.Encoding = System.Text.Encoding.Unicode;

            using (MemoryStream ms = new MemoryStream())
            {
                using (XmlWriter writer = XmlWriter.Create(ms, settings))
                {

                    //Serialize into the XmlWriter an instance of the Request_v1 object
                    Request_v1 request = new Request_v1();

                    //Set properties of the Request_v1 object here
                    Application_ application = new Application_();
                    request.Application = application;

                    Payments_ payments = new Payments_();
                    payments.PaymentType = new Payment_Type();

                    Merchant_ merchant = new Merchant_();
                    merchant.MerchantID = voidObj.MerchantID;
                    merchant.MerchantKey = voidObj.MerchantKey;
                    payments.PaymentType.Merchant = merchant;
                    payments.PaymentType.TransactionBase = new Transaction_Base();
                    payments.PaymentType.TransactionBase.TransactionID = voidObj.TransactionID;
                    payments.PaymentType.TransactionBase.TransactionType = voidObj.TransactionType;
                    payments.PaymentType.TransactionBase.VANReference = voidObj.VANReference;

                    request.Payments = payments;

                    XMLser.Serialize(writer, request);

                    //Rewind the memory stream and read it to a string
                    ms.Position = 0;
                    using (StreamReader sr = new StreamReader(ms))
                    {
                        xmlStr = sr.ReadToEnd();

                        //write the void xml
                        if (xmlLogPath.Length > 0)
                        {
                            XMLLogger.LogXML(xmlLogPath, ms);
                        }
                    }
                }
            }

            return xmlStr;
        }

        
    }
}
