/*
 * Builds the Affordable Care Act report in the Aatrix universal file format. It writes a header, a
 * company CMP record and an ALE record, then visits employees whose EACAXMP status is 1 or 2 in
 * EMPID order. For each one it writes an EMP record and, when exactly one coverage row exists, an
 * ECV record with twelve monthly coverage, share and safe-harbor fields. For self-insured coverage
 * it also writes ECI records for the employee and each dependent. A stored code of 1 means "use
 * the company default", and helper methods turn stored codes into zero-based indexes into the
 * _coverageCodes, _safeHarborCodes and _policyOriginCodes lookups.
 */
using Sage.STO.AatrixIntegration;
using Sage.STO.AatrixIntegration.Assemblers;
using AatrixUtility;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using Sage.STO.AatrixQueryManager;

namespace PRUtility
{
    internal partial class PRAatrixFileGenerator : AatrixFileGenerator
    {

        /// <summary>
        /// Values of the EACAXMP employee column. The report filter in RunAffordableCareActReport
        /// keeps only rows holding acaFulltime or acaNotExempt.
        /// </summary>
        private const short acaFulltime = 1;
        private const short acaNotExempt = 2;
        private const short acaExemptEmployer = 3;
        private const short acaExemptRelative = 4;
        private const short acaExemptSeasonal = 5;
        private const short acaNotWorking = 6;
        
        /// <summary>
        /// Company-wide ACA defaults, loaded from the first ACA defaults row at the start of
        /// RunAffordableCareActReport. GetCoverageCode, GetSafeHarborCode, GetEmployeeShare and
        /// CreateECVRecord read them, so they must be loaded before any ECV record is built.
        /// </summary>
        private short _defaultCoverageCode;
        private double _defaultEmployeeShare;
        private short _defaultSafeHarborCode;
        private short _defaultPolicyOriginCode;

        private Dictionary<string, string> cjiProjects = new Dictionary<string, string>();
        private List<string> roeSpecialPaymentWarnings = new List<string>();
        private Dictionary<string, double> roeSpecialPaymentAmounts = new Dictionary<string, double>();
        private const string _warningsOccurred = " warning(s) occurred; please see the log for details.";
        private long _warningsCount = 0;


        #region PRS Code
        const int PRS_WEEK = 7;   // weekly
        const int PRS_BIWEEK = 14;  // biweekly
        const int PRS_SEMIMONTH = 16;  // semimonthly
        const int PRS_MONTH = 31;  // monthly

        private System.Data.DataTable systemTaxes;
        private System.Data.DataTable masterTaxes;
        private System.Data.DataTable allSystemPays;
        private System.Data.DataTable systemPayRateSettings;
        private System.Data.DataRow[] definedLocalTaxes;

       const string PSDCodeInitialValue = "|Ü₧☺æ■\u00A0↓☺|";
        #endregion

        private bool _bBuildingW2Report;
        private bool _bBuildingT4Report;
        private bool _bCurrentYear;
        private const int MDSHWPimId = 1019;
        private const short FederalTaxLevel = 1;
        private const short StateTaxLevel = 2;
        private const short LocalTaxLevel = 3;
        private const short StateWH = 1;
        private const short StateDI = 2;
        private const short StateUI = 3;
        private Dictionary<string, uint> _taxIDDictionary;
        private Dictionary<Constants.PimCode, string> _pimStateDictionary;
        private Dictionary<uint, CustomCalculation> _customCalcDictionary;
        private Dictionary<uint, CustomCalculation2> _customCalcDictionary2;
        private DataRow _selectedSystemW2SetupRow;
        private DataRow _selectedSystemT4SetupRow;
        private string _formName;

