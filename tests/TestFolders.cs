using System;
using System.IO;

namespace Enterprise.Tests
{
    /// <summary>
    /// Fresh folders under the temp folder for the tests' data.
    /// </summary>
    internal static class TestFolders
    {
        public static string NewFolder()
        {
            // The "N" format gives 32 hex digits with no hyphens, so each call yields a distinct
            // folder. Nothing here removes them.
            string folder = Path.Combine(Path.GetTempPath(), "enterprise-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }
    }
}
