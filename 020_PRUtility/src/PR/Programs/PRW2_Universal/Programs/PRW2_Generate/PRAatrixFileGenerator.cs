/*
 * Fills an EMPMap with one employee's identity, address, status and coded fields, and sums that
 * employee's custom prior-year amounts by calculation type, reading from DataTable rows that
 * PRQueryManager supplies. GetEmployeeData is the entry point for the employee record. It loads
 * system pays and pay-rate settings once into fields that GetEmployeeHourlyRate and BuildRateKey
 * then depend on. ParseName splits the stored name into private name fields, which GetEmployeeData
 * copies out right after the call. In Canada mode, SetCanadianExemptBoxes marks exempt boxes from
 * the employee's tax rows.
 */
using AatrixUtility;
using Sage.STO.AatrixIntegration;
using Sage.STO.AatrixIntegration.Assemblers;
using Sage.STO.AatrixQueryManager;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;

namespace PRUtility
{
	internal partial class PRAatrixFileGenerator : AatrixFileGenerator
	{
		#region Methods

		/// <summary>
		/// Looks up one prior-year amount per calculation type and writes it to the ref arguments.
		/// When no row matches, the arguments are left as the caller passed them. Types P, R and C
		/// overwrite dWithheld from the first matching row. Type T adds to all three totals, so the
		/// caller must start them at the values it wants to accumulate from.
		/// </summary>
		void GetCustomPriorYearAmountsForEmployee(string employee, string state, ref double dTotalWages, ref double dTaxableWages,
			ref double dWithheld, CustomCalculation2 calc,
			System.Data.DataTable employeePayTable, System.Data.DataTable employeeFringeTable,
			System.Data.DataTable employeeDeductionTable, System.Data.DataTable employeeTaxTable, Interop.PRBusinessLayer.PRFormulaEvaluator formulaEvaluator)
		{
			// The escaped values go straight into DataTable.Select filter strings, so quotes
			// inside an id cannot break the expression.
			string empId = Setup.MakeStringSafeForSQL(employee);
			string keyForCalc = Setup.MakeStringSafeForSQL(calc.KeyIdentifier);

			if ("P" == calc.CalcType)
			{
				string filter = "EPEMPID = '" + empId + "' and ";
				filter += "EPPAYID = '" + keyForCalc + "'";
				DataRow[] rowArray = employeePayTable.Select(filter);
				if (rowArray.Count() > 0)
				{
					dWithheld = rowArray[0].Field<double>("EPPYPAY");
				}
			}
			else if ("R" == calc.CalcType)
			{
				string filter = "EFEMPID = '" + empId + "' and ";
				filter += "EFFRGID = '" + keyForCalc + "'";
				DataRow[] rowArray = employeeFringeTable.Select(filter);
				if (rowArray.Count() > 0)
				{
					dWithheld = rowArray[0].Field<double>("EFPYFRG");
				}
			}
			else if ("C" == calc.CalcType)
			{
				string filter = "EDEMPID = '" + empId + "' and ";
				filter += "EDDEDID = '" + keyForCalc + "'";

				DataRow[] rowArray = employeeDeductionTable.Select(filter);
				if (rowArray.Count() > 0)
				{
					dWithheld = rowArray[0].Field<double>("EDPYDED");
				}
			}
			else if ("T" == calc.CalcType)
			{
				// Each tax id adds its own row's amounts. A failure on one id is swallowed, and
				// the loop goes on to the next id.
				foreach (string aatrixTaxId in calc.TaxIds)
				{
					try
					{
						string filter = "ETEMPID = '" + empId + "' and ";
						filter += "ETTXID = '" + Setup.MakeStringSafeForSQL(aatrixTaxId) + "'";
						DataRow[] rowArray = employeeTaxTable.Select(filter);
						if (rowArray.Count() > 0)
						{
							dWithheld += rowArray[0].Field<double>("ETPYTAX");
							dTotalWages += rowArray[0].Field<double>("ETPYTXB");
							// SubjectToMethod 1 sums the subject wages and 2 keeps the largest.
							// Example: rows with ETPYSUB 1000 and 1500 give +2500 under method 1,
							// and Max(start, 1500) under method 2. Other values leave
							// dTaxableWages unchanged.
							if (calc.SubjectToMethod == 1)
							{
								dTaxableWages += rowArray[0].Field<double>("ETPYSUB");
							}
							else if (calc.SubjectToMethod == 2)
							{
								dTaxableWages = Math.Max(dTaxableWages, rowArray[0].Field<double>("ETPYSUB"));
							}
						}
					}
					catch
					{ /* Do nothing */ }									
				}
			}
			else if ("F" == calc.CalcType && !string.IsNullOrEmpty(calc.KeyIdentifier) && null != formulaEvaluator)
			{
				// Type F needs a non-empty key and an evaluator. The formula text is fetched first
				// so the code can decide whether the evaluator should produce the sum.
				var formulaText = string.Empty;
				formulaEvaluator.GetFormulaContents(calc.KeyIdentifier, out formulaText);

				// If the all the tax ids are not used in the formula, request the formula sum
				if (!formulaText.Contains("AATRIXTAXID"))
				{
					// Only dWithheld is produced for formulas. When the text contains AATRIXTAXID,
					// nothing is written here.
					formulaEvaluator.ProcessFormula(employee, state, calc.KeyIdentifier, out dWithheld);
				}

			}
		}

