namespace Sage.STO.AatrixIntegration
{
    /// <summary>
    /// The kind of an Aatrix form (column 7 of a form list line). The payroll code names some kinds in more than
    /// one way; those names share one value.
    /// </summary>
    public enum FormType
    {
        Unknown = 0,
        BLANK = 1,
        W2 = 2,
        PR_W2 = W2,
        NewHire = 3,
        NewHires = NewHire,
        PR_NEWHIRE = NewHire,
        /// <summary>The certified payroll (DOL) forms of a pay period: the wizard asks for projects and pay frequency, the generator runs RunDOLReport.</summary>
        PayPeriod = 4,
        PR_DOL = PayPeriod,
        PR_AFFORDABLE_CARE = 6,
        W2Contractors = 7,
        ForeignEmployee = 8,
        /// <summary>The other payroll forms: quarterly, monthly and annual returns (no name in the code; Unknown means none chosen).</summary>
        Standard = 9,
    }

    /// <summary>
    /// The period an Aatrix form reports on (column 8 of a form list line).
    /// </summary>
    public enum ReportPeriod
    {
        UserDefined = 0,
        DateRange = 1,
        PayPeriod = 2,
        Monthly = 3,
        Quarterly = 4,
        Yearly = 5,
    }

    /// <summary>
    /// Which filed forms the Aatrix program lists in history mode.
    /// </summary>
    public enum eHistoryFilter
    {
        PR_ALL,
        PR_PR,
        PR_HR,
    }

    /// <summary>
    /// How the Aatrix program is opened: on a new file, or on the forms filed before.
    /// </summary>
    public enum eOperationMode
    {
        REGULAR,
        USE_HISTORY,
    }

    /// <summary>
    /// The result of an update check: the exit code of the Aatrix program run with "/update check".
    /// </summary>
    public enum eUpdateCheckResult
    {
        NoUpdateAvailable = 0,
        UpdateAvailable = 1,
        UpdateRequired = 2,
        Failure = 3,
    }
}
