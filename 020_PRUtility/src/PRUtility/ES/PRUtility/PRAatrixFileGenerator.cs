/*
 * Adds up each employee's tax figures into a dictionary of ESIData entries that callers pass by
 * ref and keep filling across rows. Keys are strings built from the check date, the employee, the
 * tax and sometimes the state. Canadian state rows feed entries for individual boxes, each
 * switched on by a flag in _selectedSystemT4SetupRow. Employee tax rows either take the employee's
 * annual columns or call BuildPeriodicESITotalsForTaxRow to sum the checks in a date range. That
 * method can hand the sum to a custom calculation in _customCalcDictionary2, and entries with
 * PIMID 1019 also collect the taxes listed in definedLocalTaxes. _bCurrentYear picks current-year
 * or prior-year columns throughout, and amounts are always added to an entry after it is created.
 */
namespace PRUtility
{
    #region using directives
    using Sage.STO.AatrixIntegration;
    using Sage.STO.AatrixQueryManager;
    using Interop.PRBusinessLayer;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Globalization;
    using System.Linq;
    #endregion

    partial class PRAatrixFileGenerator : AatrixUtility.AatrixFileGenerator
    {
        #region Private Methods


        /// <summary>
        /// Builds ESI data for employee's states
        /// </summary>
        /// <param name="strCheckDate">The check date.</param>
        /// <param name="esiData">The ESI data.</param>
        /// <param name="employeeRow">The employee row.</param>
        /// <param name="employeeStateRow">The employee state row.</param>
        private void BuildESIDataForEmployeeStateRow(string strCheckDate, ref Dictionary<string, ESIData> esiData,
            DataRow employeeRow, DataRow employeeStateRow)
        {

            string strEmployee = employeeRow.Field<string>("EMPID");
            string taxId = employeeStateRow.Field<string>("E2WORK2");

            // Do nothing if we don't need this data
            if (_selectedSystemT4SetupRow != null && _selectedSystemT4SetupRow.Field<string>("TBX14T") == "D")
            {
                // The PIMID comes from the state row's tax ID with "INCOME" appended, so tax ID
                // "XX" is looked up as "XXINCOME". The key is then built by BuildESIDataKey from
                // the check date, employee, tax ID and that PIMID.
                uint nPIMIDs = this.GetPIMIDFromTaxID(taxId + "INCOME");
                string strESIKey = BuildESIDataKey(strCheckDate, strEmployee, taxId, nPIMIDs);

                // The first time a key is seen, the entry is created with its identifying fields
                // and the report-wide m_startDate to m_endDate period. Later calls that produce
                // the same key skip this block and only add to the entry.
                if (!esiData.ContainsKey(strESIKey))
                {
                    ESIData newESIData = new ESIData();
                    esiData.Add(strESIKey, newESIData);

                    esiData[strESIKey].ESIEmployeeID = strEmployee;
                    esiData[strESIKey].ESICheckDate = strCheckDate;
                    esiData[strESIKey].ESIPIMID = nPIMIDs;
                    esiData[strESIKey].ESIState = taxId;
                    esiData[strESIKey].ESIPayPeriodStart = m_startDate;
                    esiData[strESIKey].ESIPayPeriodEnd = m_endDate;
                }

                // _bCurrentYear picks the E2Y... columns, otherwise the E2PY... columns. The same
                // gross column is added to all three amount totals, so two rows with gross 1000
                // and 500 under one key leave each total at 1500.
                if (_bCurrentYear == true)
                {
                    esiData[strESIKey].ESITotalWages += employeeStateRow.Field<double>("E2YGRS");
                    esiData[strESIKey].ESITaxableWages += employeeStateRow.Field<double>("E2YGRS");
                    esiData[strESIKey].ESIWithheld += employeeStateRow.Field<double>("E2YGRS");

                    // The local named days holds regular plus overtime hours, so 160 and 12 add
                    // 172 to ESIHours.
                    double days = employeeStateRow.Field<double>("E2YREGH") + employeeStateRow.Field<double>("E2YOTH");
                    esiData[strESIKey].ESIHours += days;

                    // Days and weeks are assigned rather than added, so when several state rows
                    // share a key, the last row processed supplies them.
                    esiData[strESIKey].ESIDays = employeeStateRow.Field<short>("E2YDAYS");
                    esiData[strESIKey].ESIWeeks = employeeStateRow.Field<double>("E2YWKS");
                }
                else
                {
                    // The prior-year branch mirrors the current-year branch using the E2PY...
                    // columns.
                    esiData[strESIKey].ESITotalWages += employeeStateRow.Field<double>("E2PYGRS");
                    esiData[strESIKey].ESITaxableWages += employeeStateRow.Field<double>("E2PYGRS");
                    esiData[strESIKey].ESIWithheld += employeeStateRow.Field<double>("E2PYGRS");

                    double days = employeeStateRow.Field<double>("E2PYRGH") + employeeStateRow.Field<double>("E2PYOTH");
                    esiData[strESIKey].ESIHours += days;

                    esiData[strESIKey].ESIDays = employeeStateRow.Field<short>("E2PYDAY");
                    esiData[strESIKey].ESIWeeks = employeeStateRow.Field<double>("E2PYWKS");
                }
            }
        }