        /// <summary>
        /// Extracts the ids between the first "(" and the following ")". Bracketed ids are taken
        /// whole, commas included, and come first in the list; the rest are split on commas.
        /// Example: "SUM(FIT,[SIT,CA],SDI)" becomes "FIT,[SIT,CA],SDI", then "SIT,CA" is taken out,
        /// leaving "FIT,,SDI", which yields "FIT" and "SDI". The result is ["SIT,CA","FIT","SDI"].
        /// </summary>
        internal static List<string> GetTaxIdList(string formulaString)
		{
			// The prefix is removed only when "(" is found past index 0. The ")" search then runs
			// on the shortened string.
			int openParenLocation = formulaString.IndexOf("(");
			if (openParenLocation > 0)
			{
				formulaString = formulaString.Remove(0, (openParenLocation + 1));
			}
			int closeParenLocation = formulaString.IndexOf(")");
			if (closeParenLocation > 0)
			{
				formulaString = formulaString.Remove(closeParenLocation);
			}

			List<string> rList = new List<string>();
			// If there are multiple ids, they may be [] enclosed and commas between
			// limits.
			if (formulaString.Contains("["))
			{
				// Each pass removes the bracket pair it read, so the next IndexOf finds the next
				// pair. A "[" with no "]" stops the loop.
				int open = formulaString.IndexOf("[");
				while (open >= 0)
				{
					int close = formulaString.IndexOf("]");
					if (close >= 0)
					{
						rList.Add(formulaString.Substring(open + 1, close - open - 1));
						formulaString = formulaString.Remove(open, close - open + 1);
						open = formulaString.IndexOf("[");
					}
					else
					{
						break;
					}
				}
			}
			// A leading comma, such as one left by a removed bracket pair, is dropped without
			// adding an empty id.
			int comma = formulaString.IndexOf(',');
			while (comma >= 0)
			{
				if (comma == 0)
				{
					formulaString = formulaString.Remove(0, 1);
				}
				else
				{
					string taxId = formulaString.Substring(0, comma);
					rList.Add(taxId);
					formulaString = formulaString.Remove(0, (comma + 1));
				}
				comma = formulaString.IndexOf(',');
			}
			// Whatever follows the last comma is the final id, unless the string is now empty.
			if (formulaString != string.Empty)
			{
				rList.Add(formulaString);
			}
			return rList;
		}

