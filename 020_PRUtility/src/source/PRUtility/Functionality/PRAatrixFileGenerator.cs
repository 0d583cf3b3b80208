/*
 * Produces an ROE report as Aatrix records: a header and one CMP record, then an EMP record and an
 * ROE record for each employee in the query manager's employee table, in EMPID order.
 * BuildROEReport drives the work. For each employee it picks the final pay period end, then calls
 * helpers for the earnings buckets, insurable hours, pay sums by pay ID, pay frequency, first date
 * worked and holiday slots, and fills an ROEMap. Warnings are logged and counted in
 * _warningsCount, and one message box reports the total at the end. roeSpecialPaymentWarnings is
 * reset once per run, while roeSpecialPaymentAmounts is recreated for each employee before
 * GetSpecialPaymentAmounts fills it.
 */
#region Using Directives
using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using System.Windows.Forms;
using System.Data;

using Sage.STO.AatrixIntegration;
using Interop.PRBusinessLayer;
using Sage.STO.AatrixQueryManager;
using AatrixUtility;
using Sage.STO.AatrixIntegration.Assemblers;
using Sage.Business.CRE.Payroll.CanadaROE;
using static Sage.Business.CRE.Payroll.CanadaROE.ROEUtility;
#endregion

namespace PRUtility
{
    internal partial class PRAatrixFileGenerator : AatrixFileGenerator
    {
        #region Implementation
        /// <summary>
        /// Writes the whole report into auf and, unless cancelled, stamps the employees' last ROE
        /// date. The ROEMetaData must stay open for the whole employee loop, because every code
        /// translation below goes through it.
        /// </summary>
        private void BuildROEReport(AatrixUniversalFile auf, PRQueryManager qm)
        {
            // The warning count and the set of already-reported special payment labels start empty
            // on each run, so warnings from an earlier run are not carried over.
            _warningsCount = 0;
            roeSpecialPaymentWarnings = new List<string>();

            Sage.AOF.WorkingSet workingSet = new Sage.AOF.WorkingSet();
            String prxDataFilePath = m_dataPath + @"TAX.PRX";
            // The PRS and PRM file names come from the working set and are joined to m_dataPath
            // with their extensions; the same paths feed both the formula evaluator and the ROE
            // metadata.
            String prsDataFilePath = m_dataPath + workingSet.GetValue("PRSFILENAME").ToString() + @".PRS";
            String prmDataFilePath = m_dataPath + workingSet.GetValue("PRMFILENAME").ToString() + @".PRM";

            // create formula evaluator for use in building the Aatrix CMP record
            PRFormulaEvaluator prFormulaEvaluator = null;
            prFormulaEvaluator = new PRFormulaEvaluatorClass();
            if (null != prFormulaEvaluator)
            {
                prFormulaEvaluator.OpenFiles(prxDataFilePath, prsDataFilePath, prmDataFilePath);
            }


            using (ROEMetaData roeMetaData = new ROEMetaData())
            {
                // Configuring the metadata from the PRS and PRM files comes before any Translate
                // call; CloseFiles is called at the end of the using block, before it is disposed.
                roeMetaData.ConfigureROEMetaData(prsDataFilePath, prmDataFilePath);

                // Records go out in a fixed sequence: the header, then a single CMP record sized
                // by the employee count, then an EMP and ROE pair per employee.
                auf.WriteAufHeader(VER, DAT);

                CMPMap cmpMap = qm.CreateT4CMPRecord(qm.EmployeeTable.Rows.Count);

                String strKey = Assembler.GenerateRecordFile(Assembler.eRecordType.CMP, cmpMap);
                auf.WriteAufRecord(strKey);

                int counter = 0;
                ProgressIndicator pi = new ProgressIndicator();
                pi.TotalRecordCount = qm.EmployeeTable.Rows.Count;
                pi.RefreshProgress(counter, String.Empty);
                pi.Show();

                var payGroupTable = qm.GetPayGroupTable();
                // An empty filter selects every employee, and sorting by EMPID makes the output
                // order and the progress order follow the employee id.
                var filteredEmployees = qm.EmployeeTable.Select(String.Empty, "EMPID");
                DataRow roeSettingsRow = null;
                // Only the first row of the ROE settings table is used. When the table is null,
                // roeSettingsRow stays null and the whole settings-driven block below is skipped
                // for every employee.
                var roeSettingsTable = qm.GetROESettingsTable();
                if (null != roeSettingsTable)
                {
                    roeSettingsRow = roeSettingsTable.Select()[0];
                }
                foreach (var employee in filteredEmployees)
                {
                    // this will process any posted event in the order that they are added to 
                    // the queue. this is important so the CancelReport menu or button gets the opportunity to be checked.
                    Application.DoEvents();

                    // On cancel the loop stops before the current employee is written, so the file
                    // holds only the employees already finished, and IsCancelled later stops the
                    // last-ROE-date update.
                    if (pi.CancelReport)
                    {
                        IsCancelled = true;
                        pi.Close();
                        break;
                    }

                    // update the progress indicator
                    counter++;
                    String strEmployee = employee.Field<String>("EMPID");
                    // The SQL-safe id is used for every DataTable filter below, for the progress
                    // text and for LAST_NAME. CreateEMPRecord gets the raw id instead.
                    strEmployee = Setup.MakeStringSafeForSQL(strEmployee);
                    pi.RefreshProgress(counter, strEmployee);

                    // build the EMP and ROE records and add them to the AUF
                    var empMap = CreateEMPRecord(employee.Field<String>("EMPID"), qm.EmployeeTable, qm);
                    String strEmpData = Assembler.GenerateRecordFile(Assembler.eRecordType.EMP, empMap);
                    StripAndWriteEMPToAUF(auf, strEmpData);

                    // initially fill in the empty fields of the map
                    var roeMap = new ROEMap();
                    roeMap.SetData(eROE.SIN, string.Empty);
                    roeMap.SetData(eROE.REF_NO, string.Empty);
                    // LAST_NAME is filled with the employee id string here, not with a name
                    // column.
                    roeMap.SetData(eROE.LAST_NAME, strEmployee);
                    string employeePayGroup = employee.Field<String>("EPGID");
                    string filter = "GROUP = '" + employeePayGroup + "'";
                    // The frequency comes from the first pay group row whose GROUP matches EPGID,
                    // or 0 when none matches. The translated code drives the bucket logic in
                    // BuildInsurableEarnings, where anything other than W, B or S takes the
                    // monthly path.
                    var payPeriod = GetPayPeriodTypeForEmployee(payGroupTable, filter);
                    string payTypeCode = roeMetaData.TranslatePayPeriodToROECode(payPeriod);
                    roeMap.SetData(eROE.PAY_TYPE, payTypeCode);

                    // fill in date fields.
                    DateTime date = Convert.ToDateTime(m_endDate, CultureInfo.InvariantCulture);
                    // date starts as the report end date and is replaced by ETERM when the
                    // employee has one. When ETERM is null, a warning is logged and counted and
                    // the report end date stays as the last date.
                    if (!DBNull.Value.Equals(employee["ETERM"]))
                        date = employee.Field<DateTime>("ETERM");
                    else
                    {
                        Log.WriteLogMessage(CreateWarningString(strEmployee, ErrorCodeTypeManaged.SIN_NA), (Sage.Logging.LogSeverity)1, Setup.TaskTitle);
                        _warningsCount++;
                    }
                    DateTime firstDateWorked = GetFirstDateWorked(employee);
                    roeMap.SetData(eROE.FIRST_DATE, firstDateWorked.ToString("d", CultureInfo.InvariantCulture));
                    roeMap.SetData(eROE.LAST_DATE, date.ToString("d", CultureInfo.InvariantCulture));

                    // Aatrix uses the pay period ending on or before the last day worked
                    DateTime payPeriodEnd = date;
                    // Finds the final pay period end. EI check-tax rows are read newest first, and
                    // the first non-null CTPEDT that has a check row for the same employee and
                    // date with CKSTAT below 6 is kept. If none matches, payPeriodEnd ends on the
                    // oldest non-null CTPEDT examined; if there are no rows, it stays equal to
                    // date.
                    filter = "CTEMPID = '" + strEmployee + "' and CTTXID = 'EI'";
                    var checkTaxRows = qm.CheckTaxTable.Select(filter, "CTPEDT DESC");

                    int nCheckTaxRows = checkTaxRows.Count();
                    if (nCheckTaxRows > 0)
                    {
                        bool validDate = false;
                        // The loop stops as soon as validDate is set, so later, older rows cannot
                        // overwrite the chosen pay period end.
                        for (int i = 0; !validDate && i < nCheckTaxRows; i++)
                        {
                            if (!DBNull.Value.Equals(checkTaxRows[i]["CTPEDT"]))
                            {
                                payPeriodEnd = checkTaxRows[i].Field<DateTime>("CTPEDT");

                                // is there a corresponding check record for this pay period end
                                string checkFilter = "CKEMPID = '" + strEmployee + "' and ";
                                checkFilter += "CKPEDT = #" + payPeriodEnd.ToString("d", CultureInfo.InvariantCulture) + "# and ";
                                checkFilter += "CKSTAT < 6";

                                if (qm.CheckTable.Select(checkFilter).Any())
                                    validDate = true;
                            }
                        }
                    }

                    // select the range of records to use for insurable earnings, and the eiStartDate
                    // Aatrix uses the last 365 days or since FIRST_DATE. Take the later of these.
                    DateTime eiStartDate = payPeriodEnd.AddYears(-1);
                    // The earnings window is one year back from the final pay period end, cut
                    // short at the first date worked. For example, an employee rehired three
                    // months before that end gets a window starting at the rehire date.
                    if (firstDateWorked > eiStartDate)
                        eiStartDate = firstDateWorked;

                    roeMap.SetData(eROE.FINAL_DATE, payPeriodEnd.ToString("d", CultureInfo.InvariantCulture));
                    roeMap.SetData(eROE.OCCUPATION, employee.Field<String>("EOCCUP"));
                    roeMap.SetData(eROE.STD_OCCUPATION, string.Empty);
                    roeMap.SetData(eROE.CERTIFY, "U");

                    // insurable earnings
                    DateTime eiEndDate = payPeriodEnd;
                    // eiEndDate is passed by ref and comes back as the oldest pay period end that
                    // landed in an earnings bucket. If no row is bucketed, it stays equal to
                    // payPeriodEnd.
                    var insurableEarnings = BuildInsurableEarnings(qm, strEmployee, payTypeCode, ref eiEndDate, eiStartDate, payPeriodEnd);

                    // EI hours
                    double dEIHours = 0.0;
                    filter = "CKEMPID = '" + strEmployee + "'";
                    if ((null != qm.CheckTable))
                    {

                        // Hours are counted only from the oldest bucketed pay period end up to the
                        // final pay period end, so they cover the same periods as the earnings.
                        // Both check tables are added into the same running total.
                        AddInsurableHoursFromTable(qm.CheckTable, filter, ref dEIHours, eiEndDate, payPeriodEnd);
                    }

                    if (null != qm.HistoryCheckTable)
                    {
                        AddInsurableHoursFromTable(qm.HistoryCheckTable, filter, ref dEIHours, eiEndDate, payPeriodEnd);
                    }

                    // Market features need to see one or two decimal places in the ROE
                    roeMap.SetData(eROE.INS_HRS, dEIHours.ToString("F02"));

                    // If EI Hours is zero give a warning to the client.
                    // If EI Hours is greater than the maximum number of hours
                    // give a warning to the client.
                    int maxHours = ROEUtility.GetMaxInsurableHours(firstDateWorked, date, payPeriod);
                    // Zero hours and excessive hours are exclusive warnings; an employee with zero
                    // hours is never also checked against maxHours.
                    if (dEIHours == 0.0)
                    {
                        Log.WriteLogMessage(CreateWarningString(strEmployee, ErrorCodeTypeManaged.EI_HOURS_NA), (Sage.Logging.LogSeverity)1, Setup.TaskTitle);
                        _warningsCount++;
                    }
                    else if (dEIHours > maxHours)
                    {
                        Log.WriteLogMessage(CreateWarningString(strEmployee, ErrorCodeTypeManaged.EI_HOURS_EXCESSIVE), (Sage.Logging.LogSeverity)1, Setup.TaskTitle);
                        _warningsCount++;
                    }
                    // Slot 0 of the array is the summed total written to INSURABLE_EARNINGS52, and
                    // slots 1 to 53 are per-period amounts.
                    roeMap.SetData(eROE.INSURABLE_EARNINGS52, insurableEarnings[0].ToString("F02"));

                    // The field for period i is the enum value i steps after INSURABLE_EARNINGS52,
                    // so this loop depends on the eROE ordering.
                    for (int i = 1; i < insurableEarnings.Length; i++)
                    {
                        roeMap.SetData(eROE.INSURABLE_EARNINGS52 + i, insurableEarnings[i].ToString("F02"));
                    }

                    // reason
                    short termCode = employee.Field<short>("ETRMRES");
                    string roeTermCode = string.Empty;
                    // A code the metadata cannot translate leaves roeTermCode empty, which is
                    // still written and also prevents the comment check below from matching.
                    try
                    {
                        roeTermCode = roeMetaData.TranslateTerminationReasonToROECode(termCode);
                    }
                    catch (Exception)
                    {
                        Log.WriteLogMessage(CreateWarningString(strEmployee, ErrorCodeTypeManaged.RESULTCODE_NA), (Sage.Logging.LogSeverity)1, Setup.TaskTitle);
                        _warningsCount++;
                    }

                    roeMap.SetData(eROE.TERMINATION_REASON, roeTermCode);
                    roeMap.SetData(eROE.TERMINATION_OTHER, string.Empty);

                    // vacation pay, and holiday pay
                    string startDate = date.AddDays(1).ToString("d", CultureInfo.InvariantCulture);
                    string endDate = payPeriodEnd.ToString("d", CultureInfo.InvariantCulture);

                    // startDate is the day after the last date and endDate is the final pay period
                    // end, so vacation, holiday and other-money sums cover only pay periods ending
                    // after the last day. If the final pay period end is not after date, the range
                    // is empty and the sums are zero.
                    if (roeSettingsRow != null)
                    {
                        roeMap.SetData(eROE.VACATION_TYPE, string.Empty);
                        roeMap.SetData(eROE.VACATION_OTHER, string.Empty);

                        // Up to three vacation pay IDs from the settings are summed over that
                        // range.
                        String vacationPayId = roeSettingsRow.Field<String>("ROEVAC");
                        double dCheckPayAmt = GetCheckPayAmount(strEmployee, qm, vacationPayId, startDate, endDate);
                        vacationPayId = roeSettingsRow.Field<String>("ROEVAC2");
                        dCheckPayAmt += GetCheckPayAmount(strEmployee, qm, vacationPayId, startDate, endDate);
                        vacationPayId = roeSettingsRow.Field<String>("ROEVAC3");
                        dCheckPayAmt += GetCheckPayAmount(strEmployee, qm, vacationPayId, startDate, endDate);
                        if (dCheckPayAmt > 0.0)
                        {
                            // The amount is written only when it is positive and the metadata says
                            // the configured vacation type needs an amount. Otherwise
                            // VACATION_AMOUNT is left unset.
                            if (roeMetaData.IsVacationPayAmountMandatory(roeSettingsRow.Field<short>("ROEVTYP")))
                            {
                                roeMap.SetData(eROE.VACATION_AMOUNT, dCheckPayAmt.ToString("F02"));
                            }
                        }

                        string vacationTypeCode = string.Empty;
                        // The vacation code is looked up only for a positive amount. A failed
                        // lookup logs a warning and leaves the code empty, and the empty code is
                        // still written.
                        if (dCheckPayAmt > 0.0)
                        {
                            try
                            {
                                vacationTypeCode = roeMetaData.TranslateVacationPayToROECode(roeSettingsRow.Field<short>("ROEVTYP"));
                            }
                            catch (Exception)
                            {
                                Log.WriteLogMessage(CreateWarningString(strEmployee, ErrorCodeTypeManaged.VACATION_NA), (Sage.Logging.LogSeverity)1, Setup.TaskTitle);
                                _warningsCount++;
                            }
                        }
                        roeMap.SetData(eROE.VACATION_PAY_CODE, vacationTypeCode);

                        // holiday pay
                        var holidayPayIds = new List<string>();
                        // Only holiday pay IDs that are not null or empty are collected, so
                        // GetHolidayPayInfo is called only when at least one is configured.
                        var holidayPayId = roeSettingsRow.Field<String>("ROEHOL1");
                        if (!String.IsNullOrEmpty(holidayPayId))
                            holidayPayIds.Add(holidayPayId);
                        holidayPayId = roeSettingsRow.Field<String>("ROEHOL2");
                        if (!String.IsNullOrEmpty(holidayPayId))
                            holidayPayIds.Add(holidayPayId);
                        holidayPayId = roeSettingsRow.Field<String>("ROEHOL3");
                        if (!String.IsNullOrEmpty(holidayPayId))
                            holidayPayIds.Add(holidayPayId);

                        if (holidayPayIds.Count > 0)
                        {
                            var holidayPayInfo = GetHolidayPayInfo(strEmployee, qm, holidayPayIds, startDate, endDate);
                            // At most the first three entries are used, and each entry keeps its
                            // own position as the slot. For example, if entry 0 has a zero amount
                            // and entry 1 has 50, the 50 goes into HOLIDAY_PAY_AMOUNT2 and the
                            // first slot stays unset.
                            for (int i = 0; (i < 3 && i < holidayPayInfo.Count); i++)
                            {
                                var holidayPay = holidayPayInfo[i];

                                // assume a holiday is > dollar amount at this point.
                                // we won't count 0 dollar holidays
                                if (holidayPay != null)
                                {
                                    if (holidayPay.Amount != 0)
                                    {
                                        SetRoeMapForHolidayPay(roeMap, holidayPay.Amount, holidayPay.Date, i);
                                    }

                                }
                            }
                        }

                        // other monies
                        String otherMoniesPayId = roeSettingsRow.Field<String>("ROEOTH1");
                        // Each other-monies amount is written even when it is 0.00, but its code
                        // is set only for a positive amount.
                        dCheckPayAmt = GetCheckPayAmount(strEmployee, qm, otherMoniesPayId, startDate, endDate);
                        roeMap.SetData(eROE.PAY1_AMOUNT, dCheckPayAmt.ToString("F02"));
                        if (dCheckPayAmt > 0.0)
                        {
                            roeMap.SetData(eROE.PAY1_CODE, GetOtherMoniesCode(strEmployee, roeSettingsRow.Field<short>("ROEOTP1"), roeMetaData));
                        }

                        otherMoniesPayId = roeSettingsRow.Field<String>("ROEOTH2");
                        dCheckPayAmt = GetCheckPayAmount(strEmployee, qm, otherMoniesPayId, startDate, endDate);
                        roeMap.SetData(eROE.PAY2_AMOUNT, dCheckPayAmt.ToString("F02"));
                        if (dCheckPayAmt > 0.0)
                        {
                            roeMap.SetData(eROE.PAY2_CODE, GetOtherMoniesCode(strEmployee, roeSettingsRow.Field<short>("ROEOTP2"), roeMetaData));
                        }

                        otherMoniesPayId = roeSettingsRow.Field<String>("ROEOTH3");
                        dCheckPayAmt = GetCheckPayAmount(strEmployee, qm, otherMoniesPayId, startDate, endDate);
                        roeMap.SetData(eROE.PAY3_AMOUNT, dCheckPayAmt.ToString("F02"));
                        if (dCheckPayAmt > 0.0)
                        {
                            roeMap.SetData(eROE.PAY3_CODE, GetOtherMoniesCode(strEmployee, roeSettingsRow.Field<short>("ROEOTP3"), roeMetaData));
                        }

                        // comment
                        string strComments = string.Empty;
                        // The five comment fields are joined only for these two termination codes.
                        // If the joined text is only spaces, a warning is counted; the spaces are
                        // still written.
                        if(roeTermCode.Equals("K00") || roeTermCode.Equals("K15"))
                        {
                            strComments = roeSettingsRow.Field<String>("ROECOM1") + " ";
                            strComments += roeSettingsRow.Field<String>("ROECOM2") + " ";
                            strComments += roeSettingsRow.Field<String>("ROECOM3") + " ";
                            strComments += roeSettingsRow.Field<String>("ROECOM4") + " ";
                            strComments += roeSettingsRow.Field<String>("ROECOM5");

                            if (strComments.Trim().Equals(string.Empty))
                            {
                                Log.WriteLogMessage(CreateWarningString(strEmployee, ErrorCodeTypeManaged.COMMENT_TERM_TYPE), (Sage.Logging.LogSeverity)1, Setup.TaskTitle);
                                _warningsCount++;
                            }
                        }

                        // COMMENTS is limited to the first 40 characters. A shorter string,
                        // including the empty one used for other termination codes, is written
                        // whole.
                        int nComments = strComments.Length;
                        if (nComments > 40)
                            nComments = 40;

                        roeMap.SetData(eROE.COMMENTS, strComments.Substring(0, nComments));

                        // special payments
                        double psl, maternity, wage;
                        psl = maternity = wage = 0.0;
                        // The dictionary is recreated for each employee so earlier employees'
                        // special payments do not leak in. Special-payment checks are read from
                        // the day after the last date with no upper bound.
                        roeSpecialPaymentAmounts = new Dictionary<string, double>();
                        var specialChecksStartDate = date.AddDays(1).ToString("d", CultureInfo.InvariantCulture);
                        GetSpecialPaymentAmounts(strEmployee, qm, roeSettingsRow, specialChecksStartDate, roeMetaData);
                        // TryGetValue sets the out value to 0 when the label is missing, so each
                        // special-payment amount writes as 0.00 when nothing was found.
                        roeSpecialPaymentAmounts.TryGetValue("PSL01", out psl);
                        roeMap.SetData(eROE.PSL_AMOUNT, psl.ToString("F02"));
                        roeMap.SetData(eROE.PSL_PAY_FROM, string.Empty);
                        roeMap.SetData(eROE.PSL_PAY_TO, string.Empty);

                        roeSpecialPaymentAmounts.TryGetValue("WLI01", out wage);
                        roeMap.SetData(eROE.CC_AMOUNT, wage.ToString("F02"));
                        roeMap.SetData(eROE.CC_PAY_FROM, string.Empty);
                        roeMap.SetData(eROE.CC_PAY_TO, string.Empty);

                        roeSpecialPaymentAmounts.TryGetValue("MAT01", out maternity);
                        roeMap.SetData(eROE.MAT_AMOUNT, maternity.ToString("F02"));
                        roeMap.SetData(eROE.MAT_PAY_FROM, string.Empty);
                        roeMap.SetData(eROE.MAT_PAY_TO, string.Empty);

                        var language = roeSettingsRow.Field<Int16>("ROELANG");
                        // A language setting of 1 gives E; any other value gives F.
                        roeMap.SetData(eROE.LANGUAGE, (language == 1) ? "E" : "F");

                        // Payment slots 4 to 6, their dates and the reserve fields are always
                        // written blank when settings exist.
                        roeMap.SetData(eROE.PAY4_AMOUNT, string.Empty);
                        roeMap.SetData(eROE.PAY4_CODE, string.Empty);
                        roeMap.SetData(eROE.PAY5_AMOUNT, string.Empty);
                        roeMap.SetData(eROE.PAY5_CODE, string.Empty);
                        roeMap.SetData(eROE.PAY6_AMOUNT, string.Empty);
                        roeMap.SetData(eROE.PAY6_CODE, string.Empty);

                        roeMap.SetData(eROE.PAY4_FROM, string.Empty);
                        roeMap.SetData(eROE.PAY4_TO, string.Empty);
                        roeMap.SetData(eROE.PAY5_FROM, string.Empty);
                        roeMap.SetData(eROE.PAY5_TO, string.Empty);
                        roeMap.SetData(eROE.PAY6_FROM, string.Empty);

                        roeSpecialPaymentAmounts.TryGetValue("WLI02", out wage);
                        roeMap.SetData(eROE.CC_AMOUNT_2, wage.ToString("F02"));
                        roeMap.SetData(eROE.CC_PAY_FROM_2, string.Empty);
                        roeMap.SetData(eROE.CC_PAY_TO_2, string.Empty);

                        roeMap.SetData(eROE.RESERVE_1, string.Empty);
                        roeMap.SetData(eROE.RESERVE_2, string.Empty);
                        roeMap.SetData(eROE.RESERVE_3, string.Empty);
                        roeMap.SetData(eROE.RESERVE_4, string.Empty);
                    }

                    // The ROE record is generated and written even when there is no settings row;
                    // in that case the settings-driven fields were never set on the map.
                    var strROEKey = Assembler.GenerateRecordFile(Assembler.eRecordType.ROE, roeMap);
                    auf.WriteAufRecord(strROEKey);
                }

                // The last ROE date is updated only for a run that finished; a cancelled run
                // leaves every employee's date unchanged.
                if (!IsCancelled)
                    qm.UpdateEmployeeLastROEDate(m_endDate);
                pi.Close();

                roeMetaData.CloseFiles();
            }

            // The formula evaluator is closed only after the metadata block has ended and all
            // records are written.
            if (null != prFormulaEvaluator)
            {
                prFormulaEvaluator.CloseFiles();
                prFormulaEvaluator = null;
            }

            // Warnings were logged one by one during the run; here the user sees a single box with
            // the total count.
            if (_warningsCount > 0)
            {
                MessageBox.Show(_warningsCount.ToString("D") + _warningsOccurred, Setup.TaskTitle, MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Adds one configured special payment into roeSpecialPaymentAmounts under its translated
        /// ROE label. settingPayType and settingPayId name the settings columns for the type and
        /// the pay ID.
        /// </summary>
        private void GetPaymentsForPayId(String employeeId, PRQueryManager qm, DataRow roeSettingsRow, String startDate, String settingPayType, String settingPayId, ROEMetaData roeMetaData)
        {
            string strLabel = string.Empty;
            // Settings types of 1 or less are skipped without any lookup.
            if (roeSettingsRow.Field<Int16>(settingPayType) > 1)
            {
                try
                {
                    strLabel = roeMetaData.TranslateSpecialPaymentsToROECode(roeSettingsRow.Field<Int16>(settingPayType));
                    // An empty end date makes GetCheckPayAmount leave out the upper bound, so
                    // every matching check from startDate onward counts.
                    double dCheckPayAmt = GetCheckPayAmount(employeeId, qm, roeSettingsRow.Field<String>(settingPayId), startDate, "");
                    if (dCheckPayAmt > 0.0)
                    {
                        // A second pay ID that maps to the same label adds to it: for example, 100
                        // already stored plus 40 found becomes 140 after the remove and add.
                        // Amounts of zero are not stored.
                        if (roeSpecialPaymentAmounts.ContainsKey(strLabel))
                        {
                            double tempCheckAmt = 0.0;

                            roeSpecialPaymentAmounts.TryGetValue(strLabel, out tempCheckAmt);
                            dCheckPayAmt += tempCheckAmt;

                            roeSpecialPaymentAmounts.Remove(strLabel);
                        }

                        roeSpecialPaymentAmounts.Add(strLabel, dCheckPayAmt);
                    }
                }
                catch (Exception)
                {
                    // A label is reported at most once per run, because the warning list is reset
                    // only in BuildROEReport and not for each employee.
                    if (!roeSpecialPaymentWarnings.Contains(strLabel))
                    {
                        Log.WriteLogMessage(CreateWarningString(employeeId, ErrorCodeTypeManaged.SPK_PAY_TYPE_NA), (Sage.Logging.LogSeverity)1, Setup.TaskTitle);
                        _warningsCount++;
                        roeSpecialPaymentWarnings.Add(strLabel);
                    }
                }
            }
        }

        /// <summary>
        /// Adds CKEIHRS from every check with CKSTAT below 6 and a non-null CKPEDT inside the
        /// inclusive range startDate to endDate. Strings are immutable, so appending to strFilter
        /// leaves the caller's filter unchanged for its second call.
        /// </summary>
        private void AddInsurableHoursFromTable(DataTable checkTable, String strFilter, ref double dEIHours, DateTime startDate, DateTime endDate)
        {

            strFilter += " and CKSTAT < 6";

            var checkRows = checkTable.Select(strFilter, "CKPEDT DESC");

            foreach (var checkRow in checkRows)
            {
                if (!DBNull.Value.Equals(checkRow["CKPEDT"]))
                {
                    DateTime payPeriodEnd = checkRow.Field<DateTime>("CKPEDT");
                    if (payPeriodEnd >= startDate && payPeriodEnd <= endDate)
                        dEIHours += checkRow.Field<double>("CKEIHRS");
                }
            }
        }

        /// <summary>
        /// Spreads EI taxable amounts into pay-period buckets counted back from endDate, first from
        /// CheckTaxTable and then from HistoryCheckTaxTable. Index 0 holds the total of the most
        /// recent periods, and eiStartDate returns the oldest bucketed pay period end.
        /// </summary>
        private double[] BuildInsurableEarnings(PRQueryManager qm, String strEmployee, String strPayPeriodType, ref DateTime eiStartDate, DateTime startDate, DateTime endDate)
        {
            // The array has 54 slots: slot 0 is the total and slots 1 to 53 are the periods, which
            // covers the largest weekly range checked below.
            double[] dTotals = new double[54];

            string strFilter = "CTEMPID = '" + strEmployee + "' and CTTXID = 'EI'";

            if (null != qm.CheckTaxTable)
            {
                var endDateTemp = endDate;
                var checkTaxRows = qm.CheckTaxTable.Select(strFilter, "CTPEDT DESC");

                // Bucket numbering starts at 1 for the row nearest endDate and only moves forward
                // as rows get older, because rows come newest first.
                int iPayPeriod = 1;
                foreach (var checkTaxRow in checkTaxRows)
                {
                    double dTaxable = checkTaxRow.Field<double>("CTTXBL");

                    if (!DBNull.Value.Equals(checkTaxRow["CTPEDT"]))
                    {
                        DateTime payPeriodEnd = checkTaxRow.Field<DateTime>("CTPEDT");
                        if (payPeriodEnd >= startDate && payPeriodEnd <= endDate)
                        {
                            // diff is measured from the previous in-range row, which starts as
                            // endDate. For weekly pay, a 7-day gap moves to the next bucket, a
                            // 10-day gap also moves one (10 / 7 = 1), and a 14-day gap moves two.
                            // Rows on the same date have diff 0 and share a bucket.
                            TimeSpan diff = endDateTemp.Date - payPeriodEnd.Date;
                            if (strPayPeriodType.Equals("W"))
                            {
                                if (diff.Days > 0 && diff.Days < 8)
                                    iPayPeriod++;
                                else if (diff.Days >= 8)
                                    iPayPeriod += diff.Days / 7;

                                // Weekly rows fill buckets 1 to 53, and the first 27 also add to
                                // the total in slot 0. Rows that fall past 53 are dropped.
                                if (iPayPeriod >= 1 && iPayPeriod <= 53)
                                {
                                    dTotals[iPayPeriod] += dTaxable;
                                    if (iPayPeriod <= 27)
                                        dTotals[0] += dTaxable;

                                    // Rows are read newest first, so the last row bucketed here
                                    // leaves eiStartDate at the oldest bucketed date.
                                    eiStartDate = payPeriodEnd;
                                }
                            }
                            else if (strPayPeriodType.Equals("B"))
                            {
                                // Biweekly gaps under 15 days advance one bucket, and longer gaps
                                // advance by the days divided by PRS_BIWEEK. Buckets run to 27,
                                // and the total takes buckets up to PRS_BIWEEK.
                                if (diff.Days > 0 && diff.Days < 15)
                                    iPayPeriod++;
                                else if (diff.Days >= 15)
                                    iPayPeriod += diff.Days / PRS_BIWEEK;

                                if (iPayPeriod >= 1 && iPayPeriod <= 27)
                                {
                                    dTotals[iPayPeriod] += dTaxable;
                                    if (iPayPeriod <= PRS_BIWEEK)
                                        dTotals[0] += dTaxable;

                                    eiStartDate = payPeriodEnd;
                                }
                            }
                            else if (strPayPeriodType.Equals("S"))
                            {
                                // Semi-monthly gaps under 20 days advance one bucket, and longer
                                // gaps advance by one plus the days divided by PRS_SEMIMONTH.
                                // Buckets run to 25, and the total takes the first 13.
                                if (diff.Days > 0 && diff.Days < 20)
                                    iPayPeriod++;
                                else if (diff.Days >= 20)
                                    iPayPeriod += 1 + (diff.Days / PRS_SEMIMONTH);

                                if (iPayPeriod >= 1 && iPayPeriod <= 25)
                                {
                                    dTotals[iPayPeriod] += dTaxable;
                                    if (iPayPeriod <= 13)
                                        dTotals[0] += dTaxable;

                                    eiStartDate = payPeriodEnd;
                                }
                            }
                            else
                            {
                                // Every other frequency code is handled as monthly. Gaps under 36
                                // days advance one bucket, and longer gaps advance by one plus the
                                // days divided by PRS_MONTH. Buckets run to 13, and the total
                                // takes the first 7.
                                if (diff.Days > 0 && diff.Days < 36)
                                    iPayPeriod++;
                                else if (diff.Days >= 36)
                                    iPayPeriod += 1 + (diff.Days / PRS_MONTH);

                                if (iPayPeriod >= 1 && iPayPeriod <= 13)
                                {
                                    dTotals[iPayPeriod] += dTaxable;
                                    if (iPayPeriod <= 7)
                                        dTotals[0] += dTaxable;

                                    eiStartDate = payPeriodEnd;
                                }
                            }
                            // Only rows inside the date range move the reference point, so the
                            // next gap is measured from the last in-range row.
                            endDateTemp = payPeriodEnd;
                        }
                    }
                }
            }

            // The history pass restarts numbering at bucket 1 from endDate and adds into the same
            // array, so a current and a history row on the same period end share a bucket. Here
            // eiStartDate only moves earlier, which keeps any older date found by the first pass.
            if (null != qm.HistoryCheckTaxTable)
            {
                var endDateTemp = endDate;
                var checkTaxRows = qm.HistoryCheckTaxTable.Select(strFilter, "CTPEDT DESC");

                int iPayPeriod = 1;
                foreach (var checkTaxRow in checkTaxRows)
                {
                    double dTaxable = checkTaxRow.Field<double>("CTTXBL");
                    if (!DBNull.Value.Equals(checkTaxRow["CTPEDT"]))
                    {
                        DateTime payPeriodEnd = checkTaxRow.Field<DateTime>("CTPEDT");
                        // This pass compares date parts only, so a time of day on CTPEDT or on the
                        // range ends does not exclude a row.
                        if (payPeriodEnd.Date >= startDate.Date && payPeriodEnd.Date <= endDate.Date)
                        {
                            TimeSpan diff = endDateTemp.Date - payPeriodEnd.Date;
                            if (strPayPeriodType.Equals("W"))
                            {
                                if (diff.Days > 0 && diff.Days < 8)
                                    iPayPeriod++;
                                else if (diff.Days >= 8)
                                    iPayPeriod += diff.Days / 7;

                                if (iPayPeriod >= 1 && iPayPeriod <= 53)
                                {
                                    dTotals[iPayPeriod] += dTaxable;
                                    if (iPayPeriod <= 27)
                                        dTotals[0] += dTaxable;

                                    if (payPeriodEnd.Date < eiStartDate.Date)
                                        eiStartDate = payPeriodEnd;
                                }
                            }
                            else if (strPayPeriodType.Equals("B"))
                            {
                                if (diff.Days > 0 && diff.Days < 15)
                                    iPayPeriod++;
                                else if (diff.Days >= 15)
                                    iPayPeriod += diff.Days / PRS_BIWEEK;

                                if (iPayPeriod >= 1 && iPayPeriod <= 27)
                                {
                                    dTotals[iPayPeriod] += dTaxable;
                                    if (iPayPeriod <= PRS_BIWEEK)
                                        dTotals[0] += dTaxable;

                                    if (payPeriodEnd.Date < eiStartDate.Date)
                                        eiStartDate = payPeriodEnd;
                                }
                            }
                            else if (strPayPeriodType.Equals("S"))
                            {
                                // In this pass, a semi-monthly gap of 20 days or more advances by
                                // the days divided by PRS_SEMIMONTH, without the extra one.
                                if (diff.Days > 0 && diff.Days < 20)
                                    iPayPeriod++;
                                else if (diff.Days >= 20)
                                    iPayPeriod += diff.Days / PRS_SEMIMONTH;

                                if (iPayPeriod >= 1 && iPayPeriod <= 25)
                                {
                                    dTotals[iPayPeriod] += dTaxable;
                                    if (iPayPeriod <= 13)
                                        dTotals[0] += dTaxable;

                                    if (payPeriodEnd.Date < eiStartDate.Date)
                                        eiStartDate = payPeriodEnd;
                                }
                            }
                            else
                            {
                                // As in the first pass, any other frequency code is handled as
                                // monthly here, but a gap of 36 days or more advances by the days
                                // divided by PRS_MONTH, without the extra one.
                                if (diff.Days > 0 && diff.Days < 36)
                                    iPayPeriod++;
                                else if (diff.Days >= 36)
                                    iPayPeriod += diff.Days / PRS_MONTH;

                                if (iPayPeriod >= 1 && iPayPeriod <= 13)
                                {
                                    dTotals[iPayPeriod] += dTaxable;
                                    if (iPayPeriod <= 7)
                                        dTotals[0] += dTaxable;

                                    if (payPeriodEnd.Date < eiStartDate.Date)
                                        eiStartDate = payPeriodEnd;
                                }
                            }

                            endDateTemp = payPeriodEnd;
                        }
                    }
                }
            }

            return dTotals;
        }

        /// <summary>
        /// A rehire date wins over the hire date. With neither, a fixed early default is returned,
        /// so the caller's one-year window is never cut short.
        /// </summary>
        private static DateTime GetFirstDateWorked(DataRow employeeRow)
        {
            DateTime firstDateWorked = new DateTime(1900, 1, 1);

            if (!DBNull.Value.Equals(employeeRow["EREHIRE"]))
                firstDateWorked = employeeRow.Field<DateTime>("EREHIRE");
            else
                if (!DBNull.Value.Equals(employeeRow["EHIRE"]))
                firstDateWorked = employeeRow.Field<DateTime>("EHIRE");

            return firstDateWorked;
        }

        /// <summary>
        /// Returns GFREQ from the first matching pay group row sorted by GROUP, or 0 when the
        /// filter matches nothing.
        /// </summary>
        private int GetPayPeriodTypeForEmployee(DataTable payGroupTable, String strFilter)
        {
            Int32 nPayPeriodType = 0;

            var payGroupRows = payGroupTable.Select(strFilter, "GROUP");
            if ((payGroupRows.Any()))
            {
                nPayPeriodType = payGroupRows[0].Field<Int16>("GFREQ");
            }

            return nPayPeriodType;
        }

        /// <summary>
        /// Sums CPAMT for the employee and pay ID over check pay rows whose CPPEDT falls on or
        /// after startDate and, when endDate is not empty, on or before it. It returns 0 when the
        /// table is null or nothing matches.
        /// </summary>
        private double GetCheckPayAmount(String strEmployee, PRQueryManager qm, String strPayID, String startDate, String endDate)
        {
            double dAmount = 0.0;

            String safePayId = Setup.MakeStringSafeForSQL(strPayID);
            string strFilter = "CPEMPID = '" + strEmployee + "' and ";
            // Dates are wrapped in # so the DataTable expression reads them as date literals; the
            // callers pass invariant-culture short dates.
            strFilter += "CPPEDT >= #" + startDate + "# and ";
            if (!endDate.Equals(String.Empty))
            {
                strFilter += "CPPEDT <= #" + endDate + "# and ";
            }
            strFilter += "CPPAYID = '" + safePayId + "'";

            // A null CheckPayTable just yields 0, so callers never have to test for it.
            if (null != qm.CheckPayTable)
            {
                var checkPayRows = qm.CheckPayTable.Select(strFilter, "");

                foreach (var checkPayRow in checkPayRows)
                {
                    dAmount += checkPayRow.Field<double>("CPAMT");
                }
            }

            return dAmount;
        }

        /// <summary>
        /// Maps a holiday index of 0, 1 or 2 to the first, second or third holiday amount and date
        /// fields; any other index changes nothing. The date is written only when one is present,
        /// so an amount can appear without a date.
        /// </summary>
        private static void SetRoeMapForHolidayPay(ROEMap roeMap, double holidayPayAmount, DateTime? holidayDate, int index)
        {
            switch (index)
            {
                case 0:
                    roeMap.SetData(eROE.HOLIDAY_PAY_AMOUNT, holidayPayAmount.ToString("F02"));
                    if (holidayDate.HasValue)
                    {
                        roeMap.SetData(eROE.HOLIDAY_PAY_DATE, holidayDate.Value.ToString("d", CultureInfo.InvariantCulture));
                    }
                    break;
                case 1:
                    roeMap.SetData(eROE.HOLIDAY_PAY_AMOUNT2, holidayPayAmount.ToString("F02"));
                    if (holidayDate.HasValue)
                    {
                        roeMap.SetData(eROE.HOLIDAY_PAY_DATE2, holidayDate.Value.ToString("d", CultureInfo.InvariantCulture));
                    }
                    break;
                case 2:
                    roeMap.SetData(eROE.HOLIDAY_PAY_AMOUNT3, holidayPayAmount.ToString("F02"));
                    if (holidayDate.HasValue)
                    {
                        roeMap.SetData(eROE.HOLIDAY_PAY_DATE3, holidayDate.Value.ToString("d", CultureInfo.InvariantCulture));
                    }
                    break;
            }
        }
        #endregion
    }
}