        /// <summary>
        /// Builds Box16 Box18, Box24, Box26 ESI data.
        /// </summary>
        /// <param name="strCheckDate">The check date.</param>
        /// <param name="esiData">The ESI data.</param>
        /// <param name="employeeRow">The employee row.</param>
        /// <param name="employeeStateRow">The employee state row.</param>
        private void BuildBox16Box18Box24Box26ESIData(string strCheckDate, ref Dictionary<string, ESIData> esiData,
            DataRow employeeRow, DataRow employeeStateRow)
        {
            string strEmployee = employeeRow.Field<string>("EMPID");
            string taxId = employeeStateRow.Field<string>("E2WORK2");

            // nPIMIDs, strESIKey and amount are reused by every box block below. Each block
            // assigns them before use, so no value carries from one box to the next.
            uint nPIMIDs = 0;
            string strESIKey = string.Empty;

            double amount = 0;

            // Tax ID "PQ" takes the path flagged by TBX17T with the "QPP" suffix, and any other
            // tax ID takes the path flagged by TBX16T with "CPP". Only one of these two runs per
            // call, while the Box18, Box24 and Box26 blocks below run whatever the tax ID is.
            if (taxId != "PQ")
            {
                // Do nothing if we don't need this data
                if (_selectedSystemT4SetupRow != null && _selectedSystemT4SetupRow.Field<string>("TBX16T") == "D")
                {
                    // The lookup string is the tax ID plus "CPP", so "XX" becomes "XXCPP". The key
                    // is built the same way as for every other box.
                    nPIMIDs = this.GetPIMIDFromTaxID(taxId + "CPP");
                    strESIKey = BuildESIDataKey(strCheckDate, strEmployee, taxId, nPIMIDs);

                    // The entry is created once per key with the m_startDate to m_endDate period,
                    // exactly as the income entry is.
                    if (!esiData.ContainsKey(strESIKey))
                    {
                        ESIData newESIData = new ESIData();
                        esiData.Add(strESIKey, newESIData);

                        esiData[strESIKey].ESIEmployeeID = strEmployee;
                        esiData[strESIKey].ESICheckDate = strCheckDate;
                        esiData[strESIKey].ESIPIMID = nPIMIDs;
                        esiData[strESIKey].ESIState = taxId;
                        esiData[strESIKey].ESIPayPeriodStart = m_startDate;
                        esiData[strESIKey].ESIPayPeriodEnd = m_endDate;
                    }

                    // E2CYTAX or E2CPTAX is added to all three amount totals of this entry.
                    if (_bCurrentYear == true)
                    {
                        amount = employeeStateRow.Field<double>("E2CYTAX");
                    }
                    else
                    {
                        amount = employeeStateRow.Field<double>("E2CPTAX");
                    }
                    esiData[strESIKey].ESITotalWages += amount;
                    esiData[strESIKey].ESITaxableWages += amount;
                    esiData[strESIKey].ESIWithheld += amount;
                }
            }
            else
            {

                if (_selectedSystemT4SetupRow != null && _selectedSystemT4SetupRow.Field<string>("TBX17T") == "D")
                {
                    // This branch has the same shape as the CPP one, but appends "QPP", so the PQ
                    // row's tax goes to a PIMID looked up separately.
                    nPIMIDs = this.GetPIMIDFromTaxID(taxId + "QPP");
                    strESIKey = BuildESIDataKey(strCheckDate, strEmployee, taxId, nPIMIDs);

                    if (!esiData.ContainsKey(strESIKey))
                    {
                        ESIData newESIData = new ESIData();
                        esiData.Add(strESIKey, newESIData);

                        esiData[strESIKey].ESIEmployeeID = strEmployee;
                        esiData[strESIKey].ESICheckDate = strCheckDate;
                        esiData[strESIKey].ESIPIMID = nPIMIDs;
                        esiData[strESIKey].ESIState = taxId;
                        esiData[strESIKey].ESIPayPeriodStart = m_startDate;
                        esiData[strESIKey].ESIPayPeriodEnd = m_endDate;
                    }

                    // It reads the same E2CYTAX and E2CPTAX pair as the CPP branch.
                    double tax = 0;
                    if (_bCurrentYear == true)
                    {
                        tax = employeeStateRow.Field<double>("E2CYTAX");
                    }
                    else
                    {
                        tax = employeeStateRow.Field<double>("E2CPTAX");
                    }
                    esiData[strESIKey].ESITotalWages += tax;
                    esiData[strESIKey].ESITaxableWages += tax;
                    esiData[strESIKey].ESIWithheld += tax;
                }
            }

            // Box18, Box24 and Box26 each look up their own PIMID from a suffix ("EI", "T4BOX24",
            // "T4BOX26"). Each is skipped unless its TBX column in the T4 setup row equals "D".
            // With every flag set, one state row touches up to four entries.
            amount = 0;
            // Box18
            if (_selectedSystemT4SetupRow != null && _selectedSystemT4SetupRow.Field<string>("TBX18T") == "D")
            {
                nPIMIDs = this.GetPIMIDFromTaxID(taxId + "EI");
                strESIKey = BuildESIDataKey(strCheckDate, strEmployee, taxId, nPIMIDs);

                if (!esiData.ContainsKey(strESIKey))
                {
                    ESIData newESIData = new ESIData();
                    esiData.Add(strESIKey, newESIData);

                    esiData[strESIKey].ESIEmployeeID = strEmployee;
                    esiData[strESIKey].ESICheckDate = strCheckDate;
                    esiData[strESIKey].ESIPIMID = nPIMIDs;
                    esiData[strESIKey].ESIState = taxId;
                    esiData[strESIKey].ESIPayPeriodStart = m_startDate;
                    esiData[strESIKey].ESIPayPeriodEnd = m_endDate;
                }

                // Box18 adds E2EYTAX or E2EPTAX.
                if (_bCurrentYear == true)
                {
                    amount = employeeStateRow.Field<double>("E2EYTAX");
                }
                else
                {
                    amount = employeeStateRow.Field<double>("E2EPTAX");
                }

                esiData[strESIKey].ESITotalWages += amount;
                esiData[strESIKey].ESITaxableWages += amount;
                esiData[strESIKey].ESIWithheld += amount;
            }

            // Box24
            if (_selectedSystemT4SetupRow != null && _selectedSystemT4SetupRow.Field<string>("TBX24T") == "D")
            {
                nPIMIDs = this.GetPIMIDFromTaxID(taxId + "T4BOX24");
                strESIKey = BuildESIDataKey(strCheckDate, strEmployee, taxId, nPIMIDs);

                if (!esiData.ContainsKey(strESIKey))
                {
                    ESIData newESIData = new ESIData();
                    esiData.Add(strESIKey, newESIData);

                    esiData[strESIKey].ESIEmployeeID = strEmployee;
                    esiData[strESIKey].ESICheckDate = strCheckDate;
                    esiData[strESIKey].ESIPIMID = nPIMIDs;
                    esiData[strESIKey].ESIState = taxId;
                    esiData[strESIKey].ESIPayPeriodStart = m_startDate;
                    esiData[strESIKey].ESIPayPeriodEnd = m_endDate;
                }

                // Box24 adds the E2EYSUB or E2EPSUB column.
                amount = 0;
                if (_bCurrentYear == true)
                {
                    amount = employeeStateRow.Field<double>("E2EYSUB");
                }
                else
                {
                    amount = employeeStateRow.Field<double>("E2EPSUB");
                }

                esiData[strESIKey].ESITotalWages += amount;
                esiData[strESIKey].ESITaxableWages += amount;
                esiData[strESIKey].ESIWithheld += amount;
            }

            // Box26
            if (_selectedSystemT4SetupRow != null && _selectedSystemT4SetupRow.Field<string>("TBX26T") == "D")
            {
                nPIMIDs = this.GetPIMIDFromTaxID(taxId + "T4BOX26");
                strESIKey = BuildESIDataKey(strCheckDate, strEmployee, taxId, nPIMIDs);

                if (!esiData.ContainsKey(strESIKey))
                {
                    ESIData newESIData = new ESIData();
                    esiData.Add(strESIKey, newESIData);

                    esiData[strESIKey].ESIEmployeeID = strEmployee;
                    esiData[strESIKey].ESICheckDate = strCheckDate;
                    esiData[strESIKey].ESIPIMID = nPIMIDs;
                    esiData[strESIKey].ESIState = taxId;
                    esiData[strESIKey].ESIPayPeriodStart = m_startDate;
                    esiData[strESIKey].ESIPayPeriodEnd = m_endDate;
                }

                // Box26 adds the E2CYSUB or E2CPSUB column.
                amount = 0;
                if (_bCurrentYear == true)
                {
                    amount = employeeStateRow.Field<double>("E2CYSUB");
                }
                else
                {
                    amount = employeeStateRow.Field<double>("E2CPSUB");
                }

                esiData[strESIKey].ESITotalWages += amount;
                esiData[strESIKey].ESITaxableWages += amount;
                esiData[strESIKey].ESIWithheld += amount;
            }
        }

