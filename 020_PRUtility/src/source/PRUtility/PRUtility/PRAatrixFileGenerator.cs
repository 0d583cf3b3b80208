/*
 * Writes the year-end W-2 or T4 universal file for all selected employees. Each build method
 * writes the file header, the PIM definition records and one CMP record first, in that order. It
 * then walks the employees in EMPID order behind a cancellable progress dialog and collects each
 * employee's GEN, ESI and ELI data in per-employee dictionaries before turning them into records.
 * The W-2 path also gathers CSI data across all employees and writes it once after the loop. A
 * PRFormulaEvaluator is opened on the payroll files at the start and closed at the end, and the
 * _bBuildingW2Report or _bBuildingT4Report flag stays set while a build runs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using AatrixUtility;

using Interop.PRBusinessLayer;

using Sage.AOF;

using Sage.Data.AOF;
using Sage.Data.CRE;

using Sage.STO.AatrixIntegration;
using Sage.STO.AatrixIntegration.Assemblers;
using Sage.STO.AatrixIntegration.AUF_Records;
using Sage.STO.AatrixQueryManager;

namespace PRUtility
{
    partial class PRAatrixFileGenerator : AatrixFileGenerator
    {
        /// <summary>
        /// Builds a W-2 Report
        /// </summary>
        private void BuildW2Report(AatrixUniversalFile auf, PRQueryManager qm)
        {
            // This flag is set for the length of the build and cleared at the end; a cancel only
            // breaks out of the employee loop, so the reset below still runs.
            _bBuildingW2Report = true;
            PRFormulaEvaluator formulaEvaluator = null;
            formulaEvaluator = new PRFormulaEvaluator();

            if (formulaEvaluator != null)
            {
                WorkingSet workingSet = new WorkingSet();
                // The evaluator reads three files from m_dataPath: TAX.PRX, plus a .PRS and a .PRM
                // file whose base names come from the working set's PRSFILENAME and PRMFILENAME
                // values.
                var taxFileName = m_dataPath + "TAX.PRX";
                var psPrepayFileName = m_dataPath + workingSet.GetValue("PRSFILENAME") + ".PRS";
                var prPayrollFileName = m_dataPath + workingSet.GetValue("PRMFILENAME") + ".PRM";
                formulaEvaluator.OpenFiles(taxFileName, psPrepayFileName, prPayrollFileName);
            }

            systemTaxes = qm.GetSystemTaxTable();
            // System taxes with TXTYPE 1 make up the local-tax set; their IDs become a CTTXID
            // filter that is later passed with each resident-state subject-to lookup in the ESI
            // loop.
            DataRow[] localTaxes = systemTaxes.Select("TXTYPE = 1");
            string localTaxIDFilter = GenerateTaxIDFilter(localTaxes, "CTTXID");

            masterTaxes = qm.GetMasterTaxTable();

            // The header has to be written before any PIM or CMP record, because the writes append
            // to the file in call order.
            auf.WriteAufHeader(VER, DAT);

            int recordCount;
            // PIM records receive the system tax table as it was loaded above; the table is
            // fetched again right after the CMP record for the per-employee work.
            CreatePIMRecords(auf, qm, systemTaxes, formulaEvaluator);

            // The CMP record is sized from every employee row, including employees who are later
            // skipped as terminated with no gross pay.
            CMPMap cmpAssembler = qm.CreateCMPRecord(qm.EmployeeTable.Rows.Count);
            string cmpRecord = Assembler.GenerateRecordFile(Assembler.eRecordType.CMP, cmpAssembler);
            auf.WriteAufRecord(cmpRecord);

            //Reload the system tax table for later use
            systemTaxes = qm.GetSystemTaxTable();
            // Figure out which Taxes will be considered Defined Local Taxes
            definedLocalTaxes = systemTaxes.Select("TXSTCDE = 'MD'");

            // recordCount feeds only the progress dialog; it counts employees visited, not records
            // written.
            recordCount = 0;

            ProgressIndicator progressIndicator = new ProgressIndicator();
            progressIndicator.TotalRecordCount = qm.EmployeeTable.Rows.Count;
            progressIndicator.RefreshProgress(recordCount, string.Empty);

            progressIndicator.Show();

            // The CSI cache is shared by all employees and keyed by string, so repeated keys from
            // different employees land in one entry. It is written once after the employee loop.
            Dictionary<string, CSIData> csiDataCache = new Dictionary<string, CSIData>();

            // customCalc stays null for every form except the three territory forms. For those it
            // collects the tax IDs in the group whose AXTYPE matches the territory's code (1106,
            // 1104 or 1108, the same IDs used for the territory PIM records). Only the first
            // matching group is read.
            CustomCalculation2 customCalc = null;
            if (_formName == "W-2_SSA_GU")
            {
                customCalc = new CustomCalculation2("Guam Tax", "T");
                DataRow[] aatrixGroupGUArray = qm.AatrixGroupTable.Select("AXTYPE = '1106'");
                if (aatrixGroupGUArray != null && aatrixGroupGUArray.GetLength(0) > 0)
                {
                    foreach (DataRow groupItemRow in qm.AatrixGroupItemTable.Select("AIGRPID = '" + Setup.MakeStringSafeForSQL(aatrixGroupGUArray[0].Field<string>("AXGRPID")) + "'"))
                    {
                        string taxId = groupItemRow.Field<string>("AIPRID");
                        customCalc.TaxIds.Add(taxId);
                    }
                }

            }
            else if (_formName == "W-2_SSA_PR")
            {
                customCalc = new CustomCalculation2("Puerto Rico Tax", "T");
                DataRow[] aatrixGroupPRArray = qm.AatrixGroupTable.Select("AXTYPE = '1104'");
                if (aatrixGroupPRArray != null && aatrixGroupPRArray.GetLength(0) > 0)
                {
                    foreach (DataRow groupItemRow in qm.AatrixGroupItemTable.Select("AIGRPID = '" + Setup.MakeStringSafeForSQL(aatrixGroupPRArray[0].Field<string>("AXGRPID")) + "'"))
                    {
                        string taxId = groupItemRow.Field<string>("AIPRID");
                        customCalc.TaxIds.Add(taxId);
                    }
                }
            }
            else if (_formName == "W-2_SSA_VI")
            {
                customCalc = new CustomCalculation2("Virgin Islands Tax", "T");
                DataRow[] aatrixGroupVIArray = qm.AatrixGroupTable.Select("AXTYPE = '1108'");
                if (aatrixGroupVIArray != null && aatrixGroupVIArray.GetLength(0) > 0)
                {
                    foreach (DataRow groupItemRow in qm.AatrixGroupItemTable.Select("AIGRPID = '" + Setup.MakeStringSafeForSQL(aatrixGroupVIArray[0].Field<string>("AXGRPID")) + "'"))
                    {
                        string taxId = groupItemRow.Field<string>("AIPRID");
                        customCalc.TaxIds.Add(taxId);
                    }
                }
            }

            // An empty filter selects every employee; the second argument sorts them by EMPID so
            // records come out in ID order.
            foreach (DataRow employeeData in qm.EmployeeTable.Select("", "EMPID"))
            {
                // DoEvents lets the dialog handle a Cancel click between employees. After a cancel
                // the loop stops, but the CSI records gathered so far are still written and the
                // evaluator is still closed below.
                Application.DoEvents();
                if (progressIndicator.CancelReport)
                {
                    IsCancelled = true;
                    progressIndicator.Close();
                    break;
                }

                recordCount += 1;
                string employeeId = employeeData.Field<string>("EMPID");
                progressIndicator.RefreshProgress(recordCount, employeeId);

                // The EMP record is built now but written only after the terminated-employee check
                // at the end of this iteration.
                EMPMap empAssembler = CreateEMPRecord(employeeId, qm.EmployeeTable, qm);
                string empRecord = Assembler.GenerateRecordFile(Assembler.eRecordType.EMP, empAssembler);

                // These three caches are recreated for each employee, so GEN, ESI and ELI data
                // never carries over from one employee to the next.
                Dictionary<string, GENData> genDataCache = new Dictionary<string, GENData>();
                Dictionary<string, ESIData> esiDataCache = new Dictionary<string, ESIData>();
                Dictionary<string, ELIData> eliDataCache = new Dictionary<string, ELIData>();
                string txtEndDate = m_endDate;

                //NOTE this call is absolutely necessary, as I overwrite some of the data in one of the BuildGENDataForEmployeeTaxRow() calls below
                BuildGENDataForEmployeeRow(txtEndDate, ref genDataCache, employeeData);

                //Filter out the Employee Taxes table for later use
                employeeId = employeeId.MakeStringSafeForSQL();
                // employeeId now holds the SQL-escaped form, and that escaped value is also what
                // BuildEmptyESIElement and GetResidentStateSubjectToForTaxIDs receive below.
                string filter = "ETEMPID = '" + employeeId + "'";
                DataRow[] employeeTaxes = qm.EmployeeTaxTable.Select(filter, "ETEMPID");

                //Figure out the start-end dates for the whole year.
                string txtYear = txtEndDate.Substring(txtEndDate.LastIndexOf("/"));
                // txtYear keeps the slash before the year. For m_endDate "12/31/2019" it is
                // "/2019", so Substring(1) parses to 2019. A year that fails to parse leaves 0,
                // which the DateTime constructor below rejects.
                int currentReportingYear = 0;
                Int32.TryParse(txtYear.Substring(1), out currentReportingYear);
                // The day before March 1 gives the last day of February: 02/29/2020 in a leap
                // year, 02/28/2019 otherwise.
                DateTime endOfFebruary = new DateTime(currentReportingYear, 3, 1).AddDays(-1);
                // Twelve monthly start and end date strings in MM/dd/yyyy form, built by appending
                // txtYear. Only February's end is computed; the other month ends are fixed.
                string[,] reportDates = {{"01/01" + txtYear, "01/31" + txtYear},
                                         {"02/01" + txtYear, endOfFebruary.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture)},
                                         {"03/01" + txtYear, "03/31" + txtYear},
                                         {"04/01" + txtYear, "04/30" + txtYear},
                                         {"05/01" + txtYear, "05/31" + txtYear},
                                         {"06/01" + txtYear, "06/30" + txtYear},
                                         {"07/01" + txtYear, "07/31" + txtYear},
                                         {"08/01" + txtYear, "08/31" + txtYear},
                                         {"09/01" + txtYear, "09/30" + txtYear},
                                         {"10/01" + txtYear, "10/31" + txtYear},
                                         {"11/01" + txtYear, "11/30" + txtYear},
                                         {"12/01" + txtYear, "12/31" + txtYear}
                                        };

                // Build all of the other cache records based on the employee tax records
                foreach (DataRow employeeTax in employeeTaxes)
                {
                    string empTaxId = employeeTax.Field<string>("ETTXID");
                    // Tax rows rejected by IncludeTaxIDInW2Processing add nothing to any cache,
                    // including the CSI cache.
                    if (IncludeTaxIDInW2Processing(empTaxId))
                    {
                        BuildGENDataForEmployeeTaxRow(txtEndDate, ref genDataCache, employeeTax, customCalc, formulaEvaluator);

                        // If must build multiple records per quarter
                        if (employeeTax.Field<System.Int16>("ETLEV") == 2)
                        {
                            // For level-2 tax rows, BuildESIDataForEmployeeTaxRow runs once for
                            // each of the twelve monthly ranges, not once per quarter.
                            for (int i = 0; i < reportDates.GetLength(0); i++)
                            {
                                BuildESIDataForEmployeeTaxRow(reportDates[i, 0], reportDates[i,1], ref esiDataCache, employeeData, employeeTax, string.Empty, qm, formulaEvaluator);
                                
                                // For an employee resident in CT, MN, WI or NY, each month also
                                // gets an empty ESI element for that state's withholding tax,
                                // unless the current row is that withholding tax itself. This adds
                                // the element even when the employee has no row for that tax.
                                if (employeeData.Field<string>("ERES2").Equals("CT") && !employeeTax.Field<string>("ETTXID").Equals("CTSWH"))
                                {
                                    BuildEmptyESIElement(reportDates[i, 0], reportDates[i, 1], ref esiDataCache, employeeId, "CT", "CTSWH", Constants.PimCode.CTSWH);
                                }

                                if (employeeData.Field<string>("ERES2").Equals("MN") && !employeeTax.Field<string>("ETTXID").Equals("MNSWH"))
                                {
                                    BuildEmptyESIElement(reportDates[i, 0], reportDates[i, 1], ref esiDataCache, employeeId, "MN", "MNSWH", Constants.PimCode.MNSWH);
                                }

                                if (employeeData.Field<string>("ERES2").Equals("WI") && !employeeTax.Field<string>("ETTXID").Equals("WISWH"))
                                {
                                    BuildEmptyESIElement(reportDates[i, 0], reportDates[i, 1], ref esiDataCache, employeeId, "WI", "WISWH", Constants.PimCode.WISWH);
                                }

                                if (employeeData.Field<string>("ERES2").Equals("NY") && !employeeTax.Field<string>("ETTXID").Equals("NYSWH"))
                                {
                                    BuildEmptyESIElement(reportDates[i, 0], reportDates[i, 1], ref esiDataCache, employeeId, "NY", "NYSWH", Constants.PimCode.NYSWH);
                                }
                            }
                        }
                        else
                        {
                            // Any other level gets a single ESI entry whose period has an empty
                            // start and ends at the report end date.
                            BuildESIDataForEmployeeTaxRow(string.Empty, txtEndDate, ref esiDataCache, employeeData, employeeTax, string.Empty, qm, formulaEvaluator);
                        }

                        // CSI data is gathered for every included tax row of every employee into
                        // the shared cache, whatever the row's level.
                        BuildCSIDataForEmployeeTaxRow(txtEndDate, csiDataCache, employeeTax, systemTaxes, masterTaxes);

                        // Level-3 tax rows build ELI data once for each of the twelve monthly
                        // ranges.
                        if (employeeTax.Field<System.Int16>("ETLEV") == 3)
                        {
                            for (int i = 0; i < reportDates.GetLength(0); i++)
                            {
                                BuildELIDataForEmployeeTaxRow(reportDates[i, 0], reportDates[i, 1], ref eliDataCache, employeeData, employeeTax, qm, formulaEvaluator);
                            }
                        }
                    }
                }

                // The custom builders run after all tax rows, so they can add to or change entries
                // the tax-row pass already put in the caches.
                BuildCustomGENDataForEmployee(txtEndDate, ref genDataCache, employeeData, qm.EmployeePayTable, qm.EmployeeFringeTable, qm.EmployeeDeductionTable, qm.EmployeeTaxTable, formulaEvaluator);
                BuildCustomESIDataForEmployee(txtEndDate, ref esiDataCache, employeeData, qm.EmployeePayTable, qm.EmployeeFringeTable, qm.EmployeeDeductionTable, qm.EmployeeTaxTable, qm.AatrixGroupTable, qm.AatrixGroupItemTable, formulaEvaluator);

                // The HIRE Act data is built only when the end date string is exactly
                // "12/31/2010". It runs after the custom ESI builder; the ELI builder that follows
                // does not touch esiDataCache.
                if (m_endDate == "12/31/2010")
                {
                    //This method needs to be last for updating APCMWages
                    BuildHIREActESIDataForEmployee(txtEndDate, ref esiDataCache, employeeData, employeeId, qm.CheckTable, qm.CheckTaxTable);
                }

                BuildCustomELIDataForEmployee(txtEndDate, ref eliDataCache, employeeData, qm.EmployeePayTable, qm.EmployeeFringeTable, qm.EmployeeDeductionTable, qm.EmployeeTaxTable, formulaEvaluator, qm.AatrixTaxTypeTable);

                List<string> genRecords = new List<string>();
                // empGrossPay sums GENGrossPay over all of this employee's GEN entries and decides
                // below whether a terminated employee is still written.
                double empGrossPay = 0;

                foreach (GENData genData in genDataCache.Values)
                {
                    CreateGENRecord(genData, ref genRecords);
                    empGrossPay += genData.GENGrossPay;
                }

                List<string> esiRecords = new List<string>();

                foreach (ESIData esiData in esiDataCache.Values)
                {
                    // ESI entries with PIM ID 1006, 1022, 1041 or 1031 get the resident-state
                    // subject-to amount for CT, MN, WI or NY added to their taxable wages. The
                    // amount is queried for the entry's own pay period, at tax level 2, with the
                    // local-tax filter.
                    if (esiData.ESIPIMID == 1006)
                    {
                        esiData.ESITaxableWages += qm.GetResidentStateSubjectToForTaxIDs(employeeId, 2, "CT", "CTSWH", esiData.ESIPayPeriodStart, esiData.ESIPayPeriodEnd, localTaxIDFilter, m_reportingYear);
                    }
                    else if (esiData.ESIPIMID == 1022)
                    {
                        esiData.ESITaxableWages += qm.GetResidentStateSubjectToForTaxIDs(employeeId, 2, "MN", "MNSWH", esiData.ESIPayPeriodStart, esiData.ESIPayPeriodEnd, localTaxIDFilter, m_reportingYear);
                    }
                    else if (esiData.ESIPIMID == 1041)
                    {
                        esiData.ESITaxableWages += qm.GetResidentStateSubjectToForTaxIDs(employeeId, 2, "WI", "WISWH", esiData.ESIPayPeriodStart, esiData.ESIPayPeriodEnd, localTaxIDFilter, m_reportingYear);
                    }
                    else if (esiData.ESIPIMID == 1031)
                    {
                        esiData.ESITaxableWages += qm.GetResidentStateSubjectToForTaxIDs(employeeId, 2, "NY", "NYSWH", esiData.ESIPayPeriodStart, esiData.ESIPayPeriodEnd, localTaxIDFilter, m_reportingYear);
                    }

                    CreateESIRecord(esiData, ref esiRecords);
                }

                List<string> eliRecords = new List<string>();

                foreach (ELIData eliData in eliDataCache.Values)
                {
                    CreateELIRecord(eliData, ref eliRecords);
                }

                // An employee is written unless terminated with zero or negative gross pay. The
                // EMP record goes first, then the GEN, ESI and ELI records, so each employee's
                // records stay together in the file.
                if (!IsEmployeeTerminated(employeeData) || empGrossPay > 0)
                {
                    StripAndWriteEMPToAUF(auf, empRecord);
                    auf.WriteAufRecord(genRecords);
                    auf.WriteAufRecord(esiRecords);
                    auf.WriteAufRecord(eliRecords);
                }
            }

            List<string> csiRecords = new List<string>();

            // CSI records are written once, after every employee's records, from the cache built
            // across the whole run.
            foreach (CSIData csiData in csiDataCache.Values)
            {
                CreateCSIRecord(csiData, ref csiRecords);
            }

            auf.WriteAufRecord(csiRecords);

            // On a cancel this closes the dialog a second time, because the loop already closed it
            // before breaking out.
            progressIndicator.Close();

            if (formulaEvaluator != null)
            {
                formulaEvaluator.CloseFiles();
                formulaEvaluator = null;
            }

            _bBuildingW2Report = false;
        }

        /// <summary>
        /// Returns true only when ETERM is set and earlier than m_endDate, and the employee has
        /// either no rehire date or a rehire date earlier than ETERM. With an end date of
        /// 12/31/2019 and ETERM 06/30/2019, a rehire on 03/01/2019 gives true and a rehire on
        /// 08/01/2019 gives false. A termination on the end date itself gives false because the
        /// comparison is strict.
        /// </summary>
        private bool IsEmployeeTerminated(DataRow employeeData)
        {
            bool result = false;
            // m_endDate is parsed with the invariant culture, so it is read in the same MM/dd/yyyy
            // form used to build the monthly ranges.
            DateTime endDate = Convert.ToDateTime(m_endDate, System.Globalization.CultureInfo.InvariantCulture);
            // Fixes TevPlatform 852 - Records being sent to W2 even after employees are deleted
            if (!DBNull.Value.Equals(employeeData["ETERM"]))
            {
                DateTime term = employeeData.Field<DateTime>("ETERM");
                if (term.CompareTo(endDate) < 0) // Terminated before end date
                {
                    // If there is a rehire date, the employee is terminated only if rehired before the termination.
                    if (!DBNull.Value.Equals(employeeData["EREHIRE"]))
                    {
                        if (employeeData.Field<DateTime>("EREHIRE").CompareTo(term) < 0) // Rehired before terminated
                        {
                            result = true;
                        }
                    }
                    else // No rehire date and termed before end date.
                    {
                        result = true;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Builds a T4 Report
        /// </summary>
        private void BuildT4Report(AatrixUniversalFile auf, PRQueryManager qm)
        {
            // The T4 build follows the W-2 pattern: header, PIM records, CMP record, then each
            // employee in EMPID order. It builds no ELI or CSI records.
            _bBuildingT4Report = true;
            PRFormulaEvaluator formulaEvaluator = null;
            formulaEvaluator = new PRFormulaEvaluator();

            if (formulaEvaluator != null)
            {
                WorkingSet workingSet = new WorkingSet();
                var taxFileName = m_dataPath + "TAX.PRX";
                var psPrepayFileName = m_dataPath + workingSet.GetValue("PRSFILENAME") + ".PRS";
                var prPayrollFileName = m_dataPath + workingSet.GetValue("PRMFILENAME") + ".PRM";
                formulaEvaluator.OpenFiles(taxFileName, psPrepayFileName, prPayrollFileName);
            }

            auf.WriteAufHeader(VER, DAT);

            int recordCount;
            // T4 PIM records come from the employee tax table, not from the system tax table used
            // for W-2.
            CreateT4PIMRecords(auf, qm.EmployeeTaxTable, formulaEvaluator);

            CMPMap cmpAssembler = qm.CreateT4CMPRecord(qm.EmployeeTable.Rows.Count);
            string cmpRecord = Assembler.GenerateRecordFile(Assembler.eRecordType.CMP, cmpAssembler);
            auf.WriteAufRecord(cmpRecord);

            recordCount = 0;

            ProgressIndicator progressIndicator = new ProgressIndicator();
            progressIndicator.TotalRecordCount = qm.EmployeeTable.Rows.Count;
            progressIndicator.RefreshProgress(recordCount, string.Empty);

            progressIndicator.Show();

            foreach (DataRow employeeData in qm.EmployeeTable.Select("", "EMPID"))
            {
                Application.DoEvents();
                if (progressIndicator.CancelReport)
                {
                    IsCancelled = true;
                    progressIndicator.Close();
                    break;
                }

                recordCount += 1;
                string employeeId = employeeData.Field<string>("EMPID");
                progressIndicator.RefreshProgress(recordCount, employeeId);

                EMPMap empAssembler = CreateEMPRecord(employeeId, qm.EmployeeTable, qm);
                string empRecord = Assembler.GenerateRecordFile(Assembler.eRecordType.EMP, empAssembler);

                Dictionary<string, GENData> genDataCache = new Dictionary<string, GENData>();
                Dictionary<string, ESIData> esiDataCache = new Dictionary<string, ESIData>();
                string txtEndDate = m_endDate;

                //Filter out the Employee Taxes table for later use
                employeeId = employeeId.MakeStringSafeForSQL();
                string filter = "ETEMPID = '" + employeeId + "'";
                DataRow[] employeeTaxes = qm.EmployeeTaxTable.Select(filter, "ETEMPID");
                filter = "EMPID2 = '" + employeeId + "'";
                // An employee's state rows are matched on EMPID2 using the same escaped ID as the
                // tax filter. Each qualifying state row produces its own ESI data.
                DataRow[] esiRows = qm.EmployeeStateTable.Select(filter, "EMPID2");

                decimal reportingMinimum = 0.00M;
                decimal reportedEarnings = 0.00M;

                if (_selectedSystemT4SetupRow != null)
                {
                    // TEMPMIN is stored as a whole number of cents, so 50000 becomes a minimum of
                    // 500.00. Without a setup row the minimum stays 0.
                    reportingMinimum = Convert.ToDecimal(_selectedSystemT4SetupRow.Field<uint>("TEMPMIN")); // Start the Setup record as an integer.
                    reportingMinimum /= 100;
                }
                decimal totalTaxGross = 0.00M;
                // determine Gross Earnings for validation
                foreach (DataRow row in esiRows)
                {
                    // _bCurrentYear picks the gross column: E2YGRS for the current year, E2PYGRS
                    // for the prior year.
                    if (_bCurrentYear)
                    {
                        reportedEarnings = Convert.ToDecimal(row.Field<double>("E2YGRS"));
                    }
                    else
                    {
                        reportedEarnings = Convert.ToDecimal(row.Field<double>("E2PYGRS"));
                    }

                    // State rows whose gross is below the minimum add no ESI data and do not count
                    // toward totalTaxGross.
                    if (reportedEarnings >= reportingMinimum)
                    {

                        // Build ESI record creation.
                        BuildESIDataForEmployeeStateRow(txtEndDate, ref esiDataCache, employeeData, row);

                        BuildBox16Box18Box24Box26ESIData(txtEndDate, ref esiDataCache, employeeData, row);
                        // The work province E2WORK2 is passed to the tax-row and custom builders.
                        // Every tax row of the employee is processed once for each qualifying
                        // state row.
                        string state = row.Field<string>("E2WORK2");
                        foreach (DataRow employeeTax in employeeTaxes)
                        {
                            BuildESIDataForEmployeeTaxRow(string.Empty, txtEndDate, ref esiDataCache, employeeData, employeeTax, state, qm, formulaEvaluator);
                        }

                        BuildCustomT4ESIDataForEmployee(txtEndDate, ref esiDataCache, state, employeeData, qm, formulaEvaluator);
                        // totalTaxGross adds up only the qualifying rows' gross amounts. It plays
                        // the same role as empGrossPay in the W-2 check for terminated employees.
                        totalTaxGross += reportedEarnings;
                    }
                }

                List<string> genRecords = new List<string>();
                foreach (GENData genData in genDataCache.Values)
                {
                    CreateGENRecord(genData, ref genRecords);
                }

                List<string> esiRecords = new List<string>();
                foreach (ESIData esiData in esiDataCache.Values)
                {
                    CreateESIRecord(esiData, ref esiRecords);
                }
                if (!IsEmployeeTerminated(employeeData) || totalTaxGross > 0M)
                {
                    StripAndWriteEMPToAUF(auf, empRecord);
                    auf.WriteAufRecord(genRecords);
                    auf.WriteAufRecord(esiRecords);
                }
            }

            progressIndicator.Close();

            if (formulaEvaluator != null)
            {
                formulaEvaluator.CloseFiles();
                formulaEvaluator = null;
            }

            _bBuildingT4Report = false;
        }

        //Getting rid of the last employee address and last employee state records,
        //because neither are allowed on a filing (Aatrix upload).
        private void StripAndWriteEMPToAUF(AatrixUniversalFile auf, string empRecord)
        {
            //Get rid of Last Address
            int numCharTab = empRecord.LastIndexOf("\t");
            // Each Remove cuts from the last tab to the end, dropping the final tab-separated
            // field. For "A\tB\tC\tD" the first pass leaves "A\tB\tC" and the second "A\tB". The
            // record must hold at least two tabs, because Remove rejects the -1 that LastIndexOf
            // returns when no tab is found.
            empRecord = empRecord.Remove(numCharTab);

            //Get rid of the Last State
            numCharTab = empRecord.LastIndexOf("\t");
            empRecord = empRecord.Remove(numCharTab);

            auf.WriteAufRecord(empRecord);
        }
        /// <summary>
        /// This overload passes a null tax row and query manager, so the state-employer account
        /// number lookup is skipped.
        /// </summary>
        private void CreateOnePIMRecord(AatrixUniversalFile auf, string strTitle, uint PIMID)
        {
            CreateOnePIMRecord(auf, strTitle, PIMID, null, null);
        }

        /// <summary>
        /// Writes one PIM record. The state defaults to the first two characters of the title, so
        /// "NYSWH" gives "NY", and a title shorter than two characters gives an empty state. The
        /// if-else chain then applies at most one override chosen by PIMID. The Box 14 and range
        /// checks only run when no state override matched.
        /// </summary>
        private void CreateOnePIMRecord(AatrixUniversalFile auf, string strTitle, uint PIMID, DataRow systemTaxRow, PRQueryManager qm)
        {
            PIM thepim = new PIM(strTitle, (int)PIMID);

            string strRecord = thepim.GetRecord();
            string StateCode = strTitle.Length >= 2 ? strTitle.Substring(0, 2) : "";
            if (strTitle.Length >= 2)
                thepim.SetState(StateCode);
            else
                thepim.SetState("");

            // PIM ID 2000 always gets an empty state, whatever its title starts with.
            if (PIMID == 2000)
            {
                thepim.SetState("");
            }
            else if (PIMID == 2003)
            {
                thepim.SetState("CA");
            }
            else if (PIMID == 2015)
            {
                thepim.SetState("NE");
            }
            else if (PIMID == 2021)
            {
                thepim.SetState("NV");
            }
            else if (PIMID >= 2022 && PIMID <= 2025)
            {
                thepim.SetState("NY");
            }
            else if (PIMID == 2030 || PIMID == 2031)
            {
                thepim.SetState("OR");
            }
            else if (PIMID == 2036)
            {
                thepim.SetState("TN");
            }
            else if (PIMID == 2042)
            {
                thepim.SetState("MA");
            }
            else if (PIMID == 2054)
            {
                thepim.SetState("NJ");
            }
            else if (Box14MagicNumbers.Any(n => n == PIMID)) // Any element is equal to PIMID?
            {
                thepim.SetTaxType(3401);
            }
            else if (PIMID > 20000 && PIMID < 21000)
            {
                uint Box = 2000;
                thepim.SetTaxType((int)Box);
            }
            else if (PIMID > 40000 && PIMID < 42000)
            {
                // For PIMIDs from 40001 to 41999, the tax type is the number parsed from the title
                // after its first two characters. If that text is not a number, TryParse leaves 0.
                uint canNumber;
                uint.TryParse(strTitle.Substring(2), out canNumber);
                uint Box = (uint)canNumber;
                thepim.SetTaxType((int)Box);
            }


            // An account number is attached only for level-2 system tax rows. TXTYPE 1 or 2 reads
            // TGSEID1 and TXTYPE 3 reads TGSEID2.
            if (systemTaxRow != null && systemTaxRow.Field<System.Int16>("TXLEV") == 2)
            {
                string txtag = string.Empty;
                short selectedSystemRowTaxType = systemTaxRow.Field<Int16>("TXTYPE");
                if (selectedSystemRowTaxType == 1 || selectedSystemRowTaxType == 2)
                {
                    txtag = "TGSEID1";
                }
                else if (selectedSystemRowTaxType == 3)
                {
                    txtag = "TGSEID2";
                }

                // Get the stateemployerid table
                if (qm != null && qm.StateEmployerIdTable != null)
                {
                    // The state employer IDs are filtered by the two-letter state code taken from
                    // the title, not by the PIM's override state.
                    string filter = string.Format("TGST = '{0}'",StateCode.MakeStringSafeForSQL());
                    DataRow[] stateEmpTable = qm.StateEmployerIdTable.Select(filter);

                    if (stateEmpTable.Length == 1) // If there are none, no record, if there are more than one, we don't know what to use.
                    {
                        string accountNumber = stateEmpTable[0].Field<string>(txtag);
                        thepim.SetAccountNumber(accountNumber);
                    }
                }
            }

            strRecord = thepim.GetRecord();
            auf.WriteAufRecord(strRecord);
        }

        /// <summary>
        /// Writes a PIM record with a state, description and account number supplied by the caller.
        /// Unlike CreateOnePIMRecord, ID 2000 keeps the given state. IDs from 40001 to 41999 get
        /// tax type (PIMID % 100) + 4000, so 40512 gives 4012.
        /// </summary>
        private void CreateFullPIMRecord(AatrixUniversalFile auf, string strTitle, uint PIMID, string strState, string strDesc, string strAcctNbr)
        {
            PIM thepim = new PIM(strTitle, (int)PIMID);
            string strRecord = thepim.GetRecord();
            thepim.SetState(strState);

            if (PIMID == 2003)
            {
                thepim.SetState("CA");
            }
            else if (PIMID == 2015)
            {
                thepim.SetState("NE");
            }
            else if (PIMID == 2021)
            {
                thepim.SetState("NV");
            }
            else if (PIMID >= 2022 && PIMID <= 2025)
            {
                thepim.SetState("NY");
            }
            else if (PIMID == 2030 || PIMID == 2031)
            {
                thepim.SetState("OR");
            }
            else if (PIMID == 2036)
            {
                thepim.SetState("TN");
            }
            else if (PIMID == 2042)
            {
                thepim.SetState("MA");
            }
            else if (PIMID == 2054)
            {
                thepim.SetState("NJ");
            }
            else if (Box14MagicNumbers.Any(n => n == PIMID)) // Any element is equal to PIMID?
            {
                thepim.SetTaxType(3401);
            }
            else if (PIMID > 20000 && PIMID < 21000)
            {
                uint Box = 2000;
                thepim.SetTaxType((int)Box);
            }
            else if (PIMID > 40000 && PIMID < 42000)
            {
                uint Box = ((PIMID % 100) + 4000);
                thepim.SetTaxType((int)Box);
            }   

            // The account number and description are always set here, even when the caller passes
            // empty values.
            thepim.SetAccountNumber(strAcctNbr);
            thepim.SetDescription(strDesc);
            strRecord = thepim.GetRecord();
            auf.WriteAufRecord(strRecord);
        }
        /// <summary>
        /// Writes the W-2 PIM records in a fixed order: one per distinct employee tax ID whose PIM
        /// ID is between 1 and 1999, then the federal box records, then custom Box 14 titles, then
        /// the three territory withholding records, and finally the user-defined records.
        /// </summary>
        private void CreatePIMRecords(AatrixUniversalFile auf, PRQueryManager qm, DataTable systemTaxTable, PRFormulaEvaluator formulaEvaluator)
        {
            DataTable dtTaxes = qm.GetTaxIdsTable();
            List<string> taxIds = new List<string>();
            foreach (DataRow r in dtTaxes.Rows)
            {
                // GetTaxIdsTable can list the same tax ID more than once, so the Contains check
                // keeps each ID only once.
                string taxId = r.Field<string>("ETTXID");
                if (!taxIds.Contains(taxId))
                {
                    taxIds.Add(taxId);
                }
            }

            // Check if NYSWH exists for employees.
            foreach (DataRow employee in qm.EmployeeTable.Select("ERES2 <> ''"))
            {
                // NYSWH is added when any employee lists NY as resident state, even if no employee
                // has that tax row. This lets NY resident wages get a PIM definition.
                if (employee.Field<string>("ERES2") == "NY")
                {
                    if (!taxIds.Contains("NYSWH"))
                        taxIds.Add("NYSWH");
                }
            }
            // Sort TaxIDs so W2 PIM IDs are also sorted
            taxIds.Sort();

            // List.Sort orders the IDs as strings, so the PIM records come out in tax ID order
            // rather than PIM ID order.
            foreach (string taxId in taxIds)
            {
                // IDs that map to 0 or to 2000 and above are skipped here. Those PIM records are
                // written individually elsewhere.
                uint pimID = GetPIMIDFromTaxID(taxId);
                // PIM IDs of 2000 and above are special cases that are individually created.
                if ((pimID > 0) && (pimID < 2000))
                {
                    DataRow taxIdRow = GetTaxIdDataRow(systemTaxTable, taxId);
                    CreateOnePIMRecord(auf, taxId, pimID, taxIdRow, qm);
                }
            }

            CreateOnePIMRecord(auf, "FE W2 Box 8", 3001);
            CreateOnePIMRecord(auf, "FE W2 Box 10", 3101);
            CreateOnePIMRecord(auf, "FE W2 Box 11 Nonqualified Plan", 3201);
            CreateOnePIMRecord(auf, "FE W2 Box 11 457 Plan", 3202);

            CreateOnePIMRecord(auf, "FE W2 Box 12 Code A", 3301);
            CreateOnePIMRecord(auf, "FE W2 Box 12 Code B", 3302);
            CreateOnePIMRecord(auf, "FE W2 Box 12 Code C", 3303);
            CreateOnePIMRecord(auf, "FE W2 Box 12 Code D", 3304);
            CreateOnePIMRecord(auf, "FE W2 Box 12 Code E", 3305);
            CreateOnePIMRecord(auf, "FE W2 Box 12 Code F", 3306);
            CreateOnePIMRecord(auf, "FE W2 Box 12 Code G", 3307);
            CreateOnePIMRecord(auf, "FE W2 Box 12 Code H", 3308);
            CreateOnePIMRecord(auf, "FE W2 Box 12 Code J", 3309);
            CreateOnePIMRecord(auf, "FE W2 Box 12 Code K", 3310);
            CreateOnePIMRecord(auf, "FE W2 Box 12 Code L", 3311);
            CreateOnePIMRecord(auf, "FE W2 Box 12 Code M", 3312);
            CreateOnePIMRecord(auf, "FE W2 Box 12 Code N", 3313);
            CreateOnePIMRecord(auf, "FE W2 Box 12 Code P", 3314);
            CreateOnePIMRecord(auf, "FE W2 Box 12 Code Q", 3315);
            CreateOnePIMRecord(auf, "FE W2 Box 12 Code R", 3316);
            CreateOnePIMRecord(auf, "FE W2 Box 12 Code S", 3317);
            CreateOnePIMRecord(auf, "FE W2 Box 12 Code T", 3318);
            CreateOnePIMRecord(auf, "FE W2 Box 12 Code V", 3319);
            CreateOnePIMRecord(auf, "FE W2 Box 12 Code W", 3320);
            CreateOnePIMRecord(auf, "FE W2 Box 12 Code Y", 3321);
            CreateOnePIMRecord(auf, "FE W2 Box 12 Code Z", 3322);
            CreateOnePIMRecord(auf, "FE W2 Box 12 Code AA", 3323);
            CreateOnePIMRecord(auf, "FE W2 Box 12 Code BB", 3324);
            CreateOnePIMRecord(auf, "FE W2 Box 12 Code CC", 3325);
            // Later Box 12 codes depend on the reporting year: DD and EE from 2011, FF from 2017,
            // GG and HH from 2018. A 2016 filing stops at EE.
            if (m_reportingYear >= 2011)
            {
                CreateOnePIMRecord(auf, "FE W2 Box 12 Code DD", 3326);
                CreateOnePIMRecord(auf, "FE W2 Box 12 Code EE", 3327);
            }
            if (m_reportingYear >= 2017)
            {
                CreateOnePIMRecord(auf, "FE W2 Box 12 Code FF", 3328);
            }
            if(m_reportingYear >= 2018)
            {
                CreateOnePIMRecord(auf, "FE W2 Box 12 Code GG", 3329);
                CreateOnePIMRecord(auf, "FE W2 Box 12 Code HH", 3330);
            }

            if (_selectedSystemW2SetupRow != null)
            {
                string[] setupFieldColumns = { "WBX14AD", "WBX14BD", "WBX14CD", "WBX14DD", "WBX14ED", "WBX14FD" };

                // Each Box14MagicNumbers entry pairs with the setup column at the same position. A
                // title is written only when that column holds a non-empty string.
                for (int i = 0; i < Box14MagicNumbers.Count(); i++)
                {
                    string custom14Title = _selectedSystemW2SetupRow.Field<string>(setupFieldColumns[i]);
                    if (custom14Title != "")
                        CreateOnePIMRecord(auf, custom14Title, Box14MagicNumbers[i]);
                }
            }

            // Special Gov't Benefit types
            //Guam
            CreateOnePIMRecord(auf, "GU Withholding", 1106);
            //Puerto Rico
            CreateOnePIMRecord(auf, "PR Withholding", 1104);
            //Virgin Islands
            CreateOnePIMRecord(auf, "VI Withholding", 1108);

            // User-defined records get the same sorted tax ID list, including any NYSWH added
            // above, and come last in the PIM section.
            CreateUserDefinedPIMRecords(auf, taxIds, formulaEvaluator, qm);
        }
    }
}
