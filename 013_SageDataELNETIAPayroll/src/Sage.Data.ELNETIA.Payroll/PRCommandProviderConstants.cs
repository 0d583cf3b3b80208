namespace Sage.Data.CRE.Payroll
{
    /// <summary>
    /// This class is used as an alias to map command names to get rid of hard coded 
    /// dependancies on command names and their usage.
    /// </summary>
    public class PRCommandProviderConstants
    {

        #region Stored Procedures
        
        //
        // COMMAND STRINGS
        //

        //Static Table Information Start
        public const string PRAccountingPeriods = "PRAccountingPeriods";
        public const string PRGLAccounts = "PRGLAccounts";
        public const string PRIntercompanyAccounts = "PRIntercompanyAccounts";
        public const string PRCostCodeWorkersCompGroup = "PRCostCodeWorkersCompGroup";
        public const string PRStateTaxGroup = "PRStateTaxGroup";
        public const string PRLocalTaxGroup = "PRLocalTaxGroup";
        public const string PRControls = "PRControls";
        public const string PRGLEntrySettings = "PRGLEntrySettings";
        public const string PRCMSettings = "PRCMSettings";
        public const string PRBLDistributionControls = "PRBLDistributionControls";
        public const string PRJCEntrySettings = "PRJCEntrySettings";
        //Static Table Information End

        //Employee (EM) File Start
        public const string PREmployees = "PREmployees";
        public const string GetEmployeeCountForId = "GetEmployeeCountForId";
        public const string PREmployees_UNLOCK = "PREmployees_UNLOCK";
        //Employee (EM) File End

        //Employee Pay (EU) Table Start
        public const string PREmployeePays = "PREmployeePays";
        public const string PREmployeePaysTableStructure = "PREmployeePaysTableStructure";
        public const string GetEmployeePayCountForEmployeeAndPayId = "GetEmployeePayCountForEmployeeAndPayId";
        //Employee Pay (EU) Table End

        //Employee Deduction (ED) Table Start
        public const string PREmployeeDeductions = "PREmployeeDeductions";
        public const string PREmployeeDeductionsTableStructure = "PREmployeeDeductionsTableStructure";
        public const string GetEmployeeDeductionCountForEmployeeAndDeductionId = "GetEmployeeDeductionCountForEmployeeAndDeductionId";
        //Employee Deduction (ED) Table End

        //Employee Fringe (EG) Table Start
        public const string PREmployeeFringes = "PREmployeeFringes";
        public const string PREmployeeFringesTableStructure = "PREmployeeFringesTableStructure";
        public const string GetEmployeeFringeCountForEmployeeAndFringeId = "GetEmployeeFringeCountForEmployeeAndFringeId";
        //Employee Fringe (EG) Table End


        //Employee State (ES) Table Start
        public const string PREmployeeStates = "PREmployeeStates";
        public const string GetEmployeeStatesWithEmployeeInfo_LOCK = "GetEmployeeStatesWithEmployeeInfo_LOCK";
        public const string PREmployeeStatesTableStructure = "PREmployeeStatesTableStructure";
        public const string GetEmployeeStateCountForEmployeeAndState = "GetEmployeeStateCountForEmployeeAndState";
        public const string PREmployeeStates_UNLOCK = "PREmployeeStates_UNLOCK";
        //Employee State (ES) Table End


        //Employee Taxes-Pretaxable (EA) Table Start
        public const string PREmployeeTax = "PREmployeeTax";
        public const string PREmployeeTax_LOCK = "PREmployeeTax_LOCK";
        public const string GetEmployeeTaxCountForEmployeeLevelAndTaxID = "GetEmployeeTaxCountForEmployeeLevelAndTaxID";
        public const string PREmployeeTax_UNLOCK = "PREmployeeTax_UNLOCK";
        //Employee Taxes-Pretaxable (EA) Table End

        //Pay (PY) Table Start
        public const string GetPayIDList = "GetPayIDList";
        public const string GetPayByPayID = "GetPayByPayID"; 
        //Pay (PY) Table End

        //Pay (DD) Table Start
        public const string GetDeductionIDList = "GetDeductionIDList";
        public const string GetDeductionByDeductionID = "GetDeductionByDeductionID"; 
        //Pay (DD) Table End

        //Pay (FD) Table Start
        public const string GetFringeIDList = "GetFringeIDList";
        public const string GetFringeByFringeID = "GetFringeByFringeID";
        //Pay (FD) Table End

        //Pay (PG) Table Start
        public const string GetPayGroupList = "GetPayGroupList"; 
        //Pay (PG) Table End

        //Pay (TX/TS) Table Start
        public const string GetTaxStatusList = "GetTaxStatusList";
        public const string GetTaxStatusCount = "GetTaxStatusCount";
        public const string GetTaxStatusCountByIdAndStatus = "GetTaxStatusCountByIdAndStatus";        
        public const string GetTaxByTaxID = "GetTaxByTaxID";
        //Pay (TX/TS) Table End

        //Payroll Update (PRM)/History (PRS) Start
        public const string CreatePRM = "CreatePRM";
        public const string CreatePRS = "CreatePRS";
        //Payroll Update (PRM)/History (PRS) End

        //Check Payroll Start
        public const string MissingRequiredFieldsCount = "MissingRequiredFieldsCount";
        //Check Payroll End

        #endregion
    }
    

}
