/*
 * Tests the PJ job entity commands end to end on a new folder through EntityService. A lookup of
 * an unknown job returns an empty table. The test uses that table as the template for the new row,
 * which it saves, checks for existence, and reads back. It then checks that a repeat save and a
 * save under a changed job key are both rejected.
 */
using System;
using System.Collections;
using System.Data;
using Sage.Business.AOF;
using Sage.Data.CRE;
using Xunit;

namespace Enterprise.Tests.ProjectManagement
{
    public class PJJobTests
    {
        private readonly EntityService _service;

        public PJJobTests()
        {
            string folder = TestFolders.NewFolder();
            CRESessionFactory.SetCRESession(new CRESession(folder, "user", ""));
            _service = new EntityService(new CREPervasiveConnectionInfo(folder));
        }

        /// <summary>
        /// Sends one named input value to a PJ_Entity_Commands command and returns the Hashtable
        /// holding the named results.
        /// </summary>
        private Hashtable Run(string command, string key, object value, params string[] results)
        {
            return _service.ExecuteAndReturn("PJ_Entity_Commands:" + command, new Hashtable { { key, value } }, results);
        }

        [Fact]
        public void AJobIsSavedFoundAndReadBackAndAMissingOneIsReportedMissing()
        {
            // Job J-1 does not exist yet, so the returned table is empty but still has the columns
            // needed to build a row.
            DataSet pjData = (DataSet)Run("GetPJJob", "PJJobID", "J-1", "PJData")["PJData"];
            DataTable jobs = pjData.Tables["PJJobTable"];
            Assert.Equal(0, jobs.Rows.Count);
            DataRow row = jobs.NewRow();
            row["JNUM"] = "J-1";
            row["JDESC"] = "Main Street";
            row["JESTSDT"] = new DateTime(2026, 4, 1);
            jobs.Rows.Add(row);
            Run("UpdatePJJob", "PJData", pjData);

            Assert.Equal(true, Run("PJJobExists", "PJJobID", "J-1", "PJJobExists")["PJJobExists"]);
            Assert.Equal(false, Run("PJJobExists", "PJJobID", "J-2", "PJJobExists")["PJJobExists"]);
            DataRow read = ((DataSet)Run("GetPJJob", "PJJobID", "J-1", "PJData")["PJData"]).Tables["PJJobTable"].Rows[0];
            Assert.Equal("Main Street", read["JDESC"]);
            Assert.Equal(new DateTime(2026, 4, 1), read["JESTSDT"]);
            // JACTSDT was never set, so it reads back as DBNull.
            Assert.Equal(DBNull.Value, read["JACTSDT"]);

            // Sending the same DataSet again, with J-1 now stored, raises a DataException.
            Assert.Throws<DataException>(() => Run("UpdatePJJob", "PJData", pjData));

            // An edit of a job that is not stored (J-2) is not taken as saved.
            DataSet edited = (DataSet)Run("GetPJJob", "PJJobID", "J-1", "PJData")["PJData"];
            edited.Tables["PJJobTable"].Rows[0]["JNUM"] = "J-2";
            // ThrowsAny accepts any exception type, not only DataException.
            Assert.ThrowsAny<Exception>(() => Run("UpdatePJJob", "PJData", edited));
        }
    }
}
