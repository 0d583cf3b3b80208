/*
 * Tests RequiredFilesCheck through a small subclass that supplies a fixed list of file paths. The
 * assembly attribute registers this test class under the name "Product files", which appears as
 * the prefix of the check's title. The test runs the same check twice: first with one file
 * missing, then again after creating that file. Each time it renders the result's detail items as
 * XML text and searches them.
 */
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using Sage.Environment.Verification;
using Sage.Environment.Verification.ObjectModel;
using Xunit;

[assembly: SystemCheckAssembly(typeof(Enterprise.Tests.Verification.RequiredFilesCheckTests), "Product files", ExecutionTier.First)]

namespace Enterprise.Tests.Verification
{
    public class RequiredFilesCheckTests
    {
        /// <summary>
        /// Overrides only the list of required paths and keeps the base class's checking and
        /// reporting.
        /// </summary>
        private sealed class FilesCheck : RequiredFilesCheck
        {
            private readonly ReadOnlyCollection<string> _files;

            public FilesCheck(params string[] files)
            {
                _files = new ReadOnlyCollection<string>(files);
            }

            protected override ReadOnlyCollection<string> RequiredFileNamesAndPaths
            {
                get { return _files; }
            }
        }

        /// <summary>
        /// Fragment conformance lets each detail item write its own top-level element into one
        /// string.
        /// </summary>
        private static string RenderDetails(ISystemCheckResult result)
        {
            StringBuilder text = new StringBuilder();
            using (XmlWriter writer = XmlWriter.Create(text, new XmlWriterSettings { ConformanceLevel = ConformanceLevel.Fragment }))
            {
                foreach (IDetailsItem item in result.DetailItems)
                {
                    item.RenderAsXml(writer);
                }
            }
            return text.ToString();
        }

        [Fact]
        public void FailsNamingTheMissingFileAndPassesWhenAllExist()
        {
            string folder = TestFolders.NewFolder();
            string present = Path.Combine(folder, "Master.ARM");
            string missing = Path.Combine(folder, "Current.ART");
            File.WriteAllText(present, "");

            FilesCheck check = new FilesCheck(present, missing);
            // With Master.ARM present and Current.ART absent, the check fails.
            ISystemCheckResult failed = check.Execute(null);
            Assert.Equal(SystemCheckResultCode.Fail, failed.ResultCode);
            // The title joins the assembly's registered name "Product files" with the check's own
            // "Required files".
            Assert.Equal("Product files - Required files", check.Title);
            string details = RenderDetails(failed);
            Assert.Contains("Current.ART", details);
            Assert.Contains("Not found in", details);

            File.WriteAllText(missing, "");
            // The same instance is run again after the file is created, and the new result passes
            // with no "Not found in" detail.
            ISystemCheckResult passed = check.Execute(null);
            Assert.Equal(SystemCheckResultCode.Pass, passed.ResultCode);
            Assert.DoesNotContain("Not found in", RenderDetails(passed));
        }
    }
}