		/// <summary>
		/// If no row matches the employee id, empData is left untouched. The two lookup tables are
		/// loaded on the first call only and then reused for every later employee.
		/// </summary>
		void GetEmployeeData(string employeeNumber, EMPMap empData, DataTable employeeTable, PRQueryManager qm, bool getEmpHourlyRate)
		{
            if (this.allSystemPays == null)
            {
                this.allSystemPays = qm.GetAllSystemPays();
            }

            if(systemPayRateSettings == null)
            {
                systemPayRateSettings = qm.GetSystemPaySettings();
            }

            // The escaped id replaces the parameter. That escaped value is what the hourly rate
            // and Canadian lookups later receive.
            employeeNumber = Setup.MakeStringSafeForSQL(employeeNumber);
			string filter = "EMPID = '" + employeeNumber + "'";
			DataRow[] rowArray = employeeTable.Select(filter);

			if (rowArray.GetLength(0) > 0)
			{
				DataRow empInfo = rowArray[0];

				empData.SetData(eEMP.EMP_TAXPAYER_ID, empInfo.Field<string>("EMPID"));
				string name = empInfo.Field<string>("ENAME");
                // ParseName writes the private name fields, which are read back immediately below,
                // so this call must stay before those SetData calls.
                ParseName(name);
				empData.SetData(eEMP.EMP_MIDDLE_INITIAL, _employeeMiddleName);
				empData.SetData(eEMP.EMP_FIRST_NAME, _employeeFirstName);
				empData.SetData(eEMP.EMP_LAST_NAME, _employeeLastName);
				empData.SetData(eEMP.EMP_SUFFIX, _employeeSuffix);
				uint ssn = empInfo.Field<uint>("ESSN");
				// D9 pads to nine digits, e.g. 12345678 becomes "012345678".
				empData.SetData(eEMP.EMP_SSN, ssn.ToString("D9"));

                // CA Only                
                string sin = empInfo.Field<string>("ESIN");
                // Dashes and spaces are stripped, e.g. "123-456 789" becomes "123456789".
                sin = sin.Replace("-", "");
                sin = sin.Replace(" ", "");
                empData.SetData(eEMP.EMP_SIN, sin);

                empData.SetData(eEMP.EMP_AddressLine1, empInfo.Field<string>("EADDR1"));
				empData.SetData(eEMP.EMP_AddressLine2, empInfo.Field<string>("EADDR2"));
				empData.SetData(eEMP.EMP_City, empInfo.Field<string>("ECITY"));
                // In Canada mode, ESTATE is stored as the province and EZIP as a foreign zip, with
                // both country fields set to CA.
                if (_aatrixMode == AatrixMode.Canada)
                {
                    var zipCode = empInfo.Field<string>("ESTATE");
                    empData.SetData(eEMP.EMP_PROVINCE, zipCode);
                    empData.SetData(eEMP.EMP_CountryCode, "CA");
                    empData.SetData(eEMP.EMP_Country, "CA");
                    var zip = empInfo.Field<string>("EZIP");
                    empData.SetData(eEMP.EMP_FOREIGN_ZIP, zip);
                }
                else
                {
                    var state = empInfo.Field<string>("ESTATE");
                    empData.SetData(eEMP.EMP_State, state);
                    // The regular state is set even when empty. The foreign value is then written
                    // as the province, alongside a country of "CA".
                    if (state.Length < 1)
                    {
                        //	This is a foreign employee, so get the foreign state
                        //	and zip and use those in place of the regular state
                        //	and zip.
                        state = empInfo.Field<string>("EFSTATE");
                        empData.SetData(eEMP.EMP_PROVINCE, state);
                        empData.SetData(eEMP.EMP_Country, "CA");
                    }
                    var zip = empInfo.Field<string>("EZIP");
                    empData.SetData(eEMP.EMP_Zip, zip);
                    // The foreign zip is written only when EZIP is empty, and the empty regular
                    // zip is still set.
                    if (zip.Length < 1)
                    {
                        zip = empInfo.Field<string>("EFZIP");
                        empData.SetData(eEMP.EMP_FOREIGN_ZIP, zip);
                    }
                }

                empData.SetData(eEMP.EMP_PHONE, empInfo.Field<string>("EPHONE"));
                empData.SetData(eEMP.EMP_EMAIL_ADDRESS, empInfo.Field<string>("EEMAIL"));
                empData.SetData(eEMP.EMP_ELECTRONIC_W2_CONSENT, empInfo.Field<bool>("EELECW2") ? "X" : string.Empty);
                var gender = empInfo.Field<short>("EGEND");
                // Only gender code 2 sets the box. Every other code leaves it unset.
                if (gender == 2)
                {
                    empData.SetData(eEMP.EMP_GENDER, "X");
                }
				if (empInfo["EREHIRE"] != System.DBNull.Value)
				{
					DateTime reHireDate = empInfo.Field<DateTime>("EREHIRE");
					// The invariant "d" format gives month/day/year, e.g. 03/07/2021, whatever the
					// machine's culture.
					empData.SetData(eEMP.EMP_RE_HIRE_DATE, reHireDate.ToString("d", System.Globalization.CultureInfo.InvariantCulture));
				}
				if (empInfo["EHIRE"] != System.DBNull.Value)
				{
					DateTime hireDate = empInfo.Field<DateTime>("EHIRE");
					empData.SetData(eEMP.EMP_HIRE_DATE, hireDate.ToString("d", System.Globalization.CultureInfo.InvariantCulture));
				}
				if (empInfo["EBORN"] != System.DBNull.Value)
				{
					DateTime birthDate = empInfo.Field<DateTime>("EBORN");
					empData.SetData(eEMP.EMP_BIRTH_DATE, birthDate.ToString("d", System.Globalization.CultureInfo.InvariantCulture));
				}

                if (getEmpHourlyRate)
                {
                    // The rate is written with two decimals, e.g. 12.5 becomes "12.50".
                    empData.SetData(eEMP.EMP_HOURLY_WAGE_RATE, this.GetEmployeeHourlyRate(qm, employeeNumber, empInfo).ToString("F02"));
                }

				empData.SetData(eEMP.EMP_Occupation, empInfo.Field<string>("EOCCUP"));
				empData.SetData(eEMP.EMP_CONSTRUCTION_CODE, "");
				empData.SetData(eEMP.EMP_WORK_STATE, empInfo.Field<string>("EWORK2"));
				
                empData.SetData(eEMP.EMP_FEDERAL_STATUS, "X");
				string fedStat = empInfo.Field<string>("EFSTAT");

				// Only S, H, S2 and H2 count as single. Any other code, including an empty one, is
				// reported as married.
				if (fedStat.CompareTo("S") == 0 || fedStat.CompareTo("H") == 0 || fedStat.CompareTo("S2") == 0 || fedStat.CompareTo("H2") == 0)
                {
                    empData.SetData(eEMP.EMP_MARITAL_STATUS, "Single");
                }
                else
                {
                    empData.SetData(eEMP.EMP_MARITAL_STATUS, "Married");
                }

				if (empInfo["ETERM"] != System.DBNull.Value)
				{
					DateTime termDate = empInfo.Field<DateTime>("ETERM");
					empData.SetData(eEMP.EMP_TERMINATION_DATE, termDate.ToString("d", System.Globalization.CultureInfo.InvariantCulture));
				}

				var ptc = empInfo.Field<byte>("EPEX");
                empData.SetData(eEMP.EMP_PENSION_TYPE_CODE, ptc.ToString());
                if (empInfo.Field<bool>("EPEN"))
                {
                    empData.SetData(eEMP.EMP_STATUTORY_Y, "X");
                }
                if (empInfo.Field<bool>("ETPSICK"))
                {
                    empData.SetData(eEMP.EMP_STATUTORY_N, "X");
                }

                // The state rows are filled on demand. The AK and MD lookups below read the first
                // row found for each state.
                if (qm.EmployeeStateTable == null)
                {
                    qm.FillEmployeeDetailTables();
                }

                filter = "EMPID2 = '" + employeeNumber + "' AND E2WORK2 = 'AK'";
                var rows = qm.EmployeeStateTable.Select(filter, "EMPID2");
                if (rows.Any())
                {
                    var exemptCode = rows[0].Field<byte>("E2TAXCD");
                    empData.SetData(eEMP.EMP_AK_SIT_CODE, exemptCode.ToString());
                }

				var empOccCode = empInfo.Field<string>("ESOCCDE");
				empData.SetData(eEMP.EMP_OccupationalClassificationCode, empOccCode);

                filter = "EMPID2 = '" + employeeNumber + "' AND E2WORK2 = 'MD'";
                rows = qm.EmployeeStateTable.Select(filter, "EMPID2");
                if (rows.Any())
                {
                    var exempMethod = rows[0].Field<byte>("E2PEX");
					empData.SetData(eEMP.EMP_MD_EXEMPTION_LOW_MANDATORY_INDICATOR, exempMethod.ToString());
				}

                // The Canadian boxes are set after the detail tables have been filled, using the
                // escaped employee id.
                if (_aatrixMode == AatrixMode.Canada)
                {
                    SetCanadianExemptBoxes(employeeNumber, ref empData, qm);
                }

				// Any code outside 1–7 falls to "O", the same letter as code 6.
				switch (empInfo.Field<short>("ERACE"))
				{
					case 1:			// White
						empData.SetData(eEMP.EMP_RACIAL_DESIGNATION, "C");
						break;
					case 2:			// Black
						empData.SetData(eEMP.EMP_RACIAL_DESIGNATION, "B");
						break;
					case 3:			// Hispanic
						empData.SetData(eEMP.EMP_RACIAL_DESIGNATION, "H");
						break;
					case 4:			// Oriental
						empData.SetData(eEMP.EMP_RACIAL_DESIGNATION, "A");
						break;
					case 5:			// Arabic
						empData.SetData(eEMP.EMP_RACIAL_DESIGNATION, "N");
						break;
					case 6:			// Other
						empData.SetData(eEMP.EMP_RACIAL_DESIGNATION, "O");
						break;
					case 7:			// Non-Hispanic
						empData.SetData(eEMP.EMP_RACIAL_DESIGNATION, "P");
						break;
					default:		// Other
                        empData.SetData(eEMP.EMP_RACIAL_DESIGNATION, "O");
                        break;
                }

                empData.SetData(eEMP.EMP_AATRIXDEPARTMENT, empInfo.Field<string>("EDEPT"));
            }
        }

