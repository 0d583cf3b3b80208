/*
 * ShownFor writes an AR control row with the given country code into a new folder. It initialises
 * an invoice task provider and then the country policy on a shell whose only session value is that
 * folder, and returns the policy's ValueForFolder. The tests check a semicolon-separated
 * CountryCode list, and the refusal of info that has no CountryCode.
 */
using System;
using Sage.AR;
using Sage.Data.CRE.Transactional;
using Sage.ELNETIA.Business.AR.Desktop;
using Sage.UI.AppShell;
using Xunit;

namespace Enterprise.Tests.Desktop
{
    public class ARCountryTaskPolicyTests
    {
        /// <summary>
        /// Answers only the DataFolder key. Any other key gets the caller's default, ID is empty
        /// and GlobalDataStore is null.
        /// </summary>
        private sealed class Shell : IAppShell
        {
            public string Folder;

            public string GetSessionValueOr(string key, string defaultValue = "")
            {
                return key == "DataFolder" ? Folder : defaultValue;
            }

            public string ID { get { return ""; } }

            public IGlobalDataStore GlobalDataStore { get { return null; } }
        }

        private static bool ShownFor(int countryCode, string policyXml)
        {
            Shell shell = new Shell { Folder = TestFolders.NewFolder() };
            // The country code is an int, so it is concatenated straight into the insert.
            using (var command = CompanyDatabase.Open(shell.Folder).CreateCommand("INSERT INTO TS_CONTROL_FILE (APPABBR, COUNTRYCODE) VALUES ('AR', " + countryCode + ")"))
            {
                command.ExecuteNonQuery();
            }
            ARInvoiceTasks provider = new ARInvoiceTasks();
            // The provider is initialised on the same shell before the policy reads its XML.
            provider.Initialize(shell);
            ARCountryTaskPolicy policy = new ARCountryTaskPolicy();
            policy.DoInitializeFromXml(shell, policyXml);
            return policy.ValueForFolder;
        }

        [Fact]
        public void ShowsTheTaskOnlyForTheListedCountries()
        {
            // For "1;61": country 61 is in the list, so the task is shown; country 2 is not, so it
            // is hidden.
            const string xml = "<Task><CountryInfo Method=\"IsCorrectCountry\" CountryCode=\"1;61\"/></Task>";
            Assert.True(ShownFor(61, xml));
            Assert.False(ShownFor(2, xml));
        }

        [Fact]
        public void RefusesInfoWithoutTheCountryCodes()
        {
            // This info has no CountryCode attribute and no Task wrapper, and reading it must
            // throw ArgumentException.
            Assert.Throws<ArgumentException>(() => ShownFor(1, "<CountryInfo Method=\"IsCorrectCountry\"/>"));
        }
    }
}
