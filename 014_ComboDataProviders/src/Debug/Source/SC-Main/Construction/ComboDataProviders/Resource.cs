namespace Sage.ELNETIA.ComboDataProviders
{
    /// <summary>
    /// The texts of the job, cost code and category statuses.
    /// </summary>
    internal static class Resource
    {
        internal const string Unstarted = "Unstarted";
        internal const string In_Progress = "In progress";
        internal const string Complete = "Complete";
    }

    /// <summary>
    /// The messages of a cost code or category that is refused.
    /// </summary>
    internal static class ErrorStrings
    {
        internal const string IncorrectFormatTitle = "Incorrect Format";
        internal const string StatusNotAllowedTitle = "Status Not Allowed";
        internal const string CatNotAllowedTitle = "[CAT] Not Allowed";
        internal const string CatNotAllowedMessage = "[CAT]s cannot be used here.";
        internal const string CatNotExistTitle = "[CAT] Not Set Up";
        internal const string CatNotExistMessage = "[CAT] {0} is not set up for this [COSTCODE].";
        internal const string GroupCCNotAllowedTitle = "Group [COSTCODE] Not Allowed";
        internal const string GroupCCNotAllowedMessage = "Group [COSTCODE]s cannot be used here.";
        internal const string NonGroupCCNotAllowedTitle = "[COSTCODE] Not Allowed";
        internal const string NonGroupCCNotAllowedMessage = "Only group [COSTCODE]s can be used here.";
        internal const string CCStatusNotAllowedMessage = "[COSTCODE]s cannot be used here.";
        internal const string CCNotSetUpTitle = "[COSTCODE] Not Set Up";
        internal const string CCNotSetUPMessage = "[COSTCODE] {0} is not set up for this [JOB].";
    }

    /// <summary>
    /// The kinds of contacts on a job contact list (field GMTYPE).
    /// </summary>
    internal enum JCLContactType
    {
        Company = 0,
        Person = 1
    }
}