        #region Affordable Care Act (ACA)
        /// <summary>
        /// This method generates the *.xml file for transmitting Affordable Care Act Data to the government.
        /// </summary>
        public void RunAffordableCareActReport(PRQueryManager qm)
        {
            // The writer is opened even when there are no employees. CloseAufFile at the end runs
            // in both cases, but with no employee rows nothing is written between opening and
            // closing, not even the header.
            AatrixUniversalFile aatrixWriter = new AatrixUniversalFile(m_outputPath, m_key);

            if (qm.EmployeeTable.Rows.Count > 0)
            {
                Assembler arlAssembler = new Assembler();

                // Indexing Rows[0] requires the ACA defaults query to return at least one row.
                // These values have to be cached before the loop, because every monthly code
                // lookup that finds a stored 1 substitutes one of them.
                DataRow defaultsRow = qm.GetACADefaults().Rows[0];
                _defaultCoverageCode = defaultsRow.Field<short>("DDEFCOD");
                _defaultEmployeeShare = defaultsRow.Field<double>("DDEFCST");
                _defaultSafeHarborCode = defaultsRow.Field<short>("DSAFHBR");
                _defaultPolicyOriginCode = defaultsRow.Field<short>("DPOLORG");

                // AUF file header
                aatrixWriter.WriteAufHeader(VER, DAT);

                // Write out the CMP record
                CMPMap cmpMap = qm.CreateCMPRecord(qm.EmployeeTable.Rows.Count);
                // The CMP record is given the row count of the whole EmployeeTable, not the
                // smaller count left after the EACAXMP filter below.
                string aufRecord = Assembler.GenerateRecordFile(Assembler.eRecordType.CMP, cmpMap);
                aatrixWriter.WriteAufRecord(aufRecord);

                // Determine the year
                string year = m_endDate.Substring(m_endDate.LastIndexOf('/') + 1);

                // Write out employee ACA coverages (ECV) and dependents (ECI)
                qm.GetEmployeeACACoverage(year);
                // Both queries run for the report year before the loop, which later selects from
                // EmployeeACACoverageTable and EmployeeACADependentTable by employee ID.
                qm.GetEmployeeACADependents(year);

                // Because the ALE record depends on other record types having been processed, we wait to call CreateALERecord.
                ALEMap aleMap = CreateALERecord(qm, year);
                aufRecord = Assembler.GenerateRecordFile(Assembler.eRecordType.ALE, aleMap);
                aatrixWriter.WriteAufRecord(aufRecord);
                // HasRecords becomes true once the header, CMP and ALE records are written, even
                // if no employee passes the filter below.
                HasRecords = true;


                // Builds a DataTable filter expression that matches the two EACAXMP values stored
                // in acaFulltime and acaNotExempt. Other status values are skipped entirely.
                string searchExpression = "EACAXMP = " + acaFulltime + " OR EACAXMP = " + acaNotExempt;

                // Select applies the filter and sorts by EMPID ascending, so employee records
                // appear in the file in ID order.
                foreach (DataRow employeeRow in qm.EmployeeTable.Select(searchExpression, "EMPID"))
                {
                    // The raw ID is passed to the record builders. The escaped copy is used only
                    // inside the Select filter strings, where it sits between single quotes.
                    string sortEmpId = employeeRow.Field<string>("EMPID");
                    string sortEmpIdSafeForSQL = Setup.MakeStringSafeForSQL(sortEmpId);

                    // CreateEMPRecord is given the full EmployeeTable and the query manager, not
                    // the filtered row.
                    EMPMap empMap = CreateEMPRecord(sortEmpId, qm.EmployeeTable, qm);
                    aufRecord = Assembler.GenerateRecordFile(Assembler.eRecordType.EMP, empMap);

                    ////--This method is a hack to get around a limitation with the aatrixWriter.WriteAufRecord 
                    ///  method.  This particular record has the annoying quirk of not honoring the pipes. 
                    ///  Until this record type is supported by that method, this method will have to do.

                    StripAndWriteEMPToAUF(aatrixWriter, aufRecord);


                    //Write out the Employee's coverages (ECV)

                   
                    DataRow[] employeeCoverageRows = qm.EmployeeACACoverageTable.Select("ACEMPID = '" + sortEmpIdSafeForSQL + "'");

                    // The EMP record has already been written at this point. If an employee has
                    // zero coverage rows, or more than one, no ECV or ECI records follow for that
                    // employee.
                    if (employeeCoverageRows.Length == 1)  // There should be one and only one (1) employee coverage
                    {

                    // GetSelfInsuredFlag returns the ACSLFIN value unchanged. The resulting flag
                    // controls both the eECV38 marker and whether ECI records are written below.
                    bool selfInsured = this.GetSelfInsuredFlag(employeeCoverageRows[0].Field<bool>("ACSLFIN"));
                      


                        // EELECW2 feeds the eECV0 marker, and EPOLORG is the employee's stored
                        // policy-origin code, where 1 stands for the company default.
                        ECVMap ecvMap = CreateECVRecord(employeeCoverageRows[0],
                                                        sortEmpId,
                                                        employeeRow.Field<bool>("EELECW2"),
                                                        employeeRow.Field<short>("EPOLORG"),
                                                        selfInsured);
                        aufRecord = Assembler.GenerateRecordFile(Assembler.eRecordType.ECV, ecvMap);

                        // The ECV record is written before any ECI record for the same employee,
                        // so each employee's records stay grouped as EMP, ECV, then ECIs.
                        aatrixWriter.WriteAufRecord(aufRecord);

                        // Only self-insured employees get ECI records. The employee's own ECI is
                        // built first because it reads the shared name fields, and
                        // CreateECIRecordForDependent overwrites those same fields through
                        // ParseName.
                        if(selfInsured)
                        {
                            //Write out the main Employee's ECI 
                          
                            ECIMap eciMap = CreateECIRecordForEmployee(employeeCoverageRows[0],
                                                                       employeeRow.Field<string>("ENAME"),
                                                                       employeeRow.Field<uint>("ESSN"),
                                                                       employeeRow.Field<DateTime?>("EBORN"));
                            aufRecord = Assembler.GenerateRecordFile(Assembler.eRecordType.ECI, eciMap);
                            // Dependents are selected by escaped employee ID and sorted by DPSEQ,
                            // which sets the order of their ECI records.
                            aatrixWriter.WriteAufRecord(aufRecord);

                            //Write out the Employee's dependents (ECI)
                            foreach (DataRow employeeDependentRow in qm.EmployeeACADependentTable.Select(string.Format("DPEMPID = '{0}'", sortEmpIdSafeForSQL), "DPSEQ"))
                            {
                                // Each call rewrites the shared name fields with the dependent's
                                // name. After this loop they hold the last dependent's name, not
                                // the employee's.
                                eciMap = CreateECIRecordForDependent(employeeDependentRow);
                                aufRecord = Assembler.GenerateRecordFile(Assembler.eRecordType.ECI, eciMap);
                                aatrixWriter.WriteAufRecord(aufRecord);
                            }
                        }

                    }
                    
                }
            }
            // Runs whether or not any employee rows existed.
            aatrixWriter.CloseAufFile();
        }

