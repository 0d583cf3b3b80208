/*
 * Checks the certified payroll record layout for one week. It sets up one certified job and one
 * ordinary job, a certified class and a fringe. It then adds distribution, time and fringe rows
 * for two employees, one on each job, and runs the federal DOL report. The file must hold a single
 * EMP record, so only the employee who worked the certified job is reported. Records are then
 * checked field by field in their fixed order.
 */
using System;
using System.IO;
using System.Linq;
using PRUtility;
using Sage.STO.AatrixIntegration;
using Sage.STO.AatrixQueryManager;
using Xunit;
using static Enterprise.Tests.Aatrix.PayrollFormTests;

namespace Enterprise.Tests.Aatrix
{
    public class CertifiedPayrollTests
    {
        [Fact]
        public void CertifiedPayrollHoldsTheWeekOfEachEmployeeOnTheCertifiedProject()
        {
            string auf = Path.Combine(MakeCompany("12-3456789"), "PR.auf");
            DateTime end = new DateTime(2026, 3, 28);
            Add("JCM_MASTER_JOB", "JOB", "2026-01", "JDESC", "School gym", "JCITY", "Fresno", "JSTATE", "CA", "JCERT", (short)1);
            Add("JCM_MASTER_JOB", "JOB", "2026-02", "JDESC", "Office");
            Add("PRS_SYSTEM_CERTIFIED_CLASS", "CCID", "CARP", "CCDESC", "Carpenter");
            Add("PRS_SYSTEM_FRINGE", "FFRGID", "HW", "FDESC", "Health", "FTYPE", (short)2);
            // A regular line of five 8-hour days at rate 25 on the certified job.
            Add("PRT_CURRENT_DAILY_DIST", "DDEMPID", "E2", "DDPEDT", end, "DDCSEQ", (short)1, "DDJOB", "2026-01", "DDCLASS", "CARP", "DDTYPE", (short)1, "DDRATE", 25.0,
                "DDDATE", end, "DDDATE7", end, "DDHRS1", 8.0, "DDHRS2", 8.0, "DDHRS3", 8.0, "DDHRS4", 8.0, "DDHRS5", 8.0);
            // An overtime line of the week without hours leaves the overtime rate at zero.
            Add("PRT_CURRENT_DAILY_DIST", "DDEMPID", "E2", "DDPEDT", end, "DDCSEQ", (short)1, "DDJOB", "2026-01", "DDCLASS", "CARP", "DDTYPE", (short)2, "DDRATE", 37.5, "DDDATE", end, "DDDATE7", end);
            // This employee works only the job without JCERT, so no EMP record may appear for him.
            Add("PRT_CURRENT_DAILY_DIST", "DDEMPID", "E3", "DDPEDT", end, "DDCSEQ", (short)1, "DDJOB", "2026-02", "DDCLASS", "CARP", "DDTYPE", (short)1, "DDRATE", 25.0, "DDDATE", end, "DDDATE7", end);
            Add("PRT_CURRENT_TIME", "TEMPID", "E2", "TPEDT", end, "TCSEQ", (short)1, "TJOB", "2026-01", "TAMT", 1000.0, "TCFRG", 0.0);
            Add("PRT_CURRENT_CHECK_FRINGE", "CFEMPID", "E2", "CFPEDT", end, "CFCSEQ", (short)1, "CFFRGID", "HW", "CFAMT", 60.0, "CFBASIS", 40.0);
            PRQueryManager qm = new PRQueryManager();
            qm.BuildEmployeeTable();
            // Job records are loaded into the query manager before the generator runs.
            qm.GetJobRecords(true);

            new PRAatrixFileGenerator(Setup.DataFolderPath, auf, "03/28/2026", "03/28/2026", 2026, 0, 0, "", AatrixMode.Federal).RunDOLReport(null, qm, "03/28/2026", 0, 0, "DOL_WH-347_FORM");

            string[][] records = File.ReadAllLines(auf).Select(l => l.Split('\t')).ToArray();
            // The exact sequence of record types, with exactly one EMP and one EJW.
            Assert.Equal(new[] { "VER", "DAT", "CMP", "CJI", "CFB", "EMP", "EJW", "EFB" }, records.Select(r => r[0]));
            // The CJI fields hold the certified flag, an empty field, the job description, the job
            // id, and the city and state joined as "City, ST".
            Assert.Equal(new[] { "1", "", "School gym", "2026-01", "Fresno, CA" }, records[3].Skip(1).Take(5));
            Assert.Equal("Baker", records[5][6]);
            Assert.Equal(new[] { "1", "03/28/2026", "Carpenter", "1000.00", "2000.00", "0.00", "200.00" }, records[6].Skip(1).Take(7));
            // The regular rate 25 and an overtime rate of 0 are followed by the daily hours: 8 on
            // five days, 0 on the last.
            Assert.Equal(new[] { "25.00", "0.00", "8.00", "8.00", "8.00", "8.00", "8.00", "0.00" }, records[6].Skip(13).Take(8));
            Assert.Equal("0.00", records[6][22]);
            // The EFB record carries the check fringe amount 60 and basis 40.
            Assert.Equal(new[] { "EFB", "1", "60.00", "40.00" }, records[7].Take(4));
        }
    }
}
