/*
 * Builds Aatrix universal files (AUF) from payroll query results for state payroll reports, W-2
 * and T4 year-end reports, new-hire and HR employee lists, and blank forms. Each public run method
 * opens an AatrixUniversalFile on the output path and key, works only when the query manager's
 * employee table has rows (except the blank form), and closes the file at the end. The HR,
 * new-hire and payroll paths write a header and a CMP company record, then EMP records in EMPID
 * order. The payroll path also walks each employee's checks and check taxes, builds per-employee
 * GEN, ESI and ELI data and run-wide CSI data before writing any of it, adds EFF records for a few
 * state and form pairs, and closes with a fixed FFD block. Shared fields such as _reportingState
 * and _formName are assigned at the start of a run, before any records are built, and HasRecords
 * and IsCancelled report the outcome back to the caller.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Sage.Business.CRE.Payroll.CanadaROE;
using Sage.STO.AatrixIntegration;
using Assemblers = Sage.STO.AatrixIntegration.Assemblers;
using Sage.STO.AatrixIntegration.Assemblers;
using AatrixUtility;
using Assembler = Sage.STO.AatrixIntegration.Assembler;
using Sage.Data.CRE.Payroll;
using Sage.STO.AatrixQueryManager;
using Sage.Business.CRE.Payroll;

namespace PRUtility
{
    internal partial class PRAatrixFileGenerator : AatrixFileGenerator
    {
        /// <summary>
        /// Each of these three tables starts with an empty string at position 0, so a
        /// position-based lookup with 0 yields no code instead of the first real entry.
        /// </summary>
        private readonly string[] _coverageCodes = { "", "1A", "1B", "1C", "1D", "1E", "1F", "1G", "1H", "1I", "1J", "1K" };
        private readonly string[] _safeHarborCodes = { "", "2A", "2B", "2C", "2D", "2E", "2F", "2G", "2H", "2I" };
        private readonly string[] _policyOriginCodes = { "", "A", "B", "C", "D", "E", "F" };

        public string[] benefitTypes = { "N", // None
                                      "A", // Auto
                                      "B", // Cafeteria
                                      "D", // Dependent Care
                                      "H", // Health
                                      "L", // Legal
                                      "M", // Education Assistance
                                      "O", // Other
                                      "P", // Pension
                                      "T", // Transit
                                      "U", // Union Dues
                                      "V", // Vision
                                      "S"}; // Supplemental
        /// <summary>
        /// Per-instance working state; _reportingState is overwritten or cleared at the start of
        /// the payroll, W-2, T4, new-hire and HR runs, so a value from an earlier run on the same
        /// instance is not kept by those paths.
        /// </summary>
        private string _employeeFirstName = string.Empty;
        private string _employeeMiddleName = string.Empty;
        private string _employeeLastName = string.Empty;
        private string _employeeSuffix = string.Empty;
        private string _reportingState = string.Empty;
        /// <summary>
        /// Federal until the constructor stores the caller's mode.
        /// </summary>
        private AatrixMode _aatrixMode = AatrixMode.Federal;
        private readonly uint[] Box14MagicNumbers = { 9994, 9995, 9996, 9997, 9998, 9999 };
        private List<string> _strProvinceIDs = new List<string>();
        private Dictionary<string, uint> _localTaxCrossRef = new Dictionary<string, uint>();

        /// <summary>
        /// The base class receives the data path, output path, date range, period and key; the tax
        /// ID and PIM state lookups are then built once for this instance, before the mode is
        /// stored.
        /// </summary>
        public PRAatrixFileGenerator(string dataPath, string outputPath, string startDate, string endDate, int year, int quarter,
                                       int month, string key, AatrixMode mode)
            : base(dataPath, outputPath, startDate, endDate, year, quarter, month, key)
        {
            BuildTaxIDDictionary();
            BuildPIMStateDictionary();
            _aatrixMode = mode;
        }

        /// <summary>
        /// Set to true by a run method once it commits to writing data, and unconditionally by
        /// RunBlankForm; none of the methods here set it back to false.
        /// </summary>
        public bool HasRecords { get; set; }
        /// <summary>
        /// Set only when the user cancels the progress dialog during RunPayrollReport.
        /// </summary>
        public bool IsCancelled { get; set; }

        /// <summary>
        /// Exact, case-sensitive comparison against four form names; any other string, including a
        /// differently cased one, returns false.
        /// </summary>
        public static bool FormsThatNeedOtherPayIdHours(string formName)
        {
            return (formName == "MN_DEED-1_FORM")
                || (formName == "WA_5208_A_PRINT_FORM")
                || (formName == "WA_5208_A_EFILE_FORM")
                || (formName == "WA_PFML_FORM");
        }

        /// <summary>
        /// Only the WAPFL PIM code qualifies.
        /// </summary>
        public static bool PimsThatNeedOtherPayIdHours(Constants.PimCode pimID)
        {
            return (pimID == Constants.PimCode.WAPFL);
        }

        /// <summary>
        /// Produces a file of EMP records only, with no check, tax or detail records, one per
        /// employee, sorted by EMPID.
        /// </summary>
        public void CreateHRFormsFile(PRQueryManager qm)
        {
            // Cleared so that no reporting state from an earlier run on this instance stays set
            // while EMP records are built.
            _reportingState = string.Empty;
            AatrixUniversalFile aufFile = new AatrixUniversalFile(m_outputPath, m_key);
            if (null != aufFile)
            {
                // With an empty employee table the file is still closed below, but it holds no
                // header or CMP record and HasRecords is left unchanged.
                if (qm.EmployeeTable.Rows.Count > 0)
                {
                    Assembler assembler = new Assembler();
                    aufFile.WriteAufHeader(VER, DAT);
                    //======== CMP record [beginning of file] =====================
                    Assemblers.CMPMap cmpRecordMap = qm.CreateCMPRecord(qm.EmployeeTable.Rows.Count);
                    string cmpRecord = Assembler.GenerateRecordFile(Assembler.eRecordType.CMP, cmpRecordMap);
                    aufFile.WriteAufRecord(cmpRecord);

                    // All EMP strings are built before any is written, so an exception while
                    // building one leaves no EMP record in the file, although the header and CMP
                    // record are already there.
                    List<string> empRecords = new List<string>();
                    HasRecords = true;
                    // An empty filter expression selects every row, and the sort string orders
                    // them by EMPID.
                    foreach (DataRow employee in qm.EmployeeTable.Select("", "EMPID"))
                    {
                        string employeeId = employee.Field<string>("EMPID");

                        Assemblers.EMPMap empRecordMap = CreateEMPRecord(employeeId, qm.EmployeeTable, qm);

                        empRecords.Add(Assembler.GenerateRecordFile(Assembler.eRecordType.EMP, empRecordMap));
                    }

                    foreach (string empRecord in empRecords)
                    {
                        StripAndWriteEMPToAUF(aufFile, empRecord);

                    }
                }
                aufFile.CloseAufFile();
            }
        }

        /// <summary>
        /// Order matters: the header, then PIM records, then the CMP record, then for each employee
        /// the EMP, GEN, state, local and EFF records, and finally the CSI records and, when any
        /// EFF was written, the FFD block.
        /// </summary>
        public void RunPayrollReport(string reportingState, PRQueryManager qm, string actualFormName)
        {
            // We keep track of any data we encounter here. If we get back no data at all, we do not want
            // to generate an empty file. This would lead to the 3rd party intercepting the operation of
            //  loading the file into the application.

            string empRecord = string.Empty;
            Assemblers.EMPMap empRecordMap;
            // Becomes true once any employee gets an EFF record; it alone decides whether the FFD
            // block is written after the employee loop.
            bool addedEFFRecords = false;

            systemTaxes = qm.GetSystemTaxTable();

            _reportingState = reportingState; // Needs to get set before other things are done.
            _formName = actualFormName;
            AatrixUniversalFile aufFile = new AatrixUniversalFile(m_outputPath, m_key);

            if (null != aufFile)
            {
                if (qm.EmployeeTable.Rows.Count > 0)
                {
                    HasRecords = true;

                    aufFile.WriteAufHeader(VER, DAT);

                    // Detail tables are filled before the tax tables are read and before PIM and
                    // per-employee records are built from this query manager.
                    qm.FillEmployeeDetailTables();

                    systemTaxes = qm.GetSystemTaxTable();
                    masterTaxes = qm.GetMasterTaxTable();
                    
                    // PIM records go in right after the header, ahead of the CMP record.
                    CreatePIMRecords(aufFile, qm, systemTaxes, null); 

                    //======== CMP record [beginning of file] =====================
                    Assemblers.CMPMap cmpRecordMap = qm.CreateCMPRecord(qm.EmployeeTable.Rows.Count);

                    string cmpRecord = Assembler.GenerateRecordFile(Assembler.eRecordType.CMP, cmpRecordMap);
                    aufFile.WriteAufRecord(cmpRecord);

                    // Get local taxes to plug into +MD W-2 Local handling
                    definedLocalTaxes = systemTaxes.Select("TXSTCDE = 'MD'");

                    // This loop is the center of the class. We take our data and put it into custom structures
                    // and classes that let us keep track of our needs for CSI and ESIs as well as bootstrapping EMPs

                    int count = 0;

                    // The dialog's total is the full employee count and it starts at 0, so the
                    // count shown is employees processed, not employees written.
                    ProgressIndicator progIndicator = new ProgressIndicator();
                    progIndicator.TotalRecordCount = qm.EmployeeTable.Rows.Count;
                    progIndicator.RefreshProgress(count, string.Empty);
                    progIndicator.Show();


                    // Lives for the whole run rather than per employee: CSI totals from every
                    // employee's tax rows accumulate here and are written once after the loop.
                    Dictionary<string, CSIData> csiData = new Dictionary<string, CSIData>();
                    // Check tables for the run's date range must exist before the loop reads
                    // CheckTable and CheckTaxTable.
                    qm.BuildCheckTables(m_startDate, m_endDate, true, false);

                    foreach (DataRow empRow in qm.EmployeeTable.Select("", "EMPID"))
                    {
                        // Pumps window messages between employees so the progress dialog repaints
                        // and its cancel request can be seen.
                        Application.DoEvents();

                        // A cancel stops the loop, but the code after it still runs: CSI records
                        // for the employees processed so far are written, FFDs follow if any EFF
                        // was written, and the file is closed normally.
                        if (progIndicator.CancelReport)
                        {
                            IsCancelled = true;
                            progIndicator.Close();
                            break;
                        }

                        count += 1;

                        string strEmployee = empRow.Field<string>("EMPID");
                        progIndicator.RefreshProgress(count, strEmployee);

                        // The hourly-rate EMP variant is used only for Louisiana's LDOL-ES4 e-file
                        // form; both comparisons are case-insensitive through ToUpper.
                        if (reportingState.ToUpper().Equals("LA") && actualFormName.ToUpper().Equals("LA_EFILE_LDOL-ES4_FORM"))
                        {
                            empRecordMap = CreateEMPRecordWithHourlyRate(strEmployee, qm.EmployeeTable, qm);
                        }
                        else
                        {
                            empRecordMap = CreateEMPRecord(strEmployee, qm.EmployeeTable, qm);
                        }
                        // The EMP string is built now but written only after this employee's
                        // checks are processed and the terminated-employee test passes.
                        empRecord = Assembler.GenerateRecordFile(Assembler.eRecordType.EMP, empRecordMap);

                        // All the dictionaries we need to construct the Aatrix format
                        // These are sum structures that we keep track of as we total up data from detail structures
                        Dictionary<string, GENData> genDataByMeetingCode = new Dictionary<string, GENData>();
                        // The state and local dictionaries are recreated for each employee, so
                        // their totals never carry from one employee to the next.
                        Dictionary<string, ESIData> stateDataByMeetingCode = new Dictionary<string, ESIData>();
                        Dictionary<string, ELIData> localDataByMeetingCode = new Dictionary<string, ELIData>();
                        Dictionary<string, FFDData> ffdDataByStateCode = new Dictionary<string, FFDData>();

                        // The raw ID has already been used for progress display and the EMP
                        // lookup; the escaped copy is used only inside the DataTable filter
                        // strings below.
                        strEmployee = Setup.MakeStringSafeForSQL(strEmployee);

                        // Walk through all the Checks and total up the Checks and Check Taxes.
                        string expression = "CKEMPID = '" + strEmployee + "'";
                        // Checks are selected by exact employee ID match; the sort on the same
                        // column leaves their order otherwise unspecified.
                        foreach (DataRow checkRow in qm.CheckTable.Select(expression, "CKEMPID"))
                        {
                            // A check with no date is skipped entirely, so none of its tax rows
                            // are counted in any GEN, CSI, ESI or ELI total either.
                            if (DBNull.Value.Equals(checkRow["CKDATE"]))
                            {
                                continue;
                            }

                            // The invariant culture short date pattern gives MM/dd/yyyy, which the
                            // DataTable filter below can read between # delimiters whatever the
                            // user's locale.
                            DateTime checkDateValue = checkRow.Field<DateTime>("CKDATE");
                            // Taken out time, shouldn't be part of the field update.
                            string checkDate = checkDateValue.ToString("d", System.Globalization.CultureInfo.InvariantCulture);

                            string payrollPeriodEndingDate = checkDate; // Default to Check Date if Original Check information is missing
                            if (!DBNull.Value.Equals(checkRow["CKPEDT"]))
                            {
                                // Taken out time, shouldn't be part of the field update.
                                payrollPeriodEndingDate = checkRow.Field<DateTime>("CKPEDT").ToString("d", System.Globalization.CultureInfo.InvariantCulture);
                            }

                            // GEN totals from the check row itself are added before its tax rows
                            // are processed.
                            BuildGENDataForCheckRow(checkDate, ref genDataByMeetingCode, checkRow);

                            // Subset the dictionary collection to get the CT taxes and build our CT related SUI and PAY rows
                            short coreCheckSequence = checkRow.Field<short>("CKCSEQ");
                            expression = "CTEMPID = '" + strEmployee + "' and ";
                            expression += "CTPEDT = #" + payrollPeriodEndingDate + "# and ";
                            expression += "CTCSEQ = " + coreCheckSequence.ToString();
                            // Every tax row feeds four builders in turn: GEN, CSI (run-wide,
                            // measured against the run's end date), ESI (which also gets the
                            // employee's ERES2 value) and ELI.
                            foreach (DataRow taxRow in qm.CheckTaxTable.Select(expression, "CTEMPID"))
                            {
                                BuildGENDataForCheckTaxRow(checkDate, payrollPeriodEndingDate, ref genDataByMeetingCode, taxRow);

                                BuildCSIDataForCheckTaxRow(m_endDate, ref csiData, taxRow, systemTaxes, masterTaxes);

                                BuildESIDataForCheckTaxRow(checkDate, payrollPeriodEndingDate, ref stateDataByMeetingCode, checkRow, taxRow, qm, empRow.Field<string>("ERES2"));

                                BuildELIDataForCheckTaxRow(checkDate, payrollPeriodEndingDate, ref localDataByMeetingCode, checkRow, taxRow);

                            }
                            // Custom local data is built once per check, after all of that check's
                            // tax rows.
                            BuildCustomELIDataForCheckRow(checkDate, payrollPeriodEndingDate, ref localDataByMeetingCode, checkRow, qm);
                        }

                        // We are deferring the output to the AUF until *after* the EMP has been made to make sure we have a balanced record.

                        List<string> genRecords = new List<string>();

                        // Sum of every GEN entry's gross pay for this employee, used only by the
                        // terminated-employee test below; for example, GEN entries of 0 and 0 give
                        // 0, so a terminated employee is skipped.
                        double totalGrossPay = 0;

                        foreach (GENData cgd in genDataByMeetingCode.Values)
                        {
                            CreateGENRecord(cgd, ref genRecords);
                            totalGrossPay += cgd.GENGrossPay;
                        }

                        // As discussed with Aatrix, we create one ESI per jursidiction/Code combination now
                        // We don't need to sum them anymore.
                        List<string> stateRecords = new List<string>();
                        foreach (ESIData cesi in stateDataByMeetingCode.Values)
                        {
                            CreateESIRecord(cesi, ref stateRecords);
                        }
                        
                        // Process local taxes
                        // No need to try to combine with state taxes, as starting with 2015v4, only one ELI record is allowed.
                        List<string> localRecords = new List<string>();
                        // As discussed with Aatrix, we create one ELI per jursidiction/Code combination now
                        // We don't need to sum them anymore.
                        foreach (ELIData cele in localDataByMeetingCode.Values)
                        {
                            CreateELIRecord(cele, ref stateRecords);
                        }

                        // A terminated employee without any gross pay in the period is skipped.
                        if (IsEmployeeTerminated(empRow) && totalGrossPay == 0)
                        {
                            // Skipping here drops the EMP, GEN, state and local strings already
                            // built for this employee, but any CSI totals from the employee's tax
                            // rows stay in csiData, because they were added during the check walk.
                            continue;
                        }

                        // The EMP record must come before its GEN, state, local and EFF records,
                        // since each employee's block starts with its EMP record.
                        StripAndWriteEMPToAUF(aufFile, empRecord);

                        aufFile.WriteAufRecord(genRecords);
                        aufFile.WriteAufRecord(stateRecords);
                        aufFile.WriteAufRecord(localRecords);

                        List<string> effRecords = new List<string>();
                        // The parameter is passed to the test, but the EFF builder receives the
                        // _reportingState field, which was set from the same value at the start of
                        // this method.
                        if (StateNeedsEFF(reportingState, actualFormName))
                        {
                            CreateEFFRecord(_reportingState, ref effRecords, empRecordMap);
                        }
                        if (effRecords.Count > 0)
                        {
                            aufFile.WriteAufRecord(effRecords);
                            addedEFFRecords = true;
                        }

                    } // end of employee

                    // CSI records are written once for the whole run, after every employee block.
                    List<string> csiRecordStrings = new List<string>();
                    foreach (CSIData currentHistorical in csiData.Values)
                    {
                        CreateCSIRecord(currentHistorical, ref csiRecordStrings);
                    }
                    aufFile.WriteAufRecord(csiRecordStrings);

                    // Only add FFDs if some EFF records got generated
                    if (addedEFFRecords == true)
                    {
                        List<string> ffdRecords = new List<string>();
                        CreateFFDRecords(ref ffdRecords);
                        aufFile.WriteAufRecord(ffdRecords);
                    }

                    progIndicator.Close();
                }
                aufFile.CloseAufFile();
            }
        }

        /// <summary>
        /// Exact, case-sensitive matches: AK only for its two TQ01C forms, LA only for the LDOL-ES4
        /// e-file form, and IN for any form name.
        /// </summary>
        private bool StateNeedsEFF(string reportingState, string actualFormName)
        {
            if (reportingState == "AK" && (actualFormName == "AK_TQ01C_EFILE_FORM" || actualFormName == "AK_TQ01C_FORM"))
                return true;

            if (reportingState == "LA" && actualFormName == "LA_EFILE_LDOL-ES4_FORM")
                return true;

            if (reportingState == "IN")
                return true;

            return false;
        }

        /// <summary>
        /// Adds two EFF records for AK, one for LA or IN, and none for any other state; each value
        /// is derived from the EMP map's StandardOccupationCode entry.
        /// </summary>
        private void CreateEFFRecord(string reportingState, ref List<string> EFFs, Assemblers.EMPMap empData)
        {
            // Unemployment Company Cross Reference Number from employee record
            // Required for states AK, IN, LA. Not required for other states.
            Assemblers.EFFMap eff = new Assemblers.EFFMap();

            string sic = empData.GetData("StandardOccupationCode");

            if (reportingState == "AK")
            {
                // Unemployment Coorp Xref 
                eff.SetData(eEFF.EFF_ID, 4000.ToString());
                // AK formatting by length: six characters such as 123456 become 12-3456; eight
                // such as 12345678 become 12-3456.78; more than ten are cut to the first ten;
                // lengths seven, nine and ten, and anything shorter than six, pass through
                // unchanged.
                if (sic.Length == 6)
                    sic = sic.Substring(0, 2) + "-" + sic.Substring(2, 4);
                else if (sic.Length == 8)
                    sic = sic.Substring(0, 2) + "-" + sic.Substring(2, 4) + "." + sic.Substring(6);
                else if (sic.Length > 10)
                    sic = sic.Substring(0, 10);
                eff.SetData(eEFF.EFF_VALUE, sic);
                EFFs.Add(Assembler.GenerateRecordFile(Assembler.eRecordType.EFF, eff));

                // Geographic Code
                eff = new Assemblers.EFFMap();
                eff.SetData(eEFF.EFF_ID, 4001.ToString());
                eff.SetData(eEFF.EFF_VALUE, empData.GetData("AlaskaGeographicCode"));
                EFFs.Add(Assembler.GenerateRecordFile(Assembler.eRecordType.EFF, eff));
            }
            else if (reportingState == "LA")
            {
                // Standard Occupational Code
                eff.SetData(eEFF.EFF_ID, 4029.ToString());
                // LA formatting by length: six characters such as 123456 become 12-3456; more than
                // seven are cut to the first seven, so 12345678 becomes 1234567; lengths up to
                // seven other than six pass through unchanged.
                if (sic.Length == 6)
                    sic = sic.Substring(0, 2) + "-" + sic.Substring(2, 4);
                else if (sic.Length > 7)
                    sic = sic.Substring(0, 7);
                eff.SetData(eEFF.EFF_VALUE, sic);
                EFFs.Add(Assembler.GenerateRecordFile(Assembler.eRecordType.EFF, eff));
            }
            else if ("IN" == reportingState)
            {
                // IN takes the code as stored, with no formatting or length limit.
                eff.SetData(eEFF.EFF_ID, 4036.ToString());
                eff.SetData(eEFF.EFF_VALUE, sic);
                EFFs.Add(Assembler.GenerateRecordFile(Assembler.eRecordType.EFF, eff));
            }

            return;
        }

        /// <summary>
        /// Output one FFD per EFF used anywhere in the AUF. To explicitly provide over-ride value.
        /// </summary>
        /// <param name="FFDs"></param>
        private void CreateFFDRecords(ref List<string> FFDs)
        {
            // The same four FFDs are written whenever any EFF record was added to the file, even
            // if only one state's EFFs occurred; their state and ID pairs match the ones used in
            // CreateEFFRecord.
            FFDs.Add(Assembler.GenerateRecordFile(Assembler.eRecordType.FFD, CreateFFDMapping("AK", 4000.ToString())));
            FFDs.Add(Assembler.GenerateRecordFile(Assembler.eRecordType.FFD, CreateFFDMapping("AK", 4001.ToString())));
            FFDs.Add(Assembler.GenerateRecordFile(Assembler.eRecordType.FFD, CreateFFDMapping("LA", 4029.ToString())));
            FFDs.Add(Assembler.GenerateRecordFile(Assembler.eRecordType.FFD, CreateFFDMapping("IN", 4036.ToString())));
        }

        /// <summary>
        /// The FEIN, EIN name and DBA fields are set to empty strings, so only the state and field
        /// ID carry values.
        /// </summary>
        private Assemblers.FFDMap CreateFFDMapping(string State, string FFD_ID)
        {
            Assemblers.FFDMap custFFD = new Assemblers.FFDMap();
            custFFD.SetData(eFFD.FEIN, "");
            custFFD.SetData(eFFD.EIN_NAME, "");
            custFFD.SetData(eFFD.DBA, "");
            custFFD.SetData(eFFD.DBA_NAME, "");
            custFFD.SetData(eFFD.STATE, State);
            custFFD.SetData(eFFD.FFD_ID, FFD_ID);

            return custFFD;

        }

        #region W2 Reports



        /// <summary>
        /// Stores the W-2 setup row, year flag and form name on the instance, builds check tables
        /// for the date range, adds history check tables only when a prior year is requested, and
        /// leaves all writing between open and close to BuildW2Report.
        /// </summary>
        public void RunW2Report(bool bCurrentYear, string W2FormName, PRQueryManager qm, string actualFormName)
        {
            _selectedSystemW2SetupRow = qm.SystemW2SetupDataRow;
            _reportingState = "FE"; // Since we don't have a special FE processing code
            _bCurrentYear = bCurrentYear;
            _formName = actualFormName;
            Assembler assembler = new Assembler();

            AatrixUniversalFile aufFile = new AatrixUniversalFile(m_outputPath, m_key);
            
            if (null != aufFile)
            {
                if (qm.EmployeeTable.Rows.Count > 0)
                {
                    HasRecords = true;
                    // The two flags passed here differ from the payroll report path, which passes
                    // true and false.
                    qm.BuildCheckTables(m_startDate, m_endDate, false, false);
                    if (!bCurrentYear)
                    {
                        qm.BuildHistoryCheckTables();
                    }
                    BuildW2Report(aufFile, qm);
                }

                aufFile.CloseAufFile();
            }
        }

        #endregion W2 Reports

        /// <summary>
        /// Unlike RunW2Report, no check tables are built here before BuildT4Report runs, and the
        /// form name field is not assigned.
        /// </summary>
        public void RunT4Report(bool bCurrentYear, string W2FormName, PRQueryManager qm)
        {
            _selectedSystemT4SetupRow = qm.SystemT4SetupDataRow;
            _reportingState = "FE"; // Since we don't have a special FE processing code
            _bCurrentYear = bCurrentYear;
            Assembler assembler = new Assembler();

            AatrixUniversalFile aufFile = new AatrixUniversalFile(m_outputPath, m_key);

            if (null != aufFile)
            {
                if (qm.EmployeeTable.Rows.Count > 0)
                {
                    HasRecords = true;
                    BuildT4Report(aufFile, qm);
                }

                aufFile.CloseAufFile();
            }
        }

        /// <summary>
        /// Same EMP-only output as CreateHRFormsFile, except that the reporting state comes from
        /// the caller instead of being cleared.
        /// </summary>
        public void RunNewHireReport(string reportingState, PRQueryManager qm)
        {
            _reportingState = reportingState; // Needs to get set before other things are done.

            AatrixUniversalFile aufFile = new AatrixUniversalFile(m_outputPath, m_key);

            if (null != aufFile)
            {
                if (qm.EmployeeTable.Rows.Count > 0)
                {
                    Assembler assembler = new Assembler();
                    aufFile.WriteAufHeader(VER, DAT);
                    //======== CMP record [beginning of file] =====================
                    Assemblers.CMPMap cmpRecordMap = qm.CreateCMPRecord(qm.EmployeeTable.Rows.Count);
                    string cmpRecord = Assembler.GenerateRecordFile(Assembler.eRecordType.CMP, cmpRecordMap);
                    aufFile.WriteAufRecord(cmpRecord);

                    List<string> empRecords = new List<string>();
                    HasRecords = true;
                    foreach (DataRow employee in qm.EmployeeTable.Select("", "EMPID"))
                    {
                        string employeeId = employee.Field<string>("EMPID");

                        Assemblers.EMPMap empRecordMap = CreateEMPRecord(employeeId, qm.EmployeeTable, qm);

                        empRecords.Add(Assembler.GenerateRecordFile(Assembler.eRecordType.EMP, empRecordMap));
                    }


                    foreach (string empRecord in empRecords)
                    {
                        StripAndWriteEMPToAUF(aufFile, empRecord);

                    }
                }

                aufFile.CloseAufFile();
            }
        }

        /// <summary>
        /// Writes the header and a CMP record with an employee count of zero without looking at the
        /// employee table, and sets HasRecords so the caller treats the blank file as produced
        /// output.
        /// </summary>
        public void RunBlankForm(PRQueryManager qm)
        {
            AatrixUniversalFile aufFile = new AatrixUniversalFile(m_outputPath, m_key);
            if (null != aufFile)
            {

                Assembler assembler = new Assembler();
                aufFile.WriteAufHeader(VER, DAT);
                //======== CMP record [beginning of file] =====================
                Assemblers.CMPMap cmpRecordMap = qm.CreateCMPRecord(0);
                string cmpRecord = Assembler.GenerateRecordFile(Assembler.eRecordType.CMP, cmpRecordMap);
                aufFile.WriteAufRecord(cmpRecord);

                aufFile.CloseAufFile();
                HasRecords = true;
            }
        }

        /// <summary>
        /// Any exception from the translation is treated as an invalid other monies code: a message
        /// is logged at Error severity, _warningsCount is incremented and an empty code is returned
        /// so processing continues.
        /// </summary>
        private string GetOtherMoniesCode(string strEmployee, short otherMoniesCode, ROEMetaData roeMetaData)
        {
            string code = string.Empty;
            try
            {
                code = roeMetaData.TranslateOtherMoniesToROECode(otherMoniesCode);
            }
            catch (Exception)
            {
                // If other monies code value is invalid, let code remain empty, and continue processing w/o error
                // Warning will be generated though...
                Log.WriteLogMessage(CreateWarningString(strEmployee, ROEUtility.ErrorCodeTypeManaged.InvalidOtherMoniesPayCode), Sage.Logging.LogSeverity.Error, Setup.TaskTitle);
                _warningsCount++;
            }

            return code;
        }

        /// <summary>
        /// One call for each of the four special pay slots, each pairing a pay ID column with its
        /// matching code column in the same ROE settings row.
        /// </summary>
        private void GetSpecialPaymentAmounts(string employeeId, PRQueryManager qm, DataRow roeSettingsRow, string startDate, ROEMetaData roeMetaData)
        {
            // 4 possible Special Payments (one for each Special Pay ID)
            GetPaymentsForPayId(employeeId, qm, roeSettingsRow, startDate, "ROESTP1", "ROESIC1", roeMetaData);
            GetPaymentsForPayId(employeeId, qm, roeSettingsRow, startDate, "ROESTP2", "ROESIC2", roeMetaData);
            GetPaymentsForPayId(employeeId, qm, roeSettingsRow, startDate, "ROESTP3", "ROESIC3", roeMetaData);
            GetPaymentsForPayId(employeeId, qm, roeSettingsRow, startDate, "ROESTP4", "ROESIC4", roeMetaData);
        }

        /// <summary>
        /// Any code other than NoError gets an "Employee &lt;id&gt;: " prefix; NoError returns an
        /// empty string, Warning returns only the prefix, and a code not listed ends with "Unknown
        /// error".
        /// </summary>
        private string CreateWarningString(string strEmployee, ROEUtility.ErrorCodeTypeManaged errorCode)
        {
            string rtnString = string.Empty;

            if (errorCode != ROEUtility.ErrorCodeTypeManaged.NoError)
            {
                rtnString = "Employee " + strEmployee + ": ";
            }

            switch (errorCode)
            {
                case ROEUtility.ErrorCodeTypeManaged.NoError:
                case ROEUtility.ErrorCodeTypeManaged.Warning:
                    break;
                case ROEUtility.ErrorCodeTypeManaged.InvalidSerialNumber:
                    rtnString += "Invalid Serial Number";
                    break;
                case ROEUtility.ErrorCodeTypeManaged.InvalidEmployerPayrollRefNumber:
                    rtnString += "Invalid Employer Payroll Reference Number";
                    break;
                case ROEUtility.ErrorCodeTypeManaged.InvalidEmployerBusinessNumber:
                    rtnString += "Invalid Employer Business Number";
                    break;
                case ROEUtility.ErrorCodeTypeManaged.InvalidPayPeriodType:
                    rtnString += "Invalid Pay Period Type";
                    break;
                case ROEUtility.ErrorCodeTypeManaged.MissingSIN:
                    rtnString += "Missing Social Insurance Number";
                    break;
                case ROEUtility.ErrorCodeTypeManaged.InvalidSIN:
                    rtnString += "Invalid Social Insurance Number";
                    break;
                case ROEUtility.ErrorCodeTypeManaged.MissingEmployeeFirstName:
                    rtnString += "Missing Employee First Name";
                    break;
                case ROEUtility.ErrorCodeTypeManaged.MissingEmployeeLastName:
                    rtnString += "Missing Employee Last Name";
                    break;
                case ROEUtility.ErrorCodeTypeManaged.MissingEmployeeAddress:
                    rtnString += "Missing Employee Address 1";
                    break;
                case ROEUtility.ErrorCodeTypeManaged.MissingFirstDayWorked:
                    rtnString += "Missing First Day Worked";
                    break;
                case ROEUtility.ErrorCodeTypeManaged.MissingLastDayPaid:
                    rtnString += "Missing Last Day For Which Paid";
                    break;
                case ROEUtility.ErrorCodeTypeManaged.MissingFinalPayPeriodEnding:
                    rtnString += "Missing Final Pay Period Ending Date";
                    break;
                case ROEUtility.ErrorCodeTypeManaged.InvalidExpDateOfRecall:
                    rtnString += "Expected date of recall is not later than Last Day For Which Paid";
                    break;
                case ROEUtility.ErrorCodeTypeManaged.ZeroInsurableHours:
                    rtnString += "Insurable hours are zero";
                    break;
                case ROEUtility.ErrorCodeTypeManaged.InsurableHoursTooHigh:
                    rtnString += "Insurable hours are too high";
                    break;
                case ROEUtility.ErrorCodeTypeManaged.ZeroInsurableEarnings:
                    rtnString += "Total Insurable Earnings are zero";
                    break;
                case ROEUtility.ErrorCodeTypeManaged.TooManyPayPeriods:
                    rtnString += "Too many Pay Periods";
                    break;
                case ROEUtility.ErrorCodeTypeManaged.MissingInsurableEarningsForPayPeriods:
                    rtnString += "Missing Insurable Earnings for one or more Pay Periods";
                    break;
                case ROEUtility.ErrorCodeTypeManaged.InvalidTerminationReason:
                    rtnString += "Invalid Termination Reason";
                    break;
                case ROEUtility.ErrorCodeTypeManaged.MissingContactFirstName:
                    rtnString += "Missing Contact First Name";
                    break;
                case ROEUtility.ErrorCodeTypeManaged.MissingContactLastName:
                    rtnString += "Missing Contact Last Name";
                    break;
                case ROEUtility.ErrorCodeTypeManaged.MissingContactAreaCode:
                    rtnString += "Missing Contact area code";
                    break;
                case ROEUtility.ErrorCodeTypeManaged.MissingContactPhoneNumber:
                    rtnString += "Missing Contact phone number";
                    break;
                case ROEUtility.ErrorCodeTypeManaged.MissingTerminationReason:
                    rtnString += "Missing Termination Reason";
                    break;
                case ROEUtility.ErrorCodeTypeManaged.InvalidVacationPayCode:
                    rtnString += "Invalid Vacation Pay Code";
                    break;
                case ROEUtility.ErrorCodeTypeManaged.InvalidVacationPayAmount:
                    rtnString += "Invalid Vacation Pay Amount";
                    break;
                case ROEUtility.ErrorCodeTypeManaged.InvalidHolidayPayAmount:
                    rtnString += "Invalid Holiday Pay Amount";
                    break;
                case ROEUtility.ErrorCodeTypeManaged.InvalidOtherMoniesPayCode:
                    rtnString += "Invalid Other Monies Pay Code";
                    break;
                case ROEUtility.ErrorCodeTypeManaged.InvalidOtherMoniesPayAmount:
                    rtnString += "Invalid Other Monies Pay Amount";
                    break;
                case ROEUtility.ErrorCodeTypeManaged.MissingComments:
                    rtnString += "Missing Comments (required when reason is Other)";
                    break;
                case ROEUtility.ErrorCodeTypeManaged.IncompleteROE:
                    rtnString += "Incomplete ROE information";
                    break;
                case ROEUtility.ErrorCodeTypeManaged.RoeNotGeneratedUsingCanadianForm:
                    rtnString += "Because the ROE information is invalid or missing, the ROE was not generated for this employee.";
                    break;

                default:
                    rtnString += "Unknown error";
                    break;
            }

            return rtnString;
        }

        /// <summary>
        /// Returns at most three holiday pay entries, newest TDATE first, for the employee whose
        /// period-ending date is on or after startDate and, when endDate is not empty, on or before
        /// endDate.
        /// </summary>
        private List<HolidayPay> GetHolidayPayInfo(string strEmployee, PRQueryManager qm, List<string> holidayPayIDList, string startDate, string endDate) //Limit to 3, Paid within previous 4 weeks
        {
            List<HolidayPay> holidayPayData = new List<HolidayPay>();
            
            string expression = "TEMPID = '" + strEmployee + "' and ";
            expression += "TPEDT >= #" + startDate + "# and ";
            if (!endDate.Equals(string.Empty))
                expression += "TPEDT <= #" + endDate + "# and ";

            // Pay IDs are escaped, joined with OR and wrapped in parentheses, so they bind
            // together under the preceding AND terms; two IDs give (TPAYID = 'x' or TPAYID = 'y').
            string subexpression = string.Empty;
            bool firstTime = true;
            foreach (string holidayID in holidayPayIDList)
            {
                if (!firstTime)
                {
                    subexpression += " or ";
                }

                string strHolidayID = Setup.MakeStringSafeForSQL(holidayID);
                subexpression += "TPAYID = '" + strHolidayID + "'";
                firstTime = false;
            }
            if (!string.IsNullOrEmpty(subexpression))
            {
                subexpression = "(" + subexpression + ")";
                expression += subexpression;
            }

            // With no check time table the result is an empty list.
            if (null != qm.CheckTimeTable)
            {
                foreach (DataRow dr in qm.CheckTimeTable.Select(expression, "TDATE DESC"))
                {
                    // Rows are sorted newest first, so stopping at three keeps the three most
                    // recent payments.
                    if (holidayPayData.Count >= 3)
                    {
                        break;
                    }
                    double holAmount = dr.Field<double>("TAMT");
                    // Read as nullable so a missing pay date is carried into the HolidayPay entry
                    // as null instead of throwing.
                    DateTime? payDate = dr.Field<DateTime?>("TDATE");
                    HolidayPay record = new HolidayPay(holAmount, payDate);
                    holidayPayData.Add(record);
                }
            }

            return holidayPayData;
        }

    }
  
}
