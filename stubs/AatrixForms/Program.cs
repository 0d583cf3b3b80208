// Stand-in for the Aatrix Forms program (AatrixForms.exe, Aatrix Software), which 022's ProgramLauncher starts:
//   /v <vendor> /cfg "<cfg>" [/key K]   opens the form of a configuration file on its AUF (or the filed forms in history mode)
//   /v <vendor> /update check           exits with an eUpdateCheckResult: 0 NoUpdateAvailable, 3 Failure
//   /v <vendor> /update                 installs an update (there is none)
// Instead of showing forms it says what it would show, on the console and in AatrixForms.log beside the configuration file.
// FormList.txt beside it stands in for the program's form list (one AatrixForm line each).
using System;
using System.IO;
using System.Linq;

namespace AatrixForms
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int i = Array.IndexOf(args, "/update");
            if (i >= 0)
            {
                Console.WriteLine(i + 1 < args.Length && args[i + 1] == "check" ? "Aatrix Forms: no update available." : "Aatrix Forms: nothing to update.");
                return 0;
            }
            i = Array.IndexOf(args, "/cfg");
            if (Array.IndexOf(args, "/v") < 0 || i < 0 || i + 1 >= args.Length || !File.Exists(args[i + 1]))
            {
                Console.Error.WriteLine("usage: AatrixForms /v <vendor> /cfg \"<cfg>\" [/key K] | /v <vendor> /update [check]");
                return 3;
            }
            string cfg = args[i + 1];
            var settings = File.ReadAllLines(cfg).Where(l => l.Contains("="))
                .ToDictionary(l => l.Substring(0, l.IndexOf('=')), l => l.Substring(l.IndexOf('=') + 1));
            string value;
            string report;
            if (settings.TryGetValue("OperationMode", out value) && value == "USE_HISTORY")
            {
                report = "Aatrix Forms history for FEIN " + settings["FEIN"] + ", form '" + settings["Form"] + "': " +
                    string.Join(", ", Directory.GetFiles(Path.GetDirectoryName(Path.GetFullPath(cfg)), "*.auf").Select(Path.GetFileName));
            }
            else
            {
                string[] lines = File.ReadAllLines(settings["AUF"]);
                report = "Aatrix Forms: form '" + settings["Form"] + "' for FEIN " + settings["FEIN"] + " from " + settings["AUF"] + ": " +
                    string.Join(", ", lines.Where(l => l.Length > 0).GroupBy(l => l.Split('\t')[0]).Select(g => g.Key + " " + g.Count()));
            }
            Console.WriteLine(report);
            File.AppendAllText(Path.Combine(Path.GetDirectoryName(Path.GetFullPath(cfg)), "AatrixForms.log"), report + System.Environment.NewLine);
            return 0;
        }
    }
}
