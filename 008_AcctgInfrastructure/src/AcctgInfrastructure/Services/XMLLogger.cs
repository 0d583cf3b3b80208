using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Text;

namespace Sage.CRE300.AcctgInfrastructure.Services
{
    public class XMLLogger
    {
        const string MerchIDStartTag = "<MerchantID>";
        const string MerchKeyStartTag = "<MerchantKey>";

        /// <summary>
        /// log xml to a text file
        /// Keep it in properly indented manner
        /// </summary>
        /// <param name="filePath">file to log xml</param>
        /// <param name="ms">the memory stream with xml</param>
        public static void LogXML(String filePath, MemoryStream ms)
        {
            ms.Position = 0;
            using (StreamReader xmlStreamReader = new StreamReader(ms))
            {
                using (TextWriter filewriter = new StreamWriter(filePath, false, System.Text.Encoding.Unicode))
                {
                    while (xmlStreamReader.Peek() >= 0)
                    {
                        string logLine = xmlStreamReader.ReadLine();
                        filewriter.WriteLine(MaskSecureInfo(logLine));
                    }
                }
            }
        }

        /// <summary>
        /// helper that writes out a MemoryStream from a string
        /// </summary>
        /// <param name="s">string to transfer into the MemoryStream</param>
        /// <returns>MemoryStream</returns>
        [SuppressMessage("Microsoft.Usage", "CA2202", Justification = "writer will not destroy stream by default.")]
        public static MemoryStream GenerateStreamFromString(string s)
        {
            MemoryStream ms = null;
            StreamWriter sw = null;
            try
            {
                ms = new MemoryStream();
                sw = new StreamWriter(ms);

                sw.Write(s);
                sw.Flush();
                ms.Position = 0;

                return ms;
            }
            catch (Exception)
            {
                if (sw!=null)
                    sw.Dispose();

                if (ms!=null)
                    ms.Dispose();

                throw;
            }
        }

        /// <summary>
        /// helper function to mask secure info in case of SPS Log
        /// </summary>
        /// <param name="logLine">log line</param>
        /// <returns>masked log line</returns>
        private static String MaskSecureInfo(string logLine)
        {
            string retLine = logLine;
            if (logLine.Contains(MerchIDStartTag))
            {
                retLine = "    <MerchantID>XXXX</MerchantID>"; //length should be static
            }

            if (logLine.Contains(MerchKeyStartTag))
            {
                retLine = "    <MerchantKey>XXXX</MerchantKey>"; //length should be static
            }

            return retLine;
        }
    }
}
