/*
 * Decides whether a task folder applies by checking the Accounts Receivable application's country
 * code against a semicolon-separated list taken from the control file's XML. The constructor
 * registers two required attributes, Method and CountryCode. DoInitializeFromXml copies their
 * parsed values into fields. PolicyValue reads those fields and, when Method names the country
 * check, returns whether the current code matches any entry. With any other method, or after a
 * logged exception, it returns the previous result, which ValueForFolder exposes on each read.
 */
using System;
using Sage.UI.AppShell;
using Sage.Diagnostics;
using static Sage.GoldInterop.tsxCore;

namespace Sage.ELNETIA.Business.AR.Desktop
{
    /// <summary>
    /// Country specific policy
    /// </summary>
    public class ARCountryTaskPolicy : BasicPolicyWithInfo, ITaskFolderPolicy
    {
        public static readonly string CONTROL_FILE_INFO_ELEMENT = "CountryInfo";
        public static readonly string ATTRIBUTE_NAME_METHOD = "Method";
        public static readonly string ATTRIBUTE_NAME_COUNTRYCODE = "CountryCode";
        public static readonly string METHOD_NAME_ISCORRECTCOUNTRY = "IsCorrectCountry";
        public static readonly string COUNTRY_CODE_US = "1";
        public static readonly string COUNTRY_CODE_AUSTRALIA = "61";
        public static readonly string ACCTSRECEIVABLE_APP_ABBR = "AR";

        /// <summary>
        /// Positions returned by AttributeList.Add, used later to read each attribute's parsed
        /// value.
        /// </summary>
        private int m_nMethodIndex;
        private int m_nCountryCodeIndex;
        /// <summary>
        /// Last computed result, which starts false, so an unknown method or a failure on the first
        /// call yields false.
        /// </summary>
        private bool m_bLastPolicyRetVal;
        private string m_strMethod = "";
        private string m_strCountryCode = COUNTRY_CODE_US;

        public ARCountryTaskPolicy()
            : base(CONTROL_FILE_INFO_ELEMENT)
        {
            m_nMethodIndex = AttributeList.Add(new RequiredPolicyAttribute(ATTRIBUTE_NAME_METHOD));
            m_nCountryCodeIndex = AttributeList.Add(new RequiredPolicyAttribute(ATTRIBUTE_NAME_COUNTRYCODE));
        }

        public override void DoInitializeFromXml(IAppShell appshell, string xmlInfo)
        {
            base.DoInitializeFromXml(appshell, xmlInfo);
            // Must follow the base call, since the values are read from attributes that call
            // fills.
            m_strMethod = ((PolicyAttributeBase)AttributeList[m_nMethodIndex]).Value;
            m_strCountryCode = ((PolicyAttributeBase)AttributeList[m_nCountryCodeIndex]).Value;
        }

        public override string GetPolicyDescription(bool turnOn)
        {
            if (turnOn)
            {
                return string.Format("- Result of TS Control File {0}", m_strMethod);
            }
            return string.Format("- Result of TS Control File {0}", m_strMethod);
        }

        internal static int GetCountryCode()
        {
            tsApplicationInfo appInfo = new tsApplicationInfo(ACCTSRECEIVABLE_APP_ABBR);
            return appInfo.CountryCode();
        }

        protected override bool PolicyValue()
        {
            bool result = m_bLastPolicyRetVal;
            try
            {
                tsApplicationInfo appInfo = new tsApplicationInfo(ACCTSRECEIVABLE_APP_ABBR);
                if (m_strMethod.Equals(METHOD_NAME_ISCORRECTCOUNTRY))
                {
                    bool isMatch = false;
                    // For example, "1;61" splits into "1" and "61". An application code of 61
                    // becomes the string "61" and matches the second entry. The comparison is
                    // exact, so an entry written as " 61" would not match.
                    string[] countryCodes = m_strCountryCode.Split(new char[] { ';' });
                    foreach (string countryCode in countryCodes)
                    {
                        if (appInfo.CountryCode().ToString().Equals(countryCode))
                        {
                            isMatch = true;
                            break;
                        }
                    }
                    result = isMatch;
                }
            }
            catch (Exception ex)
            {
                LogProblems(ex);
            }
            // Stored even after an exception, so later failures repeat this value.
            m_bLastPolicyRetVal = result;
            return result;
        }

        protected string Method
        {
            get { return m_strMethod; }
        }

        protected string CountryCode
        {
            get { return m_strCountryCode; }
        }

        private void LogProblems(Exception error)
        {
            string message = string.Format("Unable to get {0} from control file", m_strMethod);
            // A null error logs under a different source name and without details.
            if (error == null)
            {
                EventLogger.WriteMessage("Task Control File policy", message, MessageType.Error);
                return;
            }
            string details = string.Format("{0}\n{1}", message, error.Message);
            EventLogger.WriteMessage("Control File setting policy", details, MessageType.Error);
        }

        public bool ValueForFolder
        {
            get { return PolicyValue(); }
        }
    }
}