        /// <summary>
        /// Builds an empty ESI element.
        /// </summary>
        /// <param name="strCheckDate">The check date.</param>
        /// <param name="esiData">The ESI data.</param>
        /// <param name="employee">The employee.</param>
        /// <param name="pimId">The pim id.</param>
        private void BuildEmptyESIElement(string strStartDate, string strCheckDate, ref Dictionary<string, ESIData> esiData,
            string employee, string stateCode, string taxId, Constants.PimCode pimId)
        {

            // The key is the check date, the upper-cased employee and the tax ID, joined together.
            // For example, "C", "ab1" and "EI_E" give "CAB1EI_E". BuildESIDataForEmployeeTaxRow
            // builds keys of this same shape before it appends any state, so in Canada mode an
            // EI_E, QPP_E or CPP_E row for that employee and date finds this entry already
            // present.
            String strESIKey = strCheckDate + employee.ToUpper() + taxId;

            // An existing entry is left untouched, so repeated calls change nothing. A new entry
            // gets identifying fields only, with its state taken from stateCode rather than taxId
            // and its period running from strStartDate to the check date.
            if (!esiData.ContainsKey(strESIKey))
            {
                ESIData newESIData = new ESIData();
                esiData.Add(strESIKey, newESIData);

                esiData[strESIKey].ESIEmployeeID = employee;
                esiData[strESIKey].ESICheckDate = strCheckDate;
                // The PimCode enum value is stored as its underlying number cast to uint.
                esiData[strESIKey].ESIPIMID = (uint)pimId;
                esiData[strESIKey].ESIState = stateCode;
                esiData[strESIKey].ESIPayPeriodStart = strStartDate;
                esiData[strESIKey].ESIPayPeriodEnd = strCheckDate;
            }
        }