        /// <summary>
        /// Builds the company-level ALE map. If CompanyTable is null, company information is loaded
        /// first. If the table is still null afterward, an empty map is returned with no fields
        /// set.
        /// </summary>
        public ALEMap CreateALERecord(PRQueryManager queryManager, string prYear)
        {
            ALEMap result = new ALEMap();

            if (queryManager.CompanyTable == null)
            {
                queryManager.GetCompanyInformation();
            }

            if (queryManager.CompanyTable != null)
            {
                // Indexing Rows[0] requires the company table to hold at least one row.
                DataRow companyInfoRow = queryManager.CompanyTable.Rows[0];
                result.SetData(eALE.eALE0, "");
                result.SetData(eALE.eALE1, "");
                // eALE2 is "X" when GetSelfInsuredFlag-independent data from the query manager
                // reports at least one self-insured employee for the report year; otherwise it is
                // empty.
                result.SetData(eALE.eALE2, (queryManager.GetSelfInsuredEmployeesCount(prYear) > 0) ? "X" : string.Empty);
                result.SetData(eALE.eALE3, "");
                result.SetData(eALE.eALE4, "");
                result.SetData(eALE.eALE5, "");
                result.SetData(eALE.eALE6, "");
                result.SetData(eALE.eALE7, "");
                // From eALE8 through eALE64 the fields repeat in groups of five: three blanks
                // followed by two zeros. For example, eALE8 and eALE9 are "0", eALE10 to eALE12
                // are blank, and eALE13 and eALE14 are "0" again.
                result.SetData(eALE.eALE8, "0");
                result.SetData(eALE.eALE9, "0");
                result.SetData(eALE.eALE10, "");
                result.SetData(eALE.eALE11, "");
                result.SetData(eALE.eALE12, "");
                result.SetData(eALE.eALE13, "0");
                result.SetData(eALE.eALE14, "0");
                result.SetData(eALE.eALE15, "");
                result.SetData(eALE.eALE16, "");
                result.SetData(eALE.eALE17, "");
                result.SetData(eALE.eALE18, "0");
                result.SetData(eALE.eALE19, "0");
                result.SetData(eALE.eALE20, "");
                result.SetData(eALE.eALE21, "");
                result.SetData(eALE.eALE22, "");
                result.SetData(eALE.eALE23, "0");
                result.SetData(eALE.eALE24, "0");
                result.SetData(eALE.eALE25, "");
                result.SetData(eALE.eALE26, "");
                result.SetData(eALE.eALE27, "");
                result.SetData(eALE.eALE28, "0");
                result.SetData(eALE.eALE29, "0");
                result.SetData(eALE.eALE30, "");
                result.SetData(eALE.eALE31, "");
                result.SetData(eALE.eALE32, "");
                result.SetData(eALE.eALE33, "0");
                result.SetData(eALE.eALE34, "0");
                result.SetData(eALE.eALE35, "");
                result.SetData(eALE.eALE36, "");
                result.SetData(eALE.eALE37, "");
                result.SetData(eALE.eALE38, "0");
                result.SetData(eALE.eALE39, "0");
                result.SetData(eALE.eALE40, "");
                result.SetData(eALE.eALE41, "");
                result.SetData(eALE.eALE42, "");
                result.SetData(eALE.eALE43, "0");
                result.SetData(eALE.eALE44, "0");
                result.SetData(eALE.eALE45, "");
                result.SetData(eALE.eALE46, "");
                result.SetData(eALE.eALE47, "");
                result.SetData(eALE.eALE48, "0");
                result.SetData(eALE.eALE49, "0");
                result.SetData(eALE.eALE50, "");
                result.SetData(eALE.eALE51, "");
                result.SetData(eALE.eALE52, "");
                result.SetData(eALE.eALE53, "0");
                result.SetData(eALE.eALE54, "0");
                result.SetData(eALE.eALE55, "");
                result.SetData(eALE.eALE56, "");
                result.SetData(eALE.eALE57, "");
                result.SetData(eALE.eALE58, "0");
                result.SetData(eALE.eALE59, "0");
                result.SetData(eALE.eALE60, "");
                result.SetData(eALE.eALE61, "");
                result.SetData(eALE.eALE62, "");
                result.SetData(eALE.eALE63, "0");
                result.SetData(eALE.eALE64, "0");
                result.SetData(eALE.eALE65, "");
                // eALE65 and eALE66 close the record as blanks, after the last "0" pair at eALE63
                // and eALE64.
                result.SetData(eALE.eALE66, "");
            }
            return result;
        }