        /// <summary>
        /// Returns 0 when the employee's pay id is not in the cached system pays. It relies on
        /// allSystemPays and systemPayRateSettings already being loaded by GetEmployeeData.
        /// </summary>
        private double GetEmployeeHourlyRate(PRQueryManager qm, string employeeId, System.Data.DataRow employeeRow)
        {
            var hourlyRate = 0.00d;
            var empPayrollGroup = employeeRow.Field<string>("EPGID");
            var empPayID = Setup.MakeStringSafeForSQL(employeeRow.Field<string>("EPAY"));

            var filter = "PPAYID = '" + empPayID + "'";
            var payPeriodRows = this.allSystemPays.Select(filter, "PPAYID");

            if (payPeriodRows.Any())
            {
                hourlyRate = qm.GetEmployeeSalaryAmount(employeeId, empPayID);

                // Check if the employee is salaried
                if (payPeriodRows[0].Field<bool>("PSAL"))
                {
                    // A salaried amount is divided by the payroll group's salary hours, e.g. 2000
                    // over 80 hours gives 25.
                    var payPeriodSalaryHours = qm.GetSystemSalaryHours(empPayrollGroup);
                    hourlyRate /= payPeriodSalaryHours;
                }
                else if (0.00d.CompareTo(hourlyRate) == 0)
                {
                    // Employee is hourly so check system pay payrates
                    foreach (DataRow rateRow in systemPayRateSettings.Rows)
                    {
                        // When no salary amount exists, every rate setting is tried, and the
                        // highest rate found for the employee's key wins.
                        var rateKey = BuildRateKey(employeeRow, rateRow);
                        var qmRate = qm.GetSystemPayRateForRateIdAndRateKey(rateRow.Field<string>("RKID"), rateKey);
                        if (qmRate > hourlyRate)
                        {
                            hourlyRate = qmRate;
                        }
                    }                                            
                }
            }

            return hourlyRate;
        }