        /// <summary>
        /// Builds the ESI data for employee tax row.
        /// </summary>
        /// <param name="strCheckDate">The check date.</param>
        /// <param name="esiData">The ESI data.</param>
        /// <param name="employeeRow">The employee row.</param>
        /// <param name="employeeTaxRow">The employee tax row.</param>
        private void BuildESIDataForEmployeeTaxRow(string strStartDate, string strCheckDate, ref Dictionary<string, ESIData> esiData,
            DataRow employeeRow, DataRow employeeTaxRow, string strState, PRQueryManager qm, PRFormulaEvaluator formulaEvaluator)
        {
            // Outside AatrixMode.Canada, only rows whose ETLEV equals 2 are processed. In Canada
            // mode every level passes.
            if (employeeTaxRow.Field<short>("ETLEV") == 2 || _aatrixMode == AatrixMode.Canada)
            {
                string strEmployee = employeeRow.Field<string>("EMPID");
                string strTaxId = employeeTaxRow.Field<string>("ETTXID");
                // The base key is the check date, the upper-cased employee ID and the tax ID.
                // Whether strState is appended depends on the mode and the tax ID below.
                string strESIKey = strCheckDate + strEmployee.ToUpper() + strTaxId;
                string prefix = "";
                if (_aatrixMode == AatrixMode.Canada)
                {
                    // For EI_E, QPP_E and CPP_E, the key stays without the state and the PIMID
                    // lookup is prefixed with the state, so state "XX" with "CPP_E" looks up
                    // "XXCPP_E". If the key already exists, for example one made by
                    // BuildEmptyESIElement, the tax ID is cleared and the lookup uses the state
                    // alone.
                    if (strTaxId == "EI_E" || strTaxId == "QPP_E" || strTaxId == "CPP_E")
                    {
                        prefix = strState;
                        if (esiData.ContainsKey(strESIKey))
                        {
                            strTaxId = "";
                        }
                    }
                    else
                    {
                        // Other Canadian tax IDs get the state appended to the key. Two kinds have
                        // their ID cleared before the lookup: a tax ID containing "TAX" whose
                        // first two characters differ from strState, and the plain CPP and EI IDs.
                        strESIKey += strState;
                        if (strTaxId.Contains("TAX"))
                        {
                            string taxStateCode = strTaxId.Substring(0, 2);
                            if (strState != taxStateCode)
                            {
                                strTaxId = "";
                            }
                        }
                        else if (strTaxId == "CPP" || strTaxId == "EI")
                        {
                            strTaxId = "";
                        }
                    }
                }
                else
                {
                    // Non-Canadian keys always end with the state: "C", "AB1", "T1" and "XX" give
                    // "CAB1T1XX".
                    strESIKey += strState;
                }

                // The PIMID controls everything below. ESINotApplicable can end the call, zero
                // skips the main entry, 1019 enables the custom box and MD local handling, and
                // 4020 adds a second entry.
                uint nPIMIDs = this.GetPIMIDFromTaxID(prefix + strTaxId);
                if (ESINotApplicable(nPIMIDs))
                {
                    return;
                }

                if (nPIMIDs > 0)
                {
                    // The custom branch needs PIMID 1019, a whole-year request and the W2 setup
                    // flag WBX17T or WBX17BT set to "F". A whole-year request means an empty start
                    // date and a check date equal to m_endDate. WBX17T wins when both flags are
                    // set.
                    if (nPIMIDs == 1019 && strStartDate == string.Empty && strCheckDate == m_endDate
                        && (_selectedSystemW2SetupRow.Field<string>("WBX17T") == "F"
                            || _selectedSystemW2SetupRow.Field<string>("WBX17BT") == "F"))
                    {
                        string strUDFFormula, strSubjectFormula, customKey;
                        if (_selectedSystemW2SetupRow.Field<string>("WBX17T") == "F")
                        {
                            strUDFFormula = _selectedSystemW2SetupRow.Field<string>("WBX17F");
                            strSubjectFormula = _selectedSystemW2SetupRow.Field<string>("WBX17T");
                            customKey = "BOX17";
                        }
                        else
                        {
                            strUDFFormula = _selectedSystemW2SetupRow.Field<string>("WBX17BF");
                            strSubjectFormula = _selectedSystemW2SetupRow.Field<string>("WBX17BT");
                            customKey = "BOX17B";
                        }

                        // The formula column (WBX17F or WBX17BF) and its flag column become a
                        // CustomCalculation2, which is passed on to BuildCommonCustomESIData.
                        CustomCalculation2 newCalc = new CustomCalculation2(strUDFFormula, strSubjectFormula);

                        // This entry is stored under the fixed key BOX17 or BOX17B instead of
                        // strESIKey. Dictionary.Add throws if that key is already present, so this
                        // branch can succeed only once per dictionary.
                        ESIData newESIData = new ESIData();
                        esiData.Add(customKey, newESIData);

                        esiData[customKey].ESIPIMID = 1019;
                        string tax = "MD";
                        // It passes tax code "MD", the employee pay, fringe, deduction and tax
                        // tables, and the formula evaluator along with the new entry's key.
                        BuildCommonCustomESIData(strCheckDate, esiData, tax, newCalc, strEmployee, customKey, qm.EmployeePayTable, qm.EmployeeFringeTable, qm.EmployeeDeductionTable, qm.EmployeeTaxTable, formulaEvaluator);

                        // After that call, the annual taxable and subject columns and regular plus
                        // overtime hours are added, and days and weeks are set to zero. No ETYTAX
                        // or ETPYTAX column is added here; AddMDLocalTaxesYTD adds the local tax
                        // amounts to withheld.
                        double days;
                        if (_bCurrentYear == true)
                        {
                            esiData[customKey].ESITotalWages += employeeTaxRow.Field<double>("ETYTXBL");
                            esiData[customKey].ESITaxableWages += employeeTaxRow.Field<double>("ETYSUBJ");

                            days = employeeRow.Field<double>("EYREGH") + employeeRow.Field<double>("EYOTH");
                        }
                        else
                        {
                            esiData[customKey].ESITotalWages += employeeTaxRow.Field<double>("ETPYTXB");
                            esiData[customKey].ESITaxableWages += employeeTaxRow.Field<double>("ETPYSUB");

                            days = employeeRow.Field<double>("EPYREGH") + employeeRow.Field<double>("EPYOTH");
                        }

                        esiData[customKey].ESIHours += days;
                        esiData[customKey].ESIDays = 0;
                        esiData[customKey].ESIWeeks = 0;

                        // #10526, MD tax withheld includes the employee's MD local taxes
                        AddMDLocalTaxesYTD(qm, strEmployee, ref esiData, customKey);
                    }
                    else if (_aatrixMode != AatrixMode.Canada || _selectedSystemT4SetupRow != null && _selectedSystemT4SetupRow.Field<string>("TBX22T") == "D")
                    {
                        // This branch runs when the custom case does not apply and either the mode
                        // is not Canada or TBX22T in the T4 setup row equals "D"; && binds tighter
                        // than ||. A new entry whose strState is empty takes its state from the
                        // tax ID's first two characters.
                        if (!esiData.ContainsKey(strESIKey))
                        {
                            ESIData newESIData = new ESIData();
                            esiData.Add(strESIKey, newESIData);

                            esiData[strESIKey].ESIEmployeeID = strEmployee;
                            esiData[strESIKey].ESICheckDate = strCheckDate;
                            esiData[strESIKey].ESIPIMID = nPIMIDs;
                            if (strState == "")
                            {
                                strState = strTaxId.Substring(0, 2);
                            }
                            esiData[strESIKey].ESIState = strState;
                            esiData[strESIKey].ESIPayPeriodStart = strStartDate;
                            esiData[strESIKey].ESIPayPeriodEnd = strCheckDate;
                        }
                        if (_bCurrentYear == true)
                        {
                            // A whole-year request reads the employee tax row's annual ETY...
                            // columns directly. Any other range is summed check by check in
                            // BuildPeriodicESITotalsForTaxRow, with useCurrent fixed to true in
                            // this branch.
                            if (strStartDate == string.Empty && strCheckDate == m_endDate)
                            {
                                // These are added rather than assigned, so a second tax row with
                                // the same key increases the totals. For example, ETYTAX values of
                                // 120 and 80 leave withheld at 200.
                                esiData[strESIKey].ESITotalWages += employeeTaxRow.Field<double>("ETYTXBL");
                                esiData[strESIKey].ESITaxableWages += employeeTaxRow.Field<double>("ETYSUBJ");
                                esiData[strESIKey].ESIWithheld += employeeTaxRow.Field<double>("ETYTAX");

                                double days = employeeRow.Field<double>("EYREGH") + employeeRow.Field<double>("EYOTH");

                                esiData[strESIKey].ESIHours += days;

                                // #10526, MD tax withheld includes the employee's MD local taxes

                                if (nPIMIDs == 1019)
                                {
                                    // For PIMID 1019, the employee's MD local taxes are added to
                                    // withheld after the main amounts.
                                    AddMDLocalTaxesYTD(qm, strEmployee, ref esiData, strESIKey);
                                }
                                esiData[strESIKey].ESIDays = 0;
                                esiData[strESIKey].ESIWeeks = 0;
                            }
                            else
                            {
                                BuildPeriodicESITotalsForTaxRow(strStartDate, strCheckDate, ref esiData, employeeRow, strTaxId, strESIKey, qm, true);
                            }
                        }
                        else
                        {
                            // The prior-year branch makes the same whole-year or periodic split
                            // with the ETPY... columns and passes useCurrent false.
                            if (strStartDate == string.Empty && strCheckDate == m_endDate)
                            {
                                esiData[strESIKey].ESITotalWages += employeeTaxRow.Field<double>("ETPYTXB");
                                esiData[strESIKey].ESITaxableWages += employeeTaxRow.Field<double>("ETPYSUB");
                                esiData[strESIKey].ESIWithheld += employeeTaxRow.Field<double>("ETPYTAX");

                                double days = employeeRow.Field<double>("EPYREGH") + employeeRow.Field<double>("EPYOTH");
                                esiData[strESIKey].ESIHours += days;

                                // #10526, MD tax withheld includes the employee's MD local taxes

                                if (nPIMIDs == 1019)
                                {
                                    AddMDLocalTaxesYTD(qm, strEmployee, ref esiData, strESIKey);
                                }
                                esiData[strESIKey].ESIDays = 0;
                                esiData[strESIKey].ESIWeeks = 0;

                            }
                            else
                            {
                                BuildPeriodicESITotalsForTaxRow(strStartDate, strCheckDate, ref esiData, employeeRow, strTaxId, strESIKey, qm, false);
                            }
                        }
                    }
                }

                // Separately from the branch above, PIMID 4020 also feeds an entry under the same
                // key plus "INS" with PIMID 4021. That entry spans m_startDate to m_endDate and is
                // filled from the same columns or periodic sum as the main path.
                if (nPIMIDs == 4020)
                {
                    strESIKey += "INS";
                    if (!esiData.ContainsKey(strESIKey))
                    {
                        ESIData newESIData = new ESIData();
                        esiData.Add(strESIKey, newESIData);

                        esiData[strESIKey].ESIEmployeeID = strEmployee;
                        esiData[strESIKey].ESICheckDate = strCheckDate;
                        esiData[strESIKey].ESIPIMID = 4021;
                        if (strState == "")
                        {
                            strState = strTaxId.Substring(0, 2);
                        }
                        esiData[strESIKey].ESIState = strState;
                        esiData[strESIKey].ESIPayPeriodStart = m_startDate;
                        esiData[strESIKey].ESIPayPeriodEnd = m_endDate;
                    }

                    // Here the periodic path is tested first and passes _bCurrentYear through.
                    // Only a whole-year request falls to the annual columns below.
                    if (strStartDate != string.Empty || strCheckDate != m_endDate)
                    {
                        BuildPeriodicESITotalsForTaxRow(strStartDate, strCheckDate, ref esiData, employeeRow, strTaxId, strESIKey, qm, _bCurrentYear);
                    }
                    else if (_bCurrentYear == true)
                    {
                        esiData[strESIKey].ESITotalWages += employeeTaxRow.Field<double>("ETYTXBL");
                        esiData[strESIKey].ESITaxableWages += employeeTaxRow.Field<double>("ETYSUBJ");
                        esiData[strESIKey].ESIWithheld += employeeTaxRow.Field<double>("ETYTAX");
                        double days = employeeRow.Field<double>("EYREGH") + employeeRow.Field<double>("EYOTH");
                        esiData[strESIKey].ESIHours += days;
                        esiData[strESIKey].ESIDays = 0;
                        esiData[strESIKey].ESIWeeks = 0;
                    }
                    else
                    {
                        esiData[strESIKey].ESITotalWages += employeeTaxRow.Field<double>("ETPYTXB");
                        esiData[strESIKey].ESITaxableWages += employeeTaxRow.Field<double>("ETPYSUB");
                        esiData[strESIKey].ESIWithheld += employeeTaxRow.Field<double>("ETPYTAX");
                        double days = employeeRow.Field<double>("EPYREGH") + employeeRow.Field<double>("EPYOTH");
                        esiData[strESIKey].ESIHours += days;
                        esiData[strESIKey].ESIDays = 0;
                        esiData[strESIKey].ESIWeeks = 0;
                    }
                }
            }
        }