        /// <summary>
        /// Builds the ECV map from one coverage row. Month m fills three consecutive fields:
        /// coverage text in 3m-2, employee share in 3m-1 and safe-harbor text in 3m. For example,
        /// month 4 fills eECV10, eECV11 and eECV12. Fields 37 to 39 then hold policy origin, the
        /// self-insured marker and the first-2C month.
        /// </summary>
        private ECVMap CreateECVRecord(DataRow employeeCoverageRow, string employeeNumber,
            bool electronicW2, short employeePolicyOriginCode, bool selfInsured)
        {
            // Holds the first month, from 1 to 12, whose safe-harbor code maps to "2C", or 0 if
            // none does. Each month's test only assigns while the value is still 0, so later 2C
            // months never change it.
            int coverageSafeHarborCombinationsCode = 0;

            ECVMap ecvMap = new ECVMap();
            // eECV0 is "X" when the employee's EELECW2 flag is set.
            ecvMap.SetData(eECV.eECV0, electronicW2 ? "X" : string.Empty);
            
            //Month 1.  :
            short employeeCoverageCode = this.GetCoverageCode(employeeCoverageRow.Field<short>("ACCOV01"));
            // Both stored codes become zero-based indexes, with a stored 1 replaced by the company
            // default first. The coverage index is also passed to GetEmployeeShare, which decides
            // whether a share amount is reported for that month.
            short employeeSafeHarborCode = this.GetSafeHarborCode(employeeCoverageRow.Field<short>("ACSH01"));
            ecvMap.SetData(eECV.eECV1, _coverageCodes[employeeCoverageCode]);
            // Example: if months 1 to 3 are not 2C and month 4 is, the value becomes 4 here and
            // stays 4 through month 12.
            coverageSafeHarborCombinationsCode = this.EmployeeHasCoverage(employeeSafeHarborCode) && coverageSafeHarborCombinationsCode == 0 ? 1 : coverageSafeHarborCombinationsCode;
            ecvMap.SetData(eECV.eECV2, GetEmployeeShare(employeeCoverageRow.Field<double>("ACCST01"), employeeCoverageCode));
            ecvMap.SetData(eECV.eECV3, _safeHarborCodes[employeeSafeHarborCode]);
            
            //Month 2.  :
            employeeCoverageCode = this.GetCoverageCode(employeeCoverageRow.Field<short>("ACCOV02"));
            employeeSafeHarborCode = this.GetSafeHarborCode(employeeCoverageRow.Field<short>("ACSH02"));
            ecvMap.SetData(eECV.eECV4, _coverageCodes[employeeCoverageCode]);
            coverageSafeHarborCombinationsCode = this.EmployeeHasCoverage(employeeSafeHarborCode) && coverageSafeHarborCombinationsCode == 0 ? 2 : coverageSafeHarborCombinationsCode;
            ecvMap.SetData(eECV.eECV5, GetEmployeeShare(employeeCoverageRow.Field<double>("ACCST02"), employeeCoverageCode));
            ecvMap.SetData(eECV.eECV6, _safeHarborCodes[employeeSafeHarborCode]);
            
            //Month 3.  :
            employeeCoverageCode = this.GetCoverageCode(employeeCoverageRow.Field<short>("ACCOV03"));
            employeeSafeHarborCode = this.GetSafeHarborCode(employeeCoverageRow.Field<short>("ACSH03"));
            ecvMap.SetData(eECV.eECV7, _coverageCodes[employeeCoverageCode]);
            coverageSafeHarborCombinationsCode = this.EmployeeHasCoverage(employeeSafeHarborCode) && coverageSafeHarborCombinationsCode == 0 ? 3 : coverageSafeHarborCombinationsCode;
            ecvMap.SetData(eECV.eECV8, GetEmployeeShare(employeeCoverageRow.Field<double>("ACCST03"), employeeCoverageCode));
            ecvMap.SetData(eECV.eECV9, _safeHarborCodes[employeeSafeHarborCode]);
            
            //Month 4.  :
            employeeCoverageCode = this.GetCoverageCode(employeeCoverageRow.Field<short>("ACCOV04"));
            employeeSafeHarborCode = this.GetSafeHarborCode(employeeCoverageRow.Field<short>("ACSH04"));
            ecvMap.SetData(eECV.eECV10, _coverageCodes[employeeCoverageCode]);
            coverageSafeHarborCombinationsCode = this.EmployeeHasCoverage(employeeSafeHarborCode) && coverageSafeHarborCombinationsCode == 0 ? 4 : coverageSafeHarborCombinationsCode;
            ecvMap.SetData(eECV.eECV11, GetEmployeeShare(employeeCoverageRow.Field<double>("ACCST04"), employeeCoverageCode));
            ecvMap.SetData(eECV.eECV12, _safeHarborCodes[employeeSafeHarborCode]);
            
            //Month 5.  :
            employeeCoverageCode = this.GetCoverageCode(employeeCoverageRow.Field<short>("ACCOV05"));
            employeeSafeHarborCode = this.GetSafeHarborCode(employeeCoverageRow.Field<short>("ACSH05"));
            ecvMap.SetData(eECV.eECV13, _coverageCodes[employeeCoverageCode]);
            coverageSafeHarborCombinationsCode = this.EmployeeHasCoverage(employeeSafeHarborCode) && coverageSafeHarborCombinationsCode == 0 ? 5 : coverageSafeHarborCombinationsCode;
            ecvMap.SetData(eECV.eECV14, GetEmployeeShare(employeeCoverageRow.Field<double>("ACCST05"), employeeCoverageCode));
            ecvMap.SetData(eECV.eECV15, _safeHarborCodes[employeeSafeHarborCode]);
            
            //Month 6.  :
            employeeCoverageCode = this.GetCoverageCode(employeeCoverageRow.Field<short>("ACCOV06"));
            employeeSafeHarborCode = this.GetSafeHarborCode(employeeCoverageRow.Field<short>("ACSH06"));
            ecvMap.SetData(eECV.eECV16, _coverageCodes[employeeCoverageCode]);
            coverageSafeHarborCombinationsCode = this.EmployeeHasCoverage(employeeSafeHarborCode) && coverageSafeHarborCombinationsCode == 0 ? 6 : coverageSafeHarborCombinationsCode;
            ecvMap.SetData(eECV.eECV17, GetEmployeeShare(employeeCoverageRow.Field<double>("ACCST06"), employeeCoverageCode));
            ecvMap.SetData(eECV.eECV18, _safeHarborCodes[employeeSafeHarborCode]);
            
            //Month 7.  :
            employeeCoverageCode = this.GetCoverageCode(employeeCoverageRow.Field<short>("ACCOV07"));
            employeeSafeHarborCode = this.GetSafeHarborCode(employeeCoverageRow.Field<short>("ACSH07"));
            ecvMap.SetData(eECV.eECV19, _coverageCodes[employeeCoverageCode]);
            coverageSafeHarborCombinationsCode = this.EmployeeHasCoverage(employeeSafeHarborCode) && coverageSafeHarborCombinationsCode == 0 ? 7 : coverageSafeHarborCombinationsCode;
            ecvMap.SetData(eECV.eECV20, GetEmployeeShare(employeeCoverageRow.Field<double>("ACCST07"), employeeCoverageCode));
            ecvMap.SetData(eECV.eECV21, _safeHarborCodes[employeeSafeHarborCode]);
            
            //Month 8.  :
            employeeCoverageCode = this.GetCoverageCode(employeeCoverageRow.Field<short>("ACCOV08"));
            employeeSafeHarborCode = this.GetSafeHarborCode(employeeCoverageRow.Field<short>("ACSH08"));
            ecvMap.SetData(eECV.eECV22, _coverageCodes[employeeCoverageCode]);
            coverageSafeHarborCombinationsCode = this.EmployeeHasCoverage(employeeSafeHarborCode) && coverageSafeHarborCombinationsCode == 0 ? 8 : coverageSafeHarborCombinationsCode;
            ecvMap.SetData(eECV.eECV23, GetEmployeeShare(employeeCoverageRow.Field<double>("ACCST08"), employeeCoverageCode));
            ecvMap.SetData(eECV.eECV24, _safeHarborCodes[employeeSafeHarborCode]);
            
            //Month 9.  :
            employeeCoverageCode = this.GetCoverageCode(employeeCoverageRow.Field<short>("ACCOV09"));
            employeeSafeHarborCode = this.GetSafeHarborCode(employeeCoverageRow.Field<short>("ACSH09"));
            ecvMap.SetData(eECV.eECV25, _coverageCodes[employeeCoverageCode]);
            coverageSafeHarborCombinationsCode = this.EmployeeHasCoverage(employeeSafeHarborCode) && coverageSafeHarborCombinationsCode == 0 ? 9 : coverageSafeHarborCombinationsCode;
            ecvMap.SetData(eECV.eECV26, GetEmployeeShare(employeeCoverageRow.Field<double>("ACCST09"), employeeCoverageCode));
            ecvMap.SetData(eECV.eECV27, _safeHarborCodes[employeeSafeHarborCode]);
            
            //Month 10
            employeeCoverageCode = this.GetCoverageCode(employeeCoverageRow.Field<short>("ACCOV10"));
            employeeSafeHarborCode = this.GetSafeHarborCode(employeeCoverageRow.Field<short>("ACSH10"));
            ecvMap.SetData(eECV.eECV28, _coverageCodes[employeeCoverageCode]);
            coverageSafeHarborCombinationsCode = this.EmployeeHasCoverage(employeeSafeHarborCode) && coverageSafeHarborCombinationsCode == 0 ? 10 : coverageSafeHarborCombinationsCode;
            ecvMap.SetData(eECV.eECV29, GetEmployeeShare(employeeCoverageRow.Field<double>("ACCST10"), employeeCoverageCode));
            ecvMap.SetData(eECV.eECV30, _safeHarborCodes[employeeSafeHarborCode]);
            
            //Month 11.  :
            employeeCoverageCode = this.GetCoverageCode(employeeCoverageRow.Field<short>("ACCOV11"));
            employeeSafeHarborCode = this.GetSafeHarborCode(employeeCoverageRow.Field<short>("ACSH11"));
            ecvMap.SetData(eECV.eECV31, _coverageCodes[employeeCoverageCode]);
            coverageSafeHarborCombinationsCode = this.EmployeeHasCoverage(employeeSafeHarborCode) && coverageSafeHarborCombinationsCode == 0 ? 11 : coverageSafeHarborCombinationsCode;
            ecvMap.SetData(eECV.eECV32, GetEmployeeShare(employeeCoverageRow.Field<double>("ACCST11"), employeeCoverageCode));
            ecvMap.SetData(eECV.eECV33, _safeHarborCodes[employeeSafeHarborCode]);
            
            //Month 12.  :
            employeeCoverageCode = this.GetCoverageCode(employeeCoverageRow.Field<short>("ACCOV12"));
            employeeSafeHarborCode = this.GetSafeHarborCode(employeeCoverageRow.Field<short>("ACSH12"));
            ecvMap.SetData(eECV.eECV34, _coverageCodes[employeeCoverageCode]);
            coverageSafeHarborCombinationsCode = this.EmployeeHasCoverage(employeeSafeHarborCode) && coverageSafeHarborCombinationsCode == 0 ? 12 : coverageSafeHarborCombinationsCode;
            ecvMap.SetData(eECV.eECV35, GetEmployeeShare(employeeCoverageRow.Field<double>("ACCST12"), employeeCoverageCode));
            ecvMap.SetData(eECV.eECV36, _safeHarborCodes[employeeSafeHarborCode]);
            
            //Assemble the Policy Origin Code.  
            short empPolicyOriginCode = employeePolicyOriginCode == 1 ? _defaultPolicyOriginCode : employeePolicyOriginCode;
            // Like the coverage and safe-harbor codes, a stored 1 is replaced by the default and
            // then reduced by one to make a zero-based index. A stored 3 gives index 2, and a
            // stored 1 with default 2 gives index 1. A code of 0 is left at 0 instead of going
            // negative.
            if(empPolicyOriginCode > 0) { empPolicyOriginCode--; }
            ecvMap.SetData(eECV.eECV37, _policyOriginCodes[empPolicyOriginCode]);

            ecvMap.SetData(eECV.eECV38, selfInsured ? "X" : "");
            // Writes the first-2C month found above, as a number from 1 to 12, or "0" when no
            // month qualified.
            ecvMap.SetData(eECV.eECV39, coverageSafeHarborCombinationsCode.ToString());

            return ecvMap;
        }
        /// <summary>
        /// Builds a dependent's ECI map. It writes either the SSN or the birth date, never both,
        /// then the parsed name and twelve monthly coverage markers taken straight from the DPCOV
        /// columns.
        /// </summary>
        private ECIMap CreateECIRecordForDependent(DataRow dependentRow)
        {
            ECIMap eciMap = new ECIMap();
            // A DBNull SSN and a stored 0 are both treated as absent. In that case the date of
            // birth is used if present, and if both are missing, neither eECI0 nor eECI1 is set.
            if (!DBNull.Value.Equals(dependentRow["DPSSN"]) && !dependentRow["DPSSN"].ToString().Equals("0"))
            {
                // D9 left-pads the number with zeros to nine digits, so 12345678 becomes
                // "012345678".
                eciMap.SetData(eECI.eECI0, dependentRow.Field<uint>("DPSSN").ToString("D9"));
            }
            else if (!DBNull.Value.Equals(dependentRow["DPDOB"]))
            {
                DateTime dateOfBirth = dependentRow.Field<DateTime>("DPDOB");
                // The invariant culture's "d" pattern gives month/day/four-digit-year with
                // two-digit month and day, regardless of the machine's locale.
                eciMap.SetData(eECI.eECI1, dateOfBirth.ToString("d", CultureInfo.InvariantCulture));
            }
            // ParseName stores its result in the shared _employeeFirstName, _employeeMiddleName,
            // _employeeLastName and _employeeSuffix fields, which are read immediately below. It
            // must run before those reads.
            ParseName(dependentRow.Field<string>("DPNAME"), false);
            eciMap.SetData(eECI.eECI2, _employeeFirstName);
            eciMap.SetData(eECI.eECI3, _employeeMiddleName);
            eciMap.SetData(eECI.eECI4, _employeeLastName);
            eciMap.SetData(eECI.eECI5, _employeeSuffix);
            // DPCOV01 to DPCOV12 map in order to eECI6 to eECI17, giving "X" for each month the
            // dependent is flagged as covered.
            eciMap.SetData(eECI.eECI6, dependentRow.Field<bool>("DPCOV01") ? "X" : "");
            eciMap.SetData(eECI.eECI7, dependentRow.Field<bool>("DPCOV02") ? "X" : "");
            eciMap.SetData(eECI.eECI8, dependentRow.Field<bool>("DPCOV03") ? "X" : "");
            eciMap.SetData(eECI.eECI9, dependentRow.Field<bool>("DPCOV04") ? "X" : "");
            eciMap.SetData(eECI.eECI10, dependentRow.Field<bool>("DPCOV05") ? "X" : "");
            eciMap.SetData(eECI.eECI11, dependentRow.Field<bool>("DPCOV06") ? "X" : "");
            eciMap.SetData(eECI.eECI12, dependentRow.Field<bool>("DPCOV07") ? "X" : "");
            eciMap.SetData(eECI.eECI13, dependentRow.Field<bool>("DPCOV08") ? "X" : "");
            eciMap.SetData(eECI.eECI14, dependentRow.Field<bool>("DPCOV09") ? "X" : "");
            eciMap.SetData(eECI.eECI15, dependentRow.Field<bool>("DPCOV10") ? "X" : "");
            eciMap.SetData(eECI.eECI16, dependentRow.Field<bool>("DPCOV11") ? "X" : "");
            eciMap.SetData(eECI.eECI17, dependentRow.Field<bool>("DPCOV12") ? "X" : "");
            


            return eciMap;

        }