        /// <summary>
        /// Concatenates employee fields, in a fixed order, for each flag column in the rate-setting
        /// row that holds boolean true. Example: with only the employee and department flags set,
        /// EMPID "E1" and EDEPT "D2" give "E1D2".
        /// </summary>
        private string BuildRateKey(DataRow employeeRow, DataRow payRate)
        {
            string rateKey = string.Empty;

            // The flags are read by column position, so the order of the rate-setting columns must
            // match these indexes. A DBNull or false value adds nothing.
            if (payRate.ItemArray[3].Equals(true)) // PRS_EMPKEY -> Employee Number
            {
                rateKey += employeeRow.Field<string>("EMPID");
            }
            if (payRate.ItemArray[4].Equals(true))// PRS_JOBKEY -> Job Number
            {
                rateKey += employeeRow.Field<string>("EJOB");
            }
            if (payRate.ItemArray[8].Equals(true)) // PRS_EQKEY -> Equipement
            {
                rateKey += employeeRow.Field<string>("EEQ");
            }
            if (payRate.ItemArray[10].Equals(true)) // PRS_DEPTKEY -> Department
            {
                rateKey += employeeRow.Field<string>("EDEPT");
            }
            if (payRate.ItemArray[11].Equals(true)) // PRS_ECLASSKEY -> Class
            {
                rateKey += employeeRow.Field<string>("ECCLASS");
            }
            if (payRate.ItemArray[12].Equals(true)) // PRS_CRWCLASS -> Crew Class
            {
                rateKey += "C"; // Hardcoded value because employees do not track their crew class
            }
            if (payRate.ItemArray[13].Equals(true)) // PRS_ESC
            {
                rateKey += employeeRow.Field<string>("EWCCD");
            }
            if (payRate.ItemArray[PRS_BIWEEK].Equals(true)) // PRS_UNIONKEY -> Union
            {
                rateKey += employeeRow.Field<string>("EUNION");
            }
            if (payRate.ItemArray[15].Equals(true)) // PRS_LOCALKEY -> Local
            {
                rateKey += employeeRow.Field<string>("ELOCAL");
            }
            if (payRate.ItemArray[PRS_SEMIMONTH].Equals(true)) // PRS_ECLASSKEY -> Class
            {
                rateKey += employeeRow.Field<string>("ECLASS");
            }
            if (payRate.ItemArray[17].Equals(true)) // PRS_WORK2KEY -> Construction Code
            {
                rateKey += employeeRow.Field<string>("EWORK2");
            }
            if (payRate.ItemArray[18].Equals(true)) // PRS_SHIFTKEY -> Shift
            {
                rateKey += employeeRow.Field<string>("ESHIFT");
            }
            if (payRate.ItemArray[20].Equals(true)) // PRS_MISCK1KEY -> Misc 1
            {
                rateKey += employeeRow.Field<string>("EMISC1");
            }
            if (payRate.ItemArray[21].Equals(true)) // PRS_MISCK2KEY -> Misc 2
            {
                rateKey += employeeRow.Field<string>("EMISC2");
            }

            return rateKey;
        }


