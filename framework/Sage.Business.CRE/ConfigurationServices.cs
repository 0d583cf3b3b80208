/*
 * Answers questions about a company's data folder and records subscriptions between applications,
 * using agents that a factory creates by ID. GetAgent maps an ID to a new agent. Each agent reads
 * its parameters from the working set and writes its answer back under a fixed name. Folder takes
 * the data folder from the working set's default connection, or from the session when there is
 * none. Count runs a SQL text with positional parameters @1, @2 and so on, and returns the scalar
 * result as a long. SubscriberService also uses Count to run its insert.
 */
using System;
using System.Globalization;
using System.Linq;
using Mono.Data.Sqlite;
using Sage.AOF;
using Sage.Business.AOF;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;

namespace Sage.Business.CRE
{
    /// <summary>
    /// The DataFolderConfigurationService: FileExists(@filename, @extension) sets "FileExists": whether the company's data file of
    /// that type holds any record (a created file holds its header).
    /// </summary>
    public class DataFolderConfigurationService : IAgentFactory
    {
        private sealed class FileExistsAgent : Agent
        {
            protected override void OnActivate()
            {
                CompanyDatabase database = CompanyDatabase.Open(Folder(workingSet));
                string extension = (string)workingSet.GetValue("@extension");
                // The extension is matched against each schema table's file type, ignoring case.
                // Any stops at the first table that has a row, so a file type spread over several
                // tables counts as existing if any one of them has a record.
                workingSet.SetValue("FileExists", CompanySchema.Instance.Tables.Where(t => string.Equals(t.FileType, extension, StringComparison.OrdinalIgnoreCase))
                    .Any(t => Count(database, "SELECT COUNT(*) FROM [" + t.Name + "]") > 0));
            }
        }

        /// <summary>
        /// ApplicationInstalled(@abbr) sets "ApplicationInstalled": whether the control file has the application.
        /// </summary>
        private sealed class ApplicationInstalledAgent : Agent
        {
            protected override void OnActivate()
            {
                // Count binds the abbreviation as @1, so it reaches SQLite as a parameter. An
                // unknown application gives a count of 0 and so false.
                workingSet.SetValue("ApplicationInstalled", Count(CompanyDatabase.Open(Folder(workingSet)), "SELECT COUNT(*) FROM [TS_CONTROL_FILE] WHERE [APPABBR] = @1", workingSet.GetValue("@abbr")) > 0);
            }
        }

        /// <summary>
        /// FileIsNamed(@fileAbbreviation) sets "FileIsNamed": 0, since the store keeps one data file of each type, never named ones.
        /// </summary>
        private sealed class FileIsNamedAgent : Agent
        {
            protected override void OnActivate()
            {
                workingSet.SetValue("FileIsNamed", 0);
            }
        }

        public IAgent GetAgent(string agentId)
        {
            // Any ID other than these three exact, case-sensitive names gives null.
            return agentId == "FileExists" ? new FileExistsAgent() : agentId == "ApplicationInstalled" ? new ApplicationInstalledAgent() : agentId == "FileIsNamed" ? (IAgent)new FileIsNamedAgent() : null;
        }

        internal static string Folder(WorkingSet workingSet)
        {
            Sage.Data.AOF.IConnectionInfo connection = EntityService.GetDefaultConnection(workingSet);
            // Without a default connection in the working set, the session's company folder is
            // used instead.
            return connection != null ? connection.CompanyDataFolder : CRESessionFactory.GetCRESession().CompanyDataFolder;
        }

        internal static long Count(CompanyDatabase database, string sql, params object[] values)
        {
            using (SqliteCommand command = database.CreateCommand(sql))
            {
                // Parameters are named by position starting at 1: values[0] binds @1 and values[1]
                // binds @2, so the SQL texts passed here must use those names.
                for (int i = 0; i < values.Length; i++)
                {
                    command.Parameters.AddWithValue("@" + (i + 1), values[i]);
                }
                // ExecuteScalar gives the first column of the first row, which is the COUNT(*)
                // result for the queries in this file.
                return Convert.ToInt64(command.ExecuteScalar(), CultureInfo.InvariantCulture);
            }
        }
    }

    /// <summary>
    /// The SubscriberService: Subscribe records an application's subscription to another's interface (table TS_SUBSCRIPTION),
    /// once per subscribing application and class.
    /// </summary>
    public class SubscriberService : IAgentFactory
    {
        private static readonly string[] Fields = { "PublishingApplicationID", "InterfaceID", "ClassID", "UseWith", "SubscribingApplicationID", "PublishingApplicationCategory", "SubscribingObjectDescription" };

        private sealed class SubscribeAgent : Agent
        {
            protected override void OnActivate()
            {
                CompanyDatabase database = CompanyDatabase.Open(DataFolderConfigurationService.Folder(workingSet));
                // A missing working set value becomes an empty string, so no parameter is bound to
                // null.
                object[] values = Fields.Select(f => workingSet.GetValue(f) ?? "").ToArray();
                // The duplicate check looks only at class and subscribing application. A second
                // subscription by the same application for the same class but another publisher or
                // interface is therefore not inserted.
                if (DataFolderConfigurationService.Count(database, "SELECT COUNT(*) FROM TS_SUBSCRIPTION WHERE ClassID = @1 AND SubscribingApplicationID = @2", values[2], values[4]) == 0)
                {
                    // Count is used here only to run the INSERT, and its return value is ignored.
                    DataFolderConfigurationService.Count(database, "INSERT INTO TS_SUBSCRIPTION (" + string.Join(", ", Fields) + ") VALUES (@1, @2, @3, @4, @5, @6, @7)", values);
                }
            }
        }

        public IAgent GetAgent(string agentId)
        {
            return agentId == "Subscribe" ? new SubscribeAgent() : null;
        }
    }
}