        /// <summary>
        /// Builds the employee's own ECI map. Unlike the dependent version, it does not parse a
        /// name; it reads the shared name fields as they stand. It must therefore run while those
        /// fields still hold this employee's name, before any dependent ECI is built.
        /// </summary>
        private ECIMap CreateECIRecordForEmployee(DataRow employeeRow, string employeeName, 
            uint employeeSSN, DateTime? employeeDOB)
        {
            ECIMap eciMap = new ECIMap();

            // An SSN of 0 counts as absent. In that case the birth date is used if it has a value,
            // and otherwise neither identifier field is set.
            if (!employeeSSN.Equals(0))
            {
                eciMap.SetData(eECI.eECI0, employeeSSN.ToString("D9"));
            }
            else if (employeeDOB.HasValue)
            {
                eciMap.SetData(eECI.eECI1, employeeDOB.Value.ToString("d", CultureInfo.InvariantCulture));
            }

            eciMap.SetData(eECI.eECI2, _employeeFirstName);
            eciMap.SetData(eECI.eECI3, _employeeMiddleName);
            eciMap.SetData(eECI.eECI4, _employeeLastName);
            eciMap.SetData(eECI.eECI5, _employeeSuffix);
            // The employee's monthly markers come from the ACSH safe-harbor columns of the
            // coverage row, not from a coverage column. A month is marked "X" only when its
            // safe-harbor code, after default substitution, maps to "2C".
            eciMap.SetData(eECI.eECI6, EmployeeHasCoverage(GetSafeHarborCode(employeeRow.Field<short>("ACSH01"))) ? "X" : "");
            eciMap.SetData(eECI.eECI7, EmployeeHasCoverage(GetSafeHarborCode(employeeRow.Field<short>("ACSH02"))) ? "X" : "");
            eciMap.SetData(eECI.eECI8, EmployeeHasCoverage(GetSafeHarborCode(employeeRow.Field<short>("ACSH03"))) ? "X" : "");
            eciMap.SetData(eECI.eECI9, EmployeeHasCoverage(GetSafeHarborCode(employeeRow.Field<short>("ACSH04"))) ? "X" : "");
            eciMap.SetData(eECI.eECI10, EmployeeHasCoverage(GetSafeHarborCode(employeeRow.Field<short>("ACSH05"))) ? "X" : "");
            eciMap.SetData(eECI.eECI11, EmployeeHasCoverage(GetSafeHarborCode(employeeRow.Field<short>("ACSH06"))) ? "X" : "");
            eciMap.SetData(eECI.eECI12, EmployeeHasCoverage(GetSafeHarborCode(employeeRow.Field<short>("ACSH07"))) ? "X" : "");
            eciMap.SetData(eECI.eECI13, EmployeeHasCoverage(GetSafeHarborCode(employeeRow.Field<short>("ACSH08"))) ? "X" : "");
            eciMap.SetData(eECI.eECI14, EmployeeHasCoverage(GetSafeHarborCode(employeeRow.Field<short>("ACSH09"))) ? "X" : "");
            eciMap.SetData(eECI.eECI15, EmployeeHasCoverage(GetSafeHarborCode(employeeRow.Field<short>("ACSH10"))) ? "X" : "");
            eciMap.SetData(eECI.eECI16, EmployeeHasCoverage(GetSafeHarborCode(employeeRow.Field<short>("ACSH11"))) ? "X" : "");
            eciMap.SetData(eECI.eECI17, EmployeeHasCoverage(GetSafeHarborCode(employeeRow.Field<short>("ACSH12"))) ? "X" : "");
            
            return eciMap;
        }