		/// <summary>
		/// Expects "Last;First Middle;Suffix". Example: "Smith;John Q;Jr" gives last Smith, first
		/// John, middle Q and suffix Jr. With middleInitOnly, only the first character after the
		/// space is kept.
		/// </summary>
		void ParseName(string employeeName, bool middleInitOnly = false)
		{
			_employeeLastName = "";
			int semicolonLoc = employeeName.IndexOf(";");
			if (semicolonLoc > 0)
			{
				_employeeLastName = employeeName.Substring(0, semicolonLoc);
			}
			// With no semicolon, IndexOf returns -1 and Substring(0) keeps the whole string, so
			// the last name stays empty.
			employeeName = employeeName.Substring(semicolonLoc + 1);
			_employeeSuffix = "";
			semicolonLoc = employeeName.IndexOf(";");
			if (semicolonLoc > 0)
			{
				int defaultLen = semicolonLoc;
				_employeeSuffix = employeeName.Substring(semicolonLoc + 1);
				semicolonLoc = _employeeSuffix.IndexOf(" ");
				// Leading spaces of the suffix are stripped one at a time until the first space is
				// no longer at index 0.
				while (semicolonLoc == 0)
				{
					_employeeSuffix = _employeeSuffix.Substring(1);
					semicolonLoc = _employeeSuffix.IndexOf(" ");
				}
				employeeName = employeeName.Substring(0, defaultLen);
			}
			_employeeMiddleName = "";
			int spaceLoc = employeeName.IndexOf(" ");
			// Leading spaces are removed so the first space found separates the first name from
			// the middle name.
			while (spaceLoc == 0)
			{
				employeeName = employeeName.Substring(1);
				spaceLoc = employeeName.IndexOf(" ");
			}
			_employeeFirstName = "";
			// A middle name is taken only when text follows the space. Otherwise the whole
			// remainder becomes the first name.
			if ((spaceLoc > 0) && (employeeName.Length > (spaceLoc + 1)))
			{
				if (middleInitOnly)
				{
					_employeeMiddleName = employeeName.Substring(spaceLoc + 1, 1);
				}
				else
				{
					_employeeMiddleName = employeeName.Substring(spaceLoc + 1, employeeName.Length - (spaceLoc + 1));
				}
				_employeeFirstName = employeeName.Substring(0, spaceLoc);
			}
			else
			{
				_employeeFirstName = employeeName;
			}
		}