        /// <summary>
        /// gets the employee level MD Local taxes for the state for the year
        /// and adds them to the table ESIData
        /// </summary>
        /// <param name="qm"></param>
        /// <param name="strEmployee"></param>
        /// <param name="esiData"></param>
        private void AddMDLocalTaxesYTD(PRQueryManager qm, string strEmployee, ref Dictionary<string, ESIData> esiData, string strESIKey)
        {
            // A null definedLocalTaxes adds nothing. For each defined local tax, the employee's
            // tax rows with that TXID are selected; both the employee and the TXID go through
            // MakeStringSafeForSQL before being quoted in the filter.
            if (definedLocalTaxes != null)
            {
                foreach (DataRow curLocalTaxRow in definedLocalTaxes)
                {
                    string strExpression = "ETEMPID = '" + strEmployee.MakeStringSafeForSQL() + "' AND ETTXID = '" + curLocalTaxRow.Field<string>("TXID").MakeStringSafeForSQL() + "'";
                    DataRow[] arrMDLocalTaxEETaxRows = qm.EmployeeTaxTable.Select(strExpression, "ETEMPID");

                    foreach (DataRow curMDLocalTaxRow in arrMDLocalTaxEETaxRows)
                    {                        
                        // Reading the entry first makes a missing key throw with the key and
                        // employee attached to exc.Data before the rethrow. The entry must
                        // therefore exist before this is called.
                        try
                        {
                            var testval = esiData[strESIKey].ESIWithheld;
                        }
                        catch (System.Exception exc)
                        {
                            exc.Data.Add("AddMDLocalTaxesYTD_ESIKey", string.IsNullOrEmpty(strESIKey) ? "" : strESIKey);
                            exc.Data.Add("Employee", string.IsNullOrEmpty(strEmployee) ? "" : strEmployee);

                            throw;
                        }

                        // ETYTAX or ETPYTAX is added for each matching row, so local rows of 40
                        // and 25 raise withheld by 65.
                        if (_bCurrentYear == true)
                        {
                            esiData[strESIKey].ESIWithheld += curMDLocalTaxRow.Field<double>("ETYTAX");
                        }
                        else
                        {
                            esiData[strESIKey].ESIWithheld += curMDLocalTaxRow.Field<double>("ETPYTAX");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds the employee's MD local taxes on the given check to the ESI data.
        /// </summary>
        private void AddMDLocalTaxesForCheck(PRQueryManager qm, string strEmployee, string strPeriodEndDate, int nSequenceNumber, ref Dictionary<string, ESIData> esiData, string strESIKey)
        {
            // This is the per-check version of AddMDLocalTaxesYTD. Check tax rows are matched on
            // employee, period end date as a #...# literal, check sequence and local tax ID.
            if (definedLocalTaxes != null)
            {
                foreach (DataRow curLocalTaxRow in definedLocalTaxes)
                {
                    //Filter checks for employee and Period End Date
                    string strExpression = "CTEMPID = '" + strEmployee + "' and ";
                    strExpression = strExpression + "CTPEDT = #" + strPeriodEndDate + "# and ";
                    strExpression = strExpression + "CTCSEQ = " + nSequenceNumber.ToString();
                    strExpression = strExpression + " and CTTXID = '" + curLocalTaxRow.Field<string>("TXID").MakeStringSafeForSQL() + "'";

                    DataRow[] arrMDLocalTaxCheckTaxRows = qm.CheckTaxTable.Select(strExpression, "CTEMPID");


                    foreach (DataRow curMDLocalTaxRow in arrMDLocalTaxCheckTaxRows)
                    {
                        
                        // Each matching CTAMT is added to withheld. A failure, such as a missing
                        // key, gets the key, employee and period end date attached to exc.Data and
                        // is rethrown.
                        try { 
                            esiData[strESIKey].ESIWithheld += curMDLocalTaxRow.Field<double>("CTAMT");
                        }  
                        catch (System.Exception exc)
                        {
                            exc.Data.Add("AddMDLocalTaxesForCheck_ESIKey", string.IsNullOrEmpty(strESIKey) ? "" : strESIKey);
                            exc.Data.Add("Employee", string.IsNullOrEmpty(strEmployee) ? "" : strEmployee);
                            exc.Data.Add("PeriodEndDate", string.IsNullOrEmpty(strPeriodEndDate) ? "" : strPeriodEndDate);

                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds the periodic ESI totals for tax row.
        /// </summary>
        /// <param name="startDate">The start date.</param>
        /// <param name="endDate">The end date.</param>
        /// <param name="esiData">The ESI data.</param>
        /// <param name="employeeRow">The employee row.</param>
        /// <param name="taxId">The tax id.</param>
        /// <param name="esiKey">The ESI key.</param>
        /// <param name="useCurrent">if set to <c>true</c> [use current].</param>
        private void BuildPeriodicESITotalsForTaxRow(string startDate, string endDate, ref Dictionary<string, ESIData> esiData,
            DataRow employeeRow, string taxId, string esiKey, PRQueryManager qm, bool useCurrent)
        {
            // convertedToUDF records whether the custom-calculation path added any check tax row.
            // If it stays false, the standard summation for the taxId argument runs at the end.
            bool convertedToUDF = false;
            // get all checks within the date range
            string strEmployee = employeeRow.Field<string>("EMPID").MakeStringSafeForSQL();

            // Probing the entry up front makes a missing key fail early, with the key, employee,
            // tax ID and both dates in exc.Data.
            try
            {
                var testval = esiData[esiKey].ESIPIMID;
            }
            catch (System.Exception exc)
            {
                exc.Data.Add("BuildPeriodicESITotalsForTaxRow_ESIKey", string.IsNullOrEmpty(esiKey) ? "" : esiKey);
                exc.Data.Add("Employee", strEmployee);
                exc.Data.Add("TaxId", string.IsNullOrEmpty(taxId) ? "" : taxId);
                exc.Data.Add("startDate", string.IsNullOrEmpty(startDate) ? "" : startDate);
                exc.Data.Add("endDate", string.IsNullOrEmpty(endDate) ? "" : endDate);

                throw;
            }
            // if it's a custom calculation need to convert from UDF to standard tax type
            DataRow[] udfRows = qm.AatrixTaxTypeTable.Select("Category <> 'Local' AND TaxType = '" + esiData[esiKey].ESIPIMID.ToString() + "'");
            // The custom path needs at least one custom calculation and a non-Local row in
            // AatrixTaxTypeTable whose TaxType equals this entry's PIMID. Every calculation whose
            // AatrixTaxType matches the PIMID is then applied in turn.
            if (_customCalcDictionary2.Count > 0 && udfRows.GetLength(0) > 0)
            {
                // loop through to get tax ids to find which one is being subject if subject to method = 2
                foreach (CustomCalculation2 localCust in _customCalcDictionary2.Values)
                {
                    if (localCust.AatrixTaxType == esiData[esiKey].ESIPIMID)
                    {
                        // subTaxId ends up as the calculation's tax ID with the largest employee
                        // subject amount. The comparison is strict and starts at 0, so ties keep
                        // the earlier ID and all-zero subjects leave it empty. For subjects A 500
                        // and B 800, the maximum goes 0, then 500 (A), then 800 (B), giving B.
                        string subTaxId = string.Empty;
                        double tmpTaxableWages = 0.0;
                        foreach (string strCustomTaxId in localCust.TaxIds)
                        {
                            //Get Employee Tax Rows
                            try
                            {
                                string strExpression = "ETEMPID = '" + strEmployee + "' and ";
                                strExpression = strExpression + "ETTXID = '" + strCustomTaxId.MakeStringSafeForSQL() + "'";

                                DataRow[] arrPREmployeeTaxRows = qm.EmployeeTaxTable.Select(strExpression);

                                // Only the first matching employee tax row is compared for each
                                // tax ID.
                                if (arrPREmployeeTaxRows.Count() > 0)
                                {
                                    if (_bCurrentYear == true)
                                    {
                                        if (arrPREmployeeTaxRows[0].Field<double>("ETYSUBJ") > tmpTaxableWages)
                                        {
                                            tmpTaxableWages = arrPREmployeeTaxRows[0].Field<double>("ETYSUBJ");
                                            subTaxId = strCustomTaxId;
                                        }
                                    }
                                    else
                                    {
                                        if (arrPREmployeeTaxRows[0].Field<double>("ETPYSUB") > tmpTaxableWages)
                                        {
                                            tmpTaxableWages = arrPREmployeeTaxRows[0].Field<double>("ETPYSUB");
                                            subTaxId = strCustomTaxId;
                                        }
                                    }
                                }
                            }
                            catch { }
                        }

                        // now loop checks and calculate based on custom calc rules
                        string expression = "CKEMPID = '" + strEmployee + "' and CKDATE >= #" + startDate + "# and CKDATE <= #" + endDate + "#";
                        // Checks are matched on employee and a CKDATE between startDate and
                        // endDate inclusive. The same check list is reused for every tax ID of the
                        // calculation.
                        DataRow[] checksInRange = qm.CheckTable.Select(expression, "CKEMPID");

                        // Hours are added only while looping over the first tax ID, so each
                        // check's regular and overtime hours count once however many tax IDs the
                        // calculation has.
                        bool addHours = true;
                        foreach (string taxIdValue in localCust.TaxIds)
                        {
                            try
                            {
                                foreach (DataRow row in checksInRange)
                                {
                                    if (!DBNull.Value.Equals(row["CKDATE"]))
                                    {
                                        DateTime checkDate = row.Field<DateTime>("CKDATE");
                                        // The check's tax rows are found by CKPEDT when it is set,
                                        // otherwise by CKDATE, plus the sequence and the current
                                        // tax ID. The date uses the invariant short date pattern
                                        // for the #...# literal.
                                        string strReversalDate = checkDate.ToString("d", CultureInfo.InvariantCulture);

                                        if (!DBNull.Value.Equals(row["CKPEDT"]))
                                        {
                                            DateTime dtReversalDate = row.Field<DateTime>("CKPEDT");
                                            strReversalDate = dtReversalDate.ToString("d", CultureInfo.InvariantCulture);
                                        }

                                        short sequence = row.Field<short>("CKCSEQ");
                                        string exprCheckTax = "CTEMPID = '" + strEmployee + "' and ";
                                        exprCheckTax = exprCheckTax + "CTPEDT = #" + strReversalDate + "# and ";
                                        exprCheckTax = exprCheckTax + "CTCSEQ = " + sequence.ToString();
                                        exprCheckTax = exprCheckTax + " and CTTXID = '" + taxIdValue.MakeStringSafeForSQL() + "'";

                                        DataRow[] taxRows = qm.CheckTaxTable.Select(exprCheckTax, "CTEMPID");

                                        // Taxable and withheld amounts are added for every tax ID.
                                        // Under SubjectToMethod 1 the subject amount of every tax
                                        // ID counts, but under method 2 only subTaxId's does, so
                                        // with A and B and subTaxId B, only B's CTSUBJ is added.
                                        foreach (DataRow taxRow in taxRows)
                                        {
                                            esiData[esiKey].ESITotalWages += taxRow.Field<double>("CTTXBL");
                                            if (localCust.SubjectToMethod == 1)
                                            {
                                                esiData[esiKey].ESITaxableWages += taxRow.Field<double>("CTSUBJ");
                                            }
                                            else if (localCust.SubjectToMethod == 2 && (subTaxId != string.Empty && taxIdValue == subTaxId))
                                            {
                                                esiData[esiKey].ESITaxableWages += taxRow.Field<double>("CTSUBJ");
                                            }
                                            esiData[esiKey].ESIWithheld += taxRow.Field<double>("CTAMT");
                                            convertedToUDF = true;
                                        }

                                        if (addHours)
                                        {
                                            esiData[esiKey].ESIHours += row.Field<double>("CKREGH") + row.Field<double>("CKOTH");
                                        }
                                        // Days and weeks are zeroed on every check rather than
                                        // added.
                                        esiData[esiKey].ESIDays = 0;
                                        esiData[esiKey].ESIWeeks = 0;
                                    }
                                }
                            }
                            catch { }
                            addHours = false;
                        }
                    }
                }
            }
            // The standard path loops over the same date range but reads only the taxId argument's
            // check tax rows, adding all three amounts for each match.
            if (convertedToUDF == false)
            {
                string expression = "CKEMPID = '" + strEmployee + "' and CKDATE >= #" + startDate + "# and CKDATE <= #" + endDate + "#";
                DataRow[] checksInRange = qm.CheckTable.Select(expression, "CKEMPID");

                foreach (DataRow row in checksInRange)
                {
                    if (!DBNull.Value.Equals(row["CKDATE"]))
                    {
                        // As in the custom path, the lookup date is CKPEDT when set, otherwise
                        // CKDATE, in the invariant short date form.
                        DateTime checkDate = row.Field<DateTime>("CKDATE");
                        string strReversalDate = checkDate.ToString("d", CultureInfo.InvariantCulture);
                        if (!DBNull.Value.Equals(row["CKPEDT"]))
                        {
                            strReversalDate = row.Field<DateTime>("CKPEDT").ToString("d", CultureInfo.InvariantCulture);
                        }
                        short sequence = row.Field<short>("CKCSEQ");
                        expression = "CTEMPID = '" + strEmployee + "' and ";
                        expression = expression + "CTPEDT = #" + strReversalDate + "# and ";
                        expression = expression + "CTCSEQ = " + sequence.ToString();
                        expression = expression + " and CTTXID = '" + taxId.MakeStringSafeForSQL() + "'";

                        DataRow[] taxRows = qm.CheckTaxTable.Select(expression, "CTEMPID");

                        foreach (DataRow taxRow in taxRows)
                        {
                            esiData[esiKey].ESITotalWages += taxRow.Field<double>("CTTXBL");
                            esiData[esiKey].ESITaxableWages += taxRow.Field<double>("CTSUBJ");
                            esiData[esiKey].ESIWithheld += taxRow.Field<double>("CTAMT");
                        }

                        // Hours are added once per check in range, even when the check has no tax
                        // row for this tax ID.
                        esiData[esiKey].ESIHours += row.Field<double>("CKREGH") + row.Field<double>("CKOTH");

                        // #10526 MD local taxes are included in the MD tax withheld

                        if (esiData[esiKey].ESIPIMID == 1019)
                        {
                            // For PIMID 1019, the MD local taxes on the same check are added to
                            // withheld, found by the same lookup date and sequence.
                            AddMDLocalTaxesForCheck(qm, strEmployee, strReversalDate, sequence, ref esiData, esiKey);
                        }

                        esiData[esiKey].ESIDays = 0;
                        esiData[esiKey].ESIWeeks = 0;
                    }
                }
            }
        }
        #endregion
    }
}