        /// <summary>
        /// Returns true only when the safe-harbor text at this zero-based index is exactly "2C".
        /// Both the first-2C month in CreateECVRecord and the employee's ECI month markers depend
        /// on this test.
        /// </summary>
        private bool EmployeeHasCoverage(int safeHarborCode)
        {
            return _safeHarborCodes[safeHarborCode].Equals("2C");
        }
        private short GetCoverageCode(short employeeCoverageCode)
        {
            // Turns a stored coverage code into a zero-based index into _coverageCodes. A stored 3
            // gives index 2. A stored 1 is first replaced by _defaultCoverageCode, so with a
            // default of 4 it gives index 3.
            return (short)((employeeCoverageCode == 1 ? _defaultCoverageCode : employeeCoverageCode) - 1);
        }
        private string GetEmployeeShare(double employeeShare, short coverageCode)
        {
            // Any share that is zero or negative is replaced by the company default share.
            double empShareToUse = employeeShare > 0 ? employeeShare : this._defaultEmployeeShare;

            // A share is reported only for months whose coverage text is 1B, 1C, 1D, 1E, 1J or 1K.
            // For every other code the field is left empty, even when a share is stored.
            if((_coverageCodes[coverageCode].Equals("1B"))
                || (_coverageCodes[coverageCode].Equals("1C"))
                || (_coverageCodes[coverageCode].Equals("1D"))
                || (_coverageCodes[coverageCode].Equals("1E"))
                || (_coverageCodes[coverageCode].Equals("1J"))
                || (_coverageCodes[coverageCode].Equals("1K")))
            {
                // F02 always gives two decimal places. For example, 45.5 becomes "45.50", and a
                // stored 0 with a default of 30 becomes "30.00".
                return empShareToUse.ToString("F02");
            }

            return string.Empty;
        }
        private short GetSafeHarborCode(short employeeSafeHarborCode)
        {
            // Example: a stored 2 gives index 1, and a stored 1 with _defaultSafeHarborCode 5
            // gives index 4.
            return (short)((employeeSafeHarborCode == 1 ? _defaultSafeHarborCode : employeeSafeHarborCode) - 1); // O-Based index used by Aatrix
        }
        private bool GetSelfInsuredFlag(bool employeeSelfInsuredFlag)
        {
            // Returns the ACSLFIN value it receives, with no default substitution, unlike the code
            // helpers above.
            if (employeeSelfInsuredFlag)
            {
                return true;
            }

            return false;
        }
        #endregion Affordable Care Act (ACA)

        }
 }