        /// <summary>
        /// Each tax amount comes from ETYTXBL when _bCurrentYear is set and from ETPYTXB otherwise.
        /// A missing row counts as zero for CPP, QPP and EI.
        /// </summary>
        private void SetCanadianExemptBoxes(string employeeNumber, ref EMPMap empData, PRQueryManager qm)
        {
            double cppQppEmployeeTaxableWages = 0;
            var filter = "ETEMPID = '" + employeeNumber + "' AND ETTXID = 'CPP'";
            DataRow[] rowArray = qm.EmployeeTaxTable.Select(filter, "ETEMPID");
            if (rowArray != null && rowArray.Count() > 0)
            {
                if (_bCurrentYear)
                {
                    cppQppEmployeeTaxableWages = rowArray[0].Field<double>("ETYTXBL");
                }
                else
                {
                    cppQppEmployeeTaxableWages = rowArray[0].Field<double>("ETPYTXB");
                }
            }
            // The pension box is marked only when both CPP and QPP taxable wages are zero.
            if (cppQppEmployeeTaxableWages == 0)
            {
                double eiEmployeeTaxableWages = 0;
                filter = "ETEMPID = '" + employeeNumber + "' AND ETTXID = 'QPP'";
                rowArray = qm.EmployeeTaxTable.Select(filter, "ETEMPID");
                if (rowArray != null && rowArray.Count() > 0)
                {
                    if (_bCurrentYear)
                    {
                        eiEmployeeTaxableWages = rowArray[0].Field<double>("ETYTXBL");
                    }
                    else
                    {
                        eiEmployeeTaxableWages = rowArray[0].Field<double>("ETPYTXB");
                    }
                }
                if (eiEmployeeTaxableWages == 0)
                {
					empData.SetData(eEMP.EMP_NON_Qulified_Pension, "X");
                }
            }

            double eiEmployeeTaxableWagesA = 0;
            filter = "ETEMPID = '" + employeeNumber + "' AND ETTXID = 'EI'";
            rowArray = qm.EmployeeTaxTable.Select(filter, "ETEMPID");
            if (rowArray != null && rowArray.Count() > 0)
            {
                if (_bCurrentYear)
                {
                    eiEmployeeTaxableWagesA = rowArray[0].Field<double>("ETYTXBL");
                }
                else
                {
                    eiEmployeeTaxableWagesA = rowArray[0].Field<double>("ETPYTXB");
                }
            }
            // This box is marked when EI wages are zero, which includes having no EI row.
            if (eiEmployeeTaxableWagesA == 0)
            {
				empData.SetData(eEMP.EMP_NO_401K_403B_457_Plan, "X");
            }

            double quebecTaxableWages = 0;
            filter = "ETEMPID = '" + employeeNumber + "' AND ETTXID = 'QPIP'";
            rowArray = qm.EmployeeTaxTable.Select(filter, "ETEMPID");
            if (rowArray != null && rowArray.Count() > 0)
            {
                if (_bCurrentYear)
                {
                    quebecTaxableWages = rowArray[0].Field<double>("ETYTXBL");
                }
                else
                {
                    quebecTaxableWages = rowArray[0].Field<double>("ETPYTXB");
                }
                // Unlike the other checks, this box is set only when a QPIP row exists and its
                // wages are zero.
                if (quebecTaxableWages == 0)
                {
					empData.SetData(eEMP.EMP_NO_Qualifying_LWOP_QPIP, "X");
                }
            }
        }

        #endregion
    }
}
