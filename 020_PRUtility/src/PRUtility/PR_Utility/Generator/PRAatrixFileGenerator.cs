/*
 * Collects payroll check, check-tax and employee-tax rows into keyed dictionaries of ESIData,
 * ELIData and GENData entries for the Aatrix generator. Level 2 check-tax rows feed ESIData and
 * level 3 rows feed ELIData. Employee rows and employee-tax rows feed one GENData entry per check
 * date and employee. Builders create an entry on first sight of its key and then only add to it,
 * so repeated calls sum. The GEN tax-row and custom-box methods never create entries, so
 * BuildGENDataForEmployeeRow must run first. Shared fields _bCurrentYear, _formName and
 * _selectedSystemW2SetupRow pick year columns, form branches and box formulas.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using Sage.Data.CRE;
using Sage.STO.AatrixIntegration;
using Sage.STO.AatrixIntegration.Assemblers;
using Sage.STO.AatrixQueryManager;


using PRUtility.Constants;

namespace PRUtility
{
	#region PayrollAatrixFileGenerator

	/// <summary>
	/// Generator class for generating Atrix files
	/// </summary>
	partial class PRAatrixFileGenerator:AatrixUtility.AatrixFileGenerator
	{

		#region Private Method Declarations (Payroll)

        /// <summary>
        /// Adds one check-tax row to the ESIData entry for its check date, period end, employee and
        /// tax ID; rows whose CTLEV is not 2 are ignored. The entry is created on first use with a
        /// pay period derived from the check row, then wages, withholding, hours, days and weeks
        /// are summed into it. For some CT and MN forms the row is also passed to
        /// AccumulateOtherStatesGrossWages, which expects the entry to exist under the same key.
        /// </summary>
        private void BuildESIDataForCheckTaxRow( string strCheckDate,  string strPeriodEndDate, 
            ref Dictionary<string, ESIData> esiData, DataRow checkRow, DataRow checkTaxRow, PRQueryManager qm,  string strResidenceState)
        {
            if (checkTaxRow.Field<Int16>("CTLEV") == 2)
            {
                string employee = checkRow.Field<string>("CKEMPID");
                // The escaped ID is only for DataTable.Select filters in GetOtherHours and
                // AddMDLocalTaxesForCheck; the raw ID is stored in the entry and used in the key.
                string employeeSQL = Setup.MakeStringSafeForSQL(employee);
                string stateID = checkTaxRow.Field<string>("CTTXID");
                // Same layout BuildELIDataKey produces; AccumulateOtherStatesGrossWages depends on
                // the tax ID being the key's suffix when it strips it off. Upper-casing makes
                // employee IDs that differ only in case share one entry.
                string key = strCheckDate + strPeriodEndDate + employee.ToUpper() + stateID;
                // A PIM ID of 0 skips all accumulation below, but the CT/MN resident-state step
                // after it still runs.
                uint nPIMID = GetPIMIDFromTaxID(stateID);


                // An excluded PIM ID returns before anything is recorded, including the
                // resident-state step.
                if (ESINotApplicable(nPIMID))
                { return; }
                if (nPIMID > 0)
                {



                    if (esiData.ContainsKey(key) == false)
                    {
                        ESIData entry = new ESIData();
                        esiData.Add(key, entry);
                        esiData[key].ESIEmployeeID = employee;
                        esiData[key].ESICheckDate = strCheckDate;
                        esiData[key].ESIPIMID = nPIMID;
                        // Only the first two characters of the tax ID are kept as the state, and
                        // the MN/WA test below compares against them; a tax ID shorter than two
                        // characters throws here.
                        esiData[key].ESIState = stateID.Substring(0, 2);

                        // Holds the period end first and is then moved back to the period start;
                        // it stays at DateTime's default when CKPEDT is null.
                        DateTime employmentPeriodStart = (default(DateTime));
                        if (!DBNull.Value.Equals(checkRow["CKPEDT"]))
                        {
                            employmentPeriodStart = checkRow.Field<DateTime>("CKPEDT");
                            esiData[key].ESIPayPeriodEnd = employmentPeriodStart.ToString("d", System.Globalization.CultureInfo.InvariantCulture);
                        }

                        if (!DBNull.Value.Equals(checkRow["CKPERS"]))
                        {
                            byte payFrequency = checkRow.Field<Byte>("CKPERS");
                            // CKPERS is used as periods per year and the integer division
                            // truncates toward zero: for 26, -365/26 is -14, plus 1 gives -13, so
                            // the start is 13 days before the end (a 14-day inclusive period); for
                            // 52 it is 6 days before. A CKPERS of 0 throws DivideByZeroException.
                            employmentPeriodStart = employmentPeriodStart.AddDays((-365 / payFrequency) + 1);
                            esiData[key].ESIPayPeriodStart = employmentPeriodStart.ToString("d", System.Globalization.CultureInfo.InvariantCulture);
                        }
                    }

                    /* 114548- Ensure that Total Hours is calculated differently for QCT and QCW file (and other files)*/
                    esiData[key].ESITotalWages += checkTaxRow.Field<double>("CTTXBL");
                    // CTSUBJ goes to taxable wages and CTAMT to withheld; like CTTXBL to total
                    // wages above, they are added on every call, so rows sharing a key sum
                    // together.
                    esiData[key].ESITaxableWages += checkTaxRow.Field<double>("CTSUBJ");
                    esiData[key].ESIWithheld += checkTaxRow.Field<double>("CTAMT");
                    // Tax IDs containing SUI_E take hours and weeks from the tax row itself; all
                    // others take them from the check row.
                    if (stateID.Contains("SUI_E"))
                    {
                        double dHours = checkTaxRow.Field<double>("CTSUIH");
                        esiData[key].ESIHours += dHours;
                        // Days are counted only when this row reports hours, so a SUI_E row with
                        // zero hours adds no days.
                        if (dHours > 0)
                            esiData[key].ESIDays += checkRow.Field<Int16>("CKDAYS");
                        esiData[key].ESIWeeks += checkTaxRow.Field<double>("CTSUIW");

                        
                        // For MN and WA the hours of the other system pay codes are added too, but
                        // only when SystemPayTable has rows.
                        if ((esiData[key].ESIState == "MN" || esiData[key].ESIState == "WA") && (qm.SystemPayTable != null && qm.SystemPayTable.Rows.Count > 0))
                        {
                            esiData[key].ESIHours += GetOtherHours(qm, employeeSQL, strPeriodEndDate, checkTaxRow.Field<Int16>("CTCSEQ"));
                        }

                    }
                    else
                    {
                        // Regular plus overtime hours of the check, e.g. 80 and 4 add 84; each
                        // non-SUI_E row with this key adds them again.
                        double dHours = checkRow.Field<double>("CKREGH") + checkRow.Field<double>("CKOTH");
                        esiData[key].ESIHours += dHours;
                        esiData[key].ESIDays += checkRow.Field<Int16>("CKDAYS");
                        esiData[key].ESIWeeks += checkRow.Field<double>("CKWEEKS");
                        // This PIM ID also adds the check's local taxes through
                        // AddMDLocalTaxesForCheck, which gets the same dictionary and key and uses
                        // the check row's CKCSEQ as sequence.
                        if (nPIMID == 1019u)
                        {
                            AddMDLocalTaxesForCheck(qm, employeeSQL, strPeriodEndDate, checkRow.Field<Int16>("CKCSEQ"),ref esiData, key);
                        }

                        /* 114548- Ensure that Total Hours is calculated differently for QCT and QCW file (and other files)*/
                        if (PimsThatNeedOtherPayIdHours((PRUtility.Constants.PimCode)(int)nPIMID))
                        {

                            // For PIM IDs accepted by PimsThatNeedOtherPayIdHours (the ID is cast
                            // to int and then PimCode), the other-pay-code hours are added when
                            // SystemPayTable has rows.
                            if (qm.SystemPayTable != null && qm.SystemPayTable.Rows.Count > 0)
                            {
                                esiData[key].ESIHours += GetOtherHours(qm, employeeSQL, strPeriodEndDate, checkTaxRow.Field<Int16>("CTCSEQ"));
                            }

                        }

                    }
                }

                /* Task 124133 Start: If form name is CT-941 then also calculate SWH wages in order to generate QCT file for QuickEntry CT-941 SWH wages tax payment*/
                /* Task 341125 Start: If form name is MN-941 then also calculate SWH wages in order to generate QCT file for QuickEntry MN-941 SWH wages tax payment*/
                if(
                  (_formName.Equals("CT_CT-941_FORM") || _formName.Equals("CT_CT-W3_FORM"))
                  && (stateID != "CTSWH") && (checkTaxRow.Field<string>("CTRESST").Equals("CT"))
                  || _formName.Equals("MN_EFILE_QTR_WH") && ( stateID != "MNSWH") && checkTaxRow.Field<string>("CTRESST").Equals("MN")
                )
                {
                    // Reached for CT_CT-941_FORM or CT_CT-W3_FORM with a CT resident row that is
                    // not CTSWH, or for MN_EFILE_QTR_WH with an MN resident row that is not MNSWH;
                    // && binds tighter than ||, so each form pairs only with its own state. It
                    // also runs when the PIM ID is 0, and then no entry exists under key, so the
                    // callee throws.
                    AccumulateOtherStatesGrossWages(qm.GetSystemTaxTable(), employee, stateID, ref esiData, checkRow, checkTaxRow, key, checkTaxRow.Field<string>("CTRESST"));
                }
                /* Task 124133 End */

            }
        }

        /// <summary>
        /// True only for PIM ID 5666, which BuildESIDataForCheckTaxRow skips; every other ID, 0
        /// included, gives false.
        /// </summary>
        private bool ESINotApplicable(uint nPIMID)
        {
            if (nPIMID == 5666u)
            { return true; }
            else
            { return false; }
        }

        /// <summary>
        /// Method name :AccumulateOtherStatesGrossWages
        /// Accumulate the total gross wages, as well as taxable wages, for other states to display on the CCT’s 'Total wage paid each employee' box. 
        /// </summary>
        /// <param name="systemTaxes">All System Taxes</param>
        /// <param name="taxId">Resident Tax Id</param>
        /// <param name="esiData">esiData</param>
        /// <param name="checkRow">checkRow</param>
        /// <param name="checkTaxRow">checkTaxRow</param>
        /// <param name="esiStateKey">esiStateKey</param>
        /// <returns></returns>
        private double AccumulateOtherStatesGrossWages(DataTable systemTaxes, string strEmployee, string taxId,ref Dictionary<string, ESIData> esiData, DataRow checkRow, 
            DataRow checkTaxRow, string esiStateKey, string strResidentState)
        {
            var grossWages = 0.0;
            
      
            // Proceeds only when the system tax table holds this tax ID with TXTYPE 1; otherwise
            // esiData is left as is. The ID is escaped because it is spliced into a
            // DataTable.Select filter.
            if (systemTaxes.Select("TXID = '" + Setup.MakeStringSafeForSQL(taxId) + "' AND TXTYPE = 1").Length > 0)
            {

                var checkDate = string.Empty;
                // The originating entry must already exist: a missing key throws
                // KeyNotFoundException, which gets the key, employee, resident state and tax ID
                // added to its Data and is rethrown with its stack trace intact.
                try
                {
                    checkDate = esiData[esiStateKey].ESICheckDate;
                }catch(Exception ex)
                {
                    ex.Data.Add("AccumulateOtherStatesGrossWages_esiStateKey", string.IsNullOrEmpty(esiStateKey) ? "" : esiStateKey);
                    ex.Data.Add("Employee", string.IsNullOrEmpty(strEmployee) ? "" : strEmployee);
                    ex.Data.Add("ResidentState", string.IsNullOrEmpty(strResidentState) ? "" : strResidentState);
                    ex.Data.Add("TaxID", string.IsNullOrEmpty(taxId) ? "" : taxId);
                    throw;
                }

                // Replaces the tax ID suffix of the originating key with the resident state plus
                // SWH, keeping the check date, period end and employee prefix; esiStateKey must
                // therefore end with taxId. For key "D1P1EMP7NYSUI_E", tax ID "NYSUI_E" and
                // resident state CT, the prefix "D1P1EMP7" becomes "D1P1EMP7CTSWH".
                var key = esiStateKey.Substring(0, esiStateKey.Length - taxId.Length)
                	+ strResidentState + "SWH";
                //114548 Updte for residence tax wh code from Employee state tax if available
                uint nPIMID = GetPIMIDFromTaxID(strResidentState + "SWH");
                // The resident-state entry is kept only when its SWH tax ID maps to a nonzero PIM
                // ID.
                if (nPIMID > 0)
                {
                    if (esiData.ContainsKey(key) == false)
                    {
                        ESIData entry = new ESIData();
                        esiData.Add(key, entry);
                        esiData[key].ESIEmployeeID = strEmployee;
                        esiData[key].ESICheckDate = checkDate;
                        esiData[key].ESIPIMID = nPIMID;
                        esiData[key].ESIState = strResidentState;
                        // The pay period is copied from the originating entry, so both entries
                        // report the same period.
                        esiData[key].ESIPayPeriodEnd = esiData[esiStateKey].ESIPayPeriodEnd;
                        esiData[key].ESIPayPeriodStart = esiData[esiStateKey].ESIPayPeriodStart;
                    }
                   
                    // Only total and taxable wages move to the resident-state entry; withholding,
                    // hours, days and weeks stay on the originating state's entry.
                    esiData[key].ESITotalWages += checkTaxRow.Field<double>("CTTXBL");
                    esiData[key].ESITaxableWages += checkTaxRow.Field<double>("CTSUBJ");
                }
            }
            return grossWages;
        }

        /// <summary>
        ///Method name:GetOtherHours
        ///Other hours for ESIData
        /// </summary>
        /// <param name="queryManager">queryManager</param>
        /// <param name="strEmployee">strEmployee</param>
        /// <param name="strPeriodEndDate">strPeriodEndDate</param>
        /// <param name="checkSequence">checkSequence</param>
        /// <returns></returns>
        private double GetOtherHours(PRQueryManager queryManager, string strEmployee, string strPeriodEndDate, Int16 checkSequence)
        {
            // Sums CPUNITS from CheckPayTable over every system pay code for one employee, period
            // end and check sequence; gives 0 when CheckPayTable is null or nothing matches.
            double otherHours = 0;
            // Select() with no filter returns every row, so every system pay code is tried in
            // turn.
            DataRow[] payCodes = queryManager.SystemPayTable.Select();
           
            

            foreach (DataRow payCode in payCodes)
            {
                if (queryManager.CheckPayTable != null)
                {
                    var payId = Setup.MakeStringSafeForSQL(payCode["PPAYID"].ToString());
                    // strEmployee is spliced in as given, so callers pass an ID already escaped.
                    // The period end sits between # marks, the DataTable expression form of a date
                    // literal, so it must be a date string that parser accepts.
                    var selectExpr = "CPEMPID = '" + strEmployee + "' AND CPPEDT = #" + strPeriodEndDate + "#";
                    selectExpr += " AND CPCSEQ = " + checkSequence + " AND CPPAYID = '" + payId + "'";
                    
                    var checkPayRow = queryManager.CheckPayTable.Select(selectExpr, "CPEMPID");

                    foreach (var payRow in checkPayRow)
                    {
                        // The unboxing cast needs CPUNITS to hold a double; any other stored type
                        // or DBNull throws InvalidCastException.
                        otherHours += (double)payRow["CPUNITS"];
                    }
                }
            }
            return otherHours;
        }


        /// <summary>
        /// Follows the ESI builder for check-tax rows at level 3, keyed by BuildELIDataKey. Unlike
        /// that path it has no PIM exclusion, keeps the whole tax ID as ELIState, adds no
        /// other-pay-code or local-tax hours and has no resident-state step.
        /// </summary>
        private void BuildELIDataForCheckTaxRow(string strCheckDate, string strPeriodEndDate,
            ref Dictionary<string, ELIData> eliData, DataRow checkRow, DataRow checkTaxRow)
        {
            if (checkTaxRow.Field<Int16>("CTLEV") == 3)
            {
                string employee = checkRow.Field<string>("CKEMPID");
                string taxID = checkTaxRow.Field<string>("CTTXID");
                string key = BuildELIDataKey(strCheckDate, strPeriodEndDate, employee, taxID);
                uint nPIMID = GetPIMIDFromTaxID(taxID);

                if (nPIMID > 0)
                {

                    if (eliData.ContainsKey(key) == false)
                    {
                        ELIData entry = new ELIData();
                        eliData.Add(key, entry);
                        eliData[key].ELIEmployeeID = employee;
                        eliData[key].ELICheckDate = strCheckDate;
                        eliData[key].ELIPIMID = nPIMID;
                        eliData[key].ELIState = taxID;

                        DateTime employmentPeriodStart = (default(DateTime));
                        if (!DBNull.Value.Equals(checkRow["CKPEDT"]))
                        {
                             employmentPeriodStart = checkRow.Field<DateTime>("CKPEDT");
                             eliData[key].ELIPayPeriodEnd = employmentPeriodStart.ToString("d", System.Globalization.CultureInfo.InvariantCulture);
                        }

                        if (!DBNull.Value.Equals(checkRow["CKPERS"]))
                        {
                            byte payFrequency = checkRow.Field<byte>("CKPERS");
                            // Same period arithmetic as the ESI path: with CKPERS 12, -365/12
                            // truncates to -30, plus 1 gives -29, so the start is 29 days before
                            // the end.
                            employmentPeriodStart = employmentPeriodStart.AddDays((-365 / payFrequency) + 1);
                             eliData[key].ELIPayPeriodStart = employmentPeriodStart.ToString("d", System.Globalization.CultureInfo.InvariantCulture);
                        }
                    }

                    /* 114548- Ensure that Total Hours is calculated differently for QCT and QCW file (and other files)*/
                    eliData[key].ELITotalWages += checkTaxRow.Field<double>("CTTXBL");
                    // Every level 3 row with this key adds again, so the entry totals all of the
                    // check's rows for this tax ID.
                    eliData[key].ELITaxableWages += checkTaxRow.Field<double>("CTSUBJ");
                    eliData[key].ELIWithheld += checkTaxRow.Field<double>("CTAMT");
                    if (taxID.Contains("SUI_E"))
                    {
                        double dHours = checkTaxRow.Field<double>("CTSUIH");
                        eliData[key].ELIHours += dHours;
                        // As on the ESI path, days are counted only when the tax row reports SUI
                        // hours.
                        if (dHours > 0)
                            eliData[key].ELIDays += checkRow.Field<Int16>("CKDAYS");
                        eliData[key].ELIWeeks += checkTaxRow.Field<double>("CTSUIW");
                    }
                    else
                    {
                        double dHours = checkRow.Field<double>("CKREGH") + checkRow.Field<double>("CKOTH");
                        eliData[key].ELIHours += dHours;
                        eliData[key].ELIDays += checkRow.Field<Int16>("CKDAYS");
                        eliData[key].ELIWeeks += checkRow.Field<double>("CKWEEKS");
                       
                    }
                }

            }
        }

        /// <summary>
        /// Sets the tips total of the employee's GENData entry from the W-2 setup's box 7 field and
        /// type, read through CustomCalculation2. Does nothing when no W-2 setup row is selected.
        /// The entry must already exist, made by BuildGENDataForEmployeeRow for the same check
        /// date.
        /// </summary>
        private void BuildCustomGENDataForEmployee(string strCheckDate, ref Dictionary<string, GENData> genData,
             DataRow employeeRow, DataTable employeePayTable, DataTable employeeFringeTable, DataTable employeeDeductionTable,
            DataTable employeeTaxTable, Interop.PRBusinessLayer.PRFormulaEvaluator formulaEvaluator)
        {
            string employee = employeeRow.Field<string>("EMPID");
            string key = BuildGENDataKeyForW2(strCheckDate, employee);

            if (_selectedSystemW2SetupRow != null)
            {
                /* Box 7 - Social Security Tips*/
                string social_securityWageIdentificationString = _selectedSystemW2SetupRow.Field<string>("WBX7F");

                /* Get Custom calculation for Form Box 7  */

                 string social_securityWageType = _selectedSystemW2SetupRow.Field<string>("WBX7T");

                 double dCustom = 0;
                double dCustomWages = 0;
                double dCustomTips = 0;
                CustomCalculation2 calc2 = new CustomCalculation2(social_securityWageIdentificationString, social_securityWageType);
                // _bCurrentYear picks the year-to-date getter; otherwise the prior-year getter
                // gets the same arguments.
                if (_bCurrentYear)
                {
                    // The state is passed empty. Only dCustomTips is used below; it takes the
                    // getter's withheld slot, where pay, fringe, deduction and formula amounts are
                    // written.
                    GetCustomCurrentYearAmountsForEmployee(employee, "", ref dCustom, ref dCustomWages, ref dCustomTips, calc2, 
                        employeePayTable, employeeFringeTable, employeeDeductionTable, employeeTaxTable, formulaEvaluator);
                }
                else
                {
                    GetCustomPriorYearAmountsForEmployee(employee, "", ref dCustom, ref dCustomWages, ref dCustomTips, calc2, 
                        employeePayTable, employeeFringeTable, employeeDeductionTable, employeeTaxTable, formulaEvaluator);
                }
                try
                {
                    // A missing key throws KeyNotFoundException, which gets the key, employee and
                    // check date in its Data and is rethrown.
                    genData[key].GENSocialTips += dCustomTips;
                }
                catch (Exception ex)
                {
                    ex.Data.Add("BuildCustomGENDataForEmployee_ChkDtEmployeeKey", key);
                    ex.Data.Add("Employee", string.IsNullOrEmpty(employee) ? "" : employee);
                    ex.Data.Add("CheckDate", string.IsNullOrEmpty(strCheckDate) ? "" : strCheckDate);
                    throw;
                }
            }
        }

        /// <summary>
        /// Both EMP builders return a new EMPMap filled by GetEmployeeData; this one passes true as
        /// the last argument and CreateEMPRecord passes false, which is their only difference.
        /// </summary>
        private EMPMap CreateEMPRecordWithHourlyRate(string employeeNumber, DataTable employeeTable, PRQueryManager qm)
        {
            var emp = new EMPMap();
            CRESession session = new CRESession();

            GetEmployeeData(employeeNumber, emp, employeeTable, qm, true);

            return emp;
        }

        private EMPMap CreateEMPRecord(string employeeNumber, DataTable employeeTable, PRQueryManager qm)
        {
            var emp = new EMPMap();
            CRESession session = new CRESession();

            GetEmployeeData(employeeNumber, emp, employeeTable, qm, false);

            return emp;
        }
		
		/// <summary>
		/// Adds one employee-tax row to the employee's GENData entry. Level 1 rows go by tax ID to
		/// the SOC, SOC_E, MED, MEDADDL, MED_E, FWH, FUTA_E and EIC totals. For the GU, VI and PR
		/// W-2 forms, rows at other levels whose tax ID is in customCalc.TaxIds feed the federal
		/// totals. Rows whose entry does not exist yet are ignored.
		/// </summary>
		private void BuildGENDataForEmployeeTaxRow(string strCheckDate, ref Dictionary<string, GENData> genData, 
            DataRow employeeTaxRow, CustomCalculation2 customCalc, Interop.PRBusinessLayer.PRFormulaEvaluator formulaEvaluator)
        {
            double dWages = 0;
            double dTax = 0;
            Int16 ETLEV = employeeTaxRow.Field<Int16>("ETLEV");
            if (ETLEV == 1)
            {
                string employee = employeeTaxRow.Field<string>("ETEMPID");
                string key = BuildGENDataKeyForW2(strCheckDate, employee);
                // Only employees whose entry BuildGENDataForEmployeeRow already made are updated;
                // others are skipped without error.
                if (genData.ContainsKey(key))
                {
                    string strTaxID = employeeTaxRow.Field<string>("ETTXID");
		    
                    if (strTaxID.CompareTo("SOC") == 0)
                    {
                        // SS
                        if (_bCurrentYear)
                        {
                            // Current-year rows read ETYSUBJ and ETYTAX, prior-year rows ETPYSUB
                            // and ETPYTAX; the same pairing repeats in the branches below.
                            dWages += employeeTaxRow.Field<double>("ETYSUBJ");
                            dTax += employeeTaxRow.Field<double>("ETYTAX");
                        }
                        else
                        {
                            dWages += employeeTaxRow.Field<double>("ETPYSUB");
                            dTax += employeeTaxRow.Field<double>("ETPYTAX");
                        }
                        // When box 3 or 4 has type F, the formula result replaces the table amount
                        // instead of adding to it; GetW2FormulaValue gives 0 if the formula cannot
                        // be run, so a missing formula or evaluator yields 0.
                        if (_selectedSystemW2SetupRow.Field<string>("WBX3T") == "F")
                        {
                            GetW2FormulaValue(employee, "WBX3F", formulaEvaluator, out dWages);
                        }

                        if (_selectedSystemW2SetupRow.Field<string>("WBX4T") == "F")
                        {
                            GetW2FormulaValue(employee, "WBX4F", formulaEvaluator, out dTax);
                        }
                        genData[key].GENSocialWage += dWages;
                        genData[key].GENSocialWithheld += dTax;
                    }
                    else if (strTaxID.CompareTo("SOC_E") == 0)
                    {
                        // Employer SS
                        // employer contributonns are not dependent on user
                        // settings
                        if (_bCurrentYear )
                        {
                            // Employer matches take only the tax amount and have no formula
                            // override.
                            genData[key].GENSocialEmployerMatch +=  employeeTaxRow.Field<double>("ETYTAX");
                        }
                        else
                        {
                            genData[key].GENSocialEmployerMatch += employeeTaxRow.Field<double>("ETPYTAX");
                        }
                    }
                    else if (strTaxID.CompareTo("MED") == 0)
                    {
                        // Medicare
                        if (_bCurrentYear )
                        {
                            dWages += employeeTaxRow.Field<double>("ETYSUBJ");
                            dTax += employeeTaxRow.Field<double>("ETYTAX");
                        }
                        else
                        {
                            dWages += employeeTaxRow.Field<double>("ETPYSUB");
                            dTax += employeeTaxRow.Field<double>("ETPYTAX");
                        }
                        if (_selectedSystemW2SetupRow.Field<string>("WBX5T") == "F")
                        {
                            GetW2FormulaValue(employee, "WBX5F", formulaEvaluator, out dWages);
                        }

                        if (_selectedSystemW2SetupRow.Field<string>("WBX6T") == "F")
                        {
                            GetW2FormulaValue(employee, "WBX6F", formulaEvaluator, out dTax);
                        }
                        genData[key].GENMedicareWage += dWages;
                        genData[key].GENMedicareWithheld += dTax;
                    }
                    else if (strTaxID.CompareTo("MEDADDL") == 0)
                    {
                        // ADDL Medicare
                        if (_bCurrentYear )
                        {
                            dWages += employeeTaxRow.Field<double>("ETYSUBJ");
                            dTax += employeeTaxRow.Field<double>("ETYTAX");
                        }
                        else
                        {
                            dWages += employeeTaxRow.Field<double>("ETPYSUB");
                            dTax += employeeTaxRow.Field<double>("ETPYTAX");
                        }
                        // When box 5 or 6 is a formula, the MEDADDL amounts are set to 0 rather
                        // than taken from the row.
                        if (_selectedSystemW2SetupRow.Field<string>("WBX5T") == "F")
                        dWages = 0;

                        if (_selectedSystemW2SetupRow.Field<string>("WBX6T") == "F")
                        dTax = 0;

                        genData[key].GENAddlMedicareWages += dWages;
                        genData[key].GENAddlMedicareTax += dTax;
                    }
                    else if (strTaxID.CompareTo("MED_E") == 0)
                    {
                        // Employer Med
                        if (_bCurrentYear )
                        {
                            genData[key].GENMedicareEmployerMatch +=  employeeTaxRow.Field<double>("ETYTAX");
                        }
                        else
                        {

                            genData[key].GENMedicareEmployerMatch += employeeTaxRow.Field<double>("ETPYTAX");
                        }
                    }
                    else if (strTaxID.CompareTo("FWH") == 0 && _formName != "W-2_SSA_GU" 
                        && _formName != "W-2_SSA_PR" && _formName != "W-2_SSA_VI")
                    {
                        // federal
                        if (_bCurrentYear )
                        {
                            dWages += employeeTaxRow.Field<double>("ETYSUBJ");
                            dTax += employeeTaxRow.Field<double>("ETYTAX");
                        }
                        else
                        {
                            dWages += employeeTaxRow.Field<double>("ETPYSUB");
                            dTax += employeeTaxRow.Field<double>("ETPYTAX");
                        }
                        // FWH rows are skipped for the GU, PR and VI forms, whose federal totals
                        // come from the custom-calculation branch at the end; here boxes 1 and 2
                        // can be replaced by formulas as for SOC.
                        if (_selectedSystemW2SetupRow.Field<string>("WBX1T") == "F")
                        {
                            GetW2FormulaValue(employee, "WBX1F", formulaEvaluator, out dWages);
                        }

                        if (_selectedSystemW2SetupRow.Field<string>("WBX2T") == "F")
                        {
                            GetW2FormulaValue(employee, "WBX2F", formulaEvaluator, out dTax);
                        }
                        genData[key].GENFederalWage += dWages;
                        genData[key].GENFederalWithheld += dTax;
                    }
                    else if (strTaxID.CompareTo("FUTA_E") == 0)
                    {
                        // Employer FUTA
                        if (_bCurrentYear )
                        {
                            // FUTA_E carries three amounts: ETYTXBL to the FUTA wage, ETYSUBJ to
                            // the taxable FUTA wage and ETYTAX to the liability, with the matching
                            // PY columns for a prior year.
                            genData[key].GENFutaWage +=   employeeTaxRow.Field<double>("ETYTXBL");
                            genData[key].GENTaxableFutaWage +=   employeeTaxRow.Field<double>("ETYSUBJ");
                            genData[key].GENFutaLiability +=   employeeTaxRow.Field<double>("ETYTAX");
                        }
                        else
                        {
                            genData[key].GENFutaWage +=   employeeTaxRow.Field<double>("ETPYTXB");
                            genData[key].GENTaxableFutaWage +=   employeeTaxRow.Field<double>("ETPYSUB");
                            genData[key].GENFutaLiability +=    employeeTaxRow.Field<double>("ETPYTAX");
                        }
                    }
                    else if (strTaxID.CompareTo("EIC") == 0)
                    {
                        if (_bCurrentYear)
                        {
                            // EIC tax amounts are subtracted, so a row tax of 50 takes GENEIC from
                            // 0 to -50.
                            genData[key].GENEIC -=  employeeTaxRow.Field<double>("ETYTAX");
                        }
                        else
                        {
                            genData[key].GENEIC -=  employeeTaxRow.Field<double>("ETPYTAX");
                        }
                    }
                }
            }
            else if (_formName == "W-2_SSA_GU" || _formName == "W-2_SSA_VI" ||_formName== "W-2_SSA_PR")
            {
                if (ETLEV != 1)
                {
                    // Without a custom calculation nothing is added for these forms.
                    if (customCalc != null)         
                    {           
                        string employee = employeeTaxRow.Field<string>("ETEMPID");
                        string key = BuildGENDataKeyForW2(strCheckDate, employee);
                        if (genData.ContainsKey(key))
                        {
                            foreach (string taxId in customCalc.TaxIds)
                            {
                                // Each tax ID in customCalc.TaxIds equal to this row's ETTXID adds
                                // the row's subject wages and tax to the federal wage and withheld
                                // totals.
                                if (taxId.CompareTo(employeeTaxRow.Field<string>("ETTXID")) == 0)
                                {
                                    if (_bCurrentYear)
                                    {
                                        dWages += employeeTaxRow.Field<double>("ETYSUBJ");
                                        dTax += employeeTaxRow.Field<double>("ETYTAX");
                                    }
                                    else
                                    {
                                        dWages += employeeTaxRow.Field<double>("ETPYSUB");
                                        dTax += employeeTaxRow.Field<double>("ETPYTAX");
                                    }
                                    genData[key].GENFederalWage += dWages;
                                    genData[key].GENFederalWithheld += dTax;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs the formula named in W-2 setup column boxId for the employee. dAmount is set to 0
        /// first and stays 0 when the column names no key or formulaEvaluator is null.
        /// </summary>
        private void GetW2FormulaValue(string employee, string boxId, Interop.PRBusinessLayer.PRFormulaEvaluator formulaEvaluator, out double dAmount)
        {
            dAmount = 0.0;
            CustomCalculation2 customCalc = new CustomCalculation2(_selectedSystemW2SetupRow.Field<string>(boxId), "F");
            if (!string.IsNullOrEmpty(customCalc.KeyIdentifier) && formulaEvaluator != null)
            {
                string formulaContents = "";
                formulaEvaluator.GetFormulaContents(customCalc.KeyIdentifier, out formulaContents);              
                // The evaluator gets the fixed state argument FE and writes its result straight
                // into dAmount.
                formulaEvaluator.ProcessFormula(employee, "FE", customCalc.KeyIdentifier, out dAmount);
            }
        }
        /// <summary>
        /// Creates the employee's GENData entry for this check date if missing, stamped with
        /// m_startDate and m_endDate as its period, then adds hours, gross and net pay from the
        /// year or prior-year columns. Must run before the GEN tax-row and custom-box builders for
        /// the same key.
        /// </summary>
        private void BuildGENDataForEmployeeRow(string strCheckDate, ref Dictionary<string, GENData> genData, DataRow employeeRow)
        {
            string employee = employeeRow.Field<string>("EMPID");
            // The W-2 key leaves out the period end, so all rows for one employee on one check
            // date go into one entry.
            string key = BuildGENDataKeyForW2(strCheckDate, employee);

            if (genData.ContainsKey(key) == false)
            {
                GENData entry = new GENData();
                genData.Add(key, entry);
                genData[key].GENEmployeeID = employee;
                genData[key].GENCheckDate = strCheckDate;
                genData[key].GENPayPeriodStart = this.m_startDate;
                genData[key].GENPayPeriodEnd = this.m_endDate;
            }

            if (_bCurrentYear)
            {
                // Hours are regular plus overtime; 160 regular and 8 overtime add 168.
                double dHours = employeeRow.Field<double>("EYREGH") + employeeRow.Field<double>("EYOTH");
                genData[key].GENTotalHours += dHours;
                genData[key].GENGrossPay += employeeRow.Field<double>("EYGROSS");
                genData[key].GENNetPay += employeeRow.Field<double>("EYNET");
            }
            else
            {
                double dHours = employeeRow.Field<double>("EPYREGH") + employeeRow.Field<double>("EPYOTH");
                genData[key].GENTotalHours += dHours;
                genData[key].GENGrossPay += employeeRow.Field<double>("EPYGRSS");
                genData[key].GENNetPay += employeeRow.Field<double>("EPYNET");
            }
        }
        /// <summary>
        /// The key builders join their parts with no separator and upper-case the employee ID, so
        /// IDs that differ only in case give the same key; BuildGENDataKey("A", "B", "emp7")
        /// returns "ABEMP7".
        /// </summary>
        private static string BuildGENDataKey(string strCheckDate, string strPeriodEndDate, string employee)
        {
            return strCheckDate + strPeriodEndDate + employee.ToUpper();
        }

        private static string BuildGENDataKeyForW2(string strCheckDate, string employee)
        {
            return strCheckDate + employee.ToUpper();
        }

        /// <summary>
        /// BuildCSIDataKey to store CSIData class objects 
        /// </summary>       
        /// <param name="strPeriodEndDate"></param>
        /// <param name="pimID"></param>
        /// <returns>CSI DATA Key</returns> 
        private static string BuildCSIDataKey(string strPeriodEndDate, uint pimID)
        {
            // The PIM ID is appended as decimal digits; period end "P1" with PIM ID 42 gives
            // "P142".
            return strPeriodEndDate + pimID;
        }
        private static string BuildESIDataKey(string strCheckDate, string employee, string stateID, uint nPIMID)
        {
            // Unlike the key built inline by the ESI row builder, this one leaves out the period
            // end and appends the PIM ID after the state ID.
            return strCheckDate + employee.ToUpper() + stateID + nPIMID;
        }

        private static string BuildELIDataKey(string strCheckDate, string strPeriodEndDate, string employee, string taxID)
        {
            return strCheckDate + strPeriodEndDate + employee.ToUpper() + taxID;
        }

        private static string BuildELIDataKeyForW2(string strCheckDate, string employee, string taxID)
        {
            // The W-2 form of the ELI key leaves out the period end.
            return strCheckDate + employee.ToUpper() + taxID; 
        }

        /// <summary>
        /// Reads one custom year-to-date amount for the employee, chosen by calc.CalcType: P a pay,
        /// R a fringe, C a deduction, T one or more taxes, F a formula. P, R, C and F write only
        /// dWithheld; T adds to all three totals. An unknown type or no matching row leaves the ref
        /// values as passed in.
        /// </summary>
        private void GetCustomCurrentYearAmountsForEmployee(string employee,
            string state, ref double dTotalWages, ref double dTaxableWages, ref double dWithheld,
           CustomCalculation2 calc,  DataTable employeePayTable, DataTable employeeFringeTable, DataTable employeeDeductionTable,
            DataTable employeeTaxTable, Interop.PRBusinessLayer.PRFormulaEvaluator formulaEvaluator)
        {
            string employeeSQL = Setup.MakeStringSafeForSQL(employee);
            // Both the employee and the key identifier are escaped because they are spliced into
            // DataTable.Select filters.
            string customKeySql = Setup.MakeStringSafeForSQL(calc.KeyIdentifier);

            if ("P" == calc.CalcType)
            {
                string selectExpr = "EPEMPID = '" + employeeSQL + "' and ";
                selectExpr += "EPPAYID = '" + customKeySql + "'";
                DataRow[] epYtdData = employeePayTable.Select(selectExpr);
                // Only the first matching row is read, and its amount overwrites dWithheld rather
                // than adding to it; the same holds for R and C.
                if (epYtdData.Count() > 0)
                {
                    dWithheld = epYtdData[0].Field<double>("EPYPAY");
                }
            }
            else if ("R" == calc.CalcType)
            {
                string selectExpr = "EFEMPID = '" + employeeSQL + "' and ";
                selectExpr += "EFFRGID = '" + customKeySql + "'";
                DataRow[] efYtdData = employeeFringeTable.Select(selectExpr);
                if (efYtdData.Count() > 0)
                {
                    dWithheld = efYtdData[0].Field<double>("EFYFRG");
                }
            }
            else if ("C" == calc.CalcType)
            {
                string selectExpr = "EDEMPID = '" + employeeSQL + "' and ";
                selectExpr += "EDDEDID = '" + customKeySql + "'";
                DataRow[] edYtdData = employeeDeductionTable.Select(selectExpr);
                if (edYtdData.Count() > 0)
                {
                    dWithheld = edYtdData[0].Field<double>("EDYDED");
                }
            }
            else if ("T" == calc.CalcType)
            {
                // Each tax ID found adds its year tax to dWithheld and its ETYTXBL amount to
                // dTotalWages.
                foreach (string taxId in calc.TaxIds)
                {
                    // Any exception for one tax ID is swallowed and the loop goes on, so that ID
                    // adds nothing.
                    try
                    {
                        string selectExpr = "ETEMPID = '" + employeeSQL + "' and ";
                        selectExpr += "ETTXID = '" + Setup.MakeStringSafeForSQL(taxId) + "'";
                        DataRow[] etYtdData = employeeTaxTable.Select(selectExpr);
                        if (etYtdData.Count() > 0)
                        {
                            dWithheld += etYtdData[0].Field<double>("ETYTAX");
                            dTotalWages += etYtdData[0].Field<double>("ETYTXBL");

                            // SubjectToMethod 1 sums subject wages over the tax IDs and 2 keeps
                            // the largest: with 1000 and 1500 they give 2500 and 1500. Any other
                            // value leaves dTaxableWages unchanged.
                            if (calc.SubjectToMethod == 1)
                            {
                                dTaxableWages += etYtdData[0].Field<double>("ETYSUBJ");
                            }
                            else if (calc.SubjectToMethod == 2)
                            {
                                dTaxableWages = Math.Max(dTaxableWages, etYtdData[0].Field<double>("ETYSUBJ"));                             
                            }
                        }
                    }
                    catch
                    {
                    }
                }
            }
            else if ("F" == calc.CalcType && !string.IsNullOrEmpty(calc.KeyIdentifier) && formulaEvaluator != null)
            {
                string formulaContents = "";
                formulaEvaluator.GetFormulaContents(calc.KeyIdentifier, out formulaContents);
                // Formulas whose text contains AATRIXTAXID are not run here, leaving dWithheld as
                // passed in; others are run for the employee and state straight into dWithheld.
                if (!formulaContents.Contains("AATRIXTAXID"))
                {
                    formulaEvaluator.ProcessFormula(employee, state, calc.KeyIdentifier, out dWithheld);
                }
            }
        }
      #endregion
    }
    #endregion
}
