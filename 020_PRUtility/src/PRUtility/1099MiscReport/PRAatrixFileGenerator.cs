/*
 * Turns payroll check data into per-check certified payroll entries and fringe benefit totals, and
 * runs a report into an output file. BuildEJWDataForCheckRow creates or reuses entries in the
 * shared ejwData dictionary, keyed by check date, employee, job and work classification. It keeps
 * a parallel classRateTracker entry under each key and adds hours, rates and once-per-check
 * totals. BuildEJWDataForCheckTaxRow then adds tax amounts to the entry marked as holding the
 * check's earnings detail, so the check rows for that check must be processed first.
 * BuildEFBDataForCheckFringeRow sums non-cash fringe amounts per employee and fringe ID.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using AatrixUtility;
using Sage.STO.AatrixIntegration;
using Assemblers = Sage.STO.AatrixIntegration.Assemblers;
using Sage.STO.AatrixQueryManager;

namespace PRUtility
{
    partial class PRAatrixFileGenerator : AatrixFileGenerator
    {
        #region Helpers

        /// <summary>
        /// Spreads one check's daily distribution rows over ejwData entries for the given job and
        /// check date. For each row it picks a key and creates the entry and its classRateTracker
        /// twin if needed. When the row's job maps to jobId, it adds that week's seven daily hours
        /// as regular or overtime. reportFirstWeek selects which half of a two-week distribution is
        /// read and moves the reported week end date back seven days.
        /// </summary>
        private void BuildEJWDataForCheckRow(
            DataTable certifiedClassTable,
            DataRow[] checkTimeRows,
            DataTable employeePayTable,
            int jobId,
            string strCheckDate,
            ref Dictionary<string, EJWData> ejwData,
            DataRow checkRow,
            DataRow[] checkDailyDistRows,
            ref Dictionary<string, ClassRate> classRateTracker,
            bool reportFirstWeek)
        {
            // Makes the check-level totals below go only into the entry chosen for the first
            // distribution row, so each call adds them once.
            bool first = true;
            bool newEJWData;
            bool iterate;
            // Slots 0 to 6 hold the seven days of the week being reported, copied from either
            // DDHRS1 to DDHRS7 or DDHRS8 to DDHRS14.
            Double[] hourArray = new Double[7];
            string empId;
            string key = string.Empty;
            string descr = string.Empty;

            foreach (DataRow checkDailyDistRow in checkDailyDistRows)
            {
                newEJWData = false;
                iterate = true;
                descr = string.Empty;

                // 016108 - The pay rate is coming out of the DDRATE column and not
                // from classRateTracker
                double rate = checkDailyDistRow.Field<double>("DDRATE");

                empId = checkRow.Field<string>("CKEMPID");

                // Finds the certified class for the row's class code; the value is passed through
                // MakeStringSafeForSQL because it is quoted inside a DataTable.Select filter. With
                // no match the description stays empty, so unclassified rows share one key per
                // employee and job.
                DataRow[] certifiedClassRows = certifiedClassTable.Select("CCID = '" + Setup.MakeStringSafeForSQL(checkDailyDistRow.Field<string>("DDCLASS")) + "'");
                if (certifiedClassRows.Count() > 0)
                {
                    descr = certifiedClassRows[0].Field<string>("CCDESC");
                }

                // The base key is a plain concatenation: date text D, employee E1, job 42 and
                // class Laborer give "DE142Laborer". Later variants append a counter, giving
                // "DE142Laborer1", "DE142Laborer2" and so on.
                key = strCheckDate + empId + jobId + descr;

                // Walks the key variants until one is free or fits this row. A regular row (DDTYPE
                // 1) joins an entry that has no regular pay yet or whose tracked regular rate
                // equals its DDRATE. An overtime row (DDTYPE 2) joins the first existing variant.
                // Example: regular rows at 25, 30 and 25 land in the base key, the "1" variant and
                // the base key again, once the first has recorded hours and set HasRegularPay.
                int iteration = 0;
                while (iterate)
                {
                    if (!ejwData.ContainsKey(key))
                    {
                        newEJWData = true;
                        iterate = false;
                    }
                    else if (
                        checkDailyDistRow.Field<Int16>("DDTYPE") == 1 &&
                        (
                            !classRateTracker[key].HasRegularPay ||
                            classRateTracker[key].RegularRate == checkDailyDistRow.Field<double>("DDRATE")
                        )
                      || checkDailyDistRow.Field<Int16>("DDTYPE") == 2
                        )
                    {
                        iterate = false;
                    }
                    else
                    {
                        // Rows of any other DDTYPE never match an existing entry, so they advance
                        // until an unused variant is found and get an entry of their own.
                        iteration++;
                        key = strCheckDate + empId + jobId + descr + iteration;
                    }
                } // end while

                if (newEJWData)
                {
                    // The entry and its tracker are added under the same key, which the
                    // classRateTracker[key] lookups in the loop above rely on.
                    EJWData myEJWData = new EJWData();
                    ejwData.Add(key, myEJWData);
                    ejwData[key].EJWEmployeeID = empId;
                    ejwData[key].EJWCheckDate = strCheckDate;
                    ejwData[key].EJWJobID = jobId;

                    // CKPEDT is the period end. When the first week is being reported, the week
                    // end is seven days earlier, so a period end on the 14th gives the 7th. Dates
                    // are written in the invariant short date format.
                    if (reportFirstWeek)
                    {
                        DateTime weekEndDate = checkRow.Field<DateTime>("CKPEDT").AddDays(-7);
                        ejwData[key].EJWWeekEndDate = weekEndDate.ToString("d", System.Globalization.CultureInfo.InvariantCulture);
                    }
                    else
                    {
                        ejwData[key].EJWWeekEndDate = checkRow.Field<DateTime>("CKPEDT").ToString("d", System.Globalization.CultureInfo.InvariantCulture);
                    }

                    ejwData[key].EJWWorkClassification = descr;
                    ejwData[key].EJWCheckNumber = (int)checkRow.Field<UInt32>("CKNUM");
                    // Starts false; only the entry that receives the check totals below is
                    // switched to true.
                    ejwData[key].EJWContainsEarningsDetail = false;
                    hourArray = new Double[7];

                    // The tracker remembers the regular rate for this key. A regular row seeds it
                    // from DDRATE, while an overtime row leaves it 0 to be filled by the first
                    // regular row later. HasRegularPay stays false until a regular row actually
                    // adds hours.
                    ClassRate classRate = new ClassRate();
                    // For First Time...
                    if (checkDailyDistRow.Field<Int16>("DDTYPE") == 1)
                    {
                        classRate.RegularRate = checkDailyDistRow.Field<double>("DDRATE");
                    }
                    classRate.HasRegularPay = false;
                    classRateTracker.Add(key, classRate);
                }

                // CKGROSS, CKNET and CKDED go into the first row's entry, and job gross sums TAMT
                // plus TCFRG over all of the check's time rows. Marking that entry with earnings
                // detail is what lets BuildEJWDataForCheckTaxRow find it later.
                if (first)
                {
                    ejwData[key].EJWTotalGross += checkRow.Field<double>("CKGROSS");

                    foreach (DataRow checkTimeRow in checkTimeRows)
                    {
                        ejwData[key].EJWJobGross += checkTimeRow.Field<double>("TAMT") + checkTimeRow.Field<double>("TCFRG");
                    }

                    ejwData[key].EJWNet += checkRow.Field<double>("CKNET");
                    ejwData[key].EJWOther += checkRow.Field<double>("CKDED");

                    ejwData[key].EJWContainsEarningsDetail = true;
                    first = false;
                }

                // Find if the distributions are apppropriate for this job
                // The first query might fail because of a missing key
                
                bool project = false;
                // cjiProjects maps the row's DDJOB to a project ID string, and the row's hours
                // count only when that string equals jobId. A DDJOB missing from the map makes the
                // indexer throw. The catch attaches the job, employee and check date to the
                // exception's Data and rethrows it, noting a possible case mismatch in the job ID.
                try
                {
                    project = cjiProjects[checkDailyDistRow.Field<string>("DDJOB")] == jobId.ToString();
                }
                catch (Exception exc)
                {
                    exc.Data.Add("JobID", checkDailyDistRow.Field<string>("DDJOB"));
                    exc.Data.Add("Employee", empId);
                    exc.Data.Add("CheckDate", ((String.IsNullOrEmpty(strCheckDate)) ? "" : strCheckDate));
                    exc.Data.Add("PossibleProblem", "Case mismatch in Job ID?");
                    throw;
                }
                if (project)
                {
                    // DDDATE tells which week of the two-week distribution this row covers.
                    // Matching DDDATE7 selects the first seven hour columns, and matching DDDT14
                    // selects the last seven. When the first week is being reported, a DDDT14
                    // match still reads the first seven columns.
                    if (checkDailyDistRow.Field<DateTime>("DDDATE") == checkDailyDistRow.Field<DateTime>("DDDATE7") ||
                (reportFirstWeek && checkDailyDistRow.Field<DateTime>("DDDATE") == checkDailyDistRow.Field<DateTime>("DDDT14")))
                    {
                        hourArray[0] = checkDailyDistRow.Field<double>("DDHRS1");
                        hourArray[1] = checkDailyDistRow.Field<double>("DDHRS2");
                        hourArray[2] = checkDailyDistRow.Field<double>("DDHRS3");
                        hourArray[3] = checkDailyDistRow.Field<double>("DDHRS4");
                        hourArray[4] = checkDailyDistRow.Field<double>("DDHRS5");
                        hourArray[5] = checkDailyDistRow.Field<double>("DDHRS6");
                        hourArray[6] = checkDailyDistRow.Field<double>("DDHRS7");
                    }
                    else if (checkDailyDistRow.Field<DateTime>("DDDATE") == checkDailyDistRow.Field<DateTime>("DDDT14"))
                    {
                        hourArray[0] = checkDailyDistRow.Field<double>("DDHRS8");
                        hourArray[1] = checkDailyDistRow.Field<double>("DDHRS9");
                        hourArray[2] = checkDailyDistRow.Field<double>("DDHRS10");
                        hourArray[3] = checkDailyDistRow.Field<double>("DDHRS11");
                        hourArray[4] = checkDailyDistRow.Field<double>("DDHRS12");
                        hourArray[5] = checkDailyDistRow.Field<double>("DDHRS13");
                        hourArray[6] = checkDailyDistRow.Field<double>("DDHRS14");
                    }

                    if (checkDailyDistRow.Field<Int16>("DDTYPE") == 1)
                    {// Regular Pay

                        // The reported regular rate is the last regular row's DDRATE; a regular
                        // row with a different rate is sent to another key variant once regular
                        // pay has been recorded here.
                        ejwData[key].EJWRegularHourlyRate = checkDailyDistRow.Field<double>("DDRATE");

                        ejwData[key].EJWRegularHours1 += hourArray[0];
                        ejwData[key].EJWRegularHours2 += hourArray[1];
                        ejwData[key].EJWRegularHours3 += hourArray[2];
                        ejwData[key].EJWRegularHours4 += hourArray[3];
                        ejwData[key].EJWRegularHours5 += hourArray[4];
                        ejwData[key].EJWRegularHours6 += hourArray[5];
                        ejwData[key].EJWRegularHours7 += hourArray[6];

                        // Fills the 0 rate left when the entry was created by an overtime row, so
                        // later regular rows are matched against this first regular rate.
                        if (!classRateTracker[key].HasRegularPay && classRateTracker[key].RegularRate.Equals(0))
                        {
                            classRateTracker[key].RegularRate = checkDailyDistRow.Field<double>("DDRATE");
                        }

                        ejwData[key].EJWCashFringeHourlyRate = checkDailyDistRow.Field<double>("DDFRATE");
                        classRateTracker[key].HasRegularPay = true;
                    } 
                    else if (checkDailyDistRow.Field<Int16>("DDTYPE") == 2)
                    {// OverTime Pay

                        // Overtime pay accumulates hours times rate, so the reported overtime rate
                        // is a weighted average: 2 hours at 30 then 3 hours at 40 give pay 180
                        // over 5 hours, a rate of 36.
                        classRateTracker[key].OvertimePay += (hourArray[0] + hourArray[1] + hourArray[2] + hourArray[3] + hourArray[4] + hourArray[5] + hourArray[6])
                            * checkDailyDistRow.Field<double>("DDRATE");

                        ejwData[key].EJWOvertimeHours1 += hourArray[0];
                        ejwData[key].EJWOvertimeHours2 += hourArray[1];
                        ejwData[key].EJWOvertimeHours3 += hourArray[2];
                        ejwData[key].EJWOvertimeHours4 += hourArray[3];
                        ejwData[key].EJWOvertimeHours5 += hourArray[4];
                        ejwData[key].EJWOvertimeHours6 += hourArray[5];
                        ejwData[key].EJWOvertimeHours7 += hourArray[6];

                        double overtimeHours =
                            (ejwData[key].EJWOvertimeHours1
                            + ejwData[key].EJWOvertimeHours2
                            + ejwData[key].EJWOvertimeHours3
                            + ejwData[key].EJWOvertimeHours4
                            + ejwData[key].EJWOvertimeHours5
                            + ejwData[key].EJWOvertimeHours6
                            + ejwData[key].EJWOvertimeHours7);
                        // Skips the division while no overtime hours have been recorded, leaving
                        // the rate unchanged instead of infinity or NaN.
                        if (overtimeHours != 0)
                        {
                            ejwData[key].EJWOvertimeHourlyRate
                                = classRateTracker[key].OvertimePay / overtimeHours;
                        }

                        ejwData[key].EJWCashFringeOTHourlyRate = checkDailyDistRow.Field<double>("DDFRATE");
                    }

                    // Common things to Regular and OT:
                    ejwData[key].EJWFringeBenefitHours1 += hourArray[0];
                    ejwData[key].EJWFringeBenefitHours2 += hourArray[1];
                    ejwData[key].EJWFringeBenefitHours3 += hourArray[2];
                    ejwData[key].EJWFringeBenefitHours4 += hourArray[3];
                    ejwData[key].EJWFringeBenefitHours5 += hourArray[4];
                    ejwData[key].EJWFringeBenefitHours6 += hourArray[5];
                    ejwData[key].EJWFringeBenefitHours7 += hourArray[6];

                    // Total hours grow by the same seven daily values added to the fringe benefit
                    // columns above, for any DDTYPE whose job matched.
                    for (int i = 0; i < 7; i++)
                    {
                        ejwData[key].EJWTotalHours += hourArray[i];
                    }
                }
            }// end foreach

        }// BuildEJWDataForCheckRow

		/// <summary>
		/// Adds one check tax row's amount to the ejwData entry for this employee, job and check
		/// date, choosing the field from the tax level and tax ID. Rows whose CTEMPID differs from
		/// employeeId add nothing.
		/// </summary>
		private void BuildEJWDataForCheckTaxRow(
            DataTable systemTax,
            string employeeId,
            int jobId,
            string strCheckDate,
            ref Dictionary<string, EJWData> ejwData,
            DataRow checkTaxRow,
            Assemblers.EMPMap empData,
            DataTable employeeStates)
        {
            // Create the key value pair for the ejwData dictionary
            string key = strCheckDate + employeeId + jobId;
            // If the dictionary appears to contain more rows for this employee and job,
            // check to see if any one of them contains earnings detail
            foreach (KeyValuePair<string, EJWData> row in ejwData)
            {
                // Key variants share the base key as a prefix. The last variant flagged with
                // earnings detail wins, which is the entry that got the check totals. If none is
                // flagged, the base key is used as is and must already exist, or the indexer
                // throws.
                if (row.Key.StartsWith(key) && row.Value.EJWContainsEarningsDetail)
                {
                    // This is the target row
                    key = row.Key;
                }
            }

            // Get the levee (this is the definition of what kind of tax this is, federal, state,
            // or local.)
            short taxLevee = checkTaxRow.Field<Int16>("CTLEV");
            double taxAmount = checkTaxRow.Field<double>("CTAMT");
            string taxId = checkTaxRow.Field<string>("CTTXID");
            if (checkTaxRow.Field<string>("CTEMPID") == employeeId)
            {
                // At level 1 only SOC, MED or MEDADDL, and FWH are recorded; other federal tax IDs
                // add nothing.
                if (taxLevee == 1)
                {
                    // Federal Tax...

                    // Table of FICA Taxes
                    if (taxId.CompareTo("SOC") == 0)
                    {
                        // Social Security
                        ejwData[key].EJWSocialSecurity += taxAmount;
                    }
                    else if (taxId.CompareTo("MED") == 0 || taxId.CompareTo("MEDADDL") == 0)
                    {
                        // Medicare
                        ejwData[key].EJWMedicare += taxAmount;
                    }
                    else if (taxId.CompareTo("FWH") == 0)
                    {
                        // Federal Withholding Tax
                        ejwData[key].EJWFWH += taxAmount;
                    }

                }
                else if (taxLevee == 2)
                {
                    // At level 2 the system tax row's TXTYPE decides the field: 1 is withholding,
                    // 2 disability and 3 unemployment, and other types add nothing. Without a
                    // system tax row, the tax ID text is searched for SDI, then SUI, then SWH, and
                    // the first match wins.
                    DataRow[] drST = systemTax.Select("TXID = '" + Setup.MakeStringSafeForSQL(taxId) + "'");

                    if (drST.GetLength(0) > 0)
                    {
                        // State Tax....
                        if ((Int16)drST[0]["TXTYPE"] == 2)
                        {
                            // State Disability Insurance
                            ejwData[key].EJWSDI += taxAmount;
                        }
                        else if ((Int16)drST[0]["TXTYPE"] == 3)
                        {
                            // State Unemployment Insurance
                            ejwData[key].EJWSUI += taxAmount;
                        }
                        else if ((Int16)drST[0]["TXTYPE"] == 1)
                        {
                            // State Withholding Tax
                            ejwData[key].EJWSWH += taxAmount;
                        }
                    }
                    else
                    {
                        // This is here because there are times when we look up employee tax rows
                        // which have no matching system tax rows.

                        // Some states have IDs that contain 'SDI' 'SUI' and/or 'SWH'
                        if (taxId.Contains("SDI"))
                        {
                            // State Disability Insurance
                            ejwData[key].EJWSDI += taxAmount;
                        }
                        else if (taxId.Contains("SUI"))
                        {
                            // State Unemployment Insurance
                            ejwData[key].EJWSUI += taxAmount;
                        }
                        else if (taxId.Contains("SWH"))
                        {
                            // State Withholding Tax
                            ejwData[key].EJWSWH += taxAmount;
                        }
                    }

                }
                else if (taxLevee == 3)
                {
                    // Local Tax...
                    ejwData[key].EJWOther += taxAmount;
                }

                // Get the work classification code.  This is only for Maryland users.
                // Some states like Massachusetts also have a work classification code
                // but these numbers have to do with paying into a fund.  The code will
                // only be appended if this is the Maryland tax form.
                if (_formName.Equals("MD_CPR_FORM"))
                {
                    // Takes E2TXCD3 from the first employee state row whose E2WORK2 is MD; with no
                    // such row the entry's code is left as it was.
                    DataRow[] eStates = employeeStates.Select("EMPID2 = '" + Setup.MakeStringSafeForSQL(employeeId) + "' AND E2WORK2 = 'MD'");
                    if (eStates.Count() > 0)
                    {
                        ejwData[key].EJWWorkClassificationCode = eStates[0].Field<string>("E2TXCD3");
                    }
                }
            }
        }// BuildEJWDataForCheckTaxRow

        // Match CheckFringe Data to EFBTable
        private void BuildEFBDataForCheckFringeRow(
            DataTable systemFringeTable,
            ref Dictionary<string, EFBData> efbData,
            DataRow checkFringeRow,
            int fringeId)
        {
            // Adds one check fringe row to efbData when its fringe ID exists in the system fringe
            // table with an FTYPE other than 1; unknown IDs and FTYPE 1 rows are skipped.
            string dbLookupID = checkFringeRow.Field<string>("CFFRGID");
            string sageLookupID = Setup.MakeStringSafeForSQL(dbLookupID);
            DataRow[] drFringe = systemFringeTable.Select("FFRGID = '" + sageLookupID + "'");

            // Avoid CASH PAID Fringes Types ie; FTYPE
            // only FTYPE 1 valid for cash fringe
            if (drFringe.GetLength(0) > 0 && drFringe[0].Field<Int16>("FTYPE") != 1)
            {
                // The key is the employee ID plus the unescaped fringe ID, so repeated rows for
                // the same pair sum their CFAMT and CFBASIS into one entry.
                string key = checkFringeRow.Field<string>("CFEMPID") + dbLookupID;
                if (!(efbData.ContainsKey(key)))
                {
                    EFBData myEFBData = new EFBData();
                    efbData.Add(key, myEFBData);
                }

                // Overwritten on each row, so the entry keeps the fringeId passed with the last
                // row added.
                efbData[key].EFBFringeBenefitId = fringeId;
                efbData[key].EFBAmount += checkFringeRow.Field<double>("CFAMT");
                efbData[key].EFBBasisHours += checkFringeRow.Field<double>("CFBASIS");
            }
        }// BuildEFBDataForCheckFringeRow

		
        /// <summary>
        /// Writes a report only when there are employees and check tax rows; otherwise the file is
        /// created and closed with no report. _reportingState is set to FE before anything is
        /// built.
        /// </summary>
        public void RunROEReport(PRQueryManager qm)
        {
            _reportingState = "FE";
            Assembler oAssembler = new Assembler();
            AatrixUniversalFile oAatrixFile = new AatrixUniversalFile(m_outputPath, m_key);

            if (oAatrixFile != null)
            {
                if (qm.EmployeeTable.Rows.Count > 0)
                {
                    // Check tables are built from a fixed start date through m_endDate, so
                    // everything up to the end date is included.
                    qm.BuildCheckTables("01/01/2000", m_endDate, true, true);

                    if (qm.CheckTaxTable != null && qm.CheckTaxTable.Rows.Count > 0)
                    {
                        // HasRecords is set only here, after check tax rows are found; the history
                        // tables are built before BuildROEReport runs.
                        this.HasRecords = true;
                        qm.BuildHistoryCheckTables();
                        BuildROEReport(oAatrixFile, qm);
                    }
                }
                // Closes the file whether or not a report was written.
                oAatrixFile.CloseAufFile();
            }
        }
        #endregion
    }
}
