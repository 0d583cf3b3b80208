/*
 * Turns the payroll tables of a PRQueryManager into Aatrix record lines.
 * CreateUserDefinedPIMRecords writes the group PIM records and fills _customCalcDictionary2, which
 * the custom ESI, T4 and ELI builders read afterwards. The Build methods add check, tax and
 * employee amounts into dictionaries keyed by date, employee and state, tax or group, so rows that
 * share a key sum into one entry. The Create methods then turn each entry into a record string in
 * the caller's list. RunDOLReport opens, fills and closes its own AUF for certified payroll.
 * Amounts and hours go through Amount, while the CSI rate has its own format.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Reflection;
using AatrixUtility;
using Interop.PRBusinessLayer;
using Sage.STO.AatrixIntegration;
using Sage.STO.AatrixIntegration.Assemblers;
using Sage.STO.AatrixQueryManager;

namespace PRUtility
{
    /// <summary>
    /// The generator's GEN, ESI, ELI and CSI builders and writers, and its PIM lookups, as the generator's
    /// other files call them.
    /// </summary>
    partial class PRAatrixFileGenerator : AatrixFileGenerator
    {
        #region PIM

        /// <summary>
        /// Returns the Aatrix PIM code of a payroll tax id, or 0 for a tax Aatrix does not know.
        /// </summary>
        private uint GetPIMIDFromTaxID(string taxID)
        {
            // The id is upper-cased before the lookup. A result of 0 means no PIM code, both for a
            // null id and for an id not in _taxIDDictionary, and every caller here skips the tax
            // on 0.
            uint pimID;
            return taxID != null && _taxIDDictionary.TryGetValue(taxID.ToUpperInvariant(), out pimID) ? pimID : 0;
        }

        /// <summary>
        /// Writes a PIM record for each active Aatrix group of the company (its PIM code in AXTYPE) and keeps the group as
        /// a custom calculation of its taxes for the ESI and ELI builders.
        /// </summary>
        private void CreateUserDefinedPIMRecords(AatrixUniversalFile auf, List<string> taxIds, PRFormulaEvaluator formulaEvaluator, PRQueryManager qm)
        {
            // The dictionary is replaced before the null check, so with no group table it is empty
            // rather than null. The custom builders' null checks then pass with nothing to loop
            // over.
            _customCalcDictionary2 = new Dictionary<uint, CustomCalculation2>();
            if (qm.AatrixGroupTable == null)
            {
                return;
            }
            foreach (DataRow group in qm.AatrixGroupTable.Rows)
            {
                uint pimID = Convert.ToUInt32(group["AXTYPE"]);
                // A group is skipped when its PIM code is 0, when an earlier group in the table
                // already took the same code (the first one wins), or when AXACTIV is false. A
                // DBNull or non-bool AXACTIV counts as active.
                if (pimID == 0 || _customCalcDictionary2.ContainsKey(pimID) || group["AXACTIV"] is bool && !(bool)group["AXACTIV"])
                {
                    continue;
                }
                // The group id serves as both group and key identifier, and the PIM code becomes
                // both the calculation's tax type and its dictionary key.
                CustomCalculation2 calc = new CustomCalculation2 { GroupIdentifier = group.Field<string>("AXGRPID"), State = group.Field<string>("AXSTATE"), KeyIdentifier = group.Field<string>("AXGRPID"), CalcType = "T", AatrixTaxType = pimID };
                // The group id goes through MakeStringSafeForSQL before entering the quoted
                // DataTable filter, and every item row of the group adds its tax id.
                foreach (DataRow item in qm.AatrixGroupItemTable.Select("AIGRPID = '" + Setup.MakeStringSafeForSQL(calc.GroupIdentifier) + "'"))
                {
                    calc.TaxIds.Add(item.Field<string>("AIPRID"));
                }
                _customCalcDictionary2.Add(pimID, calc);
                // The record is written only after the group is kept, so the PIM records and the
                // dictionary hold the same groups; AXGDESC names the record.
                CreateOnePIMRecord(auf, group.Field<string>("AXGDESC"), pimID);
            }
        }

        /// <summary>
        /// Writes a PIM record for each Canadian tax of the employees that Aatrix knows.
        /// </summary>
        private void CreateT4PIMRecords(AatrixUniversalFile auf, DataTable employeeTaxTable, PRFormulaEvaluator formulaEvaluator)
        {
            // Each distinct ETTXID is handled once, in sorted order, however many employees carry
            // it. No tax level is checked, so any tax with a PIM code gets a record; a null id
            // maps to 0 and is skipped.
            foreach (string taxId in employeeTaxTable.AsEnumerable().Select(r => r.Field<string>("ETTXID")).Distinct().OrderBy(t => t))
            {
                uint pimID = GetPIMIDFromTaxID(taxId);
                if (pimID > 0)
                {
                    CreateOnePIMRecord(auf, taxId, pimID);
                }
            }
        }

        #endregion

        #region GEN

        /// <summary>
        /// Adds a check's hours and pay to the GEN data of its check date.
        /// </summary>
        private void BuildGENDataForCheckRow(string strCheckDate, ref Dictionary<string, GENData> genData, DataRow checkRow)
        {
            string employee = checkRow.Field<string>("CKEMPID");
            // The key joins check date and employee, so two checks of one employee on one date,
            // e.g. 500 and 300 gross, sum into one GEN entry of 800.
            string key = BuildGENDataKeyForW2(strCheckDate, employee);
            if (!genData.ContainsKey(key))
            {
                // The pay period is the generator's whole reporting period, not the check's own
                // period.
                genData.Add(key, new GENData { GENEmployeeID = employee, GENCheckDate = strCheckDate, GENPayPeriodStart = m_startDate, GENPayPeriodEnd = m_endDate });
            }
            // Total hours are regular plus overtime hours.
            genData[key].GENTotalHours += checkRow.Field<double>("CKREGH") + checkRow.Field<double>("CKOTH");
            genData[key].GENGrossPay += checkRow.Field<double>("CKGROSS");
            genData[key].GENNetPay += checkRow.Field<double>("CKNET");
        }

        /// <summary>
        /// Adds a check's federal taxes (level 1) to the GEN data of its check date.
        /// </summary>
        private void BuildGENDataForCheckTaxRow(string strCheckDate, string strPeriodEndDate, ref Dictionary<string, GENData> genData, DataRow checkTaxRow)
        {
            string key = BuildGENDataKeyForW2(strCheckDate, checkTaxRow.Field<string>("CTEMPID"));
            // Only federal-level rows count, and only when a check row has already made the entry.
            // Check rows of a date must therefore be built before their tax rows, or the taxes are
            // dropped.
            if (checkTaxRow.Field<Int16>("CTLEV") != FederalTaxLevel || !genData.ContainsKey(key))
            {
                return;
            }
            // GENData is a class, since its properties are updated through the dictionary indexer
            // in BuildGENDataForCheckRow, so gen is the stored entry and these sums stick.
            GENData gen = genData[key];
            double subject = checkTaxRow.Field<double>("CTSUBJ");
            double amount = checkTaxRow.Field<double>("CTAMT");
            // Ids are matched exactly, and federal ids not listed add nothing. SOC, MED and FWH
            // add CTSUBJ as wage and CTAMT as withheld, and MEDADDL pairs the same way. Employer
            // matches add only CTAMT. FUTA_E adds CTTXBL as FUTA wage and CTSUBJ as taxable FUTA
            // wage. EIC subtracts CTAMT, so an amount of -25 raises GENEIC by 25.
            switch (checkTaxRow.Field<string>("CTTXID"))
            {
                case "SOC": gen.GENSocialWage += subject; gen.GENSocialWithheld += amount; break;
                case "SOC_E": gen.GENSocialEmployerMatch += amount; break;
                case "MED": gen.GENMedicareWage += subject; gen.GENMedicareWithheld += amount; break;
                case "MEDADDL": gen.GENAddlMedicareWages += subject; gen.GENAddlMedicareTax += amount; break;
                case "MED_E": gen.GENMedicareEmployerMatch += amount; break;
                case "FWH": gen.GENFederalWage += subject; gen.GENFederalWithheld += amount; break;
                case "FUTA_E": gen.GENFutaWage += checkTaxRow.Field<double>("CTTXBL"); gen.GENTaxableFutaWage += subject; gen.GENFutaLiability += amount; break;
                case "EIC": gen.GENEIC -= amount; break;
            }
        }

        private void CreateGENRecord(GENData genData, ref List<string> genRecords)
        {
            GENMap gen = new GENMap();
            gen.SetData(eGEN.CHECK_DATE, genData.GENCheckDate);
            gen.SetData(eGEN.TOTAL_HOURS, Amount(genData.GENTotalHours));
            gen.SetData(eGEN.GROSS_PAY, Amount(genData.GENGrossPay));
            gen.SetData(eGEN.NET_PAY, Amount(genData.GENNetPay));
            gen.SetData(eGEN.PAY_PERIOD_START, genData.GENPayPeriodStart);
            gen.SetData(eGEN.PAY_PERIOD_END, genData.GENPayPeriodEnd);
            gen.SetData(eGEN.SOCIAL_WAGES, Amount(genData.GENSocialWage));
            gen.SetData(eGEN.SOCIAL_WITHHELD, Amount(genData.GENSocialWithheld));
            gen.SetData(eGEN.SOCIAL_EMPLOYER_MATCH, Amount(genData.GENSocialEmployerMatch));
            gen.SetData(eGEN.SOCIAL_TIPS, Amount(genData.GENSocialTips));
            gen.SetData(eGEN.MEDICARE_WAGES, Amount(genData.GENMedicareWage));
            gen.SetData(eGEN.MEDICARE_WITHHELD, Amount(genData.GENMedicareWithheld));
            gen.SetData(eGEN.MEDICARE_EMPLOYER_MATCH, Amount(genData.GENMedicareEmployerMatch));
            gen.SetData(eGEN.FEDERAL_WAGES, Amount(genData.GENFederalWage));
            gen.SetData(eGEN.FEDERAL_WITHHELD, Amount(genData.GENFederalWithheld));
            gen.SetData(eGEN.FUTA_WAGES, Amount(genData.GENFutaWage));
            gen.SetData(eGEN.TAXABLE_FUTA_WAGES, Amount(genData.GENTaxableFutaWage));
            gen.SetData(eGEN.FUTA_LIABILITY, Amount(genData.GENFutaLiability));
            gen.SetData(eGEN.EIC, Amount(genData.GENEIC));
            gen.SetData(eGEN.ADDL_MEDICARE_WAGES, Amount(genData.GENAddlMedicareWages));
            gen.SetData(eGEN.ADDL_MEDICARE_TAX, Amount(genData.GENAddlMedicareTax));
            genRecords.Add(Assembler.GenerateRecordFile(Assembler.eRecordType.GEN, gen));
        }

        #endregion

        #region ESI

        /// <summary>
        /// Adds the year's amounts of the company's Aatrix groups (custom calculations by PIM code) to the employee's ESI data.
        /// </summary>
        private void BuildCustomESIDataForEmployee(string strCheckDate, ref Dictionary<string, ESIData> esiData, DataRow employeeRow,
            DataTable employeePayTable, DataTable employeeFringeTable, DataTable employeeDeductionTable, DataTable employeeTaxTable,
            DataTable aatrixGroupTable, DataTable aatrixGroupItemTable, PRFormulaEvaluator formulaEvaluator)
        {
            if (_customCalcDictionary2 == null)
            {
                return;
            }
            string employee = employeeRow.Field<string>("EMPID");
            // Only groups with a state and a PIM code below 20000 give ESI entries here.
            foreach (KeyValuePair<uint, CustomCalculation2> calc in _customCalcDictionary2.Where(c => c.Key < 20000 && !string.IsNullOrEmpty(c.Value.State)))
            {
                string key = BuildESIDataKey(strCheckDate, employee, calc.Value.State, calc.Key);
                // Assigning replaces any earlier entry of the key, so each call starts the group's
                // amounts from zero before BuildCommonCustomESIData fills them.
                esiData[key] = new ESIData { ESIPIMID = calc.Key };
                BuildCommonCustomESIData(strCheckDate, esiData, calc.Value.State, calc.Value, employee, key, employeePayTable, employeeFringeTable, employeeDeductionTable, employeeTaxTable, formulaEvaluator);
                // An entry with neither withheld tax nor taxable wages is dropped. Total wages
                // alone do not keep it: 1000 total with 0 taxable and 0 withheld is removed.
                if (esiData[key].ESIWithheld == 0 && esiData[key].ESITaxableWages == 0)
                {
                    esiData.Remove(key);
                }
            }
        }

        /// <summary>
        /// Fills a custom ESI entry with the employee's year amounts of a custom calculation.
        /// </summary>
        private void BuildCommonCustomESIData(string strCheckDate, Dictionary<string, ESIData> esiData, string state, CustomCalculation2 calc,
            string employee, string key, DataTable employeePayTable, DataTable employeeFringeTable, DataTable employeeDeductionTable,
            DataTable employeeTaxTable, PRFormulaEvaluator formulaEvaluator)
        {
            double dWithheld = 0, dTotalWages = 0, dTaxableWages = 0;
            // _bCurrentYear chooses the source of the three year totals; both helpers fill them
            // through the ref arguments.
            if (_bCurrentYear)
            {
                GetCustomCurrentYearAmountsForEmployee(employee, state, ref dTotalWages, ref dTaxableWages, ref dWithheld, calc, employeePayTable, employeeFringeTable, employeeDeductionTable, employeeTaxTable, formulaEvaluator);
            }
            else
            {
                GetCustomPriorYearAmountsForEmployee(employee, state, ref dTotalWages, ref dTaxableWages, ref dWithheld, calc, employeePayTable, employeeFringeTable, employeeDeductionTable, employeeTaxTable, formulaEvaluator);
            }
            // The entry must already exist under key, as the callers here create it first; a
            // missing key throws KeyNotFoundException.
            ESIData esi = esiData[key];
            esi.ESIEmployeeID = employee;
            esi.ESICheckDate = strCheckDate;
            esi.ESIState = state;
            // The check date string also serves as pay period end, and the period start is left as
            // the entry had it.
            esi.ESIPayPeriodEnd = strCheckDate;
            // The totals are added to what the entry holds, not assigned; the callers hand in a
            // fresh entry, so the sums start from zero.
            esi.ESITotalWages += dTotalWages;
            esi.ESITaxableWages += dTaxableWages;
            esi.ESIWithheld += dWithheld;
        }

        /// <summary>
        /// The HIRE Act exemption (2010 only): adds the Social Security wages of the employee's exempt checks to an ESI entry.
        /// </summary>
        private void BuildHIREActESIDataForEmployee(string strCheckDate, ref Dictionary<string, ESIData> esiData, DataRow employeeRow,
            string employeeId, DataTable checkTable, DataTable checkTaxTable)
        {
            // Sums the Social Security subject wages of the employee's SOC_E rows whose employer
            // amount is exactly 0. With no check tax table the sum is 0 and nothing is added.
            double wages = checkTaxTable == null ? 0 : checkTaxTable.Select("CTEMPID = '" + employeeId + "' AND CTTXID = 'SOC_E' AND CTAMT = 0").Sum(r => r.Field<double>("CTSUBJ"));
            if (wages > 0)
            {
                // State FE and PIM code 1200 are fixed, so a later call for the same date and
                // employee replaces this entry.
                string key = BuildESIDataKey(strCheckDate, employeeId, "FE", 1200);
                esiData[key] = new ESIData { ESIEmployeeID = employeeId, ESICheckDate = strCheckDate, ESIState = "FE", ESIPIMID = 1200, ESITaxableWages = wages, ESIPayPeriodEnd = strCheckDate };
            }
        }

        /// <summary>
        /// The T4 boxes that the T4 setup takes from custom calculations: the Aatrix groups of the employee's province.
        /// </summary>
        private void BuildCustomT4ESIDataForEmployee(string strCheckDate, ref Dictionary<string, ESIData> esiData, string state, DataRow employeeRow,
            PRQueryManager qm, PRFormulaEvaluator formulaEvaluator)
        {
            if (_customCalcDictionary2 == null)
            {
                return;
            }
            string employee = employeeRow.Field<string>("EMPID");
            // Groups are picked by an exact state match only. Unlike the ESI builder, this one has
            // no PIM-code limit and keeps entries with zero amounts.
            foreach (KeyValuePair<uint, CustomCalculation2> calc in _customCalcDictionary2.Where(c => c.Value.State == state))
            {
                string key = BuildESIDataKey(strCheckDate, employee, state, calc.Key);
                esiData[key] = new ESIData { ESIPIMID = calc.Key };
                BuildCommonCustomESIData(strCheckDate, esiData, state, calc.Value, employee, key, qm.EmployeePayTable, qm.EmployeeFringeTable, qm.EmployeeDeductionTable, qm.EmployeeTaxTable, formulaEvaluator);
            }
        }

        private void CreateESIRecord(ESIData esiData, ref List<string> esiRecords)
        {
            // The PIM code is written as an invariant integer. Hours, days and weeks go through
            // Amount like the money fields, so 40 hours becomes 40.00.
            ESIMap esi = new ESIMap();
            esi.SetData(eESI.STATE, esiData.ESIState);
            esi.SetData(eESI.CHECK_DATE, esiData.ESICheckDate);
            esi.SetData(eESI.PIM_ID, esiData.ESIPIMID.ToString(CultureInfo.InvariantCulture));
            esi.SetData(eESI.TOTAL_WAGES_AND_TIPS, Amount(esiData.ESITotalWages));
            esi.SetData(eESI.TAXABLE_WAGES_AND_TIPS, Amount(esiData.ESITaxableWages));
            esi.SetData(eESI.AMOUNT, Amount(esiData.ESIWithheld));
            esi.SetData(eESI.HOURS, Amount(esiData.ESIHours));
            esi.SetData(eESI.DAYS, Amount(esiData.ESIDays));
            esi.SetData(eESI.WEEKS, Amount(esiData.ESIWeeks));
            esi.SetData(eESI.PAY_PERIOD_START, esiData.ESIPayPeriodStart);
            esi.SetData(eESI.PAY_PERIOD_END, esiData.ESIPayPeriodEnd);
            esi.SetData(eESI.ACCOUNT_NUMBER, esiData.ESIAccountNumber);
            esiRecords.Add(Assembler.GenerateRecordFile(Assembler.eRecordType.ESI, esi));
        }

        #endregion

        #region ELI

        /// <summary>
        /// Adds the employee's year amounts of a local tax (level 3) in a period to the ELI data (W-2).
        /// </summary>
        private void BuildELIDataForEmployeeTaxRow(string strStartDate, string strEndDate, ref Dictionary<string, ELIData> eliData, DataRow employeeRow,
            DataRow employeeTaxRow, PRQueryManager qm, PRFormulaEvaluator formulaEvaluator)
        {
            string employee = employeeRow.Field<string>("EMPID");
            string taxID = employeeTaxRow.Field<string>("ETTXID");
            uint pimID = GetPIMIDFromTaxID(taxID);
            // A tax with no PIM code, or no check tax table, adds nothing.
            if (pimID == 0 || qm.CheckTaxTable == null)
            {
                return;
            }
            string key = BuildELIDataKey(strStartDate, strEndDate, employee, taxID);
            // Both dates go into #...# DataTable date literals, so they must be in a form that
            // DataTable expressions parse; the range includes both ends.
            DataRow[] taxes = qm.CheckTaxTable.Select("CTEMPID = '" + Setup.MakeStringSafeForSQL(employee) + "' AND CTTXID = '" + Setup.MakeStringSafeForSQL(taxID)
                + "' AND CTPEDT >= #" + strStartDate + "# AND CTPEDT <= #" + strEndDate + "#");
            // An employee with the tax but no check tax row in the period gets no ELI entry.
            if (taxes.Length == 0)
            {
                return;
            }
            if (!eliData.ContainsKey(key))
            {
                // For this entry, ELIState holds the tax id rather than a state code, and the
                // check date is the period end.
                eliData.Add(key, new ELIData { ELIEmployeeID = employee, ELICheckDate = strEndDate, ELIPIMID = pimID, ELIState = taxID, ELIPayPeriodStart = strStartDate, ELIPayPeriodEnd = strEndDate });
            }
            // Two checks with subject 400 and 600 and tax 8 and 12 give 1000 taxable and 20
            // withheld. A second call for the same employee, tax and period adds the sums again.
            eliData[key].ELITotalWages += taxes.Sum(r => r.Field<double>("CTTXBL"));
            eliData[key].ELITaxableWages += taxes.Sum(r => r.Field<double>("CTSUBJ"));
            eliData[key].ELIWithheld += taxes.Sum(r => r.Field<double>("CTAMT"));
        }

        /// <summary>
        /// Adds the year's amounts of the company's local Aatrix groups to the employee's ELI data (W-2).
        /// </summary>
        private void BuildCustomELIDataForEmployee(string strCheckDate, ref Dictionary<string, ELIData> eliData, DataRow employeeRow,
            DataTable employeePayTable, DataTable employeeFringeTable, DataTable employeeDeductionTable, DataTable employeeTaxTable,
            PRFormulaEvaluator formulaEvaluator, DataTable aatrixTaxTypeTable)
        {
            if (_customCalcDictionary2 == null || aatrixTaxTypeTable == null)
            {
                return;
            }
            string employee = employeeRow.Field<string>("EMPID");
            // IsLocalTaxType picks the groups by their PIM code in the Aatrix tax type table.
            foreach (KeyValuePair<uint, CustomCalculation2> calc in _customCalcDictionary2.Where(c => IsLocalTaxType(aatrixTaxTypeTable, c.Key)))
            {
                double dWithheld = 0, dTotalWages = 0, dTaxableWages = 0;
                // Current-year amounts are used whatever _bCurrentYear holds, unlike the ESI
                // builder.
                GetCustomCurrentYearAmountsForEmployee(employee, calc.Value.State, ref dTotalWages, ref dTaxableWages, ref dWithheld, calc.Value, employeePayTable, employeeFringeTable, employeeDeductionTable, employeeTaxTable, formulaEvaluator);
                if (dWithheld != 0 || dTaxableWages != 0)
                {
                    // Assignment replaces any earlier entry under the W-2 key of date, employee
                    // and group. Groups with neither withheld tax nor taxable wages get no entry.
                    eliData[BuildELIDataKeyForW2(strCheckDate, employee, calc.Value.GroupIdentifier)] = new ELIData { ELIEmployeeID = employee, ELICheckDate = strCheckDate, ELIPIMID = calc.Key,
                        ELIState = calc.Value.State, ELITotalWages = dTotalWages, ELITaxableWages = dTaxableWages, ELIWithheld = dWithheld, ELIPayPeriodEnd = strCheckDate };
                }
            }
        }

        /// <summary>
        /// Adds a check's amounts of the company's local Aatrix groups to the ELI data of its check date.
        /// </summary>
        private void BuildCustomELIDataForCheckRow(string strCheckDate, string strPeriodEndDate, ref Dictionary<string, ELIData> eliData, DataRow checkRow, PRQueryManager qm)
        {
            if (_customCalcDictionary2 == null || qm.AatrixTaxTypeTable == null)
            {
                return;
            }
            string employee = checkRow.Field<string>("CKEMPID");
            // Matches this one check: the employee, the period end date and the check's sequence
            // number as CTCSEQ.
            string checkFilter = "CTEMPID = '" + Setup.MakeStringSafeForSQL(employee) + "' AND CTPEDT = #" + strPeriodEndDate + "# AND CTCSEQ = " + checkRow.Field<short>("CKCSEQ");
            foreach (KeyValuePair<uint, CustomCalculation2> calc in _customCalcDictionary2.Where(c => IsLocalTaxType(qm.AatrixTaxTypeTable, c.Key)))
            {
                // The filter runs once per group, and tax ids are matched exactly against the
                // group's list.
                DataRow[] taxes = qm.CheckTaxTable.Select(checkFilter).Where(r => calc.Value.TaxIds.Contains(r.Field<string>("CTTXID"))).ToArray();
                if (taxes.Length == 0)
                {
                    continue;
                }
                // Keyed by check date, period end, employee and group, so several checks of one
                // date and period add into one entry.
                string key = BuildELIDataKey(strCheckDate, strPeriodEndDate, employee, calc.Value.GroupIdentifier);
                if (!eliData.ContainsKey(key))
                {
                    // The entry takes the group's PIM code and state, and its pay period start
                    // stays unset.
                    eliData.Add(key, new ELIData { ELIEmployeeID = employee, ELICheckDate = strCheckDate, ELIPIMID = calc.Key, ELIState = calc.Value.State, ELIPayPeriodEnd = strPeriodEndDate });
                }
                eliData[key].ELITotalWages += taxes.Sum(r => r.Field<double>("CTTXBL"));
                eliData[key].ELITaxableWages += taxes.Sum(r => r.Field<double>("CTSUBJ"));
                eliData[key].ELIWithheld += taxes.Sum(r => r.Field<double>("CTAMT"));
            }
        }

        private void CreateELIRecord(ELIData eliData, ref List<string> eliRecords)
        {
            ELIMap eli = new ELIMap();
            eli.SetData(eELI.STATE, eliData.ELIState);
            eli.SetData(eELI.CHECK_DATE, eliData.ELICheckDate);
            eli.SetData(eELI.PIM_ID, eliData.ELIPIMID.ToString(CultureInfo.InvariantCulture));
            eli.SetData(eELI.TOTAL_WAGES_AND_TIPS, Amount(eliData.ELITotalWages));
            eli.SetData(eELI.TAXABLE_WAGES_AND_TIPS, Amount(eliData.ELITaxableWages));
            eli.SetData(eELI.AMOUNT, Amount(eliData.ELIWithheld));
            eli.SetData(eELI.HOURS, Amount(eliData.ELIHours));
            eli.SetData(eELI.DAYS, Amount(eliData.ELIDays));
            eli.SetData(eELI.WEEKS, Amount(eliData.ELIWeeks));
            eli.SetData(eELI.PAY_PERIOD_START, eliData.ELIPayPeriodStart);
            eli.SetData(eELI.PAY_PERIOD_END, eliData.ELIPayPeriodEnd);
            eli.SetData(eELI.ACCOUNT_NUMBER, eliData.ELIAccountNumber);
            eliRecords.Add(Assembler.GenerateRecordFile(Assembler.eRecordType.ELI, eli));
        }

        #endregion

        #region CSI

        /// <summary>
        /// Keeps the company's rate of a check's state tax for the period (one CSI per PIM code).
        /// </summary>
        private void BuildCSIDataForCheckTaxRow(string strPeriodEndDate, ref Dictionary<string, CSIData> csiData, DataRow checkTaxRow, DataTable systemTaxes, DataTable masterTaxes)
        {
            if (checkTaxRow.Field<Int16>("CTLEV") == StateTaxLevel)
            {
                // AddCSIData keeps only the first tax row of a period and PIM code, so later rows
                // of that pair change nothing.
                AddCSIData(strPeriodEndDate, csiData, checkTaxRow.Field<string>("CTTXID"), systemTaxes, masterTaxes);
            }
        }

        /// <summary>
        /// Keeps the company's rate of an employee's state tax for the year (W-2).
        /// </summary>
        private void BuildCSIDataForEmployeeTaxRow(string strPeriodEndDate, Dictionary<string, CSIData> csiData, DataRow employeeTaxRow, DataTable systemTaxes, DataTable masterTaxes)
        {
            if (employeeTaxRow.Field<Int16>("ETLEV") == StateTaxLevel)
            {
                AddCSIData(strPeriodEndDate, csiData, employeeTaxRow.Field<string>("ETTXID"), systemTaxes, masterTaxes);
            }
        }

        /// <summary>
        /// The rate is the company's own rate of the tax (its last TRRATE dated by the period end), else the tax's percent.
        /// </summary>
        private void AddCSIData(string strPeriodEndDate, Dictionary<string, CSIData> csiData, string taxID, DataTable systemTaxes, DataTable masterTaxes)
        {
            uint pimID = GetPIMIDFromTaxID(taxID);
            string key = BuildCSIDataKey(strPeriodEndDate, pimID);
            // The key is period end and PIM code, so two tax ids with one PIM code share a CSI
            // entry and the first one's rate stays.
            if (pimID == 0 || csiData.ContainsKey(key))
            {
                return;
            }
            string tax = Setup.MakeStringSafeForSQL(taxID);
            // The company rate is the tax's TRRATE row with the latest TRDATE on or before the
            // period end. With no such row, or no master table, the system TXPCT is used, else 0.
            DataRow rate = masterTaxes == null ? null : masterTaxes.Select("TRTXID = '" + tax + "' AND TRDATE <= #" + strPeriodEndDate + "#", "TRDATE DESC").FirstOrDefault();
            DataRow systemTax = systemTaxes.Select("TXID = '" + tax + "'").FirstOrDefault();
            // The state is the tax id's first two characters, e.g. GASIT gives GA, so a tax id
            // needs at least two characters or Substring throws.
            csiData.Add(key, new CSIData { CSIState = taxID.Substring(0, 2), CSICheckDate = strPeriodEndDate, CSIPIMID = pimID,
                CSIRate = rate != null ? rate.Field<double>("TRRATE") : systemTax != null ? systemTax.Field<double>("TXPCT") : 0 });
        }

        private void CreateCSIRecord(CSIData csiData, ref List<string> csiRecords)
        {
            CSIMap csi = new CSIMap();
            csi.SetData(eCSI.STATE, csiData.CSIState);
            csi.SetData(eCSI.CHECK_DATE, csiData.CSICheckDate);
            csi.SetData(eCSI.PIM_ID, csiData.CSIPIMID.ToString(CultureInfo.InvariantCulture));
            // The rate is written with up to five decimals and no trailing zeros: 0.034 gives
            // 0.034, 5 gives 5 and 0.0123456 gives 0.01235.
            csi.SetData(eCSI.RATE, csiData.CSIRate.ToString("0.#####", CultureInfo.InvariantCulture));
            csiRecords.Add(Assembler.GenerateRecordFile(Assembler.eRecordType.CSI, csi));
        }

        #endregion

        #region Certified payroll

        /// <summary>
        /// The certified payroll (DOL) forms of a pay period: a CJI record for each certified project chosen in the wizard (JSELECT),
        /// a CFB record for each fringe not paid in cash, then for each employee who worked on them his EMP record, an EJW
        /// record for each check, project and work class (hours by day of the week) and an EFB record for each fringe.
        /// </summary>
        public void RunDOLReport(string reportingState, PRQueryManager qm, string endDate, int payFrequency, int payWeek, string actualFormName)
        {
            _reportingState = reportingState;
            _formName = actualFormName;
            // A job table already loaded in the query manager is reused; otherwise the job records
            // are read with true.
            DataTable projects = qm.JobTable ?? qm.GetJobRecords(true);
            // Without a JSELECT column every project counts as selected. Selected projects are
            // sorted by JOB, and that order numbers them.
            DataRow[] selectedProjects = projects.Select(projects.Columns.Contains("JSELECT") ? "JSELECT = true" : "", "JOB");
            // Every job of GetJobRecords(false) maps to "0", then each selected one maps to its
            // 1-based position: selected A and B become "1" and "2". A JOB value repeated in those
            // records makes ToDictionary throw.
            cjiProjects = qm.GetJobRecords(false).AsEnumerable().ToDictionary(r => r.Field<string>("JOB"), r => "0");
            for (int i = 0; i < selectedProjects.Length; i++)
            {
                cjiProjects[selectedProjects[i].Field<string>("JOB")] = (i + 1).ToString(CultureInfo.InvariantCulture);
            }
            // The check tables for the period end must be built before the CheckTable,
            // CheckTaxTable and other Select calls below read them.
            qm.BuildCheckTables(endDate);
            qm.FillEmployeeDetailTables();
            DataTable systemTax = qm.GetSystemTaxTable();
            DataTable systemFringes = qm.GetSystemFringeTable();
            DataTable certifiedClasses = qm.GetCertifiedClassRecords();
            // True only for pay frequency 2 on pay week 1; the flag is handed to
            // BuildEJWDataForCheckRow.
            bool reportFirstWeek = payFrequency == 2 && payWeek == 1;

            // The output file is replaced.
            AatrixUniversalFile auf = new AatrixUniversalFile(m_outputPath, m_key);
            auf.WriteAufHeader(VER, DAT);
            // CreateCMPRecord is given the count of all rows in the employee table, including
            // employees skipped later.
            auf.WriteAufRecord(Assembler.GenerateRecordFile(Assembler.eRecordType.CMP, qm.CreateCMPRecord(qm.EmployeeTable.Rows.Count)));
            for (int i = 0; i < selectedProjects.Length; i++)
            {
                CJIMap cji = new CJIMap();
                // The CJI job id is the project's position plus one, the same number cjiProjects
                // gives it, so EJW data built with that number matches its CJI.
                cji.SetData(eCJI.JOB_ID, (i + 1).ToString(CultureInfo.InvariantCulture));
                cji.SetData(eCJI.PROJECT_NAME, selectedProjects[i].Field<string>("JDESC"));
                cji.SetData(eCJI.PROJECT_NUMBER, selectedProjects[i].Field<string>("JOB"));
                cji.SetData(eCJI.LOCATION, selectedProjects[i].Field<string>("JCITY") + ", " + selectedProjects[i].Field<string>("JSTATE"));
                auf.WriteAufRecord(Assembler.GenerateRecordFile(Assembler.eRecordType.CJI, cji));
            }
            // Fringes of FTYPE 1 are left out, and a fringe's CFB and EFB id is its 1-based place
            // in this list. With F1 of type 1, F2 and F3, F2 gets 1 and F3 gets 2, while a check
            // fringe of F1 gets 0 because IndexOf returns -1.
            List<string> fringeIds = systemFringes.AsEnumerable().Where(r => r.Field<short>("FTYPE") != 1).Select(r => r.Field<string>("FFRGID")).ToList();
            foreach (DataRow fringe in systemFringes.AsEnumerable().Where(r => r.Field<short>("FTYPE") != 1))
            {
                CFBMap cfb = new CFBMap();
                cfb.SetData(eCFB.FRINGE_BENEFIT_ID, (fringeIds.IndexOf(fringe.Field<string>("FFRGID")) + 1).ToString(CultureInfo.InvariantCulture));
                cfb.SetData(eCFB.BENEFIT_TYPE, fringe.Field<string>("FFRGID"));
                cfb.SetData(eCFB.BENEFIT_NAME, fringe.Field<string>("FDESC"));
                auf.WriteAufRecord(Assembler.GenerateRecordFile(Assembler.eRecordType.CFB, cfb));
            }

            foreach (DataRow employeeRow in qm.EmployeeTable.Select("", "EMPID"))
            {
                // The id passed through MakeStringSafeForSQL goes into the DataTable filters,
                // while CreateEMPRecord gets the raw id.
                string employee = Setup.MakeStringSafeForSQL(employeeRow.Field<string>("EMPID"));
                EMPMap empMap = CreateEMPRecord(employeeRow.Field<string>("EMPID"), qm.EmployeeTable, qm);
                Dictionary<string, EJWData> ejwData = new Dictionary<string, EJWData>();
                Dictionary<string, ClassRate> classRates = new Dictionary<string, ClassRate>();
                Dictionary<string, EFBData> efbData = new Dictionary<string, EFBData>();
                foreach (DataRow checkRow in qm.CheckTable.Select("CKEMPID = '" + employee + "'", "CKDATE"))
                {
                    // The invariant short date pattern gives MM/dd/yyyy.
                    string checkDate = checkRow.Field<DateTime>("CKDATE").ToString("d", CultureInfo.InvariantCulture);
                    // {0} takes each table's column prefix. With employee E1 and sequence 3,
                    // "DDEMPID = " plus the format for DD reads DDEMPID = 'E1' AND DDCSEQ = 3.
                    string checkFilter = "'" + employee + "' AND {0}CSEQ = " + checkRow.Field<short>("CKCSEQ");
                    foreach (DataRow project in selectedProjects)
                    {
                        string job = Setup.MakeStringSafeForSQL(project.Field<string>("JOB"));
                        DataRow[] distributions = qm.CheckDailyDistTable.Select("DDEMPID = " + string.Format(checkFilter, "DD") + " AND DDJOB = '" + job + "'");
                        // A check with no daily distribution on a project gives that project
                        // neither EJW hours nor tax amounts.
                        if (distributions.Length == 0)
                        {
                            continue;
                        }
                        // A selected project's number is its position, 1 or more.
                        int jobId = int.Parse(cjiProjects[project.Field<string>("JOB")], CultureInfo.InvariantCulture);
                        DataRow[] times = qm.CheckTimeTable.Select("TEMPID = " + string.Format(checkFilter, "T") + " AND TJOB = '" + job + "' AND TPEDT = #" + endDate + "#");
                        BuildEJWDataForCheckRow(certifiedClasses, times, qm.EmployeePayTable, jobId, checkDate, ref ejwData, checkRow, distributions, ref classRates, reportFirstWeek);
                        // The check's tax rows are handed over once for each project it worked on,
                        // each time with that project's job id.
                        foreach (DataRow taxRow in qm.CheckTaxTable.Select("CTEMPID = " + string.Format(checkFilter, "CT") + " AND CTPEDT = #" + endDate + "#"))
                        {
                            BuildEJWDataForCheckTaxRow(systemTax, employeeRow.Field<string>("EMPID"), jobId, checkDate, ref ejwData, taxRow, empMap, qm.EmployeeStateTable);
                        }
                    }
                    // Fringes are collected per check, whatever the projects. An employee with
                    // fringes but no project work still gets no records, as the check below drops
                    // them.
                    foreach (DataRow fringeRow in qm.CheckFringeTable.Select("CFEMPID = " + string.Format(checkFilter, "CF") + " AND CFPEDT = #" + endDate + "#"))
                    {
                        BuildEFBDataForCheckFringeRow(systemFringes, ref efbData, fringeRow, fringeIds.IndexOf(fringeRow.Field<string>("CFFRGID")) + 1);
                    }
                }
                // With no EJW data no EMP record is written, and the employee's collected EFB data
                // is dropped.
                if (ejwData.Count == 0)
                {
                    continue;
                }
                HasRecords = true;
                // The EMP record goes through StripAndWriteEMPToAUF before the employee's EJW and
                // EFB records, which follow as one batch.
                StripAndWriteEMPToAUF(auf, Assembler.GenerateRecordFile(Assembler.eRecordType.EMP, empMap));
                List<string> records = new List<string>();
                foreach (EJWData ejw in ejwData.Values)
                {
                    // FICA is derived just before writing, as Social Security plus Medicare: 62.00
                    // and 14.50 give 76.50.
                    ejw.EJWFICA = ejw.EJWSocialSecurity + ejw.EJWMedicare;
                    CreateEJWRecord(ejw, ref records);
                }
                foreach (EFBData efb in efbData.Values)
                {
                    EFBMap efbMap = new EFBMap();
                    efbMap.SetData(eEFB.FRINGE_BENEFIT_ID, efb.EFBFringeBenefitId.ToString(CultureInfo.InvariantCulture));
                    efbMap.SetData(eEFB.AMOUNT, Amount(efb.EFBAmount));
                    efbMap.SetData(eEFB.BASIS_HOURS, Amount(efb.EFBBasisHours));
                    efbMap.SetData(eEFB.PAYMENT_METHOD, efb.EFBPaymentMethod);
                    records.Add(Assembler.GenerateRecordFile(Assembler.eRecordType.EFB, efbMap));
                }
                auf.WriteAufRecord(records);
            }
            // The file is closed only here, after the last employee.
            auf.CloseAufFile();
        }

        /// <summary>
        /// Writes an EJW record: each field takes the EJW data's value of its name.
        /// </summary>
        private void CreateEJWRecord(EJWData ejwData, ref List<string> ejwRecords)
        {
            EJWMap ejw = new EJWMap();
            foreach (eEJW field in Enum.GetValues(typeof(eEJW)))
            {
                // The property name is EJW plus the field name without underscores, matched in any
                // casing, so a field X_Y reads property EJWXY.
                PropertyInfo property = typeof(EJWData).GetProperty("EJW" + field.ToString().Replace("_", ""), BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                // A field with no matching property gets null, which Convert.ToString writes as an
                // empty string.
                object value = property == null ? null : property.GetValue(ejwData, null);
                // Doubles become two-decimal amounts, bools become X or empty, and other values
                // become their invariant-culture text.
                ejw.SetData(field, value is double ? Amount((double)value) : value is bool ? ((bool)value ? "X" : "") : Convert.ToString(value, CultureInfo.InvariantCulture));
            }
            ejwRecords.Add(Assembler.GenerateRecordFile(Assembler.eRecordType.EJW, ejw));
        }

        #endregion

        private static string Amount(double value)
        {
            // F02 gives two decimals with an invariant point: 1234.5 becomes 1234.50 and -25
            // becomes -25.00.
            return value.ToString("F02", CultureInfo.InvariantCulture);
        }
    }
}
