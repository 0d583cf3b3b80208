namespace Sage.ELNETIA.Payroll.Public
{
    /// <summary>
    /// The payroll service's data set and table names, culture and list values.
    /// </summary>
    public static class PRConstants
    {
        public const string PRDataSetName = "PRData";
        public const string US_PRPayrollCulture = "en-US";
        public const string PayIDTableName = "PRPayIDs";
        public const string FringeIDsTableName = "PRFringeIDs";
        public const string PayGroupTableName = "PRPayGroups";
        public const string EmployeeFringesTableName = "PREmployeeFringes";
        public const string EmployeeFringesPhysicalTable = "PRM_MASTER_EMPLOYEE_FRINGE";
        public const string EmployeeStateTableName = "PREmployeeStates";
        public const string EmployeeTaxTableName = "PREmployeeTax";
        public const string EmployeeTaxPhysicalTable = "PRM_MASTER_EMPLOYEE_TAX";

        /// <summary>
        /// How an employee's pay, deduction or fringe amount is calculated (fields EPCALC, EDCALC, EFCALC, PCALC, MDCALC, FCALC);
        /// 0 takes the method of the pay, deduction or fringe ID.
        /// </summary>
        public enum CalcMethod : short
        {
            UsePayID = 0,
            DefinedInDeductionID = 0,
            Tax = 0,
            AmountPerHour = 1,
            RateOfGross = 2,
            AmountPerPayPeriod = 3
        }

        /// <summary>
        /// The kinds of deduction IDs (field MDTYPE).
        /// </summary>
        public enum DeductionType : short
        {
            Standard = 0,
            Garnishment = 1,
            DirectDebit = 2,
            DirectCredit = 3
        }

        /// <summary>
        /// The kinds of pay IDs (field PTYPE).
        /// </summary>
        public enum PayTypes : short
        {
            Hourly = 1,
            OverTime = 2,
            Salary = 3,
            Other = 4
        }

        /// <summary>
        /// The levels of an employee tax (field ETLEV).
        /// </summary>
        public enum TaxLevel : short
        {
            Federal = 1,
            State = 2,
            Local = 3
        }
    }

    /// <summary>
    /// The field codes of the payroll records.
    /// </summary>
    public static class PRSystemConstants
    {
        public static class EmployeeFringeCosts
        {
            public const string EmployeeID = "EFEMPID";
            public const string FringeID = "EFFRGID";
            public const string CalcMethod = "EFCALC";
            public const string Amount = "EFAMT";
            public const string LimitWages = "EFLIMIT";
        }

        public static class FringeIDColumns
        {
            public const string Calculation = "FCALC";
        }

        public static class EmployeeStatesColumns
        {
            public const string EmployeeID = "EMPID2";
            public const string State = "E2WORK2";
            public const string SUIRegHours = "E2QREGH";
            public const string SUIOTHours = "E2QOTH";
            public const string SUIWeeks = "E2QWKS";
        }

        public static class EmployeeTaxColumns
        {
            public const string EmployeeID = "ETEMPID";
            public const string TaxLevel = "ETLEV";
            public const string TaxID = "ETTXID";
            public const string SUIHours = "ETQSUIH";
            public const string SUIWeeks = "ETQSUIW";
        }
    }

    /// <summary>
    /// The payroll commands, their parameters and result names.
    /// </summary>
    public static class PRORDbConstants
    {
        public const string EmployeeIDColumn = "@employeeID";
        public const string FringeIDColumn = "@fringeID";
        public const string FringeIDParameter = "@fringeID";
        public const string Level = "@level";
        public const string TaxIDParameter = "@taxID";
        public const string GetPayIDListORDbCommandName = "GetPayIDList";
        public const string GetPayByPayIDORDbCommandName = "GetPayByPayID";
        public const string GetEmployeeFringeCountForEmployeeAndFringeId = "GetEmployeeFringeCountForEmployeeAndFringeId";
        public const string GetEmployeeFringesCountORDbCommandName = "GetEmployeeFringesCount";
        public const string PREmployeeFringesCountTableName = "PREmployeeFringesCount";
        public const string PREmployeeFringesTableStructureORDbCommandName = "PREmployeeFringesTableStructure";
        public const string GetEmployeeTaxCountForEmployeeLevelAndTaxID = "GetEmployeeTaxCountForEmployeeLevelAndTaxID";
        public const string GetEmployeeTaxCountORDbCommandName = "GetEmployeeTaxCount";
        public const string PREmployeeTaxCountTableName = "PREmployeeTaxCount";
        public const string PREmployeeTaxUnlockORDbCommandName = "PREmployeeTax_UNLOCK";
    }

    /// <summary>
    /// The command group of the payroll stored procedures.
    /// </summary>
    public static class GenericORDbCommandService
    {
        public const string CRE_PR_DbCommands = "CRE_PR_DbCommands";
    }

    /// <summary>
    /// The payroll entity service.
    /// </summary>
    public static class ORDbCommandService
    {
        public const string PREmployeeEntity = "PR_Entity_Commands";
    }

    /// <summary>
    /// The result tables of the payroll lookups.
    /// </summary>
    public static class PRServiceConstants
    {
        public const string PRStateTaxGroupTableName = "PRStateTaxGroup";
        public const string PRLocalTaxGroupTableName = "PRLocalTaxGroup";
        public const string PRCostCodeWorkersCompGroupTableName = "PRCostCodeWorkersCompGroup";
    }
}
