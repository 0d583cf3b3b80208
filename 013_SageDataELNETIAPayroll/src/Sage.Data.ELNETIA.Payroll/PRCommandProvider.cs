using System;
using System.IO;
using Sage.Data.AOF;
using Sage.Configuration;

namespace Sage.Data.CRE.Payroll
{
    /// <summary>
    /// Command is the one public member with behaviour, mapping command names to call strings for
    /// the AOF data layer through the IDbCommands interface.
    /// </summary>
    public class CommandProvider : Sage.Data.AOF.IDbCommands
    {
        private string _defaultAssembly = "tsPath://Shared/Sage.Data.CRE.Payroll.StoredProcedures.dll";
        /// <summary>
        /// This fully qualified class name becomes the second segment of every call string, between
        /// the resolved assembly and the procedure name.
        /// </summary>
        private string _defaultType = "Sage.Data.CRE.Payroll.StoredProcedures";

        /// <summary>
        /// Nothing to set up here, because both fields get their values from their initializers.
        /// </summary>
        public CommandProvider()
        {
        }
        /// <summary>
        /// For example, PRCommandProviderConstants.PRControls ("PRControls") gives "call
        /// &lt;resolved path&gt;;Sage.Data.CRE.Payroll.StoredProcedures;spPRControls". A null
        /// commandName matches no case, so it reaches the default branch. There string.Format
        /// renders the null argument as an empty string, which leaves the procedure segment empty.
        /// </summary>
        public string Command(string commandName)
        {
            
            // Every branch of the switch, including default, assigns command, so this empty
            // initial value is never returned.
            string command = "";
            Sage.Configuration.PathRegistrar.ResolveUrl(_defaultAssembly);

            // The case labels are the const strings from PRCommandProviderConstants. A C# string
            // switch compares them ordinally and case-sensitively, so "prcontrols" does not match
            // PRControls and goes to default.
            switch(commandName)
            {
                //
                // Static Table Information Retrieval Start
                //
                case PRCommandProviderConstants.PRAccountingPeriods:
                    // The procedure name is the constant's value with an "sp" prefix. Here
                    // "PRAccountingPeriods" becomes spPRAccountingPeriods.
                    command = string.Format("call {0};{1};spPRAccountingPeriods", DefaultAssembly, DefaultType);
                    break;
                case PRCommandProviderConstants.PRGLAccounts:
                    command = string.Format("call {0};{1};spPRGLAccounts", DefaultAssembly, DefaultType);
                    break;
                case PRCommandProviderConstants.PRIntercompanyAccounts:
                    command = string.Format("call {0};{1};spPRIntercompanyAccounts", DefaultAssembly, DefaultType);
                    break;
                case PRCommandProviderConstants.PRCostCodeWorkersCompGroup:
                    // The bracketed text after the procedure name is a placeholder naming a type
                    // and a parameter (String, @tableName). string.Format treats only {n} braces
                    // as format items, so the square brackets pass through verbatim.
                    command = string.Format("call {0};{1};spPRCostCodeWorkersCompGroup [!String:@tableName]", DefaultAssembly, DefaultType);
                    break;
                case PRCommandProviderConstants.PRStateTaxGroup:
                    command = string.Format("call {0};{1};spPRStateTaxGroup", DefaultAssembly, DefaultType);
                    break;
                case PRCommandProviderConstants.PRLocalTaxGroup:
                    command = string.Format("call {0};{1};spPRLocalTaxGroup", DefaultAssembly, DefaultType);
                    break;
                case PRCommandProviderConstants.PRControls:
                    command = string.Format("call {0};{1};spPRControls", DefaultAssembly, DefaultType);
                    break;
                case PRCommandProviderConstants.PRGLEntrySettings:
                    command = string.Format("call {0};{1};spPRGLEntrySettings", DefaultAssembly, DefaultType);
                    break;
                case PRCommandProviderConstants.PRCMSettings:
                    command = string.Format("call {0};{1};spPRCMSettings", DefaultAssembly, DefaultType);
                    break;
                case PRCommandProviderConstants.PRBLDistributionControls:
                    command = string.Format("call {0};{1};spPRBLDistributionControls", DefaultAssembly, DefaultType);
                    break;
                case PRCommandProviderConstants.PRJCEntrySettings:
                    command = string.Format("call {0};{1};spPRJCEntrySettings", DefaultAssembly, DefaultType);
                    break;
                //
                // Static Table Information Retrieval End
                //

                //
                // Employee (EM) File Start
                //
                case PRCommandProviderConstants.PREmployees:
                    // In the employee sections the procedure names drop the "PR" of the constant.
                    // For example, PREmployees maps to spEmployees, not spPREmployees.
                    command = string.Format("call {0};{1};spEmployees", DefaultAssembly, DefaultType);
                    break;
                case PRCommandProviderConstants.GetEmployeeCountForId:
                    // The output ends with the single placeholder, for example "call
                    // <path>;<type>;spEmployeesCountForId [!String:@EMPID]".
                    command = string.Format("call {0};{1};spEmployeesCountForId [!String:@EMPID]", DefaultAssembly, DefaultType);
                    break;
                case PRCommandProviderConstants.PREmployees_UNLOCK:
                    command = string.Format("call {0};{1};spEmployees_UNLOCK", DefaultAssembly, DefaultType);
                    break;
                //
                // Employee (EM) File End
                //

                //
                // Employee Pay (EU) Table Start
                //
                case PRCommandProviderConstants.PREmployeePays:
                    command = string.Format("call {0};{1};spEmployeePays", DefaultAssembly, DefaultType);
                    break;
                case PRCommandProviderConstants.PREmployeePaysTableStructure:
                    command = string.Format("call {0};{1};spEmployeePaysTableStructure", DefaultAssembly, DefaultType);
                    break;
                case PRCommandProviderConstants.GetEmployeePayCountForEmployeeAndPayId:
                    // The two placeholders are written back to back with no separator, in the
                    // order employeeID then payID. Any code that supplies the values sees them in
                    // that order.
                    command = string.Format("call {0};{1};spEmployeePayCountForEmployeeAndPayId [!String:@employeeID][!String:@payID]", DefaultAssembly, DefaultType);
                    break;
                //
                // Employee Pay (EU) Table End
                //

                //
                // Employee Deduction (ED) Table Start
                //
                case PRCommandProviderConstants.PREmployeeDeductions:
                    command = string.Format("call {0};{1};spEmployeeDeductions", DefaultAssembly, DefaultType);
                    break;
                case PRCommandProviderConstants.PREmployeeDeductionsTableStructure:
                    command = string.Format("call {0};{1};spEmployeeDeductionsTableStructure", DefaultAssembly, DefaultType);
                    break;
                case PRCommandProviderConstants.GetEmployeeDeductionCountForEmployeeAndDeductionId:
                    command = string.Format("call {0};{1};spEmployeeDeductionCountForEmployeeAndDeductionId [!String:@employeeID][!String:@deductionID]", DefaultAssembly, DefaultType);
                    break;
                //
                // Employee Deduction (ED) Table End
                //

                //
                // Employee Fringe (EG) Table Start
                //
                case PRCommandProviderConstants.PREmployeeFringes:
                    command = string.Format("call {0};{1};spEmployeeFringes", DefaultAssembly, DefaultType);
                    break;
                case PRCommandProviderConstants.PREmployeeFringesTableStructure:
                    command = string.Format("call {0};{1};spEmployeeFringesTableStructure", DefaultAssembly, DefaultType);
                    break;
                case PRCommandProviderConstants.GetEmployeeFringeCountForEmployeeAndFringeId:
                    command = string.Format("call {0};{1};spEmployeeFringeCountForEmployeeAndFringeId [!String:@employeeID][!String:@fringeID]", DefaultAssembly, DefaultType);
                    break;
                //
                // Employee Fringe (EG) Table End
                //


                //
                // Employee State (ES) Table Start
                //
                case PRCommandProviderConstants.PREmployeeStates:
                    command = string.Format("call {0};{1};spEmployeeStates", DefaultAssembly, DefaultType);
                    break;
                case PRCommandProviderConstants.GetEmployeeStatesWithEmployeeInfo_LOCK:
                    // Unlike most employee entries, this procedure name keeps the "Get" of the
                    // constant and adds "sp" in front: spGetEmployeeStatesWithEmployeeInfo_LOCK.
                    command = string.Format("call {0};{1};spGetEmployeeStatesWithEmployeeInfo_LOCK", DefaultAssembly, DefaultType);
                    break;
                case PRCommandProviderConstants.PREmployeeStatesTableStructure:
                    command = string.Format("call {0};{1};spEmployeeStatesTableStructure", DefaultAssembly, DefaultType);
                    break;
                case PRCommandProviderConstants.GetEmployeeStateCountForEmployeeAndState:
                    command = string.Format("call {0};{1};spEmployeeStateCountForEmployeeAndState [!String:@employeeID][!String:@state]", DefaultAssembly, DefaultType);
                    break;
                case PRCommandProviderConstants.PREmployeeStates_UNLOCK:
                    command = string.Format("call {0};{1};spEmployeeStates_UNLOCK", DefaultAssembly, DefaultType);
                    break;
                //
                // Employee State (ES) Table End
                //


                //
                // Employee Taxes-Pretaxable (EA) Table Start
                //
                case PRCommandProviderConstants.PREmployeeTax:
                    command = string.Format("call {0};{1};spEmployeeTax", DefaultAssembly, DefaultType);
                    break;
                case PRCommandProviderConstants.PREmployeeTax_LOCK:
                    command = string.Format("call {0};{1};spEmployeeTax_LOCK", DefaultAssembly, DefaultType);
                    break;
                case PRCommandProviderConstants.GetEmployeeTaxCountForEmployeeLevelAndTaxID:
                    // This entry has three placeholders in the order employeeID, level, taxID, and
                    // the middle one is typed Int16 rather than String. The procedure name ends in
                    // "Tax", not "TaxID" as the constant does.
                    command = string.Format("call {0};{1};spEmployeeTaxCountForEmployeeLevelAndTax [!String:@employeeID][!Int16:@level][!String:@taxID]", DefaultAssembly, DefaultType);
                    break;
                case PRCommandProviderConstants.PREmployeeTax_UNLOCK:
                    command = string.Format("call {0};{1};spEmployeeTax_UNLOCK", DefaultAssembly, DefaultType);
                    break;
                //
                // Employee Taxes-Pretaxable (EA) Table End
                //


                //
                // Pay (PY) Table Start
                //
                case PRCommandProviderConstants.GetPayIDList:
                    // The pay section pairs a parameterless list command with a lookup that takes
                    // one payID placeholder. The deduction and fringe sections below follow the
                    // same pattern.
                    command = string.Format("call {0};{1};spGetPayIDList", DefaultAssembly, DefaultType);
                    break;
                case PRCommandProviderConstants.GetPayByPayID:
                    command = string.Format("call {0};{1};spGetPayByPayID [!String:@payID]", DefaultAssembly, DefaultType);
                    break;
                //
                // Pay (PY) Table End
                //

                //
                // Pay (DD) Table Start
                //
                case PRCommandProviderConstants.GetDeductionIDList:
                    command = string.Format("call {0};{1};spGetDeductionIDList", DefaultAssembly, DefaultType);
                    break;
                case PRCommandProviderConstants.GetDeductionByDeductionID:
                    command = string.Format("call {0};{1};spGetDeductionByDeductionID [!String:@deductionID]", DefaultAssembly, DefaultType);
                    break;
                //
                // Pay (DD) Table End
                //

                //
                // Pay (FD) Table Start
                //
                case PRCommandProviderConstants.GetFringeIDList:
                    command = string.Format("call {0};{1};spGetFringeIDList", DefaultAssembly, DefaultType);
                    break;
                case PRCommandProviderConstants.GetFringeByFringeID:
                    command = string.Format("call {0};{1};spGetFringeByFringeID [!String:@fringeID]", DefaultAssembly, DefaultType);
                    break;
                //
                // Pay (FD) Table End
                //

                //
                // Pay (PG) Table Start
                //
                case PRCommandProviderConstants.GetPayGroupList:
                    // The pay-group list has no single-item lookup counterpart among these cases.
                    command = string.Format("call {0};{1};spGetPayGroupList", DefaultAssembly, DefaultType);
                    break;
                //
                // Pay (PG) Table End
                //

                //
                // Pay (TX/TS) Table Start
                //
                case PRCommandProviderConstants.GetTaxStatusList:
                    // Unlike the other list commands, the tax-status list takes a TSID
                    // placeholder. Its count commands below take the same TSID, and one of them
                    // also takes TSSTAT.
                    command = string.Format("call {0};{1};spGetTaxStatusList [!String:@TSID]", DefaultAssembly, DefaultType);
                    break;
                case PRCommandProviderConstants.GetTaxStatusCount:
                    command = string.Format("call {0};{1};spGetTaxStatusCount [!String:@TSID]", DefaultAssembly, DefaultType);
                    break;
                case PRCommandProviderConstants.GetTaxStatusCountByIdAndStatus:
                    command = string.Format("call {0};{1};spGetTaxStatusCountByIdAndStatus [!String:@TSID][!String:@TSSTAT]", DefaultAssembly, DefaultType);
                    break;
                case PRCommandProviderConstants.GetTaxByTaxID:
                    command = string.Format("call {0};{1};spGetTaxByTaxID [!String:@taxID]", DefaultAssembly, DefaultType);
                    break;
                //
                // Pay (TX/TS) Table End
                //

                //
                // Payroll Update (PRM)/History (PRS) Start
                //
                 case PRCommandProviderConstants.CreatePRM:
                    // Neither create command carries placeholders, so the call string is just the
                    // procedure name after the assembly and type.
                    command = string.Format("call {0};{1};spCreatePRM", DefaultAssembly, DefaultType);
                    break;
                case PRCommandProviderConstants.CreatePRS:
                    command = string.Format("call {0};{1};spCreatePRS", DefaultAssembly, DefaultType);
                    break;
                //
                // Payroll Update (PRM)/History (PRS) End
                //

                //
                // Check Payroll Start
                //
                 case PRCommandProviderConstants.MissingRequiredFieldsCount:
                    // This is the only entry in the check-payroll section. It has no placeholders.
                    command = string.Format("call {0};{1};spMissingRequiredFieldsCount", DefaultAssembly, DefaultType);
                    break;
                 //
                 // Check Payroll End
                 //

                default:
                    // The default branch writes "CALL" in upper case and inserts commandName
                    // exactly as given, with no "sp" prefix added. A caller passing "spFoo" gets
                    // "CALL <path>;<type>;spFoo". Any bracket placeholders or other text in the
                    // name pass through unchanged.
                    command = string.Format("CALL {0};{1};{2}", DefaultAssembly, DefaultType, commandName);
                    break;

            }
            return command;
        }

  #region Helper Funtions

        /// <summary>
        /// The resolved path is not cached. Every read calls PathRegistrar.ResolveUrl again, so
        /// every non-empty call string built in Command triggers its own resolution.
        /// </summary>
        private string DefaultAssembly
        {
            get 
            {
                return PathRegistrar.ResolveUrl(_defaultAssembly);
            }
        }

        /// <summary>
        /// Returns the class name stored in _defaultType unchanged.
        /// </summary>
        private string DefaultType
        {
            get { return _defaultType; }
        }
        #endregion
    }
}
